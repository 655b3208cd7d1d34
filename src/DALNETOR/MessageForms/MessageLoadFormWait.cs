/*
 * Shows a small fixed window with a label and an animated progress bar while disks or versions
 * load, and the caller closes it. The version form keeps the whole layout and changes only the
 * label's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DALNETOR.MessageForms
{
    /// <summary>
    /// Modal note shown while the disks load; the caller closes it.
    /// </summary>
    public class MessageLoadFormWait : Form
    {
        /// <summary>
        /// Protected so that a subclass can replace the text after this constructor has built the
        /// form.
        /// </summary>
        protected Label lbl_Context = new Label();

        public MessageLoadFormWait()
        {
            this.Text = Main.porjTitle;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // With no control box, the user cannot close the note.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.ClientSize = new Size(320, 80);
            lbl_Context.Font = new Font("Arial", 9F);
            lbl_Context.Text = ReadXmlSource.ReadNodeString(1, "Wait_LoadDisk");
            lbl_Context.SetBounds(12, 10, 296, 30);
            ProgressBar progress = new ProgressBar();
            // Marquee animates without a value because the load's length is unknown.
            progress.Style = ProgressBarStyle.Marquee;
            progress.SetBounds(12, 46, 296, 18);
            this.Controls.Add(lbl_Context);
            this.Controls.Add(progress);
        }
    }

    /// <summary>
    /// Modal note shown while the versions load; the caller closes it.
    /// </summary>
    public class MessageLoadFormWaitVer : MessageLoadFormWait
    {
        public MessageLoadFormWaitVer()
        {
            // The base constructor runs first, so this replaces the disk-loading text.
            lbl_Context.Text = ReadXmlSource.ReadNodeString(1, "Wait_LoadVersion");
        }
    }
}
