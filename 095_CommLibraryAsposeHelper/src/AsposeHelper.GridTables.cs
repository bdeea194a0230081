/*
 * Builds grid tables into an Aspose.Words document from a GridTable model. It also has three small
 * helpers: one finds the attachment column, one tests whether the first section's body is blank,
 * and one converts a Word file to PDF. The table builder reads column widths, visibility and
 * alignment from the first row only. It turns the widths into millimetres of a fixed usable width
 * and then creates each row's cells as nodes, with a paragraph style chosen from the row, the
 * column and the flags. Row heights come from the two shared static fields, so changing them
 * affects every later call.
 */
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper.Model;
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace Comm.Library.AsposeHelper
{
    public static partial class AsposeHelper
    {
        /// <summary>
        /// Height of the first table row in millimetres, converted to points when applied; as a
        /// public static field it is one value shared by every caller.
        /// </summary>
        public static int HeaderRowHeight = 10;

        /// <summary>
        /// Height of every row after the first, also in millimetres and shared by all calls.
        /// </summary>
        public static int DataRowHeight = 10;

        /// <summary>
        /// 填充tabletype=01 或者 02 范本表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        /// <param name="tableInfo"></param>
        /// <returns></returns>
        public static bool InsertAttachedPortaitTableToDoc(Document doc, DocumentBuilder builder, GridTable tableInfo, int newLineCount = 10, bool isFirstRowCenter = true, bool isTotalTable = false, bool isAutoPageSize=false, bool isWriteLine = true)
        {
            // Any exception is logged and becomes a false result, for example bool.Parse meeting
            // an IsVisible that is neither true nor false, or a row with fewer than ColumnCount
            // cells.
            try
            {
                // With a null model or no rows, nothing is written and false is returned.
                if (tableInfo != null && tableInfo.TableRows != null && tableInfo.TableRows.Count > 0)
                {
                    builder.ParagraphFormat.Style = doc.Styles[STYLE_CONTENT];

                    double pageWithMilliMeter = 184;//页面设置纵向文档的表格的宽度
                    // Only section 0 is consulted, so a landscape first section gives the table
                    // 264 mm of width wherever the builder is.
                    if (doc.Sections[0].PageSetup.Orientation == Orientation.Landscape)
                    {
                        pageWithMilliMeter = 264;
                    }
                    // With auto sizing, a first row holding more than newLineCount cells switches
                    // section 0 to landscape; with the default 10, a row of 12 cells gives
                    // landscape and 264 mm, and hidden cells count toward this.
                    if (isAutoPageSize)
                    {
                        if(tableInfo.TableRows!=null && tableInfo.TableRows.Count>0
                            && tableInfo.TableRows[0].TableCells!=null && tableInfo.TableRows[0].TableCells.Count>newLineCount)
                        {
                            pageWithMilliMeter = 264;
                            doc.Sections[0].PageSetup.Orientation = Orientation.Landscape;
                        }
                    }
                    // The table is opened through the builder, but its rows are built below as
                    // nodes and appended to it directly rather than written through the builder.
                    Aspose.Words.Tables.Table table = builder.StartTable();
                    // The first row defines the width, visibility and alignment of each column for
                    // the whole table.
                    if (tableInfo.RowCount > 0 && tableInfo.ColumnCount > 0)
                    {
                        // Widths are read as percentages with any percent sign removed, so "25%"
                        // and "25" both give 25; only cells whose IsVisible is null or parses as
                        // true are summed.
                        List<string> cellWidthList = tableInfo.TableRows[0].TableCells.FindAll(c => c.IsVisible == null || bool.Parse(c.IsVisible)).Select(c => c.Width).ToList();
                        double totalCellWidthNum = 0;
                        foreach (string cellWidth in cellWidthList)
                        {
                            double celWidthNum=0;
                            if (!string.IsNullOrEmpty(cellWidth))
                            {
                                double.TryParse(cellWidth.Replace("%",""), out celWidthNum);
                            }
                            // A missing, unparsable or non-positive width falls back to
                            // 100 / ColumnCount, an equal share expressed as a percentage.
                            if (celWidthNum <= 0)
                            {
                                celWidthNum = 100.0 / tableInfo.ColumnCount;
                            }
                            totalCellWidthNum += celWidthNum;
                        }
                        // Sums of 100 or less are left as they are, so the columns may fill less
                        // than the full width; larger sums are scaled so the visible widths add up
                        // to 100, e.g. 60 and 60 sum to 120 and each becomes 50.
                        if (totalCellWidthNum > 100)
                        {
                            //如果每列的宽度百分比之和大于100% 按照每列之和折算每列的宽度

                            for (int i = 0; i < tableInfo.ColumnCount; i++)
                            {
                                if (tableInfo.TableRows[0].TableCells[i].IsVisible == null ||bool.Parse(tableInfo.TableRows[0].TableCells[i].IsVisible))
			                    {
                                    double cellWidthTemp = 0.0;
                                    string cellWidthTemp1 = tableInfo.TableRows[0].TableCells[i].Width;
                                    if (!string.IsNullOrEmpty(cellWidthTemp1))
                                    {
                                        double.TryParse(cellWidthTemp1.Replace("%", ""), out cellWidthTemp);
                                    }
                                    if (cellWidthTemp > 0)
                                    {
                                        cellWidthTemp = cellWidthTemp * 100 / totalCellWidthNum;
                                    }
                                    else
                                    {
                                        // A column with no usable width is scaled from its equal
                                        // share: with 4 columns and a sum of 125, 25 becomes 20.
                                        cellWidthTemp = 100.0 / tableInfo.ColumnCount * 100 / totalCellWidthNum;
                                    }
                                    // The scaled value is written back into the caller's GridTable
                                    // as a plain number without a percent sign, so the model is
                                    // changed by this call.
                                    tableInfo.TableRows[0].TableCells[i].Width = cellWidthTemp.ToString();
			                    }
                            }
                        }
                    }
                   
                    for (var i = 0; i < tableInfo.RowCount; i++)
                    {
                        TableRow tablerow = tableInfo.TableRows[i];
                        Row row = new Row(doc);
                        if (i == 0)
                        {
                            row.RowFormat.Height = ConvertUtil.MillimeterToPoint(HeaderRowHeight);
                        }
                        else
                        {
                            row.RowFormat.Height = ConvertUtil.MillimeterToPoint(DataRowHeight);
                        }
                        
                        // Running total in millimetres of the widths already placed in this row;
                        // it restarts for each row.
                        double totalCellWidth = 0.0;//汇总列的宽度

                        for (var j = 0; j < tableInfo.ColumnCount; j++)
                        {
                            // A column whose first-row IsVisible is set and false is skipped in
                            // normal tables, but total tables emit every column, hidden ones
                            // included.
                            if (!string.IsNullOrEmpty(tableInfo.TableRows[0].TableCells[j].IsVisible) && !Convert.ToBoolean(tableInfo.TableRows[0].TableCells[j].IsVisible) && !isTotalTable)
                            {
                                continue;
                            }
                            TableCell cell = tablerow.TableCells[j];
                            //设置列宽
                            string cellWidth = tableInfo.TableRows[0].TableCells[j].Width;
                            double celWidthNum = 0.0;
                            double currentcellWidth = 0.0;
                            if (!string.IsNullOrEmpty(cellWidth))
                            {
                                double.TryParse(cellWidth.Replace("%", ""), out celWidthNum);
                            }
                            if (celWidthNum <= 0)
                            {
                                celWidthNum = 100.0 / tableInfo.ColumnCount;
                            }
                            // Percentage to millimetres: on a 184 mm width, 25 gives 46 mm.
                            currentcellWidth = pageWithMilliMeter * celWidthNum / 100;
                            //如果是最后一列，使用减法算出最后一列应该的宽度，避免浮点比较造成列的宽度展示不准确
                            if (j == tableInfo.ColumnCount - 1)
                            {
                                // The last column takes the remaining width so the row adds up
                                // exactly; with three 33.33 columns on 184 mm, the first two get
                                // 61.3272 mm and the last gets 61.3456 mm. When the last column is
                                // hidden and skipped, no correction is made.
                                if (totalCellWidth + currentcellWidth != pageWithMilliMeter)
                                {
                                    currentcellWidth = pageWithMilliMeter - totalCellWidth;
                                }
                            }
                            totalCellWidth += currentcellWidth;

                            Aspose.Words.Tables.Cell newCell = new Aspose.Words.Tables.Cell(doc);
                            //添加所有的单元格属性，包括垂直对齐、上下左右的补白、单元格宽度

                            newCell.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                            // Padding is in points, unlike the widths and heights, which are
                            // millimetres passed through MillimeterToPoint.
                            newCell.CellFormat.TopPadding = 4;
                            newCell.CellFormat.BottomPadding = 4;
                            newCell.CellFormat.LeftPadding = 0;
                            newCell.CellFormat.RightPadding = 0;
                            newCell.CellFormat.Width = ConvertUtil.MillimeterToPoint(currentcellWidth);

                            Paragraph newParagraph = new Paragraph(doc);
                            // The centred cell style is the default and stays whenever
                            // ContentAlignment is not one of the three recognised values.
                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_CENTER];
                            // Total tables give column 0 the centred header style on every row and
                            // style the other columns by their alignment with the cell styles, row
                            // 0 included.
                            if (isTotalTable)
                            {
                                if (j == 0)
                                {
                                    newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_CENTER];
                                }
                                else
                                {
                                    string tableType = tableInfo.TableRows[0].TableCells[j].ContentAlignment;
                                    switch (tableType)
                                    { 
                                        case "alignmentLeft":
                                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_LEFT];
                                            break;
                                        case "alignmentRight":
                                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_RIGHT];
                                            break;
                                        case "alignmentCenter":
                                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_CENTER];
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Normal tables give row 0 the header styles, always centred when
                                // the flag is set and otherwise following the column's alignment;
                                // later rows get the cell styles.
                                if (i == 0 & isFirstRowCenter)
                                {
                                    newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_CENTER];
                                }
                                else if (i == 0 && !isFirstRowCenter)
                                {
                                    string tableType = tableInfo.TableRows[0].TableCells[j].ContentAlignment;
                                    switch (tableType)
                                    {
                                        case "alignmentLeft":
                                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_LEFT];
                                            break;
                                        case "alignmentRight":
                                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_RIGHT];
                                            break;
                                        case "alignmentCenter":
                                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_CENTER];
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    string tableType = tableInfo.TableRows[0].TableCells[j].ContentAlignment;
                                    switch (tableType)
                                    {
                                        case "alignmentLeft":
                                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_LEFT];
                                            break;
                                        case "alignmentRight":
                                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_RIGHT];
                                            break;
                                        case "alignmentCenter":
                                            newParagraph.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_CENTER];
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            newParagraph.AppendChild(new Run(doc, cell.ContentValue));
                            newCell.AppendChild(newParagraph);

                            row.Cells.Add(newCell);
                        }
                        table.Rows.Add(row);
                        // Fixed column widths are applied once, after the first row is added, so
                        // the computed cell widths are kept instead of fitted to content.
                        if (i == 0)
                        {
                            table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                        }
                    }
                    table.Alignment = TableAlignment.Center;
                    builder.EndTable();
                    // isWriteLine adds a paragraph break after the table.
                    if (isWriteLine)
                    {
                        builder.Writeln();
                    }
                    builder.ParagraphFormat.Style = doc.Styles[STYLE_CONTENT];
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成范本表格失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取附件栏在表格的位置
        /// </summary>
        /// <param name="table"></param>
        /// <param name="tableType"></param>
        /// <returns></returns>
        public static int GetAttIndex(GridTable table, string tableType)
        {
            // Stays -1 when no column matches and for every table type other than "01".
            int attIndex = -1;
            switch (tableType)
            {
                case "01":
                    // The loop does not stop at a match, so with several attachment columns the
                    // last index is returned.
                    for (int j = 0; j < table.ColumnCount; j++)
                    {
                        if (table.TableRows[0].TableCells[j].Type == "attachment")
                        {
                            attIndex = j;
                        }
                    }
                    break;
                default:
                    break;
            }
            return attIndex;
        }

        /// <summary>
        /// 检查文档是否存在空白页
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        /// <returns></returns>
        public static bool NextPageIsEmptyPage(Document doc, DocumentBuilder builder)
        {
            Aspose.Words.Layout.LayoutCollector layoutCol = new Aspose.Words.Layout.LayoutCollector(doc);
            Section secund = doc.Sections[0];
            Body body = secund.Body;

            // Only the first section's body is checked. It is empty when its text is empty or
            // whitespace only and it holds no Shape node at any depth, so a body with just a
            // picture is not empty.
            if (Regex.IsMatch(body.GetText(), @"^\s*$") == false || body.GetChildNodes(NodeType.Shape, true).Count > 0)
            { return false; }
            else
            { return true; }
        }
        /// <summary>
        /// 将word转为换pdf
        /// </summary>
        /// <param name="wordFile"></param>
        /// <param name="pdfFile"></param>
        /// <returns></returns>
        public static bool SaveWordToPdf(string wordFile, string pdfFile)
        {
            try
            {
                // A failed license check is logged and gives false before the source file is
                // opened.
                if (!AuthorizationLicense())
		        {
                    LogHelper.WriteLog("Word转换为PDF失败, 校验失败");
                    return false;
		        }
                var doc = new Document(wordFile);
                // The output format is set by SaveFormat.Pdf, whatever extension pdfFile has.
                doc.Save(pdfFile, Aspose.Words.SaveFormat.Pdf);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Word转换为PDF失败", ex);
            }
            return false;
        }
    }
}
