using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.FileTransfer;
using WELRITEC.BaseModel.User;
using WELRITEC.BidPayService.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.Pay
{
    /// <summary>
    /// 上传保证金凭证：缴纳方式、联系人与转出账户，凭证文件先上传（fileRelationId 关联），
    /// 再由缴费服务提交凭证信息，成功返回 OK。
    /// </summary>
    public class FrmPayBidBond : Form
    {
        private readonly TenderProjectPacks _project;
        private readonly BidCashDepositInfo _bidCashDepositInfo;
        private readonly UserInfo _userInfo;
        private readonly FrmPayDocControl _control = new FrmPayDocControl();
        private readonly ComboBox cboPayType = new ComboBox();
        private readonly TextBox txtLinker = new TextBox();
        private readonly TextBox txtLinkTel = new TextBox();
        private readonly TextBox txtBankName = new TextBox();
        private readonly TextBox txtPayAccountName = new TextBox();
        private readonly TextBox txtPayAccount = new TextBox();
        private readonly Panel pnlCert = new Panel();
        private readonly Button btnSubmit = new Button();
        private string _certFile = "";

        public FrmPayBidBond(TenderProjectPacks project, BidCashDepositInfo bidCashDepositInfo, UserInfo userInfo)
        {
            _project = project;
            _bidCashDepositInfo = bidCashDepositInfo;
            _userInfo = userInfo;

            FrmPayBase.SetDialogStyle(this, "上传保证金凭证", new Size(560, 360));

            CtrlPackInfo packInfo = new CtrlPackInfo(bidCashDepositInfo, bidCashDepositInfo.PackCode, bidCashDepositInfo.PackName, project.HasPack);
            packInfo.SetBounds(10, 8, 540, packInfo.Height);
            Controls.Add(packInfo);

            cboPayType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPayType.Items.AddRange(new object[] { "转账", "银行保函" });
            cboPayType.SelectedIndex = bidCashDepositInfo.PayType == "BANKGUARANTEE" ? 1 : 0;
            txtLinker.Text = string.IsNullOrEmpty(bidCashDepositInfo.Linker) ? userInfo.RealName : bidCashDepositInfo.Linker;
            txtLinkTel.Text = string.IsNullOrEmpty(bidCashDepositInfo.LinkTel) ? userInfo.PhoneNumber : bidCashDepositInfo.LinkTel;
            txtBankName.Text = bidCashDepositInfo.BankName;
            txtPayAccountName.Text = bidCashDepositInfo.PayAccountName;
            txtPayAccount.Text = bidCashDepositInfo.PayAccount;
            int y = 44;
            foreach (Control[] row in new[] {
                new Control[] { new Label { Text = "缴纳方式：" }, cboPayType }, new Control[] { new Label { Text = "联系人：" }, txtLinker },
                new Control[] { new Label { Text = "联系电话：" }, txtLinkTel }, new Control[] { new Label { Text = "银行名称：" }, txtBankName },
                new Control[] { new Label { Text = "账户名：" }, txtPayAccountName }, new Control[] { new Label { Text = "转出账号：" }, txtPayAccount } })
            {
                ((Label)row[0]).TextAlign = ContentAlignment.MiddleRight;
                row[0].SetBounds(10, y, 110, 26);
                row[1].SetBounds(125, y, 300, 26);
                Controls.AddRange(row);
                y += 34;
            }
            Button btnCert = new Button { Text = "选择凭证" };
            btnCert.SetBounds(10, y, 110, 28);
            btnCert.Click += btnCert_Click;
            pnlCert.SetBounds(125, y, 420, 28);
            btnSubmit.Text = "提交";
            btnSubmit.SetBounds(340, y + 46, 100, 30);
            btnSubmit.Click += btnSubmit_Click;
            Button btnClose = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            btnClose.SetBounds(450, y + 46, 100, 30);
            this.CancelButton = btnClose;
            Controls.AddRange(new Control[] { btnCert, pnlCert, btnSubmit, btnClose });
        }

        private void btnCert_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "凭证文件|*.pdf;*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                _certFile = dialog.FileName;
                pnlCert.Controls.Clear();
                CtrlAttachment attachment = new CtrlAttachment(null, _certFile, true, true);
                attachment.delAttachmentEvent += (s, a) => { _certFile = ""; pnlCert.Controls.Clear(); };
                pnlCert.Controls.Add(attachment);
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLinker.Text.Trim()) || string.IsNullOrEmpty(txtLinkTel.Text.Trim()) || string.IsNullOrEmpty(txtBankName.Text.Trim())
                || string.IsNullOrEmpty(txtPayAccountName.Text.Trim()) || string.IsNullOrEmpty(txtPayAccount.Text.Trim()))
            {
                FrmMessage.ShowModal("请填写联系人、联系电话与转出账户！");
                return;
            }
            if (!File.Exists(_certFile))
            {
                FrmMessage.ShowModal("请选择要上传的凭证！");
                return;
            }
            btnSubmit.Enabled = false;
            string relationId = Guid.NewGuid().ToString("N");
            string payType = cboPayType.SelectedIndex == 1 ? "BANKGUARANTEE" : "TRANSFER";
            string linker = txtLinker.Text.Trim(), linkTel = txtLinkTel.Text.Trim(), bankName = txtBankName.Text.Trim(),
                payAccountName = txtPayAccountName.Text.Trim(), payAccount = txtPayAccount.Text.Trim();
            IUploadFile upload = _control.UploadCertificateFile(_certFile, _userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                relationId, _project.TenderNo, _project.TenderNoNumber, "payAttachmentFile");
            upload.FileTransferException += (object s, Exception ex, ref bool abort) =>
            {
                abort = true;
                this.Invoke(new MethodInvoker(() => { btnSubmit.Enabled = true; FrmMessage.ShowModal("凭证上传失败：" + ex.Message); }));
            };
            upload.FileTranOver += (object s, string fileName, string url, ref object responseData) =>
            {
                string lInfo = "";
                bool ok = _control.SubmitBidCashDepositCertificateInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                    _project.TenderNo, _project.StageType, _project.TenderNoNumber, payType, _bidCashDepositInfo.StageId, _bidCashDepositInfo.PackCode,
                    linker, linkTel, bankName, payAccountName, payAccount, relationId, "", ref lInfo);
                this.Invoke(new MethodInvoker(() =>
                {
                    btnSubmit.Enabled = true;
                    FrmMessage.ShowModal(ok ? "提交成功！" : "提交失败！" + lInfo);
                    if (ok)
                        this.DialogResult = DialogResult.OK;
                }));
            };
            upload.UploadFile();
        }
    }
}
