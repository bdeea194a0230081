using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.GeneralFileService.Model;

namespace WELRITEC.GeneralFileMaker
{
    /// <summary>
    /// 选择审批人：按文件类型查询可审批的人；只有一人时直接选定（ApproverNumber 为查到的人数）
    /// </summary>
    public class FrmApproverList : Form
    {
        public int ApproverNumber;
        private ListView lvApprover;
        private Button btnSure;
        private Button btnCancel;

        public FrmApproverList()
        {
            lvApprover = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            lvApprover.Columns.Add("审批人", 150);
            lvApprover.Columns.Add("部门名称", 250);
            lvApprover.Columns.Add("手机号码", 150);
            btnSure = new Button { Text = "确定", Dock = DockStyle.Right, Width = 90 };
            btnCancel = new Button { Text = "取消", Dock = DockStyle.Right, Width = 90 };
            btnSure.Click += btnSure_Click;
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            Panel pnlTail = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            pnlTail.Controls.Add(btnSure);
            pnlTail.Controls.Add(btnCancel);
            Controls.Add(lvApprover);
            Controls.Add(pnlTail);
            Text = "选择审批人";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new System.Drawing.Size(600, 400);
            InitializeDataDisplay();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (lvApprover.SelectedItems.Count == 0)
            {
                FrmMessage.Show("请选择审批人");
                return;
            }
            FrmMainControl.Manager.approverInfo = (ApproverInfo)lvApprover.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }

        private void InitializeDataDisplay()
        {
            string msg = string.Empty;
            string total;
            string key;
            List<ApproverInfo> approverList;
            FrmMainControl manager = FrmMainControl.Manager;
            switch (Consts.GeneralFileType)
            {
                case GeneralFileTypeEnum.gftCandidateBulletin:
                    approverList = manager.GetToolCandidateBulletinByUserId(1, 100, out total, out key, ref msg);
                    break;
                case GeneralFileTypeEnum.gftResultBulletin:
                    approverList = manager.GetToolResultBulletinByUserId(1, 100, out total, out key, ref msg);
                    break;
                case GeneralFileTypeEnum.gftBidNotice:
                case GeneralFileTypeEnum.gftNoBidNotice:
                    approverList = manager.GetToolResultNoticeByUserId(Consts.GeneralFileType, 1, 100, out total, out key, ref msg);
                    break;
                case GeneralFileTypeEnum.gftQualifiedNotice:
                case GeneralFileTypeEnum.gftQualifiedNoNotice:
                    approverList = manager.GetToolZsNoticeByUserId(Consts.GeneralFileType, 1, 100, out total, out key, ref msg);
                    break;
                case GeneralFileTypeEnum.gftInvitation:
                case GeneralFileTypeEnum.gftPreInvitation:
                case GeneralFileTypeEnum.gftPosInvitation:
                    approverList = manager.GetToolInvitationByUserId(1, 100, out total, out key, ref msg);
                    break;
                case GeneralFileTypeEnum.gftChangeBulletin:
                    approverList = manager.GetToolChangeBulletinByUserId(1, 100, out total, out key, ref msg);
                    break;
                case GeneralFileTypeEnum.gftClarificationNotice:
                    approverList = manager.GetToolClarificationByUserId(1, 100, out total, out key, ref msg);
                    break;
                default:
                    approverList = manager.GetToolbulletinByUserId(1, 100, out total, out key, ref msg);
                    break;
            }
            if (approverList == null)
            {
                LogHelper.WriteLog("查询项目审批人列表异常，" + msg);
                return;
            }
            manager.processDefinitionKey = key;
            if (approverList.Count == 1)
            {
                manager.approverInfo = approverList[0];
            }
            ApproverNumber = approverList.Count;
            foreach (ApproverInfo approver in approverList)
            {
                ListViewItem item = new ListViewItem(new[] { approver.RealName, approver.DepartName, approver.MobilePhone });
                item.Tag = approver;
                lvApprover.Items.Add(item);
            }
        }
    }
}
