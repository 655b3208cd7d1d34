/*
 * Runs the first step of the drive-clone wizard inside a SplitContainer's Panel2; each navigation
 * button clears Panel2 and shows another step control in its place. On load it sets localized
 * captions, then shows a modal wait form while timer2 fills the disk-selection ActiveX control.
 * Next reads the chosen source and destination from that control as XML and builds a
 * diskDetailResize. If the destination must be cleared, it asks the user, starts a task through
 * LoadMain.efbComOcx, and then opens the detail step. The static
 * RescoureSelectDiskDetailClone.mirrorFlag decides the captions, the Previous target and the
 * Mirror value, so it must be set before this control loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALNETOR.MessageForms;
using System.Xml;
using System.Data.OleDb;
using ICSharpCode.SharpZipLib.Zip;
using AxEasyUILib;
using System.Resources;
using DALNETOR.UserControlForm;

namespace DALNETOR.UserControlFormNavigation
{
    public partial class CloneDrive : UserControl
    {
        /// <summary>
        /// The modal wait form shown during loading. getMessageEv creates it and timer2_Tick closes
        /// it.
        /// </summary>
        private MessageLoadFormWait wait;
        /// <summary>
        /// The SplitContainer whose Panel2 holds the current wizard step. Only the second
        /// constructor sets it, and every navigation handler uses it.
        /// </summary>
        private SplitContainer panlControl;
        public CloneDrive()
        {
            InitializeComponent();
        }

        public CloneDrive(SplitContainer panl)
        {
            InitializeComponent();
            this.panlControl = panl;
        }

        private void Btn_Next_Click(object sender, EventArgs e)
        {
            // Request 2 returns the user's source and destination selection as XML. getDiskDetail
            // turns it into a model, or returns null after showing the error.
            string xmlStr = axSelDisk1.DoRequest(2, "");
            diskDetailResize diskDetail = getDiskDetail(xmlStr);
            // The field is stored before the null check, so after a failed request it holds null.
            diskDetails = diskDetail;
                         
            // Nothing changes on screen when the selection produced an error; the user stays on
            // this step.
            if (diskDetail == null) return;
            GOTOUI(diskDetail);
        }
        private void GOTOUI(diskDetailResize diskDetail)
        {
            // A ClearDisk value other than "0" means the destination must be cleared. Only then is
            // the user asked to confirm and a task started.
            if (diskDetail.ClearDisk != "0")
            {
                DialogResult result = CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Clone_JS_SystemStruct_Format"), Main.porjTitle, CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Information);
                if (result == DialogResult.No)
                {
                    // Answering No leaves the wizard on this step without starting any task.
                    return;
                }
                // Request 36 takes the clone type and destination and returns XML whose task
                // element identifies a started task.
                string xmlString = LoadMain.efbComOcx.DoRequest(36, "<xml><type>" + diskDetail.CloneDetail.CloneType + "</type><dst>" + diskDetail.CloneDetail.Dst + "</dst></xml>");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlString);
                XmlNode root = doc.DocumentElement;
                // A task value of "0" means no task was created. The timers and the dispatch are
                // then skipped, but navigation below still happens.
                if (root.SelectSingleNode("task").InnerText != "0")
                {

                    // timer1 polls LeftItemExplorerBarServer.deleteTaskFlag every 500 ms so it can
                    // stop itself when that flag reaches 1.
                    timer1.Start();
                    LeftItemExplorerBarServer.timer1.Start();
                        // Dispatch 33 is sent with the same task id that request 36 returned.
                        // LeftItemExplorerBarServer.flag is then set to 2.
                        LoadMain.efbComOcx.DoDispatch(33, "<xml><task>" + root.SelectSingleNode("task").InnerText + "</task></xml>");
                    LeftItemExplorerBarServer.flag = 2;
                   
                }
            }
            panlControl.Panel2.Controls.Clear();
            RescoureDiskDetail rDiskDetail = new RescoureDiskDetail(panlControl, diskDetail);
            rDiskDetail.Dock = DockStyle.Fill;
            // The Tag records which step opened the detail control.
            rDiskDetail.Tag = "CloneDrive";
            rDiskDetail.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(rDiskDetail);
        }
        /// <summary>
        /// Every element read below except err must exist in the XML, because SelectSingleNode
        /// returns null when it is missing. The type, src and dst values are copied both to the
        /// top-level fields and to CloneDetail.
        /// </summary>
        public diskDetailResize getDiskDetail(string xmlString)
        {
            Program.DebugMsg("Resize" + xmlString, "", 0);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlString);
            XmlNode root = doc.DocumentElement;
            // Any err element, whatever its text, is treated as a failure here. This differs from
            // timer2_Tick, which compares err's text with "0".
            XmlNode err = root.SelectSingleNode("err");
            if (err != null)
            {
                string errInfo = ErrorInfoRes.ErrorInfoCode(xmlString);
                CYMessageBox.Show(errInfo, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                return null;
            }
            else
            {
                diskDetailResize diskDetail = new diskDetailResize();
                diskDetail.Type = root.SelectSingleNode("type").InnerText;
                diskDetail.CloneDetail.CloneType = root.SelectSingleNode("type").InnerText;
                diskDetail.Srcsize = root.SelectSingleNode("srcsize").InnerText;
                diskDetail.Dstsize = root.SelectSingleNode("dstsize").InnerText;
                diskDetail.Srcdisk = root.SelectSingleNode("src").InnerText;
                diskDetail.CloneDetail.Src = root.SelectSingleNode("src").InnerText;
                diskDetail.Srcname = root.SelectSingleNode("srcname").InnerText;
                diskDetail.Dstdisk = root.SelectSingleNode("dst").InnerText;
                diskDetail.CloneDetail.Dst = root.SelectSingleNode("dst").InnerText;
                diskDetail.Dstname = root.SelectSingleNode("dstname").InnerText;
                diskDetail.ClearDisk = root.SelectSingleNode("clear").InnerText;
                // Mirror is stored as the string "1" or "0", taken from the static wizard flag
                // rather than from the XML.
                if (RescoureSelectDiskDetailClone.mirrorFlag == 1)
                {
                    diskDetail.CloneDetail.Mirror = "1";
                }
                else
                {
                    diskDetail.CloneDetail.Mirror = "0";
                }
                return diskDetail; ;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
            {
            // deleteTaskFlag is shared static state. Resetting it to 0 after stopping lets the
            // next task use the same signal.
            if (LeftItemExplorerBarServer.deleteTaskFlag == 1)
            {                                      
                this.timer1.Stop();
                LeftItemExplorerBarServer.deleteTaskFlag = 0;
            }
        }
        /// <summary>
        /// Maps a numeric result code to a user prompt. Codes -1 to -4 show an error or information
        /// box and return false. Codes -5 to -8 ask Yes/No and return true only on Yes. Any
        /// positive code returns false, while 0 or a negative code below -8 returns true. For
        /// example, 3 gives false, -6 with Yes gives true, and -9 gives true silently.
        /// </summary>
        public bool getSourceString(int returnValue)
        {
            DialogResult result;
            switch (returnValue)
            {
                case -1:
                    CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Restore_JS_ImageInDes"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    return false;
                case -2:
                    CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Clone_Drivers_SelectSource_Promotion"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Information);
                    return false;
                case -3:
                    CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Restore_JS_NotSelectDes"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    return false;
                case -4:
                    CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Clone_JS_NotHiddenPartion"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    return false;
                case -5:
                    result = CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Restore_JS_NoSourceDisk"), Main.porjTitle, CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                case -6:
                    result = CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Clone_JS_SystemStruct_Format"), Main.porjTitle, CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                case -7:
                    result = CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Restore_JS_Information_7"), Main.porjTitle, CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                case -8:
                    result = CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Clone_JS_Information_8"), Main.porjTitle, CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                default:
                    if (returnValue > 0)
                    {
                        return false;
                    }
                    return true;
            }
        }
        /// <summary>
        /// Same mapping as getSourceString but limited to codes -1 to -4, with restore text keys
        /// and question icons. For example, -2 shows a box and gives false, 5 gives false, and -5
        /// or 0 give true.
        /// </summary>
        public bool getResizeSourceString(int returnValue)
        {
            switch (returnValue)
            {
                case -1:
                    CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Restore_JS_ImageInDes"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Question);
                    return false;
                case -2:
                    CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Restore_Drivers_SelectSource_Promotion"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Question);
                    return false;
                case -3:
                    CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Restore_JS_NotSelectDes"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Question);
                    return false;
                case -4:
                    CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "Restore_JS_NotHiddenPartion"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Question);
                    return false;
                default:
                    if (returnValue > 0)
                    {
                        return false;
                    }
                    return true;
            }
        }    
        /// <summary>
        /// The disk detail from the last Next click, or null if that request reported an error.
        /// </summary>
        private diskDetailResize diskDetails;
        #region 克隆驱动器第一步界面切换
        /// <summary>
        ///  克隆驱动器第一步上一步按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Previous_Click(object sender, EventArgs e)
        {
            // With mirror mode on, Previous returns to the mirror clone settings step; otherwise
            // it returns to the general clone step.
            if (RescoureSelectDiskDetailClone.mirrorFlag == 1)
            {
                panlControl.Panel2.Controls.Clear();
                RescoureMirrorCloneSetting userMirrorCloneSetting = new RescoureMirrorCloneSetting(panlControl);
                userMirrorCloneSetting.Dock = DockStyle.Fill;
                userMirrorCloneSetting.Location = new Point(0, 0);
                panlControl.Panel2.Controls.Add(userMirrorCloneSetting);
            }
            else
            {
                panlControl.Panel2.Controls.Clear();
                UserControlClone userclone = new UserControlClone(panlControl);
                userclone.Dock = DockStyle.Fill;
                userclone.Location = new Point(0, 0);
                panlControl.Panel2.Controls.Add(userclone);
            }
        }
        private void CloneDrive_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on both show and hide, so memory is flushed each time the step appears or
            // leaves.
            Program.FlushMemory();
        }
        #endregion
        #region 下一步上一步取消按钮更改背景图片
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            // All three navigation buttons share these two handlers, so the button comes from
            // sender.
            Button btn = sender as Button;
            try
            {
                Image old = btn.BackgroundImage;
                // Image.FromFile throws on a missing or unreadable file before the assignment, so
                // the old image stays in place and the catch only logs a warning.
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\ButtonBG_Hover.png");
                // The replaced image is disposed only after the new one is assigned, which
                // releases its resources without leaving the button drawing a disposed image.
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog((int)Program.LogType.warning, "Image lost:lost file " + Program.GetCurrentCodeFileName() + " lost line " + Program.GetCurrentCodeLineNumber());
            }
        }

        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog((int)Program.LogType.warning, "Image lost:lost file " + Program.GetCurrentCodeFileName() + " lost line " + Program.GetCurrentCodeLineNumber());
            }
        }
        #endregion

        /// <summary>
        /// The clone settings model that InitializeDefaultValue fills. Every value is a string, for
        /// example Hour "00", CloneType "1" and Mirror "0".
        /// </summary>
        private CloneDetail detail = new CloneDetail();
        public void InitializeDefaultValue()
        {
            this.detail.CloneType = "1";
            this.detail.Src = "";
            this.detail.Dst = "";
            this.detail.Resize = "0";
            this.detail.Exctemp = "0";
            this.detail.Quick = "0";
            this.detail.Save = "0";
            this.detail.AddAdv = "1";
            this.detail.Mirror = "0";
            this.detail.Scheme = "1";
            this.detail.Type = "1";
            this.detail.Year = "";
            this.detail.Month = "";
            this.detail.Day = "";
            this.detail.Hour = "00";
            this.detail.Minute = "00";
            this.detail.Interval = "1";
            this.detail.Backupday = "";
            this.detail.Fullday = "0";
            this.detail.Incrementday = "1";
            this.detail.Run_missed = "0";
            this.detail.Retry_times = "0";
            this.detail.Retry_period = "";
        }
        #region 调整磁盘的上一步取消按钮
        /// <summary>
        /// 调整磁盘的取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel always goes back to the general clone step, even in mirror mode, unlike
            // Previous.
            panlControl.Panel2.Controls.Clear();
            UserControlClone UserClone = new UserControlClone(panlControl);
            UserClone.Dock = DockStyle.Fill;
            UserClone.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(UserClone);
        }
        #endregion
        private void CloneDrive_Load(object sender, EventArgs e)
        {
            // The mirror flag only changes the two captions here; the button texts are the same in
            // both modes.
            if (RescoureSelectDiskDetailClone.mirrorFlag == 1)
            {
                this.lbl_main.Text = ReadXmlSource.ReadNodeString(1, "SyncClone_Title_Node5");
                this.lbl_Title.Text = ReadXmlSource.ReadNodeString(1, "Clone_Drive_New_Mirror");
            }
            else
            {
                this.lbl_main.Text = ReadXmlSource.ReadNodeString(1, "Clone_Drive_New_Sub");
                this.lbl_Title.Text = ReadXmlSource.ReadNodeString(1, "Clone_Drive_New_Introduction");
                
            }
            this.Btn_Previous.Text = ReadXmlSource.ReadNodeString(1, "Button_Previous");
            this.Btn_Next.Text = ReadXmlSource.ReadNodeString(1, "Button_Next");
            this.Btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            // getMessageEv shows a modal form, so it must run on the UI thread. Invoke marshals it
            // there when Load is raised from another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new getMessageType(getMessageEv));
            }
            else
            {
                getMessageEv();
            }

        }

        private void getMessageEv()
        {
            // The timer starts before ShowDialog because ShowDialog blocks. timer2's tick runs
            // inside the dialog's message loop, and it is what closes it.
            wait = new MessageLoadFormWait();
            timer2.Start();
            wait.ShowDialog();
            // A form closed after ShowDialog is hidden rather than disposed, so it is disposed
            // here once the modal loop ends.
            wait.Dispose();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Stopping first makes this a one-shot tick, so a slow DoRequest cannot cause another
            // tick to run the request again.
            timer2.Stop();
            // Request 1 is sent with type 1 and empty backup and selType elements, and the reply's
            // err element must be present. Any err text other than "0" counts as a failure.
            string xmlString = axSelDisk1.DoRequest(1, "<xml><type>1</type><backup></backup><selType></selType></xml>");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlString);
            XmlNode root = doc.DocumentElement;
            if (root.SelectSingleNode("err").InnerText != "0")
            {
                string errInfo = ErrorInfoRes.ErrorInfoCode(xmlString);
                // ErrorInfoCode can return an empty string, and in that case no message box is
                // shown.
                if (errInfo != "")
                {
                    CYMessageBox.Show(errInfo, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                }
            }
            // Closing the wait form ends ShowDialog in getMessageEv on both the success and error
            // paths.
            wait.Close();
        }

        /// <summary>
        /// A parameterless delegate matching getMessageEv, so that Invoke can call it on the UI
        /// thread.
        /// </summary>
        private delegate void getMessageType();
    }
}
