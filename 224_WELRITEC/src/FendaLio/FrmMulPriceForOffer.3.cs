/*
 * Keeps the price columns of one row of a SourceGrid quotation grid consistent with each other,
 * and also handles subtotal rows, the grand totals shown in gridTotal, and writing the finished
 * tables into an HTML price-table file. Every routine locates its columns through shared index
 * fields, where -1 means the column is absent. They also share isImportExcel, the tax-rate and
 * ratio unit flags, and priceStrFormat, which sets rounding. The row routines run before
 * ReCalcSubTotalPrice and ReCalcTotalPrice, because those read back the totals the row routines
 * wrote. calcRowsInfo marks subtotal rows so that grand totals skip them and ReCalcSubTotalPrice
 * can find each block. The HTML routines choose a one-table or two-table merge by counting closing
 * table tags in the template.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.FendaLio.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Selection;

namespace WELRITEC.FendaLio
{
    public partial class FrmMulPriceForOffer : Form, IController
    {
        /// <summary>
        /// 计算数量*单价=总价(需要判断导入Excel的时候)
        /// 此方法不需要考虑小计行
        /// </summary>
        /// <param name="grid">表格</param>
        /// <param name="rowIndex">需要计算的行</param>
        /// <param name="changeCellIndex">改变的单元格(例如:如果删除了所有的内容),删除触发事件为:0,如果没有改变,值为-1</param>
        private void ReCalcRowPriceDefault(Grid grid, int rowIndex, int changeCellIndex)
        {
            // Steps run in a fixed order. First the unit price that was not edited is derived,
            // tax-inclusive from tax-exclusive or the reverse. Then each unit price is multiplied
            // by the quantity to give line totals. Last, when no quantity-based tax-inclusive
            // total was written, a fallback builds it from tax-exclusive values. Each value is
            // rounded by formatting it, writing the string back to the cell and parsing it again,
            // so later steps compute from what the grid shows.
            try
            {
                // Returns only when both the quantity and the tax-rate columns are absent. If
                // either one exists, the method goes on, and each later step checks its own
                // columns.
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return;
                }
                // The flags record what this call has already written. isCalcSinglePrice stops the
                // reverse tax-inclusive-to-exclusive step. isCalcNoTaxSinglePrice enables the
                // tax-exclusive line total. isCalcNoTotal means a quantity column exists.
                // isCalcTotal and isCalcNoTaxPrice decide whether the fallback section runs.
                bool isCalcTotal = false;       //是不是计算了含税总价
                bool isCalcSinglePrice = false;     //是不是计算了单价
                bool isCalcNoTaxSinglePrice = false;       //是不是计算了未税单价
                bool isCalcNoTotal = false;       //是不是计算了需要总数量之后的内容
                bool isCalcNoTaxPrice = false;      //是不是计算了未税价格
                // Interactive edits use changeCellIndex to choose the direction of the tax
                // calculation. During Excel import changeCellIndex is never read, and the
                // direction depends only on which price is present.
                if (!isImportExcel)
                {
                    #region 税率  和未税单价做计算
                    // The flag is set as soon as the tax-exclusive cell exists, even when the
                    // changed column does not trigger the tax step. That way the quantity section
                    // below still recomputes the tax-exclusive line total.
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        isCalcNoTaxSinglePrice = true;
                        // The tax-inclusive price is derived when the tax-exclusive price, the
                        // quantity or the tax rate changed. Editing the tax-inclusive price itself
                        // skips this block and is handled in the next region.
                        if (changeCellIndex.Equals(noTaxSinglePriceColIndex) ||
                            (changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex)))
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                            {
                                double noTaxSinglePrice;
                                double taxRatePrice;

                                // A null cell counts as 0. Text that fails to parse also ends as
                                // 0, because double.TryParse sets its out value to 0 on failure.
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                                }
                                else
                                {
                                    noTaxSinglePrice = 0;
                                }

                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatePrice);
                                }
                                else
                                {
                                    taxRatePrice = 0;
                                }

                                // Without the percent flag, the rate is kept to two decimals and
                                // used as a fraction, so 0.13 means 13%. With the flag, it is
                                // rounded to a whole number and divided by 100 later. The
                                // normalized rate is written back into the tax-rate cell in both
                                // cases.
                                double taxRate = 0;
                                //可能有两种单位的情况,如果没有%符号的情况下,认为单位是1个百分点
                                if (!isTaxRateHasPercent)
                                {
                                    string newTaxRateStr = taxRatePrice.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                    taxRate = double.Parse(newTaxRateStr);
                                }
                                else
                                {
                                    // Math.Round rounds half to even by default, so 13.4 becomes
                                    // 13 and 12.5 becomes 12.
                                    string newTaxRateStr = Math.Round(taxRatePrice).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                    taxRate = double.Parse(newTaxRateStr);
                                }

                                // The tax-exclusive price is rounded to priceStrFormat and written
                                // back before use, so the tax-inclusive price is derived from the
                                // displayed value.
                                string newNoTaxSinglePriceStr = noTaxSinglePrice.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = newNoTaxSinglePriceStr;
                                double newNoTaxSinglePrice = double.Parse(newNoTaxSinglePriceStr);

                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    // Worked example: tax-exclusive 100 with rate 13 and the
                                    // percent flag gives 100 × 1.13 = 113. The same result comes
                                    // without the flag when the rate cell holds 0.13.
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value =
                                            (newNoTaxSinglePrice * (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value =
                                             (newNoTaxSinglePrice * (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                }

                                // Setting this flag skips the next region. An edit to the
                                // tax-exclusive price therefore never gets recomputed back from
                                // the tax-inclusive price it just produced.
                                isCalcSinglePrice = true;
                            }
                        }
                    }
                    #endregion 

                    #region (税率和含税单价做计算)
                    // This is the reverse direction, used only when the region above did not write
                    // the tax-inclusive price. It is triggered by a change to the tax-inclusive
                    // price, the quantity or the tax rate, and it needs both a tax-rate cell and a
                    // tax-exclusive column.
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null && !isCalcSinglePrice)
                    {
                        if (changeCellIndex.Equals(singlePriceColIndex) ||
                          (changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex)))
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                double singlePrice;
                                double taxRatePrice;

                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                                }
                                else
                                {
                                    singlePrice = 0;
                                }

                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatePrice);
                                }
                                else
                                {
                                    taxRatePrice = 0;
                                }

                                double taxRate = 0;
                                //可能有两种单位的情况,如果没有%符号的情况下,认为单位是1个百分点
                                if (!isTaxRateHasPercent)
                                {
                                    string newTaxRateStr = taxRatePrice.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                    taxRate = double.Parse(newTaxRateStr);
                                }
                                else
                                {
                                    string newTaxRateStr = Math.Round(taxRatePrice).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                    taxRate = double.Parse(newTaxRateStr);
                                }

                                // The tax-inclusive price is normalized to priceStrFormat first,
                                // so the division below uses the displayed value.
                                string newSinglePriceStr = singlePrice.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = newSinglePriceStr;
                                double newSinglePrice = double.Parse(newSinglePriceStr);

                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    //原因是因为,如果税率为空的情况下,则税率显示的结果,就不是预期的结果
                                    if (taxRate.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (newSinglePrice).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            // Worked example: tax-inclusive 113 with rate 13 and
                                            // the percent flag gives 113 / 1.13 = 100, which is
                                            // then formatted with priceStrFormat.
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                                (newSinglePrice / (1 + taxRate / 100)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                                (newSinglePrice / (1 + taxRate)).ToString(priceStrFormat);
                                        }
                                    }
                                }

                                // Marks the tax-exclusive price as derived, so the quantity
                                // section also writes the tax-exclusive line total.
                                isCalcNoTaxSinglePrice = true;
                            }
                        }
                    }
                    #endregion (税率和含税单价做计算)
                }
                else//导入Excel的过程中,需要注意判断某些条件是否为空
                {
                    // flag stays true unless the tax-exclusive branch below writes the
                    // tax-inclusive price. An imported row with a positive tax-exclusive price and
                    // a tax-rate column uses that price as its source. Any other imported row
                    // falls back to the tax-inclusive price.
                    bool flag = true;

                    #region (税率和未税单价做计算)
                    // The tax-exclusive cell must exist and hold a value. The flag is set even if
                    // the value later proves unusable, so the quantity section still formats it
                    // and multiplies it by the quantity.
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        isCalcNoTaxSinglePrice = true;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double noTaxSinglePrice;

                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);

                            // Only a parsed tax-exclusive price greater than 0 drives this path. A
                            // zero, negative or non-numeric value leaves flag true, and the
                            // tax-inclusive branch runs instead.
                            if (taxRateColIndex != -1 && noTaxSinglePrice > 0)
                            {
                                double noTaxSinglePriceTemp;
                                double taxRatePrice;

                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceTemp);
                                }
                                else
                                {
                                    noTaxSinglePriceTemp = 0;
                                }

                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatePrice);
                                }
                                else
                                {
                                    taxRatePrice = 0;
                                }

                                double taxRate = 0;
                                //可能有两种单位的情况,如果没有%符号的情况下,认为单位是1个百分点
                                if (!isTaxRateHasPercent)
                                {
                                    string newTaxRateStr = taxRatePrice.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                    taxRate = double.Parse(newTaxRateStr);
                                }
                                else
                                {
                                    string newTaxRateStr = Math.Round(taxRatePrice).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                    taxRate = double.Parse(newTaxRateStr);
                                }

                                string newNoTaxSinglePriceStr = noTaxSinglePriceTemp.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = newNoTaxSinglePriceStr;
                                double newNoTaxSinglePrice = double.Parse(newNoTaxSinglePriceStr);

                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value =
                                            (newNoTaxSinglePrice * (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value =
                                             (newNoTaxSinglePrice * (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                }

                                isCalcSinglePrice = true;
                                // Clearing flag stops the tax-inclusive branch from overwriting
                                // the tax-exclusive price that was just used as the source.
                                flag = false;
                            }

                        }
                    }
                    #endregion 

                    // This is the import-time tax-inclusive-to-exclusive path. Unlike the
                    // interactive branch, it does not depend on which column changed.
                    if (flag)
                    {
                        #region (税率和含税单价做计算)
                        if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                double singlePrice;
                                double taxRatePrice;

                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                                }
                                else
                                {
                                    singlePrice = 0;
                                }

                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatePrice);
                                }
                                else
                                {
                                    taxRatePrice = 0;
                                }

                                double taxRate = 0;
                                //可能有两种单位的情况,如果没有%符号的情况下,认为单位是1个百分点
                                if (!isTaxRateHasPercent)
                                {
                                    string newTaxRateStr = taxRatePrice.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                    taxRate = double.Parse(newTaxRateStr);
                                }
                                else
                                {
                                    string newTaxRateStr = Math.Round(taxRatePrice).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                    taxRate = double.Parse(newTaxRateStr);
                                }

                                string newSinglePriceStr = singlePrice.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = newSinglePriceStr;
                                double newSinglePrice = double.Parse(newSinglePriceStr);

                                // Worked example: imported tax-inclusive 226 with rate 13 and the
                                // percent flag gives 226 / 1.13 = 200. A rate of 0 copies 226
                                // unchanged.
                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    //原因是因为,如果税率为空的情况下,则税率显示的结果,就不是预期的结果
                                    if (taxRate.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (newSinglePrice).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                                (newSinglePrice / (1 + taxRate / 100)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                                (newSinglePrice / (1 + taxRate)).ToString(priceStrFormat);
                                        }
                                    }
                                }

                                isCalcNoTaxSinglePrice = true;
                            }
                        }
                        #endregion (税率和含税单价做计算)
                    }

                }

                #region  数量  和 单价 总价  未税单价 总价的计算
                // The quantity section runs in both modes. isCalcNoTotal records that a quantity
                // column exists, which the second fallback below requires. A null quantity counts
                // as 0, so the line totals become 0.
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    isCalcNoTotal = true;

                    double number;
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                    }
                    else
                    {
                        number = 0;
                    }

                    #region  (数量和未税单价的计算)
                    // The tax-exclusive price is read again here because the earlier steps may
                    // have just written it.
                    if (isCalcNoTaxSinglePrice)
                    {
                        double noTaxSinglePrice;

                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                        }
                        else
                        {
                            noTaxSinglePrice = 0;
                        }

                        string newNoTaxSinglePriceStr = noTaxSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = newNoTaxSinglePriceStr;
                        double newNoTaxSinglePrice = double.Parse(newNoTaxSinglePriceStr);

                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            isCalcNoTaxPrice = true;
                            // Worked example: tax-exclusive 100.5 × quantity 3 = 301.5, formatted
                            // with priceStrFormat. isCalcNoTaxPrice then stops the first fallback
                            // below from rebuilding a total from this column.
                            string newNoTaxPriceStr = (newNoTaxSinglePrice * number).ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = newNoTaxPriceStr;
                        }
                    }
                    #endregion  (数量和未税单价的计算)

                    #region (数量和单价的计算)
                    // The tax-inclusive line total is computed whenever the tax-inclusive price
                    // column exists, whatever the flags. For example, 113 × 3 = 339. This sets
                    // isCalcTotal, and the fallback section is then skipped.
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double singlePrice;

                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        }
                        else
                        {
                            singlePrice = 0;
                        }

                        string newSinglePriceStr = singlePrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = newSinglePriceStr;
                        double newSinglePrice = double.Parse(newSinglePriceStr);

                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            isCalcTotal = true;
                            grid[rowIndex, priceColIndex].Value = (newSinglePrice * number).ToString(priceStrFormat);
                        }
                    }
                    #endregion (数量和单价的计算)
                }
                #endregion  数量和单价总价的计算

                #region (未税单价 和未税总价的计算)
                // The fallback runs only when no tax-inclusive total was written and a total
                // column exists, for example when the row has no quantity or no tax-inclusive
                // price cell.
                if (!isCalcTotal && priceColIndex != -1)
                {
                    // The first fallback needs that no tax-exclusive total was written this call.
                    // It reads the value already in the tax-exclusive total column, rounds it,
                    // writes it back, and sets the tax-inclusive total to that value × (1 + rate).
                    if (!isCalcNoTaxPrice && noTaxPriceColIndex != -1)
                    {
                        #region (当前未税单价和未税总价)
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            double taxRatePrice;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatePrice);
                            }
                            else
                            {
                                taxRatePrice = 0;
                            }

                            double noTaxSinglePrice;
                            // The value read here, and written back below, comes from the
                            // tax-exclusive total column (noTaxPriceColIndex), not from the
                            // tax-exclusive unit price column.
                            if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTaxSinglePrice);
                            }
                            else
                            {
                                noTaxSinglePrice = 0;
                            }

                            double taxRate = 0;
                            //可能有两种单位的情况,如果没有%符号的情况下,认为单位是1个百分点
                            if (!isTaxRateHasPercent)
                            {
                                string newTaxRateStr = taxRatePrice.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                taxRate = double.Parse(newTaxRateStr);
                            }
                            else
                            {
                                string newTaxRateStr = Math.Round(taxRatePrice).ToString();
                                grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                taxRate = double.Parse(newTaxRateStr);
                            }

                            string newNotaxSinglePriceStr = noTaxSinglePrice.ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = newNotaxSinglePriceStr;
                            double newNoTaxSinglePrice = double.Parse(newNotaxSinglePriceStr);

                            //计算含税价格
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                // Worked example: tax-exclusive total 200 with rate 13 and the
                                // percent flag gives 200 × 1.13 = 226 in the tax-inclusive total
                                // column.
                                if (isTaxRateHasPercent)
                                {
                                    isCalcTotal = true;
                                    grid[rowIndex, priceColIndex].Value =
                                        (newNoTaxSinglePrice * (taxRate / 100 + 1)).ToString(priceStrFormat);
                                }
                                else
                                {
                                    isCalcTotal = true;
                                    grid[rowIndex, priceColIndex].Value =
                                        (newNoTaxSinglePrice * (taxRate + 1)).ToString(priceStrFormat);
                                }
                            }
                        }
                        #endregion (当前未税单价和未税总价)
                    }

                    #region (未税单价和未税总价)
                    // The second fallback needs a tax-exclusive price that was handled and a
                    // quantity column. It computes quantity × tax-exclusive price × (1 + rate). It
                    // does not recheck isCalcTotal, so when the block above also ran, this value
                    // replaces that one.
                    if (isCalcNoTaxSinglePrice && isCalcNoTotal)
                    {
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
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


                            double taxRatePrice;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatePrice);
                            }
                            else
                            {
                                taxRatePrice = 0;
                            }

                            double noTaxSinglePrice;
                            if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                            }
                            else
                            {
                                noTaxSinglePrice = 0;
                            }

                            double taxRate = 0;
                            //可能有两种单位的情况,如果没有%符号的情况下,认为单位是1个百分点
                            if (!isTaxRateHasPercent)
                            {
                                string newTaxRateStr = taxRatePrice.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                taxRate = double.Parse(newTaxRateStr);
                            }
                            else
                            {
                                string newTaxRateStr = Math.Round(taxRatePrice).ToString();
                                grid[rowIndex, taxRateColIndex].Value = newTaxRateStr;
                                taxRate = double.Parse(newTaxRateStr);
                            }

                            string newNotaxSinglePriceStr = noTaxSinglePrice.ToString(priceStrFormat);
                            grid[rowIndex, noTaxSinglePriceColIndex].Value = newNotaxSinglePriceStr;
                            double newNoTaxSinglePrice = double.Parse(newNotaxSinglePriceStr);

                            //计算含税价格
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                if (isTaxRateHasPercent)
                                {
                                    isCalcTotal = true;
                                    // Worked example: quantity 3 × 100 × 1.13 = 339 with the
                                    // percent flag. Without the flag, a rate of 0.13 gives the
                                    // same 339.
                                    grid[rowIndex, priceColIndex].Value =
                                        (number * newNoTaxSinglePrice * (taxRate / 100 + 1)).ToString(priceStrFormat);
                                }
                                else
                                {
                                    isCalcTotal = true;
                                    grid[rowIndex, priceColIndex].Value =
                                        (number * newNoTaxSinglePrice * (taxRate + 1)).ToString(priceStrFormat);
                                }
                            }

                        }
                    }
                    #endregion (未税单价和未税总价)
                }
                #endregion (未税单价 和未税总价的计算)
            }
            catch (Exception ex)
            {
                // Any exception is only logged and not rethrown. The caller continues, and the
                // cells written before the failure keep their new values.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 计算包括单价  总价(依据比率进行计算)--->直接进行赋值
        /// </summary>
        /// <param name="grid">表格</param>
        /// <param name="rowIndex">需要计算的行</param>
        /// <param name="changeCellIndex">改变的列</param>
        private void ReCalcRowPriceRate(Grid grid, int rowIndex, int changeCellIndex)
        {
            // Treats the single-price column as a discount ratio against the estimate column:
            // total = estimate × (1 − ratio). With the percent flag, code "01" divides the ratio
            // by 100 and "02" divides it by 1000. Any other code leaves the total untouched.
            // Without the flag, the ratio is used as it is. Exceptions are logged and swallowed.
            try
            {
                // Returns only when all three columns are absent. If any one exists, the method
                // goes on to read cells.
                if (proEstimateColIndex == -1 && singlePriceColIndex == -1 && priceColIndex == -1)
                {
                    return;
                }

                // A row is processed only when its estimate cell holds a value. With a blank
                // estimate, both the ratio and the total keep their current contents.
                if (grid[rowIndex, proEstimateColIndex].Value != null)
                {
                    double proEstimatePrice;

                    if (grid[rowIndex, proEstimateColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, proEstimateColIndex].Value.ToString(), out proEstimatePrice);
                    }
                    else
                    {
                        proEstimatePrice = 0;
                    }

                    double singlePrice;

                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                    }
                    else
                    {
                        singlePrice = 0;
                    }

                    double newSinglePrice = 0;
                    string newSinglePriceStr = "";
                    // Rounding of the ratio depends on the flags. Without the percent flag, code
                    // "02" keeps five decimals and every other code keeps four. With the flag, two
                    // decimals are kept. For example, 0.123456 under "02" is written back as
                    // "0.12346".
                    if (!isSinglePriceHasPercent)
                    {
                        newSinglePriceStr = singlePriceMatchPerStr.Equals("01") ? singlePrice.ToString("0.####") : (singlePriceMatchPerStr.Equals("02") ? singlePrice.ToString("0.#####") : singlePrice.ToString("0.####"));
                    }
                    else
                    {
                        newSinglePriceStr = singlePrice.ToString("0.##");
                    }

                    grid[rowIndex, singlePriceColIndex].Value = newSinglePriceStr;
                    // The rounded ratio is parsed back from the string that was written, so the
                    // total uses the displayed ratio.
                    newSinglePrice = double.Parse(newSinglePriceStr);

                    if (grid[rowIndex, priceColIndex] != null)
                    {
                        if (isSinglePriceHasPercent)
                        {
                            if (singlePriceMatchPerStr.Equals("01"))
                            {
                                // Worked example: estimate 1000 with ratio 5 gives 1000 × (1 −
                                // 0.05) = 950.
                                grid[rowIndex, priceColIndex].Value =
                                          (proEstimatePrice * (1 - newSinglePrice / 100)).ToString(priceStrFormat);
                            }
                            else if (singlePriceMatchPerStr.Equals("02"))
                            {
                                // Worked example: estimate 1000 with ratio 5 gives 1000 × (1 −
                                // 0.005) = 995.
                                grid[rowIndex, priceColIndex].Value =
                                         (proEstimatePrice * (1 - newSinglePrice / 1000)).ToString(priceStrFormat);
                            }
                        }
                        else
                        {
                            // Worked example: estimate 1000 with ratio 0.05 gives 950, because the
                            // ratio is already a fraction.
                            grid[rowIndex, priceColIndex].Value =
                                          (proEstimatePrice * (1 - newSinglePrice)).ToString(priceStrFormat);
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
        /// 1[数量,,,,价格(单价,总价)]
        /// 重新计算集采模板的行价格总价
        /// 两种情况(1)列名为：数量,,,,价格(单价,总价) (2)列名为：数量,,,,价格(单价,总价)
        /// 所有的手工合并的情况占用3列
        /// </summary>
        /// <param name="grid">表格</param>
        /// <param name="rowIndex">需要计算的行</param>
        /// <param name="changeCellIndex">改变的列</param>
        private void ReCalcGroupBuyTemplateRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            //参数检查
            if (rowIndex < 1)
            {
                // Row 0 is never recalculated. TotalPriceCalc also starts its sums at row 1.
                return;
            }

            //模板中没有关联的就直接结束了
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)
            {
                // Returns only when there is no quantity column, no component column in
                // addToSinglePriceListCount and no unit-price column.
                return;
            }

            // These flags follow the same pattern as ReCalcRowPriceDefault. isCalcSinglePrice
            // means the unit price was rebuilt from its components, and isCalcTotal stops the
            // final fallback.
            bool isCalcTotal = false;        //是不是计算了总价格(决定是不是需要对总价格影响的项目进行合计)
            bool isCalcSinglePrice = false;        //是不是计算了单价(决定是不是需要对总价格影响的项目进行合计)
            bool isCalcNoTotal = false;       //是不是计算了需要总数量之后的内容
            // totalSinglePrice first accumulates the component sum. Later it is reused to hold the
            // unit price read from the grid.
            double totalSinglePrice = 0.0;

            //修改了单价或者引发单价变换的数量列
            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == numberColIndex)
            {
                foreach (int addToSinglePriceItem in addToSinglePriceListCount)
                {
                    double tempSinglePrice = 0;

                    if (addToSinglePriceItem != -1 && grid[rowIndex, addToSinglePriceItem] != null && grid[rowIndex, addToSinglePriceItem].Value != null)
                    {
                        double.TryParse(grid[rowIndex, addToSinglePriceItem].Value.ToString(), out tempSinglePrice);
                    }
                    else
                    {
                        tempSinglePrice = 0;
                    }

                    totalSinglePrice += tempSinglePrice;

                    // The running sum is rounded, written into the unit-price cell and parsed back
                    // after every component. Example: components 10.5, 2.25 and one blank write
                    // 10.5, then 12.75, then 12.75 again.
                    string newTotalSinglePriceStr = totalSinglePrice.ToString(priceStrFormat);

                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        grid[rowIndex, singlePriceColIndex].Value = newTotalSinglePriceStr;
                    }

                    totalSinglePrice = double.Parse(newTotalSinglePriceStr);

                    isCalcSinglePrice = true;
                }
            }

            #region (数量和单价的计算)

            // With a quantity column present, the total is unit price × quantity. A null quantity
            // counts as 0.
            if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
            {
                isCalcNoTotal = true;

                double number;
                if (grid[rowIndex, numberColIndex].Value != null)
                {
                    double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                }
                else
                {
                    number = 0;
                }

                if (isCalcSinglePrice)
                {
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        isCalcTotal = true;
                        // Worked example: component sum 12.75 × quantity 4 = 51.
                        grid[rowIndex, priceColIndex].Value = (totalSinglePrice * number).ToString(priceStrFormat);
                    }
                }
                else
                {
                    #region 没有改变单价,改变总价的计算

                    // When the components were not summed, the current unit price is read,
                    // rounded, written back and multiplied by the quantity.
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out totalSinglePrice);
                        }
                        else
                        {
                            totalSinglePrice = 0;
                        }

                        string newSinglePriceStr = totalSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = newSinglePriceStr;
                        double newSinglePrice = double.Parse(newSinglePriceStr);

                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            isCalcTotal = true;
                            grid[rowIndex, priceColIndex].Value = (newSinglePrice * number).ToString(priceStrFormat);
                        }
                    }

                    #endregion
                }
            }
            #endregion

            #region (单价和总价的计算)
            // This fallback applies when no total was written, for example when there is no
            // quantity column. The total column then receives the unit price itself, which matches
            // a quantity of one.
            if (!isCalcTotal && priceColIndex != -1)
            {
                if ((singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null))
                {
                    double singlePrice = 0;

                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                    }
                    else
                    {
                        singlePrice = 0;
                    }

                    string newSinglePriceStr = singlePrice.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = newSinglePriceStr;
                    double newSinglePrice = double.Parse(newSinglePriceStr);

                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        isCalcTotal = true;
                        // The value is stored as a double, not as a formatted string like the
                        // other writes in this method.
                        grid[rowIndex, priceColIndex].Value = newSinglePrice;
                    }
                }
                else
                {
                    // Without a unit-price cell, the rounded component sum goes straight into the
                    // total column. isCalcTotal is not set here because the method ends right
                    // after.
                    if (isCalcSinglePrice)
                    {
                        string newSinglePriceStr = totalSinglePrice.ToString(priceStrFormat);
                        double newSinglePrice = double.Parse(newSinglePriceStr);

                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            grid[rowIndex, priceColIndex].Value = newSinglePrice;
                        }
                    }
                }
            }
            #endregion

        }

        /// <summary>
        /// 计算总价(所有否需要考虑Excel导入的时候)
        /// </summary>
        /// <param name="grid">表格</param>
        private void ReCalcTotalPrice(Grid grid)
        {
            // Grand totals are recomputed only outside Excel import, only for the grid named
            // "gridMulPrice", and only when gridTotal exists and a total column is known. During
            // import, a log line is written instead.
            if (!isImportExcel)
            {
                try
                {
                    if (grid.Name == "gridMulPrice" && gridTotal != null && priceColIndex != -1)
                    {
                        if (totalRowIndex != -1)
                        {
                            // The tax-inclusive grand total goes to row totalRowIndex of
                            // gridTotal. The tax-exclusive one is written only when
                            // noTaxTotalRowIndex is set.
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
        /// 重点计算小计行的总价(外部控制依据)
        /// </summary>
        private void ReCalcSubTotalPrice(Grid grid, int rowIndex, int columnIndex)
        {
            // Only edits to the tax-exclusive or tax-inclusive total columns affect subtotals.
            // calcRowsInfo maps each subtotal row to a key. The key selects a gridTotal row
            // through notaxSubTotalColList or totalPriceSubTotalColList.
            if (columnIndex != noTaxPriceColIndex && columnIndex != priceColIndex)
            {
                return;
            }

            double totalPrice = 0;
            if (calcRowsInfo.Count <= 0)
            {
                return;
            }

            // An edited row that is not itself a subtotal row is summed into the next subtotal row
            // below it. The scan relies on calcRowsInfo listing its keys in ascending order.
            // Example: keys 5 and 12 with edited row 8 give minIndex 6 and maxIndex 12, so rows 6
            // to 11 are summed into row 12.
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                int minIndex = 0;
                int maxIndex = 0;
                foreach (int indexKey in calcRowsInfo.Keys)
                {
                    if (indexKey > rowIndex)
                    {
                        maxIndex = indexKey;
                        break;
                    }
                    minIndex = indexKey + 1;
                }

                // When no key is greater than the edited row, maxIndex stays 0. Nothing is summed
                // or written, and the check below returns.
                for (int i = minIndex; i < maxIndex; i++)
                {
                    if (grid[i, columnIndex] == null)
                    {
                        continue;
                    }

                    if (grid[i, columnIndex].Value != null)
                    {
                        double tempPrice;
                        double.TryParse(grid[i, columnIndex].Value.ToString(), out tempPrice);
                        totalPrice += tempPrice;
                    }
                }

                if (maxIndex > 0 && grid[maxIndex, columnIndex] != null)
                {
                    grid[maxIndex, columnIndex].Value = totalPrice;
                    // rowIndex is moved to the subtotal row, so the code below copies that
                    // subtotal into gridTotal.
                    rowIndex = maxIndex;
                }
            }

            // An edited subtotal row skips the block above and publishes its current value
            // directly.
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                return;
            }

            if (columnIndex == noTaxPriceColIndex)
            {
                if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    // The value is read back from the subtotal cell. Convert.ToString turns null
                    // into an empty string, which parses to 0. Example with isWanYuan: a subtotal
                    // of 1.5 shows "1.5" in the figure part and passes 15000 to ConvertUpperPrice.
                    double.TryParse(Convert.ToString(grid[rowIndex, columnIndex].Value), out totalPrice);
                    int indexTemp = notaxSubTotalColList[calcRowsInfo[rowIndex]];
                    // Column 1 of gridTotal shows the figure and its uppercase form.
                    // ConvertUpperPrice receives the unrounded total in yuan, as a string.
                    gridTotal[indexTemp, 1].Value = "小写：" + totalPrice.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice((isWanYuan ? totalPrice * 10000 : totalPrice).ToString());
                }
                else
                {
                    // A subtotal key with no matching gridTotal row is only logged. No value is
                    // shown for it.
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }
            }
            else
            {
                if (totalPriceSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    double.TryParse(Convert.ToString(grid[rowIndex, columnIndex].Value), out totalPrice);
                    int indexTemp = totalPriceSubTotalColList[calcRowsInfo[rowIndex]];
                    gridTotal[indexTemp, 1].Value = "小写：" + totalPrice.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice((isWanYuan ? totalPrice * 10000 : totalPrice).ToString());
                }
                else
                {
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }
            }
        }

        /// <summary>
        /// 取得报价精度
        /// </summary>
        /// <param name="formateStr">格式返回值</param>
        /// <param name="isWanyuan">是否是万元返回值</param>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // The default precision is four decimals. The unit text comes from
            // mulPriceFileItem.Unit, and the field unitStr is overwritten as a side effect.
            formateStr = "0.####";

            isWanyuan = false;

            unitStr = mulPriceFileItem.Unit.ToString().Trim();

            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                // Both label prefixes, with full-width or ASCII colon, are three characters long,
                // so a fixed Substring(3) removes either one.
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }

            //万元
            if (unitStr.Contains("万元"))
            {
                // A quantity in ten-thousands of yuan needs four more decimals to keep the same
                // yuan precision. For example, 0.0001 yuan is 0.00000001 in these units, which is
                // eight decimals.
                isWanyuan = true;
                //格式化货币报价精度
                formateStr = "0.########";
            }
        }

        /// <summary>
        /// 计算总价
        /// </summary>
        /// <param name="excelTotalColumnIndex">计算总价的列索引</param>
        /// <param name="calcRowIndex">计算指定行</param>
        /// <param name="grid">总价</param>
        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, Grid grid)
        {
            // Sums one price column over every data row. Subtotal rows listed in calcRowsInfo are
            // skipped so they are not counted twice. Blank cells are skipped, and unparsable text
            // adds 0.
            double total = 0;

            for (int i = 1; i < grid.RowsCount; i++)
            {
                if (grid[i, excelTotalColumnIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }

                    double tempTotal;
                    double.TryParse(grid[i, excelTotalColumnIndex].Value.ToString(), out tempTotal);
                    total += tempTotal;
                }
            }

            // The sum is stored in the field totalPrice even when it is negative or out of range
            // and nothing is displayed.
            totalPrice = total; //记录当前的总价

            // A negative total writes nothing, so the gridTotal cell keeps its previous text.
            if (total >= 0)
            {
                if (isWanYuan)
                {
                    double totalWanyuan = total * 10000;
                    // The limit of 10^12 is checked on the amount in yuan. With isWanYuan,
                    // 100000000 × 10000 reaches it exactly and the range message is shown instead.
                    if (totalWanyuan >= Math.Pow(10, 12))
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }

                    // ConvertUpperPrice receives the yuan amount, while the figure part shows the
                    // value in the grid's own unit. For example, 2.5 shows "2.5" with the
                    // ten-thousand-yuan suffix, and 25000 is passed on.
                    string upperPriceStr = ConvertUpperPrice(totalWanyuan.ToString());
                    gridTotal[calcRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + "万元\r\n大写：" + upperPriceStr;
                }
                else
                {
                    if (total >= Math.Pow(10, 12))
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }

                    string upperPriceStr = ConvertUpperPrice(total.ToString());
                    gridTotal[calcRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + "元\r\n大写：" + upperPriceStr;
                }
            }
        }

        /// <summary>
        /// 将xml存储的内容插入到此热Html中(根据模板替换)
        /// xml 似乎和反板报价生成多品目报价表共用 --
        /// 影响  反板报价生成单品目报价表这个功能--
        /// html中总共有两个表格这个转换没有问题-
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            // All paths are built under Consts.BidEditPath from file names in
            // Consts.bidPriceTableItemInfo. The template HTML at htmlPath is rewritten in place by
            // the routines called below.
            string xmlTotalPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string xmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string destHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string htmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);

            //依据编码取得html文件中表格的数量
            Encoding encoding = GetFileEncodeType(htmlPath);

            //xml序列化成表格
            StreamReader sr = new StreamReader(htmlPath, encoding);
            // The template is read in the encoding detected by GetFileEncodeType, so its tables
            // can be counted.
            string tableContent = sr.ReadToEnd();
            sr.Close();

            #region 这里开始是可能产生问题的地方
            // Lower-casing the text makes the count of closing table tags case-insensitive.
            // Exactly two closing tags choose the two-table merge, and exactly one chooses the
            // one-table merge.
            int count = Regex.Matches(tableContent.ToLower(), @"</table>").Count;
            if (count == 2)
            {
                XmlInsertToHtmlHaveTwoTable(xmlTotalPath, xmlPath, htmlPath);
            }
            else if (count == 1)
            {
                XmlInsertToHtmlHaveOneTable(xmlTotalPath, xmlPath, htmlPath);
            }
            else
            {
                // Any other count, including zero, shows a modal message and writes a log line.
                // The template is left unchanged.
                FrmMessage.ShowModal("报价表结构不正确！" + count);
                LogHelper.WriteLog("报价表结构不正确：" + count);
            }
            #endregion
        }

        /// <summary>
        /// 将xml文件中的表格插入Html中的表格标签
        /// 库-》nativeBidPrice 会用
        /// </summary>
        /// <param name="xmlTableFile">xml文件中的表格</param>
        /// <param name="ecoding"></param>
        /// <returns>固定格式的表格格格式(两种格式) 待会要替换html文件中的某个表格内容的格式</returns>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            // The table file is always read as UTF-8. When the target encoding differs, the text
            // goes through utf8_gb2312 so it matches the HTML file it will be inserted into.
            StreamReader sr = new StreamReader(xmlTableFile, Encoding.UTF8);
            string tableContent = sr.ReadToEnd();

            //防止出现中文乱码
            if (ecoding != Encoding.UTF8)
            {
                tableContent = utf8_gb2312(tableContent);
            }
            sr.Close();

            // Everything before the first "<tr" is replaced by this fixed opening tag. It sets
            // full width, collapsed borders and Word's MsoTableGrid class. The rows and closing
            // tags after that point are kept.
            string tablePropertyInfo = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int index = tableContent.IndexOf("<tr");
            tableContent = tablePropertyInfo + tableContent.Substring(index, tableContent.Length - index);

            return tableContent;
        }

        /// <summary>
        /// 如果有效标报价中有两个表格的情况
        /// </summary>
        /// <param name="xmlTotalPath">xml文件的总报价</param>
        /// <param name="xmlPath">xml文件的详细报价</param>
        /// <param name="htmlPath">htm文件</param>
        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            #region 取得xml文件中，报价表的格列字符串信息
            // The detail grid HTML comes from GetGridHtmlString. The total table is read raw from
            // its XML file as UTF-8, with no encoding conversion.
            string secondTableHtml = GetGridHtmlString(xmlPath);
            StreamReader srTtoalPath = new StreamReader(xmlTotalPath, Encoding.UTF8);
            string firstTableHtml = srTtoalPath.ReadToEnd();
            srTtoalPath.Close();
            #endregion

            #region 替换标准html文件中，报价表的内容
            Encoding encoding = GetFileEncodeType(htmlPath);
            StreamReader sr = new StreamReader(htmlPath, encoding);
            string tableContent = sr.ReadToEnd();

            //先处理第一个表格
            sr.Close();
            // The template is cut into three parts: the text before the first table, the text
            // between the first and second tables, and the text after the second table. The two
            // old tables are dropped.
            int firstIndex = tableContent.IndexOf("<table", System.StringComparison.InvariantCultureIgnoreCase);
            int firstLength = tableContent.IndexOf("</table>", System.StringComparison.InvariantCultureIgnoreCase);
            string firstTableHtmlTemplate = tableContent.Substring(0, firstIndex);
            // 8 is the length of "</table>", so the cut starts just after the closing tag.
            string firstLastHtmlTemplate = tableContent.Substring(firstLength + 8, tableContent.Length - firstLength - 8);

            //处理第二个表格
            int secondIndex = firstLastHtmlTemplate.IndexOf("<table", System.StringComparison.InvariantCultureIgnoreCase);
            int secondLength = firstLastHtmlTemplate.IndexOf("</table>", System.StringComparison.InvariantCultureIgnoreCase);
            string secondHtmlTemplate = firstLastHtmlTemplate.Substring(0, secondIndex);
            // The second table is searched for in the text after the first closing tag, so both
            // indexes here are relative to firstLastHtmlTemplate.
            string lastTable = firstLastHtmlTemplate.Substring(secondLength + 8, firstLastHtmlTemplate.Length - secondLength - 8);


            //固定表格格式
            string tableProperty = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";

            #region 第一个报价表替换单元格
            // The same fixed opening tag replaces whatever comes before the first "<tr" in the
            // detail table and in the total table.
            int indexFirst = secondTableHtml.IndexOf("<tr");
            secondTableHtml = tableProperty + secondTableHtml.Substring(indexFirst, secondTableHtml.Length - indexFirst);
            #endregion

            #region 第二个报价表替换单元格
            int indexLast = firstTableHtml.IndexOf("<tr");
            firstTableHtml = tableProperty + firstTableHtml.Substring(indexLast, firstTableHtml.Length - indexLast);
            #endregion

            // The detail grid takes the place of the template's first table, and the total table
            // takes the place of its second.
            tableContent = firstTableHtmlTemplate + secondTableHtml + secondHtmlTemplate + firstTableHtml + lastTable;
            #endregion

            #region 替换html文件内容并保存
            // The merged text overwrites the template file in its original encoding.
            StreamWriter sw = new StreamWriter(htmlPath, false, encoding);
            sw.Write(tableContent);
            sw.Close();
            #endregion
        }

        /// <summary>
        /// 1-将xml文件中的表格信息插入到Html文件中
        /// 2-这个功能影响【批量汇总导出】和【反板报价生成多品目报价表】所以万不得已不要修改xmlTotalPath
        /// 目前这个文件是只有一个表格【全xml只有一个】
        /// </summary>
        /// <param name="xmlTotalPath">报价表总表【这个表是报价表子表的格式】</param>
        /// <param name="xmlPath">报价子表xml文件</param>
        /// <param name="htmlPath">模板Html文件</param>
        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            //检查html文件中表格的数量
            Encoding encoding = GetFileEncodeType(htmlPath);
            StreamReader sr = new StreamReader(htmlPath, encoding);
            string tableContent = sr.ReadToEnd();

            sr.Close();
            int firstIndex = tableContent.IndexOf("<table", System.StringComparison.InvariantCultureIgnoreCase);
            // LastIndexOf keeps only the text after the final closing tag. Everything from the
            // first "<table" to the last "</table>" is replaced.
            int firstLength = tableContent.LastIndexOf("</table>", System.StringComparison.InvariantCultureIgnoreCase);
            string firstTableHtmlTemplate = tableContent.Substring(0, firstIndex);
            string lastTable = tableContent.Substring(firstLength + 8, tableContent.Length - firstLength - 8);

            //取得子表格的Html字符串要替换模式中的tbody中的内容
            string firstTableHtml = GetGridHtmlString(xmlPath);

            // Only the total table goes through InsertTableToHtml, which gives it the fixed
            // opening tag and converts its encoding. The detail grid HTML is inserted as
            // GetGridHtmlString returns it.
            string secondTableHtml = InsertTableToHtml(xmlTotalPath, encoding);

            // The detail grid comes first and the total table second, both between the template's
            // original prefix and suffix.
            string newTableContent = firstTableHtmlTemplate + firstTableHtml + secondTableHtml + lastTable;

            //替换html文件内容并保存
            StreamWriter sw = new StreamWriter(htmlPath, false, encoding);
            // The file is overwritten in the encoding it was read with.
            sw.Write(newTableContent);
            sw.Close();
        }
    }
}
