/*
 * Lays out three entries, each a link with a description below it, and each link opens the first
 * page of a wizard in place of this one. The plain clone entry sets
 * RescoureSelectDiskDetailClone.mirrorFlag to 0 before opening CloneDrive. The mirror entry opens
 * a settings page that sets the flag to 1 before its own Next opens CloneDrive.
 */
using System.Drawing;
using System.Windows.Forms;
using DALNETOR.ConsoleForms;

namespace DALNETOR.UserControlFormNavigation
{
    /// <summary>
    /// The home page, the clone menu: clone a drive, start a mirror clone or convert a disk to a
    /// VHD image. Each entry replaces this page in Panel2.
    /// </summary>
    public class UserControlClone : NavigationPage
    {
        public UserControlClone(SplitContainer panl)
            : base(panl, ReadXmlSource.ReadNodeString(1, "Home_Title"))
        {
            AddEntry("link_CloneDrive", "Clone_Drive_New_Sub", "Clone_Drive_New_Introduction", 50, link_CloneDrive_LinkClicked);
            AddEntry("link_MirrorClone", "SyncClone_Title_Node5", "Clone_Drive_New_Mirror", 130, link_MirrorClone_LinkClicked);
            // Entries at y 50, 130 and 210 leave room for a link 22 high and a description 40 high
            // starting at y+26.
            AddEntry("link_ConvertVHD", "Convert_VHD_ImmigrateXP", "Convert_Tip_Title", 210, link_ConvertVHD_LinkClicked);
        }

        private void AddEntry(string name, string titleId, string descriptionId, int y, LinkLabelLinkClickedEventHandler handler)
        {
            LinkLabel link = new LinkLabel();
            link.Name = name;
            link.Font = new Font("Arial", 12F, FontStyle.Bold);
            link.SetBounds(25, y, 540, 22);
            link.Text = ReadXmlSource.ReadNodeString(1, titleId);
            link.LinkClicked += handler;
            this.Controls.Add(link);
            // AddLabel places labels at x 10; moving this one to 25 lines the description up under
            // its link.
            AddLabel("", ReadXmlSource.ReadNodeString(1, descriptionId), y + 26, 40).Left = 25;
        }

        private void link_CloneDrive_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reset here because the flag is static and still holds 1 after an earlier mirror
            // wizard.
            RescoureSelectDiskDetailClone.mirrorFlag = 0;
            OpenPage(new CloneDrive(panlControl));
        }

        private void link_MirrorClone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenPage(new RescoureMirrorCloneSetting(panlControl));
        }

        private void link_ConvertVHD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opened without a diskDetailResize, unlike the return from the detail page, which
            // passes its choices back.
            OpenPage(new ConvertVirtualMachineType(panlControl));
        }
    }
}
