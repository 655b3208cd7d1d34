/*
 * Shows the three flags of one job's CloneDetail as check boxes, each checked where its stored
 * value is "1". OK writes each box back as "1" or "0" and dispatches all three to the engine with
 * the job number. It then closes with DialogResult.OK. Cancel and Escape close without touching
 * the CloneDetail or the engine. The caller's CloneDetail object is changed in place, so the
 * caller sees the new flags once the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETOR.UserControlTools
{
    /// <summary>
    /// The flags of one clone job; OK stores them in the engine and in the job's CloneDetail.
    /// </summary>
    public class MirrorCloneSetting : Form
    {
        private CloneDetail cloneDetail;
        private CheckBox chk_Mirror = new CheckBox();
        private CheckBox chk_Quick = new CheckBox();
        private CheckBox chk_Resize = new CheckBox();

        public MirrorCloneSetting(CloneDetail cloneDetail)
        {
            this.cloneDetail = cloneDetail;
            this.Text = ReadXmlSource.ReadNodeString(1, "Disk_MirrorSettings");
            // Takes the icon of the main window, so Main.mainUI must already be set when this
            // dialog is built.
            this.Icon = Main.mainUI.Icon;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;
            this.Font = new Font("Arial", 9F);
            this.ClientSize = new Size(420, 150);
            AddFlag(chk_Mirror, "Mirror_Setting_Mirror", cloneDetail.Mirror, 14);
            AddFlag(chk_Quick, "Mirror_Setting_Quick", cloneDetail.Quick, 42);
            AddFlag(chk_Resize, "Mirror_Setting_Resize", cloneDetail.Resize, 70);
            Button btn_OK = new Button();
            btn_OK.Name = "btn_OK";
            btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            btn_OK.SetBounds(252, 112, 75, 24);
            // OK has no DialogResult of its own, so the click handler finishes its writes and the
            // dispatch before it closes the form.
            btn_OK.Click += new EventHandler(btn_OK_Click);
            Button btn_Cancel = new Button();
            btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.SetBounds(333, 112, 75, 24);
            this.Controls.Add(btn_OK);
            this.Controls.Add(btn_Cancel);
            // As CancelButton, Cancel is also pressed by Escape; OK is not set as AcceptButton.
            this.CancelButton = btn_Cancel;
        }

        private void AddFlag(CheckBox box, string textId, string value, int y)
        {
            box.Name = textId;
            box.Text = ReadXmlSource.ReadNodeString(1, textId);
            // Any value but "1", including null or "", leaves the box unchecked.
            box.Checked = value == "1";
            box.SetBounds(14, y, 390, 22);
            this.Controls.Add(box);
        }

        private static string Flag(CheckBox box)
        {
            // Maps back to the same "1"/"0" strings the boxes were read from, so a null flag is
            // stored as "0" after OK.
            return box.Checked ? "1" : "0";
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The CloneDetail is updated first, and the request is then built from these stored
            // values.
            cloneDetail.Mirror = Flag(chk_Mirror);
            cloneDetail.Quick = Flag(chk_Quick);
            cloneDetail.Resize = Flag(chk_Resize);
            // All three flags go to the engine in one request, changed or not, keyed by the job's
            // Num.
            LoadMain.efbComOcx.DoDispatch((int)eui3CfgCmd.en3CfgCmdSetCloneFlags, "<xml><task>" + cloneDetail.Num + "</task><mirror>" + cloneDetail.Mirror
                + "</mirror><quick>" + cloneDetail.Quick + "</quick><resize>" + cloneDetail.Resize + "</resize></xml>");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
