namespace DALNETOR
{
    /// <summary>
    /// The product settings from Config\Setting.ini, as Program.getRegisterInfo fills them.
    /// </summary>
    public class registerInfo
    {
        public string ProductID;
        public string ProductLanguage;
        public string ProductType;
        public string ProductVersion;
        public string ProductGuid;
    }
}
