using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    /// <summary>
    /// 批量设置价格：一个金额，用于所有标段（包）的文件售价或保证金
    /// </summary>
    public class FrmBatchPriceSetting : Form
    {
        private TextBox txtPrice;

        /// <summary>
        /// 输入的金额
        /// </summary>
        public string Price { get; private set; }

        public FrmBatchPriceSetting()
        {
            Text = "批量设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(320, 110);
            Controls.Add(new Label { Text = "金额（元）", AutoSize = true, Location = new Point(20, 23) });
            txtPrice = new TextBox { Name = "txtPrice", Location = new Point(110, 20), Size = new Size(180, 24) };
            Controls.Add(txtPrice);
            Button btnOK = new Button { Text = "确定", Location = new Point(110, 65) };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "取消", Location = new Point(200, 65), DialogResult = DialogResult.Cancel };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal price;
            if (!decimal.TryParse(txtPrice.Text.Trim(), out price) || price < 0)
            {
                FrmMessage.Show("请填写金额（数字）");
                return;
            }
            Price = txtPrice.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
