/*
 * Builds Aspose.Words documents for output: one routine merges a list of HTML or Word files into a
 * single A4 document, rebuilds every table cell with named styles and saves the result as PDF,
 * while the others write into a caller-supplied Document through its DocumentBuilder. The table
 * inserters deserialize a GridTable from an XML file, build rows and cells node by node with
 * widths worked out in millimetres and converted to points, then insert Word files or images
 * listed in the table, resolved against the XML file's folder. Cell paragraphs get their look by
 * looking up the STYLE_TABLE_* names in the target document's styles, so those styles have to be
 * present there; the merge routine provides them through AddDefinedStyle and copies them into each
 * file. The builder-based methods leave the builder after what they wrote, so callers chain them
 * in the order the content should appear. The PDF routine and the table inserters log failures and
 * return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Comm.Library.Log;
using Aspose.Words;
using Aspose.Words.Tables;
using System.IO;
using Comm.Library.XML;
using Comm.Library.AsposeHelper.Model;
using Aspose.Words.Drawing;
using Aspose.Words.Lists;
using System.Drawing;
using Comm.Library.AsposeHelper.Common;
using Aspose.Words.Themes;
using System.Windows.Forms;
using Aspose.Pdf.Drawing;

namespace Comm.Library.AsposeHelper
{
    public static partial class AsposeHelper
    {
        /// <summary>
        /// </summary>
        /// <param name="headerWithStyleTableIndexList">带有默认表头样式表格列表</param>
        public static bool AppendHtmlDocAndConvertPDF(List<string> pathList, string savePath, List<int> rightColumnIndexList = null,List<int> centerColumnIndexList=null, List<int> headerWithStyleTableIndexList = null)
        {
            // Works in two passes over pathList: the first only opens each existing file to choose
            // the page orientation, and the second opens it again, rebuilds its table cells and
            // inserts it at the end of the result. Paths that do not exist are skipped in both
            // passes. Any exception, whether from loading a file, styling or saving, is logged and
            // turns into false.
            try
            {
                // Without a right-aligned column list the whole job goes to the two-argument
                // overload, so any center or header lists passed here are not used.
                if (rightColumnIndexList == null)
                {
                    return AppendHtmlDocAndConvertPDF(pathList, savePath);
                }
                // A table index from GetChildNodes is never negative, so the default { -1 }
                // matches no table, and every table then gets its whole first row styled as a
                // header instead of its first column.
                if (headerWithStyleTableIndexList == null)
                {
                    headerWithStyleTableIndexList = new List<int>() { -1 };
                }
                // AddDefinedStyle registers the table styles on this document; they are copied
                // into each merged file in the second pass.
                Document doc = new Document { FontSettings = Aspose.Words.Fonts.FontSettings.DefaultInstance };
                AddDefinedStyle(doc, true);
                // pageSetup is the first section of the result; its orientation is only changed
                // after all files have been inserted.
                PageSetup pageSetup = doc.Sections[0].PageSetup;
                pageSetup.PaperSize = PaperSize.A4;
                // 13 mm margins on each side leave 210 - 26 = 184 mm of text width on portrait A4,
                // the same figure as the portrait cell budget computed in the second pass.
                pageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(13);
                pageSetup.RightMargin = ConvertUtil.MillimeterToPoint(13);
                pageSetup.PageStartingNumber = 1;
                pageSetup.PageNumberStyle = NumberStyle.Arabic;
                DocumentBuilder builder = new DocumentBuilder(doc);
                // The builder is parked in the primary footer with centered alignment;
                // MoveToDocumentEnd in the second pass brings it back to the body before each
                // insert.
                builder.MoveToHeaderFooter(HeaderFooterType.FooterPrimary);
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                //求所有html中最小的有内容单元格的可显示长度(CM)
                double maxLenth = 18;
                // minLenthPoint starts exactly at the 18 mm threshold, so only a table whose
                // average column is strictly narrower can lower it.
                double minLenthPoint = ConvertUtil.MillimeterToPoint(maxLenth);
                double maxTableMm = 200;
                bool landscape = false;
                foreach (string path in pathList)
                {
                    if (File.Exists(path))
                    {
                        Document mergeDoc = new Document(path);
                        NodeCollection mergeTables = mergeDoc.GetChildNodes(NodeType.Table, true);
                        foreach (Aspose.Words.Tables.Table mergeTable in mergeTables)
                        {
                            // The average assumes 200 mm shared by the first row's cells: 11 cells
                            // give about 18.2 mm and keep portrait, 12 cells give about 16.7 mm
                            // and switch the output to landscape. One such table in any file is
                            // enough.
                            double avgLenthPoint = ConvertUtil.MillimeterToPoint(200.0 / mergeTable.Rows[0].Cells.Count);
                            if (avgLenthPoint < minLenthPoint)
                            {
                                minLenthPoint = avgLenthPoint;
                            }
                        }
                    }
                }
                //如果最小长度小于限值则整页设置横向
                if (minLenthPoint < ConvertUtil.MillimeterToPoint(maxLenth))
                {
                    // Landscape also widens the budget from 200 mm to 290 mm, which drives every
                    // cell width below.
                    landscape = true;
                    maxTableMm = 290;
                }
                else
                {
                    landscape = false;
                    maxTableMm = 200;
                }
                int docCount = 1;
                foreach (string path in pathList)
                {
                    if (File.Exists(path))
                    {
                        builder.MoveToDocumentEnd();
                        Document mergeDoc = new Document(path);
                        // Copying the result's styles into the loaded file first lets
                        // mergeDoc.Styles resolve the STYLE_TABLE_* names when its cells are
                        // rebuilt.
                        foreach (Aspose.Words.Style s in doc.Styles)
                        {
                            mergeDoc.Styles.AddCopy(s);
                        }
                        // These settings touch only the loaded file's first section.
                        PageSetup thisPageSetup = mergeDoc.Sections[0].PageSetup;
                        thisPageSetup.PaperSize = PaperSize.A4;
                        thisPageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(13);
                        thisPageSetup.RightMargin = ConvertUtil.MillimeterToPoint(13);
                        NodeCollection mergeTables = mergeDoc.GetChildNodes(NodeType.Table, true);
                        // 16 mm is held back from the budget, leaving 184 mm in portrait or 274 mm
                        // in landscape to share among the cells of each row.
                        double cellContentMaxLenth = maxTableMm - 16;//所有单元内容平均值必须小于总长度
                        foreach (Aspose.Words.Tables.Table mergeTable in mergeTables)
                        {
                            // Fixed column widths are set first so the explicit cell widths below
                            // are kept rather than recomputed from content.
                            mergeTable.AutoFit(AutoFitBehavior.FixedColumnWidths);
                            foreach (Aspose.Words.Tables.Row row in mergeTable.Rows)
                            {
                                for (int i = 0; i < row.Cells.Count; i++)
                                {
                                    row.Cells[i].CellFormat.WrapText = true;
                                    // The width is split evenly per row, so a row with fewer cells
                                    // gets wider cells: 184 mm over 8 cells gives 23 mm each, over
                                    // 4 cells 46 mm.
                                    double cellContentLenth = ConvertUtil.MillimeterToPoint(cellContentMaxLenth / row.Cells.Count);
                                    row.Cells[i].CellFormat.Width = cellContentLenth;
                                    //对相应列下非首行单元格用右对齐方式        
                                    if (headerWithStyleTableIndexList.Contains(mergeTables.IndexOf(mergeTable)) && i == 0||(!headerWithStyleTableIndexList.Contains(mergeTables.IndexOf(mergeTable)) && mergeTable.Rows.IndexOf(row)==0))
                                    {
                                        // Because && binds tighter than ||, a table whose index is
                                        // in headerWithStyleTableIndexList gets the header style
                                        // in column 0 of every row, and any other table gets it
                                        // across its whole first row. Indexes count every table in
                                        // the file, nested ones included, from 0 in document
                                        // order. Only the first paragraph's text is kept, with the
                                        // "\a" cell-end mark removed.
                                        string oldCellValue = row.Cells[i].FirstParagraph.GetText().Replace("\a", "");
                                        //行星式 开始
                                        row.Cells[i].RemoveAllChildren();
                                        // The cell was emptied just above, so this paragraph,
                                        // holding the saved text as a single run, becomes its only
                                        // content; extra paragraphs, images and direct formatting
                                        // in the cell are gone.
                                        Paragraph paragraph = new Paragraph(mergeDoc);
                                      
                                        paragraph.ParagraphFormat.Style = mergeDoc.Styles[STYLE_TABLE_HEADER_CENTER];
                                        paragraph.AppendChild(new Run(mergeDoc, oldCellValue));
                                        row.Cells[i].AppendChild(paragraph);
                                        //行星式 结束 
                                    }
                                    else if (mergeTable.Rows.IndexOf(row) != 0 && rightColumnIndexList.Exists(c => c.Equals(i)))
                                    {
                                        // Right alignment applies only below the first row, and
                                        // since this test runs before the center one, a column
                                        // listed in both lists ends up right-aligned. In a
                                        // header-listed table, first-row cells other than column 0
                                        // fail this and the center test and fall through to left.
                                        string oldCellValue = row.Cells[i].FirstParagraph.GetText().Replace("\a", "");
                                        //行星式 开始
                                        row.Cells[i].RemoveAllChildren();
                                        Paragraph paragraph = new Paragraph(mergeDoc);
                                        paragraph.ParagraphFormat.Style = mergeDoc.Styles[STYLE_TABLE_CELL_RIGHT];
                                        paragraph.AppendChild(new Run(mergeDoc, oldCellValue));
                                        row.Cells[i].AppendChild(paragraph);
                                        //行星式 结束
                                    }
                                    else if (mergeTable.Rows.IndexOf(row) != 0 && centerColumnIndexList != null && centerColumnIndexList.Exists(c => c.Equals(i)))
                                    {
                                        // centerColumnIndexList is optional and so is null-checked
                                        // here, while rightColumnIndexList is known to be non-null
                                        // after the early return.
                                        string oldCellValue = row.Cells[i].FirstParagraph.GetText().Replace("\a", "");
                                        //行星式 开始
                                        row.Cells[i].RemoveAllChildren();
                                        Paragraph paragraph = new Paragraph(mergeDoc);
                                        paragraph.ParagraphFormat.Style = mergeDoc.Styles[STYLE_TABLE_CELL_CENTER];
                                        paragraph.AppendChild(new Run(mergeDoc, oldCellValue));
                                        row.Cells[i].AppendChild(paragraph);
                                        //行星式 结束
                                    }
                                    else
                                    {            string oldCellValue = row.Cells[i].FirstParagraph.GetText().Replace("\a", "");
                                        //行星式 开始
                                        row.Cells[i].RemoveAllChildren();
                                        Paragraph paragraph = new Paragraph(mergeDoc);
                                        // Every cell not matched above is rebuilt with the left
                                        // style, so no table cell in a merged file keeps its
                                        // original paragraph formatting.
                                        paragraph.ParagraphFormat.Style = mergeDoc.Styles[STYLE_TABLE_CELL_LEFT];
                                        paragraph.AppendChild(new Run(mergeDoc, oldCellValue));
                                        row.Cells[i].AppendChild(paragraph);
                                        //行星式 结束
                                    }
                                }
                            }
                        }
                        // LinkToPrevious(true) makes the inserted file's first section reuse the
                        // header and footer of the section before it instead of its own.
                        mergeDoc.FirstSection.HeadersFooters.LinkToPrevious(true);
                        builder.InsertDocument(mergeDoc, ImportFormatMode.KeepDifferentStyles);
                        // docCount only advances for files that exist, and it is compared with the
                        // number of files that exist, so no page break follows the last one present.
                        if (pathList.Count(p => File.Exists(p)) > docCount)
                        {
                            builder.InsertBreak(BreakType.PageBreak);
                        }
                        docCount++;
                    }
                }
                if (landscape)
                {
                    // Only the first section's page setup is switched, after every insert, once
                    // the first pass has settled the orientation.
                    pageSetup.Orientation = Aspose.Words.Orientation.Landscape;
                }
                // SaveFormat.Pdf fixes the output format whatever extension savePath carries.
                doc.Save(savePath, SaveFormat.Pdf);
                return true;
            }
            catch (Exception   ex)
            {
                LogHelper.WriteLog("html转PDF异常", ex);
                return false;
            }
        }
        /// <summary>
        /// 仅生成首页页脚使用
        /// </summary>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, string docTitle, List<string[]> tableContent, Dictionary<string, string> dictInfo)
        {
            // Unlike the table inserters, this method has no try/catch, so an exception such as
            // one from a null dictInfo or tableContent reaches the caller. The license is applied
            // before anything is written.
            AuthorizationLicense();
            /*
             * 页面布局设置
            */
            PageSetup pageSetup = doc.Sections[0].PageSetup;
            // 12.5 mm side margins leave 210 - 25 = 185 mm, exactly the 60 + 125 mm of the two
            // columns and the table's preferred width set below.
            pageSetup.PaperSize = PaperSize.A4;
            pageSetup.Orientation = Aspose.Words.Orientation.Portrait;
            pageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(12.5);
            pageSetup.RightMargin = ConvertUtil.MillimeterToPoint(12.5);
            pageSetup.TopMargin = ConvertUtil.MillimeterToPoint(10);
            pageSetup.BottomMargin = ConvertUtil.MillimeterToPoint(10);
            /*
             * 文档标题
            */
            Style styleT = doc.Styles.Add(StyleType.Paragraph, "styleT");
            styleT.Font.Size = 21;
            styleT.Font.Name = "宋体";
            styleT.Font.Bold = true;
            styleT.ParagraphFormat.SpaceAfter = 12;
            // KeepWithNext keeps the title on the same page as the line that follows it; the two
            // memo styles below use it the same way.
            styleT.ParagraphFormat.KeepWithNext = true;
            styleT.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            styleT.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            // Each Writeln ends a paragraph carrying the builder's current style, so the style
            // must be set before the text is written.
            builder.ParagraphFormat.Style = styleT;
            builder.Writeln(docTitle);
            /*
            * 右对齐日期
            */
            Style styleMemoRight = doc.Styles.Add(StyleType.Paragraph, "styleMemoRight");
            styleMemoRight.Font.Size = 14;
            styleMemoRight.Font.Name = "宋体";
            styleMemoRight.ParagraphFormat.SpaceAfter = 12;
            styleMemoRight.ParagraphFormat.KeepWithNext = true;
            styleMemoRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            styleMemoRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
            //左对齐文本
            Style styleMemoLeft = doc.Styles.Add(StyleType.Paragraph, "styleMemoLeft");
            styleMemoLeft.Font.Size = 14;
            styleMemoLeft.Font.Name = "宋体";
            styleMemoLeft.ParagraphFormat.SpaceAfter = 12;
            styleMemoLeft.ParagraphFormat.KeepWithNext = true;
            styleMemoLeft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            styleMemoLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            // The project lines use the left style and each is written only when its key exists,
            // so an absent key leaves no empty label.
            builder.ParagraphFormat.Style = styleMemoLeft;
            builder.Writeln();
            if (dictInfo.ContainsKey("TenderNo"))
            {
                builder.Writeln(string.Format("项目编号：{0}", dictInfo["TenderNo"]));
            }
            if (dictInfo.ContainsKey("TenderName"))
            {
                builder.Writeln(string.Format("项目名称：{0}", dictInfo["TenderName"]));
            }
            if (dictInfo.ContainsKey("PackCode"))
            {
                builder.Writeln(string.Format("标段编号：{0}", dictInfo["PackCode"]));
            }
            if (dictInfo.ContainsKey("PackName"))
            {
                builder.Writeln(string.Format("标段名称：{0}", dictInfo["PackName"]));
            }
            if (dictInfo.ContainsKey("Unit"))
            {
                // The unit line switches the builder to the right style, and that style stays
                // current until the builder's style is set again.
                builder.ParagraphFormat.Style = styleMemoRight;
                builder.Writeln(string.Format("单位：{0}", dictInfo["Unit"]));
            }

            /* 
            * 
            * 表格内容设置
            * 
            */
            Table tableInfo = builder.StartTable();
            // Rows are built as nodes and appended to the table returned by StartTable; null
            // entries in tableContent are skipped.
            foreach (string[] row in tableContent)
            {
                if (row != null)
                {
                    Aspose.Words.Tables.Row rRow = new Aspose.Words.Tables.Row(doc);
                    // Each row is 15 mm high with the first element in a 60 mm centered cell and
                    // the second in a 125 mm left-aligned cell. An array shorter than two leaves
                    // an empty paragraph in the missing cell, and elements after index 1 are
                    // ignored.
                    rRow.RowFormat.Height = ConvertUtil.MillimeterToPoint(15);
                    Aspose.Words.Tables.Cell cell1 = new Aspose.Words.Tables.Cell(doc);
                    cell1.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    cell1.CellFormat.TopPadding = 4;
                    cell1.CellFormat.BottomPadding = 4;
                    cell1.CellFormat.Width = ConvertUtil.MillimeterToPoint(60);
                    Paragraph paragraph1 = new Paragraph(doc);
                    paragraph1.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    if (row.Length > 0)
                    {
                        paragraph1.AppendChild(new Run(doc, row[0].ToString()));
                    }
                    cell1.AppendChild(paragraph1);
                    rRow.Cells.Add(cell1);
                    Aspose.Words.Tables.Cell cell2 = new Aspose.Words.Tables.Cell(doc);
                    cell2.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    cell2.CellFormat.TopPadding = 4;
                    cell2.CellFormat.BottomPadding = 4;
                    cell2.CellFormat.Width = ConvertUtil.MillimeterToPoint(125);
                    Paragraph paragraph2 = new Paragraph(doc);
                    paragraph2.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                    if (row.Length > 1)
                    {
                        paragraph2.AppendChild(new Run(doc, row[1].ToString()));
                    }
                    cell2.AppendChild(paragraph2);
                    rRow.Cells.Add(cell2);
                    tableInfo.Rows.Add(rRow);
                }
            }
            // Turning auto-fit off keeps the 60 and 125 mm columns from being resized to their
            // content.
            tableInfo.AllowAutoFit = false;
            tableInfo.PreferredWidth = PreferredWidth.FromPoints(ConvertUtil.MillimeterToPoint(185));
            tableInfo.Alignment = TableAlignment.Center;
            builder.EndTable();
            /*
             *  页脚落款单位
             */
            if (dictInfo.ContainsKey("OrgName"))
            {
                // The organization name follows the table after one blank line, left-aligned.
                builder.ParagraphFormat.Style = styleMemoLeft;
                builder.Writeln();
                builder.Writeln(dictInfo["OrgName"]);
            }

            /*
             * 页脚落款时间
             */
            if (dictInfo.ContainsKey("DateTime"))
            {
                // A closing date line is always written: the DateTime entry when present,
                // otherwise today's local date in a year, month, day pattern with Chinese unit
                // characters.
                builder.ParagraphFormat.Style = styleMemoRight;
                builder.Writeln(dictInfo["DateTime"]);
            }
            else
            {
                builder.ParagraphFormat.Style = styleMemoRight;
                builder.Writeln(DateTime.Now.ToString("yyyy年MM月dd日"));
            }
        }

        /// <summary>
        /// 插入横向表格
        /// </summary>
        public static bool InsertHorizontalTableToDoc(Document doc, DocumentBuilder builder, string tableXmlPath, string bookMarkName, string tableTitle, HandleDocumentWarnings warings)
        {
            // Returns true once the table and its attachments are written, and false when
            // deserialization yields null or anything throws.
            try
            {
                // The XML root element is expected to be named "table".
                GridTable gridTable = XmlSerializerHelper.DeserializerFromFile<GridTable>(tableXmlPath, "table");
                if (gridTable != null)
                {
                    builder.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_CENTER];
                    builder.Writeln(tableTitle);
                    // Widths here are always measured against 200 mm, whatever the page
                    // orientation.
                    double maxTableLength = 200;
                    Aspose.Words.Tables.Table destinationTable = builder.StartTable();
                    for (int i = 0; i < gridTable.RowCount; i++)
                    {
                        TableRow t_row = gridTable.TableRows[i];
                        Aspose.Words.Tables.Row rRow = new Aspose.Words.Tables.Row(doc);
                        // Every row, data rows included, gets HeaderRowHeight.
                        rRow.RowFormat.Height = ConvertUtil.MillimeterToPoint(HeaderRowHeight);
                        for (int j = 0; j < gridTable.ColumnCount; j++)
                        {
                            TableCell t_cell = t_row.TableCells[j];
                            // Width and alignment always come from row 0's cell in the same
                            // column, so later rows' settings for these are ignored. Loop bounds
                            // come from RowCount and ColumnCount, not from the list sizes.
                            string width = gridTable.TableRows[0].TableCells[j].Width;
                            int tnum = 0;
                            double m_width = 0;
                            if (!string.IsNullOrEmpty(width))
                            {

                                // The "%" is stripped before parsing: "25%" gives 25 and 200 × 25
                                // / 100 = 50 mm. An empty, unparsable, zero or negative value
                                // falls back to an even share, for 5 columns 40 mm. Percentages
                                // are not rescaled, so the columns need not add up to 200 mm.
                                int.TryParse(width.Replace("%", ""), out tnum);
                            }
                            if (tnum <= 0)
                            {
                                m_width = maxTableLength / gridTable.ColumnCount;
                            }
                            else
                            {
                                m_width = maxTableLength * tnum / 100;
                            }
                            Aspose.Words.Tables.Cell cell1 = new Aspose.Words.Tables.Cell(doc);
                            cell1.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                            cell1.CellFormat.TopPadding = 4;
                            cell1.CellFormat.BottomPadding = 4;
                            cell1.CellFormat.LeftPadding = 2;
                            cell1.CellFormat.RightPadding = 2;
                            cell1.CellFormat.Width = ConvertUtil.MillimeterToPoint(m_width);
                            Paragraph paragraph1 = new Paragraph(doc);
                            // Each paragraph starts with the centered cell style; the alignment is
                            // overridden below only when the setting exactly matches one of the
                            // three names.
                            paragraph1.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_CENTER];

                            if (i == 0)
                            {
                                // The first row takes ColHeaderAlignment and all other rows
                                // ContentAlignment.
                                if (gridTable.TableRows[0].TableCells[j].ColHeaderAlignment == "alignmentLeft")
                                    paragraph1.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                                else if (gridTable.TableRows[0].TableCells[j].ColHeaderAlignment == "alignmentRight")
                                    paragraph1.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                                else if (gridTable.TableRows[0].TableCells[j].ColHeaderAlignment == "alignmentCenter")
                                    paragraph1.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                            }
                            else
                            {
                                if (gridTable.TableRows[0].TableCells[j].ContentAlignment == "alignmentLeft")
                                    paragraph1.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                                else if (gridTable.TableRows[0].TableCells[j].ContentAlignment == "alignmentRight")
                                    paragraph1.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                                else if (gridTable.TableRows[0].TableCells[j].ContentAlignment == "alignmentCenter")
                                    paragraph1.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                            }
                            paragraph1.AppendChild(new Run(doc, t_cell.ContentValue));
                            cell1.AppendChild(paragraph1);
                            rRow.Cells.Add(cell1);
                        }
                        destinationTable.Rows.Add(rRow);
                        if (i == 0)
                        {
                            // Fixed widths are switched on right after the first row is added.
                            destinationTable.AutoFit(AutoFitBehavior.FixedColumnWidths);
                        }
                    }
                    destinationTable.Alignment = TableAlignment.Center;
                    builder.EndTable();
                    builder.Writeln();
                    for (int j = 0; j < gridTable.ColumnCount; j++)
                    {
                        // Only the last row is searched for attachments, and only in cells whose
                        // Type is "attachment".
                        TableCell model_cell = gridTable.TableRows[gridTable.RowCount - 1].TableCells[j];
                        if (!string.IsNullOrEmpty(model_cell.ContentValue) && model_cell.Type == "attachment")
                        {
                            // Entries are comma-separated; the text before the first '|' of each
                            // is a file name resolved against the XML file's folder, and anything
                            // after it is ignored.
                            string[] attArray = model_cell.ContentValue.Split(',');
                            foreach (string att in attArray)
                            {
                                string tableDir = Path.GetDirectoryName(tableXmlPath);
                                string att_path = Path.Combine(tableDir, att.Split('|')[0]);
                                // Extensions are compared in lower case, so ".DOC" matches; any
                                // other extension is skipped silently.
                                if (Path.GetExtension(att_path).ToLower() == ".docx" || Path.GetExtension(att_path).ToLower() == ".doc")
                                {
                                    Document docAtt = new Document(att_path);
                                    // The warning callback is set on the attachment before
                                    // insertion, and UseDestinationStyles makes its content use
                                    // the target's styles where names match.
                                    docAtt.WarningCallback = warings;
                                    builder.InsertDocument(docAtt, ImportFormatMode.UseDestinationStyles);
                                    builder.Writeln();
                                    EmptyMemory.ClearMemory();
                                }
                                else if (Path.GetExtension(att_path).ToLower() == ".jpg" || Path.GetExtension(att_path).ToLower() == ".gif" || Path.GetExtension(att_path).ToLower() == ".png" || Path.GetExtension(att_path).ToLower() == ".bmp")
                                {
                                    // Both images are disposed by the using statements; the result
                                    // of ZoomPicture is inserted only when it is not null.
                                    using (System.Drawing.Image img = System.Drawing.Image.FromFile(att_path))
                                    using (System.Drawing.Image scrImg = ZoomPicture(img, 540, 800))
                                    if (scrImg != null)
                                    {
                                        builder.InsertImage(scrImg);
                                        builder.Writeln();
                                        EmptyMemory.ClearMemory();
                                    }
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成范本表格失败", ex);
                return false;
            }
            // Reached only when deserialization returned null.
            return false;
        }

        /// <summary>
        /// 插入纵向表格
        /// </summary>
        public static bool InsertPortaitTableToDoc(Document doc, DocumentBuilder builder, string tableXmlPath, string bookMarkName, string tableTitle, HandleDocumentWarnings warings, string styleName = "styleCellTextCenter")
        {
            // Differs from the horizontal version in four ways: the width budget follows the
            // orientation, header and data rows differ in height, one attachment column chosen by
            // GetAttIndex is left out of the table, and that column's files from every row are
            // inserted after it.
            try
            {
                GridTable gridTable = XmlSerializerHelper.DeserializerFromFile<GridTable>(tableXmlPath, "table");
                if (gridTable != null)
                {
                    builder.ParagraphFormat.Style = doc.Styles[styleName];
                    builder.Font.Color = Color.Black;
                    // 184 mm in portrait, raised to 264 mm when the first section is landscape.
                    double maxTableLength = 184;
                    int attIndex = GetAttIndex(gridTable, "01");
                    if (doc.Sections[0].PageSetup.Orientation == Aspose.Words.Orientation.Landscape)
                    {
                        maxTableLength = 264;
                    }
                    Aspose.Words.Tables.Table destinationTable = builder.StartTable();
                    // Rows are counted with TableRows.Count here, while the attachment loop below
                    // uses RowCount.
                    for (int i = 0; i < gridTable.TableRows.Count; i++)
                    {
                        TableRow t_row = gridTable.TableRows[i];
                        Aspose.Words.Tables.Row rRow = new Aspose.Words.Tables.Row(doc);

                        if (i == 0)
                        {
                            rRow.RowFormat.Height = ConvertUtil.MillimeterToPoint(HeaderRowHeight);
                        }
                        else
                        {
                            rRow.RowFormat.Height = ConvertUtil.MillimeterToPoint(DataRowHeight);
                        }
                        double conWidth = 0;
                        for (int j = 0; j < gridTable.ColumnCount; j++)
                        {
                            // The skipped column gets no cell, so the table has one column fewer
                            // than ColumnCount.
                            if (attIndex > -1 && j == attIndex) { continue; }
                            TableCell t_cell = t_row.TableCells[j];
                            string t_width = gridTable.TableRows[0].TableCells[j].Width;
                            int tnum = 0;
                            double m_width = 0;
                            if (!string.IsNullOrEmpty(t_width))
                            {
                                int.TryParse(t_width.Replace("%", ""), out tnum);
                            }
                            if (tnum <= 0)
                            {
                                // The fallback still divides by ColumnCount, skipped column
                                // included: with 5 columns and one skipped, 4 cells of 36.8 mm
                                // fill only 147.2 mm.
                                m_width = maxTableLength / gridTable.ColumnCount;
                            }
                            else
                            {
                                m_width = maxTableLength * tnum / 100;

                                // The last column, when it has a positive percentage and is not
                                // skipped, takes whatever the budget has left: 30%, 30%, 40% on
                                // 184 mm gives 55.2 and 55.2, and the last becomes 184 - 110.4 =
                                // 73.6 mm if the computed sum differs. A skipped column's share is
                                // not in conWidth, so it goes to the last column.
                                if (j == gridTable.ColumnCount - 1)
                                {
                                    if (conWidth + m_width != maxTableLength)
                                    {
                                        m_width = maxTableLength - conWidth;
                                    }
                                }
                            }
                            conWidth += m_width;
                            Aspose.Words.Tables.Cell cell1 = new Aspose.Words.Tables.Cell(doc);
                            cell1.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                            cell1.CellFormat.TopPadding = 4;
                            cell1.CellFormat.BottomPadding = 4;
                            cell1.CellFormat.Width = ConvertUtil.MillimeterToPoint(m_width);
                            Paragraph paragraph1 = new Paragraph(doc);
                            if (i == 0)
                            {
                                // Null or "alignmentLeft" gives the left header style; any other
                                // unrecognized value assigns no style, so the paragraph keeps
                                // whatever style a new paragraph has.
                                switch (gridTable.TableRows[0].TableCells[j].ColHeaderAlignment)
                                {
                                    case null:
                                    case "alignmentLeft":
                                        paragraph1.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_LEFT];
                                        break;
                                    case "alignmentRight":
                                        paragraph1.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_RIGHT];
                                        break;
                                    case "alignmentCenter":
                                        paragraph1.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_CENTER];
                                        break;
                                    default: break;
                                }
                            }
                            else
                            {
                                // Data rows follow the same mapping, using row 0's
                                // ContentAlignment for the column.
                                switch (gridTable.TableRows[0].TableCells[j].ContentAlignment)
                                {
                                    case null:
                                    case "alignmentLeft":
                                        paragraph1.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_LEFT];
                                        break;
                                    case "alignmentRight":
                                        paragraph1.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_RIGHT];

                                        break;
                                    case "alignmentCenter":
                                        paragraph1.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_CENTER];

                                        break;
                                    default: break;
                                }

                            }
                            paragraph1.AppendChild(new Run(doc, t_cell.ContentValue));
                            cell1.AppendChild(paragraph1);
                            rRow.Cells.Add(cell1);
                        }
                        destinationTable.Rows.Add(rRow);
                        if (i == 0)
                        {
                            destinationTable.AutoFit(AutoFitBehavior.FixedColumnWidths);
                        }
                    }
                    destinationTable.Alignment = TableAlignment.Center;
                    builder.EndTable();
                    builder.Writeln();
                    // The test is > -1, so an attachment column at any index, including 0, has
                    // its files inserted.
                    if (attIndex > -1)
                    {
                        // Every row from 0 is scanned, the first row included, and the file type
                        // is judged by extension alone, with no Type check.
                        for (int j = 0; j < gridTable.RowCount; j++)
                        {
                            TableCell model_cell = gridTable.TableRows[j].TableCells[attIndex];
                            if (!string.IsNullOrEmpty(model_cell.ContentValue))
                            {
                                string[] attArray = model_cell.ContentValue.Split(',');
                                foreach (string att in attArray)
                                {
                                    string tableDir = Path.GetDirectoryName(tableXmlPath);
                                    string att_path = Path.Combine(tableDir, att.Split('|')[0]);
                                    if (Path.GetExtension(att_path).ToLower() == ".docx" || Path.GetExtension(att_path).ToLower() == ".doc")
                                    {
                                        Document docAtt = new Document(att_path);
                                        docAtt.WarningCallback = warings;
                                        builder.InsertDocument(docAtt, ImportFormatMode.UseDestinationStyles);
                                        builder.Writeln();
                                        EmptyMemory.ClearMemory();

                                    }
                                    else if (Path.GetExtension(att_path).ToLower() == ".jpg" || Path.GetExtension(att_path).ToLower() == ".gif" || Path.GetExtension(att_path).ToLower() == ".png" || Path.GetExtension(att_path).ToLower() == ".bmp")
                                    {
                                        using (System.Drawing.Image img = System.Drawing.Image.FromFile(att_path))
                                        using (System.Drawing.Image scrImg = ZoomPicture(img, 540, 800))
                                        if (scrImg != null)
                                        {
                                            builder.InsertImage(scrImg);
                                            builder.Writeln();
                                            EmptyMemory.ClearMemory();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成范本表格失败", ex);
                return false;
            }
            return false;
        }
        /// <summary>
        /// 生成纵向附件长表（单独生成表格，不带外部文字标题，适合保证金等表格多的情况下使用）
        /// </summary>
        /// <param name="tableXmlPath">附件表格</param>
        /// <param name="isFirstRowCenter">首行文字是否居中显示(标题行)</param>
        /// <param name="isTotalTable">是否是统计表</param>
        /// <param name="isAutoPageSize">纵向一页最多内容是37行，超过再自动换页（隔断表格）</param>
        public static bool InsertAttachedPortaitTableToDoc(Document doc, DocumentBuilder builder, string tableXmlPath, int newLineCount = 10, bool isFirstRowCenter = true, bool isTotalTable = false, bool isAutoPageSize = true)
        {
            // The font of every style in the document is renamed, so text already in the document
            // and anything written later with these styles changes font, not just this table.
            try
            {
                //修改styles字体名称为“宋体”
                foreach (Aspose.Words.Style s in doc.Styles)
                {
                    if (s.Font != null)
                        s.Font.Name = "宋体";
                }
                // Only the font change and deserialization happen here; the GridTable overload
                // does the rest with a trailing true, and a null GridTable is passed to it as is.
                GridTable gridTable = XmlSerializerHelper.DeserializerFromFile<GridTable>(tableXmlPath, "table");
                return InsertAttachedPortaitTableToDoc(doc, builder, gridTable, newLineCount, isFirstRowCenter, isTotalTable, isAutoPageSize, true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成范本表格失败", ex);
                return false;
            }
        }
    }
}
