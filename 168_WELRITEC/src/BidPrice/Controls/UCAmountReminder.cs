using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;

namespace WELRITEC.BidPrice.Controls
{
    /// <summary>
    /// 报价金额提醒：保存报价后，提醒投标人核对总报价（人民币时附大写）；或只显示一句提示
    /// </summary>
    public class UCAmountReminder : Form
    {
        private readonly Label lblMessage = new Label();
        private readonly Button btnOk = new Button();

        /// <summary>
        /// 只显示一句提示
        /// </summary>
        public UCAmountReminder(string message, string buttonText)
        {
            Init(message, buttonText);
        }

        /// <summary>
        /// 提醒核对总报价
        /// </summary>
        /// <param name="isRMB">是否人民币（人民币时附大写金额）</param>
        /// <param name="bidPrice">报价</param>
        /// <param name="unit">单位（元、万元……）</param>
        /// <param name="plusUnit">报价项名称</param>
        /// <param name="priceType">报价类型</param>
        public UCAmountReminder(bool isRMB, string bidPrice, string unit, string plusUnit, string priceType = null)
        {
            string message = "请核对您的" + plusUnit + "：" + bidPrice + unit;
            decimal price;
            if (isRMB && decimal.TryParse(bidPrice, out price))
            {
                if (unit != null && unit.StartsWith("万"))
                {
                    price = price * 10000;
                }
                message += Environment.NewLine + "大写：" + new RMBConvert().RMBMoney(price);
            }
            Init(message, "确认");
        }

        private void Init(string message, string buttonText)
        {
            this.Text = "提示";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 160);
            lblMessage.Text = message;
            lblMessage.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblMessage.Location = new Point(20, 20);
            lblMessage.Size = new Size(380, 80);
            btnOk.Text = buttonText;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Size = new Size(90, 30);
            btnOk.Location = new Point(310, 115);
            this.Controls.Add(lblMessage);
            this.Controls.Add(btnOk);
            this.AcceptButton = btnOk;
        }
    }
}
