/*
 * Starts a numbered engine task when the page loads, then polls the engine every 300 ms and shows
 * the task's percentage in a bar and a label. Load dispatches the run command and starts the
 * timer. Each tick requests progress and stops on an error reply or at 100 percent, then enables
 * the button that returns to the home page.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace DALNETOR
{
    /// <summary>
    /// Runs one engine task and shows its progress until it is done, then offers the home page.
    /// </summary>
    public class CloneProgressControl : NavigationPage
    {
        private int num;
        private ProgressBar progressBar1 = new ProgressBar();
        private Label lbl_Percent;
        private Button Btn_Home;
        private Timer timer1 = new Timer();

        public CloneProgressControl(SplitContainer panl, int num)
            : base(panl, ReadXmlSource.ReadNodeString(1, "Clone_Progress_Title"))
        {
            // num is the engine's task id, sent in the run command and in every progress request
            // of this page.
            this.num = num;
            progressBar1.SetBounds(10, 60, 560, 22);
            progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(progressBar1);
            lbl_Percent = AddLabel("lbl_Percent", "0%", 90, 40);
            Btn_Home = AddButton("Btn_Home", ReadXmlSource.ReadNodeString(1, "Btn_GoHome"), 0, OpenHome);
            // Home stays disabled while the task runs and is enabled only when polling stops,
            // either on an error or at 100 percent.
            Btn_Home.Enabled = false;
            timer1.Interval = 300;
            timer1.Tick += new EventHandler(timer1_Tick);
            this.Load += new EventHandler(CloneProgressControl_Load);
        }

        private void CloneProgressControl_Load(object sender, EventArgs e)
        {
            // The run command goes out before the timer starts, so the first poll asks about a
            // task that has already been started.
            LoadMain.efbComOcx.DoDispatch((int)eui3CfgCmd.en3CfgCmdRunCloneTask, "<xml><task>" + num + "</task></xml>");
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            string reply = LoadMain.efbComOcx.DoRequest((uint)eui3CfgCmd.en3CfgCmdCloneProgress, "<xml><task>" + num + "</task></xml>");
            XmlDocument doc = new XmlDocument();
            // Without a resolver, the reply's DTD or external entities are not fetched while it is
            // parsed.
            doc.XmlResolver = null;
            doc.LoadXml(reply);
            XmlNode root = doc.DocumentElement;
            // Any err other than "0" ends polling and replaces the percentage with the error text
            // looked up for the reply.
            if (root.SelectSingleNode("err").InnerText != "0")
            {
                timer1.Stop();
                lbl_Percent.Text = ErrorInfoRes.ErrorInfoCode(reply);
                Btn_Home.Enabled = true;
                return;
            }
            int percent = int.Parse(root.SelectSingleNode("percent").InnerText);
            progressBar1.Value = percent;
            lbl_Percent.Text = percent + "%";
            // Polling ends only on exactly 100; the label then shows the done text instead of
            // "100%".
            if (percent == 100)
            {
                timer1.Stop();
                lbl_Percent.Text = ReadXmlSource.ReadNodeString(1, "Clone_Progress_Done");
                Btn_Home.Enabled = true;
            }
        }
    }
}
