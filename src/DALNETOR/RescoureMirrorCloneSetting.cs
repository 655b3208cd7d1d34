using System;
using System.Windows.Forms;
using DALNETOR.UserControlFormNavigation;

namespace DALNETOR
{
    /// <summary>
    /// First page of a new mirror clone. It turns the mirror flag on for the disk choice that
    /// follows.
    /// </summary>
    public class RescoureMirrorCloneSetting : NavigationPage
    {
        public RescoureMirrorCloneSetting(SplitContainer panl)
            : base(panl, ReadXmlSource.ReadNodeString(1, "SyncClone_Title_Node5"))
        {
            RescoureSelectDiskDetailClone.mirrorFlag = 1;
            AddLabel("lbl_Title", ReadXmlSource.ReadNodeString(1, "Mirror_Setting_Introduction"), 40, 80);
            AddButton("Btn_Next", ReadXmlSource.ReadNodeString(1, "Button_Next"), 1, Btn_Next_Click);
            AddButton("Btn_Cancel", ReadXmlSource.ReadNodeString(1, "Button_Cancel"), 0, OpenHome);
        }

        private void Btn_Next_Click(object sender, EventArgs e)
        {
            OpenPage(new CloneDrive(panlControl));
        }
    }
}
