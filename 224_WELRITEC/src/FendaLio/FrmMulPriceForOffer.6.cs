/*
 * Validates and adjusts the quotation entered on the price form, working on two grids:
 * gridMulPrice (itemised rows, row 0 holding column headers) and gridTotal (label in column 0,
 * value in column 1). Column positions come from index fields, where -1 means the column is
 * absent. CheckMulAndTotalIsMust runs the whole-form checks in order: bid quantities, then
 * required item columns, then required totals and unpriced rows. The ratio box, the up and down
 * labels, RevisePrice and IsLessThanZero apply a percentage to one price column per row.
 * IsExceedBidPrice compares the summed row prices with a given amount.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Comm.Library.Log;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.FendaLio
{
    public partial class FrmMulPriceForOffer : Form, IController
    {
        /// <summary>
        /// 检查总报价中必填项
        /// </summary>
        /// <returns></returns>
        public bool CheckTotalIsMust()
        {
            // An empty list is filled by GetTotalIsMust before the loop, so the required total
            // rows are looked up only once.
            if (totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }

            foreach (int item in totalIsMustRowList)
            {
                // A total row fails when its value cell exists but holds null or an empty string;
                // the first such row shows its label from column 0 and stops the check.
                if (gridTotal[item, 1] != null && ((gridTotal[item, 1].Value != null && string.IsNullOrEmpty(gridTotal[item, 1].Value.ToString())) || gridTotal[item, 1].Value == null))
                {
                    FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", gridTotal[item, 0].Value));
                    return false;
                }
            }

            // Collects the 1-based grid row numbers whose price is missing, empty, unparsable or
            // zero; TryParse leaves 0 for unparsable text, so those rows count as unpriced too.
            List<int> unPriceRowList = new List<int>();
            if (priceColIndex > -1)
            {
                // Starts at 1 because row 0 of gridMulPrice is the header row.
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    try
                    {
                        double checkdNumber = 0;
                        if (gridMulPrice[i, priceColIndex] != null && gridMulPrice[i, priceColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, priceColIndex].Value.ToString()))
                        {
                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out checkdNumber);
                        }

                        if (checkdNumber == 0)
                        {
                            unPriceRowList.Add(i);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure on one row is logged and the scan moves on to the next row.
                        LogHelper.WriteLog(e.Message, e);
                    }
                }
            }

            if (unPriceRowList.Count > 0)
            {
                string tipStr = "";
                // More than three unpriced rows are shortened to the first three plus the total:
                // rows 2, 4, 7, 9 give "第2、4、7...行未报价，总计4行未报价".
                if (unPriceRowList.Count > 3)
                {
                    tipStr += string.Format("第{0}、{1}、{2}...行未报价，总计{3}行未报价，请确认是否继续?", unPriceRowList[0], unPriceRowList[1], unPriceRowList[2], unPriceRowList.Count);
                }
                else
                {
                    // Up to three rows are joined with "、"; rows 2 and 5 give "第2、5、", and the
                    // Substring below removes the trailing separator before the question is
                    // appended.
                    tipStr += "第";
                    for (int i = 0; i < unPriceRowList.Count; i++)
                    {
                        tipStr += unPriceRowList[i] + "、";
                    }
                    tipStr = tipStr.Substring(0, tipStr.Length - 1).ToString();
                    tipStr += "行未报价，请确认是否继续?";
                }

                DialogResult dialogResult = FrmMessage.Show(tipStr, FrmMessageType.OKCancelQuestion);
                // Only a Yes result lets the save continue; any other answer returns false.
                if (dialogResult != DialogResult.Yes)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查分项报价中影响计算的列是否必填
        /// </summary>
        /// <returns></returns>
        public bool CheckMulIsMust()
        {
            // With no required item columns there is nothing to check, so the method passes at
            // once.
            if (mulIsMustColList?.Count <= 0)
            {
                return true;
            }

            bool inputBack = false;
            List<int> inputIgnoreList = new List<int>();
            //产地、品牌、交货日期
            if (numberColIndex > -1 && selfReportOriginIndex > -1 && selfReportBrandIndex > -1 && selfReportDeliveryDateIndex > -1)
            {
                // Origin, brand and delivery date are handled as a group only when the quantity
                // column exists and all three are required; they are then skipped in the first
                // pass and checked later only for rows that are actually bid.
                if (mulIsMustColList.Contains(selfReportOriginIndex) && mulIsMustColList.Contains(selfReportBrandIndex) && mulIsMustColList.Contains(selfReportDeliveryDateIndex))
                {
                    inputIgnoreList.Add(selfReportOriginIndex);
                    inputIgnoreList.Add(selfReportBrandIndex);
                    inputIgnoreList.Add(selfReportDeliveryDateIndex);
                    inputBack = true;
                }
            }

            if (mulIsMustColList?.Count > 0)
            {
                // Checks every data row against every required column and stops at the first empty
                // cell, so the user sees one problem at a time.
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    foreach (int item in mulIsMustColList)
                    {
                        if (inputIgnoreList?.Count > 0 && inputIgnoreList.Contains(item))
                        {
                            continue;
                        }

                        // A cell counts as empty when it exists and its value is null or an empty
                        // string; a missing cell is not reported.
                        if (gridMulPrice[i, item] != null && ((gridMulPrice[i, item].Value != null && string.IsNullOrEmpty(gridMulPrice[i, item].Value.ToString())) || gridMulPrice[i, item] != null && gridMulPrice[i, item].Value == null))
                        {
                            string colName = "";
                            if (gridMulPrice[0, item] != null && gridMulPrice[0, item].Value != null && !string.IsNullOrEmpty(gridMulPrice[0, item].Value.ToString()))
                            {
                                colName = gridMulPrice[0, item].Value.ToString();
                            }

                            if (string.IsNullOrEmpty(colName))
                            {
                                // With no header text the column is named by its 1-based position,
                                // so column index 3 shows as "4".
                                colName = (item + 1).ToString();
                            }

                            FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", i, colName));
                            return false;
                        }
                    }
                }
            }

            if (inputBack)
            {
                // Second pass over the grouped columns: rows whose bid quantity is empty,
                // unparsable or zero are skipped, so origin, brand and delivery date are required
                // only where a quantity above zero was entered.
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    double bidnum = 0;
                    if (gridMulPrice[i, numberColIndex] != null && gridMulPrice[i, numberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, numberColIndex].Value.ToString()))
                    {
                        double.TryParse(gridMulPrice[i, numberColIndex].Value.ToString(), out bidnum);
                    }

                    if (bidnum == 0)
                    {
                        continue;
                    }

                    foreach (int item in inputIgnoreList)
                    {
                        if (gridMulPrice[i, item] != null && ((gridMulPrice[i, item].Value != null && string.IsNullOrEmpty(gridMulPrice[i, item].Value.ToString())) || gridMulPrice[i, item] != null && gridMulPrice[i, item].Value == null))
                        {
                            string colName = "";
                            if (gridMulPrice[0, item] != null && gridMulPrice[0, item].Value != null && !string.IsNullOrEmpty(gridMulPrice[0, item].Value.ToString()))
                            {
                                colName = gridMulPrice[0, item].Value.ToString();
                            }

                            if (string.IsNullOrEmpty(colName))
                            {
                                colName = (item + 1).ToString();
                            }

                            FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", i, colName));
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检查分项报价和总报价中特殊项和是否必填
        /// </summary>
        /// <returns></returns>
        public bool CheckMulAndTotalIsMust()
        {
            // Checks run with short-circuit evaluation, so only the first failing check shows its
            // message and the later ones do not run.
            if (!CheckAllRowBidNum() || !CheckMulIsMust() || !CheckTotalIsMust())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查折扣率是否大于100
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        public bool CheckRateValue(int rowIndex, int colIndex)
        {
            // CurrentCellIsRate decides whether the edited cell is a rate cell; the value that is
            // then read and reset is the one in the single price column of that row.
            if (CurrentCellIsRate(rowIndex, colIndex))
            {
                if (gridMulPrice[rowIndex, singlePriceColIndex] != null && gridMulPrice[rowIndex, singlePriceColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, singlePriceColIndex].Value.ToString()))
                {
                    string value = gridMulPrice[rowIndex, singlePriceColIndex].Value.ToString();
                    double valueNum = 0;
                    double.TryParse(value, out valueNum);
                    // A value over 100 is rejected, shown with its 1-based column number, and
                    // overwritten with "0" so the row keeps a valid value.
                    if (valueNum > 100)
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列不能大于100！", rowIndex, singlePriceColIndex + 1));
                        gridMulPrice[rowIndex, singlePriceColIndex].Value = "0";
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检查折扣率是否大于100
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public bool CheckRateValue(int rowIndex, int colIndex, string newValue)
        {
            // Checks a pending edit value before it is stored, so it shows no message and changes
            // no cell; text that does not parse becomes 0 and passes.
            if (CurrentCellIsRate(rowIndex, colIndex))
            {
                if (!string.IsNullOrEmpty(newValue))
                {
                    double valueNum = 0;
                    double.TryParse(newValue, out valueNum);
                    if (valueNum > 100)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检查投标数量项是否符合规则
        /// </summary>
        /// <returns></returns>
        public bool CheckAllRowBidNum()
        {
            // Runs only when both the bid quantity and the tender quantity columns exist.
            if (numberColIndex != -1 && tenderNumberColIndex != -1)
            {
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    double bidNumber = 0;
                    double tenderNumber = 0;
                    // Rows where either quantity is empty are skipped; unparsable text becomes 0,
                    // so for example a bid of 12 against a tender quantity of 10 fails while an
                    // unparsable bid passes.
                    if (gridMulPrice[i, numberColIndex] != null && gridMulPrice[i, numberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, numberColIndex].Value.ToString()) && gridMulPrice[i, tenderNumberColIndex] != null
                        && gridMulPrice[i, tenderNumberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, tenderNumberColIndex].Value.ToString()))
                    {
                        double.TryParse(gridMulPrice[i, numberColIndex].Value.ToString(), out bidNumber);
                        double.TryParse(gridMulPrice[i, tenderNumberColIndex].Value.ToString(), out tenderNumber);

                        if (bidNumber > tenderNumber)
                        {
                            // The message names the tender quantity column through
                            // tenderNumberColStr and gives the grid row, which matches the 1-based
                            // data row.
                            FrmMessage.ShowModal(string.Format("投标数量不能大于{0}！\r\n请重新填写第{1}行后再试！", tenderNumberColStr, i));
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检查当前行投标数量项是否符合规则
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public bool CheckCurrentRowBidNum(int rowIndex, int colIndex, string newValue)
        {
            // Validates one edit in the quantity column before it is committed, using newValue
            // instead of the cell; the header row, index -1 and empty input are not checked.
            if (rowIndex != -1 && rowIndex != 0 && numberColIndex != -1 && tenderNumberColIndex != -1 && colIndex == numberColIndex && !string.IsNullOrEmpty(newValue))
            {
                double bidNumber = 0;
                double tenderNumber = 0;
                // The limit is read from the tender quantity cell of the same row; with no limit
                // there the edit is accepted.
                if (gridMulPrice[rowIndex, tenderNumberColIndex] != null && gridMulPrice[rowIndex, tenderNumberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, tenderNumberColIndex].Value.ToString()))
                {
                    double.TryParse(newValue, out bidNumber);
                    double.TryParse(gridMulPrice[rowIndex, tenderNumberColIndex].Value.ToString(), out tenderNumber);

                    if (bidNumber > tenderNumber)
                    {
                        FrmMessage.ShowModal(string.Format("投标数量不能大于{0}！\r\n请重新填写第{1}行后再试！", tenderNumberColStr, rowIndex));
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 填写说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }

        /// <summary>
        /// 打开填写说明
        /// </summary>
        private static void ImportTips()
        {
            try
            {
                // The offer-specific instructions file is preferred; if it is absent the general
                // instructions file in the same template folder is used.
                string strTxtFilePath = System.IO.Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明Offer.pdf");

                if (!File.Exists(strTxtFilePath))
                    strTxtFilePath = System.IO.Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");

                // Process.Start opens the file with the program registered for PDFs; if neither
                // file exists nothing happens.
                if (File.Exists(strTxtFilePath))
                {
                    Process.Start(strTxtFilePath);
                }
            }
            catch (Exception e)
            {
                // Errors while opening, such as no program for PDF files, are logged rather than
                // shown.
                LogHelper.WriteLog(e.Message, e);
            }
        }

        /// <summary>
        /// 批量上浮价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUpf_Click(object sender, EventArgs e)
        {
            double ratio = 0.0;
            // Text that does not parse leaves the ratio at 0.
            double.TryParse(txtRatio.Text, out ratio);
            RevisePrice(ratio);
        }

        /// <summary>
        /// 批量下浮价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labDownf_Click(object sender, EventArgs e)
        {
            double ratio = 0.0;
            double.TryParse(txtRatio.Text, out ratio);
            // The same positive percentage is negated, so entering 5 here lowers prices by 5
            // percent.
            RevisePrice(-ratio);
        }

        /// <summary>
        /// 限制下浮比例框只能输入数字和小数点(为了避免和remove事件重复所以在KeyPress事件中自己先进行了判断)
        /// </summary>
        /// <param name="e"></param>
        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (8) and the decimal point get past this test; every other key
            // is swallowed.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            else if (e.KeyChar != 8)//当输入非back
            {
                if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '.')
                {
                    e.Handled = true;
                }

                if (e.KeyChar == '.')
                {
                    // A second decimal point is refused.
                    if (txtRatio.Text.Contains("."))//不可以重复输入
                    {
                        e.Handled = true;
                    }

                    // A dot typed at the very start of an empty or fully selected box turns the text
                    // into "0." and puts the caret after it.
                    if (txtRatio.SelectionStart == 0)//不可以放在第一位
                    {
                        e.Handled = true;
                        if (txtRatio.SelectionLength == txtRatio.Text.Length)
                        {
                            txtRatio.Text = "0.";
                            txtRatio.Select(2, 0);
                        }
                    }
                }
                else
                {
                    // Digit handling: the text is rebuilt as it would look after the key press, so
                    // the pattern is checked on the full result.
                    string strValue = txtRatio.Text.Trim();
                    if (strValue.Equals("0"))
                    {
                        // A lone "0" is cleared so the typed digit replaces it: typing 5 into "0"
                        // gives "5", not "05".
                        txtRatio.Text = string.Empty;
                        e.Handled = false;
                    }
                    else
                    {
                        // Selected text is removed first, because the typed character will replace
                        // it.
                        if (!string.IsNullOrEmpty(txtRatio.SelectedText))//选中了部分数据
                            strValue = strValue.Remove(txtRatio.SelectionStart, txtRatio.SelectionLength);
                        strValue = strValue.Insert(txtRatio.SelectionStart, e.KeyChar.ToString());

                        // Allows up to 12 integer digits without a leading zero (or a single
                        // digit) and up to two decimals: "12.34" passes, "12.345" is refused.
                        e.Handled = !Regex.IsMatch(strValue, @"^([1-9]\d{0,11}|\d)(\.\d{0,2})?$");
                    }
                }
            }
            else
            {
                // Backspace goes to the form's own OnKeyPress handling.
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// 调整报价
        /// </summary>
        /// <param name="ratio"></param>
        private void RevisePrice(double ratio)
        {
            // The adjustment is refused when the projected total would be zero or below;
            // IsLessThanZero has already shown the reason.
            if (!IsLessThanZero(ratio))
            {
                return;
            }

            // With a tax rate column the tax-inclusive single price is adjusted, or the row price
            // when there is no single price column.
            if (taxRateColIndex != -1)//有税率列的移动单价或者报价进行调整
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    if (singlePriceColIndex != -1)
                    {
                        double oldSinglePrice = 0;
                        if (gridMulPrice[i, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out oldSinglePrice);
                        }
                        else
                        {
                            oldSinglePrice = 0;
                        }
                        // Example: a single price of 200 with ratio 5 becomes 200 × 1.05 = 210,
                        // written back as text in priceStrFormat; a null cell counts as 0 and
                        // stays 0.
                        double revisedSinglePrice = oldSinglePrice * (1 + ratio / 100);
                        gridMulPrice[i, singlePriceColIndex].Value = revisedSinglePrice.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)
                    {
                        double oldPrice = 0;
                        if (gridMulPrice[i, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out oldPrice);
                        }
                        else
                        {
                            oldPrice = 0;
                        }
                        double revisedPrice = oldPrice * (1 + ratio / 100);
                        gridMulPrice[i, priceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                }
            }
            else//无税率列的移动无税单价或者无税报价进行调整
            {
                // Without a tax rate column the first column that exists is adjusted, in this
                // order: untaxed single price, single price, untaxed price, price; only one column
                // per row changes.
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {

                    if (noTaxSinglePriceColIndex != -1)
                    {
                        double oldSinglePrice = 0;
                        if (gridMulPrice[i, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, noTaxSinglePriceColIndex].Value.ToString(), out oldSinglePrice);
                        }
                        else
                        {
                            oldSinglePrice = 0;
                        }
                        double revisedSinglePrice = oldSinglePrice * (1 + ratio / 100);
                        gridMulPrice[i, noTaxSinglePriceColIndex].Value = revisedSinglePrice.ToString(priceStrFormat);
                    }
                    else if (singlePriceColIndex != -1)
                    {
                        double oldPrice = 0;
                        if (gridMulPrice[i, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out oldPrice);
                        }
                        else
                        {
                            oldPrice = 0;
                        }
                        double revisedPrice = oldPrice * (1 + ratio / 100);
                        gridMulPrice[i, singlePriceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                    else if (noTaxPriceColIndex != -1)
                    {
                        double oldPrice = 0;
                        if (gridMulPrice[i, noTaxPriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, noTaxPriceColIndex].Value.ToString(), out oldPrice);
                        }
                        else
                        {
                            oldPrice = 0;
                        }
                        double revisedPrice = oldPrice * (1 + ratio / 100);
                        gridMulPrice[i, noTaxPriceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)
                    {
                        double oldPrice = 0;
                        if (gridMulPrice[i, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out oldPrice);
                        }
                        else
                        {
                            oldPrice = 0;
                        }
                        double revisedPrice = oldPrice * (1 + ratio / 100);
                        gridMulPrice[i, priceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                }
            }
        }

        /// <summary>
        /// 如果当前处于上浮，并且当前报价小于0给出提示并且不可调整
        /// </summary>
        /// <param name="ratio"></param>
        /// <returns></returns>
        private bool IsLessThanZero(double ratio)
        {
            // Starts at 1.0 when there is no price column, so only the sign of (1 + ratio/100)
            // decides; ratio -100 gives 0 and -150 gives -0.5, and both are refused.
            double allBidPrice = priceColIndex == -1 ? 1.0 : 0;
            for (int i = 1; priceColIndex != -1 && i < gridMulPrice.RowsCount; i++)
            {
                if (gridMulPrice[i, priceColIndex].Value != null)
                {
                    // Rows listed in calcRowsInfo are left out of the sum. Without a price column
                    // only the ratio is checked.
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }

                    double bidPrice = 0;
                    double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out bidPrice);
                    allBidPrice += bidPrice;
                }
            }

            // Applies the ratio to the summed total: a total of 2000 with ratio -100 gives 0 and
            // is refused, while ratio -10 gives 1800 and is allowed.
            allBidPrice = allBidPrice * (1 + ratio / 100);

            if (allBidPrice < 0)
            {
                FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            else if (allBidPrice == 0)
            {
                FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }


            // True means the adjustment may go ahead.
            return true;
        }

        /// <summary>
        /// 设置批量调整面板是否可见
        /// </summary>
        /// <param name="isShow"></param>
        public void SetRevisePriceVisible(bool isShow)
        {
            panelRevisePrice.Visible = isShow;
        }

        /// <summary>
        /// 检查报价是否超过预算
        /// </summary>
        /// <param name="bidPrice">预算金额</param>
        /// <returns>True:超过预算，False:没有超过预算</returns>
        public bool IsExceedBidPrice(double bidPrice)
        {
            // The total cell holds this exact text when the total is out of range; the message is
            // shown through BaseCommonHelper.ControlInvoke and the quote counts as exceeding.
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)")), false);
                return true;
            }

            // For a normal total, the row prices are summed again from the grid, leaving out the
            // rows listed in calcRowsInfo, instead of reading the total cell.
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && !gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                double bidAllPrice = 0;
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        if (calcRowsInfo.ContainsKey(i))
                        {
                            continue;
                        }

                        double rowPrice = 0;
                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out rowPrice);
                        bidAllPrice += rowPrice;
                    }
                }

                // Only a sum strictly greater than the given amount counts as exceeding; an equal
                // sum passes.
                if (bidAllPrice > bidPrice)
                {
                    return true;
                }

                return false;
            }

            // An empty or missing total cell is treated as not exceeding.
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit Dispose call, then lets the
            // base form release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
