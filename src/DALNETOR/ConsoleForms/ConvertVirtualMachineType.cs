/*
 * Implements one page of a disk-conversion wizard, hosted in the right panel of a SplitContainer.
 * On load it shows a modal wait form while a timer asks the disk-selection ActiveX control to fill
 * its list. The user then picks the VHD or VMDK target type and a destination folder. Next reads
 * the selected disk details from the control, adds the chosen path, type and shadow-copy flag, and
 * swaps in the detail page. Cancel swaps in the clone navigation page instead. The host panel and
 * the VirtualDetail object are the state shared between these steps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DALNETOR.MessageForms;

namespace DALNETOR.ConsoleForms
{
	public class ConvertVirtualMachineType : UserControl
	{
		private IContainer components;
		private Label lbl_Title_node;
		private Label label5;
		private Label lbl_Title;
		private GroupPanel groupPanel1;
		private Button btn_cancel;
		private Button btn_Next;
		private RadioButton rdo_VHD;
		private RadioButton rdoVMDK;
		private GroupPanel groupPanel2;
		private Button btn_Browse;
		private TextBox txt_Path;
		private Label lbl_TypeDescription;
		private Panel panel1;
		/// <summary>
		/// ActiveX disk selector driven through DoRequest. Request 1 fills its list on load, and
		/// request 2 returns the selected disk as XML for getDiskDetail.
		/// </summary>
		private AxSelDiskLib.AxSelDisk axSelDisk1;
		private FolderBrowserDialog folderBrowserDialog1;
		private Timer timer1;
		private CheckBox chk_Shadow;
		private SplitContainer panlControl;
		/// <summary>
		/// Created anew for each getMessageEv call and closed by timer1_Tick, which must therefore
		/// run while it is still open.
		/// </summary>
		private MessageLoadFormWait wait;

		private VirtualConvertProperties VirtualDetail = new VirtualConvertProperties();
		private diskDetailResize diskDetail = new diskDetailResize();

		/// <summary>
		/// Signature used to marshal getMessageEv onto the UI thread.
		/// </summary>
		private delegate void getMessageType();

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConvertVirtualMachineType));
			this.lbl_Title_node = new Label();
			this.label5 = new Label();
			this.lbl_Title = new Label();
			this.groupPanel1 = new GroupPanel();
			this.panel1 = new Panel();
			this.axSelDisk1 = new AxSelDiskLib.AxSelDisk();
			this.btn_cancel = new Button();
			this.btn_Next = new Button();
			this.rdo_VHD = new RadioButton();
			this.rdoVMDK = new RadioButton();
			this.groupPanel2 = new GroupPanel();
			this.btn_Browse = new Button();
			this.txt_Path = new TextBox();
			this.lbl_TypeDescription = new Label();
			this.folderBrowserDialog1 = new FolderBrowserDialog();
			this.timer1 = new Timer(this.components);
			this.chk_Shadow = new CheckBox();
			this.groupPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.axSelDisk1).BeginInit();
			this.groupPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbl_Title_node
			// 
			this.lbl_Title_node.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lbl_Title_node.Location = new Point(10, 33);
			this.lbl_Title_node.Name = "lbl_Title_node";
			this.lbl_Title_node.Size = new Size(684, 30);
			this.lbl_Title_node.TabIndex = 4;
			this.lbl_Title_node.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label5.BackColor = Color.FromArgb(49, 101, 182);
			this.label5.Location = new Point(9, 29);
			this.label5.Name = "label5";
			this.label5.Size = new Size(745, 1);
			this.label5.TabIndex = 5;
			// 
			// lbl_Title
			// 
			this.lbl_Title.Font = new Font("Arial", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lbl_Title.ForeColor = Color.FromArgb(49, 101, 182);
			this.lbl_Title.Location = new Point(7, 2);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new Size(687, 24);
			this.lbl_Title.TabIndex = 3;
			this.lbl_Title.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// groupPanel1
			// 
			this.groupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupPanel1.CanvasColor = SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.panel1);
			this.groupPanel1.Location = new Point(10, 66);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new Size(743, 266);
			this.groupPanel1.Style.BackColor = Color.White;
			this.groupPanel1.Style.BackColor2 = Color.AliceBlue;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColor = Color.Black;
			this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.CornerType = eCornerType.Rounded;
			this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
			this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupPanel1.TabIndex = 7;
			// 
			// panel1
			// 
			this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panel1.Controls.Add(this.axSelDisk1);
			this.panel1.Location = new Point(2, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(733, 261);
			this.panel1.TabIndex = 0;
			// 
			// axSelDisk1
			// 
			this.axSelDisk1.Dock = DockStyle.Fill;
			this.axSelDisk1.Enabled = true;
			this.axSelDisk1.Location = new Point(0, 0);
			this.axSelDisk1.Name = "axSelDisk1";
			this.axSelDisk1.OcxState = (AxHost.State)resources.GetObject("axSelDisk1.OcxState");
			this.axSelDisk1.Size = new Size(733, 261);
			this.axSelDisk1.TabIndex = 0;
			// 
			// btn_cancel
			// 
			this.btn_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_cancel.AutoEllipsis = true;
			this.btn_cancel.BackColor = Color.White;
			this.btn_cancel.BackgroundImage = (Image)resources.GetObject("btn_cancel.BackgroundImage");
			this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;
			this.btn_cancel.FlatAppearance.BorderSize = 0;
			this.btn_cancel.FlatStyle = FlatStyle.Flat;
			this.btn_cancel.Font = new Font("Arial", 9f);
			this.btn_cancel.ForeColor = Color.White;
			this.btn_cancel.Location = new Point(672, 490);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new Size(75, 24);
			this.btn_cancel.TabIndex = 1;
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
			this.btn_cancel.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
			this.btn_cancel.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
			// 
			// btn_Next
			// 
			this.btn_Next.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_Next.AutoEllipsis = true;
			this.btn_Next.BackColor = Color.White;
			this.btn_Next.BackgroundImage = (Image)resources.GetObject("btn_Next.BackgroundImage");
			this.btn_Next.BackgroundImageLayout = ImageLayout.Stretch;
			this.btn_Next.Enabled = false;
			this.btn_Next.FlatAppearance.BorderSize = 0;
			this.btn_Next.FlatStyle = FlatStyle.Flat;
			this.btn_Next.Font = new Font("Arial", 9f);
			this.btn_Next.ForeColor = Color.White;
			this.btn_Next.Location = new Point(583, 490);
			this.btn_Next.Name = "btn_Next";
			this.btn_Next.Size = new Size(75, 24);
			this.btn_Next.TabIndex = 0;
			this.btn_Next.UseVisualStyleBackColor = true;
			this.btn_Next.Click += new EventHandler(this.btn_Next_Click);
			this.btn_Next.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
			this.btn_Next.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
			// 
			// rdo_VHD
			// 
			this.rdo_VHD.AutoSize = true;
			this.rdo_VHD.BackColor = Color.Transparent;
			this.rdo_VHD.Checked = true;
			this.rdo_VHD.Font = new Font("Arial", 9f);
			this.rdo_VHD.Location = new Point(14, 7);
			this.rdo_VHD.Name = "rdo_VHD";
			this.rdo_VHD.Size = new Size(50, 19);
			this.rdo_VHD.TabIndex = 1;
			this.rdo_VHD.TabStop = true;
			this.rdo_VHD.Text = "VHD";
			this.rdo_VHD.UseVisualStyleBackColor = false;
			this.rdo_VHD.CheckedChanged += new EventHandler(this.rdo_VHD_CheckedChanged);
			// 
			// rdoVMDK
			// 
			this.rdoVMDK.AutoSize = true;
			this.rdoVMDK.BackColor = Color.Transparent;
			this.rdoVMDK.Font = new Font("Arial", 9f);
			this.rdoVMDK.Location = new Point(341, 7);
			this.rdoVMDK.Name = "rdoVMDK";
			this.rdoVMDK.Size = new Size(58, 19);
			this.rdoVMDK.TabIndex = 2;
			this.rdoVMDK.Text = "VMDK";
			this.rdoVMDK.UseVisualStyleBackColor = false;
			this.rdoVMDK.Visible = false;
			this.rdoVMDK.CheckedChanged += new EventHandler(this.rdoVMDK_CheckedChanged);
			// 
			// groupPanel2
			// 
			this.groupPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupPanel2.CanvasColor = SystemColors.Control;
			this.groupPanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupPanel2.Controls.Add(this.btn_Browse);
			this.groupPanel2.Controls.Add(this.txt_Path);
			this.groupPanel2.Controls.Add(this.rdoVMDK);
			this.groupPanel2.Controls.Add(this.rdo_VHD);
			this.groupPanel2.Location = new Point(10, 381);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new Size(743, 75);
			this.groupPanel2.Style.BackColor = Color.White;
			this.groupPanel2.Style.BackColor2 = Color.AliceBlue;
			this.groupPanel2.Style.BackColorGradientAngle = 90;
			this.groupPanel2.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderBottomWidth = 1;
			this.groupPanel2.Style.BorderColor = Color.Black;
			this.groupPanel2.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderLeftWidth = 1;
			this.groupPanel2.Style.BorderRight = eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderRightWidth = 1;
			this.groupPanel2.Style.BorderTop = eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderTopWidth = 1;
			this.groupPanel2.Style.CornerDiameter = 4;
			this.groupPanel2.Style.CornerType = eCornerType.Rounded;
			this.groupPanel2.Style.TextAlignment = eStyleTextAlignment.Center;
			this.groupPanel2.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupPanel2.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupPanel2.TabIndex = 2;
			// 
			// btn_Browse
			// 
			this.btn_Browse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btn_Browse.AutoEllipsis = true;
			this.btn_Browse.BackColor = Color.White;
			this.btn_Browse.BackgroundImage = (Image)resources.GetObject("btn_Browse.BackgroundImage");
			this.btn_Browse.BackgroundImageLayout = ImageLayout.Stretch;
			this.btn_Browse.FlatAppearance.BorderSize = 0;
			this.btn_Browse.FlatStyle = FlatStyle.Flat;
			this.btn_Browse.Font = new Font("Arial", 9f);
			this.btn_Browse.ForeColor = Color.White;
			this.btn_Browse.Location = new Point(649, 34);
			this.btn_Browse.Name = "btn_Browse";
			this.btn_Browse.Size = new Size(75, 24);
			this.btn_Browse.TabIndex = 3;
			this.btn_Browse.UseVisualStyleBackColor = true;
			this.btn_Browse.Click += new EventHandler(this.btn_Browse_Click);
			this.btn_Browse.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
			this.btn_Browse.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
			// 
			// txt_Path
			// 
			this.txt_Path.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txt_Path.Enabled = false;
			this.txt_Path.Font = new Font("Arial", 9f);
			this.txt_Path.Location = new Point(14, 36);
			this.txt_Path.Name = "txt_Path";
			this.txt_Path.Size = new Size(621, 21);
			this.txt_Path.TabIndex = 0;
			this.txt_Path.TextChanged += new EventHandler(this.txt_Path_TextChanged);
			// 
			// lbl_TypeDescription
			// 
			this.lbl_TypeDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lbl_TypeDescription.Font = new Font("Arial", 9f);
			this.lbl_TypeDescription.Location = new Point(10, 338);
			this.lbl_TypeDescription.Name = "lbl_TypeDescription";
			this.lbl_TypeDescription.Size = new Size(743, 38);
			this.lbl_TypeDescription.TabIndex = 6;
			this.lbl_TypeDescription.TextAlign = ContentAlignment.BottomLeft;
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// 
			// chk_Shadow
			// 
			this.chk_Shadow.AutoSize = true;
			this.chk_Shadow.Checked = true;
			this.chk_Shadow.CheckState = CheckState.Checked;
			this.chk_Shadow.Font = new Font("Arial", 9f);
			this.chk_Shadow.Location = new Point(13, 467);
			this.chk_Shadow.Name = "chk_Shadow";
			this.chk_Shadow.Size = new Size(172, 19);
			this.chk_Shadow.TabIndex = 8;
			this.chk_Shadow.Text = "Use Volume Shadow Copy";
			this.chk_Shadow.UseVisualStyleBackColor = true;
			// 
			// ConvertVirtualMachineType
			// 
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.Controls.Add(this.chk_Shadow);
			this.Controls.Add(this.lbl_TypeDescription);
			this.Controls.Add(this.btn_Next);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.groupPanel2);
			this.Controls.Add(this.groupPanel1);
			this.Controls.Add(this.lbl_Title_node);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lbl_Title);
			this.Name = "ConvertVirtualMachineType";
			this.Size = new Size(763, 538);
			this.Load += new EventHandler(this.ConvertVirtualMachine_Load);
			this.groupPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((ISupportInitialize)this.axSelDisk1).EndInit();
			this.groupPanel2.ResumeLayout(false);
			this.groupPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public ConvertVirtualMachineType()
		{
			this.InitializeComponent();
		}

		public ConvertVirtualMachineType(SplitContainer panl)
		{
			this.InitializeComponent();
			this.panlControl = panl;
		}

		/// <summary>
		/// Restores the page from earlier choices. VmType "1" matches the value Next stores for
		/// VHD.
		/// </summary>
		public ConvertVirtualMachineType(SplitContainer panl, diskDetailResize diskDetail)
		{
			this.InitializeComponent();
			this.panlControl = panl;
			this.diskDetail = diskDetail;
			this.panlControl.Tag = null;
			this.txt_Path.Text = diskDetail.Dstname;
			// VHD is already checked by the designer, so setting it again raises no CheckedChanged
			// event and the path set above survives.
			if (diskDetail.VmType == "1")
			{
				this.rdo_VHD.Checked = true;
				this.rdoVMDK.Checked = false;
				return;
			}
			this.rdoVMDK.Checked = true;
			this.rdo_VHD.Checked = false;
			// The radio handlers clear the path, so it is restored after them.
			this.txt_Path.Text = diskDetail.Dstname;
		}

		private void ConvertVirtualMachine_Load(object sender, EventArgs e)
		{
			this.Load_Control_Source();
		}

		private void Load_Control_Source()
		{
			// Labels come from the resource XML. The first argument picks the resource section;
			// VHD/VMDK texts use section 0, the rest section 1.
			this.lbl_Title.Text = ReadXmlSource.ReadNodeString(1, "Convert_VHD_ImmigrateXP");
			this.lbl_Title_node.Text = ReadXmlSource.ReadNodeString(1, "Convert_Tip_Title");
			this.lbl_TypeDescription.Text = ReadXmlSource.ReadNodeString(1, "ConvertVirtual_VirtualTypeAndPath_Description");
			this.rdo_VHD.Text = ReadXmlSource.ReadNodeString(0, "VMware_SelectType_VHD");
			this.rdoVMDK.Text = ReadXmlSource.ReadNodeString(0, "VMware_SelectType_VMware");
			this.btn_Browse.Text = ReadXmlSource.ReadNodeString(1, "Button_Browse");
			this.btn_Next.Text = ReadXmlSource.ReadNodeString(1, "Button_Next");
			this.btn_cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
			this.chk_Shadow.Text = ReadXmlSource.ReadNodeString(1, "Clone_Use_Volume_ShadowCopy");
			// The wait dialog must be opened on the UI thread, so off-thread callers are
			// marshalled through Invoke.
			if (this.InvokeRequired)
			{
				this.Invoke(new getMessageType(this.getMessageEv));
				return;
			}
			this.getMessageEv();
		}

		private void getMessageEv()
		{
			this.wait = new MessageLoadFormWait();
			this.timer1.Start();
			// ShowDialog blocks until the wait form closes, so the timer must be started first.
			// Its tick runs inside the modal loop and closes the form.
			this.wait.ShowDialog(this);
			this.wait.Dispose();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the 500 ms timer fire once per wait form.
			this.timer1.Stop();
			// The request runs on the UI thread inside the wait form's modal loop, so the form
			// stays up until the disk list is loaded.
			string xmlString = this.axSelDisk1.DoRequest(1u, "<xml><type>3</type><backup></backup><selType></selType></xml>");
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(xmlString);
			XmlNode documentElement = xmlDocument.DocumentElement;
			// One check: an error is shown once if it has a message, and the wait form closes
			// either way.
			if (documentElement.SelectSingleNode("err").InnerText != "0")
			{
				// An empty text means there is no message to show, so no box appears.
				string text = ErrorInfoRes.ErrorInfoCode(xmlString);
				if (text != "")
				{
					CYMessageBox.Show(text, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
				}
			}
			this.wait.Close();
		}

		private void btn_Browse_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					this.txt_Path.Text = this.folderBrowserDialog1.SelectedPath;
					// A drive root such as "D:\" already ends with a separator. It becomes "D:\"
					// plus a twelve-digit minute timestamp and the extension. A folder such as
					// "D:\Images" gets a separator added first.
					if (this.txt_Path.Text.EndsWith("\\", true, null))
					{
						if (this.rdo_VHD.Checked)
						{
							this.txt_Path.Text += string.Format("{0:yyyyMMddHHmm}", DateTime.Now) + ".vhd";
						}
						else
						{
							this.txt_Path.Text += string.Format("{0:yyyyMMddHHmm}", DateTime.Now) + ".vmdk";
						}
					}
					else if (this.rdo_VHD.Checked)
					{
						this.txt_Path.Text = this.txt_Path.Text + "\\" + string.Format("{0:yyyyMMddHHmm}", DateTime.Now) + ".vhd";
					}
					else
					{
						this.txt_Path.Text = this.txt_Path.Text + "\\" + string.Format("{0:yyyyMMddHHmm}", DateTime.Now) + ".vmdk";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// txt_Path is disabled, so its text changes only through Browse, the radio handlers or the
		/// constructor. Next stays enabled only while a path is present.
		/// </summary>
		private void txt_Path_TextChanged(object sender, EventArgs e)
		{
			if (this.txt_Path.Text == string.Empty)
			{
				this.btn_Next.Enabled = false;
				return;
			}
			this.btn_Next.Enabled = true;
		}

		/// <summary>
		/// The type stored here (1 = VHD, 2 = VMDK) is passed on as VmType and read back by the
		/// restoring constructor.
		/// </summary>
		private void btn_Next_Click(object sender, EventArgs e)
		{
			if (this.rdo_VHD.Checked)
			{
				this.VirtualDetail.VirtualType = 1;
				string xmlString = LoadMain.efbComOcx.DoRequest(26u, "<xml></xml>");
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(xmlString);
			}
			else
			{
				this.VirtualDetail.VirtualType = 2;
				string xmlString = LoadMain.efbComOcx.DoRequest(25u, "<xml></xml>");
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(xmlString);
				XmlNode documentElement = xmlDocument.DocumentElement;
				XmlNode err = documentElement.SelectSingleNode("err");
				// Stops on the VMDK branch with a hint when the response has an err element and
				// its text is not "0".
				if (err != null && documentElement.InnerText != "0")
				{
					CYMessageBox.Show(ReadXmlSource.ReadNodeString(0, "Convert_VMWare_Disk_Hint"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Information);
					return;
				}
			}
			this.VirtualDetail.FilePath = this.txt_Path.Text;
			string diskXml = this.axSelDisk1.DoRequest(2u, "");
			diskDetailResize diskDetailResize = this.getDiskDetail(diskXml);
			diskDetailResize.Dstname = this.VirtualDetail.FilePath;
			// The checkbox is visible only while VHD is selected, so Novss is set only for VHD.
			// Checked gives "0" and unchecked gives "1".
			if (this.chk_Shadow.Visible)
			{
				if (this.chk_Shadow.Checked)
				{
					diskDetailResize.Novss = "0";
				}
				else
				{
					diskDetailResize.Novss = "1";
				}
			}
			diskDetailResize.VmType = this.VirtualDetail.VirtualType.ToString();
			// Clearing Panel2 replaces this page with the detail page. The host SplitContainer is
			// handed on so that page can navigate further.
			this.panlControl.Panel2.Controls.Clear();
			RescoureDiskDetail rescoureDiskDetail = new RescoureDiskDetail(this.panlControl, diskDetailResize);
			rescoureDiskDetail.Dock = DockStyle.Fill;
			rescoureDiskDetail.Tag = "CloneDrive";
			rescoureDiskDetail.Location = new Point(0, 0);
			this.panlControl.Panel2.Controls.Add(rescoureDiskDetail);
		}

		/// <summary>
		/// Maps the selector's reply to a new diskDetailResize. Each named child element must
		/// exist: SelectSingleNode returns null for a missing one, and reading InnerText then
		/// throws.
		/// </summary>
		public diskDetailResize getDiskDetail(string xmlString)
		{
			Program.DebugMsg("Resize" + xmlString, "", 108);
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(xmlString);
			XmlNode documentElement = xmlDocument.DocumentElement;
			return new diskDetailResize
			{
				Type = documentElement.SelectSingleNode("type").InnerText,
				Srcsize = documentElement.SelectSingleNode("srcsize").InnerText,
				Dstsize = documentElement.SelectSingleNode("dstsize").InnerText,
				Srcdisk = documentElement.SelectSingleNode("src").InnerText,
				Srcname = documentElement.SelectSingleNode("srcname").InnerText,
				Dstdisk = documentElement.SelectSingleNode("dst").InnerText,
				Dstname = documentElement.SelectSingleNode("dstname").InnerText
			};
		}

		/// <summary>
		/// Returns to the clone navigation page. Nothing chosen here is kept.
		/// </summary>
		private void btn_cancel_Click(object sender, EventArgs e)
		{
			this.panlControl.Panel2.Controls.Clear();
			UserControlFormNavigation.UserControlClone userControlClone = new UserControlFormNavigation.UserControlClone(this.panlControl);
			userControlClone.Dock = DockStyle.Fill;
			userControlClone.Location = new Point(0, 0);
			this.panlControl.Panel2.Controls.Add(userControlClone);
		}

		/// <summary>
		/// Shared hover handler for Next, Cancel and Browse. The old image is disposed only after
		/// the new one loads. If FromFile throws, the button keeps its current image and the error
		/// is logged.
		/// </summary>
		private void Btn_Next_MouseEnter(object sender, EventArgs e)
		{
			Button button = sender as Button;
			try
			{
                System.Drawing.Image old = button.BackgroundImage;
                button.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\ButtonBG_Hover.png");
                if (old != null) old.Dispose();
			}
			catch (Exception ex)
			{
				Program.WriteLog((int)Program.LogType.error, this.Name + "-> Image lost:" + ex.Message);
			}
		}

		/// <summary>
		/// Mirror of the hover handler, restoring the normal background. It has the same
		/// load-then-dispose order.
		/// </summary>
		private void Btn_Next_MouseLeave(object sender, EventArgs e)
		{
			Button button = sender as Button;
			try
			{
                System.Drawing.Image old = button.BackgroundImage;
                button.BackgroundImage =System.Drawing.Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\ButtonBG_Normal.png");
                if (old != null) old.Dispose();
			}
			catch (Exception ex)
			{
				Program.WriteLog((int)Program.LogType.error, this.Name + "-> Image lost:" + ex.Message);
			}
		}

		/// <summary>
		/// Switching type clears the path, because its extension was chosen for the old type. Next
		/// is disabled until Browse is used again.
		/// </summary>
		private void rdo_VHD_CheckedChanged(object sender, EventArgs e)
		{
			this.txt_Path.Text = "";
			this.chk_Shadow.Visible = true;
		}

		/// <summary>
		/// Shadow copy applies only to VHD, so the option is hidden for VMDK and Next leaves Novss
		/// unset.
		/// </summary>
		private void rdoVMDK_CheckedChanged(object sender, EventArgs e)
		{
			this.txt_Path.Text = "";
			this.chk_Shadow.Visible = false;
		}
	}
}
