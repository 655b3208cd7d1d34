/*
 * Shows the clone options as three check boxes and saves them to the "Setting" section of
 * Config.ini under Program.m_DMexePath. On Load, localized texts and the header image are set
 * first; then the stored CHK_SETTING3, CHK_SETTING4 and CHK_SETTING6 values replace the designer's
 * default of checked. The designer wires both the OK button and the close panel to btn_Save_Click,
 * so closing from the title bar also saves before the form closes. Dragging the borderless window
 * uses the static LoadMain.mouseOffset and LoadMain.isMouseDown, which other windows using
 * LoadMain share.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DALNETOR.UserControlTools
{
    public partial class CloneSetting : Form
    {
        public CloneSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static buffers shared by every instance of the form; each holds the last value read for
        /// its key. The read call is given a size of 10, well under their capacity of 100.
        /// </summary>
        public static System.Text.StringBuilder ApplicationState3 = new System.Text.StringBuilder(100);
        public static System.Text.StringBuilder ApplicationState4 = new System.Text.StringBuilder(100);
        public static System.Text.StringBuilder ApplicationState6 = new System.Text.StringBuilder(100);

        #region Load UI
       

        /// <summary>
        /// Runs on the form's Load event. Load_Control_Source goes first so texts and images are
        /// set before the stored states are applied to the check boxes.
        /// </summary>
        private void MapNetworkDrive_Load(object sender, EventArgs e)
        {
            this.Load_Control_Source();

            Program.GetPrivateProfileString("Setting", "CHK_SETTING3", "0", ApplicationState3, 10, Program.m_DMexePath + "Config\\Config.ini");
            // Only the first character counts: "1" checks the box, and anything else clears it.
            // For example, "1" gives checked, while the default "0" or "true" gives unchecked.
            char APP3 = ApplicationState3[0];
            if (APP3.ToString() == "1")
            {
                chk_3.Checked = true;
            }
            else
            {
                chk_3.Checked = false;
            }

            Program.GetPrivateProfileString("Setting", "CHK_SETTING4", "0", ApplicationState4, 10, Program.m_DMexePath + "Config\\Config.ini");
            char APP4 = ApplicationState4[0];
            if (APP4.ToString() == "1")
            {
                chk_4.Checked = true;
            }
            else
            {
                chk_4.Checked = false;
            }

            Program.GetPrivateProfileString("Setting", "CHK_SETTING6", "0", ApplicationState6, 10, Program.m_DMexePath + "Config\\Config.ini");
            char APP6 = ApplicationState6[0];
            if (APP6.ToString() == "1")
            {
                chk_6.Checked = true;
            }
            else
            {
                chk_6.Checked = false;
            }
           
        }

        /// <summary>
        /// 默认控件样式
        /// </summary>
        /// 
        private void Load_Control_Source()
        {
            // Picks the header image from registerInfo in this order. ProductGuid "0" gives
            // bg-top_free.jpg, otherwise ProductID "22" gives bg-top_Workstation.jpg, otherwise
            // bg-top_Server.jpg, all from resource\<ProductLanguage>\Image.
            lbl_CloseImage.BackgroundImage = new System.Drawing.Bitmap(Program.m_DMexePath + "Image\\\\tsclose.png");
            if (Program.registerInfo.ProductGuid == "0")
            {
                panel2.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_free.jpg");
            }
            else if (Program.registerInfo.ProductID == "22")
            {
                panel2.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_Workstation.jpg");
            }
            else
            {
                panel2.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_Server.jpg");
            }
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
            lbl_Title.Text = ReadXmlSource.ReadNodeString(1, "Clone_Setting");
            lbl_title_node.Text = ReadXmlSource.ReadNodeString(1, "Clone_Setting_Title");
            chk_3.Text = ReadXmlSource.ReadNodeString(1, "SyncClone_Title_Node3");
            chk_4.Text = ReadXmlSource.ReadNodeString(1, "SyncClone_Title_Node4");
            chk_6.Text = ReadXmlSource.ReadNodeString(1, "SyncClone_Title_Node6");
            lbl_3.Text = ReadXmlSource.ReadNodeString(1, "SyncClone_Title_Node3_Setting");
            // The resource text is a format string whose {0} becomes "&&". A WinForms label shows
            // "&&" as a single "&" when mnemonics are on. Braces in the resource text that are not
            // placeholders would make string.Format throw.
            lbl_4.Text = string.Format(ReadXmlSource.ReadNodeString(1, "SyncClone_Title_Node4_Setting"), "&&");
            lbl_7.Text = ReadXmlSource.ReadNodeString(1, "SyncClone_Title_Node6_Setting");
            btn_Save.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
        }

        #endregion

        #region  OK and Cancel button
     

        /// <summary>
        /// Writes "1" for a checked box and "0" for an unchecked one under the same keys Load
        /// reads, then closes. DialogResult is not set here. The close panel's Click also comes
        /// here, so it saves too.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (chk_3.Checked)
            {
                Program.WritePrivateProfileString("Setting", "CHK_SETTING3", "1", Program.m_DMexePath + "Config\\Config.ini");
            }
            else
            {
                Program.WritePrivateProfileString("Setting", "CHK_SETTING3", "0", Program.m_DMexePath + "Config\\Config.ini");
            }

            if (chk_4.Checked)
            {
                Program.WritePrivateProfileString("Setting", "CHK_SETTING4", "1", Program.m_DMexePath + "Config\\Config.ini");
            }
            else
            {
                Program.WritePrivateProfileString("Setting", "CHK_SETTING4", "0", Program.m_DMexePath + "Config\\Config.ini");
            }

            if (chk_6.Checked)
            {
                Program.WritePrivateProfileString("Setting", "CHK_SETTING6", "1", Program.m_DMexePath + "Config\\Config.ini");
            }
            else
            {
                Program.WritePrivateProfileString("Setting", "CHK_SETTING6", "0", Program.m_DMexePath + "Config\\Config.ini");
            }
            this.Close();
        }

        #endregion

        #region Button_MouseEnter and Button_MouseLeave ON Next Button
     

        /// <summary>
        /// The hover image is loaded before the old one is disposed. If FromFile throws, the button
        /// keeps its current image and the error is logged with the form name.
        /// </summary>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button but = sender as Button;
            try
            {
                System.Drawing.Image old = but.BackgroundImage;
                but.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception er)
            {
                Program.WriteLog((int)Program.LogType.error, this.Name + "-> Image lost:" + er.Message);
            }
        }
        /// <summary>
        /// Same swap as MouseEnter, restoring the normal image. A load failure is logged and leaves
        /// the hover image in place.
        /// </summary>
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button but = sender as Button;
            try
            {
                System.Drawing.Image old = but.BackgroundImage;
                but.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception er)
            {
                Program.WriteLog((int)Program.LogType.error, this.Name + "-> Image lost:" + er.Message);
            }
        }

        #endregion

        /// <summary>
        /// Sets Cancel before closing, so a ShowDialog call returns DialogResult.Cancel.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void lbl_CloseImage_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Every mouse move over the close panel builds a fresh highlight bitmap and disposes the
        /// one it replaces. This keeps only one image alive per event.
        /// </summary>
        private void lbl_CloseImage_MouseMove(object sender, MouseEventArgs e)
        {
            System.Drawing.Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new System.Drawing.Bitmap(Program.m_DMexePath + "Image\\\\tsclose_2.png");
            if (old != null) old.Dispose();
        }
        /// <summary>
        /// Sets the same highlight image as MouseMove, for a pointer that rests without moving.
        /// </summary>
        private void lbl_CloseImage_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new System.Drawing.Bitmap(Program.m_DMexePath + "Image\\\\tsclose_2.png");
            if (old != null) old.Dispose();
        }
        private void lbl_CloseImage_MouseLeave(object sender, EventArgs e)
        {
            System.Drawing.Image old = lbl_CloseImage.BackgroundImage;
            // Restores the normal close image when the pointer leaves and disposes the highlight
            // bitmap.
            lbl_CloseImage.BackgroundImage = new System.Drawing.Bitmap(Program.m_DMexePath + "Image\\\\tsclose.png");
            if (old != null) old.Dispose();
        }

        private void panlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // left button for move main windows
            if (e.Button == MouseButtons.Left)
            {
                // This stores where the cursor sits inside the window, negated. For example, a
                // click at (40, 10) gives (-40, -10). Adding that to the
                // screen cursor position keeps the window at the same spot under the pointer.
                int xOffset = -e.X;
                int yOffset = -e.Y;
                LoadMain.mouseOffset = new Point(xOffset, yOffset);
                LoadMain.isMouseDown = true;
            }
        }

        /// <summary>
        /// Places the window at the screen cursor plus the stored negative offset. For example,
        /// with the cursor at screen (500, 300) and offset (-40, -10), the window moves to (460,
        /// 290). Movement stops once MouseUp clears the shared flag.
        /// </summary>
        private void panlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // left button for move main windows
            if (LoadMain.isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(LoadMain.mouseOffset.X, LoadMain.mouseOffset.Y);
                this.Location = mousePos;
            }
        }

        /// <summary>
        /// Only a left-button release ends the drag, matching the left-button check in MouseDown.
        /// </summary>
        private void panlTitle_MouseUp(object sender, MouseEventArgs e)
        {
            // left button for move main windows
            if (e.Button == MouseButtons.Left)
            {
                LoadMain.isMouseDown = false;
            }
        }

    }
}
