// Stand-in for the grid library (DevAge.Drawing): alignment, padding and the cell borders that
// the price tables set on their views. Written from the callers; it draws with System.Drawing.
using System;
using System.Drawing;
using DevAge.Drawing.Borders;

namespace DevAge.Drawing
{
    /// <summary>
    /// 内容在矩形中的对齐方式
    /// </summary>
    public enum ContentAlignment
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 4,
        MiddleLeft = 16,
        MiddleCenter = 32,
        MiddleRight = 64,
        BottomLeft = 256,
        BottomCenter = 512,
        BottomRight = 1024
    }

    /// <summary>
    /// 内边距（左、上、右、下）
    /// </summary>
    public struct Padding
    {
        public float Left;
        public float Top;
        public float Right;
        public float Bottom;

        public Padding(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public static readonly Padding Empty = new Padding(0, 0, 0, 0);

        /// <summary>
        /// 按内边距缩小矩形
        /// </summary>
        internal RectangleF Shrink(RectangleF rect)
        {
            return new RectangleF(rect.X + Left, rect.Y + Top,
                Math.Max(0, rect.Width - Left - Right), Math.Max(0, rect.Height - Top - Bottom));
        }
    }

    /// <summary>
    /// 一条边框线：颜色和宽度（宽度为 0 时不画）
    /// </summary>
    public struct BorderLine
    {
        public BorderLine(Color color, float width)
        {
            Color = color;
            Width = width;
        }

        public Color Color { get; set; }

        public float Width { get; set; }
    }

    /// <summary>
    /// 单元格边框
    /// </summary>
    public interface IBorder
    {
        /// <summary>
        /// 在矩形内画边框
        /// </summary>
        void Draw(Graphics graphics, RectangleF area);

        /// <summary>
        /// 去掉边框后的内容区域
        /// </summary>
        RectangleF GetContentRectangle(RectangleF area);
    }

    /// <summary>
    /// 矩形边框，四条边各自设置
    /// </summary>
    public struct RectangleBorder : IBorder
    {
        public BorderLine Top;
        public BorderLine Bottom;
        public BorderLine Left;
        public BorderLine Right;

        /// <summary>
        /// 只有右边和下边的边框：相邻单元格各画自己的右、下边，表格线不会重叠
        /// </summary>
        public RectangleBorder(BorderLine right, BorderLine bottom)
            : this(new BorderLine(), bottom, new BorderLine(), right)
        {
        }

        public RectangleBorder(BorderLine top, BorderLine bottom, BorderLine left, BorderLine right)
        {
            Top = top;
            Bottom = bottom;
            Left = left;
            Right = right;
        }

        /// <summary>
        /// 凹陷边框：左、上用第一种颜色，右、下用第二种颜色
        /// </summary>
        public static RectangleBorder CreateInsetBorder(float width, Color topLeftColor, Color bottomRightColor)
        {
            return new RectangleBorder(new BorderLine(topLeftColor, width), new BorderLine(bottomRightColor, width),
                new BorderLine(topLeftColor, width), new BorderLine(bottomRightColor, width));
        }

        public void Draw(Graphics graphics, RectangleF area)
        {
            LinePainter.Fill(graphics, Top, area.Left, area.Top, area.Width, Top.Width);
            LinePainter.Fill(graphics, Bottom, area.Left, area.Bottom - Bottom.Width, area.Width, Bottom.Width);
            LinePainter.Fill(graphics, Left, area.Left, area.Top, Left.Width, area.Height);
            LinePainter.Fill(graphics, Right, area.Right - Right.Width, area.Top, Right.Width, area.Height);
        }

        public RectangleF GetContentRectangle(RectangleF area)
        {
            return new RectangleF(area.Left + Left.Width, area.Top + Top.Width,
                Math.Max(0, area.Width - Left.Width - Right.Width), Math.Max(0, area.Height - Top.Width - Bottom.Width));
        }
    }
}

namespace DevAge.Drawing.Borders
{
    /// <summary>
    /// 画一条边框线（宽度为 0 或透明时不画）
    /// </summary>
    internal static class LinePainter
    {
        internal static void Fill(Graphics graphics, BorderLine line, float x, float y, float width, float height)
        {
            if (line.Width <= 0 || line.Color.A == 0)
                return;
            using (var brush = new SolidBrush(line.Color))
            {
                graphics.FillRectangle(brush, x, y, width, height);
            }
        }
    }
}

namespace DevAge.Drawing.VisualElements
{
    /// <summary>
    /// 复选框的方框和勾
    /// </summary>
    internal static class CheckBoxElement
    {
        internal const int Size = 13;

        internal static void Draw(Graphics graphics, int x, int y, bool isChecked, bool enabled)
        {
            var state = (isChecked ? System.Windows.Forms.ButtonState.Checked : System.Windows.Forms.ButtonState.Normal)
                | (enabled ? 0 : System.Windows.Forms.ButtonState.Inactive);
            System.Windows.Forms.ControlPaint.DrawCheckBox(graphics, x, y, Size, Size, state);
        }
    }
}
