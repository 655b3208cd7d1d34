/*
 * Builds and runs a borderless About window. The constructor takes the window title and icon from
 * Main, and Load fills a top banner and five labels from registration data and XML text. The close
 * button swaps between two bitmaps read from disk as the mouse enters and leaves it. Dragging the
 * top banner moves the form, with the drag state kept in LoadMain between the press, move and
 * release handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETOR
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon ;
        }
        private void AboutForm_Load(object sender, EventArgs e)
        {
            #region 初始化窗口的背景图片、版权信息、关闭按钮
            // Each bitmap is loaded from the program folder, so a missing file throws here and the
            // form does not finish loading.
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + @"Image\\tsclose.png");
            // A ProductGuid of "0" selects the free banner; otherwise ProductID "22" picks the
            // Workstation banner and any other ID the Server banner, all under the folder for
            // ProductLanguage.
            if (Program.registerInfo.ProductGuid == "0")
            {
                this.panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"resource\" + Program.registerInfo.ProductLanguage + @"\Image\bg-top_free.jpg");
            }
            else if (Program.registerInfo.ProductID == "22") this.panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"resource\" + Program.registerInfo.ProductLanguage + @"\Image\bg-top_Workstation.jpg");
            else this.panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"resource\" + Program.registerInfo.ProductLanguage + @"\Image\bg-top_Server.jpg");
            // A ProductType of "2" reads the _PE name key; every other type reads the plain name.
            if (Program.registerInfo.ProductType == "2")
                ABOUT_PRODUCT_NAME.Text = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_NAME_PE");
            else
                ABOUT_PRODUCT_NAME.Text = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_NAME");
            // The version and build strings are joined with no separator, so any spacing must be
            // in the XML text.
            ABOUT_PRODUCT_VERSIONID.Text = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_VERSIONID") + ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_BUILD");
            ABOUT_PRODUCT_COPYRIGHT.Text = string.Format(ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_COPYRIGHT"), "©");
            ABOUT_PRODUCT_PATENTS.Text = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_PATENTS");
            ABOUT_PRODUCT_WARNING.Text = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_WARNING");
            #endregion
        }

        /// <summary>
        /// Fires on every mouse move over the button, so each move loads a new bitmap and frees the
        /// one it replaces.
        /// </summary>
        private void lbl_CloseImage_MouseMove(object sender, MouseEventArgs e)
        {
            Image old = lbl_CloseImage.BackgroundImage;
            // The new image is assigned before the old one is disposed, so the control never holds
            // a disposed image.
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + @"Image\\tsclose_2.png");
            if (old != null) old.Dispose();
        }

        private void lbl_CloseImage_MouseHover(object sender, EventArgs e)
        {
            Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + @"Image\\tsclose_2.png");
            if (old != null) old.Dispose();

        }

        private void lbl_CloseImage_MouseLeave(object sender, EventArgs e)
        {
            Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + @"Image\\tsclose.png");
            if (old != null) old.Dispose();

        }

        private void panlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The form has no frame border; with the form's moved location = cursor +
                // offset, a press at (10, 5) gives an offset of (-10, -5).
                int xOffset = -e.X;
                int yOffset = -e.Y;
                LoadMain.mouseOffset = new Point(xOffset, yOffset);
                LoadMain.isMouseDown = true;
            }
        }

        private void panlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // The press offset is added to the cursor's screen position, which keeps the pressed
            // point under the cursor while dragging.
            if (LoadMain.isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(LoadMain.mouseOffset.X, LoadMain.mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void panlTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left release ends the drag, matching the left-only check in MouseDown.
                LoadMain.isMouseDown = false;
            }
        }

        private void lbl_CloseImage_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
