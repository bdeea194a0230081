using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    /// <summary>
    /// 查看重新招标记录（重新招标记录列表的“查看”）：标段（包）、原因、是否修改招标文件；返回时移去自身
    /// </summary>
    public class CtrlRebiddingRecordPreview : UserControl
    {
        private readonly Label lblInfo = new Label { AutoSize = true, Location = new Point(20, 20) };

        public CtrlRebiddingRecordPreview()
        {
            BackColor = Color.White;
            CtrlRoundPanel btnReturn = new CtrlRoundPanel { _Title = "返回", Size = new Size(90, 34), Location = new Point(20, 220), BackColor = Constants.Const_Color_Blue, _ForeColor = Color.White };
            btnReturn.Click_Event += (s, e) => Parent?.Controls.Remove(this);
            Controls.Add(lblInfo);
            Controls.Add(btnReturn);
        }

        public void RefreshData(string rebiddingRecordId)
        {
            string lInfo = string.Empty;
            GetRebiddingRecordInfoByRebiddingRecordIdVo record = FrmMainControl.Manager.GetRebiddingRecordInfoByRebiddingRecordId(rebiddingRecordId, ref lInfo);
            lblInfo.Text = record == null ? "查询重新招标记录失败，" + lInfo : string.Format("标段（包）：{0}\n重新招标原因：{1}\n修改招标文件：{2}",
                string.Join("、", (record.PackInfoList ?? new List<RebiddingRecordPackInfo>()).Select(p => p.PackName)),
                record.RebiddingRecord, record.IsChangeDoc == "01" ? "是" : "否");
        }
    }
}
