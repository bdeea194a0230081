using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.DataLogForm
{
    /// <summary>
    /// 流程审批时选第一审批人：流程（processDefinitionKey）首环节的审批人（getUserDepartByUserIdsRoleId）。
    /// ApproverNumber 为审批人数；只有一人时 _approverInfo 即是他，多人时由用户选定（确定为 OK）
    /// </summary>
    public class FrmApproverList : Form
    {
        public int ApproverNumber;
        public ApproverInfo _approverInfo;

        private readonly ListBox lbApprovers = new ListBox { Name = "lbApprovers", Dock = DockStyle.Fill, DisplayMember = "RealName" };
        private readonly Button btnSure = new Button { Name = "btnSure", Text = "确定", Dock = DockStyle.Bottom };

        public FrmApproverList(string processDefinitionKey)
        {
            Text = "选择审批人";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 300);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            Controls.Add(lbApprovers);
            Controls.Add(btnSure);
            btnSure.Click += (sender, e) =>
            {
                if (lbApprovers.SelectedItem == null)
                {
                    FrmMessage.Show("请选择审批人");
                    return;
                }
                _approverInfo = (ApproverInfo)lbApprovers.SelectedItem;
                DialogResult = DialogResult.OK;
            };
            string totalCount, lInfo = string.Empty;
            List<ApproverInfo> approvers = FrmMainControl.Manager.GetUserDepartByUserIdsRoleId("", processDefinitionKey, "", "", 1, 100, out totalCount, ref lInfo);
            if (approvers == null)
            {
                FrmMessage.Show("查询审批人失败，" + lInfo);
                approvers = new List<ApproverInfo>();
            }
            ApproverNumber = approvers.Count;
            lbApprovers.DataSource = approvers;
            if (approvers.Count > 0)
                _approverInfo = approvers[0];
        }
    }
}
