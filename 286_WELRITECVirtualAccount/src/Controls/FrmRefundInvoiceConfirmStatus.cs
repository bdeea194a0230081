using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.VirtualAccount.Controller;
using WELRITEC.VirtualAccountModels;

namespace WELRITEC.VirtualAccount.Controls
{
    /// <summary>
    /// 退款发票确认：没有使用发票（02）或无需退款（03），确定后提交平台
    /// </summary>
    public class FrmRefundInvoiceConfirmStatus : Form
    {
        private VirtualAccountInfo _accountInfo = null;
        private readonly RadioButton rbNoInvoice = new RadioButton() { Text = "没有使用发票", AutoSize = true, Location = new Point(20, 20), Checked = true };
        private readonly RadioButton rbNoRefund = new RadioButton() { Text = "无需退款", AutoSize = true, Location = new Point(20, 50) };

        public FrmRefundInvoiceConfirmStatus()
        {
            Text = "退款发票确认";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 130);
            Button btnOK = new Button() { Name = "btnOK", Text = "确定", Location = new Point(120, 90) };
            Button btnCancel = new Button() { Name = "btnCancel", Text = "取消", Location = new Point(205, 90), DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) => Confirm();
            Controls.AddRange(new Control[] { rbNoInvoice, rbNoRefund, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        public void initData(VirtualAccountInfo accountInfo)
        {
            _accountInfo = accountInfo;
        }

        private void Confirm()
        {
            string info = "";
            if (VirtualAccountController.Instance.ConfirmRefundInvoice(_accountInfo.TenderId, _accountInfo.PackId, _accountInfo.StageId, _accountInfo.GroupNo,
                VirtualAccountController.Instance.TenderProject.TenderNoNumber, rbNoInvoice.Checked ? "02" : "03", _accountInfo.FeeDocId, ref info))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            FrmMessage.ShowModal("确认失败：" + info);
        }
    }
}
