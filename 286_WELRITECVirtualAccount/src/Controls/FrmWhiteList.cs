using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.VirtualAccount.Controller;
using WELRITEC.VirtualAccountModels;

namespace WELRITEC.VirtualAccount.Controls
{
    /// <summary>
    /// 申请（查看）白名单（保证金）：付款账户名称与组织机构代码，确定后提交平台
    /// </summary>
    public class FrmWhiteList : Form
    {
        private VirtualAccountInfo _accountInfo = null;
        private readonly TextBox txtPayAccountName = new TextBox() { Location = new Point(140, 45), Width = 230 };
        private readonly TextBox txtOrgCode = new TextBox() { Location = new Point(140, 79), Width = 230 };
        private readonly Label lblStatus = new Label() { AutoSize = true, Location = new Point(15, 15) };

        public FrmWhiteList()
        {
            Text = "白名单（保证金）";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(390, 160);
            Button btnOK = new Button() { Name = "btnOK", Text = "确定", Location = new Point(210, 120) };
            Button btnCancel = new Button() { Name = "btnCancel", Text = "取消", Location = new Point(295, 120), DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) => Confirm();
            Controls.AddRange(new Control[] { lblStatus,
                new Label() { Text = "付款账户名称：", AutoSize = true, Location = new Point(15, 48) }, txtPayAccountName,
                new Label() { Text = "组织机构代码：", AutoSize = true, Location = new Point(15, 82) }, txtOrgCode, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        public void initData(VirtualAccountInfo accountInfo)
        {
            _accountInfo = accountInfo;
            txtPayAccountName.Text = accountInfo.WhitelistPayAccountName;
            txtOrgCode.Text = accountInfo.WhitelistOrgCode;
            lblStatus.Text = accountInfo.WhitelistAuditStatusStr;
        }

        private void Confirm()
        {
            if (string.IsNullOrEmpty(txtPayAccountName.Text.Trim()) || string.IsNullOrEmpty(txtOrgCode.Text.Trim()))
            {
                FrmMessage.ShowModal("请填写付款账户名称和组织机构代码");
                return;
            }
            string info = "";
            if (VirtualAccountController.Instance.ConfirmWhitelist(_accountInfo.TenderId, _accountInfo.PackId, _accountInfo.StageId, _accountInfo.GroupNo,
                VirtualAccountController.Instance.TenderProject.TenderNoNumber, txtPayAccountName.Text.Trim(), txtOrgCode.Text.Trim(), "", _accountInfo.WhitelistId, ref info))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            FrmMessage.ShowModal("提交白名单失败：" + info);
        }
    }
}
