/*
 * Stamps page numbers onto an existing PDF in place. It reads the file with PdfReader and writes a
 * stamped copy through PdfStamper to a uniquely named temporary file in the same folder. It then
 * deletes the original and moves the copy to the original path. Leading pages can be left
 * unnumbered, and numbering of the remaining pages starts again at one.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;

namespace WELRITEC.iTextSharpEx
{
    /// <summary>
    /// iTextSharp的辅助类
    /// </summary>
    public class iTextSharpHelper
    {
        /// <summary>
        /// 重新设置页码
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="noPageNumCount">无页码页数</param>
        /// <param name="pageCount">总页码数</param>
        /// <returns></returns>
        public static bool ReSetPageNum(string path, int noPageNumCount, out int pageCount)
        {
            // The out parameter must be assigned before the early return, so a missing file
            // reports zero pages along with false.
            pageCount = 0;
            if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
            {
                return false;
            }
            try
            {
                PdfReader reader = null;
                //临时文件
                string newPath = System.IO.Path.Combine(System.IO.Directory.GetParent(path).FullName, "tempFile_" + Guid.NewGuid().ToString("N") + ".pdf");
                if (System.IO.File.Exists(newPath))
                {
                    System.IO.File.Delete(newPath);
                }
                reader = new PdfReader(path);
                if (reader != null)
                {
                    pageCount = reader.NumberOfPages;
                    float pageWidth = 0, pageHeight = 0;
                    pageHeight = reader.GetPageSize(1).Bottom;
                    using (System.IO.FileStream ouputStream = new System.IO.FileStream(newPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                    {
                        using (PdfStamper stamper = new PdfStamper(reader, ouputStream))
                        {
                            // Skips the first noPageNumCount pages and numbers the rest from one.
                            // For example, with 10 pages and noPageNumCount 2, pages 3 to 10 are
                            // labelled 1 to 8 of 8. If noPageNumCount is at least the page count,
                            // the loop does not run.
                            for (int i = 0; i < pageCount - noPageNumCount; i++)
                            {
                                // Width is read per page so the label is centred even when page
                                // sizes differ.
                                pageWidth = reader.GetPageSize(i + 1 + noPageNumCount).Width;
                                Phrase phrase = null;
                                try
                                {
                                    // SimSun with Identity-H encoding is needed for the Chinese
                                    // label. If the font cannot be loaded, the catch falls back to
                                    // a plain "n/m" label in the default font.
                                    BaseFont baseFont = BaseFont.CreateFont(@"C:\Windows\Fonts\simsun.ttc,0", BaseFont.IDENTITY_H, false);
                                    iTextSharp.text.Font font = new iTextSharp.text.Font(baseFont);
                                    phrase = new Phrase(string.Format("第{0}页  共{1}页", i + 1, pageCount - noPageNumCount), font);
                                }
                                catch
                                {
                                    phrase = new Phrase(string.Format("{0}/{1}", i + 1, pageCount - noPageNumCount));
                                }
                                // Over-content draws on top of the page's existing content.
                                PdfContentByte pdfData = stamper.GetOverContent(i + 1 + noPageNumCount);
                                pdfData.SetLineWidth(0);
                                // The box spans x 250 to 350 and y 0 to 60 at the page bottom,
                                // around where the label is drawn.
                                Rectangle rectangle = new Rectangle(250, 0, 350, 60);
                                rectangle.BackgroundColor = new BaseColor(255, 255, 255);
                                pdfData.Rectangle(rectangle);
                                pdfData.Stroke();
                                // The label is centred horizontally at 30 units above the page
                                // bottom.
                                ColumnText.ShowTextAligned(pdfData, Element.ALIGN_CENTER, phrase, pageWidth / 2, 30, 0);
                            }
                        }
                    }
                    //关闭
                    reader.Close();
                }
                //删除原有文件
                System.IO.File.Delete(path);
                //将新文件移动到原文件位置
                System.IO.FileInfo info = new System.IO.FileInfo(newPath);
                // The stamper has been disposed by this point, so the temporary file is complete
                // before it replaces the original.
                info.MoveTo(path);
                //删除临时文件
                System.IO.File.Delete(newPath);
                return true;
            }
            catch (OutOfMemoryException outex)
            {
                throw outex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
