// Stand-in for the disk selector control (AxSelDiskLib), which cannot be had here. It lists the
// disks of the engine's state (see AxEasyUI) for the user to pick: in mode 1 a source and a
// destination disk, in mode 3 the source disk of an image.
using System;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using AxEasyUILib;

namespace AxSelDiskLib
{
    public class AxSelDisk : UserControl, ISupportInitialize
    {
        // Error codes; EasyError.ini holds their texts.
        public const int ErrNoDestination = 1004, ErrSameDisk = 1005;

        private readonly ListBox lst_Source = new ListBox();
        private readonly ListBox lst_Destination = new ListBox();
        private readonly Label lbl_Source = new Label();
        private readonly Label lbl_Destination = new Label();
        private XmlNode[] disks = new XmlNode[0];
        private XmlDocument state;
        private string mode = "1";

        public AxSelDisk()
        {
            lbl_Source.Text = "Source disk";
            lbl_Destination.Text = "Destination disk";
            lst_Source.Name = "lst_Source";
            lst_Destination.Name = "lst_Destination";
            foreach (Control c in new Control[] { lbl_Source, lst_Source, lbl_Destination, lst_Destination })
                Controls.Add(c);
            Layout += delegate { Arrange(); };
        }

        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        private void Arrange()
        {
            int half = mode == "3" ? Width : Width / 2;
            lbl_Source.SetBounds(0, 0, half - 4, 18);
            lst_Source.SetBounds(0, 20, half - 4, Math.Max(Height - 20, 20));
            lbl_Destination.SetBounds(half, 0, half - 4, 18);
            lst_Destination.SetBounds(half, 20, half - 4, Math.Max(Height - 20, 20));
            lbl_Destination.Visible = lst_Destination.Visible = mode != "3";
        }

        private static string Value(XmlNode node, string name)
        {
            XmlNode child = node == null ? null : node.SelectSingleNode(name);
            return child == null ? "" : child.InnerText;
        }

        private static string Describe(XmlNode disk)
        {
            return Value(disk, "Name") + "  " + Value(disk, "TotalSize");
        }

        /// <summary>1: set the mode and load the disks; 2: the user's choice.</summary>
        public string DoRequest(uint cmd, string xml)
        {
            if (cmd == 1)
            {
                XmlDocument request = new XmlDocument();
                request.LoadXml(xml);
                mode = Value(request.DocumentElement, "type");
                state = AxEasyUI.LoadState();
                if (state == null) return "<xml><err>" + AxEasyUI.ErrState + "</err></xml>";
                disks = state.DocumentElement.SelectNodes("Disk").Cast<XmlNode>().ToArray();
                if (disks.Length == 0) return "<xml><err>" + AxEasyUI.ErrNoDisk + "</err></xml>";
                lst_Source.Items.Clear();
                lst_Destination.Items.Clear();
                foreach (XmlNode disk in disks)
                {
                    lst_Source.Items.Add(Describe(disk));
                    lst_Destination.Items.Add(Describe(disk));
                }
                lst_Source.SelectedIndex = 0;
                Arrange();
                return "<xml><err>0</err></xml>";
            }
            XmlNode src = lst_Source.SelectedIndex < 0 ? null : disks[lst_Source.SelectedIndex];
            XmlNode dst = lst_Destination.SelectedIndex < 0 ? null : disks[lst_Destination.SelectedIndex];
            if (mode == "3")
                return Choice(src ?? disks.FirstOrDefault(), null, "0");
            if (src == null || dst == null) return "<xml><err>" + ErrNoDestination + "</err></xml>";
            if (src == dst) return "<xml><err>" + ErrSameDisk + "</err></xml>";
            bool used = state.DocumentElement.SelectNodes("task").Cast<XmlNode>().Any(t => Value(t, "dstID") == Value(dst, "ID"));
            return Choice(src, dst, used ? "1" : "0");
        }

        private static string Choice(XmlNode src, XmlNode dst, string clear)
        {
            return "<xml><type>1</type><srcsize>" + Value(src, "TotalSize") + "</srcsize><dstsize>"
                + (dst == null ? "0" : Value(dst, "TotalSize")) + "</dstsize><src>" + Value(src, "ID")
                + "</src><srcname>" + SecurityElement.Escape(Value(src, "Name")) + "</srcname><dst>" + (dst == null ? "0" : Value(dst, "ID"))
                + "</dst><dstname>" + (dst == null ? "" : SecurityElement.Escape(Value(dst, "Name"))) + "</dstname><clear>" + clear + "</clear></xml>";
        }
    }
}
