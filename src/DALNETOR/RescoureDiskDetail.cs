/*
 * Shows the chosen source and destination from a diskDetailResize, either disk to disk or, when
 * VmType is set, as an image file with its VHD or VMware type. Previous goes back to the page that
 * matches that case, and Cancel goes to the home page. Start sends the choices to the engine as an
 * add-task request. When the reply's err is "0" it opens the progress page for the task number in
 * the reply; an error reply shows its text and stays on this page.
 */
using System;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using DALNETOR.ConsoleForms;
using DALNETOR.UserControlFormNavigation;

namespace DALNETOR
{
    /// <summary>
    /// The page after the disk choice: what will be cloned where. Start adds the task to the engine
    /// and runs it.
    /// </summary>
    public class RescoureDiskDetail : NavigationPage
    {
        /// <summary>
        /// Carries the wizard's choices; Previous hands the same object back to the image page.
        /// </summary>
        private diskDetailResize diskDetail;

        public RescoureDiskDetail(SplitContainer panl, diskDetailResize diskDetail)
            : base(panl, ReadXmlSource.ReadNodeString(1, "Disk_Detail_Title"))
        {
            this.diskDetail = diskDetail;
            AddLabel("lbl_Source", string.Format(ReadXmlSource.ReadNodeString(1, "Disk_Detail_Source"), diskDetail.Srcname, diskDetail.Srcsize), 50, 24);
            // An image has a file and a type where a clone has a destination disk.
            if (string.IsNullOrEmpty(diskDetail.VmType))
            {
                AddLabel("lbl_Destination", string.Format(ReadXmlSource.ReadNodeString(1, "Disk_Detail_Destination"), diskDetail.Dstname, diskDetail.Dstsize), 80, 24);
            }
            else
            {
                // "1" selects the VHD text; any other non-empty value selects the VMware text.
                string type = ReadXmlSource.ReadNodeString(0, diskDetail.VmType == "1" ? "VMware_SelectType_VHD" : "VMware_SelectType_VMware");
                AddLabel("lbl_Destination", string.Format(ReadXmlSource.ReadNodeString(1, "Disk_Detail_Image"), diskDetail.Dstname, type), 80, 24);
            }
            AddButton("Btn_Previous", ReadXmlSource.ReadNodeString(1, "Button_Previous"), 2, Btn_Previous_Click);
            AddButton("Btn_Start", ReadXmlSource.ReadNodeString(1, "Button_Start"), 1, Btn_Start_Click);
            AddButton("Btn_Cancel", ReadXmlSource.ReadNodeString(1, "Button_Cancel"), 0, OpenHome);
        }

        private void Btn_Previous_Click(object sender, EventArgs e)
        {
            // The same VmType test as the constructor chooses the earlier page: CloneDrive for a
            // clone, ConvertVirtualMachineType with the same choices for an image.
            if (string.IsNullOrEmpty(diskDetail.VmType))
            {
                OpenPage(new CloneDrive(panlControl));
            }
            else
            {
                OpenPage(new ConvertVirtualMachineType(panlControl, diskDetail));
            }
        }

        private void Btn_Start_Click(object sender, EventArgs e)
        {
            // Only Dstname is XML-escaped, with SecurityElement.Escape; the other values are
            // inserted as stored. A Mirror that was never set is sent as 0, so a null
            // CloneDetail.Mirror gives <mirror>0</mirror>.
            string request = "<xml><type>" + diskDetail.Type + "</type><src>" + diskDetail.Srcdisk + "</src><dst>" + diskDetail.Dstdisk
                + "</dst><mirror>" + (diskDetail.CloneDetail.Mirror ?? "0") + "</mirror><VmType>" + diskDetail.VmType
                + "</VmType><Dstname>" + SecurityElement.Escape(diskDetail.Dstname) + "</Dstname><Novss>" + diskDetail.Novss + "</Novss></xml>";
            // DoRequest is used here because the reply carries the new task number as well as err.
            string reply = LoadMain.efbComOcx.DoRequest((uint)eui3CfgCmd.en3CfgCmdAddCloneTask, request);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(reply);
            if (doc.DocumentElement.SelectSingleNode("err").InnerText != "0")
            {
                // The page stays open after the message, so the choices remain available for
                // another Start.
                CYMessageBox.Show(ErrorInfoRes.ErrorInfoCode(reply), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                return;
            }
            // The reply's task number becomes the id that the progress page runs and polls.
            OpenPage(new CloneProgressControl(panlControl, int.Parse(doc.DocumentElement.SelectSingleNode("task").InnerText)));
        }
    }
}
