using System.Drawing;
using SkinForm.BaseClass;

namespace SkinForm.Controls
{
    /// <summary>
    /// 无窗口图片：图片拉伸绘制；设置了边框图片时图片四周留出 4 像素，边框图片覆盖在整个区域上
    /// </summary>
    public class Ctrl_Image : BaseCtrlClass
    {
        private const int BorderPadding = 4;
        private Image image;
        private Image borderImg;

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        /// <summary>
        /// 边框图片
        /// </summary>
        public Image BorderImg
        {
            get { return borderImg; }
            set { borderImg = value; Invalidate(); }
        }

        protected override void DrawContent(Graphics g)
        {
            Rectangle rect = Rect;
            if (image != null)
            {
                Rectangle imageRect = borderImg != null ? Rectangle.Inflate(rect, -BorderPadding, -BorderPadding) : rect;
                g.DrawImage(image, imageRect);
            }
            if (borderImg != null)
                g.DrawImage(borderImg, rect);
        }
    }
}
