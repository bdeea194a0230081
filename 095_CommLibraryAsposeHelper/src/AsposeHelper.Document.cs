using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Loading;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper.Common;
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Comm.Library.AsposeHelper
{
    /// <summary>
    /// 插入文字、表格，追加文档和图片，转换、压缩，书签和变量（招标、资格、报价等文件的生成调用）。
    /// 这些方法的另一版本在投诉质疑的 AsposeHelper（032）中。
    /// </summary>
    public static partial class AsposeHelper
    {
        /// <summary>
        /// 向文档中插入文字
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="builder">文档生成器</param>
        /// <param name="styleName">插入文本的样式名称</param>
        /// <param name="text">插入的文本</param>
        public static void InsertTextToDoc(this Document doc, DocumentBuilder builder, string styleName, string text)
        {
            builder.ParagraphFormat.Style = doc.Styles[styleName];
            builder.Writeln(text);
        }

        /// <summary>
        /// 向文档中插入表格
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="builder">文档生成器</param>
        /// <param name="headerStyleList">表头样式列表(这玩意可以为空，为空时会生成默认的样式)</param>
        /// <param name="cellStyleList">单元格样式列表</param>
        /// <param name="headerList">表头文字列表</param>
        /// <param name="rowList">各行数据列表</param>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, List<UCellStyle> headerStyleList, List<UCellStyle> cellStyleList, List<string> headerList, List<List<string>> rowList)
        {
            //开始向文档中插入一个表格
            Aspose.Words.Tables.Table table = builder.StartTable();

            //如果表头不为空则先向表格中插入表头
            if (headerList != null)
            {
                for (int i = 0; i < headerList.Count; i++)
                {
                    UCellStyle style = new UCellStyle();
                    if (headerStyleList == null)
                    {
                        style.CellStyle = AsposeHelper.STYLE_TABLE_HEADER_LEFT;
                        style.CellWidth = builder.CurrentSection.PageSetup.PageWidth / headerList.Count;
                    }
                    else
                    {
                        if (headerStyleList.Count == 0)
                        {
                            style.CellWidth = builder.CurrentSection.PageSetup.PageWidth / headerList.Count;
                            style.CellStyle = AsposeHelper.STYLE_TABLE_HEADER_LEFT;
                        }
                        else if (headerStyleList.Count == 1)
                        {
                            style = headerStyleList[0];
                        }
                        else
                        {
                            style = headerStyleList[i];
                        }
                    }

                    //开始向表格中插入第一个单元格
                    builder.InsertCell();
                    //设置表格的列宽方式
                    table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                    //设置单元格的式样
                    builder.CellFormat.Width = style.CellWidth;
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    //向单元格中插入数据
                    builder.Write(headerList[i]);
                    builder.ParagraphFormat.Style = doc.Styles[style.CellStyle];
                }
                //直到结束单元格插入操作
                builder.EndRow();
            }

            //开始插入表格的每个单元格
            foreach (List<string> rows in rowList)
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    //开始向表格中插入第一个单元格
                    builder.InsertCell();

                    //设置单元格的式样
                    builder.CellFormat.Width = cellStyleList[i].CellWidth;
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;

                    //向单元格中插入数据
                    rows[i] = rows[i] == null ? "" : rows[i];
                    builder.Write(rows[i]);
                    builder.ParagraphFormat.Style = doc.Styles[cellStyleList[i].CellStyle];
                }
                //直到结束单元格插入操作
                builder.EndRow();
            }
            //直到结束表格插入操作
            builder.EndTable();
        }

        /// <summary>
        /// 向文档中插入一个两列的表格
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="builder">文档生成器</param>
        /// <param name="headerStyle">表头的样式</param>
        /// <param name="cellStyle">单元格的样式</param>
        /// <param name="tableContent">表格内容</param>
        public static void InsertTableToDoc(this Document doc, DocumentBuilder builder, UCellStyle headerStyle, UCellStyle cellStyle, Dictionary<string, string> tableContent)
        {
            Aspose.Words.Tables.Table table = builder.StartTable();
            int Index = 0;
            foreach (KeyValuePair<string, string> kv in tableContent)
            {
                builder.InsertCell();
                if (Index == 0)
                {
                    table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                    Index++;
                }
                builder.CellFormat.Width = headerStyle.CellWidth;
                builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                builder.Write(kv.Key);
                builder.ParagraphFormat.Style = doc.Styles[headerStyle.CellStyle];

                builder.InsertCell();
                builder.CellFormat.Width = cellStyle.CellWidth;
                builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                builder.Write(kv.Value);
                builder.ParagraphFormat.Style = doc.Styles[cellStyle.CellStyle];
                Console.WriteLine(kv.Key + kv.Value);
                builder.EndRow();
            }

            builder.EndTable();
        }

        /// <summary>
        /// 向文档中插入表格
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="builder">文档生成器</param>
        /// <param name="headerStyleList">表头样式列表(这玩意可以为空，为空时会生成默认的样式)</param>
        /// <param name="cellStyleList">单元格样式列表</param>
        /// <param name="detailHeaderStyle">表格附带详细信息的表头</param>
        /// <param name="detailCellStyle">表格附带详细信息的单元格</param>
        /// <param name="headerList">表头文字列表</param>
        /// <param name="tableData">各行数据列表</param>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, List<UCellStyle> headerStyleList, List<UCellStyle> cellStyleList, UCellStyle detailHeaderStyle, UCellStyle detailCellStyle, List<string> headerList, List<TableWithDetailData> tableData)
        {
            //开始向文档中插入一个表格
            Aspose.Words.Tables.Table table = builder.StartTable();
            //如果表头不为空则先向表格中插入表头
            if (headerList != null)
            {
                for (int i = 0; i < headerList.Count; i++)
                {
                    UCellStyle style = new UCellStyle();
                    if (headerStyleList == null)
                    {
                        style.CellStyle = AsposeHelper.STYLE_TABLE_HEADER_LEFT;
                        style.CellWidth = builder.CurrentSection.PageSetup.PageWidth / headerList.Count;
                    }
                    else
                    {
                        if (headerStyleList.Count == 0)
                        {
                            style.CellWidth = builder.CurrentSection.PageSetup.PageWidth / headerList.Count;
                            style.CellStyle = AsposeHelper.STYLE_TABLE_HEADER_LEFT;
                        }
                        else if (headerStyleList.Count == 1)
                        {
                            style = headerStyleList[0];
                        }
                        else
                        {
                            style = headerStyleList[i];
                        }
                    }

                    //开始向表格中插入第一个单元格
                    builder.InsertCell();
                    //设置表格的列宽方式
                    table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                    //设置单元格的式样
                    builder.CellFormat.Width = style.CellWidth;
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    //向单元格中插入数据
                    builder.Write(headerList[i]);
                    builder.ParagraphFormat.Style = doc.Styles[style.CellStyle];
                }
                //直到结束单元格插入操作
                builder.EndRow();

                //开始插入表格的每个单元格
                foreach (TableWithDetailData rows in tableData)
                {
                    builder.CellFormat.HorizontalMerge = CellMerge.None;
                    for (int i = 0; i < rows.MainRowData.Count; i++)
                    {
                        //开始向表格中插入第一个单元格
                        builder.InsertCell();
                        //设置单元格的式样
                        builder.CellFormat.Width = cellStyleList[i].CellWidth;
                        builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;

                        //向单元格中插入数据
                        rows.MainRowData[i] = rows.MainRowData[i] == null ? "" : rows.MainRowData[i];
                        builder.Write(rows.MainRowData[i]);
                        builder.ParagraphFormat.Style = doc.Styles[cellStyleList[i].CellStyle];
                    }
                    //直到结束单元格插入操作
                    builder.EndRow();
                    if (rows.ListDetails != null)
                    {
                        foreach (DetailDataModel d in rows.ListDetails)
                        {
                            builder.InsertCell();

                            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                            builder.Write(d.DetailText);
                            builder.ParagraphFormat.Style = doc.Styles[detailHeaderStyle.CellStyle];

                            builder.InsertCell();
                            builder.CellFormat.HorizontalMerge = CellMerge.First;
                            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                            foreach (string s in d.DetailData)
                            {
                                builder.ParagraphFormat.Style = doc.Styles[detailCellStyle.CellStyle];
                                builder.Writeln(s + ";");
                            }
                            for (int i = 0; i < rows.MainRowData.Count - 2; i++)
                            {
                                builder.InsertCell();
                                builder.CellFormat.HorizontalMerge = CellMerge.Previous;
                            }
                            builder.EndRow();
                        }
                    }
                }
                //直到结束表格插入操作
                builder.EndTable();
            }
        }

        /// <summary>
        /// 追加子文档
        /// </summary>
        /// <param name="sourceDoc">原始文档</param>
        /// <param name="builder"></param>
        /// <param name="AppendDocPathList">追加的文件名 Key为文件的路径名称 Value 为这个文件所拥有的附件文件名List</param>
        /// <param name="IsHavetitle">是否需要附件的标题 true需要标题 false则不需要附件标题</param>
        /// <param name="IsRemoveDocumnetLevelTitle"> 移除文档级别的标题 
        /// 因为原始文档已经有了级别定义的样式风格，所以插入后会出现附属文档所带属性造成前后顺序的混乱面貌
        /// true 为移除false 则保留原始定义，如果要防治这种情况出现，需要在移除级别标题后执行一次修改父类样式的定义
        /// </param>
        public static void AppendDocOrPicture(this Document sourceDoc, DocumentBuilder builder, Dictionary<string, List<string>> AppendDocPathList, bool IsHavetitle, string titleStyle, bool IsRemoveDocumnetLevelTitle, int level = 2)
        {
            string errFileName = "";
            try
            {
                //逐个追加附件
                foreach (KeyValuePair<string, List<string>> kv in AppendDocPathList)
                {
                    builder.MoveToDocumentEnd();
                    builder.ParagraphFormat.Style = sourceDoc.Styles[AsposeHelper.STYLE_CONTENT];
                    builder.Writeln();
                    builder.InsertBreak(BreakType.PageBreak);
                    //判断是否需要标题
                    if (IsHavetitle)
                    {
                        //判断标题是否为空
                        if (kv.Key != "")
                        {
                            if (titleStyle != "")
                            {
                                builder.ParagraphFormat.Style = sourceDoc.Styles[titleStyle];
                            }

                            builder.Writeln(kv.Key.Substring(0, kv.Key.LastIndexOf("-")).Replace("\n", "").Replace("\r", ""));
                            errFileName += kv.Key.Substring(0, kv.Key.LastIndexOf("-"));
                        }
                    }
                    else
                    {
                        if (kv.Key != "")
                        {
                            errFileName += kv.Key.Substring(0, kv.Key.LastIndexOf("-")) + "的附件";
                        }
                    }
                    builder.ParagraphFormat.Style = sourceDoc.Styles[AsposeHelper.STYLE_CONTENT];
                    //向构造器中添加附件
                    for (int i = 0; i < kv.Value.Count; i++)
                    {
                        errFileName = "";
                        string filePath = kv.Value[i].Substring(0, kv.Value[i].LastIndexOf("*"));
                        errFileName += "\n" + kv.Value[i].Substring(kv.Value[i].LastIndexOf("*") + 1, kv.Value[i].Length - kv.Value[i].LastIndexOf("*") - 1);

                        if ((Path.GetExtension(filePath).ToLower() == ".docx" || Path.GetExtension(filePath).ToLower() == ".doc"))
                        {
                            Document attDoc = new Document(filePath);
                            //移除附件中的标题
                            if (IsRemoveDocumnetLevelTitle)
                            {
                                RemoveDocumnetLevelTitle(attDoc, level);
                            }

                            DocumentBuilder newBuilder = new DocumentBuilder(attDoc);
                            RemoveEmptySpace(attDoc, newBuilder);
                            builder.InsertDocument(attDoc, ImportFormatMode.UseDestinationStyles);
                            //释放Aspose Memor
                            EmptyMemory.ClearMemory();

                        }
                        //添加扩展名过滤
                        else if (Path.GetExtension(filePath).ToLower() == ".jpg" || Path.GetExtension(filePath).ToLower() == ".gif" || Path.GetExtension(filePath).ToLower() == ".png" || Path.GetExtension(filePath).ToLower() == ".bmp")
                        {
                            Image attImage = Image.FromFile(filePath);
                            Image attImageSize = ZoomPicture(attImage, 540, 800);
                            if (attImageSize != null)
                            {
                                builder.InsertImage(attImageSize);
                                //清空Aspose占用内存
                                EmptyMemory.ClearMemory();
                            }
                        }
                    }
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                CustomNotFindFileException customEx = new CustomNotFindFileException(errFileName + "\n未找到，请先核实文件是否存在", ex);
                throw customEx;
            }

            catch (System.OutOfMemoryException ex)
            {
                CustomOutofMemoryException customEx = new CustomOutofMemoryException("请检查附件中使用了大量的扫描图片或者附件是否过大", ex);
                throw customEx;
            }
            catch (System.InvalidCastException ex)
            {
                CustomCastException customEx = new CustomCastException("请检查各附件中使用了较大的扫描图片", ex);
                throw customEx;
            }
            catch (System.NullReferenceException ex)
            {

                CustomNullReferenceException customEx = new CustomNullReferenceException(errFileName + "\n文档中的图片不能设置为标题，请改为正文", ex);
                throw customEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除图片与文字之间的空格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        private static void RemoveEmptySpace(Document doc, DocumentBuilder builder)
        {
            try
            {
                NodeCollection shapes = doc.GetChildNodes(NodeType.Shape, true);
                if (shapes.Count > 0)
                {
                    Node mvNode = shapes[0].Clone(true);
                    builder.MoveTo(shapes[0]);
                    builder.StartBookmark("Mybookmark");  // 添加书签之前先换行,防止插入文字带出图片
                    builder.Writeln();
                    builder.EndBookmark("Mybookmark");
                    builder.Writeln();
                    shapes.Remove(shapes[0]);
                    //  正文之前的图片移动到正文之后并在前一行插入分页符位置
                    builder.MoveToBookmark("Mybookmark");
                    builder.InsertNode(mvNode);
                }
                foreach (Shape shape in shapes)
                {
                    if (shape.IsImage)
                    {
                        if (shape.Height > 600)
                        {
                            shape.Height = 600;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("去除图片和文字间的空白区域出现异常", ex);
            }
        }

        /// <summary>
        /// word转PDF
        /// </summary>
        public static bool WordToPdf(string wordFileName, string pdfFileName)
        {
            try
            {
                Document doc = new Document(wordFileName);
                doc.Save(pdfFileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("word转PDF出现异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 追加附件
        /// </summary>
        public static int AppendDocumentByPath(Document doc, string filePath)
        {
            try
            {
                Document attDoc = new Document(filePath);
                int pageCount = attDoc.PageCount;
                attDoc.FirstSection.HeadersFooters.LinkToPrevious(true);
                doc.AppendDocument(attDoc, ImportFormatMode.UseDestinationStyles);
                return pageCount;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("追加二级文档失败", ex);
                return 0;
            }
            finally
            {
                EmptyMemory.ClearMemory();
            }
        }

        /// <summary>
        /// 压缩word文档中的图片，以节省空间
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool CompressImageInDocument(string filePath, string outputPath, int scale)
        {
            int index = 0;
            try
            {
                Document doc = new Document(filePath);
                NodeCollection shapes = doc.GetChildNodes(NodeType.Shape, true);

                foreach (Shape shape in shapes)
                {
                    if (shape.IsImage)
                    {
                        if (shape.ImageData.ImageBytes != null && shape.ImageData.ImageBytes.Length > 0)
                        {
                            using (MemoryStream ms = new MemoryStream(shape.ImageData.ImageBytes))
                            {
                                using (Image image = Image.FromStream(ms))
                                {
                                    if (!(image.RawFormat.Guid.Equals(ImageFormat.Png.Guid) ||
                                        image.RawFormat.Guid.Equals(ImageFormat.Gif.Guid)))
                                    {
                                        using (Bitmap bitmap = new Bitmap(image.Width, image.Height))
                                        {
                                            using (Graphics gp = Graphics.FromImage(bitmap))
                                            {
                                                gp.SmoothingMode = SmoothingMode.AntiAlias;
                                                gp.InterpolationMode = InterpolationMode.Low;
                                                gp.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                                                gp.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
                                                using (MemoryStream newms = new MemoryStream())
                                                {
                                                    EncoderParameters codecParams = new EncoderParameters();
                                                    long[] quality = new long[1];
                                                    quality[0] = scale;
                                                    EncoderParameter codecParam = new EncoderParameter(Encoder.Quality, quality);
                                                    codecParams.Param[0] = codecParam;

                                                    try
                                                    {
                                                        ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
                                                        ImageCodecInfo info = null;
                                                        for (int i = 0; i < encoders.Length; i++)
                                                        {
                                                            if (encoders[i].FormatDescription.Equals("JPEG"))
                                                            {
                                                                info = encoders[i];
                                                                break;
                                                            }
                                                        }
                                                        if (info != null)
                                                        {
                                                            image.Save(newms, info, codecParams);
                                                        }
                                                        newms.Position = 0;
                                                        shape.ImageData.SetImage(newms);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LogHelper.WriteLog("压缩word文档图片出错", ex);
                                                    }
                                                }
                                            }

                                        }
                                    }

                                }
                            }

                        }

                    }
                }
                doc.Save(outputPath);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 压缩图片文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="outputPath"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static bool CompressImage(string filePath, string outputPath, int scale)
        {
            try
            {
                using (Image image = Image.FromFile(filePath))
                {
                    ImageFormat format = image.RawFormat;
                    using (Bitmap bitmap = new Bitmap(image.Width, image.Height))
                    {
                        using (Graphics gp = Graphics.FromImage(bitmap))
                        {
                            gp.SmoothingMode = SmoothingMode.AntiAlias;
                            gp.InterpolationMode = InterpolationMode.Low;
                            gp.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                            gp.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));

                            EncoderParameters codecParams = new EncoderParameters();
                            long[] quality = new long[1];
                            quality[0] = scale;
                            EncoderParameter codecParam = new EncoderParameter(Encoder.Quality, quality);
                            codecParams.Param[0] = codecParam;
                            try
                            {
                                ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
                                ImageCodecInfo info = null;
                                for (int i = 0; i < encoders.Length; i++)
                                {
                                    if (encoders[i].FormatDescription.Equals("JPEG"))
                                    {
                                        info = encoders[i];
                                        break;
                                    }
                                }
                                if (info != null)
                                {
                                    bitmap.Save(outputPath, info, codecParams);
                                }
                                else
                                {
                                    bitmap.Save(outputPath, format);
                                }
                                return true;
                            }
                            catch
                            {
                                return false;
                            }
                            finally
                            {
                                gp.Dispose();
                                bitmap.Dispose();
                                image.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据结果模板word文档获取书签集合
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<string> GetBookMarkList(string filePath)
        {
            List<string> retStrList = new List<string>();
            try
            {
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);
                    foreach (Bookmark bm in doc.Range.Bookmarks)
                    {
                        retStrList.Add(bm.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文档书签出错", ex);
            }
            return retStrList;
        }

        /// <summary>
        /// 获取word中变量列表模板
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetWordVars(string filePath)
        {
            var retStrList = new Dictionary<string, string>();
            try
            {
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);

                    foreach (System.Collections.DictionaryEntry de in doc.Variables)
                    {
                        string key = de.Key.ToString();
                        string value = de.Value.ToString();
                        retStrList.Add(key, value);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文档中变量出错", ex);
            }
            return retStrList;
        }

        /// <summary>
        /// 替换标书中的有书签
        /// </summary>
        public static bool TenderTurnNegoReplaceMark(Dictionary<string, string> dict, string filePath)
        {
            try
            {
                Document doc = new Document(filePath);
                foreach (KeyValuePair<string, string> kv in dict)
                {
                    Bookmark mark = doc.Range.Bookmarks[kv.Key];
                    mark.Text = kv.Value;
                }

                //生成PDF
                string docDir = Path.GetDirectoryName(filePath);
                string docNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath) + ".pdf";

                doc.Save(Path.Combine(docDir, docNameWithoutExtension));
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("替换书签出错", ex);
                return false;
            }

        }

        public static void MergeCells(this Cell startCell, Cell endCell)
        {
            Aspose.Words.Tables.Table parentTable = startCell.ParentRow.ParentTable;

            System.Drawing.Point startCellPos = new System.Drawing.Point(startCell.ParentRow.IndexOf(startCell), parentTable.IndexOf(startCell.ParentRow));
            System.Drawing.Point endCellPos = new System.Drawing.Point(endCell.ParentRow.IndexOf(endCell), parentTable.IndexOf(endCell.ParentRow));

            Rectangle mergeRange = new Rectangle(System.Math.Min(startCellPos.X, endCellPos.X), System.Math.Min(startCellPos.Y, endCellPos.Y),
            System.Math.Abs(endCellPos.X - startCellPos.X) + 1, System.Math.Abs(endCellPos.Y - startCellPos.Y) + 1);

            foreach (Aspose.Words.Tables.Row row in parentTable.Rows)
            {
                foreach (Aspose.Words.Tables.Cell cell in row.Cells)
                {
                    System.Drawing.Point currentPos = new System.Drawing.Point(row.IndexOf(cell), parentTable.IndexOf(row));

                    if (mergeRange.Contains(currentPos))
                    {
                        if (currentPos.X == mergeRange.X)
                            cell.CellFormat.HorizontalMerge = CellMerge.First;
                        else
                            cell.CellFormat.HorizontalMerge = CellMerge.Previous;

                        if (currentPos.Y == mergeRange.Y)
                            cell.CellFormat.VerticalMerge = CellMerge.First;
                        else
                            cell.CellFormat.VerticalMerge = CellMerge.Previous;
                    }
                }
            }
        }

        /// <summary>
        /// 向行中添加 cellCount 个空单元格，平分 widthPoint 的宽度
        /// </summary>
        public static void InsertEmptyCellToRow(this Document doc, Aspose.Words.Tables.Row row, double widthPoint, int cellCount = 10)
        {
            for (int i = 0; i < cellCount; i++)
            {
                //添加一个空的单元格
                Cell cell = new Cell(doc);
                cell.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                cell.CellFormat.TopPadding = 4;
                cell.CellFormat.BottomPadding = 4;
                cell.CellFormat.Width = widthPoint / cellCount;
                row.Cells.Add(cell);
            }
        }

        /// <summary>
        /// 向文档中插入文字，不另起段落
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="builder">文档生成器</param>
        /// <param name="styleName">插入文本的样式名称</param>
        /// <param name="text">插入的文本</param>
        public static void InsertTextToDocNotParagraph(Document doc, DocumentBuilder builder, string styleName, string text)
        {
            builder.ParagraphFormat.Style = doc.Styles[styleName];
            builder.Write(text);
        }

        /// <summary>
        /// word转PDF，加载时的警告交给WaringFunc
        /// </summary>
        public static bool WordToPdf(string wordFileName, string pdfFileName, Action<string, int> WaringFunc)
        {
            return WordToPdf(wordFileName, pdfFileName, WaringFunc, false);
        }

        /// <summary>
        /// word转PDF，加载时的警告交给WaringFunc
        /// </summary>
        /// <param name="isUpdateFields">转换前是否更新域（目录、页码引用）</param>
        public static bool WordToPdf(string wordFileName, string pdfFileName, Action<string, int> WaringFunc, bool isUpdateFields)
        {
            try
            {
                LoadOptions loadOptions = new LoadOptions();
                loadOptions.WarningCallback = new HandleDocumentWarnings(WaringFunc);
                Document doc = new Document(wordFileName, loadOptions);
                if (isUpdateFields)
                {
                    doc.UpdateFields();
                }
                doc.Save(pdfFileName, SaveFormat.Pdf);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("word转PDF出现异常", ex);
                return false;
            }
            finally
            {
                EmptyMemory.ClearMemory();
            }
        }

        /// <summary>
        /// 获取Word或PDF文件的总页数，读取失败时为0
        /// </summary>
        public static int GetPageCount(string filePath)
        {
            try
            {
                if (Path.GetExtension(filePath).ToLower() == ".pdf")
                {
                    using (Aspose.Pdf.Document pdf = new Aspose.Pdf.Document(filePath))
                    {
                        return pdf.Pages.Count;
                    }
                }
                return new Document(filePath).PageCount;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文件页数失败", ex);
                return 0;
            }
        }

        /// <summary>
        /// 把一段文字保存为文档（按扩展名保存为PDF或Word）
        /// </summary>
        public static bool SaveWordsToDocument(string fileName, string text, Action<string, int> WaringFunc)
        {
            try
            {
                string Msg;
                Document doc = CreateDocument(out Msg, WaringFunc, true);
                if (doc == null)
                {
                    return false;
                }
                DocumentBuilder builder = GetBuilder(doc);
                InsertTextToDoc(doc, builder, STYLE_CONTENT, text);
                doc.Save(fileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文字保存为文档失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 替换确认函中的书签，生成 fileDir 下以 stageId 命名的PDF
        /// </summary>
        public static bool TenderTurnNegoReplaceMark(Dictionary<string, string> dict, string filePath, string fileDir, string stageId)
        {
            try
            {
                Document doc = new Document(filePath);
                foreach (KeyValuePair<string, string> kv in dict)
                {
                    Bookmark mark = doc.Range.Bookmarks[kv.Key];
                    if (mark != null)
                    {
                        mark.Text = kv.Value;
                    }
                }
                doc.Save(Path.Combine(fileDir, stageId + ".pdf"));
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("替换书签出错", ex);
                return false;
            }
        }
    }
}
