/*
 * Shows one disk from an XML report as a WinForms control: a left panel with the disk's ID, state
 * and total size, and a row of volume panels that split the container width, each with a usage bar
 * scaled from its sizes. The constructor only stores its inputs. Load parses the XML, sets
 * resource texts and images, then turns on rebuilding, so each later resize disposes the volume
 * panels and parses the XML again. Hover recolours a volume's outer panel, a single click
 * highlights it and passes its letter to the history view, and a double click asks the shell to
 * open the drive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DALNETOR;

namespace TreeView.UnruleForm
{
    /// <summary>
    /// 磁盘详细信息
    /// </summary>
    public class DiskDetail : UserControl
    {

        #region 参数全局

        /// <summary>
        /// 记录点击磁盘分区的控件对象
        /// </summary>
        private Panel controlPanel;

        /// <summary>
        /// Raw XML report, parsed again on every build. It needs a root with an err child and Disk
        /// children for as long as the control lives.
        /// </summary>
        private string strXml = "";

        /// <summary>
        /// Compared as text with each Disk's ID child, so "1" and "01" do not match. Only the
        /// matching disk is drawn; with no match the labels and volume row stay empty.
        /// </summary>
        private string diskID = "";

        /// <summary>
        /// Only the value 0 is tested: it makes Load send an empty partition to the history view.
        /// </summary>
        private int  Flag;

        /// <summary>
        /// False until Load has built the panels once, so SizeChanged events raised by the
        /// designer's Size assignment, or any other event before Load, build nothing.
        /// </summary>
        private bool isLoad;
        /// <summary>
        /// Divisor for each volume panel's width, taken as given rather than counted from the XML.
        /// Zero throws DivideByZeroException inside InitializeControl, whose catch logs it and
        /// shows a message box.
        /// </summary>
        private int VolumeNumber = 0;

        /// <summary>
        /// Drive letter compared with each Volume's Letter text; it is the only volume that stays
        /// selectable when the clone type is "3" or "4".
        /// </summary>
        private string cloneDiskName = "";
        /// <summary>
        /// Only its CloneType is read. The default instance is replaced by the constructor
        /// argument.
        /// </summary>
        private CloneDetail cloneDetail = new CloneDetail();

        #endregion

        #region 界面控件

        private IContainer components = null;
        private Panel pal_VolumeSpace;
        private Label lbl_FreeColor;
        private Label lbl_UsedColor;
        private Label lbl_NormalColor;
        private Label lbl_FreeContext;
        private Label lbl_UsedContext;
        private Label lbl_NormalContext;
        private Label lbl_DiskID;
        private Label lbl_DiskType;
        private Label lbl_DiskSize;
        private Label lbl_DiskState;
        private Panel pal_Disk;
        private Panel pal_VolumeContainer;

        #endregion


        /// <summary>
        /// 磁盘详细信息
        /// </summary>
        public DiskDetail(string strXml, string diskID,int volumeNum,string cloneDiskName,CloneDetail cloneDetail,int Flag)
        {
            // InitializeComponent hooks Load and SizeChanged. No XML is read here, so the volume
            // row is first built on Load, once the container has its real width.
            InitializeComponent();
            this.strXml = strXml;
            this.diskID = diskID;
            this.cloneDetail = cloneDetail;
            this.cloneDiskName = cloneDiskName;
            this.VolumeNumber = volumeNum;
            this.Flag = Flag;
        }

        /// <summary>
        /// 控件加载
        /// </summary>
        private void DiskDetail_Load(object sender, EventArgs e)
        {
            InitializeControl();
            // From this point on, every resize rebuilds the volume panels; Load builds the first.
            this.isLoad = true;
            Load_Control_Source();
            Load_Control_Image();
            // When Flag is 0, the history view is sent an empty partition so that it starts with
            // nothing selected.
            if (Flag == 0)
            {
                DALNETOR.UserControlTools.ViewHistoryVersion.clickPartition("");
            }
        }

        /// <summary>
        /// 加载控件数据源
        /// </summary>
        private void Load_Control_Source()
        {
            // Resource lookups by key. lbl_DiskType shows a fixed resource text, not a value from
            // the XML.
            lbl_NormalContext.Text = ReadXmlSource.ReadNodeString(1, "DiskManagement_NormalPartitionContext");
            lbl_UsedContext.Text = ReadXmlSource.ReadNodeString(1, "DiskManagement_UsedSpaceContext");
            lbl_FreeContext.Text = ReadXmlSource.ReadNodeString(1, "DiskManagement_FreeSpaceContext");
            lbl_DiskType.Text = ReadXmlSource.ReadNodeString(1, "DiskManagement_DiskTypeContext");

        }

        /// <summary>
        /// 加载图片数据源
        /// </summary>
        private void Load_Control_Image()
        {

            // All three images share one try, so when one file is missing the images after it are
            // not loaded either. The failure is only logged.
            try
            {

                // The relative path is appended directly to Program.m_DMexePath, so that value has
                // to end with a path separator.
                pal_Disk.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\DiskBg_Normal.png");
                pal_VolumeContainer.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\Volume_PanelBg.png");
                pal_VolumeSpace.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\VolumeSpace_PanelBg.png");
            }
            catch (Exception ex) { Program.WriteLog((int)Program.LogType.error, this.Name + "-> Image lost:" + ex.Message); }

        }

        /// <summary>
        /// 初始化控件信息
        /// </summary>
        private void InitializeControl()
        {
            // Any exception in parsing or building lands in the catch at the end, which logs it at
            // level 4 and shows the message. One example is a missing child node, which makes
            // SelectSingleNode return null. Panels already added for earlier volumes stay in
            // place.
            try
            {

                XmlDocument xmlReader = new XmlDocument();

                xmlReader.LoadXml(strXml);

                XmlNode rootNode = xmlReader.DocumentElement;

                // Only the text "0" counts as success. Any other value goes to the error branch,
                // which builds a message from the whole XML.
                string err = rootNode.SelectSingleNode("err").InnerText.ToString();//返回错误代码

                if (err == "0")
                {
                    foreach (XmlNode childNode in rootNode.SelectNodes("Disk"))
                    {
                        if (childNode.SelectSingleNode("ID").InnerText.ToString() == this.diskID)
                        {
                            lbl_DiskID.Text = ReadXmlSource.ReadNodeString(1, "TheInputDisk") + " " + this.diskID;

                            // Any IsActive text other than "0" is shown as online.
                            if (childNode.SelectSingleNode("IsActive").InnerText.ToString() != "0")
                            {
                                lbl_DiskState.Text = ReadXmlSource.ReadNodeString(1, "DiskManagement_OnlineContext");
                            }

                            else
                            {
                                lbl_DiskState.Text = ReadXmlSource.ReadNodeString(1, "DiskManagement_NoMediaContext");
                            }


                            // Running left edge, in pixels inside pal_VolumeContainer, where the
                            // next volume panel is placed.
                            int x = 0;//图片振标

                            // A TotalSize of exactly "0" leaves the size label blank and builds no
                            // volume panels. Any other value is shown as raw text.
                            if (childNode.SelectSingleNode("TotalSize").InnerText.ToString() != "0")
                            {
                                lbl_DiskSize.Text = childNode.SelectSingleNode("TotalSize").InnerText.ToString();

                                // Each Volume gets an outer panel1, an inner panel2 holding three
                                // labels, and a bar panel3 holding the usage PictureBox. The
                                // Letter text is stored in Tag on panel2, panel3 and the labels,
                                // and the click handlers read it from there.
                                foreach (XmlNode Volume in childNode.SelectNodes("Volume"))
                                {
                                    #region 分区控件

                                    Panel panel1 = new Panel();//分区信息面板
                                    Panel panel2 = new Panel();//分区信息面板elPanel
                                    Panel panel3 = new Panel();//分区使用情况面板
                                    PictureBox Picture = new PictureBox();//代表分区使用情况
                                    Label lbl_Total = new Label();//分区总大小
                                    Label lbl_Use = new Label();//分区使用大小
                                    Label lbl_CountVolume = new Label();//分区名

                                    //分区信息面板
                                    panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | AnchorStyles.Right));
                                    panel1.BackColor = Color.Green;
                                    panel1.BorderStyle = BorderStyle.FixedSingle;
                                    panel1.Controls.Add(panel2);
                                    panel1.Location = new Point(x, 0);
                                    panel1.Name = "panel1";
                                    // Splits the container width, less one pixel, evenly among
                                    // VolumeNumber panels using integer division. A 447-pixel
                                    // container with 3 volumes gives 446 / 3 = 148 pixels each.
                                    panel1.Size = new Size((pal_VolumeContainer.Width - 1) / VolumeNumber + 0, 110);
                                    panel1.TabIndex = 1;
                                    panel1.Tag = Volume.SelectSingleNode("Letter").InnerText;

                                    // The extra pixel leaves a one-pixel gap between panels, so
                                    // 148-pixel panels start at x = 0, 149 and 298.
                                    x += panel1.Width + 1;

                                    //分区具体信息面板
                                    ///分区中的空白区域大小
                                    panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | AnchorStyles.Right));

                                    // For clone types "3" and "4", only the volume whose letter
                                    // equals cloneDiskName is white. Every other volume, including
                                    // letter "0", is silver.
                                    if (cloneDetail.CloneType == "3" || cloneDetail.CloneType == "4")//判断是不是系统克隆，如果是则相应分区可用
                                    {
                                        if (Volume.SelectSingleNode("Letter").InnerText != "0")
                                        {
                                            if (Volume.SelectSingleNode("Letter").InnerText == cloneDiskName)
                                            {
                                                panel2.BackColor = Color.White;
                                            }
                                            else
                                            {
                                                panel2.BackColor = Color.Silver;
                                            }
                                        }
                                        else
                                        {
                                            panel2.BackColor = Color.Silver;
                                        }
                                    }
                                    else
                                    {
                                        panel2.BackColor = Color.White;
                                    }
                                    
                                    panel2.BorderStyle = BorderStyle.FixedSingle;
                                    panel2.Controls.Add(panel3);
                                    panel2.Controls.Add(lbl_Total);
                                    panel2.Controls.Add(lbl_Use);
                                    panel2.Controls.Add(lbl_CountVolume);
                                    // Placed at y 15 inside panel1, so the top strip of the green
                                    // outer panel stays visible. That strip is what the hover
                                    // handlers recolour.
                                    panel2.Location = new Point(-1, 15);
                                    // The resize handler finds volumes by this exact Name, so a
                                    // panel with any other name would be cleared from the
                                    // container but not disposed.
                                    panel2.Name = "panel2";
                                    // Takes panel1's full width and sits at x = -1, so its border
                                    // lies over panel1's.
                                    panel2.Size = new Size(panel1.Width, 96);
                                    panel2.Tag = Volume.SelectSingleNode("Letter").InnerText;
                                    panel2.TabIndex = 1;

                                    //分区使用量背景
                                    panel3.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\FreeSpaceBg_Bar.png");
                                    // The bar image loaded just above is a separate copy for each
                                    // volume. A missing file throws into InitializeControl's catch
                                    // and stops the remaining volumes.
                                    panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | AnchorStyles.Right));
                                    panel3.Controls.Add(Picture);
                                    panel3.Location = new Point(3, 73);
                                    panel3.Name = "panel3";
                                    // The 159-pixel width is temporary. It is replaced by panel2's
                                    // width minus 10 once the sizes are known.
                                    panel3.Size = new Size(159, 14);
                                    panel3.TabIndex = 2;
                                    panel3.Tag = Volume.SelectSingleNode("Letter").InnerText;

                                    //分区使用量
                                    Picture.BackColor = Color.FromArgb(2, 107, 212);
                                    Picture.Location = new Point(0, 0);
                                    Picture.Name = "pictureBox1";
                                    // Width 30 is a placeholder. The usage calculation below sets
                                    // the real width from DataSize.
                                    Picture.Size = new Size(30, 14);
                                    Picture.TabIndex = 1;
                                    Picture.TabStop = false;

                                    //分区总大小
                                    lbl_Total.AutoSize = true;
                                    // Each label creates its own Font, which the resize handler
                                    // disposes before rebuilding.
                                    lbl_Total.Font = new Font("Arial", 9F);
                                    lbl_Total.Location = new Point(3, 23);
                                    lbl_Total.Name = "lbl_Total";
                                    lbl_Total.AutoEllipsis = true;
                                    lbl_Total.BackColor = Color.Transparent;
                                    lbl_Total.Tag = Volume.SelectSingleNode("Letter").InnerText;
                                    lbl_Total.BackColor = Color.Transparent;
                                    lbl_Total.TabIndex = 2;

                                    //分区使用量
                                    lbl_Use.AutoSize = true;
                                    lbl_Use.Font = new Font("Arial", 9F);
                                    lbl_Use.Location = new Point(3, 42);
                                    lbl_Use.Name = "lbl_Use";
                                    lbl_Use.BackColor = Color.Transparent;
                                    lbl_Use.TabIndex = 1;
                                    lbl_Use.BackColor = Color.Transparent;
                                    lbl_Use.AutoEllipsis = true;
                                    lbl_Use.Tag = Volume.SelectSingleNode("Letter").InnerText;

                                    //分区名
                                    lbl_CountVolume.AutoSize = true;
                                    lbl_CountVolume.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                                    lbl_CountVolume.Location = new Point(3, 4);
                                    lbl_CountVolume.Name = "lbl_Name";

                                    lbl_CountVolume.TabIndex = 0;
                                    lbl_CountVolume.AutoEllipsis = true;
                                    lbl_CountVolume.BackColor = Color.Transparent;
                                    lbl_CountVolume.Tag = Volume.SelectSingleNode("Letter").InnerText;

                                    // Event wiring follows the same clone rules as the colours. In
                                    // a type "3" or "4" clone, only the cloneDiskName volume gets
                                    // hover, double-click and click handlers. Other lettered
                                    // volumes stay enabled but ignore input, and letter "0" is
                                    // disabled.
                                    if (cloneDetail.CloneType == "3" || cloneDetail.CloneType == "4")//判断是不是系统克隆，如果是则相应分区可用
                                    {
                                        if (Volume.SelectSingleNode("Letter").InnerText != "0")
                                        {
                                            if (Volume.SelectSingleNode("Letter").InnerText == cloneDiskName)
                                            {
                                                //触发负载鼠标移动事件
                                                panel2.MouseEnter += new EventHandler(panel1_MouseEnter);
                                                panel2.MouseLeave += new EventHandler(panel1_MouseLeave);
                                                lbl_Total.MouseEnter += new EventHandler(panel1_MouseEnter);
                                                lbl_Total.MouseLeave += new EventHandler(panel1_MouseLeave);
                                                lbl_Use.MouseEnter += new EventHandler(panel1_MouseEnter);
                                                lbl_Use.MouseLeave += new EventHandler(panel1_MouseLeave);
                                                lbl_CountVolume.MouseEnter += new EventHandler(panel1_MouseEnter);
                                                lbl_CountVolume.MouseLeave += new EventHandler(panel1_MouseLeave);

                                                //触发负载打开事件
                                                panel2.DoubleClick += new EventHandler(panel1_Click);
                                                lbl_Use.DoubleClick += new EventHandler(panel1_Click);
                                                lbl_CountVolume.DoubleClick += new EventHandler(panel1_Click);
                                                lbl_Total.DoubleClick += new EventHandler(panel1_Click);

                                                //控制状态的显示
                                                if (RescoureSelectDiskDetailClone.gotoDiskDetail == 0)//判断是不是把分区信息显示在DiskDetail界面中
                                                {
                                                    //控制负载Click事件的触发
                                                    panel2.Click += new EventHandler(panel1_Click_Partition);
                                                    lbl_Total.Click += new EventHandler(panel1_Click_Partition);
                                                    lbl_Use.Click += new EventHandler(panel1_Click_Partition);
                                                    lbl_CountVolume.Click += new EventHandler(panel1_Click_Partition);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Letter "0" volumes are disabled, so they ignore the
                                            // mouse entirely.
                                            panel1.Enabled = false;
                                            panel2.Enabled = false;
                                            panel3.Enabled = false;
                                        }
                                    }
                                    else
                                    {
                                        // Outside clone types "3" and "4", every volume with a
                                        // letter other than "0" gets the same handlers as the
                                        // clone volume above.
                                        if (Volume.SelectSingleNode("Letter").InnerText != "0")
                                        {
                                            //触发负载鼠标移动事件
                                            panel2.MouseEnter += new EventHandler(panel1_MouseEnter);
                                            panel2.MouseLeave += new EventHandler(panel1_MouseLeave);
                                            lbl_Total.MouseEnter += new EventHandler(panel1_MouseEnter);
                                            lbl_Total.MouseLeave += new EventHandler(panel1_MouseLeave);
                                            lbl_Use.MouseEnter += new EventHandler(panel1_MouseEnter);
                                            lbl_Use.MouseLeave += new EventHandler(panel1_MouseLeave);
                                            lbl_CountVolume.MouseEnter += new EventHandler(panel1_MouseEnter);
                                            lbl_CountVolume.MouseLeave += new EventHandler(panel1_MouseLeave);

                                            //触发负载打开事件
                                            panel2.DoubleClick += new EventHandler(panel1_Click);
                                            lbl_Use.DoubleClick += new EventHandler(panel1_Click);
                                            lbl_CountVolume.DoubleClick += new EventHandler(panel1_Click);
                                            lbl_Total.DoubleClick += new EventHandler(panel1_Click);

                                            //控制状态的显示
                                            if (RescoureSelectDiskDetailClone.gotoDiskDetail == 0)//判断是不是把分区信息显示在DiskDetail界面中
                                            {
                                                //控制负载Click事件的触发
                                                panel2.Click += new EventHandler(panel1_Click_Partition);
                                                lbl_Total.Click += new EventHandler(panel1_Click_Partition);
                                                lbl_Use.Click += new EventHandler(panel1_Click_Partition);
                                                lbl_CountVolume.Click += new EventHandler(panel1_Click_Partition);
                                            }
                                        }
                                        else
                                        {
                                            panel1.Enabled = false;
                                            panel2.Enabled = false;
                                            panel3.Enabled = false;
                                        }
                                    }

                                    //添加
                                    pal_VolumeContainer.Controls.Add(panel1);

                                    #endregion

                                    #region 取值比较

                                    // The panel was already added to the container, so a parse
                                    // failure here leaves it shown with its placeholder bar.
                                    // Parsing trims the text, cuts the last two characters off as
                                    // the unit, and parses the rest with Main.culture. The unit is
                                    // then judged by the final character. "2048 M" parses 2048
                                    // and, ending in M, becomes 2048 / 1024 = 2.00; "1.5 T"
                                    // becomes 1536; any other ending leaves the number unchanged.
                                    float Total = float.Parse(Volume.SelectSingleNode("TotalSize").InnerText.Trim().Substring(0, Volume.SelectSingleNode("TotalSize").InnerText.Trim().Length - 2).Trim(), Main.culture);
                                    // Stays 0 when DataSize is exactly "0", which gives an empty
                                    // bar.
                                    float Using = 0;

                                    if (Volume.SelectSingleNode("TotalSize").InnerText.ToString().EndsWith("M"))
                                    {
                                        Total = Convert.ToSingle(Math.Round(Total / 1024, 2));
                                    }
                                    else if (Volume.SelectSingleNode("TotalSize").InnerText.ToString().EndsWith("T"))
                                    {
                                        Total = Convert.ToSingle(Math.Round(Total * 1024, 2));
                                    }

                                    if (Volume.SelectSingleNode("DataSize").InnerText.ToString() != "0")
                                    {
                                        // DataSize goes through the same unit handling as
                                        // TotalSize, so both are in the same unit before the ratio
                                        // is taken.
                                        Using = Convert.ToSingle(Volume.SelectSingleNode("DataSize").InnerText.Trim().Substring(0, Volume.SelectSingleNode("DataSize").InnerText.Trim().Length - 2).Trim(), Main.culture);

                                        if (Volume.SelectSingleNode("DataSize").InnerText.ToString().EndsWith("M"))
                                        {
                                            Using = Convert.ToSingle(Math.Round(Using / 1024, 2));
                                        }
                                        else if (Volume.SelectSingleNode("DataSize").InnerText.ToString().EndsWith("T"))
                                        {
                                            Using = Convert.ToSingle(Math.Round(Using * 1024, 2));
                                        }
                                    }

                                    #endregion

                                    #region 赋值

                                    //存储位置
                                    if (Volume.SelectSingleNode("Letter").InnerText.ToString() != "0")
                                    {
                                        // Tag "C" shows as "(C:)". Letter "0" shows the
                                        // DiskManagement_SystemRetain resource text instead.
                                        lbl_CountVolume.Text = "(" + Volume.SelectSingleNode("Letter").InnerText.ToString() + ":)";
                                    }
                                    else
                                    {
                                        lbl_CountVolume.Text = ReadXmlSource.ReadNodeString(1, "DiskManagement_SystemRetain");
                                    }

                                    //存储大小与类型
                                    lbl_Total.Text = Volume.SelectSingleNode("TotalSize").InnerText.ToString() + " " + Volume.SelectSingleNode("FsType").InnerText.ToString();

                                    //已使用
                                    lbl_Use.Text = String.Format(ReadXmlSource.ReadNodeString(1, "DiskManagement_SystemPartition"), Volume.SelectSingleNode("DataSize").InnerText.ToString());

                                    //颜色块
                                    float usenum = Convert.ToSingle((panel2.Width)) / Total;


                                    // panel3 becomes panel2's width less 10 pixels, while the bar
                                    // below is scaled against panel2's full width.
                                    panel3.Width = Convert.ToInt32(panel2.Width - 10);//容量面板的大小=控件大小-容量显示面板

                                    // Bar width is pixels per unit times the used amount. A panel2
                                    // 150 pixels wide with Total 100 and Using 25 gives 1.5 × 25 =
                                    // 37.5, which Convert.ToInt32 rounds to 38.
                                    Picture.Width = Convert.ToInt32(usenum * Using);

                                    #endregion
                                }

                            }
                            else
                            {
                                lbl_DiskSize.Text = "";
                            }


                        }
                    }
                }
                else
                {
                    // When ErrorInfoRes returns an empty string, no message box is shown and the
                    // control stays blank.
                    string errcode = ErrorInfoRes.ErrorInfoCode(strXml);
                    if (errcode != "")
                    {
                        CYMessageBox.Show(errcode, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                        return;
                    }
                }

            }
            catch (Exception ex)
            { Program.WriteLog(4, this.Name + "-> Disk management:" + ex.Message + ex.Source + ex.StackTrace); CYMessageBox.Show(ex.Message, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error); }
        }

        /// <summary>
        /// 鼠标移开事件
        /// </summary>
        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            // The sender is either panel2, whose parent panel1 is recoloured, or a label inside
            // panel2, whose grandparent is panel1. A failed cast to Panel sends the label case to
            // the catch. Green restores the colour panel1 was created with.
            try
            {
                Panel pal_Volume = (Panel)sender;

                Panel pal_VolumeP = pal_Volume.Parent as Panel;

                pal_VolumeP.BackColor = Color.Green;
            }
            catch (Exception)
            {
                Label lbl_Volume = (Label)sender;

                Panel pal_VolumeP = lbl_Volume.Parent as Panel;

                Panel pal_VolumePP = pal_VolumeP.Parent as Panel;

                pal_VolumePP.BackColor = Color.Green;
            }

        }

        /// <summary>
        /// 鼠标经过
        /// </summary>
        private void panel1_MouseEnter(object sender, EventArgs e)
        {
            // Mirrors MouseLeave: the outer panel1 turns Gainsboro while the pointer is over
            // panel2 or one of its labels.
            try
            {
                Panel pal_Volume = (Panel)sender;

                Panel pal_VolumeP = pal_Volume.Parent as Panel;

                pal_VolumeP.BackColor = Color.Gainsboro;
            }
            catch (Exception)
            {
                Label lbl_Volume = (Label)sender;

                Panel pal_VolumeP = lbl_Volume.Parent as Panel;

                Panel pal_VolumePP = pal_VolumeP.Parent as Panel;

                pal_VolumePP.BackColor = Color.Gainsboro;
            }
        }

        /// <summary>
        /// 分区的Click事件（点击事件）
        /// </summary>
        private void panel1_Click_Partition(object sender, EventArgs e)
        {
            // A Panel sender is panel2 itself. A Label sender is resolved in the catch to its
            // parent panel2, so both highlight the same panel and report the same Tag letter.
            try
            {
                Panel pal_Volume = (Panel)sender;

                // The previous selection is reset to white only if it carries a different letter.
                // Clicking the same volume again leaves it light green and reports the letter
                // again.
                if (controlPanel != null && controlPanel.Tag.ToString() != pal_Volume.Tag.ToString())
                {
                    controlPanel.BackColor = Color.White;
                }

                pal_Volume.BackColor = Color.LightGreen;

                // Keeps the highlighted panel2 so that the next click on another volume can clear
                // it.
                controlPanel = pal_Volume;

                // The history view receives the bare letter, for example "C", with no colon.
                DALNETOR.UserControlTools.ViewHistoryVersion.clickPartition(pal_Volume.Tag.ToString());
            }
            catch (Exception)
            {
                // If the sender is neither a Panel nor a Label, the second cast also fails and the
                // click is ignored.
                try
                {
                    Label lbl_Volume = (Label)sender;
                    Panel pal_VolumeP = lbl_Volume.Parent as Panel;

                    if (controlPanel != null && controlPanel.Tag.ToString() != pal_VolumeP.Tag.ToString())
                    {
                        controlPanel.BackColor = Color.White;
                    }

                    pal_VolumeP.BackColor = Color.LightGreen;

                    controlPanel = pal_VolumeP;

                    DALNETOR.UserControlTools.ViewHistoryVersion.clickPartition(pal_VolumeP.Tag.ToString());
                }
                catch (Exception)
                { return; }
            }
        }

        /// <summary>
        /// 分区的DoubleClick事件
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            // Double-click opens the drive root by passing "<letter>:" to the shell. Both panel
            // and label senders carry the letter in Tag. When the shell cannot open it, nothing
            // opens.
            try
            {
                Panel pal_Volume = (Panel)sender;

                System.Diagnostics.Process.Start(pal_Volume.Tag.ToString() + ":");
            }
            catch (Exception)
            {
                Label lbl_Volume = sender as Label;
                try
                {
                    if (lbl_Volume != null) System.Diagnostics.Process.Start(lbl_Volume.Tag.ToString() + ":");
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 控件大小发生改变
        /// </summary>
        private void pal_VolumeContainer_SizeChanged(object sender, EventArgs e)
        {
            // This handler is attached to the control's own SizeChanged, not the container's.
            // pal_VolumeContainer is anchored left and right, so its width follows the control's,
            // and the rebuild recomputes every panel width from it.
            if (this.isLoad)
            {
                // Clearing first is required; otherwise a rebuild stacks a second set of panels on
                // top of the old ones, and x restarts at 0 for them. The old panels are disposed
                // after, and so are the fonts and bar images that each volume made for itself.
                Control[] parts = this.pal_VolumeContainer.Controls.Find("panel2", true);
                this.pal_VolumeContainer.Controls.Clear();
                foreach (Control part in parts)
                {
                    // The children of panel2 are copied out before panel1 is disposed, so each
                    // label's font and panel3's image can still be reached afterwards. The
                    // PictureBox inside panel3 is disposed along with panel1.
                    Control[] pieces = new Control[part.Controls.Count];
                    part.Controls.CopyTo(pieces, 0);
                    part.Parent.Dispose();
                    foreach (Control piece in pieces)
                    {
                        // panel2 holds exactly panel3 and three labels, so any child that is not a
                        // Label is panel3, and its bar image is disposed.
                        if (piece is Label) piece.Font.Dispose();
                        else piece.BackgroundImage.Dispose();
                    }
                }
                // Parses strXml again and rebuilds every volume panel at the new container width.
                // The new panels start white or silver, so a click highlight does not carry over.
                InitializeControl();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; base.Dispose also disposes the child controls,
            // including the volume panels.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Lays out the disk panel on the left, the volume container to its right, and a legend
        /// strip below. The legend's green and blue swatches match panel1's colour and the usage
        /// bar colour set in InitializeControl, so the two places must change together.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiskDetail));
            this.pal_VolumeSpace = new Panel();
            this.lbl_FreeColor = new Label();
            this.lbl_UsedColor = new Label();
            this.lbl_NormalColor = new Label();
            this.lbl_FreeContext = new Label();
            this.lbl_UsedContext = new Label();
            this.lbl_NormalContext = new Label();
            this.lbl_DiskID = new Label();
            this.lbl_DiskType = new Label();
            this.lbl_DiskSize = new Label();
            this.lbl_DiskState = new Label();
            this.pal_Disk = new Panel();
            this.pal_VolumeContainer = new Panel();
            this.pal_VolumeSpace.SuspendLayout();
            this.pal_Disk.SuspendLayout();
            this.SuspendLayout();
            // 
            // pal_VolumeSpace
            // 
            this.pal_VolumeSpace.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pal_VolumeSpace.BackColor = Color.White;
            this.pal_VolumeSpace.BackgroundImageLayout = ImageLayout.Stretch;
            this.pal_VolumeSpace.Controls.Add(this.lbl_FreeColor);
            this.pal_VolumeSpace.Controls.Add(this.lbl_UsedColor);
            this.pal_VolumeSpace.Controls.Add(this.lbl_NormalColor);
            this.pal_VolumeSpace.Controls.Add(this.lbl_FreeContext);
            this.pal_VolumeSpace.Controls.Add(this.lbl_UsedContext);
            this.pal_VolumeSpace.Controls.Add(this.lbl_NormalContext);
            this.pal_VolumeSpace.Location = new Point(0, 113);
            this.pal_VolumeSpace.Name = "pal_VolumeSpace";
            this.pal_VolumeSpace.Size = new Size(563, 22);
            this.pal_VolumeSpace.TabIndex = 3;
            // 
            // lbl_FreeColor
            // 
            this.lbl_FreeColor.Image = ((Image)(resources.GetObject("lbl_FreeColor.Image")));
            this.lbl_FreeColor.Location = new Point(298, 3);
            this.lbl_FreeColor.Name = "lbl_FreeColor";
            this.lbl_FreeColor.Size = new Size(13, 13);
            this.lbl_FreeColor.TabIndex = 2;
            // 
            // lbl_UsedColor
            // 
            this.lbl_UsedColor.BackColor = Color.FromArgb(2, 107, 212);
            this.lbl_UsedColor.Location = new Point(152, 3);
            this.lbl_UsedColor.Name = "lbl_UsedColor";
            this.lbl_UsedColor.Size = new Size(13, 13);
            this.lbl_UsedColor.TabIndex = 2;
            // 
            // lbl_NormalColor
            // 
            this.lbl_NormalColor.BackColor = Color.Green;
            this.lbl_NormalColor.Location = new Point(5, 3);
            this.lbl_NormalColor.Name = "lbl_NormalColor";
            this.lbl_NormalColor.Size = new Size(13, 13);
            this.lbl_NormalColor.TabIndex = 2;
            // 
            // lbl_FreeContext
            // 
            this.lbl_FreeContext.BackColor = Color.Transparent;
            this.lbl_FreeContext.Font = new Font("Arial", 9F);
            this.lbl_FreeContext.Location = new Point(317, 2);
            this.lbl_FreeContext.Name = "lbl_FreeContext";
            this.lbl_FreeContext.Size = new Size(120, 17);
            this.lbl_FreeContext.TabIndex = 1;
            // 
            // lbl_UsedContext
            // 
            this.lbl_UsedContext.BackColor = Color.Transparent;
            this.lbl_UsedContext.Font = new Font("Arial", 9F);
            this.lbl_UsedContext.Location = new Point(171, 2);
            this.lbl_UsedContext.Name = "lbl_UsedContext";
            this.lbl_UsedContext.Size = new Size(120, 17);
            this.lbl_UsedContext.TabIndex = 1;
            // 
            // lbl_NormalContext
            // 
            this.lbl_NormalContext.BackColor = Color.Transparent;
            this.lbl_NormalContext.Font = new Font("Arial", 9F);
            this.lbl_NormalContext.Location = new Point(24, 2);
            this.lbl_NormalContext.Name = "lbl_NormalContext";
            this.lbl_NormalContext.Size = new Size(120, 17);
            this.lbl_NormalContext.TabIndex = 1;
            // 
            // lbl_DiskID
            // 
            this.lbl_DiskID.AutoSize = true;
            this.lbl_DiskID.BackColor = Color.Transparent;
            this.lbl_DiskID.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.lbl_DiskID.Location = new Point(35, 4);
            this.lbl_DiskID.Name = "lbl_DiskID";
            this.lbl_DiskID.Size = new Size(0, 15);
            this.lbl_DiskID.TabIndex = 0;
            // 
            // lbl_DiskType
            // 
            this.lbl_DiskType.AutoSize = true;
            this.lbl_DiskType.BackColor = Color.Transparent;
            this.lbl_DiskType.Font = new Font("Arial", 9F);
            this.lbl_DiskType.Location = new Point(6, 23);
            this.lbl_DiskType.Name = "lbl_DiskType";
            this.lbl_DiskType.Size = new Size(0, 15);
            this.lbl_DiskType.TabIndex = 1;
            // 
            // lbl_DiskSize
            // 
            this.lbl_DiskSize.AutoSize = true;
            this.lbl_DiskSize.BackColor = Color.Transparent;
            this.lbl_DiskSize.Font = new Font("Arial", 9F);
            this.lbl_DiskSize.Location = new Point(6, 40);
            this.lbl_DiskSize.Name = "lbl_DiskSize";
            this.lbl_DiskSize.Size = new Size(0, 15);
            this.lbl_DiskSize.TabIndex = 1;
            // 
            // lbl_DiskState
            // 
            this.lbl_DiskState.AutoSize = true;
            this.lbl_DiskState.BackColor = Color.Transparent;
            this.lbl_DiskState.Font = new Font("Arial", 9F);
            this.lbl_DiskState.Location = new Point(6, 57);
            this.lbl_DiskState.Name = "lbl_DiskState";
            this.lbl_DiskState.Size = new Size(0, 15);
            this.lbl_DiskState.TabIndex = 1;
            // 
            // pal_Disk
            // 
            this.pal_Disk.BackgroundImageLayout = ImageLayout.Stretch;
            this.pal_Disk.Controls.Add(this.lbl_DiskState);
            this.pal_Disk.Controls.Add(this.lbl_DiskSize);
            this.pal_Disk.Controls.Add(this.lbl_DiskType);
            this.pal_Disk.Controls.Add(this.lbl_DiskID);
            this.pal_Disk.Location = new Point(0, 0);
            this.pal_Disk.Name = "pal_Disk";
            this.pal_Disk.Size = new Size(117, 112);
            this.pal_Disk.TabIndex = 4;
            // 
            // pal_VolumeContainer
            // 
            this.pal_VolumeContainer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pal_VolumeContainer.BackColor = Color.White;
            this.pal_VolumeContainer.BackgroundImageLayout = ImageLayout.Stretch;
            this.pal_VolumeContainer.Location = new Point(116, 0);
            this.pal_VolumeContainer.Name = "pal_VolumeContainer";
            this.pal_VolumeContainer.Size = new Size(447, 112);
            this.pal_VolumeContainer.TabIndex = 5;
            // 
            // DiskDetail
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.pal_VolumeContainer);
            this.Controls.Add(this.pal_Disk);
            this.Controls.Add(this.pal_VolumeSpace);
            this.Name = "DiskDetail";
            this.Size = new Size(563, 135);
            this.Load += new EventHandler(this.DiskDetail_Load);
            this.SizeChanged += new EventHandler(this.pal_VolumeContainer_SizeChanged);
            this.pal_VolumeSpace.ResumeLayout(false);
            this.pal_Disk.ResumeLayout(false);
            this.pal_Disk.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
