/*
 * Decides whether the offer's prices exceed a bid price, first checking the total cell for the
 * out-of-range message and then summing the price column, and releases the form's components on
 * disposal.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FrmMessageBox;
using SourceGrid.Cells.Controllers;

namespace WELRITEC.BidPrice
{
    public partial class FrmMulPriceForOffer : Form, IController
    {
        /// <summary>
        /// 判断是否超报价
        /// </summary>
        /// <param name="bidPrice"></param>
        /// <returns></returns>
        public bool IsExceedBidPrice(double bidPrice)
        {
            // A total cell holding the out-of-range text returns true at once, after showing that
            // same text modally.
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"), false);
                return true;
            }
            else if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && !gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                double totalPrice = 0;
                // Row 0 is left out, rows listed in calcRowsInfo are skipped, and a value that
                // fails to parse adds 0.
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        if (calcRowsInfo.ContainsKey(i))
                        {
                            continue;
                        }
                        double thisPrice;
                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out thisPrice);
                        totalPrice += thisPrice;
                    }
                }
                // For example, prices 300 and 250 against a bid of 500 sum to 550, so the result
                // is true; an equal sum gives false.
                if (totalPrice > bidPrice)
                {
                    return true;
                }

                return false;
            }
            else return false;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, before the base form's cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
