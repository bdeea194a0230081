using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel.User;
using WELRITEC.BidPayService.Model;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.Pay
{
    /// <summary>
    /// 保证金凭证上传详情：缴费服务给出的已提交凭证信息（getMyCashDepositInfo）与凭证附件。
    /// </summary>
    public class FrmPayBidBondInfo : Form
    {
        public FrmPayBidBondInfo(BidCashDepositInfo bidCashDepositInfo, TenderProjectPacks project, UserInfo userInfo)
        {
            FrmPayBase.SetDialogStyle(this, "保证金凭证上传详情", new Size(560, 420));

            ListView lvInfo = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, HeaderStyle = ColumnHeaderStyle.None };
            lvInfo.Columns.Add("", 140);
            lvInfo.Columns.Add("", 400);
            FlowLayoutPanel pnlFiles = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 90, AutoScroll = true };
            Controls.Add(lvInfo);
            Controls.Add(pnlFiles);

            string lInfo = "";
            PaidCashDepositInfo paid = new FrmPayDocControl().getMyCashDepositInfo(userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword,
                project.TenderNo, project.StageType, project.TenderNoNumber, bidCashDepositInfo.OrderNumber, bidCashDepositInfo.StageId, ref lInfo);
            if (paid == null)
            {
                lvInfo.Items.Add(new ListViewItem(new[] { "获取凭证信息失败", lInfo }));
                return;
            }
            string[,] rows = {
                { "项目", paid.TenderName }, { "标段", paid.PackName }, { "缴纳金额", paid.Amount }, { "缴纳方式", paid.PayType == "BANKGUARANTEE" ? "银行保函" : "转账" },
                { "审核状态", paid.AuditStatus == "01" ? "审核通过" : paid.AuditStatus == "02" ? "审核不通过" : "待审核" }, { "审核时间", paid.AuditTime },
                { "审核意见", paid.AuditReason }, { "联系人", paid.Linker }, { "联系电话", paid.LinkTel }, { "银行名称", paid.BankName },
                { "账户名", paid.PayAccountName }, { "转出账号", paid.PayAccount }, { "收缴机构", paid.Payee }, { "收缴账户", paid.PayeeAccountName + " " + paid.PayeeAccount } };
            for (int i = 0; i < rows.GetLength(0); i++)
                lvInfo.Items.Add(new ListViewItem(new[] { rows[i, 0], rows[i, 1] }));
            if (paid.AttachmentFileList != null)
                foreach (AttachmentFile file in paid.AttachmentFileList)
                    pnlFiles.Controls.Add(new CtrlAttachment(file, WELRITEC.BaseLibrary.Application.GetBondAttachmentFile(), false, false));
        }
    }
}
