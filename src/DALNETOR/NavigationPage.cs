/*
 * Gives each wizard page in Panel2 of the main split container a heading with a blue rule, plus
 * helpers for full-width labels and bottom-right buttons. Pages call AddLabel and AddButton in
 * their own constructors, after this base constructor has set the 589 by 551 size the positions
 * depend on. OpenPage and OpenHome replace the whole content of Panel2 with a new page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETOR
{
    /// <summary>
    /// A page of Panel2 in the pages' common layout: a title over a blue line, texts below it and
    /// buttons at the bottom right. OpenPage replaces the page with the next one.
    /// </summary>
    public class NavigationPage : UserControl
    {
        protected SplitContainer panlControl;
        protected Label lbl_main = new Label();

        public NavigationPage(SplitContainer panl, string title)
        {
            // The split container is kept so that any page can replace itself in Panel2.
            this.panlControl = panl;
            this.BackColor = Color.White;
            // Set before any AddButton call, since button x positions are computed from Width.
            this.Size = new Size(589, 551);
            lbl_main.Font = new Font("Arial", 15F, FontStyle.Bold);
            lbl_main.ForeColor = Color.FromArgb(49, 101, 182);
            lbl_main.SetBounds(7, 3, 564, 24);
            lbl_main.Text = title;
            Label label5 = new Label();
            label5.BackColor = Color.FromArgb(49, 101, 182);
            label5.SetBounds(9, 31, 569, 1);
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(lbl_main);
            this.Controls.Add(label5);
        }

        protected Label AddLabel(string name, string text, int y, int height)
        {
            Label label = new Label();
            label.Name = name;
            label.Font = new Font("Arial", 9F);
            // Labels share x 10 and width 560; the caller chooses y and height.
            label.SetBounds(10, y, 560, height);
            label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label.Text = text;
            this.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// A button of the bottom row; slot 0 is the rightmost.
        /// </summary>
        protected Button AddButton(string name, string text, int slot, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Font = new Font("Arial", 9F);
            button.Text = text;
            // With Width 589, slot 0 sits at x 496 and each slot moves 81 pixels left: slot 1 at
            // 415, slot 2 at 334, leaving 6 pixels between buttons that are 75 wide.
            button.SetBounds(this.Width - 93 - 81 * slot, 490, 75, 24);
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        protected void OpenPage(Control page)
        {
            // Clearing removes the current page from Panel2 without disposing it.
            panlControl.Panel2.Controls.Clear();
            page.Dock = DockStyle.Fill;
            page.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(page);
        }

        protected void OpenHome(object sender, EventArgs e)
        {
            // A new home page is built on each call.
            OpenPage(new UserControlFormNavigation.UserControlClone(panlControl));
        }
    }
}
