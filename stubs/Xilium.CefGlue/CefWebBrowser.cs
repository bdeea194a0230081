// Stand-in for Xilium.CefGlue.WindowsForms.CefWebBrowser: a plain control that keeps its start address and
// paints it; there is no browser engine, so no page is loaded.
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.WindowsForms
{
    public class CefWebBrowser : Control
    {
        public string StartUrl { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, StartUrl ?? string.Empty, Font, new Rectangle(8, 8, Width - 16, Height - 16),
                ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}
