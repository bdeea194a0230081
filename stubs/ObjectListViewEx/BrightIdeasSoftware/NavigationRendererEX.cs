// Stand-in for the list-view library, which no registry serves: the navigation renderer that
// two designers create under the namespace BrightIdeasSoftware.Rendering, written from them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObjectListViewEx;

namespace BrightIdeasSoftware.Rendering
{
    /// <summary>
    /// 导航按钮：上方图片、下方文字，可画圆角底色
    /// </summary>
    public class NavigationRendererEX : BaseRenderer
    {
        /// <summary>按钮离单元格左右两边的距离</summary>
        public int BothSidesSpac { get; set; }
        /// <summary>图片离单元格顶的距离</summary>
        public int ImageToTopSpace { get; set; }
        /// <summary>图片与文字的间距</summary>
        public int Interspace { get; set; }
        public bool Isrounded { get; set; }
        public int Radius { get; set; }

        public override void Render(Graphics g, Rectangle r)
        {
            Color outside = this.ListView.BackColor;
            using (SolidBrush b = new SolidBrush(outside))
                g.FillRectangle(b, r);
            Rectangle button = new Rectangle(r.X + this.BothSidesSpac, r.Y + 2, Math.Max(0, r.Width - 2 * this.BothSidesSpac), Math.Max(0, r.Height - 4));
            if (this.IsItemSelected || this.ListItem.Index == this.ListView.HotRowIndex)
            {
                using (GraphicsPath path = this.GetRoundedRect(button, this.Isrounded ? this.Radius : 0))
                using (SolidBrush b = new SolidBrush(this.GetBackgroundColor()))
                    g.FillPath(b, path);
            }
            Image image = this.GetImage(this.GetImageSelector());
            int y = button.Y + this.ImageToTopSpace;
            if (image != null)
            {
                g.DrawImage(image, button.X + (button.Width - image.Width) / 2, y, image.Width, image.Height);
                y += image.Height + this.Interspace;
            }
            Rectangle text = new Rectangle(button.X, y, button.Width, Math.Max(0, button.Bottom - y));
            TextRenderer.DrawText(g, this.GetText(), this.Font, text, this.GetForegroundColor(),
                TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}
