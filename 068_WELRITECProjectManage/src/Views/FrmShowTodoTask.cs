using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 待办任务详情（“立项”待办，模态）：待办的流程名与所属项目的编号、名称、招标方式、资审方式、预算与代理机构经办人
    /// </summary>
    public class FrmShowTodoTask : Form
    {
        public FrmShowTodoTask(string processName, TenderProjectInfo tenderProjectInfo)
        {
            Text = processName;
            Size = new Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            Label lblInfo = new Label { Name = "lblInfo", AutoSize = true, Location = new Point(20, 20) };
            lblInfo.Text = tenderProjectInfo == null ? "未查询到待办的项目" : string.Format(
                "项目编号：{0}\n项目名称：{1}\n招标方式：{2}\n资审方式：{3}\n预算金额：{4}\n项目经理：{5}",
                tenderProjectInfo.TenderNo, tenderProjectInfo.TenderName, tenderProjectInfo.TenderMethod,
                tenderProjectInfo.QualificationMethod, tenderProjectInfo.BudgetTotalMoney, tenderProjectInfo.ManagerName);
            Button btnClose = new Button { Text = "关闭", DialogResult = DialogResult.OK, Location = new Point(20, 220), AutoSize = true };
            Controls.Add(lblInfo);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
        }
    }
}
