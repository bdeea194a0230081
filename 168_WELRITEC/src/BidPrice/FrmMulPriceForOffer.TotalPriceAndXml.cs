/*
 * Computes prices in the multi-item quotation grids and writes the grids out as XML and HTML.
 * ReCalcRowPriceRate and ReCalcGroupBuyTemplateRowPrice rework a single row of the detail grid.
 * ReCalcSubTotalPrice and ReCalcTotalPrice carry those values into block subtotal rows and into
 * gridTotal, whose cells show a formatted figure plus a ConvertUpperPrice line. SaveGridXml,
 * ExportTotalXml and TotalGridXmlToPriceXml serialize gridMulPrice and gridTotal, and
 * ConvertMulGridFromXmltoHtml splices the stored tables into the price-table HTML file. The
 * methods share form fields: column indexes where -1 means the column is absent, calcRowsInfo and
 * the two subtotal dictionaries, priceStrFormat, isWanYuan and mulTableInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.PriceModels;
using WELRITEC.FormBase;
using WELRITEC.FrmMessageBox;
using WELRITEC.JsonHelper;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.UserService.Common;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Model;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Models;
using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using SourceGrid.Cells.Views;
using System.Web.UI.WebControls;
using WELRITEC.BidPriceLibrary;
using Consts = WELRITEC.BidPrice.Common.Consts;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BidPrice
{
    /// <summary>
    /// 多项报价对话框
    /// </summary>
    public partial class FrmMulPriceForOffer : Form, IController
    {
        /// <summary>
        /// 重新计算行的报价和对应行的费率
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcRowPriceRate(Grid grid, int rowIndex, int changeCellIndex)
        {
            // Rewrites the rate cell in normalized form, then derives the row price from the
            // estimate column in discount style: price = estimate × (1 − scaled rate). Any
            // exception is logged and swallowed, so a cell that cannot be parsed can leave the row
            // partly updated with no error shown to the user.
            try
            {
                // Leaves only when none of the three columns was found.
                if (proEstimateColIndex == -1 && singlePriceColIndex == -1 && priceColIndex == -1)
                {
                    return;
                }
                // A row with no estimate value is left as it is, and its rate cell is not
                // normalized either.
                if (grid[rowIndex, proEstimateColIndex].Value == null)
                    return;
                double ProEstimatePrice;
                if (grid[rowIndex, proEstimateColIndex].Value != null)
                {
                    // TryParse leaves 0 when the cell text is not a number.
                    double.TryParse(grid[rowIndex, proEstimateColIndex].Value.ToString(), out ProEstimatePrice);
                }
                else
                {
                    ProEstimatePrice = 0.0;
                }
                double singlePriceValue;
                if (grid[rowIndex, singlePriceColIndex].Value != null)
                {
                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                }
                else
                {
                    singlePriceValue = 0.0;
                }
                double perCalValue = 0;
                string singlePriceStr = "";
                // Without a percent sign, code "02" keeps five decimals and any other code keeps
                // four; with a percent sign, two decimals are kept. Example: 0.123456 under "02"
                // becomes "0.12346".
                if (!isSinglePriceHasPercent)
                {
                    singlePriceStr = singlePriceMatchPerStr.Equals("01") ? singlePriceValue.ToString("0.####") : singlePriceMatchPerStr.Equals("02") ? singlePriceValue.ToString("0.#####") : singlePriceValue.ToString("0.####");
                }
                else
                {
                    singlePriceStr = singlePriceValue.ToString("0.##");
                }
                grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                // Parsing the formatted string back makes the price use exactly the rounded rate
                // shown in the cell, not the raw value.
                perCalValue = double.Parse(singlePriceStr);
                if (grid[rowIndex, priceColIndex] == null)
                {
                    return;
                }
                // Example with code "01": estimate 1000 and rate 5 give 1000 × (1 − 5/100) = 950.
                // Under "02" the same rate gives 1000 × (1 − 5/1000) = 995. With a percent sign
                // and any other code, the price cell is not written.
                if (isSinglePriceHasPercent)
                {
                    if (singlePriceMatchPerStr.Equals("01"))
                    {
                        grid[rowIndex, priceColIndex].Value = (ProEstimatePrice * (1 - perCalValue / 100)).ToString(priceStrFormat);
                    }
                    else if (singlePriceMatchPerStr.Equals("02"))
                    {
                        grid[rowIndex, priceColIndex].Value = (ProEstimatePrice * (1 - perCalValue / 1000)).ToString(priceStrFormat);
                    }
                }
                else
                {
                    // Without a percent sign the rate is a plain fraction: estimate 1000 and rate
                    // 0.05 give 950.
                    grid[rowIndex, priceColIndex].Value = (ProEstimatePrice * (1 - perCalValue)).ToString(priceStrFormat);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return;
            }
        }
        /// <summary>
        /// Recomputes a row of a template where the unit price is the sum of several addend columns
        /// (addToSinglePriceListCount) and the price is unit price × quantity (numberColIndex). Row
        /// 0 is never recalculated. Example: addends 10.5 and 2 with quantity 3 give unit price
        /// 12.5 and price 37.5, provided priceStrFormat keeps the decimals.
        /// </summary>
        private void ReCalcGroupBuyTemplateRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            if (rowIndex < 1) return;
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)
            {
                return;
            }
            bool flag = false;
            bool recalcChangeSinglePriceCell = false;
            double singlePrice = 0;
            // Addends are summed only when the edited column is an addend or the quantity. Editing
            // any other column reuses the value already in the unit-price cell.
            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == numberColIndex)
            {
                foreach (int singlePriceColAdd in addToSinglePriceListCount)
                {
                    double addPrice = 0;
                    // A missing addend column or cell counts as 0 but still goes through the
                    // write-and-round step below.
                    if (singlePriceColAdd != -1 && grid[rowIndex, singlePriceColAdd] != null)
                    {
                        if (grid[rowIndex, singlePriceColAdd].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColAdd].Value.ToString(), out addPrice);
                        }
                        else
                        {
                            addPrice = 0;
                        }
                    }
                    // After each addend, the running sum is written to the unit-price cell and
                    // parsed back. Each partial sum is therefore rounded to priceStrFormat before
                    // the next addend is added.
                    singlePrice += addPrice;
                    string singlePriceStr1 = singlePrice.ToString(priceStrFormat);
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceStr1;
                    }
                    singlePrice = double.Parse(singlePriceStr1);
                    recalcChangeSinglePriceCell = true;
                }
            }
            if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
            {
                double number;
                if (grid[rowIndex, numberColIndex].Value != null)
                {
                    // A quantity that cannot be parsed becomes 0, which makes the price 0.
                    double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                }
                else
                {
                    number = 0;
                }
                // The freshly summed unit price is used as is. Otherwise the unit-price cell is
                // read, reformatted and written back before it is multiplied.
                if (recalcChangeSinglePriceCell)
                {
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        flag = true;
                        grid[rowIndex, priceColIndex].Value = (singlePrice * number).ToString(priceStrFormat);
                    }
                }
                else
                {
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        }
                        else
                        {
                            singlePrice = 0;
                        }
                        string singlePriceStr = singlePrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                        double singlePrice1 = double.Parse(singlePriceStr);

                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            flag = true;
                            grid[rowIndex, priceColIndex].Value = (singlePrice1 * number).ToString(priceStrFormat);
                        }
                    }
                }
            }

            // When no quantity column or cell is present, flag stays false and the price falls
            // back to the unit price itself. In this branch the price is stored as a double rather
            // than as a formatted string.
            if (!flag && priceColIndex != -1)
            {
                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                {
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                    }
                    else
                    {
                        singlePrice = 0;
                    }
                    string singlePriceStr = singlePrice.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                    double singlePrice1 = double.Parse(singlePriceStr);

                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        flag = true;
                        grid[rowIndex, priceColIndex].Value = singlePrice1;
                    }
                }
                else
                {
                    // When the unit-price column is missing but addends were summed, their rounded
                    // total goes straight into the price cell.
                    if (recalcChangeSinglePriceCell)
                    {
                        string singlePriceStr = singlePrice.ToString(priceStrFormat);
                        double singlePrice1 = double.Parse(singlePriceStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            grid[rowIndex, priceColIndex].Value = singlePrice1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the tax-inclusive and no-tax totals into their own gridTotal rows. It runs
        /// only for the grid named "gridMulPrice" and does nothing while an Excel import is in
        /// progress. Exceptions are logged and not passed on.
        /// </summary>
        private void ReCalcTotalPrice(Grid grid)
        {
            if (isImportExcel)
            {
                LogHelper.WriteLog("导入Excel的过程中无需计算总价");
                return;
            }
            try
            {
                if (grid.Name == "gridMulPrice")
                {
                    if (gridTotal == null || priceColIndex == -1) return;
                    if (totalRowIndex != -1)
                    {
                        TotalPriceCalc(priceColIndex, totalRowIndex, grid);
                    }
                    if (noTaxTotalRowIndex != -1)
                    {
                        // TotalPriceCalc stores its sum in totalPrice on every call. When both
                        // total rows exist, totalPrice ends up holding the no-tax sum from this
                        // second call.
                        TotalPriceCalc(noTaxPriceColIndex, noTaxTotalRowIndex, grid);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// Keeps a block subtotal row in step with its detail rows and mirrors it into gridTotal.
        /// calcRowsInfo maps subtotal grid rows to keys, and notaxSubTotalColList or
        /// totalPriceSubTotalColList maps those keys to gridTotal rows. Only edits in the two price
        /// columns do anything here.
        /// </summary>
        private void ReCalcSubTotalPrice(Grid grid, int rowIndex, int columnIndex)
        {
            if (columnIndex != noTaxPriceColIndex && columnIndex != priceColIndex) return;
            double calcValue = 0;
            if (calcRowsInfo.Count <= 0) return;
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                int calcRowStart = 0;
                int calcRowEnd = 0;
                // Treats the keys as listed in ascending row order. The block starts one past the
                // last key at or below the edited row and ends at the first key above it. Example:
                // keys 5 and 10 with an edit at row 7 sum rows 6 to 9 into row 10.
                foreach (int calcrow in calcRowsInfo.Keys)
                {
                    if (calcrow > rowIndex)
                    {
                        calcRowEnd = calcrow;
                        break;
                    }
                    calcRowStart = calcrow + 1;
                }
                for (int rIndex = calcRowStart; rIndex < calcRowEnd; rIndex++)
                {
                    if (grid[rIndex, columnIndex] == null) continue;
                    if (grid[rIndex, columnIndex].Value != null)
                    {
                        double temp;
                        double.TryParse(grid[rIndex, columnIndex].Value.ToString(), out temp);
                        calcValue += temp;
                    }
                }
                // If no key lies above the edited row, the end stays 0, nothing is written, and
                // the check below returns. After a write, rowIndex points at the subtotal row so
                // that the gridTotal update uses it.
                if (calcRowEnd > 0 && grid[calcRowEnd, columnIndex] != null)
                {
                    grid[calcRowEnd, columnIndex].Value = calcValue;
                    rowIndex = calcRowEnd;
                }
            }
            // An edit made directly on a subtotal row skips the summing and only republishes that
            // row's current value.
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                return;
            }
            if (columnIndex == noTaxPriceColIndex)
            {
                if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    // Reads the value back from the grid cell rather than using the sum, so the
                    // same path serves direct subtotal edits.
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out calcValue); ;
                    int subRowIndex = notaxSubTotalColList[calcRowsInfo[rowIndex]];
                    // The gridTotal text holds the figure in priceStrFormat on the first line and
                    // ConvertUpperPrice's form of the unformatted value on the second.
                    gridTotal[subRowIndex, 1].Value = "小写：" + calcValue.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(calcValue.ToString());
                }
                else
                {
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }
            }
            else
            {
                if (totalPriceSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out calcValue);
                    int subRowIndex = totalPriceSubTotalColList[calcRowsInfo[rowIndex]];
                    gridTotal[subRowIndex, 1].Value = "小写：" + calcValue.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(calcValue.ToString());
                }
                else
                {
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }
            }
        }
        /// <summary>
        /// Reads the unit label from mulPriceFileItem.Unit, strips a leading "单位：" or "单位:" prefix
        /// (three characters) and keeps the rest in unitStr. A unit containing "万元" sets the flag
        /// and eight decimals; any other unit keeps four. Example: "单位：万元" gives unitStr "万元",
        /// isWanyuan true and format "0.########".
        /// </summary>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            formateStr = "0.####";
            isWanyuan = false;
            unitStr = mulPriceFileItem.Unit.ToString().Trim();
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }
            if (unitStr.Contains("万元"))
            {
                isWanyuan = true;
                formateStr = "0.########";
            }
        }
        /// <summary>
        /// Sums the column over all rows from 1 onward. Subtotal rows listed in calcRowsInfo are
        /// skipped so that a block is not counted twice, once in its detail rows and once in its
        /// subtotal. Text that cannot be parsed counts as 0.
        /// </summary>
        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, Grid grid)
        {
            double calcResult = 0;
            for (int i = 1; i < grid.RowsCount; i++)
            {
                if (grid[i, excelTotalColumnIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    double tempPrice;
                    double.TryParse(grid[i, excelTotalColumnIndex].Value.ToString(), out tempPrice);
                    calcResult += tempPrice;
                }
            }
            totalPrice = calcResult;
            // A negative sum leaves the gridTotal cell as it was, although totalPrice still takes
            // the sum.
            if (calcResult >= 0)
            {
                // In 万元 mode the value is multiplied by 10000 before the limit check and the
                // upper-case conversion, so both work in the base unit: 12.5 becomes 125000. The
                // limit 1000000000000 is the range named in the message.
                if (isWanYuan)
                {
                    double temp = calcResult * 10000;
                    if (temp >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    string upperPrice = ConvertUpperPrice(temp.ToString());
                    gridTotal[calcRowIndex, 1].Value = "小写：" + calcResult.ToString(priceStrFormat) + "万元" + "\r\n大写：" + upperPrice;
                }
                else
                {
                    if (calcResult >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    string upperPrice = ConvertUpperPrice(calcResult.ToString());
                    gridTotal[calcRowIndex, 1].Value = "小写：" + calcResult.ToString(priceStrFormat) + "元" + "\r\n大写：" + upperPrice;
                }
            }

        }
        /// <summary>
        /// 把从本地文件读取的Xml文件中的Table转换为html片段
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            string totalPriceXml = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string priceDetailXmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string priceDetailHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string bidpricetableFile = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);

            // Reads the price-table HTML in its detected encoding, only to count its tables.
            Encoding ecoding = GetFileEncodeType(bidpricetableFile);
            StreamReader sr = new StreamReader(bidpricetableFile, ecoding);
            string oHtmlString = sr.ReadToEnd();
            sr.Close();
            // The number of closing table tags decides the layout. With two tables, the detail and
            // the total tables each replace one. With one table, both are placed where it was. Any
            // other count shows a message, writes a log entry and leaves the file unchanged.
            int tableCount = System.Text.RegularExpressions.Regex.Matches(oHtmlString.ToLower(), "</table>").Count;
            if (tableCount == 2)
            {
                XmlInsertToHtmlHaveTwoTable(totalPriceXml, priceDetailXmlPath, bidpricetableFile);
            }
            else if (tableCount == 1)
            {
                XmlInsertToHtmlHaveOneTable(totalPriceXml, priceDetailXmlPath, bidpricetableFile);
            }
            else
            {
                FrmMessage.ShowModal("报价表结构不正确！" + tableCount.ToString());
                LogHelper.WriteLog("报价表结构不正确：" + tableCount.ToString());
            }
        }
        /// <summary>
        /// Reads the stored table as UTF-8 and passes the text through utf8_gb2312 when the target
        /// encoding is not UTF-8, so that it matches the HTML file. Everything before the first
        /// "&lt;tr" is replaced by a fixed table opening tag, so the file must contain a "&lt;tr".
        /// </summary>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            StreamReader sr1 = new StreamReader(xmlTableFile, Encoding.UTF8);
            string str1 = sr1.ReadToEnd();
            if (ecoding != Encoding.UTF8)
            {
                str1 = utf8_gb2312(str1);
            }
            sr1.Close();
            string tablehead = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int trIndex1 = str1.IndexOf("<tr");
            str1 = tablehead + str1.Substring(trIndex1, str1.Length - trIndex1);
            return str1;
        }

        /// <summary>
        /// 两个表格结构的报价表中替换第一个表格的内容
        /// </summary>
        /// <param name="xmlTotalPath">总报价的xml文件路径</param>
        /// <param name="xmlPath">具体报价的xml文件路径</param>
        /// <param name="htmlPath">html报价表的路径，函数执行过后该文件内容将会被更新为填充了数据后的内容</param>
        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // The detail fragment comes from GetGridHtmlString. The total fragment is read as
            // UTF-8 and is not converted to the HTML file's encoding on this path.
            string priceDetailHtmlString = GetGridHtmlString(xmlPath);
            StreamReader sr1 = new StreamReader(xmlTotalPath, Encoding.UTF8);
            string totalHtmlString = sr1.ReadToEnd();
            sr1.Close();
            Encoding ecoding = GetFileEncodeType(htmlPath);
            StreamReader sr = new StreamReader(htmlPath, ecoding);
            string oHtmlString = sr.ReadToEnd();
            sr.Close();
            // Splits the page into the text before the first table, the text between the two
            // tables and the text after the second. The 8 added to each end position is the length
            // of "</table>".
            int indexTable_startPos = oHtmlString.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int indexTable_endPos = oHtmlString.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string htmlHand = oHtmlString.Substring(0, indexTable_startPos);
            string htmlMid = oHtmlString.Substring(indexTable_endPos + 8, oHtmlString.Length - indexTable_endPos - 8);
            int indexTable_startPos1 = htmlMid.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int indexTable_endPos1 = htmlMid.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string htmlHand1 = htmlMid.Substring(0, indexTable_startPos1);
            string htmlEnd = htmlMid.Substring(indexTable_endPos1 + 8, htmlMid.Length - indexTable_endPos1 - 8);
            // Both fragments get the same opening tag in place of whatever precedes their first
            // "<tr", so each must contain a "<tr".
            string tablehead = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int trIndex = priceDetailHtmlString.IndexOf("<tr");
            priceDetailHtmlString = tablehead + priceDetailHtmlString.Substring(trIndex, priceDetailHtmlString.Length - trIndex);
            int trIndex1 = totalHtmlString.IndexOf("<tr");
            totalHtmlString = tablehead + totalHtmlString.Substring(trIndex1, totalHtmlString.Length - trIndex1);

            // The detail table replaces the first table and the total table replaces the second.
            // The surrounding text is kept, and the file is overwritten in its original encoding.
            string writeStr = htmlHand + priceDetailHtmlString + htmlHand1 + totalHtmlString + htmlEnd;
            StreamWriter sw2 = new StreamWriter(htmlPath, false, ecoding);
            sw2.Write(writeStr);
            sw2.Close();
        }
        /// <summary>
        /// 只包含有一个表格的报价表中插入报价明细表格和总报价表格
        /// </summary>
        /// <param name="xmlTotalPath"></param>
        /// <param name="xmlPath"></param>
        /// <param name="htmlPath"></param>
        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // The encoding comes from the GetType(string) overload. It is used both to rewrite the
            // file and to convert the total fragment in InsertTableToHtml.
            Encoding ecoding = GetType(htmlPath);
            StreamReader sr = new StreamReader(htmlPath, ecoding);
            string oHtmlString = sr.ReadToEnd();
            sr.Close();
            int indexTable_startPos = oHtmlString.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            // Takes the span from the first "<table" to the last "</table>", so any nested or
            // trailing table inside that span is replaced along with it.
            int indexTable_endPos = oHtmlString.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string htmlHand = oHtmlString.Substring(0, indexTable_startPos);
            string htmlEnd = oHtmlString.Substring(indexTable_endPos + 8, oHtmlString.Length - indexTable_endPos - 8);
            string priceDetail = GetGridHtmlString(xmlPath);
            string totalDetail = InsertTableToHtml(xmlTotalPath, ecoding);

            // The detail table is placed before the total table.
            string writeStr = htmlHand + priceDetail + totalDetail + htmlEnd;
            StreamWriter sw = new StreamWriter(htmlPath, false, ecoding);
            sw.Write(writeStr);
            sw.Close();
        }
        /// <summary>
        /// 导出总报价的到xml文件
        /// </summary>
        private void ExportTotalXml()
        {
            // The old file is deleted before anything else. If gridTotal is null or serialization
            // fails, no total file remains afterwards.
            bool isExistFile = File.Exists(totalPriceXml);
            if (isExistFile)
            {
                File.Delete(totalPriceXml);
            }
            try
            {
                if (gridTotal == null)
                {
                    return;
                }
                SourceGridTable soureInfo = new SourceGridTable();
                soureInfo.RowCount = gridTotal.RowsCount;
                soureInfo.ColumnCount = gridTotal.ColumnsCount;
                soureInfo.Width = gridTotal.Width;
                soureInfo.SourceGridRows = new List<SourceGridRow>();
                List<Point> CellRangeList = new List<Point>();
                for (int iRow = 0; iRow < gridTotal.RowsCount; iRow++)
                {
                    // The row Tag is deep-cloned so that its column list can be replaced without
                    // touching the live row. Cell Tags are only cast, so ContentValue is written
                    // into each live cell's Tag object.
                    SourceGridRow rowInfo = (gridTotal.Rows[iRow].Tag as SourceGridRow).DeepCloneBySerialize();
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int iColumn = 0; iColumn < gridTotal.ColumnsCount; iColumn++)
                    {
                        try
                        {
                            // CellRangeList is not filled in this method, so every cell position
                            // is visited.
                            if (CellRangeList.Contains(new Point(iRow, iColumn)))
                                continue;
                            SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridTotal[iRow, iColumn];
                            SourceGridCloumn colInfo = (SourceGridCloumn)cell.Tag;
                            colInfo.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                            rowInfo.SourceGridColumns.Add(colInfo);
                        }
                        catch (System.Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }
                    soureInfo.SourceGridRows.Add(rowInfo);
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(soureInfo, totalPriceXml);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw ex;
            }
        }
        /// <summary>
        /// 保存报价表格到文件
        /// </summary>
        private void SaveGridXml()
        {
            // The previous file is removed only once the new table is built.
            try
            {
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                // Cell records are rebuilt from the grid cells. The row Tags are deep-cloned only
                // to carry the row-level attributes.
                SourceGridTable sourceGridInfo = new SourceGridTable();
                sourceGridInfo.SourceGridRows = new List<SourceGridRow>();
                sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = gridMulPrice.Width;
                sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                List<Point> CellRangeList = new List<Point>();
                for (int iRow = 0; iRow < gridMulPrice.RowsCount; iRow++)
                {
                    SourceGridRow rowInfo = (gridMulPrice.Rows[iRow].Tag as SourceGridRow).DeepCloneBySerialize();
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                    // Every row is saved with height "30", whatever its height in the grid.
                    rowInfo.Height = "30";
                    if (iRow == 0)
                    {
                        // Only the header row takes isCanRowEdit, and only when that value is not
                        // null.
                        rowInfo.IsCanFillRow = isCanRowEdit ?? rowInfo.IsCanFillRow;
                    }
                    for (int iCol = 0; iCol < gridMulPrice.ColumnsCount; iCol++)
                    {
                        // CellRangeList collects every position covered by a spanned cell. A
                        // merged cell is therefore saved once, at its top-left position, and the
                        // positions it covers are skipped. Example: rowspan 2 at (3,1) marks (3,1)
                        // and (4,1), so (4,1) is skipped.
                        if (CellRangeList.Contains(new Point(iRow, iCol)))
                            continue;
                        SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[iRow, iCol];
                        SourceGridCloumn cellInfo = new SourceGridCloumn();
                        // Control characters are stripped so that the XML serializer can write the
                        // text.
                        cellInfo.ContentValue = cell.Value != null ? RemoveSpecialCharacters(cell.Value.ToString()) : string.Empty;
                        cellInfo.Rowspan = cell.RowSpan.ToString();
                        cellInfo.Colspan = cell.ColumnSpan.ToString();
                        cellInfo.RealCol = cell.Column.Index.ToString();
                        // Only the "totalPriceCell" type is preserved; any other type is saved as
                        // "defaultCell".
                        if (cell.CellType != null && cell.CellType == "totalPriceCell")
                        {
                            cellInfo.CellType = cell.CellType;
                        }
                        else
                        {
                            cellInfo.CellType = "defaultCell";
                        }
                        if (mulTitleRowList.Contains(iRow))
                        {
                            // Title-row widths are saved as a percentage of the grid width: a
                            // 150-pixel column in a 600-pixel grid gives "25%".
                            int width = Convert.ToInt32((gridMulPrice[iRow, iCol].Column.Width / Convert.ToSingle(gridMulPrice.Width)) * 100);
                            cellInfo.Width = width.ToString() + "%";
                            cellInfo.IsEdit = true.ToString();
                            SourceGrid.Cells.Cell firstRowCell = (SourceGrid.Cells.Cell)gridMulPrice[0, iCol];
                            if (firstRowCell.Tag != null)
                            {
                                // Column attributes come from the Tag of the row-0 cell in the
                                // same column. Without a Tag, fixed defaults are used and the
                                // alignments are left unset.
                                GridHeaderAttribute model = (GridHeaderAttribute)firstRowCell.Tag;
                                cellInfo.IsNeedFill = model.IsNeedFill;
                                cellInfo.Type = model.Type;
                                cellInfo.IsMust = model.IsMust;
                                cellInfo.ColType = model.ColType;
                                cellInfo.IsVisible = model.IsVisible;
                                cellInfo.IsCumulative = model.IsCumulative;
                                cellInfo.ColHeaderAlignment = model.ColHeaderAlignment;
                                cellInfo.ContentAlignment = model.ContentAlignment;
                            }
                            else
                            {
                                cellInfo.IsNeedFill = true.ToString();
                                cellInfo.Type = "string";
                                cellInfo.IsMust = false.ToString();
                                cellInfo.ColType = "string";
                                cellInfo.IsVisible = true.ToString();
                                cellInfo.IsCumulative = false.ToString();
                            }
                        }
                        else
                        {
                            SourceGrid.Cells.Cell firstRowCell = (SourceGrid.Cells.Cell)gridMulPrice[0, iCol];
                            if (firstRowCell.Tag != null)
                            {
                                GridHeaderAttribute model = (GridHeaderAttribute)firstRowCell.Tag;
                                cellInfo.ColType = model.ColType;
                            }
                            else
                            {
                                cellInfo.ColType = "string";
                            }
                            // Quote-method columns record a code for each row: a RATE row gets
                            // "02", any other row gets "01".
                            if (cellInfo != null && cellInfo.ColType != null && "quotePriceMethod".Equals(cellInfo.ColType))
                            {
                                BidPriceHelper.QuotePriceMethod method = GetRowQuotePriceMethod(gridMulPrice, iRow);
                                if (method == BidPriceHelper.QuotePriceMethod.RATE)
                                {
                                    cellInfo.QuotePriceMethodCode = "02";
                                }
                                else
                                {
                                    cellInfo.QuotePriceMethodCode = "01";
                                }
                            }
                        }
                        rowInfo.SourceGridColumns.Add(cellInfo);
                        for (int r = 0; r < cell.RowSpan; r++)
                        {
                            for (int c = 0; c < cell.ColumnSpan; c++)
                            {
                                CellRangeList.Add(new Point(iRow + r, iCol + c));
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(rowInfo);
                }
                // Hidden columns are not in the grid, so they are copied from the previous
                // mulTableInfo by row position and column index and appended after the visible
                // cells. Each copy takes its ColType from the previous header row. The previous
                // table must have at least as many rows as the new one.
                if (notVisibleColList.IsHasData())
                {
                    notVisibleColList.ForEach(c =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach((d) =>
                        {
                            SourceGridCloumn col = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                            col.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                            d.SourceGridColumns.Add(col);
                        });
                    });
                }
                if (File.Exists(mulPriceXmlPath))
                {
                    File.Delete(mulPriceXmlPath);
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, mulPriceXmlPath);
                // Replacing mulTableInfo makes this saved table the source of the hidden columns
                // on the next save.
                this.mulTableInfo = sourceGridInfo;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }


        /// <summary>
        /// Removes the control characters U+0000–U+0008, U+000B, U+000C and U+000E–U+001F while
        /// keeping tab, line feed and carriage return. These are the control characters that XML
        /// 1.0 text cannot contain. The input must not be null.
        /// </summary>
        public static string RemoveSpecialCharacters(string input)
        {
            string pattern = "[\\u0000-\\u0008\\u000B\\u000C\\u000E-\\u001F]";
            Regex regex = new Regex(pattern);
            string result = regex.Replace(input, string.Empty);
            return result;
        }

        /// <summary>
        /// 把总报价的xml转成报价Entity，写回xml中
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            BidPriceInfoList priceInfoList = null;
            BidPriceInfo priceInfo = null;

            string pricexmlPath = "";
            try
            {
                // Builds a list holding a single BidPriceInfo that points at the detail grid's XML
                // file name. Its headline PriceItem stays null unless the bid price row is found.
                priceInfoList = new BidPriceInfoList();
                priceInfo = new BidPriceInfo();
                priceInfoList.BidPriceItems.Add(priceInfo);
                priceInfo.PriceItem = null; ;
                //设置子报价详细表
                priceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                // Each gridTotal row becomes a PriceItem with IsPriceItem "00" by default. The
                // tax-inclusive and no-tax total rows first get their codes and the "01" flags,
                // and later steps in the loop can overwrite Code.
                for (int iRow = 0; iRow < gridTotal.RowsCount; iRow++)
                {
                    SourceGrid.Cells.Cell priceFirstCopy = (SourceGrid.Cells.Cell)gridTotal[iRow, 0];
                    PriceItem copyItem = new PriceItem();
                    copyItem.IsPriceItem = "00";
                    if (iRow == noTaxTotalRowIndex)
                    {
                        copyItem.Code = BidPriceHelper.noTaxTotalPriceCode;
                        copyItem.IsPriceItem = "01";
                        copyItem.PriceType = "01";
                    }
                    else if (iRow == totalRowIndex)
                    {
                        copyItem.Code = BidPriceHelper.taxTotalPriceCode;
                        copyItem.IsPriceItem = "01";
                        copyItem.PriceType = "01";
                    }
                    // The bid price row becomes the entry's headline PriceItem and is not added to
                    // PriceItems. GetUnitAndResetPrice is applied to this row only.
                    if (iRow == bidPriceRowIndex)
                    {
                        if (priceFirstCopy.Value != null)
                        {
                            copyItem.Name = priceFirstCopy.Value.ToString();
                        }
                        SourceGrid.Cells.Cell priceSecCopy = (SourceGrid.Cells.Cell)gridTotal[iRow, 1];

                        if (priceSecCopy.Value != null)
                        {
                            GetPriceValue(priceSecCopy, copyItem);
                        }
                        GetUnitAndResetPrice(copyItem);
                        priceInfo.PriceItem = copyItem;
                    }
                    else
                    {
                        SourceGrid.Cells.Cell firstPriceCell = (SourceGrid.Cells.Cell)gridTotal[iRow, 0];
                        if (firstPriceCell.Value != null)
                        {
                            copyItem.Name = firstPriceCell.Value.ToString();
                            GridRow rowInfo = gridTotal.Rows[iRow];
                            // A non-empty RowType on the row Tag replaces any total code set
                            // above.
                            if (rowInfo.Tag != null && rowInfo.Tag is SourceGridRow && ((SourceGridRow)rowInfo.Tag) != null)
                            {
                                SourceGridRow newRow = rowInfo.Tag as SourceGridRow;
                                if (!string.IsNullOrEmpty(newRow.RowType))
                                {
                                    copyItem.Code = newRow.RowType;
                                }
                            }
                        }
                        SourceGrid.Cells.Cell secPriceCell = (SourceGrid.Cells.Cell)gridTotal[iRow, 1];
                        if (secPriceCell.Value != null)
                        {
                            GetPriceValue(secPriceCell, copyItem);
                            copyItem.ContentValue = secPriceCell.Value.ToString();
                        }
                        // A subtotal cell finds its key by reverse lookup, matching the dictionary
                        // entry whose value is this row. A "noTaxCalcCell" gets subTotalPriceCode,
                        // a "totalCalcCell" gets taxTotalPriceCode, and both are marked as having
                        // a capital price.
                        if (secPriceCell.CellType != null)
                        {
                            if (secPriceCell.CellType.Equals("noTaxCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> kv in notaxSubTotalColList)
                                {
                                    if (kv.Value.Equals(iRow))
                                    {
                                        copyItem.Id = kv.Key;
                                        copyItem.Code = BidPriceHelper.subTotalPriceCode;
                                        copyItem.IsPriceItem = "01";
                                        copyItem.PriceType = "01";
                                        copyItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                            else if (secPriceCell.CellType.Equals("totalCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> kv in totalPriceSubTotalColList)
                                {
                                    if (kv.Value.Equals(iRow))
                                    {
                                        copyItem.Id = kv.Key;
                                        copyItem.Code = BidPriceHelper.taxTotalPriceCode;
                                        copyItem.IsPriceItem = "01";
                                        copyItem.PriceType = "01";
                                        copyItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }

                        }
                        priceInfo.PriceItems.Add(copyItem);
                    }
                }
                // The list is written under the root name "bidPriceList".
                pricexmlPath = Consts.BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(priceInfoList, "bidPriceList", pricexmlPath);
                // When the setting is on, a second file gets a clone of the entry with the
                // headline item removed, so it carries only the detail file name and PriceItems.
                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                    BidPriceInfo bidPriceInfo = (BidPriceInfo)priceInfo.Clone();
                    bidPriceInfo.PriceItem = null;
                    bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                    string priceTecPath = Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceInfoList, "bidPriceList", priceTecPath);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }
    }
}
