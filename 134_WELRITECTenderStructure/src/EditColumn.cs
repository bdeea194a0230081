/*
 * Draws an underlined amber "编辑" label near the right edge of a list view cell. It also records
 * the rectangle the text occupies in editRect.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.TenderStructure
{
    public class EditColumn : ObjectListViewEx.OLVColumn
    {
        /// <summary>
        /// Recomputed on every Draw call, so it reflects the most recently drawn cell.
        /// </summary>
        private Rectangle editRect;

        string edit = "编辑";


        public EditColumn()
            : base()
        {

        }

        public void Draw(object sender, DrawListViewSubItemEventArgs e)
        {
            Rectangle rect = e.Bounds;
            Graphics g = e.Graphics;
            Color prixyColor = Color.FromArgb(250, 191, 1);
            // X is 60 pixels left of the cell's right edge. A 200-pixel-wide cell at x 0 puts
            // the text at x 140.
            Rectangle editBtnRect = new Rectangle(rect.Right - 60, rect.Top,
                rect.Width, rect.Height);
            // The font size is 13 pixels. The font is disposed only after MeasureText, which needs
            // it.
            Font font = new Font("宋体", 13, FontStyle.Underline, GraphicsUnit.Pixel);

            //绘制编辑按钮
            using (Brush brush = new SolidBrush(prixyColor))
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;

                g.DrawString(edit, font, brush, editBtnRect, sf);
                sf.Dispose();
            }
            Size editRectSize = TextRenderer.MeasureText(edit, font);
            font.Dispose();
            // The width comes from the measured text and the height from the full cell, so the
            // rectangle covers just the label.
            editRect = new Rectangle(editBtnRect.X, editBtnRect.Y, editRectSize.Width, editBtnRect.Height);
        }

    }


}
