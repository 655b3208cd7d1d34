// Stand-in for the EnhancedGlassButton control, a third-party library that cannot be had here: a
// Button with the colour properties that the program sets. AlternativeForm switches the glow on,
// as the program does while the pointer is over the button.
using System.Drawing;
using System.Windows.Forms;

namespace EnhancedGlassButton
{
    public class GlassButton : Button
    {
        private bool alternativeForm;

        public GlassButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Color AlternativeFocusBorderColor { get; set; }
        public Color GlowColor { get; set; }
        public Color OuterBorderColor { get; set; }
        public Color InnerBorderColor { get; set; }

        public bool AlternativeForm
        {
            get { return alternativeForm; }
            set
            {
                alternativeForm = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (alternativeForm)
                using (Brush glow = new SolidBrush(Color.FromArgb(90, GlowColor)))
                    e.Graphics.FillRectangle(glow, r);
            using (Pen outer = new Pen(alternativeForm ? AlternativeFocusBorderColor : OuterBorderColor))
                e.Graphics.DrawRectangle(outer, r);
            r.Inflate(-1, -1);
            using (Pen inner = new Pen(InnerBorderColor))
                e.Graphics.DrawRectangle(inner, r);
        }
    }
}
