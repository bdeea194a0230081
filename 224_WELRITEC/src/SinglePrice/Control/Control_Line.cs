/*
 * Draws a thin horizontal rule: a top-docked 8-pixel-high panel holds an inner panel whose paint
 * handler draws only a 1-pixel bottom border in light grey.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WELRITEC.SinglePrice.Control
{
    public class Control_Line : Panel
    {
        private readonly Panel linePanel = new Panel
        {
            BorderStyle = BorderStyle.None,
            Location = new Point(0, 0)
        };


        public Control_Line()
        {
            this.BorderStyle = BorderStyle.None;
            this.Size = new Size(2000, 8);
            this.Dock = DockStyle.Top;
            this.Controls.Add(linePanel);
            // The size is taken once from the 2000×8 set above, so the inner panel is 2000×4 and
            // its bottom edge falls halfway down the outer panel.
            linePanel.Size = new Size(this.Width, this.Height / 2);
            linePanel.Paint += new PaintEventHandler(LinePaint);
        }

        private void LinePaint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            // The widths are 0 on the left, top and right and 1 at the bottom, so only the bottom
            // edge is drawn.
            ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle, Color.FromArgb(224, 224, 224), 0,
                 ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0,
                 ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 1, ButtonBorderStyle.Solid);
        }
    }
}
