using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication3
{
    /// <summary>
    /// Paints the menu bar and its drop-downs in the theme colour.
    /// </summary>
    public class CustomProfessionalRenderer : ToolStripProfessionalRenderer
    {
        private Color _themeColor;

        public CustomProfessionalRenderer(Color themeColor)
        {
            _themeColor = themeColor;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(_themeColor))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
            // A selected or open item is shaded darker than the theme.
            Color color = e.Item.Selected || e.Item.Pressed ? ControlPaint.Dark(_themeColor, 0.1F) : _themeColor;
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, r);
            }
        }
    }
}
