/*
 * Extension methods on AsposeWordEx that work on files by path through Aspose.Words, with no Word
 * instance open. One builds a new document holding a table read from a SourceGridTable XML file
 * and saves it to a given path. One converts a Word file to PDF. Two scan a document's bookmarks
 * by name pattern. Each method loads its own Document and keeps no state between calls. The two
 * scans call AsposeWordEx.LoadLicense first, and the PDF conversion calls
 * AsposeWordEx.SetBlankBKColor on the source file before loading it. Every method except
 * TableToHtml reports failures through return values and LogHelper; TableToHtml has no catch.
 */
using System;
using System.IO;
using Aspose.Words;
using System.Collections.Generic;
using System.Drawing;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.MaterialsManager.Common;

namespace WELRITEC.MaterialsManagerForChoice
{
    public static class ExtentionAsposeWordEx
    {
        /// <summary>
        ///     表格存到HTML
        /// </summary>
        /// <param name="asposeWordEx">AsposeWordEx</param>
        /// <param name="htmlFilePath">HTML文件路径</param>
        /// <param name="xmlFile">XML数据文件</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <returns></returns>
        public static bool TableToHtml(this AsposeWordEx asposeWordEx, string htmlFilePath, string xmlFile, string bookMarkName)
        {
            SourceGridTable tables = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(xmlFile);
            if (tables != null)
            {
                //加载范本书签表格xml数据文件
                Document doc1 = new Document();                           //新建Document对象
                Bookmark bookmark = doc1.Range.Bookmarks[bookMarkName];   //获取doc1中指定书签
                DocumentBuilder docBuilder = new DocumentBuilder(doc1);   //创建DocumentBuilder
                docBuilder.StartTable();                                  //开始创建表格
                docBuilder.MoveToBookmark(bookMarkName);                  //将光标移至doc1的指定书签
                docBuilder.StartBookmark(bookMarkName);                   //将光标添加到已设置的书签内

                if (tables.SourceGridRows != null)
                {
                    // One Word row per SourceGridRow; the font and the 18-point row height are set
                    // again before each row's cells.
                    for (int i = 0; i < tables.SourceGridRows.Count; i++)
                    {
                        var rows = tables.SourceGridRows[i];
                        // Alignment for every row is read from row 0's column at the same index,
                        // so row 0 is the format model for the whole table.
                        var rowsModel = tables.SourceGridRows[0];

                        docBuilder.Font.Size = 10.5;
                        docBuilder.Font.Name = "仿宋_GB2312";
                        docBuilder.Font.Color = Color.Blue;
                        const int height = 18;
                        docBuilder.RowFormat.Height = height;

                        if (rows.SourceGridColumns != null)
                        {
                            for (int j = 0; j < rows.SourceGridColumns.Count; j++)
                            {
                                docBuilder.InsertCell();
                                // Null values write an empty string; other values are trimmed
                                // first, so " 12 " becomes "12".
                                if (rows.SourceGridColumns[j].ContentValue != null)
                                {
                                    docBuilder.Write(rows.SourceGridColumns[j].ContentValue.Trim());
                                }
                                else
                                {
                                    docBuilder.Write("");
                                }
                                // Row 0 uses ColHeaderAlignment and also sets the preferred cell
                                // widths; later rows only set ContentAlignment.
                                if (i < 1)
                                {
                                    // A string other than the three recognized ones assigns
                                    // nothing, so the builder keeps its current alignment.
                                    if (rowsModel.SourceGridColumns[j].ColHeaderAlignment.Equals("alignmentLeft"))
                                    {
                                        docBuilder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                                    }
                                    if (rowsModel.SourceGridColumns[j].ColHeaderAlignment.Equals("alignmentCenter"))
                                    {
                                        docBuilder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                                    }
                                    if (rowsModel.SourceGridColumns[j].ColHeaderAlignment.Equals("alignmentRight"))
                                    {
                                        docBuilder.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                                    }

                                    // 100 / Count is integer division before the cast, so 3
                                    // columns give 33 (not 33.33) and 7 give 14, and Round has no
                                    // fraction left to round.
                                    var width = Math.Round((double)(100 / rows.SourceGridColumns.Count), 2);
                                    docBuilder.CellFormat.PreferredWidth = Aspose.Words.Tables.PreferredWidth.FromPercent(width);
                                }
                                else
                                {
                                    if (rowsModel.SourceGridColumns[j].ContentAlignment.Equals("alignmentLeft"))
                                    {
                                        docBuilder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                                    }
                                    if (rowsModel.SourceGridColumns[j].ContentAlignment.Equals("alignmentCenter"))
                                    {
                                        docBuilder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                                    }
                                    if (rowsModel.SourceGridColumns[j].ContentAlignment.Equals("alignmentRight"))
                                    {
                                        docBuilder.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                                    }
                                }

                            }
                        }
                        docBuilder.EndRow();
                    }
                }
                docBuilder.EndTable();
                docBuilder.EndBookmark(bookMarkName);
                // Aspose picks the output format from the file extension, so the extension of
                // htmlFilePath decides what kind of file is written.
                doc1.Save(htmlFilePath);
            }
            // Reached on both paths, so true does not show that a file was written: a null
            // deserialization skips the build and save.
            return true;
        }

        /// <summary>
        /// Word文档转换为PDF
        /// </summary>
        /// <param name="asposeWordEx">AsposeWordEx</param>
        /// <param name="wpsFilename">Word文件路径</param>
        /// <param name="message">消息文本</param>
        /// <param name="pdfFilename">导出PDF文件路径</param>
        /// <returns></returns>
        public static bool ToPdf(this AsposeWordEx asposeWordEx, string wpsFilename, out string message, string pdfFilename = null)
        {
            // Only null is rejected here; other bad paths fail inside the try and come back as
            // false with the exception text.
            if (wpsFilename == null)
            {
                message = "没有找到要转换的文件";
                LogHelper.WriteLog("没有找到要转换的文件");
                return false;
            }
            if (pdfFilename == null)
            {
                // The default output sits beside the input, so C:\bids\a.docx gives C:\bids\a.pdf.
                pdfFilename = Path.ChangeExtension(wpsFilename, "pdf");
            }
            try
            {
                AsposeWordEx.SetBlankBKColor(wpsFilename);
                Aspose.Words.Document doc = new Aspose.Words.Document(wpsFilename);
                doc.FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance;
                // The format follows the extension of pdfFilename, so a caller-given name with
                // another extension is saved in that format instead.
                doc.Save(pdfFilename);
                message = "";
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 查找指定文字的书签
        /// </summary>
        /// <param name="asposeWordEx"></param>
        /// <param name="filePath"></param>
        /// <param name="bkName">查找的关键字</param>
        /// <returns>查找结果</returns>
        public static List<Bookmark> GetAllBookMarksByName(this AsposeWordEx asposeWordEx, string filePath, string bkName)
        {
            try
            {
                AsposeWordEx.LoadLicense();
                var results = new List<Bookmark>();
                if (File.Exists(filePath))
                {
                    Document docin = new Document(filePath);
                    foreach (Bookmark mark in docin.Range.Bookmarks)
                    {
                        if (!string.IsNullOrEmpty(mark.Name))
                        {
                            // A name matches when splitting on '_' gives at least three parts and
                            // the second part equals bkName. For bkName "price", gxebd_price_2
                            // matches, but gxebd_price, which splits into two parts, does not.
                            string[] splitArry = mark.Name.Split('_');
                            if (splitArry != null && splitArry.Length > 2)
                            {
                                if (splitArry[1].Equals(bkName))
                                {
                                    results.Add(mark);
                                }
                            }
                        }
                    }
                    return results;
                }
                else
                {
                    // A missing file gives an empty list, while an exception gives null, so
                    // callers can tell the two apart.
                    return results;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 找到报价系统格式的书签量
        /// </summary>
        /// <param name="asposeWordEx"></param>
        /// <param name="filePath"></param>
        /// <returns>书签量</returns>
        public static int GetSystemBookMarkCount(this AsposeWordEx asposeWordEx, string filePath)
        {
            try
            {
                AsposeWordEx.LoadLicense();
                int count = 0;
                if (File.Exists(filePath))
                {
                    Document docin = new Document(filePath);
                    foreach (Bookmark mark in docin.Range.Bookmarks)
                    {
                        // Counts names starting with exactly "gxebd_". Names such as
                        // gxebdItem_price or gxebdprice_lowercase have no underscore right after
                        // gxebd and are not counted.
                        if (mark.Name.StartsWith("gxebd_"))
                        {
                            count++;
                        }
                    }
                }
                return count;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Any failure is reported as 0, the same value as a document with no such
                // bookmarks.
                return 0;
            }
        }
    }
}
