/*
 * Shows a modal dialog with a system icon, a text and either one OK button or Yes and No buttons,
 * and returns the button the user pressed. Show builds the form, runs it with ShowDialog and
 * disposes it once it closes. The constructor lays out the fixed-size window, and AddButton places
 * each button on the bottom row.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The program's message box: a text, an icon and OK or Yes/No buttons.
/// </summary>
public class CYMessageBox : Form
{
    public enum CYButtons { OK, YesNo }

    public enum CYIcon { Error, Information, Question }

    private CYMessageBox(string text, string caption, CYButtons buttons, CYIcon icon)
    {
        this.Text = caption;
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.BackColor = Color.White;
        this.ClientSize = new Size(400, 140);
        this.Font = new Font("Arial", 9F);

        PictureBox picture = new PictureBox();
        // Any icon value other than Error or Question falls back to the Information icon.
        picture.Image = (icon == CYIcon.Error ? SystemIcons.Error : icon == CYIcon.Question ? SystemIcons.Question : SystemIcons.Information).ToBitmap();
        picture.SetBounds(16, 20, 32, 32);
        Label lbl_Text = new Label();
        lbl_Text.Name = "lbl_Text";
        lbl_Text.Text = text;
        lbl_Text.SetBounds(60, 16, 324, 76);
        this.Controls.Add(picture);
        this.Controls.Add(lbl_Text);

        if (buttons == CYButtons.OK)
        {
            // The button's DialogResult closes the modal dialog and becomes Show's return value;
            // as AcceptButton it is also pressed by Enter.
            this.AcceptButton = AddButton("OK", DialogResult.OK, 309);
        }
        else
        {
            this.AcceptButton = AddButton("Yes", DialogResult.Yes, 228);
            // As CancelButton, No is also pressed by Escape, so Show returns No for that key.
            this.CancelButton = AddButton("No", DialogResult.No, 309);
        }
    }

    private Button AddButton(string text, DialogResult result, int x)
    {
        Button button = new Button();
        button.Name = "btn_" + text;
        button.Text = text;
        button.DialogResult = result;
        // With x 309 the button's right edge is at 384, 16 pixels inside the 400-wide client; Yes
        // at 228 ends at 303, leaving 6 pixels before No.
        button.SetBounds(x, 104, 75, 24);
        this.Controls.Add(button);
        return button;
    }

    public static DialogResult Show(string text, string caption, CYButtons buttons, CYIcon icon)
    {
        // The using block disposes the form and its controls after ShowDialog returns, because a
        // form shown modally is not disposed when it closes.
        using (CYMessageBox box = new CYMessageBox(text, caption, buttons, icon))
        {
            return box.ShowDialog();
        }
    }
}
