/*
 * Shows one clone task's details in the right pane of a split container and lets the user act on
 * that task. The six-argument constructor stores the task XML, disk ID, volume number, clone disk
 * name and a CloneDetail record. On Load, DataSource fills the labels from that record and from
 * text resources looked up by key, then a DiskDetail view is placed in panel_Disk. The link
 * handlers either open modal dialogs (settings, history versions, purchase) or replace Panel2 of
 * the stored SplitContainer with another control. CloneDetail is a plain record of string values,
 * and those values decide which texts and links DataSource shows.
 */
namespace DALNETOR
{
    using DALNETOR.MessageForms;
    using DALNETOR.UserControlFormNavigation;
    using DALNETOR.UserControlTools;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TreeView.UnruleForm;

    public class RescoureSelectDiskDetailClone : UserControl
    {
        /// <summary>
        /// Passed unchanged to DiskDetail on Load and to ViewHistoryVersion.
        /// </summary>
        private int VolumeNumber;
        private IContainer components;
        /// <summary>
        /// Task record read by DataSource, the Load handler and every link handler except the
        /// purchase one; only the six-argument constructor sets it.
        /// </summary>
        private CloneDetail cloneDetail;
        /// <summary>
        /// Static, so one value is shared by all instances and outlives this control; the
        /// history-version handler sets it to 0 before opening its dialog.
        /// </summary>
        public static int gotoDiskDetail = 1;
        private Label label5;
        private LinkLabel link_MirrorNow;
        private LinkLabel link_MirrorSetting;
        private LinkLabel link_ViewVersion;
        private Label lbl_Context1;
        private Label lbl_Context2;
        private Label lbl_Context3;
        private Label lbl_main;
        private Label lbl_title_node;
        private LinkLabel linkLabel1;

        /// <summary>
        /// Static and shared like gotoDiskDetail; the Mirror Now handler sets it to 1 before
        /// showing the progress view.
        /// </summary>
        public static int mirrorFlag = 1;
        private Panel panel_Disk;
        /// <summary>
        /// Host whose Panel2 is cleared and refilled by the Mirror Now and purchase handlers; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private SplitContainer panlControl;
        private string strXml = "";
        private string diskID = "";
        private string cloneDiskName = "";
        private ToolTip toolTip1;
        private ComboBox comboBox1;
        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Builds the controls only; Load still expects cloneDetail, because DataSource reads it,
        /// so callers showing real data use the other constructor.
        /// </summary>
        public RescoureSelectDiskDetailClone()
        {
            this.InitializeComponent();
        }

        public RescoureSelectDiskDetailClone(SplitContainer panl, string strXml, string diskID, int volumeNum, string cloneDiskName, CloneDetail cloneDetail)
        {
            this.InitializeComponent();
            this.strXml = strXml;
            this.diskID = diskID;
            this.VolumeNumber = volumeNum;
            this.panlControl = panl;
            this.cloneDetail = cloneDetail;
            this.cloneDiskName = cloneDiskName;
            // Applied after the designer layout, so child controls that set no Font of their own
            // inherit the system default.
            this.Font = SystemFonts.DefaultFont;
        }
        private void link_MirrorSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // When ProductGuid reads "0", the action is blocked and only the
            // "Clone_Advanced_Upgrade" message is shown; the next two handlers use the same gate.
            if (Program.registerInfo.ProductGuid == "0")
            {
                CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Clone_Advanced_Upgrade"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Information);
                return;
            }
            MirrorCloneSetting setting = new MirrorCloneSetting(this.cloneDetail);
            // ShowDialog blocks until the settings form closes; a form shown modally is not
            // disposed on close, hence the explicit Dispose.
            setting.ShowDialog();
            setting.Dispose();
        }

        private void link_MirrorNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Program.registerInfo.ProductGuid == "0")
            {
                CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Clone_Advanced_Upgrade"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Information);
                return;
            }
            mirrorFlag = 1;
            // Panel2 is emptied first, so the progress view is its only child; Controls.Clear
            // removes the old controls without disposing them.
            this.panlControl.Panel2.Controls.Clear();
            // Num must hold an integer string; int.Parse throws a FormatException otherwise,
            // before anything is added to the emptied panel.
            CloneProgressControl control = new CloneProgressControl(this.panlControl, int.Parse(this.cloneDetail.Num));
            control.Dock = DockStyle.Fill;
            control.Location = new Point(0, 0);
            this.panlControl.Panel2.Controls.Add(control);
        }

        private void link_ViewVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Program.registerInfo.ProductGuid == "0")
            {
                CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Clone_Advanced_Upgrade"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Information);
                return;
            }
            // Set before the dialog opens, so the static value is already 0 while
            // ViewHistoryVersion runs.
            gotoDiskDetail = 0;
            ViewHistoryVersion version = new ViewHistoryVersion(this.strXml, this.diskID, this.VolumeNumber, this.cloneDiskName, this.cloneDetail);
            version.ShowDialog();
            version.Dispose();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // No purchase gate here: this link is only made visible by DataSource when ProductGuid
            // is "0".
            MessageBuyNow now = new MessageBuyNow(this.panlControl);

            now.ShowDialog();
            // ProductGuid is read again after the dialog closes; only "1" swaps the pane to
            // UserControlClone, and any other value leaves this view in place.
            if (Program.registerInfo.ProductGuid == "1")
            {
                this.panlControl.Panel2.Controls.Clear();
                UserControlClone clone = new UserControlClone(this.panlControl);
                clone.Dock = DockStyle.Fill;
                clone.Location = new Point(0, 0);
                this.panlControl.Panel2.Controls.Add(clone);

            }
        }

        /// <summary>
        /// components owns toolTip1, which was created with that container; base.Dispose then
        /// handles the child controls in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer Text values are placeholders that DataSource replaces on Load. lbl_Context2
        /// and linkLabel1 share a FlowLayoutPanel, so the hidden buy link sits right after the
        /// label text whatever its length.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_title_node = new System.Windows.Forms.Label();
            this.lbl_main = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel_Disk = new System.Windows.Forms.Panel();
            this.link_MirrorNow = new System.Windows.Forms.LinkLabel();
            this.lbl_Context1 = new System.Windows.Forms.Label();
            this.lbl_Context2 = new System.Windows.Forms.Label();
            this.lbl_Context3 = new System.Windows.Forms.Label();
            this.link_MirrorSetting = new System.Windows.Forms.LinkLabel();
            this.link_ViewVersion = new System.Windows.Forms.LinkLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.label5.Location = new System.Drawing.Point(9, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(571, 1);
            this.label5.TabIndex = 60;
            // 
            // lbl_title_node
            // 
            this.lbl_title_node.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_title_node.AutoSize = true;
            this.lbl_title_node.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_title_node.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_title_node.Location = new System.Drawing.Point(25, 38);
            this.lbl_title_node.Name = "lbl_title_node";
            this.lbl_title_node.Size = new System.Drawing.Size(0, 12);
            this.lbl_title_node.TabIndex = 52;
            // 
            // lbl_main
            // 
            this.lbl_main.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.lbl_main.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_main.Location = new System.Drawing.Point(7, 3);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new System.Drawing.Size(684, 24);
            this.lbl_main.TabIndex = 51;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "磁盘",
            "卷",
            "文件"});
            this.comboBox1.Location = new System.Drawing.Point(75, 2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(196, 20);
            this.comboBox1.TabIndex = 65;
            // 
            // panel_Disk
            // 
            this.panel_Disk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Disk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Disk.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_Disk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_Disk.Location = new System.Drawing.Point(11, 58);
            this.panel_Disk.Name = "panel_Disk";
            this.panel_Disk.Size = new System.Drawing.Size(564, 136);
            this.panel_Disk.TabIndex = 93;
            // 
            // link_MirrorNow
            // 
            this.link_MirrorNow.AutoSize = true;
            this.link_MirrorNow.Font = new System.Drawing.Font("Arial", 10.5F);
            this.link_MirrorNow.Location = new System.Drawing.Point(26, 323);
            this.link_MirrorNow.Name = "link_MirrorNow";
            this.link_MirrorNow.Size = new System.Drawing.Size(75, 16);
            this.link_MirrorNow.TabIndex = 94;
            this.link_MirrorNow.TabStop = true;
            this.link_MirrorNow.Text = "Mirror Now";
            this.link_MirrorNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_MirrorNow_LinkClicked);
            // 
            // lbl_Context1
            // 
            this.lbl_Context1.AutoSize = true;
            this.lbl_Context1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Context1.Location = new System.Drawing.Point(25, 217);
            this.lbl_Context1.Name = "lbl_Context1";
            this.lbl_Context1.Size = new System.Drawing.Size(120, 16);
            this.lbl_Context1.TabIndex = 95;
            this.lbl_Context1.Text = "Protection Scope:";
            // 
            // lbl_Context2
            // 
            this.lbl_Context2.AutoSize = true;
            this.lbl_Context2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Context2.Location = new System.Drawing.Point(3, 0);
            this.lbl_Context2.Name = "lbl_Context2";
            this.lbl_Context2.Size = new System.Drawing.Size(86, 16);
            this.lbl_Context2.TabIndex = 96;
            this.lbl_Context2.Text = "Mirror Drive:";
            // 
            // lbl_Context3
            // 
            this.lbl_Context3.AutoSize = true;
            this.lbl_Context3.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Context3.Location = new System.Drawing.Point(25, 279);
            this.lbl_Context3.Name = "lbl_Context3";
            this.lbl_Context3.Size = new System.Drawing.Size(154, 16);
            this.lbl_Context3.TabIndex = 97;
            this.lbl_Context3.Text = "The latest cloning time:";
            // 
            // link_MirrorSetting
            // 
            this.link_MirrorSetting.AutoSize = true;
            this.link_MirrorSetting.Font = new System.Drawing.Font("Arial", 10.5F);
            this.link_MirrorSetting.Location = new System.Drawing.Point(26, 360);
            this.link_MirrorSetting.Name = "link_MirrorSetting";
            this.link_MirrorSetting.Size = new System.Drawing.Size(100, 16);
            this.link_MirrorSetting.TabIndex = 98;
            this.link_MirrorSetting.TabStop = true;
            this.link_MirrorSetting.Text = "Mirror Settings";
            this.link_MirrorSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_MirrorSetting_LinkClicked);
            // 
            // link_ViewVersion
            // 
            this.link_ViewVersion.AutoSize = true;
            this.link_ViewVersion.Font = new System.Drawing.Font("Arial", 10.5F);
            this.link_ViewVersion.Location = new System.Drawing.Point(26, 397);
            this.link_ViewVersion.Name = "link_ViewVersion";
            this.link_ViewVersion.Size = new System.Drawing.Size(150, 16);
            this.link_ViewVersion.TabIndex = 99;
            this.link_ViewVersion.TabStop = true;
            this.link_ViewVersion.Text = "View history version(s)";
            this.link_ViewVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_ViewVersion_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbl_Context2);
            this.flowLayoutPanel1.Controls.Add(this.linkLabel1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(22, 248);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(536, 27);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Arial", 10.5F);
            this.linkLabel1.Location = new System.Drawing.Point(95, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(70, 16);
            this.linkLabel1.TabIndex = 100;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Main_Buy";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // RescoureSelectDiskDetailClone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.link_ViewVersion);
            this.Controls.Add(this.link_MirrorSetting);
            this.Controls.Add(this.lbl_Context3);
            this.Controls.Add(this.lbl_Context1);
            this.Controls.Add(this.link_MirrorNow);
            this.Controls.Add(this.panel_Disk);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_main);
            this.Controls.Add(this.lbl_title_node);
            this.Name = "RescoureSelectDiskDetailClone";
            this.Size = new System.Drawing.Size(589, 551);
            this.Load += new System.EventHandler(this.RescoureSelectDiskDetailClone_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// DataSource runs first so the labels are set before the DiskDetail view is built and
        /// placed at (1,1) inside the bordered panel_Disk.
        /// </summary>
        private void RescoureSelectDiskDetailClone_Load(object sender, EventArgs e)
        {
            this.DataSource();
            DiskDetail detail = new DiskDetail(this.strXml, this.diskID, this.VolumeNumber, this.cloneDiskName, cloneDetail, 1);
            detail.Location = new Point(1, 1);
            panel_Disk.Controls.Add(detail);
        }
        /// <summary>
        /// Picks the texts from the clone type and the mirror state, then sets the title, time and
        /// link captions, which are set in every case.
        /// </summary>
        public void DataSource()
        {
            // Exactly "3" selects the partition wording; any other value, including null, selects
            // the type wording.
            if (cloneDetail.CloneType == "3")
            {
                this.lbl_Context1.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Disk_ProtectionScope"), ReadXmlSource.ReadNodeString(1, "Disk_MirrorPartition"));
            }
            else
            {
                this.lbl_Context1.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Disk_ProtectionScope"), ReadXmlSource.ReadNodeString(1, "Disk_MirrorType"));
            }
            // Three cases: mirroring on (any value but "0"), mirroring off with SrcDisk "0", or
            // mirroring off otherwise.
            if (cloneDetail.Mirror != "0")
            {
                if (Program.registerInfo.ProductGuid == "0")
                {
                    // The buy link is shown only in this case; it starts hidden in
                    // InitializeComponent.
                    linkLabel1.Visible = true;
                    lbl_Context2.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Disk_MirrorCopise"), ReadXmlSource.ReadNodeString(1, "Disk_MirrorDisabled"));
                    linkLabel1.Text = ReadXmlSource.ReadNodeString(1, "Main_Buy");
                }
                else
                {
                    // Save is inserted into the mirror-drive resource text, and Mirror Now gets a
                    // tooltip only in this branch.
                    this.lbl_Context2.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Disk_MirrorDrive"), cloneDetail.Save);
                    this.toolTip1.SetToolTip(this.link_MirrorNow, ReadXmlSource.ReadNodeString(1, "Disk_Task_ToolTipMirror"));
                }
            }
            else if (cloneDetail.SrcDisk == "0")
            {
                // All three action links are disabled, and lbl_Context2 keeps its designer text
                // because no branch here sets it.
                this.link_MirrorNow.Enabled = false;
                this.link_MirrorSetting.Enabled = false;
                this.link_ViewVersion.Enabled = false;
            }
            else
            {
                // Mirroring is off but the links stay enabled; the label shows the disabled
                // wording.
                this.lbl_Context2.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Disk_MirrorCopise"), ReadXmlSource.ReadNodeString(1, "Disk_MirrorDisabled"));
            }
            // Runs after every branch above, so the title and the latest cloning time are always
            // refreshed.
            this.lbl_main.Text = cloneDetail.TaskName;
            this.lbl_Context3.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Disk_LatestCloning"), cloneDetail.CreateTime);

            // Link captions come from resources on each call, replacing the English designer
            // texts.
            this.link_MirrorNow.Text = ReadXmlSource.ReadNodeString(1, "Disk_MirrorNow");
            this.link_MirrorSetting.Text = ReadXmlSource.ReadNodeString(1, "Disk_MirrorSettings");
            this.link_ViewVersion.Text = ReadXmlSource.ReadNodeString(1, "Disk_Viewhistory");
        }


    }
    /// <summary>
    /// 克隆详细信息
    /// </summary>
    public class CloneDetail
    {
        /// <summary>
        /// DataSource compares this with "3" to choose between partition and type wording.
        /// </summary>
        private string cloneType;//类型  
        private string src;//源
        /// <summary>
        /// When mirror is "0", a value of "0" here disables all three action links in DataSource.
        /// </summary>
        private string srcDisk;//源磁盘
        private string dst;//目的
        /// <summary>
        /// Kept as a string but parsed with int.Parse by the Mirror Now handler, so it must be
        /// numeric there.
        /// </summary>
        private string num;//任务编号
        /// <summary>
        /// Shown as-is inside the latest-cloning resource text; no date parsing is done.
        /// </summary>
        private string createTime;//任务创建时间
        private string dstID;//目的ID
        /// <summary>
        /// Shown as the large heading in lbl_main.
        /// </summary>
        private string taskName;//任务名称
        private string resize;//自动调整大小
        private string exctemp;//执行后操作
        private string quick;//可靠性操作
        /// <summary>
        /// Inserted into the mirror-drive label when mirroring is on and ProductGuid is not "0".
        /// </summary>
        private string save;//镜像驱动器
        private string addAdv;//启用增量镜像
        private string scheme;//方计划
        private string type;
        private string year;
        private string month;
        private string day;
        private string hour;
        private string minute;
        private string interval;
        private string backupday;
        private string fullday;
        private string incrementday;
        private string run_missed;
        private string retry_times;
        private string retry_period;
        /// <summary>
        /// Any value other than "0", null included, counts as on in DataSource.
        /// </summary>
        private string mirror;//启用镜像
        /// <summary>
        /// 类型
        /// </summary>
        public string CloneType
        {
            // Values are plain strings with no checks, so comparisons elsewhere must match exact
            // text such as "3".
            get { return cloneType; }
            set { cloneType = value; }
        }
        /// <summary>
        /// 源
        /// </summary>
        public string Src
        {
            get { return src; }
            set { src = value; }
        }
        /// <summary>
        /// 源磁盘
        /// </summary>
        public string SrcDisk
        {
            get { return srcDisk; }
            set { srcDisk = value; }
        }
        /// <summary>
        /// 目的
        /// </summary>
        public string Dst
        {
            get { return dst; }
            set { dst = value; }
        }
        /// <summary>
        /// 任务编号
        /// </summary>
        public string Num
        {
            get { return num; }
            set { num = value; }
        }
        /// <summary>
        /// 目的ID
        /// </summary>
        public string DstID
        {
            get { return dstID; }
            set { dstID = value; }
        }
        /// <summary>
        /// 任务名
        /// </summary>
        public string TaskName
        {
            get { return taskName; }
            set { taskName = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        /// <summary>
        /// 自动调整大小
        /// </summary>
        public string Resize
        {
            get { return resize; }
            set { resize = value; }
        }
        /// <summary>
        /// 执行后操作
        /// </summary>
        public string Exctemp
        {
            get { return exctemp; }
            set { exctemp = value; }
        }
        /// <summary>
        /// 使用快照操作
        /// </summary>
        public string Quick
        {
            get { return quick; }
            set { quick = value; }
        }
        /// <summary>
        /// 镜像驱动器
        /// </summary>
        public string Save
        {
            get { return save; }
            set { save = value; }
        }
        /// <summary>
        /// 启用增量镜像
        /// </summary>
        public string AddAdv
        {
            get { return addAdv; }
            set { addAdv = value; }
        }
        /// <summary>
        /// 方案
        /// </summary>
        public string Scheme
        {
            get { return scheme; }
            set { scheme = value; }
        }
        /// <summary>
        /// 计划类型
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// 年
        /// </summary>
        public string Year
        {
            get { return year; }
            set { year = value; }
        }
        /// <summary>
        /// 月
        /// </summary>
        public string Month
        {
            get { return month; }
            set { month = value; }
        }
        /// <summary>
        /// 日
        /// </summary>
        public string Day
        {
            get { return day; }
            set { day = value; }
        }
        /// <summary>
        /// 时
        /// </summary>
        public string Hour
        {
            get { return hour; }
            set { hour = value; }
        }
        /// <summary>
        /// 分钟
        /// </summary>
        public string Minute
        {
            get { return minute; }
            set { minute = value; }
        }
        /// <summary>
        /// 间隔时间
        /// </summary>
        public string Interval
        {
            get { return interval; }
            set { interval = value; }
        }
        /// <summary>
        /// 备份时间
        /// </summary>
        public string Backupday
        {
            get { return backupday; }
            set { backupday = value; }
        }
        /// <summary>
        /// 完全备份时间
        /// </summary>
        public string Fullday
        {
            get { return fullday; }
            set { fullday = value; }
        }
        /// <summary>
        /// 增量备份时间
        /// </summary>
        public string Incrementday
        {
            get { return incrementday; }
            set { incrementday = value; }
        }
        /// <summary>
        /// 遗漏任务
        /// </summary>
        public string Run_missed
        {
            get { return run_missed; }
            set { run_missed = value; }
        }
        /// <summary>
        /// 执行次数
        /// </summary>
        public string Retry_times
        {
            get { return retry_times; }
            set { retry_times = value; }
        }
        /// <summary>
        /// 执行间隔时间
        /// </summary>
        public string Retry_period
        {
            get { return retry_period; }
            set { retry_period = value; }
        }
        /// <summary>
        /// 启用镜像
        /// </summary>
        public string Mirror
        {
            // No conversion on set; DataSource compares the raw string with "0", so " 0" or "00"
            // would count as on.
            get { return mirror; }
            set { mirror = value; }
        }
    }
}
