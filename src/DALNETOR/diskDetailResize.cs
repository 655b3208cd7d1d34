namespace DALNETOR
{
    /// <summary>
    /// The disks chosen in the wizard, as the disk selector reports them, handed from page to page.
    /// </summary>
    public class diskDetailResize
    {
        private string type;
        private string srcsize;
        private string dstsize;
        private string srcdisk;
        private string srcname;
        private string dstdisk;
        private string dstname;
        private string clearDisk;
        private string novss;
        private string vmType;
        private CloneDetail cloneDetail = new CloneDetail();

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Srcsize
        {
            get { return srcsize; }
            set { srcsize = value; }
        }

        public string Dstsize
        {
            get { return dstsize; }
            set { dstsize = value; }
        }

        public string Srcdisk
        {
            get { return srcdisk; }
            set { srcdisk = value; }
        }

        public string Srcname
        {
            get { return srcname; }
            set { srcname = value; }
        }

        public string Dstdisk
        {
            get { return dstdisk; }
            set { dstdisk = value; }
        }

        public string Dstname
        {
            get { return dstname; }
            set { dstname = value; }
        }

        /// <summary>
        /// "1" when a job already uses the destination disk.
        /// </summary>
        public string ClearDisk
        {
            get { return clearDisk; }
            set { clearDisk = value; }
        }

        /// <summary>
        /// "1" to image without a volume shadow copy.
        /// </summary>
        public string Novss
        {
            get { return novss; }
            set { novss = value; }
        }

        /// <summary>
        /// Set only for an image: "1" VHD, "2" VMDK.
        /// </summary>
        public string VmType
        {
            get { return vmType; }
            set { vmType = value; }
        }

        public CloneDetail CloneDetail
        {
            get { return cloneDetail; }
            set { cloneDetail = value; }
        }
    }
}
