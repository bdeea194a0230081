using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.VirtualAccount.Controller;
using WELRITEC.VirtualAccountModels;

namespace WELRITEC.VirtualAccount.Controls
{
    /// <summary>
    /// 设置（查看）开票信息：发票类型、抬头、税号、接收邮箱，确定后保存到平台
    /// </summary>
    public class FrmAddInvoice : Form
    {
        private VirtualAccountInvoiceInfo _invoiceInfo = null;
        private readonly TextBox txtInvoiceType = new TextBox();
        private readonly TextBox txtInvoiceTitle = new TextBox();
        private readonly TextBox txtInvoiceTax = new TextBox();
        private readonly TextBox txtInvoiceSendEmail = new TextBox();

        public FrmAddInvoice()
        {
            Text = "开票信息";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(400, 200);
            string[] captions = { "发票类型：", "发票抬头：", "纳税人识别号：", "接收邮箱：" };
            TextBox[] boxes = { txtInvoiceType, txtInvoiceTitle, txtInvoiceTax, txtInvoiceSendEmail };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label() { Text = captions[i], AutoSize = true, Location = new Point(15, 18 + i * 34) });
                boxes[i].Location = new Point(130, 15 + i * 34);
                boxes[i].Width = 250;
                Controls.Add(boxes[i]);
            }
            Button btnOK = new Button() { Name = "btnOK", Text = "确定", Location = new Point(220, 160) };
            Button btnCancel = new Button() { Name = "btnCancel", Text = "取消", Location = new Point(305, 160), DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) => Save();
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        public void initData(VirtualAccountInvoiceInfo invoiceInfo)
        {
            _invoiceInfo = invoiceInfo;
            if (invoiceInfo == null) return;
            txtInvoiceType.Text = invoiceInfo.InvoiceType;
            txtInvoiceTitle.Text = invoiceInfo.InvoiceTitle;
            txtInvoiceTax.Text = invoiceInfo.InvoiceTax;
            txtInvoiceSendEmail.Text = invoiceInfo.InvoiceSendEmail;
        }

        private void Save()
        {
            if (string.IsNullOrEmpty(txtInvoiceTitle.Text.Trim()) || string.IsNullOrEmpty(txtInvoiceSendEmail.Text.Trim()))
            {
                FrmMessage.ShowModal("请填写发票抬头和接收邮箱");
                return;
            }
            var project = VirtualAccountController.Instance.TenderProject;
            string info = "";
            if (VirtualAccountController.Instance.SaveTenderInvoiceInfo(_invoiceInfo == null ? "" : _invoiceInfo.Id, project.TenderId, project.TenderNo, project.TenderName,
                txtInvoiceType.Text.Trim(), txtInvoiceTitle.Text.Trim(), txtInvoiceTax.Text.Trim(), txtInvoiceSendEmail.Text.Trim(), ref info))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            FrmMessage.ShowModal("设置发票失败：" + info);
        }
    }
}
