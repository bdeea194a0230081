/*
 * Converts between base64 text, bitmaps and JSON, and builds seal images: resizing, stamping text,
 * stitching, re-encoding as PNG, watermarking and turning near-white pixels transparent. Most
 * image paths start and end in base64: Base64ToBitmap decodes the input and GetBase64FromImage
 * re-encodes the result as PNG. AddStrToPic chains a decode, PicAddStr, StitchImages (which calls
 * JoinImages) and an encode. TransportPic chains ToPng, IsTansportPic and a pixel pass. The only
 * shared state is a private pixel-format array that the shown code only reads, and the class also
 * maps enum error codes and results into PridevioResult and Return objects, converts Unix times
 * and splits strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using Newtonsoft.Json;
using TorbeRio;
using Newtonsoft.Json.Linq;
using Pridevio.Entities;

namespace Pridevio.Utils
{
    /// <summary>
    /// All members are static helpers; every Bitmap and Stream they return is newly created, and
    /// the caller must dispose it.
    /// </summary>
    public class UTConvert
    {
        /// <summary>
        /// 字符串类型的图片转成bitmap图片
        /// </summary>
        /// <param name="strBase64"></param>
        /// <returns></returns>
        public static Bitmap Base64ToBitmap(string strBase64)
        {
            // The stream stays open for the bitmap's lifetime, since GDI+ may read from it later.
            var stram = new MemoryStream(Convert.FromBase64String(strBase64));
            // Convert.FromBase64String throws FormatException on text that is not valid base64,
            // and the Bitmap constructor throws ArgumentException when the decoded bytes are not
            // an image GDI+ can read.
            return new Bitmap(stram);
        }

        /// <summary>
        /// Json字符串反序列化为 泛型
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static Dictionary<TKey, TValue> DeserializeStrToDictionary<TKey, TValue>(string jsonStr)
        {
            // Null or empty input yields an empty dictionary rather than null, while the JSON
            // literal null still deserializes to null.
            if (string.IsNullOrEmpty(jsonStr))
            {
                return new Dictionary<TKey, TValue>();
            }
            return JsonConvert.DeserializeObject<Dictionary<TKey, TValue>>(jsonStr);
        }

        /// <summary>
        /// Json字符串反序列化为 泛型字典
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static List<Dictionary<TKey, TValue>> DeserializeStrToDictionaryList<TKey, TValue>(string jsonStr)
        {
            // Follows the same empty-input rule as the dictionary version: null or empty text
            // gives an empty list, and any other text must be a JSON array of objects.
            if (string.IsNullOrEmpty(jsonStr))
            {
                return new List<Dictionary<TKey, TValue>>();
            }
            return JsonConvert.DeserializeObject<List<Dictionary<TKey, TValue>>>(jsonStr);
        }

        /// <summary>
        /// 讲图片转换为Base64字符串
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static string GetBase64FromImage(Bitmap image)
        {
            string base64 = "";
            try
            {
                Bitmap bm = image;
                MemoryStream ms = new MemoryStream();
                // PNG is used whatever the bitmap's own format, so the base64 text this returns
                // always encodes a PNG.
                bm.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                byte[] arr = new byte[ms.Length];
                // Rewinds to the start, because Save leaves the position at the end and Read would
                // otherwise copy nothing into arr.
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                base64 = Convert.ToBase64String(arr);
            }
            catch (Exception)
            {
                // Any failure while saving or encoding surfaces as a plain Exception with this
                // fixed message.
                throw new Exception("Something wrong during convert!");
            }
            return base64;
        }

        /// <summary>  
        /// 同比例缩放图片  
        /// </summary>  
        /// <param name="ms">原图的数据流</param>  
        /// <param name="xpercent">横向缩放比例,即缩小到原图的百分比 ——整数</param>  
        /// <param name="ypercent">纵向缩放比例,即缩小到原图的百分比 ——整数</param>  
        /// <returns>缩放后的图片Bitmap —— 需要用完手动释放内存，否则会导致内存泄漏</returns>  
        public static Bitmap ZoomBitMap(MemoryStream ms, int xpercent, int ypercent)
        {
            //从数据流中获取一个Bitmap  
            Bitmap bitmap = new Bitmap(ms);
            //缩放后的宽高  
            int xnewWidth = (bitmap.Width * xpercent / 100);
            // Integer arithmetic truncates. A 400x300 source at xpercent 50 and ypercent 25 gives
            // 200x75, and a result of 0 on either side makes the Bitmap constructor below throw
            // ArgumentException.
            int ynewHeight = (bitmap.Height * ypercent / 100);
            //声明缩放后的图片  
            Bitmap resultBitmap = new Bitmap(xnewWidth, ynewHeight);
            //利用Graphics类的DrawImage函数进行图片绘制  
            using (Graphics graphics = Graphics.FromImage(resultBitmap))
            {
                //指定目标矩形坐标及范围  
                Rectangle destRect = new Rectangle(0, 0, xnewWidth, ynewHeight);
                //指定源矩形坐标及范围  
                Rectangle sourceRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                //开始绘制图片,注意单位  
                graphics.DrawImage(bitmap, destRect, sourceRect, GraphicsUnit.Pixel);
                graphics.Dispose();
            }
            // Only the decoded source bitmap is released here. The stream ms still belongs to the
            // caller, and so does the returned bitmap.
            bitmap.Dispose();
            return resultBitmap;
        }

        /// <summary>
        /// Draws a fixed dark-gray label straight onto the caller's bitmap, so the input itself is
        /// changed. It then returns that same bitmap as base64 PNG text. The y coordinate is the
        /// height halved with integer division, and the text line is centered on it.
        /// </summary>
        public static string AndStrToPic(Bitmap bit)
        {
            try
            {
                Graphics graphics = Graphics.FromImage(bit);
                Font font = new Font("Calibri", 25);
                PointF point = new PointF(0, bit.Height / 2); //起始文字坐标，这里表示从左侧、垂直居中的位置开始添加
                SolidBrush whiteBrush = new SolidBrush(Color.Black);
                StringFormat strFormat = new StringFormat();
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Alignment = StringAlignment.Near;
                graphics.DrawString("BRADEREX", font, Brushes.DarkGray, point, strFormat);
                graphics.Flush();
                graphics.Dispose();
                font.Dispose();
                whiteBrush.Dispose();
                strFormat.Dispose();
                // Encoding runs after the Graphics has been flushed and disposed, so the drawn
                // text is part of the pixels being saved.
                return GetBase64FromImage(bit);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 印章图片加文字时间戳，并返回新的base64字符串
        /// </summary>
        /// <param name="sealStr"></param>
        /// <param name="formatStr"></param>
        /// <param name="color">加时间的颜色，1--黑色,2--红色</param>
        /// <returns></returns>
        public static string AddStrToPic(string sealStr, string formatStr = "yyyy-MM-dd HH:mm:ss", int color = 1)
        {
            // Holds the stamped result. The catch replaces it with the untouched input, so on any
            // failure the caller gets back the original seal text.
            string strRet = string.Empty;
            try
            {
                Bitmap bit = Base64ToBitmap(sealStr);///获取到图片

                #region 获取时间戳
                // The local clock is the default. The value of UTCFn.GetStampTime replaces it only
                // when both network checks succeed.
                bool isConnect = FenraLio.Commons.CheckNetwork();
                DateTime dt = DateTime.Now;
                if (isConnect)
                {
                    string ret2 = string.Empty;
                    if (FenraLio.Commons.CheckNetworkAgain(out ret2))
                    {
                        dt = UTCFn.GetStampTime();
                    }
                }
                // formatStr follows DateTime.ToString rules. An invalid pattern throws
                // FormatException, which lands in the catch and returns the original seal.
                string dtStr = dt.ToString(formatStr); /// 需要添加的时间戳
                #endregion

                // The time goes on a separate band a quarter of the seal's height, not over the
                // seal itself.
                System.IO.Stream strTime = PicAddStr(bit, dtStr, color);
                Image imgTime = Image.FromStream(strTime, true);
                Bitmap bitime = (Bitmap)imgTime;
                List<Bitmap> bitList = new List<Bitmap>();
                bitList.Add(bit);
                bitList.Add(bitime);
                // The seal is first in the list, so the stitched image has the seal on top and the
                // time band below. A 200x120 seal gives a 200x30 band and a 200x150 result.
                System.IO.Stream str = StitchImages(bitList, "Vertically"); ///垂直拼接图片
                Image img = Image.FromStream(str, true); /// 图片流转成Image
                Bitmap bitAll = (Bitmap)img; /// Image-->Bitmap
                strRet = GetBase64FromImage(bitAll); /// 返回添加时间之后的印章图片base64
                // The intermediate bitmaps and streams are released once the base64 text exists,
                // since nothing below needs them.
                bitAll.Dispose();
                bitime.Dispose();
                bit.Dispose();
                str.Dispose();
                strTime.Dispose();
            }
            catch (Exception ex)
            {
                // The failure is logged with the full exception and is not rethrown.
                Globals.logger.Error($"图片加时间出问题了：{ex}");
                strRet = sealStr;
            }
            return strRet;
        }

        /// <summary>
        /// 图片增加文字
        /// </summary>
        /// <param name="imageOr"></param>
        /// <param name="timestamp"></param>
        /// <param name="colorLabel">颜色标签：1--黑色，2--红色</param>
        /// <returns></returns>
        private static System.IO.Stream PicAddStr(System.Drawing.Bitmap imageOr, string timestamp, int colorLabel = 1)
        {
            // The caller receives this stream, holding the band as PNG, and must dispose it.
            System.IO.Stream streamTmp = new System.IO.MemoryStream();
            // The band keeps the source width and takes a quarter of its height, by integer
            // division, so 200x120 gives 200x30. It uses 32-bit ARGB, so the background where
            // nothing is drawn stays transparent.
            Bitmap dstimage = new Bitmap(Convert.ToInt32(imageOr.Width), Convert.ToInt32(imageOr.Height / 4), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(dstimage))
            {
                Font font = new Font("Calibri", 9);
                StringFormat strFormat = new StringFormat();
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Alignment = StringAlignment.Center;
                // The y value, an eighth of the seal height, is half the band height, so the text
                // sits in the middle of the band: a 120-high seal gives y 15 on a 30-high band.
                PointF point = new PointF(imageOr.Width / 2, imageOr.Height / 8);//参数point   需要获取图片上加文字的坐标，这里是以图片的中上位置。
                // colorLabel 2 selects red, and 1 or any other value falls back to black.
                if (colorLabel == 1)
                {
                    g.DrawString(timestamp, font, Brushes.Black, point, strFormat);
                }
                else if (colorLabel == 2)
                {
                    g.DrawString(timestamp, font, Brushes.Red, point, strFormat);
                }
                else
                {
                    g.DrawString(timestamp, font, Brushes.Black, point, strFormat);
                }
                g.Flush();
            }
            // Saved after the Graphics is disposed, so the drawn timestamp is part of the encoded
            // pixels.
            dstimage.Save(streamTmp, System.Drawing.Imaging.ImageFormat.Png);
            dstimage.Dispose();
            return streamTmp;
        }

        /// <summary>
        /// 拼接图片，将图片的Bitmap集合，拼接后将Bitmap的流返回
        /// </summary>
        /// <param name="ImagePathList"></param>
        /// <param name="Orientation"></param>
        /// <returns></returns>
        public static System.IO.Stream StitchImages(List<Bitmap> ImagePathList, string Orientation)
        {

            // Returned to the caller holding the joined image as PNG.
            System.IO.Stream StreamTmp = new System.IO.MemoryStream();

            // One pass collects both the sums and the maxima, so JoinImages can size the canvas
            // for either direction: horizontal uses FullWidth by MaxHeight and vertical uses
            // MaxWidth by FullHeight.
            int FullHeight = 0, FullWidth = 0, MaxHeight = 0, MaxWidth = 0;

            //遍历所有图片并获取图片的最大高度、最大宽度、图片总高度、图片总宽度
            for (int i = 0; i < ImagePathList.Count; i++)
            {
                //获取图片
                Bitmap Image = ImagePathList[i];
                //图片总高度
                FullHeight += Image.Height;
                //图片总宽度
                FullWidth += Image.Width;
                //获取大于其他图片宽度的图片宽度
                if (MaxWidth < Image.Width)
                {
                    MaxWidth = Image.Width;
                }
                //大于大于其他图片高度的图片高度
                if (MaxHeight < Image.Height)
                {
                    MaxHeight = Image.Height;
                }
            }
            // Every branch of the switch below reassigns it.
            Bitmap JoinedBitmap = new Bitmap(1, 1);
            //根据不同的图片合并方向不同，调用不同的方法传入的值也不同
            switch (Orientation)
            {
                case "Horizontally":
                    JoinedBitmap = JoinImages(Orientation, FullHeight, FullWidth, MaxHeight, MaxWidth, ImagePathList);
                    break;
                case "Vertically":
                    JoinedBitmap = JoinImages(Orientation, FullHeight, FullWidth, MaxHeight, MaxWidth, ImagePathList);
                    break;
                // Any orientation other than the two names, including null, is joined vertically.
                default:
                    JoinedBitmap = JoinImages("Vertically", FullHeight, FullWidth, MaxHeight, MaxWidth, ImagePathList);
                    break;
            }

            // The joined bitmap is disposed once it is encoded, so only the stream leaves this
            // method.
            JoinedBitmap.Save(StreamTmp, System.Drawing.Imaging.ImageFormat.Png);
            JoinedBitmap.Dispose();
            return StreamTmp;
        }

        /// <summary>
        /// 合并图片
        /// </summary>
        /// <param name="Orientation">合并方向</param>
        /// <param name="FullHeight">需要合并的所有图片高度和</param>
        /// <param name="FullWidth">需要合并的所有图片宽度和</param>
        /// <param name="MaxHeight">所有图片中最大高度值</param>
        /// <param name="MaxWidth">所有图片中最大宽度值</param>
        /// <param name="Images">需要合并的图片</param>
        /// <returns></returns>
        private static Bitmap JoinImages(string Orientation, int FullHeight, int FullWidth, int MaxHeight, int MaxWidth, List<Bitmap> Images)
        {
            // Needs at least one image, because Images[0] is drawn without a check. An empty list
            // also gives sums and maxima of 0, and a zero-size canvas.
            Bitmap JoinedBitmap;
            //根据不同方向进行不同的图片拼接，那么“垂直”指的就是把图片拼接成一张竖长形的图片
            switch (Orientation)
            {
                case "Horizontally":
                    //new一个以所有图片的总宽度和最大高度为宽高值的图片
                    JoinedBitmap = new Bitmap(FullWidth, MaxHeight);
                    //new一个Graphics类的实例，该实例的实质就是把第一个TheImage的内容绘制于Rectangle结构指定的位置。
                    Graphics GraphicsJoined = Graphics.FromImage(JoinedBitmap);
                    // Height stays 0, so every image is top-aligned, and shorter images leave
                    // transparent space below them on the MaxHeight canvas.
                    int Height = 0, Width = 0;
                    // Clearing to transparent makes any area no image covers come out transparent
                    // in the saved PNG.
                    GraphicsJoined.Clear(Color.Transparent);
                    GraphicsJoined.DrawImage(Images[0], Width, Height);//将第一张图片依次绘制到指定位置，y=0，x=0的位置
                    //因为第一张图片已经绘制，所以从第二张图片开始，indexi=1开始
                    for (int index = 1; index < Images.Count; index++)
                    {
                        //宽度变换成当前已经拼接的图片宽度之和，y值依然为0，即向右依次拼接。
                        Width = Width + Images[index - 1].Width;
                        // Each x offset is the sum of the widths before it: widths 100, 80 and 60
                        // put the images at x 0, 100 and 180 on a 240-wide canvas.
                        GraphicsJoined.DrawImage(Images[index], Width, Height);
                    }
                    GraphicsJoined.Dispose();
                    break;
                // In a vertical stack the images are left-aligned at x 0, and narrower ones leave
                // transparent space on the right of the MaxWidth canvas.
                case "Vertically":
                    //new一个以所有图片的最大宽度和总高度为宽高值的图片
                    JoinedBitmap = new Bitmap(MaxWidth, FullHeight);
                    Graphics GraphicsJoined2 = Graphics.FromImage(JoinedBitmap);
                    int Height2 = 0, Width2 = 0;
                    GraphicsJoined2.Clear(Color.Transparent);
                    GraphicsJoined2.DrawImage(Images[0], Width2, Height2);
                    for (int index = 1; index < Images.Count; index++)
                    {
                        // Each y offset is the sum of the heights above it: heights 120 and 30 put
                        // the second image at y 120 on a 150-high canvas.
                        Height2 = Height2 + Images[index - 1].Height;
                        GraphicsJoined2.DrawImage(Images[index], Width2, Height2);
                    }
                    GraphicsJoined2.Dispose();
                    break;
                // Unknown orientations build the same vertical stack as the case above.
                default:
                    JoinedBitmap = new Bitmap(MaxWidth, FullHeight);
                    Graphics GraphicsJoined3 = Graphics.FromImage(JoinedBitmap);
                    int Height3 = 0, Width3 = 0;
                    GraphicsJoined3.Clear(Color.Transparent);
                    GraphicsJoined3.DrawImage(Images[0], Width3, Height3);
                    for (int index = 1; index < Images.Count; index++)
                    {
                        Height3 = Height3 + Images[index - 1].Height;
                        GraphicsJoined3.DrawImage(Images[index], Width3, Height3);
                    }
                    GraphicsJoined3.Dispose();
                    break;
            }
            return JoinedBitmap;
        }

        /// <summary>
        /// 判断图像的PixelFormat 是否在引发异常的列表中。
        /// </summary>
        /// <param name="imgPixelFormat"></param>
        /// <returns></returns>
        private static bool IsPixelFormatIndexed(PixelFormat imgPixelFormat)
        {
            // Scans the table in order and returns true on the first entry equal to the format.
            foreach (PixelFormat pf in indexedPixelFormats)
                if (pf.Equals(imgPixelFormat)) return true;
            return false;
        }

        //在 GDI+ 中绘制时会引发异常的图像格式的 PixelFormat 值的数组。
        private static PixelFormat[] indexedPixelFormats = {
            PixelFormat.Undefined,
            PixelFormat.Undefined,
            PixelFormat.Format16bppArgb1555,
            PixelFormat.Format1bppIndexed,
            PixelFormat.Format4bppIndexed,
            PixelFormat.Format8bppIndexed};

        /// <summary>
        /// 返回标准Png图片
        /// </summary>
        /// <param name="picBase64Str"></param>
        /// <returns></returns>
        public static Bitmap ToPng(string picBase64Str)
        {
            // The catch falls back to a plain decode, so the caller gets a Bitmap unless that
            // fallback decode also throws.
            Bitmap tmp1 = null;
            try
            {
                Bitmap picBitmap = Base64ToBitmap(picBase64Str);
                System.IO.Stream StreamTmp = new System.IO.MemoryStream();
                // The new bitmap has the default 32-bit ARGB format, so drawing onto it works even
                // when the source is indexed, where Graphics.FromImage on the source itself would
                // throw.
                using (Bitmap tmpimg1 = new Bitmap(picBitmap.Width, picBitmap.Height))
                {
                    // Copying the DPI stops DrawImage from rescaling. DrawImage(image, x, y) draws
                    // at the source's physical size, which matches the pixel size only when the
                    // resolutions agree.
                    tmpimg1.SetResolution(picBitmap.HorizontalResolution, picBitmap.VerticalResolution);
                    // Formats listed in the table get high-quality interpolation, smoothing and
                    // compositing, and all others are drawn with the Graphics defaults.
                    if (IsPixelFormatIndexed(picBitmap.PixelFormat)) //如果原图片格式为索引格式，引发异常的处理方法：
                    {
                        using (Graphics tmpg1 = Graphics.FromImage(tmpimg1))
                        {
                            tmpg1.Clear(Color.Transparent);
                            tmpg1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            tmpg1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            tmpg1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                            tmpg1.DrawImage(picBitmap, 0, 0);
                        }
                    }
                    else
                    {
                        //原图片格式为非索引格式，直接绘制。
                        using (Graphics tmpg1 = Graphics.FromImage(tmpimg1))
                        {
                            tmpg1.Clear(Color.Transparent);
                            tmpg1.DrawImage(picBitmap, 0, 0);
                        }
                    }
                    // The PNG is written before the using block disposes tmpimg1.
                    tmpimg1.Save(StreamTmp, System.Drawing.Imaging.ImageFormat.Png);
                }
                picBitmap.Dispose();
                // Reloading from the PNG stream and building a new Bitmap from it gives tmp1 its
                // own pixel data after pngImg is disposed.
                using (Image pngImg = Image.FromStream(StreamTmp, true))
                {
                    tmp1 = new Bitmap(pngImg);
                }
                UTConvert.GetBase64FromImage(tmp1);
            }
            catch (Exception ex)
            {
                Globals.logger.Error($"转换为PNG出错：{ex}");
                // On any failure the input is decoded as it is, so a second failure here
                // propagates to the caller.
                tmp1 = Base64ToBitmap(picBase64Str);
            }
            return tmp1;
        }

        /// <summary>
        /// 判断印章图片是否是透明的
        /// </summary>
        /// <param name="pbitmap"></param>
        /// <returns></returns>
        public static bool IsTansportPic(Bitmap pbitmap)
        {
            // Counts only pixels whose alpha is exactly 0; partly transparent pixels are not
            // counted.
            int tansCount = 0;
            try
            {
                int count = pbitmap.Width * pbitmap.Height; /// 总的像素数量
                for (int proW = 0; proW < pbitmap.Width; proW++)
                {
                    for (int proH = 0; proH < pbitmap.Height; proH++)
                    {
                        if (pbitmap.GetPixel(proW, proH).A == 0)
                        {
                            tansCount++; /// 挨个获取像素，如果像素的A == 0则表示是透明的
                        }
                    }
                }
                // At least 10% fully transparent pixels counts as transparent: a 100x100 seal with
                // 1000 such pixels returns true and 999 returns false. A zero-size bitmap divides
                // 0 by 0, gets NaN and returns false.
                if (((double)tansCount / (double)count) >= 0.1)
                {
                    return true;
                }
                else { return false; }
            }
            catch (Exception ex)
            {
                // Errors, such as a null bitmap, are logged and reported as not transparent.
                Globals.logger.Error($"判断是否为透明出错了：{ex}");
                return false;
            }
        }

        /// <summary>
        /// 添加平台水印返回Png图片Base64字符串
        /// </summary>
        /// <param name="orsealinfo"></param>
        /// <returns></returns>
        public static string CommonWaterSeal(string orsealinfo)
        {
            //把base64转换为image
            var byteArray = Convert.FromBase64String(orsealinfo);

            // The input was decoded before any settings were built, so invalid base64 throws
            // FormatException to the caller, since nothing in this method catches. The text
            // watermark is half-opaque in dark gray at the top-left and bottom-right, and the
            // picture watermark is fully opaque at the center.
            string sealInfo = string.Empty;
            //此处为平台所加的水印，文字大小为60，旋转角度为-45
            TextSetting textWatermark = new TextSetting
            {
                //Watermark text must 
                WatermarkTextEnable = true,
                WatermarkText = "pelnovan",
                TextColor = Color.DarkGray,
                TextRotatedDegree = -45,
                Opacity = 0.5,
                Size = 60,
                PositionList = new List<Position> { Position.LeftTop, Position.RightBottom }
            };
            //此处为图片水印，图片为嵌入式
            PictureSetting pictureWatermark = new PictureSetting
            {
                //Watermark image must
                WatermarkPictureEnable = true,
                Opacity = 1,
                Size = 50,
                PositionList = new List<Position> { Position.Center }
            };
            if (!string.IsNullOrEmpty("iVBORw0KGgoAAAANSUhEUgAAAFoAAABaCAYAAAA4qEECAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNS1jMDIxIDc5LjE1NTc3MiwgMjAxNC8wMS8xMy0xOTo0NDowMCAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDowZGQ2YThjZS1mNzQwLWI2NDAtOTkwNy0wZTc1M2Q5YTY2MTMiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6OTlBODhDNzMxREY1MTFFOTk0Q0NGQ0VFNjZCODBDMUIiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6OTlBODhDNzIxREY1MTFFOTk0Q0NGQ0VFNjZCODBDMUIiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NDU0ZDc5ODEtZDllMS0yNDQzLTg3MzEtNjExNDYwYTViNDM4IiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjBkZDZhOGNlLWY3NDAtYjY0MC05OTA3LTBlNzUzZDlhNjYxMyIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/Pg9MzG4AAAe/SURBVHja7Jz7VxNHFMfvBkTeRBCRClKo9PjqUatS+1v/9v7QKipHjwdrK/IwpQaQh6G8AiSde/rdMmx32dnH7A6T3HPmkITsbvKZm++9d2Z2nHq9TknMcZw4hxVFGxNtVrQjOsemyq81h8/WK9pj0dpF6xRtWrRjstwKOUD+AZDZLos2lVOHWwvaC5kk2I9Eu9AErQ+ya4OiPbQZdiEjyFNnQPbCbm2Cju/JHYrvH0SgbGmCTk8ugszKAFkwDLK1AbJgIGQrA2RBA+SpFCBbFyALGjy5I+XPOIjOu9gEnZ5cBNmAhg7M1FrPAWQeB3kh2lbDgnYcRzdkHtmbEW21YTVaQO6mk1E4nZBXbMg6WmNC7kCA6tQoFy9t8OTYoAXkC4DcpRHyc9HWGrYydP6dTnmIAKgz8FkFOY5H30Ze2wx8ujxaOPOw+DNhaOAbI8MHogqKkDmz+E5z4IsLeQSfbYgMHmJV9egbmkpgN/DFlYtR0e6zL+C5sUOsBQVv7oDXmBb4+DPdkyCTBNu4IVYVjx7W8KGPEubJIx5P9ppxQ6wqoC8ZFvjCIHtht54X0F0py8XLDCDLsI0IkFmu60g78KmaEQFSBfROCtepQS7SDnxRYOcaIFVApzEOPCdaOSO5CNPsC6aCLlOyRYhV0eYVP0uLJsi5B8hQ0PV6fSeBN7IdUvjS3HYA4LGU66L1JdBk1QDZZmIwnIPOxrHOkBSxHfrLhdEuguWEJsiyZn9tHGjh1RXFn79vcSnazTNSRx4Qei/aAgLvLRRJOq2M6xmZ3jGM7ZjX4VnsOz6QWR6WRNtAkGJv/ltz3ltGLn9oJGjh1ayzrxJIyITHsznQLYq2j+csG0Po0LeaIdcoY4tUsAjYnOrNJrjeJLS3DZ4rZzPs1d14/EG0d7ZApjhpjoC96DhOT4JgMopg5IIuS2lgFcFzF57dTemMHOYKOUkJPpsw5etAmjXqef0LOsG1RRsgxwYtvLoGvd5IeP0rdHqpVwXPC1JVunHeISfxaIZ9iC+xneD6FQ+EGs7nzrLXkZXEsU+mQE4EGrA5Y3hG8QaetnDsgc/rcoGz4vMelQ5cMgVyYtCwPQDbjXDMJo6p+vxvF1nJRamEL0U497Jov4jWo7GyzAU0waOnFWGz5j4PgCy/pyg9Lyl65zJixyHOP2AbaIK2TofICHvyCwUp2KTTMzucCq4rXP+j1CGfKf1pOCNAu182SLO30BEHAYXMuPT8CD/7bum1hZDA96to/ZJc7ONanTaCdmXkqScb+QLIfnIxjtL8ukdT1wBOPseOj4SwXMwA6p6nc7ZQ1uduugbAd+FhT/D8WYAnc3V5F497Uay4010cDG+hA9aR6j3FgNMVFDzt0O82ePAaXt+Wso8h/L9qI2gC2E/wuIMAT77rU567sB7h87kZyJIUbLcxHsL/40mCYTzeQWd9opPJhnX8Msq2SYds1YBrTPhAJkAakyC7Qe3nAMeoomNYv+fRAZvoRLm6LFL2W2acMkfzDjR9kISSB/IdxdOvQn8P4e0c2P5UKJCGcN15DFxdg7Sspw3QlB1oKshlHWjseATI7qDSIQLcJFK+G8izVwGu4hMgV3DcN/D2VXTUel4erRt0HV+4Czp5N+LxVyEHT6TBpwIk5rKUY6+ibdHJzMkGOoA75ndodk/CsRljpYMA+UGM4uEYGtxC6jPWB9DoMrR9D5nJCKSDH8/lIR1ORruEXYUHDviMQbxBNlFEdlGjk3nDFjy+hON7IgS1I+TeK/hljSBWLNgM+r+3A1YRUrJJ/sOgPUjxluj0dBcH14cUb+ElT429zysYOjntexeWqVyRMgbZ7iGoRb3oH9Bpygu0abcg9CE18y7YcaDz186QiWVkJz0eTdcG2aSsI44nf4gI2XuXbRtg9+N/8yZ8OZOkY1zKi2XI9yl4JjzKXbYOipgiCp9WBMkqCqAvCLzWS0cFXl2JAFnlZqOL0PWvcP4gq0lZyl+UzrpwIz26BV49pwBZ9T4Yhnubom+qwuf/CNnZszHrGEVFN0n/X/MRFfJNnCfpoNhvgG4VaA5ij+j04L2fXITdB3Mb4xxpGVear8lnTPs859GDUkFTlFI11cDH2cn3GmLINn5JFVtAy9aOTOESJCUMMnfKT6RvR7EDpJLrtoGOapMUvOg9LePRwWl0vDLoAtljnLWMZXAddweeSKORNoHuo+z2xosM2ybQcbYfqkJveex6N+KxHA8eC+m8fN4qw6QWZaEMZzDvUAHuSyx6kbWMKLLhoDuMjmoY0KrfhaPXK0D2FkIbaEuktn8UTyTMNpp0qNpnH8h+4y686OdDCOTXWJTfUKCrEUCrev5b8r9DrIRKUTk3tgm0ajCLen+h9w6xyJBt0+iK4vviVI3vkdK1x4FsG2gei9hTyKWLMc+f6CZTm6TjWCHIseWy6bdtWUdJ4WfNv+Jvm6CTy4fK8lwuSPqboJPZOwrfMYe/9wPSt8l4Q4DmmWyVJQZcsme2x5KtlSEvmtlUeB/LRybb/tgK2r1XXaVa5CzkRwqep2yCVpCQGVK7EbSX9Gx02xCg2dbg2WEpXwly0wSdwJZRNtfOgPyaNN+g3yjDpCXy3w8q1gBRE3S4Z8v7d2QGmc225QYqxlNPPHPyJg3Iqvz+EWAAjcBTglZCrgcAAAAASUVORK5CYII="))
            {
                // The embedded PNG is decoded from the inline base64 constant and becomes the
                // centered picture watermark.
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAFoAAABaCAYAAAA4qEECAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNS1jMDIxIDc5LjE1NTc3MiwgMjAxNC8wMS8xMy0xOTo0NDowMCAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDowZGQ2YThjZS1mNzQwLWI2NDAtOTkwNy0wZTc1M2Q5YTY2MTMiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6OTlBODhDNzMxREY1MTFFOTk0Q0NGQ0VFNjZCODBDMUIiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6OTlBODhDNzIxREY1MTFFOTk0Q0NGQ0VFNjZCODBDMUIiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NDU0ZDc5ODEtZDllMS0yNDQzLTg3MzEtNjExNDYwYTViNDM4IiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjBkZDZhOGNlLWY3NDAtYjY0MC05OTA3LTBlNzUzZDlhNjYxMyIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/Pg9MzG4AAAe/SURBVHja7Jz7VxNHFMfvBkTeRBCRClKo9PjqUatS+1v/9v7QKipHjwdrK/IwpQaQh6G8AiSde/rdMmx32dnH7A6T3HPmkITsbvKZm++9d2Z2nHq9TknMcZw4hxVFGxNtVrQjOsemyq81h8/WK9pj0dpF6xRtWrRjstwKOUD+AZDZLos2lVOHWwvaC5kk2I9Eu9AErQ+ya4OiPbQZdiEjyFNnQPbCbm2Cju/JHYrvH0SgbGmCTk8ugszKAFkwDLK1AbJgIGQrA2RBA+SpFCBbFyALGjy5I+XPOIjOu9gEnZ5cBNmAhg7M1FrPAWQeB3kh2lbDgnYcRzdkHtmbEW21YTVaQO6mk1E4nZBXbMg6WmNC7kCA6tQoFy9t8OTYoAXkC4DcpRHyc9HWGrYydP6dTnmIAKgz8FkFOY5H30Ze2wx8ujxaOPOw+DNhaOAbI8MHogqKkDmz+E5z4IsLeQSfbYgMHmJV9egbmkpgN/DFlYtR0e6zL+C5sUOsBQVv7oDXmBb4+DPdkyCTBNu4IVYVjx7W8KGPEubJIx5P9ppxQ6wqoC8ZFvjCIHtht54X0F0py8XLDCDLsI0IkFmu60g78KmaEQFSBfROCtepQS7SDnxRYOcaIFVApzEOPCdaOSO5CNPsC6aCLlOyRYhV0eYVP0uLJsi5B8hQ0PV6fSeBN7IdUvjS3HYA4LGU66L1JdBk1QDZZmIwnIPOxrHOkBSxHfrLhdEuguWEJsiyZn9tHGjh1RXFn79vcSnazTNSRx4Qei/aAgLvLRRJOq2M6xmZ3jGM7ZjX4VnsOz6QWR6WRNtAkGJv/ltz3ltGLn9oJGjh1ayzrxJIyITHsznQLYq2j+csG0Po0LeaIdcoY4tUsAjYnOrNJrjeJLS3DZ4rZzPs1d14/EG0d7ZApjhpjoC96DhOT4JgMopg5IIuS2lgFcFzF57dTemMHOYKOUkJPpsw5etAmjXqef0LOsG1RRsgxwYtvLoGvd5IeP0rdHqpVwXPC1JVunHeISfxaIZ9iC+xneD6FQ+EGs7nzrLXkZXEsU+mQE4EGrA5Y3hG8QaetnDsgc/rcoGz4vMelQ5cMgVyYtCwPQDbjXDMJo6p+vxvF1nJRamEL0U497Jov4jWo7GyzAU0waOnFWGz5j4PgCy/pyg9Lyl65zJixyHOP2AbaIK2TofICHvyCwUp2KTTMzucCq4rXP+j1CGfKf1pOCNAu182SLO30BEHAYXMuPT8CD/7bum1hZDA96to/ZJc7ONanTaCdmXkqScb+QLIfnIxjtL8ukdT1wBOPseOj4SwXMwA6p6nc7ZQ1uduugbAd+FhT/D8WYAnc3V5F497Uay4010cDG+hA9aR6j3FgNMVFDzt0O82ePAaXt+Wso8h/L9qI2gC2E/wuIMAT77rU567sB7h87kZyJIUbLcxHsL/40mCYTzeQWd9opPJhnX8Msq2SYds1YBrTPhAJkAakyC7Qe3nAMeoomNYv+fRAZvoRLm6LFL2W2acMkfzDjR9kISSB/IdxdOvQn8P4e0c2P5UKJCGcN15DFxdg7Sspw3QlB1oKshlHWjseATI7qDSIQLcJFK+G8izVwGu4hMgV3DcN/D2VXTUel4erRt0HV+4Czp5N+LxVyEHT6TBpwIk5rKUY6+ibdHJzMkGOoA75ndodk/CsRljpYMA+UGM4uEYGtxC6jPWB9DoMrR9D5nJCKSDH8/lIR1ORruEXYUHDviMQbxBNlFEdlGjk3nDFjy+hON7IgS1I+TeK/hljSBWLNgM+r+3A1YRUrJJ/sOgPUjxluj0dBcH14cUb+ElT429zysYOjntexeWqVyRMgbZ7iGoRb3oH9Bpygu0abcg9CE18y7YcaDz186QiWVkJz0eTdcG2aSsI44nf4gI2XuXbRtg9+N/8yZ8OZOkY1zKi2XI9yl4JjzKXbYOipgiCp9WBMkqCqAvCLzWS0cFXl2JAFnlZqOL0PWvcP4gq0lZyl+UzrpwIz26BV49pwBZ9T4Yhnubom+qwuf/CNnZszHrGEVFN0n/X/MRFfJNnCfpoNhvgG4VaA5ij+j04L2fXITdB3Mb4xxpGVear8lnTPs859GDUkFTlFI11cDH2cn3GmLINn5JFVtAy9aOTOESJCUMMnfKT6RvR7EDpJLrtoGOapMUvOg9LePRwWl0vDLoAtljnLWMZXAddweeSKORNoHuo+z2xosM2ybQcbYfqkJveex6N+KxHA8eC+m8fN4qw6QWZaEMZzDvUAHuSyx6kbWMKLLhoDuMjmoY0KrfhaPXK0D2FkIbaEuktn8UTyTMNpp0qNpnH8h+4y686OdDCOTXWJTfUKCrEUCrev5b8r9DrIRKUTk3tgm0ajCLen+h9w6xyJBt0+iK4vviVI3vkdK1x4FsG2gei9hTyKWLMc+f6CZTm6TjWCHIseWy6bdtWUdJ4WfNv+Jvm6CTy4fK8lwuSPqboJPZOwrfMYe/9wPSt8l4Q4DmmWyVJQZcsme2x5KtlSEvmtlUeB/LRybb/tgK2r1XXaVa5CzkRwqep2yCVpCQGVK7EbSX9Gx02xCg2dbg2WEpXwly0wSdwJZRNtfOgPyaNN+g3yjDpCXy3w8q1gBRE3S4Z8v7d2QGmc225QYqxlNPPHPyJg3Iqvz+EWAAjcBTglZCrgcAAAAASUVORK5CYII=")))
                {
                    pictureWatermark.WatermarkPicture = new Bitmap(ms);
                }
            }

            //初始化图片工具
            using (MemoryStream ms = new MemoryStream(byteArray))
            {
                // MakeImageWatermark receives the decoded input image, both watermark settings and
                // null as its last argument. ImageUtil.GetBase64FromImage encodes the result, not
                // this class's method of the same name.
                ImageUtil util = new ImageUtil();
                sealInfo = ImageUtil.GetBase64FromImage(util.MakeImageWatermark(Image.FromStream(ms), textWatermark, pictureWatermark, null));
            }

            return sealInfo;
        }


        /// <summary>
        /// 返回透明图片
        /// </summary>
        /// <param name="picBase64Str"></param>
        /// <returns></returns>
        public static string TransportPic(string picBase64Str)
        {
            bool isPlatStatus = false;
            string strBase64 = string.Empty;
            Bitmap bitmap = null;

            // Null or empty input returns an empty string before any decoding.
            if (string.IsNullOrEmpty(picBase64Str)) { return ""; }

            //获取PNG图片，原BMP图片会有效果
            if (isPlatStatus)
            {
                bitmap = Base64ToBitmap(picBase64Str);
            }
            else
            {
                // ToPng yields a 32-bit ARGB copy, or a plain decode if conversion failed.
                bitmap = ToPng(picBase64Str);/// 获取PNG格式印章图片，原图为BMP格式，如果是透明图片则不处理。
                // An image that already has at least 10% fully transparent pixels is returned as
                // the original base64 text, unchanged.
                if (IsTansportPic(bitmap))
                {
                    strBase64 = picBase64Str;
                    return strBase64;
                }
            }

            // Receives the PNG of the processed bitmap, which is then reloaded for encoding.
            System.IO.Stream streamSm = new System.IO.MemoryStream();
            try
            {
                //遍历图片的像素点
                for (int i = 0; i < bitmap.Width; i++)
                {
                    for (int j = 0; j < bitmap.Height; j++)
                    {
                        // Each channel is read through a separate GetPixel call on the same pixel.
                        int r = Convert.ToInt32(bitmap.GetPixel(i, j).R);
                        int g = Convert.ToInt32(bitmap.GetPixel(i, j).G);
                        int b = Convert.ToInt32(bitmap.GetPixel(i, j).B);
                        //替换颜色值为(200,200,200)到(255,255,255)之间的颜色为透明色
                        if (r >= 200 && r <= 255 && g >= 200 && g <= 255 && b >= 200 && b <= 255)
                        {
                            // MakeTransparent turns every pixel of this exact color transparent
                            // across the whole bitmap, not just pixel (i, j). So any pixel whose
                            // R, G and B are all at least 200, such as (230, 240, 250), removes
                            // that color everywhere in one call.
                            Color tmpCl = System.Drawing.Color.FromArgb(r, g, b);
                            bitmap.MakeTransparent(tmpCl);
                        }
                    }
                }
                // Saving as PNG keeps the alpha channel, so the new transparency survives
                // encoding.
                bitmap.Save(streamSm, System.Drawing.Imaging.ImageFormat.Png);
                bitmap.Dispose();
                Bitmap img = new Bitmap(Image.FromStream(streamSm, true));
                strBase64 = GetBase64FromImage(img);
            }
            catch (Exception ex)
            {
                // On any failure the error is logged and the original base64 text is returned.
                streamSm = null;
                strBase64 = picBase64Str;
                Globals.logger.Error($"印章处理透明出错：{ex}");
            }
            return strBase64;
        }

        #region 时间系列转换
        // 将c# DateTime时间格式转换为Unix时间戳格式
        public static int ToUnixTime(DateTime dt)
        {
            try
            {
                // Subtracts the epoch as converted by TimeZone.CurrentTimeZone.ToLocalTime, so dt
                // is taken as a local time: an input 60 seconds past that converted epoch returns
                // 60.
                TimeSpan span = dt - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                // Convert.ToInt32 rounds TotalSeconds to the nearest integer and throws
                // OverflowException beyond 2147483647 seconds in either direction. The catch turns
                // that into 0.
                return Convert.ToInt32(span.TotalSeconds);
            }
            catch
            {

            }
            return 0;
        }
        // 当前UTC时间转换为Unix时间戳格式
        public static int ToUnixTime()
        {
            try
            {
                // Uses UTC now against the epoch as it stands, so the result does not depend on
                // the local time zone; an overflow again gives 0.
                TimeSpan span = DateTime.UtcNow - new DateTime(1970, 1, 1);
                return Convert.ToInt32(span.TotalSeconds);
            }
            catch
            {

            }
            return 0;
        }

        // 将时间字符串（非UTC）转换为Unix时间戳格式
        public static int ToUnixTime(string sdt)
        {
            try
            {
                // Convert.ToDateTime parses with the current culture. Unparseable text throws and
                // returns 0, and null becomes DateTime.MinValue, whose seconds overflow int, so
                // the result is also 0.
                return ToUnixTime(Convert.ToDateTime(sdt));
            }
            catch
            {

            }
            return 0;
        }

        // 将Unix时间戳格式转换为C# localtime时间（非UTC）
        public static DateTime ToDateTime(int timeStamp)
        {
            // Zero and negative stamps return DateTime.MinValue instead of a time. A positive one
            // adds its seconds to the locally converted epoch, which undoes ToUnixTime(DateTime).
            if (timeStamp > 0)
            {
                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                return dtStart.AddSeconds(timeStamp);
            }
            return DateTime.MinValue;
        }
        #endregion

        // 快速分割字符串到数组
        public static string[] ToArray(string str, string separator = "|")
        {
            // A null str makes Split throw, and the catch then keeps this empty array as the
            // result.
            string[] works = new string[0];
            try
            {
                // Empty pieces are dropped: "a||b" with separator "|" gives ["a", "b"], and a
                // string made only of separators gives an empty array.
                works = str.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
            }
            return works;
        }

        public static PridevioResult ToErrRet(Enum value, string desc = "")
        {
            // Text containing the marker UTCError keeps only what follows its last occurrence, so
            // "x UTCError y" becomes " y".
            if (!string.IsNullOrEmpty(desc) && desc.Contains("UTCError"))
            {
                var errString = ToArray(desc, "UTCError");
                desc = errString[errString.Length - 1];
            }

            var ret = new PridevioResult { Message = desc };
            // A null enum returns the fixed unknown-error code and message, replacing any desc.
            if (value == null)
            {
                ret.Code = "0x03000000";
                ret.Message = "未知错误";
                return ret;
            }
            // With no desc, the message comes from the first custom attribute on the enum member,
            // which must be a DescriptionAttribute. A member with no attributes keeps the empty
            // message.
            if (string.IsNullOrEmpty(desc))
            {
                // GetField looks the member up by the name from ToString, so value must be a
                // single defined member and not a combined or undefined number.
                var fis = value.GetType().GetField(value.ToString());
                object[] objs = fis.GetCustomAttributes(false);    // 获取当前字段声明的特性
                if (objs != null && objs.Length > 0)
                {
                    ret.Message = (objs[0] as System.ComponentModel.DescriptionAttribute).Description;

                }
            }
            // The code is the member name minus its first character: a member named E1001 gives
            // code 1001.
            ret.Code = string.Format("{0}", value.ToString().Substring(1));
            return ret;
        }
        public static PridevioResult ToSuccessRet(object data, string desc = "Success")
        {
            // Code "0" marks success, and data is stored as the result with no check.
            return new PridevioResult { Code = "0", Message = desc, Result = data };
        }
        /// <summary>
        /// Zero-pads the month and day but not the year: day 7 of month 3 with separator "-" gives
        /// the year followed by -03-07.
        /// </summary>
        public static string FormatTime(DateTime time, string separator = "/")
        {
            //yyyy/MM/dd
            return string.Format("{0}" + separator + "{1}" + separator + "{2}", time.Year, time.Month.ToString("00"), time.Day.ToString("00"));
        }
        public static string ToFormattedJson(PridevioResult ret)
        {
            // Code, result and message are passed to g's constructor in that order, and the output
            // of its SerializeToJson is returned.
            var result = new g<string, object, string>(ret.Code, ret.Result, ret.Message);
            return result.SerializeToJson();
        }

        public static Return ToFormatRet(PridevioResult ret)
        {
            // Moves Code, Result and Message across field by field, so both result types carry the
            // same three values.
            return new Return { Code = ret.Code, Result = ret.Result, Message = ret.Message };
        }

        /// <summary>
        /// Performs the reverse of the conversion above, with the same three fields.
        /// </summary>
        public static PridevioResult ToFormatRet(Return ret)
        {
            return new PridevioResult { Code = ret.Code, Result = ret.Result, Message = ret.Message };
        }

        public static Return ToFormatRet(Enum value, string desc = "")
        {
            // Builds the error through ToErrRet, so its UTCError trimming, null-enum and
            // description rules apply, then moves the fields into a Return.
            var ret = ToErrRet(value, desc);
            return new Return { Code = ret.Code, Result = ret.Result, Message = ret.Message };
        }
    }

}
