using Aspose.Words;
using Aspose.Words.Tables;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Comm.Library.AsposeHelper
{
    /// <summary>
    /// 书签替换为图片、清理书签、图片缩放（ReplaceMark 及保证金、订单凭证等调用）
    /// </summary>
    public static partial class AsposeHelper
    {
        /// <summary>
        /// 用图片替换书签内容：书签清空，图片依次插入书签处（缩放到页面宽高内）
        /// </summary>
        /// <param name="mark">书签</param>
        /// <param name="builder">文档构建器</param>
        /// <param name="doc">文档</param>
        /// <param name="imageFiles">图片文件</param>
        public static void ReplaceMarkToImage(Bookmark mark, DocumentBuilder builder, Document doc, List<string> imageFiles)
        {
            InsertImagesAtMark(mark, builder, imageFiles, 540, 800, true);
        }

        /// <summary>
        /// 用证件（二维码）图片替换书签内容：图片缩小后在书签处并排插入
        /// </summary>
        /// <param name="mark">书签</param>
        /// <param name="builder">文档构建器</param>
        /// <param name="doc">文档</param>
        /// <param name="imageFiles">图片文件</param>
        public static void ReplaceMarkToIDCard(Bookmark mark, DocumentBuilder builder, Document doc, List<string> imageFiles)
        {
            InsertImagesAtMark(mark, builder, imageFiles, 260, 170, false);
        }

        private static void InsertImagesAtMark(Bookmark mark, DocumentBuilder builder, List<string> imageFiles, int width, int height, bool newLine)
        {
            mark.Text = "";
            builder.MoveTo(mark.BookmarkEnd);
            foreach (string file in imageFiles)
            {
                if (!File.Exists(file))
                {
                    continue;
                }
                Image image = ZoomPicture(Image.FromFile(file), width, height);
                if (image != null)
                {
                    builder.InsertImage(image);
                    if (newLine)
                    {
                        builder.Writeln();
                    }
                    else
                    {
                        builder.Write(" ");
                    }
                }
            }
        }

        /// <summary>
        /// 清除常规表格中没有替换内容的书签（保留表格内容）
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="dict">替换内容，键为书签名</param>
        public static void ClearGeneralTableBookMarkAncestor(Document doc, Dictionary<string, string[]> dict)
        {
            foreach (Bookmark mark in doc.Range.Bookmarks.Cast<Bookmark>().ToList())
            {
                if (!dict.ContainsKey(mark.Name) && mark.BookmarkStart.GetAncestor(NodeType.Table) != null)
                {
                    mark.Remove();
                }
            }
        }

        /// <summary>
        /// 改变图片大小
        /// </summary>
        /// <param name="TargetWidth"></param>
        /// <param name="TargetHeight"></param>
        /// <returns></returns>
        public static Image ZoomPicture(Image SourceImage, int TargetWidth, int TargetHeight)
        {
            try
            {
                ImageFormat Format = SourceImage.RawFormat;

                System.Drawing.Bitmap Bmp = new Bitmap(TargetWidth, TargetHeight);
                Graphics Gp = System.Drawing.Graphics.FromImage(Bmp);
                Gp.Clear(Color.White);
                int IntWidth;
                int IntHeight;

                if (SourceImage.Width > TargetWidth &&
                    !(SourceImage.Height > TargetHeight))
                {
                    IntWidth = TargetWidth;
                    IntHeight = (IntWidth * SourceImage.Height) / SourceImage.Width;
                }
                else
                {
                    if (SourceImage.Width <= TargetWidth &&
                        SourceImage.Height > TargetHeight)
                    {
                        IntHeight = TargetHeight;
                        IntWidth = (IntHeight * SourceImage.Width) / SourceImage.Height;
                    }
                    else
                    {
                        if (SourceImage.Width <= TargetWidth &&
                            !(SourceImage.Height > TargetHeight))
                        {
                            IntHeight = SourceImage.Height;
                            IntWidth = SourceImage.Width;
                        }
                        else
                        {
                            IntWidth = TargetWidth;
                            IntHeight = (IntWidth * SourceImage.Height) / SourceImage.Width;
                            if (IntHeight > TargetHeight)
                            {
                                //高度大于限制高度时,以高度为准,计算缩放后的宽度
                                IntHeight = TargetHeight;
                                IntWidth = (IntHeight * SourceImage.Width) / SourceImage.Height;
                            }
                        }
                    }
                }

                Gp.DrawImage(SourceImage, (TargetWidth - IntWidth) / 2, (TargetHeight - IntHeight) / 2, IntWidth, IntHeight);
                SourceImage.Dispose();
                return Bmp;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
