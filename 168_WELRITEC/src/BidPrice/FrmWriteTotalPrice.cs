/*
 * Dialog that takes a total bid price in 元 or 万元 and shows its written-out uppercase form as the
 * user types. On confirmation it stores the amount in 元 in priceValue and a display text in
 * TotalPriceString. Key filtering limits input to digits, one leading minus and one decimal point
 * with capped decimals. Confirmation rejects amounts of 10^12 元 or more.
 */
using System;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BidPrice
{
	public partial class FrmWriteTotalPrice : SkinForm.FormUI.FrmSkin
	{
		private readonly string unit = "元";

		/// <summary>
		/// When empty, the unit text decides the scaling; otherwise the rate value "10000" or "1"
		/// decides it.
		/// </summary>
		private readonly string conversionRate = string.Empty;
		private readonly string curCode;

		private string totalPriceString;
		public FrmWriteTotalPrice(string unit, string unitConversionRate = "", string currencyCode = "")
		{
			InitializeComponent();

			this.unit = unit;
			lblUnit.Text = unit;

			priceValue = 0;
			conversionRate = unitConversionRate;

			curCode = currencyCode;
		}

        public string TotalPriceString
        {
            get { return totalPriceString; }
        }

		public double priceValue { get; set; }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace (char 8) always passes. A minus is refused unless the caret is at the
			// start and the text has no leading minus yet.
			if (e.KeyChar == 8)
			{
			}
			else if (e.KeyChar.Equals('-'))
			{
				if (txtPrice.SelectionStart > 0)
				{
					e.Handled = true;
				}
				if (txtPrice.Text.Length > 0 && txtPrice.Text[0] == '-')
				{
					e.Handled = true;
				}
			}
			else if (e.KeyChar.Equals('.'))
			{
				if (txtPrice.Text.Contains("."))
				{
					e.Handled = true;
				}
			}
			else if (!Char.IsNumber(e.KeyChar))
			{
				e.Handled = true;
			}
			else
			{
				// Digits typed while a point exists are capped on the current text's decimals.
				// With 万元 or rate 10000 a digit is refused once 6 decimals exist; with 元 or rate 1
				// it is refused once 2 exist, so "12.34" blocks a third. 万元 is tested first
				// because it also contains 元.
				if (txtPrice.Text.Contains("."))
				{
					string[] strs = txtPrice.Text.Trim().Split('.');
					if (string.IsNullOrEmpty(conversionRate))
					{
						if (conversionRate.Equals("10000") || unit.Contains("万元"))
						{
							if (strs[1].Length > 5)
							{
								e.Handled = true;
							}
							else
							{ }
						}
						else if (conversionRate.Equals("1") || unit.Contains("元"))
						{
							if (strs[1].Length > 1)
							{
								e.Handled = true;
							}
							else
							{ }
						}
						else
						{ }
					}
					else
					{
						if (conversionRate.Equals("10000"))
						{
							if (strs[1].Length > 5)
							{
								e.Handled = true;
							}
							else
							{ }
						}
						else if (conversionRate.Equals("1"))
						{
							if (strs[1].Length > 1)
							{
								e.Handled = true;
							}
							else
							{ }
						}
						else
						{ }
					}
				}
				else
				{ }
			}
		}

        private void btnPrice_Click(object sender, EventArgs e)
		{
			if (txtPrice.Text.Trim().Length > 0)
			{
				double priceStr = 0;
				// Unparsable text is not accepted.
				if (!double.TryParse(txtPrice.Text, out priceStr))
				{
					return;
				}

				if (string.IsNullOrEmpty(conversionRate))
				{
					if (unit.Contains("万元"))
					{
						// 万元 input is scaled to 元 before the range check, so 12.5 becomes 125000;
						// the limit 1000000000000 元 equals 10000亿.
						priceStr *= 10000;
						if (priceStr >= 1000000000000)
						{
							FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
							return;
						}
					}
					else if (unit.Contains("元"))
					{
						if (priceStr >= 1000000000000)
						{
							FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
							return;
						}
					}
				}
				else
				{
					if (conversionRate.Contains("10000"))
					{
						priceStr *= 10000;
						if (priceStr >= 1000000000000)
						{
							FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
							return;
						}
					}
					else if (conversionRate.Contains("1"))
					{
						if (priceStr >= 1000000000000)
						{
							FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
							return;
						}
					}
				}
				priceValue = priceStr;
				// For CNY the text holds the lowercase amount with its unit and the uppercase
				// label on two lines; other currencies get only amount and unit.
				if (curCode.Equals("CNY"))
				{
					totalPriceString = "小写：" + txtPrice.Text.Trim() + unit + "\r\n" + "大写：" + lblPrice.Text.Trim();
				}
				else
				{
					totalPriceString = txtPrice.Text.Trim() + unit;
				}
				
				// Setting DialogResult closes the modal dialog with OK. Empty, unparsable or
				// out-of-range input leaves the dialog open.
				DialogResult = DialogResult.OK;
			}
		}

        private void txtPrice_TextChanged(object sender, EventArgs e)
		{
			// Blank or non-numeric text leaves the label empty, because ConvertUpperPrice logs the
			// parse error and returns an empty string.
			lblPrice.Text = ConvertUpperPrice(txtPrice.Text.Trim());
		}

        /// <summary>
        /// 转大写
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
		private string ConvertUpperPrice(string lowerPrice)
		{
			try
			{
				decimal tempPrice = decimal.Parse(lowerPrice);
				// A 万元 amount is scaled to 元 before conversion, so 1.5 is written out as 15000 元.
				if (unit.Contains("万元"))
				{
					tempPrice *= 10000;
				}
				RMBConvert convert = new RMBConvert();
				return convert.RMBMoney(tempPrice);
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex.Message, ex);
				return string.Empty;
			}
		}

		private void FrmWriteTotalPrice_Load(object sender, EventArgs e)
		{
			// Focus goes to the price box so the user can type immediately.
			txtPrice.Focus();
			txtPrice.Select();
		}
	}
}
