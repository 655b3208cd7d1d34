/*
 * Shows a borderless dialog where the user enters a user name, company and serial number to
 * register the product. The OK button is enabled only while both the name and serial boxes hold
 * text. On load, the captions are replaced with strings read by key from DALNETOR.ReadXmlSource,
 * and the images are loaded from files under DALNETOR.Program.m_DMexePath. Clicking OK first tries
 * RegisterProductEx with the current registration type, then with type 24. On success it writes
 * settings to Config.ini and calls vfsActivateEx, which updates menu items on the host window
 * reached through panlControl, and then closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Configuration;

namespace Wi
{
	public class SerialNumber : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only by the second constructor; vfsActivateEx reaches the host's menu strip through
		/// this control's Parent, so registration needs the dialog built that way.
		/// </summary>
		private SplitContainer panlControl;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbl_Title;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_Quit;
		private System.Windows.Forms.Button btn_Next;
		private System.Windows.Forms.Label lbl_ContextTitle;
		private System.Windows.Forms.Label lbl_UserName;
		private System.Windows.Forms.Label lbl_SN;
		private System.Windows.Forms.Label lbl_Company;
		private System.Windows.Forms.TextBox txt_UserName;
		private System.Windows.Forms.TextBox txt_SN;
		private System.Windows.Forms.TextBox txt_Company;
		private System.Windows.Forms.Label lbl_Description;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel lbl_CloseImage;

		public SerialNumber()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the host's split container so that, after a successful registration, vfsActivateEx
		/// can find the menu strip beside it.
		/// </summary>
		public SerialNumber(SplitContainer panlControl)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.panlControl = panlControl;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialNumber));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lbl_Title = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbl_Description = new System.Windows.Forms.Label();
			this.txt_SN = new System.Windows.Forms.TextBox();
			this.txt_Company = new System.Windows.Forms.TextBox();
			this.txt_UserName = new System.Windows.Forms.TextBox();
			this.lbl_SN = new System.Windows.Forms.Label();
			this.lbl_Company = new System.Windows.Forms.Label();
			this.lbl_UserName = new System.Windows.Forms.Label();
			this.lbl_ContextTitle = new System.Windows.Forms.Label();
			this.btn_Quit = new System.Windows.Forms.Button();
			this.btn_Next = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lbl_CloseImage = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(2, 50);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(85, 295);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lbl_Title
			// 
			this.lbl_Title.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
			this.lbl_Title.Location = new System.Drawing.Point(91, 20);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new System.Drawing.Size(432, 25);
			this.lbl_Title.TabIndex = 3;
			this.lbl_Title.Text = "Software Setup";
			this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lbl_Description);
			this.panel1.Controls.Add(this.txt_SN);
			this.panel1.Controls.Add(this.txt_Company);
			this.panel1.Controls.Add(this.txt_UserName);
			this.panel1.Controls.Add(this.lbl_SN);
			this.panel1.Controls.Add(this.lbl_Company);
			this.panel1.Controls.Add(this.lbl_UserName);
			this.panel1.Controls.Add(this.lbl_ContextTitle);
			this.panel1.Font = new System.Drawing.Font("Arial", 9F);
			this.panel1.Location = new System.Drawing.Point(92, 50);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(429, 295);
			this.panel1.TabIndex = 0;
			// 
			// lbl_Description
			// 
			this.lbl_Description.Location = new System.Drawing.Point(4, 30);
			this.lbl_Description.Name = "lbl_Description";
			this.lbl_Description.Size = new System.Drawing.Size(405, 30);
			this.lbl_Description.TabIndex = 8;
			this.lbl_Description.Text = "A valid serial number is required to continue use Drive Clone.";
			// 
			// txt_SN
			// 
			this.txt_SN.Location = new System.Drawing.Point(156, 136);
			this.txt_SN.Name = "txt_SN";
			this.txt_SN.Size = new System.Drawing.Size(253, 21);
			this.txt_SN.TabIndex = 2;
			this.txt_SN.TextChanged += new System.EventHandler(this.txt_UserName_TextChanged);
			// 
			// txt_Company
			// 
			this.txt_Company.Location = new System.Drawing.Point(156, 108);
			this.txt_Company.Name = "txt_Company";
			this.txt_Company.Size = new System.Drawing.Size(253, 21);
			this.txt_Company.TabIndex = 1;
			// 
			// txt_UserName
			// 
			this.txt_UserName.Location = new System.Drawing.Point(156, 80);
			this.txt_UserName.Name = "txt_UserName";
			this.txt_UserName.Size = new System.Drawing.Size(253, 21);
			this.txt_UserName.TabIndex = 0;
			this.txt_UserName.TextChanged += new System.EventHandler(this.txt_UserName_TextChanged);
			// 
			// lbl_SN
			// 
			this.lbl_SN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_SN.Location = new System.Drawing.Point(7, 134);
			this.lbl_SN.Name = "lbl_SN";
			this.lbl_SN.Size = new System.Drawing.Size(144, 25);
			this.lbl_SN.TabIndex = 7;
			this.lbl_SN.Text = "Serial Number:";
			this.lbl_SN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_Company
			// 
			this.lbl_Company.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_Company.Location = new System.Drawing.Point(7, 106);
			this.lbl_Company.Name = "lbl_Company";
			this.lbl_Company.Size = new System.Drawing.Size(144, 25);
			this.lbl_Company.TabIndex = 6;
			this.lbl_Company.Text = "Company:";
			this.lbl_Company.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_UserName
			// 
			this.lbl_UserName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_UserName.Location = new System.Drawing.Point(7, 78);
			this.lbl_UserName.Name = "lbl_UserName";
			this.lbl_UserName.Size = new System.Drawing.Size(144, 25);
			this.lbl_UserName.TabIndex = 5;
			this.lbl_UserName.Text = "User Name:";
			this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_ContextTitle
			// 
			this.lbl_ContextTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_ContextTitle.Location = new System.Drawing.Point(4, 2);
			this.lbl_ContextTitle.Name = "lbl_ContextTitle";
			this.lbl_ContextTitle.Size = new System.Drawing.Size(417, 25);
			this.lbl_ContextTitle.TabIndex = 3;
			this.lbl_ContextTitle.Text = "Thank you for using Drive Clone";
			this.lbl_ContextTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btn_Quit
			// 
			this.btn_Quit.Font = new System.Drawing.Font("Arial", 9F);
			this.btn_Quit.Location = new System.Drawing.Point(93, 363);
			this.btn_Quit.Name = "btn_Quit";
			this.btn_Quit.Size = new System.Drawing.Size(110, 25);
			this.btn_Quit.TabIndex = 2;
			this.btn_Quit.Text = "Quit";
			this.btn_Quit.UseVisualStyleBackColor = true;
			this.btn_Quit.Click += new System.EventHandler(this.btn_Quit_Click);
			// 
			// btn_Next
			// 
			this.btn_Next.Enabled = false;
			this.btn_Next.Font = new System.Drawing.Font("Arial", 9F);
			this.btn_Next.Location = new System.Drawing.Point(417, 363);
			this.btn_Next.Name = "btn_Next";
			this.btn_Next.Size = new System.Drawing.Size(105, 25);
			this.btn_Next.TabIndex = 1;
			this.btn_Next.Text = "OK";
			this.btn_Next.UseVisualStyleBackColor = true;
			this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.pictureBox1);
			this.panel2.Controls.Add(this.btn_Next);
			this.panel2.Controls.Add(this.lbl_Title);
			this.panel2.Controls.Add(this.btn_Quit);
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Location = new System.Drawing.Point(5, 33);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(534, 397);
			this.panel2.TabIndex = 4;
			// 
			// panel3
			// 
			this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel3.Controls.Add(this.lbl_CloseImage);
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(545, 33);
			this.panel3.TabIndex = 19;
			// 
			// lbl_CloseImage
			// 
			this.lbl_CloseImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.lbl_CloseImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_CloseImage.Location = new System.Drawing.Point(488, 0);
			this.lbl_CloseImage.Name = "lbl_CloseImage";
			this.lbl_CloseImage.Size = new System.Drawing.Size(48, 20);
			this.lbl_CloseImage.TabIndex = 16;
			this.lbl_CloseImage.Click += new System.EventHandler(this.lbl_CloseImage_Click);
			this.lbl_CloseImage.MouseLeave += new System.EventHandler(this.lbl_CloseImage_MouseLeave);
			this.lbl_CloseImage.MouseHover += new System.EventHandler(this.lbl_CloseImage_MouseHover);
			this.lbl_CloseImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_CloseImage_MouseMove);
			// 
			// SerialNumber
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(165)))), ((int)(((byte)(198)))));
			this.ClientSize = new System.Drawing.Size(544, 436);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SerialNumber";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.SerialNumber_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Any exception, such as a missing image file, is swallowed; the steps after the failing
		/// one are skipped, and their controls keep the designer's English text.
		/// </summary>
		private void SerialNumber_Load(object sender, System.EventArgs e)
		{
			try
			{
				//==============補上barder======================
				lbl_CloseImage.BackgroundImage = new Bitmap((DALNETOR.Program.m_DMexePath + "Image\\\\" + "tsclose.png"));
				// Picks the top banner: ProductGuid "0" selects the free image, ProductID "22" the
				// workstation image, and anything else the server image, all from the
				// ProductLanguage folder.
				if (DALNETOR.Program.registerInfo.ProductGuid == "0") //未啟動
				{
					panel3.BackgroundImage = System.Drawing.Image.FromFile(DALNETOR.Program.m_DMexePath + "resource\\" + DALNETOR.Program.registerInfo.ProductLanguage + "\\" + "Image\\bg-top_free.jpg");
				}
				else if (DALNETOR.Program.registerInfo.ProductID == "22")
				{
					panel3.BackgroundImage = System.Drawing.Image.FromFile(DALNETOR.Program.m_DMexePath + "resource\\" + DALNETOR.Program.registerInfo.ProductLanguage + "\\" + "Image\\bg-top_Workstation.jpg");
				}
				else
				{
					panel3.BackgroundImage = System.Drawing.Image.FromFile(DALNETOR.Program.m_DMexePath + "resource\\" + DALNETOR.Program.registerInfo.ProductLanguage + "\\" + "Image\\bg-top_Server.jpg");
				}
				//===============補上barder=====================

				this.Text = DALNETOR.Main.porjTitle;
				// Reuses the main window's icon in place of the one loaded from resources in
				// InitializeComponent.
				this.Icon = DALNETOR.Main.mainUI.Icon;
				// Overwrites the caption just set from porjTitle, so the "LIMIT" string is the one
				// shown.
				this.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "LIMIT");
				this.lbl_Title.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "REG_CONTAINER_TEXT");

				this.lbl_ContextTitle.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "THANKS");
				this.lbl_Description.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "EXPPIRED");
				this.lbl_UserName.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "REG_NAME_S");
				this.lbl_Company.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "REG_COMPANY_S");
				this.lbl_SN.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "REG_SN_S");
				this.btn_Quit.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "REG_BTN_QUIT");
				this.btn_Next.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "Button_Next");
				this.pictureBox1.Image = System.Drawing.Image.FromFile(DALNETOR.Program.m_DMexePath + "image\\progress.bmp");
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Shared TextChanged handler for txt_UserName and txt_SN; company is optional. For
		/// example, name "A" with an empty serial leaves OK disabled, and typing one serial
		/// character enables it.
		/// </summary>
		private void txt_UserName_TextChanged(object sender, System.EventArgs e)
		{
			if (!string.IsNullOrEmpty(txt_UserName.Text) && !string.IsNullOrEmpty(txt_SN.Text))
			{
				btn_Next.Enabled = true;
			}
			else
			{
				btn_Next.Enabled = false;
			}
		}

		/// <summary>
		/// Tries registration with RegType first and, if that returns false, retries with type 24.
		/// Both successful paths run the same steps, and a double failure shows an error while
		/// leaving the dialog open for another attempt.
		/// </summary>
		private void btn_Next_Click(object sender, System.EventArgs e)
		{

			string hasKey = "<PRODUCT_HASH_KEY>";
			try
			{
				// RegID, RegType and RegVer go through ToString and int.Parse, so a value that is
				// not numeric throws FormatException, which is caught below and shown as a
				// message.
				bool success = DALNETOR.Program.RegisterProductEx(int.Parse(DALNETOR.LoadMain.RegID.ToString()), int.Parse(DALNETOR.LoadMain.RegType.ToString()), int.Parse(DALNETOR.LoadMain.RegVer.ToString()), hasKey, txt_UserName.Text, txt_Company.Text, txt_SN.Text, true);

				if (success == true)
				{
					string Reg_main1 = "HKEY_LOCAL_MACHINE";
					string Reg_main2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
					string Reg_subkey3 = "XPMigratorToaster";
					try
					{
						// The result is ignored and any exception is swallowed, so a registry
						// problem cannot stop the success path.
						Utility.Get64BitRegistryKey(Reg_main1, Reg_main2, Reg_subkey3);
					}
					catch (Exception)
					{
					}
					CYMessageBox.Show(DALNETOR.ReadXmlSource.ReadNodeString(1, "REG_SUCCESS_MSG1"), DALNETOR.ReadXmlSource.ReadNodeString(1, "LIMIT"), CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Information);
					// Settings 1 and 3 through 6 are set to "1", and CHK_SETTING2 to "5", in the
					// [Setting] section of Config\Config.ini under the program path.
					DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING3", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
					DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING4", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
					DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING5", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
					DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING6", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
					DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING1", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
					DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING2", "5", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
					// Runs before Close so the host's menu already reflects the new activation
					// state when this dialog returns OK.
					vfsActivateEx();
					DialogResult = DialogResult.OK;
					Close();
				}
				else
				{
					// Second attempt with the same inputs, but with the registration type fixed at
					// 24 instead of RegType.
					bool bConfig = DALNETOR.Program.RegisterProductEx(int.Parse(DALNETOR.LoadMain.RegID.ToString()), 24, int.Parse(DALNETOR.LoadMain.RegVer.ToString()), hasKey, txt_UserName.Text, txt_Company.Text, txt_SN.Text, true);
					if (bConfig == true)
					{
						string Reg_main1 = "HKEY_LOCAL_MACHINE";
						string Reg_main2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
						string Reg_subkey3 = "XPMigratorToaster";
						try
						{
							Utility.Get64BitRegistryKey(Reg_main1, Reg_main2, Reg_subkey3);
						}
						catch (Exception)
						{
						}
						CYMessageBox.Show(DALNETOR.ReadXmlSource.ReadNodeString(1, "REG_SUCCESS_MSG1"), DALNETOR.ReadXmlSource.ReadNodeString(1, "LIMIT"), CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Information);
						DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING3", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
						DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING4", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
						DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING5", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
						DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING6", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
						DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING1", "1", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
						DALNETOR.Program.WritePrivateProfileString("Setting", "CHK_SETTING2", "5", DALNETOR.Program.m_DMexePath + @"Config\Config.ini");
						vfsActivateEx();
						DialogResult = DialogResult.OK;
						Close();
					}
					else
					{
						// Neither attempt succeeded; nothing is written and the dialog stays open.
						CYMessageBox.Show(DALNETOR.ReadXmlSource.ReadNodeString(1, "REG_ERROR_MSG2"), DALNETOR.ReadXmlSource.ReadNodeString(1, "LIMIT"), CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
					}
				}
			}
			catch (Exception ex)
			{
				// The exception message serves as both the text and the caption.
				CYMessageBox.Show(ex.Message, ex.Message, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
			}
		}

		/// <summary>
		/// Finds the menu strip as child index 2 of the control named "panel2" in panlControl's
		/// parent, then toggles visibility of drop-down items 5 to 7 of its first item according to
		/// the activation status.
		/// </summary>
		private void vfsActivateEx()
		{
			try
			{
				WindowsFormsApplication3.CustomControl_MenuStrip o_MenuStrip = panlControl.Parent.Controls["panel2"].Controls[2] as WindowsFormsApplication3.CustomControl_MenuStrip;
				ToolStripMenuItem o_helpMenu = o_MenuStrip.Items[0] as ToolStripMenuItem;
				int ls_status2 = DALNETOR.Program.VFsActivateEx(DALNETOR.Main.porjTitle, int.Parse(DALNETOR.LoadMain.RegType.ToString()), int.Parse(DALNETOR.LoadMain.RegVer.ToString()), int.Parse(DALNETOR.Program.ProductLanguage.ToString()), txt_SN.Text.ToString(), true);
				// Formats the status in lowercase hex and keeps the first two digits. For example,
				// -1 gives "ffffffff", so "ff" shows item 6 and hides items 5 and 7. 0x1234 gives
				// "12", which takes the else branch. A status of 0x5 gives "5", so Substring
				// throws and control passes to the catch.
				string a2 = Convert.ToString(ls_status2, 16);
				a2 = a2.Substring(0, 2);
				if (a2 == "ff")
				{
					o_helpMenu.DropDownItems[5].Visible = false;
					o_helpMenu.DropDownItems[6].Visible = true;
					o_helpMenu.DropDownItems[7].Visible = false;
				}
				else
				{
					o_helpMenu.DropDownItems[5].Visible = true;
					o_helpMenu.DropDownItems[6].Visible = false;
					o_helpMenu.DropDownItems[7].Visible = true;
				}
			}
			catch (Exception)
			{
				WindowsFormsApplication3.CustomControl_MenuStrip o_MenuStrip = panlControl.Parent.Controls["panel2"].Controls[2] as WindowsFormsApplication3.CustomControl_MenuStrip;
				// Uses menu item 3 rather than item 0, and sets the same visibility as the
				// non-"ff" branch.
				ToolStripMenuItem o_helpMenu = o_MenuStrip.Items[3] as ToolStripMenuItem;
				o_helpMenu.DropDownItems[5].Visible = true;
				o_helpMenu.DropDownItems[6].Visible = false;
				o_helpMenu.DropDownItems[7].Visible = true;
			}

		}

		/// <summary>
		/// Quit and the close image both end the dialog with Cancel, so the caller can tell that no
		/// registration happened.
		/// </summary>
		private void btn_Quit_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// The form has no border or title bar, so this image panel acts as its close button.
		/// </summary>
		private void lbl_CloseImage_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Each mouse move loads a new copy of the highlighted close image from disk.
		/// </summary>
		private void lbl_CloseImage_MouseMove(object sender, MouseEventArgs e)
		{
			lbl_CloseImage.BackgroundImage = new Bitmap((DALNETOR.Program.m_DMexePath + "Image\\\\" + "tsclose_2.png"));
		}

		private void lbl_CloseImage_MouseHover(object sender, EventArgs e)
		{
			lbl_CloseImage.BackgroundImage = new Bitmap((DALNETOR.Program.m_DMexePath + "Image\\\\" + "tsclose_2.png"));
		}

		/// <summary>
		/// Restores the normal close image once the pointer leaves the panel.
		/// </summary>
		private void lbl_CloseImage_MouseLeave(object sender, EventArgs e)
		{
			lbl_CloseImage.BackgroundImage = new Bitmap((DALNETOR.Program.m_DMexePath + "Image\\\\" + "tsclose.png"));
		}
	}
}
