/*
 * Builds the side bar of a clone-task screen and keeps it in step with commands sent through
 * LoadMain.efbComOcx. Load_MainUI_Source reads the task XML in LoadMain.getCloneDiskJob and adds
 * one GlassButton per task, each with a small close button, or a placeholder label when there are
 * no tasks. Clicking a task sends a detail request, and the reply comes back through
 * efbComOcx_NotifyEvent and fills Panel2 of the SplitContainer passed in. Deleting a task and
 * update notices set the static flag and start the static timer1; the tick then dispatches a
 * refresh. A refresh reply calls OnRef, which strips the task buttons and runs Load_MainUI_Source
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using System.Xml;

using EnhancedGlassButton;
namespace DALNETOR.UserControlForm
{
    public class LeftItemExplorerBarServer : UserControl
    {
        /// <summary>
        /// Set to 1 when a delete reply reports err "0", and reset to 0 on a reported delete error
        /// or on the timer tick that follows a delete.
        /// </summary>
        public static int deleteTaskFlag = 0; //delete task and have Tasking,warning message
        /// <summary>
        /// Holds the pending timer action: 0 means nothing, 1 means a delete was confirmed (refresh
        /// and return home), and 2 means an update notice arrived (refresh only). Being static, it
        /// is shared by every instance.
        /// </summary>
        public  static int flag = 0;

        private SplitContainer splitContainer1;
        private IContainer components;
        private GroupBox groupBox1;
        private SplitContainer splitContainer2;
        private Panel panel1;
        private Panel panel2;
        private Label lbl_CloneDriveList;
        private Panel panel5;
        private GlassButton Btn_DC;
        private Panel panel3;
        private Label lbl_GoHome;
        private Panel panel4;
        private Panel pal_Logo;
        private LinkLabel linkLabel1;
        private Label lbl_TopImage;
        /// <summary>
        /// Static, so each InitializeComponent call replaces it with a new 500 ms timer, and the
        /// code always starts the most recently created one.
        /// </summary>
        public static System.Windows.Forms.Timer timer1;

        public LeftItemExplorerBarServer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent must run first, because Load_MainUI_Source uses the designer panels.
        /// Panel2 of panl is the area that the detail and home views replace.
        /// </summary>
        public LeftItemExplorerBarServer(SplitContainer panl)
        {
            InitializeComponent();
            splitContainer1 = panl;
            LoadMain.efbComOcx.NotifyEvent += new AxEasyUILib._DEasyUIEvents_NotifyEventEventHandler(efbComOcx_NotifyEvent);

            Load_MainUI_Source();
        }
        private void Load_MainUI_Source()
        {
            // Keeping the old image and disposing it only after the new one is assigned means the
            // panel never shows a disposed image, and each rebuild from OnRef releases the
            // previous logo.
            Image logo = pal_Logo.BackgroundImage;
            pal_Logo.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image\FSLogo.png");
            if (logo != null) logo.Dispose();
            linkLabel1.Text = ReadXmlSource.ReadNodeString(1,@"Link_Free_Torranor");
            lbl_GoHome.Text = ReadXmlSource.ReadNodeString(1, @"Btn_GoHome");
            lbl_CloneDriveList.Text = ReadXmlSource.ReadNodeString(1, @"lbl_CloneDriveList");
            int location_Y = 0;
            int x = 0;
            panel3.Location = new Point(0, 0);
            panel3.Size = new Size(182, 37);
            // Without a resolver, parsing the job XML does not fetch external resources.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(LoadMain.getCloneDiskJob);
            XmlNode root = doc.DocumentElement;
            // With no task elements, the placeholder goes just under the header and title panels.
            // With panel3 at 37 and panel2 at 29, its top is 37 + 29 + 2 = 68.
            if (root.SelectSingleNode("task") == null)
            {
                lbl_none.Name = "TaksNull";
                lbl_none.Text = ReadXmlSource.ReadNodeString(1, @"Backup_Drive_SetProperty_NoCompression");
                lbl_none.Location = new Point(0, location_Y + panel3.Height + panel2.Height+2);
                lbl_none.Size = new Size(panel3.Width, 30);
                lbl_none.TextAlign = ContentAlignment.MiddleCenter;
                panel1.Controls.Add(lbl_none);
                return;
            }
            else
            {
                try
                {
                    // Removes a placeholder that an earlier rebuild may have added while the list
                    // was empty.
                    panel1.Controls.Remove(lbl_none);
                }
                catch (Exception e)
                {
                }
            }
            foreach (XmlNode dstDisk in root.SelectNodes("task"))
            {
                try
                {
                    #region GlassButton,left item column of UI
                    GlassButton gb = new GlassButton();
                    gb.AlternativeFocusBorderColor = Color.WhiteSmoke;
                    gb.BackColor = Color.WhiteSmoke;
                    gb.BackgroundImageLayout = ImageLayout.Stretch;
                    gb.ForeColor = Color.Black;
                    // Image.FromFile keeps the file open until the image is disposed, which is why
                    // OnRef disposes these images.
                    gb.Image = System.Drawing.Image.FromFile(Program.m_DMexePath + @"Image\Icon\HardDriveName.png");
                    gb.GlowColor = Color.LightSkyBlue;
                    gb.OuterBorderColor = Color.Gainsboro;
                    gb.Font = new System.Drawing.Font("Arial", 9F);
                    gb.AlternativeFocusBorderColor = Color.Gold;
                    gb.ImageAlign = ContentAlignment.MiddleLeft;
                    gb.InnerBorderColor = Color.WhiteSmoke;
                    gb.Size = new Size(panel3.Width, 30);
                    // The first button sits at 0 + 37 + 29 + 2 = 68. Later ones use location_Y +
                    // 29 + 30 + 9 after location_Y has grown by 30 per button, so they land at 98,
                    // 128 and so on, a 30-pixel pitch.
                    if (x == 0)
                    {
                        gb.Location = new Point(0, location_Y + panel3.Height + panel2.Height+2);
                        x = 1;
                    }
                    else
                    {
                        gb.Location = new Point(0, location_Y + panel2.Height + gb.Height + 9);//修改第一个备份列表与备份列表标题间隔
                    }
                    // Every task button gets this same name, which OnRef uses to find and remove
                    // them by key.
                    gb.Name = "Btn_Item";
                    gb.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                    location_Y += 30;
                    #endregion
                    #region GlassButton,close image column of  button of UI
                    GlassButton closeImage_Gbutton = new GlassButton();
                    // The close button is a 12×12 child at the left edge of the task button. It is
                    // the first child added, so OnRef reaches it as Controls[0].
                    closeImage_Gbutton.Size = new Size(12, 12);
                    closeImage_Gbutton.Location = new Point(5, 0);
                    closeImage_Gbutton.AlternativeFocusBorderColor = System.Drawing.Color.WhiteSmoke;
                    closeImage_Gbutton.BackColor = System.Drawing.Color.WhiteSmoke;
                    closeImage_Gbutton.BackgroundImageLayout = ImageLayout.Stretch;
                    closeImage_Gbutton.ForeColor = System.Drawing.Color.Black;
                    closeImage_Gbutton.Image = System.Drawing.Image.FromFile(Program.m_DMexePath + @"Image\taskClose.png");
                    closeImage_Gbutton.GlowColor = System.Drawing.Color.LightSkyBlue;
                    closeImage_Gbutton.OuterBorderColor = System.Drawing.Color.Gainsboro;
                    closeImage_Gbutton.AlternativeFocusBorderColor = System.Drawing.Color.Gold;
                    closeImage_Gbutton.InnerBorderColor = System.Drawing.Color.WhiteSmoke;
                    #endregion
                    gb.Controls.Add(closeImage_Gbutton);
                    panel1.Controls.Add(gb);
                    closeImage_Gbutton.Click += new EventHandler(Btn_Item_Close_Click);
                    gb.MouseMove += new System.Windows.Forms.MouseEventHandler(Btn_Item_MouseMove);
                    gb.MouseLeave += new System.EventHandler(Btn_Item_MouseLeave);
                    closeImage_Gbutton.MouseMove += new System.Windows.Forms.MouseEventHandler(Btn_Item_Close_MouseMove);
                    closeImage_Gbutton.MouseLeave += new System.EventHandler(Btn_Item_Close_MouseLeave);
                    #region CloneDetail,设置任务左边每个列表的内容
                    // Defaults fill the fields the task XML does not carry. A task missing any of
                    // these child elements throws here, the catch shows its message, and the loop
                    // continues with the next task.
                    CloneDetail cldDetail = new CloneDetail();
                    this.InitializeDefaultValue(cldDetail);
                    cldDetail.Resize = dstDisk.SelectSingleNode(@"resize").InnerText;
                    cldDetail.DstID = dstDisk.SelectSingleNode(@"dstID").InnerText;
                    cldDetail.CloneType = dstDisk.SelectSingleNode(@"type").InnerText;
                    cldDetail.Save = dstDisk.SelectSingleNode(@"save").InnerText;
                    cldDetail.CreateTime = dstDisk.SelectSingleNode(@"time").InnerText;
                    cldDetail.Dst = dstDisk.SelectSingleNode(@"dst").InnerText;
                    cldDetail.Num = dstDisk.SelectSingleNode(@"num").InnerText;
                    cldDetail.Mirror = dstDisk.SelectSingleNode(@"mirror").InnerText;
                    cldDetail.Quick = dstDisk.SelectSingleNode(@"quick").InnerText;
                    cldDetail.Exctemp = dstDisk.SelectSingleNode(@"exctemp").InnerText;
                    cldDetail.SrcDisk = dstDisk.SelectSingleNode(@"srcDisk").InnerText; ;
                    #endregion

                    // The task's num goes on the close button and is what the delete command
                    // sends.
                    closeImage_Gbutton.Tag = dstDisk.SelectSingleNode(@"num").InnerText;
                    gb.Tag = cldDetail;
                    // A task whose dstDisk is "0" is shown grey and gets no Click handler, so it
                    // cannot open details; hover handlers are still attached.
                    if (dstDisk.SelectSingleNode(@"dstDisk").InnerText == "0")//无用户硬盘如何显示
                    {
                        gb.ForeColor = Color.Silver;
                        gb.BackColor = Color.Silver;
                        gb.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                    else
                    {
                       
                        gb.Click += new System.EventHandler(this.Btn_Item_Click);
                    }
                    // Type "3" adds the drive letter. For example, dstName "Data " and dst "E"
                    // give "Data(E:)". Only the name is trimmed.
                    if (dstDisk.SelectSingleNode(@"type").InnerText == "3")
                    {
                        gb.Text = dstDisk.SelectSingleNode(@"dstName").InnerText.Trim() + "(" + dstDisk.SelectSingleNode(@"dst").InnerText + ":)";
                    }
                    else
                    {
                        gb.Text = dstDisk.SelectSingleNode(@"dstName").InnerText.Trim();
                    }
                    // The task's name is the same text shown on its button.
                    cldDetail.TaskName = gb.Text;
                }
                catch (Exception ex)
                {
                   MessageBox.Show(ex.Message);
                }
            }
        }
 #region selectCloseImageMethod
        private void Btn_Item_Close_MouseLeave(object sender, EventArgs e)
        {
            GlassButton button1 = (GlassButton)sender;
            button1.Image = Image.FromFile(Program.m_DMexePath + @"Image\taskClose.png");
        }

        private void Btn_Item_Close_MouseMove(object sender, MouseEventArgs e)
        {
            GlassButton button1 = (GlassButton)sender;
            button1.Image = Image.FromFile(Program.m_DMexePath + @"Image\taskClose_1.png");
        }

        private void Btn_Item_Close_Click(object sender, EventArgs e)
        {
            // The question text is string Disk_Task_Deltet from resource file 1. Only Yes goes on
            // to delete.
            DialogResult dr = CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Disk_Task_Deltet"), Main.porjTitle, CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Question);

            if (dr == DialogResult.Yes)
            {
                // Starting the timer with flag = 1 makes the next tick (about 500 ms later)
                // refresh the list and return Panel2 to the home page. This does not wait for the
                // delete reply.
                timer1.Start();
                flag = 1;
                GlassButton gb1 = (GlassButton)sender;
                // With a close-button Tag of "2", the payload is "<xml><task>2</task></xml>".
                LoadMain.efbComOcx.DoDispatch((int)eui3CfgCmd.en3CfgCmdCloneJobsDel, "<xml><task>" + gb1.Tag.ToString() + @"</task></xml>");
            }
           
        }
#endregion
        /// <summary>
        /// Every event is parsed as XML before the command is checked. The detail, refresh and
        /// notice handlers touch controls, so they are marshalled to the UI thread with Invoke. The
        /// delete reply only sets flags and shows a box, and is handled on the raising thread.
        /// </summary>
        private void efbComOcx_NotifyEvent(object sender, AxEasyUILib._DEasyUIEvents_NotifyEventEvent e)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(e.strEvent);
            XmlNode root = doc.DocumentElement;
            string msg;
            // Commands are compared by the decimal text of the numbers, which matches when ulCmd
            // holds the same integer value.
            if (e.ulCmd.ToString() == ((int)eui3CfgCmd.en3CfgCmdDiskDetailForClone).ToString())
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DiskDetail(OnDiskDetail), e.strEvent);
                }
                else
                    OnDiskDetail(e.strEvent);
            }

            if (e.ulCmd.ToString() == ((int)eui3CfgCmd.en3CfgCmdRefresh).ToString())
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new RefreshMain(OnRef));
                }
                else
                    OnRef();
            }
            else if(e.ulCmd.ToString() == ((int)eui3CfgCmd.en3CfgCmdCloneJobsDel).ToString()){//删除的返回信息
                // On a delete error, flags are cleared only when ErrorInfoRes returns a non-empty
                // message. With flag back at 0, the pending tick neither refreshes nor returns
                // home.
                if (root.SelectSingleNode("err").InnerText != "0")
                {
                    msg = ErrorInfoRes.ErrorInfoCode(e.strEvent);
                    if (msg != "")
                    {
                        deleteTaskFlag = 0;
                        flag = 0;
                        CYMessageBox.Show(msg, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    }

                }
                else
                {
                    deleteTaskFlag = 1;
                }
            }
            else if(e.ulCmd.ToString()==((int)eui3CfgCmd.en3CfgCmdNoticeUpdGui).ToString()){
                if (this.InvokeRequired)
                {
                    this.Invoke(new getMessageType(getMessageEv),e.strEvent);
                }
                else
                    getMessageEv(e.strEvent);
            }
        }

        /// <summary>
        /// Only notice type "8" has an effect: it asks the next timer tick for a refresh.
        /// </summary>
        private void getMessageEv(String stringXML) {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(stringXML);
            XmlNode root = doc.DocumentElement;
            if (root.SelectSingleNode("type").InnerText == "8")
            {
                flag = 2;
                timer1.Start();
            }
     
        }

        /// <summary>
        /// Signatures used with Invoke to run the handlers on the UI thread.
        /// </summary>
        private delegate void DiskDetail(String xml);
        private delegate void RefreshMain();
        private delegate void getMessageType(String s_Msg);

        #region EditUItoLIstView
        /// <summary>
        /// Runs on the UI thread, because it is a Windows Forms timer. A delete (flag 1) both
        /// requests a refresh and returns Panel2 to the home view. A notice (flag 2) only requests
        /// a refresh. Each path stops the timer after one tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //delete
            if (flag == 1)
            {
                LoadMain.efbComOcx.DoDispatch((int)eui3CfgCmd.en3CfgCmdRefresh, "<xml></xml>");
                splitContainer1.Panel2.Controls.Clear();

                UserControlFormNavigation.UserControlClone uc = new UserControlFormNavigation.UserControlClone(splitContainer1);
                uc.Dock = DockStyle.Fill;
                uc.Location = new Point(0, -10);
                splitContainer1.Panel2.Controls.Add(uc);
                deleteTaskFlag = 0;
                flag = 0;
                timer1.Stop();
                return;
            }
            if (flag == 2)
            {
                LoadMain.efbComOcx.DoDispatch((int)eui3CfgCmd.en3CfgCmdRefresh, "<xml></xml>");
                flag = 0;
                timer1.Stop();
                return;
            }
          
        }

        /// <summary>
        /// RemoveByKey removes only the first control with that name, so it loops up to 99 times.
        /// More than 99 job buttons would leave the extras behind. The task count is not used.
        /// </summary>
        private void OnRef()
        {
            int taskCount = GetCloneTaskCount();
            for (int i = 0; i < 99; i++)
            {
                try
                {
                    // The job button goes with its close button, and so do their images and font.
                    GlassButton item = (GlassButton)panel1.Controls["Btn_Item"];
                    // The indexer returns the first control with that name, or null when none are
                    // left. The extra passes then find nothing to remove.
                    panel1.Controls.RemoveByKey("Btn_Item");
                    if (item != null)
                    {
                        GlassButton close = (GlassButton)item.Controls[0];
                        item.Dispose();
                        item.Image.Dispose();
                        close.Image.Dispose();
                        item.Font.Dispose();
                    }
                }
                catch (Exception E)
                {
                }
            }
            // Rebuilds the buttons from LoadMain.getCloneDiskJob as it stands at this point.
            Load_MainUI_Source();
        }

        private void OnDiskDetail(String strXml)
        {
            // Counts the volumes of the clicked disk in the reply. The loop below relies on
            // Dispose taking each control out of Panel2's collection, so Count drops each pass.
            int i = GetVolumeByID(cloneDiskID, strXml);
            while (splitContainer1.Panel2.Controls.Count > 0) splitContainer1.Panel2.Controls[0].Dispose();
            // Re-enables the task button that Btn_Item_Click disabled while the reply was pending.
            gbButtonItem.Enabled = true;

            RescoureSelectDiskDetailClone rs = new RescoureSelectDiskDetailClone(splitContainer1, strXml, cloneDiskID, i, cloneDiskName, cloneDetail);
            rs.Location = new Point(0, 0);
            splitContainer1.Panel2.Controls.Add(rs);
        }
        public string strXml = "";
        public string cloneDiskID = "";
        public string cloneDiskName="";
        private Label lbl_none = new Label();
        #region one_TimeLoadPart1UIAddListview
        /// <summary>
        /// Adds up the Volume children of every Disk whose ID equals diskID. A disk with ID "1" and
        /// three Volume elements gives 3, and no match gives 0. On a parse error it logs at level 4
        /// and returns the count reached so far.
        /// </summary>
        private int GetVolumeByID(String diskID, string strXml)
        {
            int iVolumeCount = 0;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(strXml);
                XmlNode root = doc.DocumentElement;
                foreach (XmlNode node in root.SelectNodes("Disk"))
                {
                    if (node.SelectSingleNode("ID").InnerText == diskID)
                    {
                        foreach (XmlNode Node in node.SelectNodes("Volume"))
                        {
                            iVolumeCount++;
                        }
                    }
                }
                return iVolumeCount;
            }
            catch (Exception e)
            {
                Program.WriteLog(4, this.Name + "Get volume numver by disk id:debug " + e.Message + e.StackTrace);
                return iVolumeCount;
            }
        }

        /// <summary>
        /// The task button last clicked, held so the detail reply can re-enable it.
        /// </summary>
        GlassButton gbButtonItem;
        /// <summary>
        /// Replaced on each task click by the clicked button's Tag, then passed to the detail view.
        /// </summary>
        CloneDetail cloneDetail = new CloneDetail();

        #region method
        //侧边栏按钮具体事件
        private void Btn_Item_Click(object sender, EventArgs e)
        {
           // Disables the clicked button so repeated clicks send no further requests until
           // OnDiskDetail re-enables it. A DstID of "2" sends "<xml><diskID>2</diskID></xml>".
           GlassButton button1 = (GlassButton)sender;
           cloneDetail = button1.Tag as CloneDetail;
            cloneDiskID = cloneDetail.DstID;
            cloneDiskName = cloneDetail.Dst;
            button1.Enabled = false;
                gbButtonItem = button1;
                LoadMain.efbComOcx.DoDispatch((int)eui3CfgCmd.en3CfgCmdDiskDetailForClone, "<xml><diskID>" + cloneDiskID + "</diskID></xml>");
      
         }
        //获取克隆任务的个数
        private int GetCloneTaskCount()
        {
            // Counts task elements in the same job XML that Load_MainUI_Source reads. If parsing
            // fails, it logs at level 4 and returns 0.
            int count = 0;
            try
            {

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(LoadMain.getCloneDiskJob);
                XmlNode root = doc.DocumentElement;
                foreach (XmlNode dstDisk in root.SelectNodes("task"))
                {
                    count ++;
                }
                return count;
            }
            catch (Exception e)
            {
                Program.WriteLog(4, this.Name + "Get volume numver by disk id:debug " + e.Message + e.StackTrace);
                return count;
            }
        }
        #endregion
        /// <summary>
        /// //回复成初始状态
        /// </summary>
        private void Btn_Item_MouseLeave(object sender, EventArgs e)
        {

            GlassButton button1 = (GlassButton)sender;
            button1.AlternativeForm = false;
        }
        /// <summary>
        /// While the pointer moves over a task button it uses the alternative look, which the
        /// MouseLeave handler undoes.
        /// </summary>
        private void Btn_Item_MouseMove(object sender, MouseEventArgs e)
        {

            GlassButton button1 = (GlassButton)sender;
            button1.AlternativeForm = true;
        }
        /// <summary>
        /// 初始化默认的参数
        /// </summary>
        /// <param name="detail"></param>
        public void InitializeDefaultValue(CloneDetail detail)
        {
            // Load_MainUI_Source overwrites CloneType, Dst, Resize, Exctemp, Quick, Save and
            // Mirror from the task XML. The rest, such as Src and the schedule and retry fields,
            // keep these values.
            detail.CloneType = "1";//1.clone 2.h2h
            detail.Src = "";
            detail.Dst = "";
            detail.Resize = "0";
            detail.Exctemp = "0";
            detail.Quick = "0";
            detail.Save = "0";
            detail.AddAdv = "1";
            detail.Mirror = "0";
            detail.Scheme = "1";
            detail.Type = "1";
            detail.Year = "";
            detail.Month = "";
            detail.Day = "";
            detail.Hour = "00";
            detail.Minute = "00";
            detail.Interval = "1";
            detail.Backupday = "";
            detail.Fullday = "0";
            detail.Incrementday = "1";
            detail.Run_missed = "0";
            detail.Retry_times = "0";
            detail.Retry_period = "";
        }


        #endregion
        #endregion
        /// <summary>
        /// Wired to panel3, lbl_GoHome and panel4. It disposes whatever Panel2 shows and puts in
        /// the home view.
        /// </summary>
        private void lbl_GoHome_Click(object sender, EventArgs e)
        {
            while (splitContainer1.Panel2.Controls.Count > 0) splitContainer1.Panel2.Controls[0].Dispose();
            UserControlFormNavigation.UserControlClone uc = new UserControlFormNavigation.UserControlClone(splitContainer1);
            uc.Dock = DockStyle.Fill;
            uc.Location = new Point(0, -10);
            splitContainer1.Panel2.Controls.Add(uc);
        }

        private void panel5_Click(object sender, EventArgs e)
        {
            // A manual refresh: the reply reaches efbComOcx_NotifyEvent, which calls OnRef to
            // rebuild the list.
            LoadMain.efbComOcx.DoDispatch((int)eui3CfgCmd.en3CfgCmdRefresh, "<xml></xml>");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link text comes from string TBRLink_Main_TBR in resource file 5. Its {0}, if
                // present, becomes the product language, and Process.Start hands the result to the
                // shell. Any exception is ignored.
                System.Diagnostics.Process.Start(string.Format(ReadXmlSource.ReadNodeString((int)ReadXmlSource.NodeType.TBRLinkNode, "TBRLink_Main_TBR"),
                                                      Program.registerInfo.ProductLanguage));
            }
            catch (Exception eFileNotFound)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so the timer is disposed along with this control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panel2 is 29 high, and together with the 37 set for panel3 in
        /// Load_MainUI_Source it fixes where the first task button goes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeftItemExplorerBarServer));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_CloneDriveList = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Btn_DC = new EnhancedGlassButton.GlassButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_GoHome = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pal_Logo = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lbl_TopImage = new System.Windows.Forms.Label();
            timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pal_Logo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.splitContainer2);
            this.groupBox1.Location = new System.Drawing.Point(7, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(188, 535);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 17);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            this.splitContainer2.Panel2.Controls.Add(this.pal_Logo);
            this.splitContainer2.Size = new System.Drawing.Size(182, 515);
            this.splitContainer2.SplitterDistance = 330;
            this.splitContainer2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.Btn_DC);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(182, 316);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lbl_CloneDriveList);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Location = new System.Drawing.Point(3, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(287, 29);
            this.panel2.TabIndex = 2;
            // 
            // lbl_CloneDriveList
            // 
            this.lbl_CloneDriveList.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_CloneDriveList.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CloneDriveList.ForeColor = System.Drawing.Color.Black;
            this.lbl_CloneDriveList.Location = new System.Drawing.Point(3, -1);
            this.lbl_CloneDriveList.Name = "lbl_CloneDriveList";
            this.lbl_CloneDriveList.Size = new System.Drawing.Size(141, 30);
            this.lbl_CloneDriveList.TabIndex = 1;
            this.lbl_CloneDriveList.Text = "Cloned Drive List";
            this.lbl_CloneDriveList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel5.Location = new System.Drawing.Point(150, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(22, 22);
            this.panel5.TabIndex = 0;
            this.panel5.Click += new System.EventHandler(this.panel5_Click);
            // 
            // Btn_DC
            // 
            this.Btn_DC.AlternativeFocusBorderColor = System.Drawing.Color.Gold;
            this.Btn_DC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_DC.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Btn_DC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_DC.ForeColor = System.Drawing.Color.Black;
            this.Btn_DC.GlowColor = System.Drawing.Color.LightSkyBlue;
            this.Btn_DC.Image = ((System.Drawing.Image)(resources.GetObject("Btn_DC.Image")));
            this.Btn_DC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_DC.InnerBorderColor = System.Drawing.Color.WhiteSmoke;
            this.Btn_DC.Location = new System.Drawing.Point(18, 92);
            this.Btn_DC.Name = "Btn_DC";
            this.Btn_DC.OuterBorderColor = System.Drawing.Color.Silver;
            this.Btn_DC.Size = new System.Drawing.Size(147, 37);
            this.Btn_DC.TabIndex = 18;
            this.Btn_DC.Text = "DriveClone";
            this.Btn_DC.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.lbl_GoHome);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(182, 38);
            this.panel3.TabIndex = 1;
            this.panel3.Click += new System.EventHandler(this.lbl_GoHome_Click);
            // 
            // lbl_GoHome
            // 
            this.lbl_GoHome.AutoSize = true;
            this.lbl_GoHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_GoHome.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_GoHome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_GoHome.Location = new System.Drawing.Point(40, 7);
            this.lbl_GoHome.Name = "lbl_GoHome";
            this.lbl_GoHome.Size = new System.Drawing.Size(48, 16);
            this.lbl_GoHome.TabIndex = 1;
            this.lbl_GoHome.Text = "Home";
            this.lbl_GoHome.Click += new System.EventHandler(this.lbl_GoHome_Click);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(15, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(22, 22);
            this.panel4.TabIndex = 0;
            this.panel4.Click += new System.EventHandler(this.lbl_GoHome_Click);
            // 
            // pal_Logo
            // 
            this.pal_Logo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pal_Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pal_Logo.Controls.Add(this.linkLabel1);
            this.pal_Logo.Controls.Add(this.lbl_TopImage);
            this.pal_Logo.Location = new System.Drawing.Point(0, 3);
            this.pal_Logo.Name = "pal_Logo";
            this.pal_Logo.Size = new System.Drawing.Size(182, 187);
            this.pal_Logo.TabIndex = 1;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.linkLabel1.Location = new System.Drawing.Point(3, 132);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(180, 54);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "1Try TorraNor Award Winning Total Backup Recovery";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lbl_TopImage
            // 
            this.lbl_TopImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_TopImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_TopImage.Location = new System.Drawing.Point(167, 2);
            this.lbl_TopImage.Name = "lbl_TopImage";
            this.lbl_TopImage.Size = new System.Drawing.Size(13, 13);
            this.lbl_TopImage.TabIndex = 0;
            this.lbl_TopImage.Visible = false;
            // 
            // timer1
            // 
            timer1.Interval = 500;
            timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LeftItemExplorerBarServer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Name = "LeftItemExplorerBarServer";
            this.Size = new System.Drawing.Size(199, 546);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pal_Logo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
