using System;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.ParentControl;

namespace SkinForm.BaseClass
{
    /// <summary>
    /// 无窗口子控件的基类：由 CtrlParent 在其宿主控件上绘制，并转发鼠标事件
    /// </summary>
    public abstract class BaseCtrlClass
    {
        private Point location;
        private int width;
        private int height;
        private bool visible = true;
        private string text = string.Empty;
        private Color foreColor = Color.Black;
        private Font fontText;
        private TextAlign textAlign = TextAlign.MiddleLeft;
        private Image backImage;
        private ControlState state = ControlState.Normal;

        /// <summary>
        /// 所在的父容器
        /// </summary>
        public CtrlParent Parent { get; internal set; }

        /// <summary>
        /// 名称（CtrlParent 按名称查找）
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 附加数据
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 鼠标经过时宿主控件的光标
        /// </summary>
        public Cursor Cursor { get; set; } = Cursors.Default;

        /// <summary>
        /// 停靠方式
        /// </summary>
        public AnchorStyles Anchor { get; set; } = AnchorStyles.Top | AnchorStyles.Left;

        public Point Location
        {
            get { return location; }
            set { Invalidate(); location = value; Invalidate(); }
        }

        public int Width
        {
            get { return width; }
            set { Invalidate(); width = value; Invalidate(); }
        }

        public int Height
        {
            get { return height; }
            set { Invalidate(); height = value; Invalidate(); }
        }

        /// <summary>
        /// 控件在宿主控件中的区域
        /// </summary>
        public Rectangle Rect
        {
            get { return new Rectangle(location, new Size(width, height)); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Invalidate(true); }
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; Invalidate(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Invalidate(); }
        }

        /// <summary>
        /// 文字字体；未设置时用宿主控件的字体
        /// </summary>
        public Font FontText
        {
            get { return fontText ?? (Parent != null ? Parent.Font : Control.DefaultFont); }
            set { fontText = value; Invalidate(); }
        }

        public TextAlign TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        /// <summary>
        /// 背景图片（拉伸到整个区域）
        /// </summary>
        public Image BackImage
        {
            get { return backImage; }
            set { backImage = value; Invalidate(); }
        }

        public ControlState State
        {
            get { return state; }
            set { state = value; Invalidate(); }
        }

        public event EventHandler Click;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;

        /// <summary>
        /// 点击控件
        /// </summary>
        public virtual void OnClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        internal void OnMouseEnter()
        {
            if (MouseEnter != null)
                MouseEnter(this, EventArgs.Empty);
        }

        internal void OnMouseLeave()
        {
            if (MouseLeave != null)
                MouseLeave(this, EventArgs.Empty);
        }

        /// <summary>
        /// 重绘控件所在区域
        /// </summary>
        public void Invalidate()
        {
            Invalidate(false);
        }

        private void Invalidate(bool always)
        {
            if (Parent != null && (visible || always))
                Parent.Invalidate(Rect);
        }

        /// <summary>
        /// 绘制背景图片和内容
        /// </summary>
        public void Draw(Graphics g)
        {
            if (backImage != null)
                g.DrawImage(backImage, Rect);
            DrawContent(g);
        }

        /// <summary>
        /// 绘制控件内容
        /// </summary>
        protected abstract void DrawContent(Graphics g);

        /// <summary>
        /// 在指定区域内按 TextAlign 绘制文字
        /// </summary>
        protected void DrawText(Graphics g, Rectangle rect)
        {
            if (string.IsNullOrEmpty(text))
                return;
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            switch (textAlign)
            {
                case TextAlign.Center:
                    flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    break;
                case TextAlign.BottomCenter:
                    flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom;
                    break;
                default:
                    flags |= TextFormatFlags.Left | TextFormatFlags.VerticalCenter;
                    break;
            }
            TextRenderer.DrawText(g, text, FontText, rect, foreColor, flags);
        }
    }
}
