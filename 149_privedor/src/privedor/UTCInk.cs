using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;

namespace privedor
{
    /// <summary>
    /// 手写签名（笔迹）：文本以 "utcink" 或 "zycink" 开头，其后为各笔画，笔画之间用 ";" 分开，
    /// 笔画内各点 "x,y" 用空格分开（坐标在 0..1000 内）。draw 画出缩略图（PNG）。
    /// </summary>
    public class UTCInk
    {
        private readonly List<List<PointF>> strokes = new List<List<PointF>>();

        /// <summary>读入笔迹，格式不对时返回 false</summary>
        public bool StreamIn(string ink)
        {
            strokes.Clear();
            if (string.IsNullOrEmpty(ink) || ink.Length < 6) return false;
            string head = ink.Substring(0, 6).ToLower();
            if (head != "utcink" && head != "zycink") return false;
            try
            {
                foreach (string stroke in ink.Substring(6).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    List<PointF> points = new List<PointF>();
                    foreach (string p in stroke.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] xy = p.Split(',');
                        points.Add(new PointF(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)));
                    }
                    if (points.Count > 0) strokes.Add(points);
                }
            }
            catch (FormatException)
            {
                return false;
            }
            return strokes.Count > 0;
        }

        /// <summary>size x size 像素的缩略图（透明底黑色笔迹），PNG</summary>
        public byte[] draw(int size)
        {
            using (Bitmap bmp = new Bitmap(size, size, PixelFormat.Format32bppArgb))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen pen = new Pen(Color.Black, Math.Max(1, size / 50f)))
            using (MemoryStream ms = new MemoryStream())
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                float scale = size / 1000f;
                foreach (List<PointF> stroke in strokes)
                {
                    PointF[] pts = stroke.ConvertAll(p => new PointF(p.X * scale, p.Y * scale)).ToArray();
                    if (pts.Length == 1) g.FillEllipse(Brushes.Black, pts[0].X, pts[0].Y, pen.Width, pen.Width);
                    else g.DrawLines(pen, pts);
                }
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
