/*
 * Converts a base64-encoded image into a base64-encoded GIF in which white is transparent.
 * TurnToGifBase64 decodes the string to a bitmap, and ConvertToGif writes it as a single-frame GIF
 * through AnimatedGifEncoder to a fixed file. That file is then reopened and saved again as GIF
 * bytes, which are returned as base64. The file path is shared state, so each call reuses the same
 * file.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using Gif.Components;

namespace QRCodePDF.UNION
{
    public class FuncHelper
    {
        /// <summary>
        /// Relative path, so the file lands in the process's current working directory.
        /// </summary>
        const string SealTempPath = "tempSealMINETIA";

        private FuncHelper() { }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static FuncHelper Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new FuncHelper();
                return _instance;
            }
        }

        private static FuncHelper _instance
        {
            get;
            set;
        }

        //string转图片
        public Bitmap Base64StringToImage(string basestr)
        {
            Bitmap bmp = null;
            try
            {
                string strbmp = basestr;
                byte[] arr = Convert.FromBase64String(strbmp);
                MemoryStream ms = new MemoryStream(arr);
                Bitmap bmp1 = new Bitmap(ms);
                // The copy keeps the result usable after the stream it was decoded from is closed.
                bmp = new Bitmap(bmp1);
                bmp1.Dispose();
                ms.Close();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return bmp;
        }

        //得到base64编码的图片
        public string ImgToBase64String(Bitmap bmp)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // The output is always GIF-encoded, whatever format the bitmap came from.
                bmp.Save(ms, ImageFormat.Gif);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //得到Gif图片
        public Bitmap ConvertToGif(Bitmap bmp)
        {
            try
            {
                using (FileStream fs = new FileStream(SealTempPath, FileMode.OpenOrCreate))
                {
                    AnimatedGifEncoder e = new AnimatedGifEncoder();
                    e.Start(fs);
                    e.SetDelay(500);
                    //-1:no repeat,0:always repeat
                    e.SetRepeat(0);
                    // Pixels that are exactly white become the GIF's transparent colour.
                    e.SetTransparent(Color.White);
                    e.AddFrame(bmp);
                    e.Finish();
                    // Rewind so the GIF just written can be decoded from the same stream.
                    fs.Position = 0;
                    Bitmap bmp3;
                    // Copy the bitmap, because a GDI+ bitmap loaded from a stream needs that stream to
                    // stay open, and it is closed below.
                    using (Bitmap bmp2 = new Bitmap(fs))
                    {
                        bmp3 = new Bitmap(bmp2);
                    }
                    fs.Close();
                    return bmp3;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string TurnToGifBase64(string base64Str)
        {
            using (Bitmap btpRes = FuncHelper.Instance.Base64StringToImage(base64Str))
            {
                // The returned copy is not needed; only the GIF file it wrote is used.
                this.ConvertToGif(btpRes).Dispose();
            }
            // Reading the temp file back yields the GIF with its transparency.
            using (Bitmap bitmap = new Bitmap(SealTempPath))
            {
                return this.ImgToBase64String(bitmap);
            }
        }
    }
}
