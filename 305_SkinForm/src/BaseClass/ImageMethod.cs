using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SkinForm.BaseClass
{
    /// <summary>
    /// 皮肤图片处理
    /// </summary>
    public static class ImageMethod
    {
        /// <summary>
        /// 边缘渐隐的最大宽度（像素）
        /// </summary>
        private const int BorderFadeWidth = 60;

        /// <summary>
        /// 计算图片的主色（各像素颜色的平均值）；没有图片时返回 Color.Empty
        /// </summary>
        public static Color GetSkinPrimaryColor(Bitmap bitmap)
        {
            if (bitmap == null)
                return Color.Empty;
            int[] pixels = GetPixels(bitmap);
            long r = 0, g = 0, b = 0;
            foreach (int argb in pixels)
            {
                r += (argb >> 16) & 0xFF;
                g += (argb >> 8) & 0xFF;
                b += argb & 0xFF;
            }
            int count = Math.Max(pixels.Length, 1);
            return Color.FromArgb((int)(r / count), (int)(g / count), (int)(b / count));
        }

        /// <summary>
        /// 返回图片的副本，其右边和下边逐渐变为透明，使背景图与窗体主色自然衔接
        /// </summary>
        public static Bitmap SetBitmapBorderAlpha(Bitmap bitmap)
        {
            if (bitmap == null)
                return null;
            int width = bitmap.Width;
            int height = bitmap.Height;
            int[] pixels = GetPixels(bitmap);
            int fadeX = Math.Min(BorderFadeWidth, width / 4);
            int fadeY = Math.Min(BorderFadeWidth, height / 4);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double factor = 1.0;
                    if (fadeX > 0 && x >= width - fadeX)
                        factor *= (double)(width - x) / (fadeX + 1);
                    if (fadeY > 0 && y >= height - fadeY)
                        factor *= (double)(height - y) / (fadeY + 1);
                    if (factor < 1.0)
                    {
                        int i = y * width + x;
                        int alpha = (int)(((pixels[i] >> 24) & 0xFF) * factor);
                        pixels[i] = (alpha << 24) | (pixels[i] & 0xFFFFFF);
                    }
                }
            }
            Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                CopyRows(pixels, data, width, height, false);
            }
            finally
            {
                result.UnlockBits(data);
            }
            return result;
        }

        /// <summary>
        /// 以 32 位 ARGB 读出全部像素（行优先）
        /// </summary>
        private static int[] GetPixels(Bitmap bitmap)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            int[] pixels = new int[width * height];
            using (Bitmap copy = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(copy))
                {
                    g.DrawImage(bitmap, new Rectangle(0, 0, width, height));
                }
                BitmapData data = copy.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    CopyRows(pixels, data, width, height, true);
                }
                finally
                {
                    copy.UnlockBits(data);
                }
            }
            return pixels;
        }

        private static void CopyRows(int[] pixels, BitmapData data, int width, int height, bool read)
        {
            for (int y = 0; y < height; y++)
            {
                IntPtr row = new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride);
                if (read)
                    Marshal.Copy(row, pixels, y * width, width);
                else
                    Marshal.Copy(pixels, y * width, row, width);
            }
        }
    }
}
