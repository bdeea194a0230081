using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManagerService;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 上传走工作流时选择审批人：平台的审批人列表（姓名、部门、手机号），确定时所选审批人记在控制器（approverInfo）上。
    /// userIds、rolesIds 为列表所属的用户、部门。
    /// </summary>
    public class FrmApproverList : SkinForm.FormUI.FrmSkin
    {
        private readonly List<ApproverInfo> _approvers;
        private readonly ListView lvApprover = new ListView();
        private readonly Button btnSure = new Button();
        private readonly Button btnCancel = new Button();

        public string UserIds { get; private set; }
        public string RolesIds { get; private set; }

        public FrmApproverList(List<ApproverInfo> approvers, string userIds, string rolesIds)
        {
            _approvers = approvers ?? new List<ApproverInfo>();
            UserIds = userIds;
            RolesIds = rolesIds;
            Text = "选择审批人";
            ClientSize = new Size(520, 340);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            lvApprover.Name = "lvApprover";
            lvApprover.View = View.Details;
            lvApprover.FullRowSelect = true;
            lvApprover.MultiSelect = false;
            lvApprover.HideSelection = false;
            lvApprover.Location = new Point(15, 45);
            lvApprover.Size = new Size(490, 240);
            lvApprover.Columns.Add("审批人", 140);
            lvApprover.Columns.Add("部门", 200);
            lvApprover.Columns.Add("手机号", 130);
            foreach (ApproverInfo approver in _approvers)
            {
                ListViewItem item = new ListViewItem(new[] { approver.RealName, approver.DepartName, approver.MobilePhone });
                item.Tag = approver;
                lvApprover.Items.Add(item);
            }
            lvApprover.DoubleClick += btnSure_Click;
            btnSure.Name = "btnSure";
            btnSure.Text = "确定";
            btnSure.Location = new Point(320, 300);
            btnSure.Click += btnSure_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(415, 300);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lvApprover, btnSure, btnCancel });
            AcceptButton = btnSure;
            CancelButton = btnCancel;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (lvApprover.SelectedItems.Count == 0)
            {
                FrmMessage.ShowModal("请选择审批人");
                return;
            }
            MaterialsTemplateController.Manager.approverInfo = (ApproverInfo)lvApprover.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }
    }
}
