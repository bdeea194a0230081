using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SkinForm.BaseClass
{
    /// <summary>
    /// 生成圆角路径
    /// </summary>
    public static class CreateRegionPath
    {
        /// <summary>
        /// 按圆角类型生成矩形的路径；radius 为圆角的半径
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = Math.Min(radius * 2, Math.Min(rect.Width, rect.Height));
            if (diameter <= 0 || style == RoundStyle.None)
            {
                path.AddRectangle(rect);
                return path;
            }
            bool topLeft = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Top;
            bool topRight = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Top;
            bool bottomRight = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Bottom;
            bool bottomLeft = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Bottom;

            if (topLeft)
                path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
            else
                path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
            if (topRight)
                path.AddArc(rect.Right - diameter, rect.Y, diameter, diameter, 270, 90);
            else
                path.AddLine(rect.Right, rect.Y, rect.Right, rect.Y);
            if (bottomRight)
                path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0, 90);
            else
                path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
            if (bottomLeft)
                path.AddArc(rect.X, rect.Bottom - diameter, diameter, diameter, 90, 90);
            else
                path.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);
            path.CloseFigure();
            return path;
        }
    }
}
