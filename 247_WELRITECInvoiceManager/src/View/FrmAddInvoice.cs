using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceManager.Common;
using WELRITEC.InvoiceManager.Controller;
using WELRITEC.InvoiceService.Model;

namespace WELRITEC.InvoiceManager.View
{
    /// <summary>
    /// 独立的发票新增/修改窗体（配置 isIndependentAddForm 为 true 时由选择发票界面打开）；保存成功返回 OK
    /// </summary>
    public class FrmAddInvoice : Form
    {
        private readonly string _invoiceType;
        private InvoiceInfo _invoice = new InvoiceInfo();
        private readonly TextBox[] _boxes = new TextBox[6];
        private static readonly string[] Captions = { "单位名称", "纳税人识别号", "注册地址", "注册电话", "开户银行", "银行账号" };

        /// <param name="invoiceType">发票类型 00：普通发票 01：增值税专用发票</param>
        public FrmAddInvoice(string invoiceType)
        {
            _invoiceType = invoiceType;
            Text = "发票信息";
            ClientSize = new Size(560, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            for (int i = 0; i < _boxes.Length; i++)
            {
                Controls.Add(new Label { Text = Captions[i], Location = new Point(10, 16 + i * 36), Size = new Size(110, 24), TextAlign = ContentAlignment.MiddleRight });
                _boxes[i] = new TextBox { Location = new Point(130, 16 + i * 36), Size = new Size(400, 24) };
                Controls.Add(_boxes[i]);
            }
            Button save = new Button { Text = "保存", Location = new Point(180, 250), Size = new Size(90, 30) };
            Button cancel = new Button { Text = "取消", Location = new Point(290, 250), Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            save.Click += Save_Click;
            Controls.Add(save);
            Controls.Add(cancel);
            CancelButton = cancel;
        }

        /// <summary>
        /// 修改已有发票：填入它的内容，保存时按它的 InvoiceId 更新
        /// </summary>
        public void initData(InvoiceInfo invoice)
        {
            _invoice = invoice;
            string[] values = { invoice.DepartName, invoice.TaxNo, invoice.TaxPayerAddr, invoice.TaxPayerTel, invoice.BankName, invoice.BankAccount };
            for (int i = 0; i < _boxes.Length; i++)
            {
                _boxes[i].Text = values[i];
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            if (_boxes[0].Text.Trim() == "" || _boxes[1].Text.Trim() == "")
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("nameAndTaxNoEmpty", "单位名称和纳税人识别号不能为空。"));
                return;
            }
            _invoice.DepartName = _boxes[0].Text.Trim();
            _invoice.TaxNo = _boxes[1].Text.Trim();
            _invoice.TaxPayerAddr = _boxes[2].Text.Trim();
            _invoice.TaxPayerTel = _boxes[3].Text.Trim();
            _invoice.BankName = _boxes[4].Text.Trim();
            _invoice.BankAccount = _boxes[5].Text.Trim();
            if (string.IsNullOrEmpty(_invoice.InvoiceType))
            {
                _invoice.InvoiceType = _invoiceType;
            }
            string message = "";
            if (InvoiceController.Instance.AddOrUpdateInvoiceInfo(_invoice, ref message))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("saveInvoiceFail", "保存失败!") + message);
            }
        }
    }
}
