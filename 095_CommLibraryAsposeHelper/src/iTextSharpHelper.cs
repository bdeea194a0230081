/*
 * Overlays every page of an existing PDF with an outlined band at the top and another at the
 * bottom, plus a short text phrase at fixed coordinates, then replaces the file in place. Stamping
 * runs through a reader and a stamper that write to a new temporary file. Only after the stamper
 * and reader are closed is the original backed up, deleted and replaced by the temporary file.
 * Band heights come from the shared header and footer style when it is set, otherwise 40 points.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Diagnostics;
using System.IO;

namespace Comm.Library.AsposeHelper
{
    public class iTextSharpHelper
    {
        /// <summary>
        /// 页眉页脚覆盖
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool CoverHeaderAndFooter(string path)
        {
            // Stamps a band at the top and bottom of every page. The output goes to a uniquely
            // named temporary file beside the source, which then replaces the source file.
            int pageCount = 0;

            // A missing or empty path gives false with no file touched; every other failure is
            // rethrown to the caller.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            PdfReader pdfReader = null;
            try
            {
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();
                // The temporary file sits in the source's directory, and its GUID in N format (32
                // hex digits, no hyphens) keeps names from colliding across calls.
                string tempFile = Path.Combine(Directory.GetParent(path).FullName, "tempFile_" + Guid.NewGuid().ToString("N") + ".pdf");
                // Clears any leftover temp file.
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
                pdfReader = new PdfReader(path);
                stopWatch.Stop();
                stopWatch.Reset();
                if (pdfReader != null)
                {
                    pageCount = pdfReader.NumberOfPages;
                    float width = 0, height = 0;

                    stopWatch.Start();
                    using (FileStream os = new FileStream(tempFile, FileMode.OpenOrCreate))
                    {
                        // The stamper is disposed inside the stream's using block, so the stamped
                        // PDF is completely written before the file stream closes.
                        using (PdfStamper stamper = new PdfStamper(pdfReader, os))
                        {
                            #region 上边框
                            // iText numbers pages from 1, hence i + 1; the size is read per page,
                            // so pages of different sizes each get a band of their own width.
                            for (int i = 0; i < pageCount; i++)
                            {
                                width = pdfReader.GetPageSize(i + 1).Width;
                                height = pdfReader.GetPageSize(i + 1).Height;

                                // Over-content is drawn above the existing page content, so the
                                // band lies on top of what is already there.
                                PdfContentByte cb = stamper.GetOverContent(i + 1);
                                cb.SetLineWidth(0);

                                // Header height defaults to 40 points, but int.TryParse sets the
                                // value to 0 on failure, so a non-numeric height gives 0, not 40.
                                int phistory = 40;
                                if (Common.Consts.bidfileStyle != null && Common.Consts.bidfileStyle.PHeaderStyle != null && !string.IsNullOrEmpty(Common.Consts.bidfileStyle.PHeaderStyle.Height))
                                {
                                    int.TryParse(Common.Consts.bidfileStyle.PHeaderStyle.Height, out phistory);
                                }

                                int pfootery = 40;
                                if (Common.Consts.bidfileStyle != null && Common.Consts.bidfileStyle.PFooterStyle != null && !string.IsNullOrEmpty(Common.Consts.bidfileStyle.PFooterStyle.Height))
                                {
                                    int.TryParse(Common.Consts.bidfileStyle.PFooterStyle.Height, out pfootery);
                                }

                                // Rectangle takes the lower-left and upper-right corners, so the
                                // band spans the full width from the page top down by the header
                                // height: 802 to 842 points on an 842-point page with 40.
                                Rectangle border = new Rectangle(0, height, width, height - phistory) { BackgroundColor = BaseColor.Red };
                                cb.Rectangle(border);
                                cb.Stroke();
                                // write the text in the pdf content
                                BaseFont bf = BaseFont.CreateFont(@"C:\Windows\Fonts\simsun.ttc,0", BaseFont.IDENTITY_H, true);
                                // The text uses a font loaded from a fixed file path with
                                // Identity-H encoding and embedding, created again for each page,
                                // at 12 point bold in light grey.
                                Font FontChinese = new Font(bf, 12, Font.BOLD, new iTextSharp.text.BaseColor(221, 221, 221));
                                Phrase phrase = new Phrase("zheshixuhao1234567890", FontChinese);
                                // The phrase is centred on the fixed point (-60, 30), which does
                                // not depend on the page size, with no rotation.
                                ColumnText.ShowTextAligned(cb, Element.ALIGN_CENTER, phrase, -60, 30, 0);
                            }
                            #endregion
                            #region 下边框
                            for (int i = 0; i < pageCount; i++)
                            {
                                width = pdfReader.GetPageSize(i + 1).Width;
                                height = pdfReader.GetPageSize(i + 1).Height;

                                PdfContentByte cb = stamper.GetOverContent(i + 1);
                                cb.SetLineWidth(0);

                                int phistory = 40;
                                if (Common.Consts.bidfileStyle != null && Common.Consts.bidfileStyle.PHeaderStyle != null && !string.IsNullOrEmpty(Common.Consts.bidfileStyle.PHeaderStyle.Height))
                                {
                                    int.TryParse(Common.Consts.bidfileStyle.PHeaderStyle.Height, out phistory);
                                }

                                int pfootery = 40;
                                if (Common.Consts.bidfileStyle != null && Common.Consts.bidfileStyle.PFooterStyle != null && !string.IsNullOrEmpty(Common.Consts.bidfileStyle.PFooterStyle.Height))
                                {
                                    int.TryParse(Common.Consts.bidfileStyle.PFooterStyle.Height, out pfootery);
                                }

                                // The footer band runs from the page bottom up to the footer
                                // height, 0 to 40 points by default.
                                Rectangle border = new Rectangle(0, 0, width, pfootery) { BackgroundColor = BaseColor.Red };
                                cb.Rectangle(border);
                                cb.Stroke();
                                // write the text in the pdf content
                                iTextSharp.text.Font paginFont = new iTextSharp.text.Font(Font.TIMES_ROMAN, 14);
                                Phrase phrase = new Phrase("zheshiyitiaoyejiao", paginFont);
                                ColumnText.ShowTextAligned(cb, Element.ALIGN_CENTER, phrase, 60, 30, 0);
                            }
                            #endregion
                        }
                    }
                    // The reader is closed here, before the source file is copied and deleted
                    // below.
                    pdfReader.Close();
                    stopWatch.Stop();
                }
                // The source is copied aside before the move; if the move fails, the original is
                // restored from that copy.
                string backupFile = tempFile + ".bak";
                // The backup overwrites any existing file of that name.
                File.Copy(path, backupFile, true);
                File.Delete(path);
                FileInfo fileInfo = new FileInfo(tempFile);
                try
                {
                    // FileInfo.MoveTo does not overwrite an existing file, which is why the source
                    // was deleted first.
                    fileInfo.MoveTo(path);
                }
                catch
                {
                    File.Move(backupFile, path);
                    throw;
                }
                // After a successful move, the backup is removed.
                File.Delete(backupFile);
                File.Delete(tempFile);
                return true;
            }
            catch (OutOfMemoryException ex)
            {
                // Both handlers rethrow, so apart from the finally block closing the reader,
                // callers see the exception as raised.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
            }
        }
    }
}
