/*
 * Draws a thin grey horizontal rule: a 2000 by 8 panel docked to the top holds an inner panel of
 * half that height, and only the inner panel's bottom edge is painted, 1 pixel wide.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// 四川建设工程造价构成组件单元格边线控件
    /// </summary>
    public class Control_Line : Panel
    {
        private readonly Panel linePanel = new Panel
        {
            BorderStyle = BorderStyle.None,
            Location = new Point(0, 0),
        };

        public Control_Line()
        {
            BorderStyle = BorderStyle.None;
            Size = new Size(2000, 8);
            Dock = DockStyle.Top;
            Controls.Add(linePanel);
            // Computed once from the 2000 by 8 size above, giving 2000 by 4; later resizes of the
            // outer panel leave it unchanged.
            linePanel.Size = new Size(Width, Height / 2);
            linePanel.Paint += LinePaint;
        }

        private void LinePaint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            // Left, top and right widths are 0, so only the bottom edge is drawn.
            ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 1, ButtonBorderStyle.Solid);
        }
    }
}
