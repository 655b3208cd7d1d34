/*
 * A borderless dialog that lists the history versions of a disk, each with a creation time and a
 * clickable folder link. On Load it subscribes to LoadMain.efbComOcx.NotifyEvent, sets localized
 * text and images, embeds a DiskDetail built from the constructor arguments, and then shows a
 * modal wait dialog. When a notification with command 34 arrives, its XML is cached in the static
 * stringXml and parsed into the list, and the wait dialog is closed. The static clickPartition
 * either dispatches command 34 again for the clone's task or starts timer1, whose tick refilters
 * the cached XML to one volume. Closing the dialog unsubscribes from the notifications.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TreeView.UnruleForm;
using DALNETOR.MessageForms;

namespace DALNETOR.UserControlTools
{
    public class ViewHistoryVersion : Form
    {
        /// <summary>
        /// Owns timer1 (it is created with this container), so disposing the form also disposes the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_title_node;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel lbl_CloseImage;
        private System.Windows.Forms.Panel panel_Disk;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        public System.Windows.Forms.Panel panel1;
        public ListViewEmbeddedControls.ListViewEx listViewEx1;
        /// <summary>
        /// Static so clickPartition can start it, but its Tick handler is bound to the instance
        /// that created it last.
        /// </summary>
        public static System.Windows.Forms.Timer timer1;
        private int VolumeNumber;
        /// <summary>
        /// Modal wait dialog opened at the end of Load and closed by OnBandListView once version
        /// data has been bound.
        /// </summary>
        private MessageLoadFormWaitVer wait;

        /// <summary>
        /// Static, like timer1, stringXml and outPartition, so the static clickPartition can reach
        /// them. Each new dialog overwrites them, so only one instance should be open at a time.
        /// </summary>
        public static CloneDetail cloneDetails = new CloneDetail();
        public static string outPartition = "";
        public static  string stringXml = "";
        private delegate void BandListView(string stringXML);
        private delegate void getMessageType();

        /// <summary>
        /// Disposes the designer container, which includes timer1, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btn_Save's Click is routed to lbl_CloseImage_Click, so OK closes the
        /// dialog the same way as the close glyph. The panel2 mouse handlers let the user drag the
        /// frameless form, and timer1 waits 500 ms before each refilter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewHistoryVersion));
            this.lbl_title_node = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.btn_Save = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_Disk = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_CloseImage = new System.Windows.Forms.Panel();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            timer1 = new System.Windows.Forms.Timer(this.components);
            this.listViewEx1 = new ListViewEmbeddedControls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_title_node
            // 
            this.lbl_title_node.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_title_node.Font = new System.Drawing.Font("Arial", 10F);
            this.lbl_title_node.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_title_node.Location = new System.Drawing.Point(11, 42);
            this.lbl_title_node.Name = "lbl_title_node";
            this.lbl_title_node.Size = new System.Drawing.Size(564, 34);
            this.lbl_title_node.TabIndex = 3;
            this.lbl_title_node.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.label5.Location = new System.Drawing.Point(9, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(566, 1);
            this.label5.TabIndex = 5;
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.lbl_Title.Location = new System.Drawing.Point(9, 4);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(566, 24);
            this.lbl_Title.TabIndex = 4;
            // 
            // btn_Save
            // 
            this.btn_Save.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Save.BackgroundImage")));
            this.btn_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Save.FlatAppearance.BorderSize = 0;
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Location = new System.Drawing.Point(500, 412);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 24);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.lbl_CloseImage_Click);
            this.btn_Save.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Save.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.listViewEx1);
            this.panel1.Controls.Add(this.panel_Disk);
            this.panel1.Controls.Add(this.lbl_Title);
            this.panel1.Controls.Add(this.lbl_title_node);
            this.panel1.Controls.Add(this.btn_Save);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(7, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(588, 444);
            this.panel1.TabIndex = 6;
            // 
            // panel_Disk
            // 
            this.panel_Disk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Disk.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_Disk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_Disk.Location = new System.Drawing.Point(13, 86);
            this.panel_Disk.Name = "panel_Disk";
            this.panel_Disk.Size = new System.Drawing.Size(564, 136);
            this.panel_Disk.TabIndex = 94;
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lbl_CloseImage);
            this.panel2.Location = new System.Drawing.Point(0, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(703, 30);
            this.panel2.TabIndex = 18;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panlTitle_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panlTitle_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panlTitle_MouseUp);
            // 
            // lbl_CloseImage
            // 
            this.lbl_CloseImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_CloseImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CloseImage.Location = new System.Drawing.Point(547, -1);
            this.lbl_CloseImage.Name = "lbl_CloseImage";
            this.lbl_CloseImage.Size = new System.Drawing.Size(48, 20);
            this.lbl_CloseImage.TabIndex = 16;
            this.lbl_CloseImage.Click += new System.EventHandler(this.lbl_CloseImage_Click);
            this.lbl_CloseImage.MouseLeave += new System.EventHandler(this.lbl_CloseImage_MouseLeave);
            this.lbl_CloseImage.MouseHover += new System.EventHandler(this.lbl_CloseImage_MouseHover);
            this.lbl_CloseImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_CloseImage_MouseMove);
            // 
            // timer1
            // 
            timer1.Interval = 500;
            timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // listViewEx1
            // 
            this.listViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewEx1.Font = new System.Drawing.Font("Arial", 9F);
            this.listViewEx1.FullRowSelect = true;
            this.listViewEx1.HideSelection = false;
            this.listViewEx1.Location = new System.Drawing.Point(13, 228);
            this.listViewEx1.MultiSelect = false;
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.Size = new System.Drawing.Size(564, 167);
            this.listViewEx1.TabIndex = 95;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 182;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 379;
            // 
            // ViewHistoryVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(113, 165, 198);
            this.ClientSize = new System.Drawing.Size(601, 483);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewHistoryVersion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ViewHistoryVersion_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only stores the arguments; Load uses them to build the DiskDetail. The cloneDetail
        /// argument replaces the static cloneDetails that clickPartition reads.
        /// </summary>
        public ViewHistoryVersion(string strXml,string diskID, int volumeNum,string cloneDiskName,CloneDetail cloneDetail)
        {
            InitializeComponent();
            this.strXml = strXml;
            this.diskID = diskID;
            this.VolumeNumber = volumeNum;
            cloneDetails = cloneDetail;
            this.cloneDiskName = cloneDiskName;
        }

        /// <summary>
        /// The order matters. The handler is attached before anything can request data. stringXml
        /// is cleared so that a timer tick cannot filter XML left by an earlier dialog: LoadXml("")
        /// throws, and the tick swallows it. Because the wait dialog is modal, Load does not return
        /// until OnBandListView closes it.
        /// </summary>
        private void ViewHistoryVersion_Load(object sender, EventArgs e)
        {
            LoadMain.efbComOcx.NotifyEvent += new AxEasyUILib._DEasyUIEvents_NotifyEventEventHandler(efbComOcx_NotifyEvent);
            this.Load_Control_Source();
            stringXml = "";
            DiskDetail diskDetail = new DiskDetail(strXml, diskID, VolumeNumber, cloneDiskName, cloneDetails,0);
            diskDetail.Location = new Point(1, 1);
            panel_Disk.Controls.Add(diskDetail);
            if (this.InvokeRequired)
            {
                this.Invoke(new getMessageType(getMessageEv));
                return;
            }
            getMessageEv();
        }
        /// <summary>
        /// ShowDialog runs a nested message loop, so notifications keep being processed while the
        /// wait dialog blocks.
        /// </summary>
        private void getMessageEv()
        {
            wait = new MessageLoadFormWaitVer();
            wait.ShowDialog();
        }
       
        private string strXml = "";
        private string diskID = "";
        private string cloneDiskName = "";

        /// <summary>
        /// Rebuilds the close-glyph and banner images from files under Program.m_DMexePath. The
        /// ProductGuid test is checked before ProductID, so a "0" GUID selects the free banner
        /// whatever the ID.
        /// </summary>
        private void Load_Control_Source()
        {
            this.lbl_CloseImage.BackgroundImage = new System.Drawing.Bitmap(Program.m_DMexePath + "Image\\" + "\\tsclose.png");
            #region panlTitle根据授权不同的版本，不同的logo
            if (Program.registerInfo.ProductGuid == "0")
            {
                this.panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\" + "Image\\bg-top_free.jpg");
            }
            else if (Program.registerInfo.ProductID == "22")
            {
                this.panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\" + "Image\\bg-top_Workstation.jpg");
            }
            else
            {
                this.panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\" + "Image\\bg-top_Server.jpg");
            }
            #endregion

            #region  标题、图标
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
            #endregion
            //界面显示语言
            lbl_Title.Text = ReadXmlSource.ReadNodeString(1, "Disk_Viewhistory");
            lbl_title_node.Text = ReadXmlSource.ReadNodeString(1, "Disk_Viewhistory_Node");
            
            btn_Save.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            columnHeader1.Text = ReadXmlSource.ReadNodeString(1, "TaskList_TaskTitle_CreateTime");
            columnHeader2.Text = ReadXmlSource.ReadNodeString(1, "Disk_Viewhistory_Path");
        }
        /// <summary>
        /// Handles only command 34, the same number clickPartition dispatches. The raw XML is
        /// cached before binding so that later partition clicks can refilter it without a new
        /// request. Invoke marshals the binding onto the UI thread when the event arrives on
        /// another thread.
        /// </summary>
        private void efbComOcx_NotifyEvent(object sender, AxEasyUILib._DEasyUIEvents_NotifyEventEvent e)
        {
            if (e.ulCmd.ToString() == "34")
            {
                Program.DebugMsg(e.strEvent, "", 0);
                stringXml = e.strEvent;
                if (this.InvokeRequired)
                {
                    this.Invoke(new BandListView(OnBandListView), new object[] { e.strEvent });
                    return;
                }
                OnBandListView(e.strEvent);
            }
        }
        /// <summary>
        /// Expects a root element with an err child. A nonzero err shows the mapped error text, if
        /// there is any, and leaves the list untouched. Otherwise the list is rebuilt from every
        /// ver node. The wait dialog is closed in both cases.
        /// </summary>
        private void OnBandListView(string stringXmls)
        {
           
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(stringXmls);
            XmlNode xn = doc.DocumentElement;
            if (xn.SelectSingleNode("err").InnerText != "0")
            {
                string strReturnValue = ErrorInfoRes.ErrorInfoCode(stringXmls);
                if (strReturnValue != string.Empty)
                {
                    CYMessageBox.Show(strReturnValue, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                }
            }
            else
            {
             listViewEx1.Items.Clear();
                    int num = 0;
                    foreach (XmlNode node in xn.SelectNodes("ver"))
                    {

                        ListViewItem list = new ListViewItem(node.SelectSingleNode("time").InnerText);
                        list.SubItems.Add(node.SelectSingleNode("folder").InnerText);
                        listViewEx1.Items.Add(list);

                        // Each row also gets a LinkLabel over column 1. num counts the rows
                        // actually added, so each link lands on its own row. For example, vol "D"
                        // and folder "Backup" give the Tag "D:\Backup".
                        LinkLabel linka = new LinkLabel();
                        linka.Text = node.SelectSingleNode("folder").InnerText;
                        linka.Tag = node.SelectSingleNode("vol").InnerText + ":\\" +node.SelectSingleNode("folder").InnerText;
                        linka.MouseClick += new MouseEventHandler(this.lbl_OpenPath_MouseClick);
                        listViewEx1.AddEmbeddedControl(linka, 1, num);
                        num++;
                    }
            }

            wait.Close();
        }
        /// <summary>
        /// Opens the link's Tag path through the shell; any failure, such as a path that no longer
        /// exists, is silently ignored.
        /// </summary>
        public void lbl_OpenPath_MouseClick(object sender, EventArgs e)
        {
            try
            {
                LinkLabel edt = (LinkLabel)sender;
                System.Diagnostics.Process.Start(edt.Tag.ToString());
            }catch(Exception){
            
            }
            
        }
        /// <summary>
        /// An empty partition asks the component for a fresh command 34 result for the current
        /// clone task, which then rebinds everything. Any other value is stored for timer1_Tick,
        /// which filters the cached XML after the 500 ms interval.
        /// </summary>
        public static void clickPartition(string partition) { 
           outPartition= partition;
           if (outPartition == "")
           {
               LoadMain.efbComOcx.DoDispatch(34, "<xml><task>" + cloneDetails.Num + "</task></xml>");
           }
           else {
               timer1.Start();
           }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so each clickPartition produces exactly one refilter.
            timer1.Stop();
            // If stringXml is empty or malformed, LoadXml throws before Items.Clear, so the list
            // keeps its previous rows.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(stringXml);
                XmlNode xn = doc.DocumentElement;
                listViewEx1.Items.Clear();
                        int num = 0;
                        foreach (XmlNode node in xn.SelectNodes("ver"))
                        {
                            // Exact string match on the vol text; rows for other volumes are
                            // skipped and do not advance num.
                            if (node.SelectSingleNode("vol").InnerText == outPartition) { 
                                ListViewItem list = new ListViewItem(node.SelectSingleNode("time").InnerText);
                                list.SubItems.Add(node.SelectSingleNode("folder").InnerText);
                                listViewEx1.Items.Add(list);

                                LinkLabel linka = new LinkLabel();
                                linka.Text = node.SelectSingleNode("folder").InnerText;
                                linka.Tag = node.SelectSingleNode("vol").InnerText + ":\\" + node.SelectSingleNode("folder").InnerText;
                                linka.MouseClick += new MouseEventHandler(this.lbl_OpenPath_MouseClick);
                                listViewEx1.AddEmbeddedControl(linka, 1, num);
                                num++;
                            }
                        }
            }
            catch (Exception)
            {
            }
                
        }
            
       #region 界面控件事件

        /// <summary>
        /// Swaps in the hover background and disposes the image it replaces, so repeated hovers do
        /// not accumulate images. A missing file is only logged.
        /// </summary>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button button = sender as Button;
            try
            {
                Image old = button.BackgroundImage;
                button.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\" + "ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog((int)Program.LogType.error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        /// <summary>
        /// Mirror of the hover handler that restores the normal background.
        /// </summary>
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button button = sender as Button;
            try
            {
                Image old = button.BackgroundImage;
                button.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\" + "ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog((int)Program.LogType.error, this.Name + "-> Image lost:" + ex.Message);
            }
        }




        #endregion

        #region 窗口标题及控制图片
        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal by target and
        /// method. This stops notifications from reaching the closed form. The shared flag
        /// RescoureSelectDiskDetailClone.gotoDiskDetail is set to 1 before closing.
        /// </summary>
        private void lbl_CloseImage_Click(object sender, EventArgs e)
        {
            
             RescoureSelectDiskDetailClone.gotoDiskDetail = 1;
             LoadMain.efbComOcx.NotifyEvent -= new AxEasyUILib._DEasyUIEvents_NotifyEventEventHandler(efbComOcx_NotifyEvent);
            this.Close();
        }

        /// <summary>
        /// Reloads the highlighted glyph from disk on every mouse move and disposes the previous
        /// bitmap each time.
        /// </summary>
        private void lbl_CloseImage_MouseMove(object sender, MouseEventArgs e)
        {
            System.Drawing.Image old = this.lbl_CloseImage.BackgroundImage;
            this.lbl_CloseImage.BackgroundImage = new System.Drawing.Bitmap(Program.m_DMexePath + "Image\\" + "\\tsclose_2.png");
            if (old != null) old.Dispose();
        }

        private void lbl_CloseImage_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Image old = this.lbl_CloseImage.BackgroundImage;
            this.lbl_CloseImage.BackgroundImage = new System.Drawing.Bitmap(Program.m_DMexePath + "Image\\" + "\\tsclose_2.png");
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Restores the normal close glyph and disposes the highlighted one.
        /// </summary>
        private void lbl_CloseImage_MouseLeave(object sender, EventArgs e)
        {
            System.Drawing.Image old = this.lbl_CloseImage.BackgroundImage;
            this.lbl_CloseImage.BackgroundImage = new System.Drawing.Bitmap(Program.m_DMexePath + "Image\\" + "\\tsclose.png");
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// The drag state lives in LoadMain statics, shared with the other forms that use the same
        /// fields.
        /// </summary>
        private void panlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int xOffset;
                int yOffset;
                // Negative grab point; the form has no frame border. Example: press at (40,10)
                // gives (-40,-10). With the cursor at (500,300) the form moves to (460,290),
                // keeping the grab point under the cursor.
                xOffset = -e.X;
                yOffset = -e.Y;
                LoadMain.mouseOffset = new Point(xOffset, yOffset);
                LoadMain.isMouseDown = true;
            }
        }

        /// <summary>
        /// Control.MousePosition is in screen coordinates, which is also what Location uses for a
        /// top-level form, so adding the stored offset places the form directly.
        /// </summary>
        private void panlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (LoadMain.isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(LoadMain.mouseOffset.X, LoadMain.mouseOffset.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Only a left-button release ends the drag, matching the left-only check in MouseDown.
        /// </summary>
        private void panlTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                LoadMain.isMouseDown = false;
            }
        }
        #endregion
    }
}
