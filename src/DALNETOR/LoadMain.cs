/*
 * Builds the borderless main window and keeps a progress bar looping while it asks the engine for
 * its job list, with the rest of the window still disabled. Load picks the banner image from the
 * product settings and starts two timers. The 1 s navigation timer stops itself on each tick,
 * reads the job list and hands the reply's error text and both timers to Navigation. On an error
 * reply Navigation's ErrorOperate runs. On success the controls are enabled, the job list goes
 * into Panel1 and the home page opens. The banner also drags the window through static mouse
 * state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DALNETOR.MessageForms;
using DALNETOR.UserControlForm;
using DALNETOR.UserControlTools;

namespace DALNETOR
{
    /// <summary>
    /// The main window: the banner "panel2" with the menu as its Controls[2], and the split
    /// container with the job list in Panel1 and the pages in Panel2. Start-up waits for the
    /// engine's job list through Navigation.
    /// </summary>
    public class LoadMain : Form
    {
        /// <summary>
        /// Argument of VFsUnActivationEx.
        /// </summary>
        public struct UnRegisterInfo
        {
        }

        /// <summary>
        /// Set in the constructor before InitializeComponent, so it exists before any timer tick
        /// reads getCloneDiskJob.
        /// </summary>
        public static AxEasyUILib.AxEasyUI efbComOcx;
        public static string RegID = Program.registerInfo.ProductID;
        public static string RegType = Program.registerInfo.ProductType;
        public static string RegVer = Program.registerInfo.ProductVersion;
        /// <summary>
        /// Drag state of the borderless windows, shared by all of them.
        /// </summary>
        public static Point mouseOffset;
        public static bool isMouseDown = false;

        /// <summary>
        /// The engine's current job list, asked of the engine on every read.
        /// </summary>
        public static string getCloneDiskJob
        {
            // Each read sends a fresh request, so two reads may return different lists.
            get { return efbComOcx.DoRequest((uint)eui3CfgCmd.en3CfgCmdCloneJobs, "<xml></xml>"); }
        }

        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        private ProgressBar progressBar1 = new ProgressBar();
        private SplitContainer splitContainer1 = new SplitContainer();
        private Panel panel2 = new Panel();
        private Panel lbl_CloseImage = new Panel();
        private Label lbl_Title = new Label();
        private WindowsFormsApplication3.CustomControl_MenuStrip menuStrip1 = new WindowsFormsApplication3.CustomControl_MenuStrip();
        private Timer timer_Nav;
        private Timer timer_Progress;

        public LoadMain()
        {
            // The main window and the title are published before InitializeComponent, which uses
            // the title as the window text; Load later puts it in the banner label.
            Main.mainUI = this;
            Main.porjTitle = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_NAME");
            efbComOcx = new AxEasyUILib.AxEasyUI();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            timer_Nav = new Timer(components);
            timer_Progress = new Timer(components);
            this.SuspendLayout();
            // Until the engine answers, only the progress bar moves.
            progressBar1.SetBounds(300, 330, 380, 20);
            progressBar1.Anchor = AnchorStyles.None;

            splitContainer1.SetBounds(0, 60, 980, 580);
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.BackColor = Color.White;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.SplitterDistance = 205;
            splitContainer1.Enabled = false;
            splitContainer1.Panel1.Enabled = false;

            panel2.Name = "panel2";
            panel2.SetBounds(0, 0, 980, 60);
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
            panel2.Enabled = false;
            panel2.MouseDown += new MouseEventHandler(panlTitle_MouseDown);
            panel2.MouseMove += new MouseEventHandler(panlTitle_MouseMove);
            panel2.MouseUp += new MouseEventHandler(panlTitle_MouseUp);
            lbl_CloseImage.SetBounds(928, 0, 48, 20);
            lbl_CloseImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbl_CloseImage.BackgroundImageLayout = ImageLayout.Stretch;
            lbl_CloseImage.Cursor = Cursors.Hand;
            lbl_CloseImage.Click += delegate { this.Close(); };
            lbl_Title.SetBounds(10, 6, 400, 24);
            lbl_Title.BackColor = Color.FromArgb(49, 101, 182);
            lbl_Title.Font = new Font("Arial", 12F, FontStyle.Bold);
            lbl_Title.ForeColor = Color.White;
            menuStrip1.Dock = DockStyle.None;
            menuStrip1.Location = new Point(8, 34);
            menuStrip1.Items.Add(BuildMenu());
            panel2.Controls.Add(lbl_CloseImage);
            panel2.Controls.Add(lbl_Title);
            panel2.Controls.Add(menuStrip1);

            timer_Nav.Interval = 1000;
            timer_Nav.Tick += new EventHandler(timer_Nav_Tick);
            timer_Progress.Interval = 100;
            timer_Progress.Tick += new EventHandler(timer_Progress_Tick);

            this.BackColor = Color.FromArgb(113, 165, 198);
            this.ClientSize = new Size(980, 640);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Main.porjTitle;
            this.Controls.Add(progressBar1);
            this.Controls.Add(splitContainer1);
            this.Controls.Add(panel2);
            this.Load += new EventHandler(LoadMain_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Entries 5 to 7 are toggled by index after an activation (SerialNumber.vfsActivateEx).
        /// </summary>
        private ToolStripMenuItem BuildMenu()
        {
            // Item indexes are 0 About, 1 clone settings, 2 to 4 separators, 5 Register, 6
            // Activated and 7 Buy, so inserting or removing an item shifts the entries that are
            // toggled by index.
            ToolStripMenuItem menu = new ToolStripMenuItem(ReadXmlSource.ReadNodeString(1, "Menu_Main"));
            menu.DropDownItems.Add(ReadXmlSource.ReadNodeString(1, "Menu_About"), null, delegate { using (AboutForm about = new AboutForm()) about.ShowDialog(); });
            menu.DropDownItems.Add(ReadXmlSource.ReadNodeString(1, "Clone_Setting"), null, delegate { new CloneSetting().ShowDialog(); });
            menu.DropDownItems.Add(new ToolStripSeparator());
            menu.DropDownItems.Add(new ToolStripSeparator());
            menu.DropDownItems.Add(new ToolStripSeparator());
            menu.DropDownItems.Add(ReadXmlSource.ReadNodeString(1, "Menu_Register"), null, delegate { new Wi.SerialNumber(splitContainer1).ShowDialog(); });
            ToolStripItem activated = menu.DropDownItems.Add(ReadXmlSource.ReadNodeString(1, "Menu_Activated"));
            // Activated starts hidden and disabled and has no click handler.
            activated.Enabled = false;
            activated.Visible = false;
            menu.DropDownItems.Add(ReadXmlSource.ReadNodeString(1, "Main_Buy"), null, delegate { new MessageBuyNow(splitContainer1).ShowDialog(); });
            return menu;
        }

        private void LoadMain_Load(object sender, EventArgs e)
        {
            lbl_Title.Text = Main.porjTitle;
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image\\tsclose.png");
            // A ProductGuid of "0" selects the free banner before the product id is checked;
            // otherwise id "22" selects Workstation and any other id selects Server.
            if (Program.registerInfo.ProductGuid == "0")
            {
                panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_free.jpg");
            }
            else if (Program.registerInfo.ProductID == "22")
            {
                panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_Workstation.jpg");
            }
            else
            {
                panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Image\\bg-top_Server.jpg");
            }
            timer_Progress.Start();
            timer_Nav.Start();
        }

        private void timer_Progress_Tick(object sender, EventArgs e)
        {
            // Steps by 5 and wraps, so 95 becomes 0 and the bar loops without ever showing 100.
            progressBar1.Value = (progressBar1.Value + 5) % 100;
        }

        /// <summary>
        /// Asks the engine for the job list: a good reply opens the job list and the home page, an
        /// error reply shows its text and asks again after the message is closed.
        /// </summary>
        private void timer_Nav_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps ticks from overlapping while the request or a message is
            // pending; both timers are then handed to Navigation.
            timer_Nav.Stop();
            string reply = getCloneDiskJob;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(reply);
            Navigation navigation = new Navigation(splitContainer1, timer_Nav, timer_Progress, ErrorInfoRes.ErrorInfoCode(reply));
            // The err element decides the path; its text for the message was already looked up
            // into navigation above.
            if (doc.DocumentElement.SelectSingleNode("err").InnerText != "0")
            {
                navigation.ErrorOperate();
                return;
            }
            // Panel1 stays disabled from InitializeComponent until this call, so the job list is
            // added only after the engine has answered without error.
            navigation.EnableControl();
            LeftItemExplorerBarServer left = new LeftItemExplorerBarServer(splitContainer1);
            left.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Add(left);
            navigation.OpenQuickStart();
            // The bar is hidden only on success, so it keeps looping through any error and retry.
            progressBar1.Visible = false;
        }

        private void panlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated click point inside the banner. Adding it to the screen cursor
                // position gives the window's top-left corner: a click at (100,20) with the cursor
                // later at (600,300) puts the form at (500,280), since the banner sits at the
                // form's origin.
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }

        private void panlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // The window moves only while the left button is held after a press on the banner.
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void panlTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends the drag, so further mouse moves over the banner
                // leave the window in place.
                isMouseDown = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing components also disposes both timers, which were created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
