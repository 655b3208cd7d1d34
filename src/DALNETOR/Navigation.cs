/*
 * Drives one content area of a SplitContainer with two timers. OpenQuickStart stops both timers
 * and replaces the right pane with a new UserControlClone. ErrorOperate stops the progress timer,
 * locks the left pane, shows the stored message, then restarts the navigation timer.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DALNETOR
{
    public class Navigation
    {
        private SplitContainer panlControl = null;
        private Timer timer_Nav;
        private Timer timer_Progress;
        private string error_Msg;
 
        /// <summary>
        /// Initialize search window class 
        /// </summary>
        /// <param name="panl">Control class SplitContainer </param>
        /// <param name="t_Navigate">Control class Time </param>
        /// <param name="t_Progress">Control class Time</param>
        public Navigation(SplitContainer panl,Timer t_Navigate,Timer t_Progress,string errorMsg)
        {
            this.panlControl = panl;
            this.timer_Nav = t_Navigate;
            this.timer_Progress = t_Progress;
            this.error_Msg = errorMsg;
        }

        /// <summary>
        ///  Enable Control
        /// </summary>
        public void EnableControl()
        {
            // The parent's child named "panel2" and its child at index 1 are both re-enabled,
            // along with the left pane.
            this.panlControl.Parent.Controls["panel2"].Enabled = true;
            this.panlControl.Parent.Controls[1].Enabled = true;
            this.panlControl.Panel1.Enabled = true;
        }
        /// <summary>
        /// Open next view
        /// </summary>
        public void OpenQuickStart()
        {
            this.timer_Nav.Stop();
            this.timer_Progress.Stop();
            while (this.panlControl.Panel2.Controls.Count > 0) this.panlControl.Panel2.Controls[0].Dispose();
            UserControlFormNavigation.UserControlClone p = new UserControlFormNavigation.UserControlClone(this.panlControl);
            p.Dock = DockStyle.Fill;
            p.Location = new Point(0, 0);
            this.panlControl.Panel2.Controls.Add(p);
            this.panlControl.Panel1.Enabled = true;
        }


        /// <summary>
        /// Error Operate
        /// </summary>
        public void ErrorOperate()
        {
            this.timer_Progress.Stop();
            this.panlControl.Panel1.Enabled = false;
            CYMessageBox.Show(this.error_Msg, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
            // The navigation timer restarts only after Show returns.
            this.timer_Nav.Start();
        }

    }
}
