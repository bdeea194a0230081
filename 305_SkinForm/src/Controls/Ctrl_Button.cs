using System;
using System.Drawing;
using SkinForm.BaseClass;

namespace SkinForm.Controls
{
    /// <summary>
    /// 无窗口按钮：上部 ImgHeight 高的区域绘制图片，其余区域绘制文字；
    /// IsHasSelectState 为真时点击后保持选中（State 为 Click），同一容器中其他按钮恢复 Normal
    /// </summary>
    public class Ctrl_Button : BaseCtrlClass
    {
        private Image image;
        private int imgHeight;

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        /// <summary>
        /// 图片位置
        /// </summary>
        public ImageAlign ImageAlign { get; set; } = ImageAlign.TopCenter;

        /// <summary>
        /// 图片大小模式
        /// </summary>
        public ImageSizeMode SizeMode { get; set; } = ImageSizeMode.CenterImage;

        /// <summary>
        /// 图片区域的高度；为 0 时图片区域为整个按钮
        /// </summary>
        public int ImgHeight
        {
            get { return imgHeight; }
            set { imgHeight = value; Invalidate(); }
        }

        /// <summary>
        /// 点击后是否保持选中状态
        /// </summary>
        public bool IsHasSelectState { get; set; }

        public override void OnClick()
        {
            if (IsHasSelectState)
            {
                if (Parent != null)
                {
                    foreach (BaseCtrlClass item in Parent.ListBt)
                    {
                        Ctrl_Button button = item as Ctrl_Button;
                        if (button != null && button != this && button.IsHasSelectState)
                            button.State = ControlState.Normal;
                    }
                }
                State = ControlState.Click;
            }
            base.OnClick();
        }

        protected override void DrawContent(Graphics g)
        {
            Rectangle rect = Rect;
            Rectangle imageArea = new Rectangle(rect.X, rect.Y, rect.Width, imgHeight > 0 ? Math.Min(imgHeight, rect.Height) : rect.Height);
            if (image != null)
            {
                Size size = image.Size;
                if (size.Width > imageArea.Width || size.Height > imageArea.Height)
                {
                    float scale = Math.Min((float)imageArea.Width / size.Width, (float)imageArea.Height / size.Height);
                    size = new Size((int)(size.Width * scale), (int)(size.Height * scale));
                }
                Point pos = new Point(imageArea.X + (imageArea.Width - size.Width) / 2, imageArea.Y + (imageArea.Height - size.Height) / 2);
                g.DrawImage(image, new Rectangle(pos, size));
            }
            Rectangle textArea = imgHeight > 0 && imgHeight < rect.Height
                ? new Rectangle(rect.X, rect.Y + imgHeight, rect.Width, rect.Height - imgHeight)
                : rect;
            DrawText(g, textArea);
        }
    }
}
