/*
 * Shows a borderless upgrade prompt whose header image and texts depend on the registration held
 * in Program.registerInfo. Load picks the header image and localized strings. Clicking the
 * headline label opens a purchase link, while the Continue button and the close panel both cancel
 * and close. The serial-number link opens a Wi.SerialNumber dialog, re-queries registration on OK,
 * rewrites ProductGuid and repaints the main window's header through the parent of the
 * SplitContainer given to the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wi;

namespace DALNETOR.MessageForms
{
    public partial class MessageBuyNow : Form
    {
        /// <summary>
        /// This constructor leaves panlControl unset, but the serial-number link reaches through
        /// panlControl.Parent, so that path needs the SplitContainer overload.
        /// </summary>
        public MessageBuyNow()
        {
            InitializeComponent();
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
        }

        public MessageBuyNow(SplitContainer panlControl)
        {
            InitializeComponent();
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
            this.panlControl = panlControl;
        }
        /// <summary>
        /// Replaces the empty ArrayList the list field starts with by the caller's list.
        /// </summary>
        public MessageBuyNow(System.Collections.ArrayList textString)
        {
            InitializeComponent();
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
            this.list = textString;
        }

        private void MessageLink_Load(object sender, EventArgs e)
        {
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image\\\\tsclose.png");
            // The header choice is ordered and ProductGuid "0" is tested before ProductID. For
            // example, a product with ID "22" and Guid "0" gets bg-top_free.jpg, not the
            // Workstation image.
            if (Program.registerInfo.ProductGuid == "0")
            {
                panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_free.jpg");
            }
            else if (Program.registerInfo.ProductID == "22") {
                panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_Workstation.jpg");
            }
            else
            {
                panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_Server.jpg");
            }
            // Replaces the designer's English default texts with strings read from node type 1 of
            // the XML resource.
            btn_Continue.Text = ReadXmlSource.ReadNodeString(1, "Button_Continue");
            lbl_Context.Text = ReadXmlSource.ReadNodeString(1, "Btn_BuyNow");
            link_number.Text = ReadXmlSource.ReadNodeString(1, "Main_Number");
        }

        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button b = sender as Button;
            try
            {
                // Keeps the previous image so it can be disposed after the new one is assigned;
                // disposing it first would leave the button showing a disposed image.
                Image old = b.BackgroundImage;
                b.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception)
            {
                // If the hover image cannot be loaded, the old image stays in place and only a
                // warning with the current source file and line is logged.
                Program.WriteLog((int)Program.LogType.warning, "Image lost:lost file " + Program.GetCurrentCodeFileName() + " lost line " + Program.GetCurrentCodeLineNumber());
                return;
            }
        }

        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button b = sender as Button;
            try
            {
                Image old = b.BackgroundImage;
                b.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image\\imageMain\\ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception)
            {
                Program.WriteLog((int)Program.LogType.warning, "Image lost:lost file " + Program.GetCurrentCodeFileName() + " lost line " + Program.GetCurrentCodeLineNumber());
                return;
            }
        }

        /// <summary>
        /// Wired to the headline label, not to a button. Product ID "22" uses the TBRLink_ButNow
        /// link template and any other ID uses TBRLink_ButNow_Server. The template's {0} is filled
        /// with the product language, and the result is passed to Process.Start.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.registerInfo.ProductID == "22")
                {
                    System.Diagnostics.Process.Start(string.Format(ReadXmlSource.ReadNodeString((int)ReadXmlSource.NodeType.TBRLinkNode, "TBRLink_ButNow"), Program.registerInfo.ProductLanguage));
                }
                else {
                    System.Diagnostics.Process.Start(string.Format(ReadXmlSource.ReadNodeString((int)ReadXmlSource.NodeType.TBRLinkNode, "TBRLink_ButNow_Server"), Program.registerInfo.ProductLanguage));
                }
            }
            catch (Exception ex) {
                Program.WriteLog((int)Program.LogType.error, this.Name + "-> Open vmware net:" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shared by the Continue button and the close panel, so both end the dialog with Cancel.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs on every mouse movement, loading a fresh tsclose_2.png bitmap each time and
        /// disposing the one it replaces.
        /// </summary>
        private void lbl_CloseImage_MouseMove(object sender, MouseEventArgs e)
        {
            Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image\\\\tsclose_2.png");
            if (old != null) old.Dispose();
        }

        private void lbl_CloseImage_MouseHover(object sender, EventArgs e)
        {
            Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image\\\\tsclose_2.png");
            if (old != null) old.Dispose();
        }

        private void lbl_CloseImage_MouseLeave(object sender, EventArgs e)
        {
            Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image\\\\tsclose.png");
            if (old != null) old.Dispose();
        }

        private void link_number_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //更改主界面产品类型
            Wi.SerialNumber SN = new Wi.SerialNumber(panlControl);
            // Only an OK result triggers the registration re-check; any other result still reaches
            // the Close at the end.
            DialogResult SAVEResult = SN.ShowDialog();
            if (SAVEResult == DialogResult.OK)
            {
                int regValue = 0;
                // Registration is queried twice, the second time with type 24 in place of
                // LoadMain.RegType. The product counts as free (ProductGuid "0") only when both
                // results equal productState.Instant; otherwise ProductGuid becomes "1".
                int SNRegValue = Program.QueryRegisterEx(out regValue, int.Parse(LoadMain.RegID.ToString()), int.Parse(LoadMain.RegType.ToString()), int.Parse(LoadMain.RegVer.ToString()));
                int SNRegValue_Ex = Program.QueryRegisterEx(out regValue, int.Parse(LoadMain.RegID.ToString()), 24, int.Parse(LoadMain.RegVer.ToString()));
                if (SNRegValue == (int)Program.productState.Instant && SNRegValue_Ex == (int)Program.productState.Instant)
                {
                    Program.registerInfo.ProductGuid = "0";
                }
                else
                {
                    Program.registerInfo.ProductGuid = "1";
                }
                // Repaints the main window's header panel, looked up by the name "panel2" in
                // panlControl's parent. Unlike Load, no free image is chosen here, even when
                // ProductGuid was just set to "0".
                if (Program.registerInfo.ProductID == "22")
                {
                    panlControl.Parent.Controls["panel2"].BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_Workstation.jpg");
                }
                else
                {
                    panlControl.Parent.Controls["panel2"].BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_Server.jpg");
                }
            }
            // Closes the prompt whichever way the serial dialog ended.
            this.Close();
        }
    }
}
