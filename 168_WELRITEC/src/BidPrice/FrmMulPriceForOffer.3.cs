/*
 * Recalculates and saves the money figures of a multi-item quote grid. When a cell changes, a
 * row's price is derived either from an estimate and a percentage or per-mille rate, or from unit
 * price times quantity. Subtotal rows add up the rows above them, and the grand totals are written
 * into the summary grid as lowercase and uppercase amounts. Column-index fields, where -1 means
 * the column is absent, say which grid columns take part; calcRowsInfo and the two subtotal
 * dictionaries link subtotal rows of the detail grid to rows of gridTotal. On save, both grids are
 * serialized to XML, spliced into the price-table HTML, and turned into BidPrice.xml.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WELRITEC.BidPrice
{
    /// <summary>
    /// 多项报价
    /// </summary>
    public partial class FrmMulPriceForOffer : Form, IController
    {
        #region 报价计算

        /// <summary>
        /// 重新计算报价表总行的金额
        /// </summary>
        /// <param name="grid"></param>
        void ReCalcRowPriceRate(Grid grid, int rowIndex, int changeCellIndex)
        {
            // Any exception in the calculation is logged and swallowed, so cells written before
            // the failing step keep their new values and the rest keep their old ones.
            try
            {
                // The method gives up only when all three columns are absent; if just one of them
                // is -1, the cell lookups below can throw, and the catch block handles that.
                if (proEstimateColIndex == -1 && singlePriceColIndex == -1 && priceColIndex == -1)
                {
                    return;
                }
                // The row is recalculated only when it has an estimate value; rows with an empty
                // estimate keep their single price and price untouched.
                if (grid[rowIndex, proEstimateColIndex].Value != null)
                {
                    double proEsimate;
                    if (grid[rowIndex, proEstimateColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, proEstimateColIndex].Value.ToString(), out proEsimate);
                    }
                    else
                    {
                        proEsimate = 0;
                    }

                    double singlePriceResult;
                    // A missing single price counts as 0, and TryParse also leaves 0 when the text
                    // is not a number.
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceResult);
                    }
                    else
                    {
                        singlePriceResult = 0;
                    }
                    double percentNum = 0;
                    string singlePricePercent = "";
                    // The rounding depends on how the single price is expressed: two decimals when
                    // it is a percentage figure; otherwise five decimals for the "02" scale and
                    // four for "01" or any other code.
                    if (!isSinglePriceHasPercent)
                    {
                        singlePricePercent = singlePriceMatchPerStr.Equals("01") ? singlePriceResult.ToString("0.####") : singlePriceMatchPerStr.Equals("02") ? singlePriceResult.ToString("0.#####") : singlePriceResult.ToString("0.####");
                    }
                    else
                    {
                        singlePricePercent = singlePriceResult.ToString("0.##");
                    }
                    // The rounded text is written back so that the cell shows exactly the number
                    // used in the price calculation below.
                    grid[rowIndex, singlePriceColIndex].Value = singlePricePercent;
                   

                    // Parsing the text just formatted makes the calculation use the rounded value,
                    // for example 4.999 formatted with "0.##" becomes 5.
                    percentNum = double.Parse(singlePricePercent);
                    if (grid[rowIndex, priceColIndex] != null)
                    {
                        // When the column holds a percentage and the scale code is neither "01"
                        // nor "02", the price cell is left unchanged.
                        if (isSinglePriceHasPercent)
                        {
                            if (singlePriceMatchPerStr.Equals("01"))//百分制 = 暂估价 * （100% - 单价）
                            {
                                // Example: estimate 1000 and single price 5 on the "01" scale give
                                // 1000 × (1 − 5/100) = 950.
                                grid[rowIndex, priceColIndex].Value = (proEsimate * (1 - percentNum / 100.0)).ToString(priceStrFormat);
                            }
                            else if (singlePriceMatchPerStr.Equals("02"))//千分制  = 暂估价 * （1000‰ - 单价）
                            {
                                // Example: estimate 1000 and single price 5 on the "02" scale give
                                // 1000 × (1 − 5/1000) = 995.
                                grid[rowIndex, priceColIndex].Value = (proEsimate * (1 - percentNum / 1000.0)).ToString(priceStrFormat);
                            }
                        }
                        else
                        {
                            // Without a percentage the single price is taken as a plain fraction:
                            // estimate 1000 with 0.05 gives 1000 × 0.95 = 950.
                            grid[rowIndex, priceColIndex].Value = (proEsimate * (1 - percentNum)).ToString(priceStrFormat);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Recomputes one row of a template whose unit price can be the sum of several addend
        /// columns (addToSinglePriceListCount). The price is set to unit price × quantity when
        /// there is a quantity column, and to the unit price alone otherwise.
        /// </summary>
        void ReCalcGroupBuyTemplateRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            // Row 0 is skipped; SaveGridXml reads that row's cell tags as the column header
            // attributes, so it holds no figures.
            if (rowIndex < 1)
            {
                return;
            }
            // The method returns only when none of the quantity column, the addend columns and the
            // single-price column is configured.
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)
            {
                return;
            }
            bool valueOne = false;
            bool changeAddListValue = false;
            double singlePriceResult = 0;

            // The unit price is rebuilt from its addends only when the edited cell is one of the
            // addend columns or the quantity column; editing the unit price directly skips this
            // sum.
            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == numberColIndex)
            {
                foreach (int colIndex in addToSinglePriceListCount)
                {
                    double result;
                    // An addend whose column is -1, whose cell is missing or whose value is empty
                    // counts as 0.
                    if (colIndex != -1 && grid[rowIndex, colIndex] != null && grid[rowIndex, colIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, colIndex].Value.ToString(), out result);
                    }
                    else
                    {
                        result = 0;
                    }
                    singlePriceResult += result;
                    // The running total is rounded and written to the unit-price cell on every
                    // pass, and then reparsed, so each step adds onto a rounded value. With format
                    // "0.##", addends 1.234 and 2.5 give 1.23 and then 3.73.
                    string singlePriceFormat = singlePriceResult.ToString(priceStrFormat);
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceFormat;
                    }
                    singlePriceResult = double.Parse(singlePriceFormat);
                    changeAddListValue = true;

                }
            }
            // The quantity branch runs whenever the row has a quantity cell; an empty or
            // non-numeric quantity gives 0 and so a price of 0.
            if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
            {
                double number;
                if (grid[rowIndex, numberColIndex].Value != null)
                {
                    double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                }
                else
                {
                    number = 0;
                }
                // A freshly summed unit price is multiplied directly, for example 3.73 × 2 = 7.46
                // formatted with priceStrFormat.
                if (changeAddListValue)
                {
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        valueOne = true;
                        grid[rowIndex, priceColIndex].Value = (singlePriceResult * number).ToString(priceStrFormat);
                    }
                }
                else
                {
                    // Without a fresh sum, the typed unit price is rounded, written back and then
                    // multiplied by the quantity, so the displayed unit price and the price agree.
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceResult);
                        }
                        else
                        {
                            singlePriceResult = 0;
                        }
                        string singlePriceFormat = singlePriceResult.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceFormat;
                        double singlePriceResultFormat = double.Parse(singlePriceFormat);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            valueOne = true;
                            grid[rowIndex, priceColIndex].Value = (singlePriceResultFormat * number).ToString(priceStrFormat);
                        }
                    }
                }
            }
            // This fallback runs when no price was written above, typically because the row has no
            // quantity column; the price then equals the unit price itself.
            if (!valueOne && priceColIndex != -1)
            {
                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                {
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceResult);
                    }
                    else
                    {
                        singlePriceResult = 0;
                    }
                    string singlePriceFormat = singlePriceResult.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = singlePriceFormat;
                    double singlePriceResultFormat = double.Parse(singlePriceFormat);
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        valueOne = true;
                        // The price cell receives the rounded number as a double here, while the
                        // branches above store formatted strings.
                        grid[rowIndex, priceColIndex].Value = singlePriceResultFormat;
                    }
                }
                else
                {
                    // With no unit-price column, the price takes the rounded sum of the addends,
                    // but only if that sum was computed in this call.
                    if (changeAddListValue)
                    {

                        string singlePriceFormat = singlePriceResult.ToString(priceStrFormat);
                        double singlePriceResultFormat = double.Parse(singlePriceFormat);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            grid[rowIndex, priceColIndex].Value = singlePriceResultFormat;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 计算总报价
        /// </summary>
        /// <param name="grid"></param>
        void ReCalcTotalPrice(Grid grid)
        {
            // While an Excel import is running, totals are not recomputed; the call is only
            // logged.
            if (!this.isImportExcel)
            {
                try
                {
                    // Only the detail grid named "gridMulPrice" drives the totals; calls for any
                    // other grid do nothing.
                    if (grid.Name == "gridMulPrice")
                    {
                        // Without the summary grid or a price column there is nowhere to read from
                        // or write to.
                        if (gridTotal == null || priceColIndex == -1) return;
                        if (totalRowIndex != -1)
                        {
                            // The taxed total sums the price column, and the untaxed total sums
                            // the untaxed price column; each is written into its own gridTotal row
                            // when that row exists.
                            TotalPriceCalc(priceColIndex, totalRowIndex, grid);
                        }
                        if (noTaxTotalRowIndex != -1)
                        {
                            TotalPriceCalc(noTaxPriceColIndex, noTaxTotalRowIndex, grid);
                        }
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                }
            }
            else
            {
                LogHelper.WriteLog("导入Excel的过程中无需计算总价");
            }
        }

        /// <summary>
        /// 重新计算小计
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        void ReCalcSubTotalPrice(Grid grid, int rowIndex, int columnIndex)
        {
            // Subtotals are kept only for the two money columns; edits in other columns return at
            // once.
            if (columnIndex != noTaxPriceColIndex && columnIndex != priceColIndex)
            {
                return;
            }
            double subResult = 0;
            // calcRowsInfo maps the grid rows of subtotal rows to keys; these keys look up
            // gridTotal rows in notaxSubTotalColList or totalPriceSubTotalColList.
            if (calcRowsInfo.Count <= 0) return;
            // When the edited row is an ordinary row, the subtotal row below it is found and
            // refilled first; when it is itself a subtotal row, its value is only copied to the
            // summary.
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                int firstCalcItem = 0;
                int secondCalcItem = 0;
                // The scan relies on the keys being enumerated in ascending row order. With
                // subtotal rows 5 and 12 and an edit in row 8, firstCalcItem becomes 6 and
                // secondCalcItem 12, so rows 6 to 11 are summed into row 12.
                foreach (int calcRow in calcRowsInfo.Keys)
                {
                    if (calcRow > rowIndex)
                    {
                        secondCalcItem = calcRow;
                        break;
                    }
                    firstCalcItem = calcRow + 1;
                }

                // When no subtotal row lies above, the sum starts at row 0; text cells add nothing
                // because TryParse yields 0 for them.
                for (int row = firstCalcItem; row < secondCalcItem; row++)
                {
                    if (grid[row, columnIndex] == null)
                    {
                        continue;
                    }
                    if (grid[row, columnIndex].Value != null)
                    {
                        double result;
                        double.TryParse(grid[row, columnIndex].Value.ToString(), out result);
                        subResult += result;
                    }
                }
                // When no subtotal row lies below the edit, secondCalcItem stays 0, nothing is
                // written and the check that follows ends the method.
                if (secondCalcItem > 0 && grid[secondCalcItem, columnIndex] != null)
                {
                    grid[secondCalcItem, columnIndex].Value = subResult;
                    rowIndex = secondCalcItem;
                }
            }
            // From here on, rowIndex is the subtotal row whose value goes into the summary grid.
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                return;
            }
            if (columnIndex == noTaxPriceColIndex)
            {
                if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    // The subtotal cell is reparsed so the summary shows what the grid holds,
                    // formatted with priceStrFormat and spelled out by ConvertUpperPrice.
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out subResult);
                    int subPriceRow = this.notaxSubTotalColList[calcRowsInfo[rowIndex]];
                    gridTotal[subPriceRow, 1].Value = "小写：" + subResult.ToString(priceStrFormat) + "\r\n大写：" +
                                                              ConvertUpperPrice(subResult.ToString());
                }
                else
                {
                    // A subtotal row without a matching summary row is only logged, and the
                    // summary grid is left unchanged.
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }
            }
            else
            {
                if (totalPriceSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out subResult);
                    int subPriceRow = this.totalPriceSubTotalColList[calcRowsInfo[rowIndex]];
                    gridTotal[subPriceRow, 1].Value = "小写：" + subResult.ToString(priceStrFormat) + "\r\n大写：" +
                                                             ConvertUpperPrice(subResult.ToString());
                }
                else
                {
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }

            }
        }

        /// <summary>
        /// 获取报价格式化
        /// </summary>
        /// <param name="formateStr"></param>
        /// <param name="isWanyuan"></param>
        void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            formateStr = "0.####";
            isWanyuan = false;
            // Reads the quote's unit text into the unitStr field and strips a leading "单位：" or
            // "单位:" label of three characters, for example "单位：万元" becomes "万元".
            unitStr = mulPriceFileItem.Unit.ToString().Trim();
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }
            // 万元 means ten thousand yuan, so the amounts get eight decimals instead of four; this
            // keeps the same precision once converted to yuan.
            if (unitStr.Contains("万元"))
            {
                isWanyuan = true;
                formateStr = "0.########";
            }
        }
        #endregion

        #region Excel、XML与Grid之间转换

        /// <summary>
        /// Sums one money column of the detail grid and writes the result, as lowercase and
        /// uppercase amounts, into column 1 of the given gridTotal row.
        /// </summary>
        void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, Grid grid)
        {
            double totalPrice = 0;
            // Row 0 is skipped, and subtotal rows from calcRowsInfo are left out so that their
            // amounts are not counted twice.
            for (int i = 1; i < grid.RowsCount; i++)
            {
                if (grid[i, excelTotalColumnIndex].Value != null)
                {
                    if (!calcRowsInfo.ContainsKey(i))
                    {
                        double result;
                        double.TryParse(grid[i, excelTotalColumnIndex].Value.ToString(), out result);
                        totalPrice += result;
                    }
                }
            }
            // The unrounded sum is kept in the totalPrice field before any range check, so the
            // field is updated even when the display shows the range message.
            this.totalPrice = totalPrice;
            // A negative total writes nothing, and the summary cell keeps its previous text.
            if (totalPrice >= 0)
            {
                if (isWanYuan)
                {
                    // The uppercase amount is always spelled in yuan, so a total in 万元 is
                    // multiplied by 10000 first; for example, 12.5 万元 is spelled as 125000 yuan.
                    double totalPriceWanYuanOut = totalPrice * 10000;
                    // 1,000,000,000,000 yuan equals 10000亿, the upper limit named in the message;
                    // the check happens after the conversion to yuan.
                    if (totalPriceWanYuanOut >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    string totalPriceUpper = ConvertUpperPrice(totalPriceWanYuanOut.ToString());
                    gridTotal[calcRowIndex, 1].Value = "小写：" + totalPrice.ToString(priceStrFormat) + "万元" +
                                                              "\r\n大写：" + totalPriceUpper;
                }
                else
                {
                    if (totalPrice >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }

                    string totalPriceUpper = ConvertUpperPrice(totalPrice.ToString());
                    gridTotal[calcRowIndex, 1].Value = "小写：" + totalPrice.ToString(priceStrFormat) + "元" +
                                                              "\r\n大写：" + totalPriceUpper;
                }
            }
        }
        /// <summary>
        /// 转换XML表格格式到HTML表格格式
        /// </summary>
        void ConvertMulGridFromXmltoHtml()
        {
            // The target HTML is the price-table file; the grid HTML path built above it is not
            // passed on.
            string xmlTotalPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);

            string xmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);

            string htmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);



            string priceTableHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);

            // The file's own encoding is detected and reused when reading and writing, so the
            // rewritten file keeps its original encoding.
            Encoding encodeType = this.GetFileEncodeType(priceTableHtmlPath);

            StreamReader srReadFile = new StreamReader(priceTableHtmlPath, encodeType);

            string textReadFile = srReadFile.ReadToEnd();

            srReadFile.Close();

            // The count uses a lowercased copy, so "</TABLE>" counts as well. Two tables mean
            // separate slots for the detail grid and the summary; one table means a single slot
            // that is replaced by both.
            int tableCont = Regex.Matches(textReadFile.ToLower(), "</table>").Count;

            if (tableCont == 2)
            {
                XmlInsertToHtmlHaveTwoTable(xmlTotalPath, xmlPath, priceTableHtmlPath);
            }
            else if (tableCont == 1)
            {
                XmlInsertToHtmlHaveOneTable(xmlTotalPath, xmlPath, priceTableHtmlPath);
            }
            else
            {
                // Any other table count leaves the HTML unchanged, and the user sees the count
                // found.
                FrmMessage.ShowModal("报价表结构不正确！" + tableCont.ToString());
                LogHelper.WriteLog("报价表结构不正确：" + tableCont.ToString());
            }



        }

        /// <summary>
        /// 插入表格到html中
        /// </summary>
        /// <param name="xmlTableFile"></param>
        /// <param name="ecoding"></param>
        /// <returns></returns>
        private String InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            // The XML table file is read as UTF-8 and is passed through utf8_gb2312 whenever the
            // target encoding is not the UTF8 instance.
            StreamReader srXmlTable = new StreamReader(xmlTableFile, System.Text.Encoding.UTF8);
            string xmlTable = srXmlTable.ReadToEnd();
            if (ecoding != System.Text.Encoding.UTF8)
            {
                xmlTable = utf8_gb2312(xmlTable);
            }
            srXmlTable.Close();
            string tableModle = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";


            // Everything before the first "<tr" is dropped and replaced by the fixed Word-style
            // table opening tag, so the file must contain at least one "<tr".
            int start = xmlTable.IndexOf("<tr");

            xmlTable = tableModle + xmlTable.Substring(start, xmlTable.Length - start);
            return xmlTable;
        }
        /// <summary>
        /// Replaces the first table of the HTML with the detail grid and the second with the
        /// summary table, keeping the text before, between and after them. The summary XML is read
        /// as UTF-8 and, unlike the one-table path, is not converted for other encodings.
        /// </summary>
        void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, String htmlPath)
        {
            string xmlTable = GetGridHtmlString(xmlPath);

            StreamReader srXmlTotalTable = new StreamReader(xmlTotalPath, System.Text.Encoding.UTF8);

            string xmlTotalTable = srXmlTotalTable.ReadToEnd();

            srXmlTotalTable.Close();

            Encoding encodeType = GetFileEncodeType(htmlPath);
            StreamReader srReadFile = new StreamReader(htmlPath, encodeType);

            string textReadFile = srReadFile.ReadToEnd();

            srReadFile.Close();


            // The split depends on tag order: the +8 skips the eight characters of "</table>". The
            // original closing tags are cut off, so each inserted table supplies its own closing
            // tag from the copied text.
            int index = textReadFile.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int endIndex = textReadFile.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string startType = textReadFile.Substring(0, index);

            string other = textReadFile.Substring(endIndex + 8, textReadFile.Length - endIndex - 8);

            // These offsets are relative to the text after the first table, so mid is the HTML
            // between the two tables.
            int otherIndex = other.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int otherEndIndex = other.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string mid = other.Substring(0, otherIndex);

            string substring = other.Substring(otherEndIndex + 8, other.Length - otherEndIndex - 8);

            string tableModle = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";


            // As in InsertTableToHtml, each inserted table gets the fixed opening tag in front of
            // its first "<tr".
            int start = xmlTable.IndexOf("<tr");

            xmlTable = tableModle + xmlTable.Substring(start, xmlTable.Length - start);


            int totalStart = xmlTotalTable.IndexOf("<tr");

            xmlTotalTable = tableModle + xmlTotalTable.Substring(totalStart, xmlTotalTable.Length - totalStart);


            string result = startType + xmlTable + mid + xmlTotalTable + substring;

            // The HTML file is overwritten in place, with the encoding it was read in.
            StreamWriter swWirteFile = new StreamWriter(htmlPath, false, encodeType);

            swWirteFile.Write(result);

            swWirteFile.Close();
        }
        /// <summary>
        /// 有一个表格插入
        /// </summary>
        /// <param name="xmlTotalPath"></param>
        /// <param name="xmlPath"></param>
        /// <param name="htmlPath"></param>
        void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, String htmlPath)
        {
            // The encoding comes from GetType(htmlPath) here, while the two-table path uses
            // GetFileEncodeType.
            Encoding encodeType = GetType(htmlPath);

            StreamReader srReadFile = new StreamReader(htmlPath, encodeType);

            string textReadFile = srReadFile.ReadToEnd();

            srReadFile.Close();


            // Everything from the first "<table" to the last "</table>" is cut out, so one slot,
            // including any nested tables, is replaced by both tables.
            int index = textReadFile.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int endIndex = textReadFile.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string before = textReadFile.Substring(0, index);

            string after = textReadFile.Substring(endIndex + 8, textReadFile.Length - endIndex - 8);


            string xmlTable = GetGridHtmlString(xmlPath);
            // The summary table goes through InsertTableToHtml, so it gets the fixed opening tag
            // and the encoding conversion when the target is not UTF-8.
            string xmlTotalTable = InsertTableToHtml(xmlTotalPath, encodeType);

            // The detail grid comes first and the summary second, with no text between them.
            string result = before + xmlTable + xmlTotalTable + after;

            StreamWriter swWirteFile = new StreamWriter(htmlPath, false, encodeType);

            swWirteFile.Write(result);
            swWirteFile.Close();
        }
        void ExportTotalXml()
        {
            // The old summary XML is deleted before anything else, so when gridTotal is null no
            // file remains afterwards.
            if (File.Exists(totalPriceXml))
            {
                File.Delete(totalPriceXml);
            }

            try
            {
                if (gridTotal == null)
                {
                    return;
                }
                var sourceGridInfo = new SourceGridTable
                {
                    RowCount = gridTotal.RowsCount,
                    ColumnCount = gridTotal.ColumnsCount,
                    Width = gridTotal.Width,
                    SourceGridRows = new List<SourceGridRow>()
                };
                List<Point> hasBeenEmtryPointList = new List<Point>();
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    // Each row's Tag must be a SourceGridRow; it is deep-cloned and its column
                    // list is replaced, so the serialized row keeps the row attributes but only
                    // the current cells.
                    SourceGridRow rowSource = (gridTotal.Rows[i].Tag as SourceGridRow).DeepCloneBySerialize();
                    rowSource.SourceGridColumns = new List<SourceGridCloumn>();

                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            if (hasBeenEmtryPointList.Contains(new Point(i, j)))
                            {
                                continue;
                            }
                            var cell = (SourceGrid.Cells.Cell)gridTotal[i, j];
                            // Each cell's Tag must be a SourceGridCloumn; its ContentValue is set
                            // from the displayed value, and an empty cell gives an empty string.
                            SourceGridCloumn columnSource = (SourceGridCloumn)cell.Tag;
                            columnSource.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;

                            rowSource.SourceGridColumns.Add(columnSource);
                        }
                        catch (Exception ex)
                        {
                            // A cell whose Tag cannot be used is logged and left out, and the rest
                            // of the row is still exported.
                            LogHelper.WriteLog(ex.Message, ex);
                        }

                    }
                    sourceGridInfo.SourceGridRows.Add(rowSource);
                }
                XmlSerializerHelper.SerializerToFile(sourceGridInfo, totalPriceXml);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                // Failures outside the per-cell handler are logged and rethrown to the caller.
                throw ex;
            }
        }

        void SaveGridXml()
        {
            // The previous grid XML is deleted up front; a failure afterwards is rethrown, so the
            // caller finds no file and learns of the error.
            if (File.Exists(mulPriceXmlPath))
            {
                File.Delete(mulPriceXmlPath);
            }

            try
            {
                // A missing grid is reported as an exception, which the catch below logs and
                // rethrows.
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                var sourceGridInfo = new SourceGridTable
                {
                    SourceGridRows = new List<SourceGridRow>()
                };
                sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = gridMulPrice.Width;
                sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                List<Point> hasBeenEmtryPointList = new List<Point>();
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    // Row tags must be SourceGridRow objects; the clone keeps the row attributes
                    // while cells are rebuilt from the live grid.
                    SourceGridRow rowSource = (gridMulPrice.Rows[i].Tag as SourceGridRow).DeepCloneBySerialize();
                    rowSource.SourceGridColumns = new List<SourceGridCloumn>();
                    // Every saved row gets a height of 30, whatever its displayed height.
                    rowSource.Height = "30";//默认30px 
                    //第一行设置是否可编辑
                    if (i == 0)
                    {
                        // isCanRowEdit is nullable; when it is null, the header row keeps the
                        // IsCanFillRow value from its tag.
                        rowSource.IsCanFillRow = isCanRowEdit ?? rowSource.IsCanFillRow;
                    }
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        // Positions covered by an earlier merged cell are skipped, so each merged
                        // cell is written once with its spans.
                        if (hasBeenEmtryPointList.Contains(new Point(i, j)))
                        {
                            continue;
                        }

                        var cell = (SourceGrid.Cells.Cell)gridMulPrice[i, j];
                        SourceGridCloumn columnSource = new SourceGridCloumn();
                        columnSource.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        columnSource.Rowspan = cell.RowSpan.ToString();
                        columnSource.Colspan = cell.ColumnSpan.ToString();
                        columnSource.RealCol = cell.Column.Index.ToString();

                        // Only the "totalPriceCell" type survives; every other cell type is saved
                        // as "defaultCell".
                        if (cell.CellType != null && cell.CellType == "totalPriceCell")
                        {
                            columnSource.CellType = cell.CellType;
                        }
                        else
                        {
                            columnSource.CellType = "defaultCell";
                        }
                        // Title rows store full column metadata copied from the row-0 header tag;
                        // other rows only store the column type.
                        if (mulTitleRowList.Contains(i))
                        {
                            // The width is saved as a percentage of the grid width, rounded by
                            // Convert.ToInt32; for example, a 150-pixel column in a 600-pixel grid
                            // gives "25%".
                            var per = Convert.ToInt32(gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width) * 100);
                            columnSource.Width = per.ToString() + "%";
                            columnSource.IsEdit = true.ToString();
                            var gridCell = (SourceGrid.Cells.Cell)(gridMulPrice[0, j]);
                            if (gridCell.Tag != null)
                            {
                                GridHeaderAttribute gridHeaderAttribute = (GridHeaderAttribute)gridCell.Tag;
                                columnSource.IsNeedFill = gridHeaderAttribute.IsNeedFill;
                                columnSource.Type = gridHeaderAttribute.Type;
                                columnSource.IsMust = gridHeaderAttribute.IsMust;
                                columnSource.ColType = gridHeaderAttribute.ColType;
                                columnSource.IsVisible = gridHeaderAttribute.IsVisible;
                                columnSource.IsCumulative = gridHeaderAttribute.IsCumulative;
                                columnSource.ColHeaderAlignment = gridHeaderAttribute.ColHeaderAlignment;
                                columnSource.ContentAlignment = gridHeaderAttribute.ContentAlignment;
                            }
                            else
                            {
                                // Without a header tag, a title cell is saved as a visible,
                                // fillable, optional, non-cumulative string column.
                                columnSource.IsNeedFill = true.ToString();
                                columnSource.Type = "string";
                                columnSource.IsMust = false.ToString();
                                columnSource.ColType = "string";
                                columnSource.IsVisible = true.ToString();
                                columnSource.IsCumulative = false.ToString();
                            }
                        }
                        else
                        {
                            var gridCell = (SourceGrid.Cells.Cell)(gridMulPrice[0, j]);
                            if (gridCell.Tag != null)
                            {
                                GridHeaderAttribute gridHeaderAttribute = (GridHeaderAttribute)gridCell.Tag;
                                columnSource.ColType = gridHeaderAttribute.ColType;
                            }
                            else
                            {
                                columnSource.ColType = "string";
                            }
                            // For quote-method columns, the row's current method is saved as code
                            // "02" for RATE and "01" for any other method.
                            if (columnSource != null && columnSource.ColType != null && "quotePriceMethod".Equals(columnSource.ColType))
                            {
                                BidPriceHelper.QuotePriceMethod quotePriceMethod = GetRowQuotePriceMethod(gridMulPrice, i);
                                if (quotePriceMethod == BidPriceHelper.QuotePriceMethod.RATE)
                                {
                                    columnSource.QuotePriceMethodCode = "02";
                                }
                                else
                                {
                                    columnSource.QuotePriceMethodCode = "01";
                                }
                            }
                        }

                        rowSource.SourceGridColumns.Add(columnSource);

                        // Each position the cell spans, including its own, is recorded. A cell at
                        // (2,1) spanning three columns marks (2,1), (2,2) and (2,3), so columns 2
                        // and 3 of that row are skipped.
                        for (int rs = 0; rs < cell.RowSpan; rs++)
                        {
                            for (int cs = 0; cs < cell.ColumnSpan; cs++)
                            {
                                hasBeenEmtryPointList.Add(new Point(i + rs, j + cs));
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(rowSource);
                }
                // Hidden columns are not in the live grid, so their cells are copied from the
                // previous mulTableInfo and appended after the visible cells of each row. This
                // needs the previous table to have at least as many rows as the new one.
                if (BaseCommonHelper.IsHasData(notVisibleColList))
                {
                    notVisibleColList.ForEach(c =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(d =>
                        {
                            SourceGridCloumn sourceGridOld = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];

                            // The copied cells take the column type from row 0 of the previous
                            // table.
                            sourceGridOld.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                            d.SourceGridColumns.Add(sourceGridOld);
                        });
                    });
                }
                XmlSerializerHelper.SerializerToFile(sourceGridInfo, mulPriceXmlPath);
                // mulTableInfo is replaced only after the file is written, so the next save takes
                // hidden columns from this table.
                mulTableInfo = sourceGridInfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        void TotalGridXmlToPriceXml()
        {
            try
            {
                // BidPrice.xml holds a single BidPriceInfo whose detail file is the multi-price
                // grid XML.
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    SourceGrid.Cells.Cell contentCell = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                    PriceItem priceItem = new PriceItem();
                    // Rows default to "00" (not a price item); the taxed and untaxed total rows
                    // become price items with their fixed codes.
                    priceItem.IsPriceItem = "00";
                    if (i == noTaxTotalRowIndex)
                    {
                        priceItem.Code = BidPriceHelper.noTaxTotalPriceCode;
                        priceItem.IsPriceItem = "01";
                        priceItem.PriceType = "01";
                    }
                    else if (i == totalRowIndex)
                    {
                        priceItem.Code = BidPriceHelper.taxTotalPriceCode;
                        priceItem.IsPriceItem = "01";
                        priceItem.PriceType = "01";
                    }
                    // The bid price row becomes the BidPriceInfo's own PriceItem, after
                    // GetUnitAndResetPrice; it is not added to PriceItems.
                    if (i == bidPriceRowIndex)
                    {
                        if (contentCell.Value != null)
                        {
                            priceItem.Name = contentCell.Value.ToString();
                        }
                        SourceGrid.Cells.Cell contentValueCell = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (contentValueCell.Value != null)
                        {
                            GetPriceValue(contentValueCell, priceItem);
                        }
                        GetUnitAndResetPrice(priceItem);
                        bidPriceInfo.PriceItem = priceItem;
                    }
                    else
                    {
                        SourceGrid.Cells.Cell nameCell = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                        if (nameCell.Value != null)
                        {
                            priceItem.Name = nameCell.Value.ToString();
                            var row = gridTotal.Rows[i];
                            // A non-empty RowType on a SourceGridRow tag replaces the code,
                            // including the total codes set above; this happens only for rows with
                            // a name.
                            if (((SourceGrid.RowInfo)row).Tag != null && ((SourceGrid.RowInfo)row).Tag as WELRITEC.BidPriceLibrary.Model.SourceGridRow != null)
                            {
                                var tag = ((SourceGrid.RowInfo)row).Tag as WELRITEC.BidPriceLibrary.Model.SourceGridRow;
                                if (!string.IsNullOrEmpty(tag.RowType))
                                {
                                    priceItem.Code = tag.RowType;
                                }
                            }
                        }
                        SourceGrid.Cells.Cell contentValueCell = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (contentValueCell.Value != null)
                        {
                            GetPriceValue(contentValueCell, priceItem);
                            // ContentValue keeps the raw cell text, next to whatever GetPriceValue
                            // sets on the item.
                            priceItem.ContentValue = contentValueCell.Value.ToString();
                        }
                        if (contentValueCell.CellType != null)
                        {
                            //查找 notaxSubTotalColList totalPriceSubTotalColList 中的key值
                            if (contentValueCell.CellType.Equals("noTaxCalcCell"))
                            {
                                // The summary row index is mapped back to its subtotal key by a
                                // linear search of the dictionary values; the first match wins.
                                foreach (KeyValuePair<string, int> item in notaxSubTotalColList)
                                {
                                    if (item.Value.Equals(i))
                                    {
                                        priceItem.Id = item.Key;
                                        priceItem.Code = BidPriceHelper.subTotalPriceCode;
                                        priceItem.IsPriceItem = "01";
                                        priceItem.PriceType = "01";
                                        priceItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }

                            }
                            else if (contentValueCell.CellType.Equals("totalCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> item in totalPriceSubTotalColList)
                                {
                                    if (item.Value.Equals(i))
                                    {
                                        priceItem.Id = item.Key;
                                        // Taxed subtotal rows get taxTotalPriceCode, the same code
                                        // as the taxed total row, and are told apart by their Id.
                                        priceItem.Code = BidPriceHelper.taxTotalPriceCode;
                                        priceItem.IsPriceItem = "01";
                                        priceItem.PriceType = "01";
                                        priceItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Every summary row except the bid price row is added, including label
                        // rows that remain "00".
                        bidPriceInfo.PriceItems.Add(priceItem);
                    }
                }

                // The output path is built by string concatenation with a backslash separator.
                string bidPriceXmlPath = Consts.BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile(bidPriceInfoList, "bidPriceList", bidPriceXmlPath);
                // An optional second file, written only when the system setting asks for it,
                // contains the same items but no top-level bid price item.
                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    BidPriceInfoList bidPriceInfoForTec = new BidPriceInfoList();
                    // BidPrice.xml has already been written at this point, so clearing PriceItem
                    // on the clone cannot change it.
                    BidPriceInfo itemForTec = (BidPriceInfo)bidPriceInfo.Clone();
                    
                    itemForTec.PriceItem = null;
                    bidPriceInfoForTec.BidPriceItems.Add(itemForTec);
                    string bidPriceTecXmlFile = Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile(bidPriceInfoForTec, "bidPriceList", bidPriceTecXmlFile);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        #endregion
    }
}
