using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;

namespace WELRITEC.FillBidFile.Controls
{
    /// <summary>
    /// 金额控件：录入小写金额，显示大写金额。
    /// 值的形式为 "(小写)1000元, (大写)壹仟元整"（与报价同步写入的形式相同），也接受单独的数字
    /// </summary>
    public class UCAmountControl : UserControl
    {
        private const string LowerPrefix = "(小写)";
        private const string UpperPrefix = "(大写)";
        private readonly TextBox txtMoney = new TextBox();
        private readonly Label labUpper = new Label();
        private readonly RMBConvert rmbConvert = new RMBConvert();

        public UCAmountControl()
        {
            Height = 48;
            txtMoney.Location = new Point(0, 0);
            txtMoney.Width = 150;
            txtMoney.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            txtMoney.TextChanged += (s, e) => labUpper.Text = MoneyD;
            Controls.Add(txtMoney);
            Controls.Add(new Label { Text = "元", AutoSize = true, Location = new Point(154, 4) });
            labUpper.Location = new Point(0, 26);
            labUpper.AutoSize = false;
            labUpper.Size = new Size(Width, 20);
            labUpper.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(labUpper);
        }

        /// <summary>
        /// 小写金额（不是数字时为0）
        /// </summary>
        public decimal MoneyX
        {
            get
            {
                decimal money;
                decimal.TryParse(txtMoney.Text.Trim(), out money);
                return money;
            }
        }

        /// <summary>
        /// 大写金额
        /// </summary>
        public string MoneyD
        {
            get { return rmbConvert.RMBMoney(MoneyX); }
        }

        /// <summary>
        /// 保存的值（小写和大写）
        /// </summary>
        public string MoneyValue
        {
            get
            {
                if (txtMoney.Text.Trim().Length == 0)
                {
                    return "";
                }
                return string.Format("{0}{1}元, {2}{3}", LowerPrefix, txtMoney.Text.Trim(), UpperPrefix, MoneyD);
            }
            set
            {
                string text = value ?? "";
                int start = text.IndexOf(LowerPrefix);
                if (start >= 0)
                {
                    start += LowerPrefix.Length;
                    int end = text.IndexOf("元", start);
                    text = end > start ? text.Substring(start, end - start) : text.Substring(start);
                }
                txtMoney.Text = text.Trim();
            }
        }
    }
}
