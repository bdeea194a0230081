using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    /// <summary>
    /// 查看变更采购方式（异常列表的“查看”）：标段（包）、原与新采购方式、理由；返回时移去自身
    /// </summary>
    public class CtrlNewPurMethodPreview : UserControl
    {
        private readonly Label lblInfo = new Label { AutoSize = true, Location = new Point(20, 20) };

        public CtrlNewPurMethodPreview()
        {
            BackColor = Color.White;
            CtrlRoundPanel btnReturn = new CtrlRoundPanel { _Title = "返回", Size = new Size(90, 34), Location = new Point(20, 220), BackColor = Constants.Const_Color_Blue, _ForeColor = Color.White };
            btnReturn.Click_Event += (s, e) => Parent?.Controls.Remove(this);
            Controls.Add(lblInfo);
            Controls.Add(btnReturn);
        }

        public void RefreshData(string exceptionId)
        {
            string lInfo = string.Empty;
            GetExceptionPackByExceptionIdListVo exception = FrmMainControl.Manager.GetExceptionByExceptionId(exceptionId, ref lInfo);
            lblInfo.Text = exception == null ? "查询变更采购方式失败，" + lInfo : string.Format("标段（包）：{0}\n原采购方式：{1}\n新采购方式：{2}\n变更理由：{3}",
                string.Join("、", (exception.PackInfoList ?? new System.Collections.Generic.List<PackInfo>()).Select(p => p.PackName)),
                exception.OldProcurementMethod, exception.NewProcurementMethod, exception.Reason);
        }
    }
}
