using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.VirtualAccount.Common;
using WELRITEC.VirtualAccount.Controller;
using WELRITEC.VirtualAccountModels;

namespace WELRITEC.VirtualAccount.Controls
{
    /// <summary>
    /// 申请电子保函：提交保函申请，平台返回的订单页在浏览器中打开
    /// </summary>
    public class FrmSelectGarantee : Form
    {
        private readonly VirtualAccountInfo _accountInfo;

        public FrmSelectGarantee(VirtualAccountInfo accountInfo)
        {
            _accountInfo = accountInfo;
            Text = "申请保函";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(380, 130);
            Label lblTip = new Label() { Text = Consts.Instance.GetSelectGaranteeTip(), Location = new Point(15, 15), Size = new Size(350, 30) };
            Label lblSystem = new Label() { Text = "保函系统：" + accountInfo.BaoHanSystemName, AutoSize = true, Location = new Point(15, 55) };
            Button btnOK = new Button() { Name = "btnOK", Text = "申请", Location = new Point(200, 90) };
            Button btnCancel = new Button() { Name = "btnCancel", Text = "取消", Location = new Point(285, 90), DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) => Apply();
            Controls.AddRange(new Control[] { lblTip, lblSystem, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        private void Apply()
        {
            string info = "";
            string supplierId = Membership.Membership.GetIMemberShip().LoginAccount.SupplierId;
            ElgApplyResult result = VirtualAccountController.Instance.SendElgApply(_accountInfo.TenderId, _accountInfo.PackId, _accountInfo.StageId, supplierId, _accountInfo.BaoHanSystemName, ref info);
            if (result == null || string.IsNullOrEmpty(result.OrderURL))
            {
                FrmMessage.ShowModal("申请保函失败：" + info);
                return;
            }
            Process.Start(result.OrderURL);
            DialogResult = DialogResult.OK;
        }
    }
}
