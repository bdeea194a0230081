using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManager.View.Finish;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// 开标项右侧的分阶段开标区（技术标、商务标两阶段开标各一块），由 CtrlBidOpeningItem 放在操作区中：
    /// 阶段名称，该阶段已开标时“查看开标结果”打开该包件该阶段的开标结果表（View/Finish/FrmFinishOlv）。
    /// </summary>
    public class CtrlStageBidOpening : UserControl
    {
        private readonly Label lblStage = new Label();
        private readonly LinkLabel llblResult = new LinkLabel();
        private PackInfo _packInfo;
        private string _bidOpeningStageType;
        private string _stageType;
        private bool _hasPack;

        public CtrlStageBidOpening()
        {
            lblStage.Name = "lblStage";
            lblStage.AutoSize = true;
            lblStage.Location = new Point(5, 12);
            llblResult.Name = "llblResult";
            llblResult.AutoSize = true;
            llblResult.Location = new Point(5, 38);
            llblResult.Text = "查看开标结果";
            llblResult.LinkBehavior = LinkBehavior.NeverUnderline;
            llblResult.LinkClicked += llblResult_LinkClicked;
            Controls.Add(lblStage);
            Controls.Add(llblResult);
        }

        /// <summary>
        /// 显示一个开标阶段（bidOpeningStageType：00 全部，01 商务技术标，02 价格标）；未开标时不显示结果链接
        /// </summary>
        public void ShowStage(PackInfo packInfo, string stageName, string bidOpeningStageType, string stageType, bool hasPack, bool opened)
        {
            _packInfo = packInfo;
            _bidOpeningStageType = bidOpeningStageType;
            _stageType = stageType;
            _hasPack = hasPack;
            lblStage.Text = stageName;
            llblResult.Visible = opened;
        }

        private void llblResult_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (FrmFinishOlv frm = new FrmFinishOlv(_packInfo, _bidOpeningStageType, _stageType, _hasPack))
            {
                frm.ShowDialog(this);
            }
        }
    }
}
