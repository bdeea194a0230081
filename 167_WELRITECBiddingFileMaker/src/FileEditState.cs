/*
 * Leaves and enters the file-editing step. Leaving needs three things, checked in this order: the
 * frame reports it can leave, the target is the data-check step, and the frame's BeforeLeave
 * succeeds. Because of that order, BeforeLeave never runs for a refused target. Entering shows the
 * editing panel docked to fill.
 */
using WELRITEC.BaseLibrary;
using System.Windows.Forms;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 文档编辑状态
    /// </summary>
    public class FileEditState : IState
    {
        public FileEditState(IProjectControl context)
            : base(context)
        {
        }

        public override bool MenuNavigationBeforeHandle()
        {
            if (!Context._frmFrame.IsCanLeave)
            {
                return false;
            }
            // From file editing the only reachable step is data check, so signature and upload
            // cannot be reached without passing through the check.
            if (Context.hitLbl != Context.lblCheckData)
            {
                FrmMessage.Show("请先进入【数据检查】页面，检查通过之后再进入其他页面");
                return false;
            }

            if (!Context._frmFrame.BeforeLeave())
            {
                return false;
            }

            Context.lblFileEdit.ForeColor = Colors.SKIN_BG;
            Context._frmFrame.lblFileEditNum.ForeColor = System.Drawing.Color.FromArgb(0x7f, 0x83, 0x88);
            Context._frmFrame.pnlNavFile.RoundBackColor = Colors.SKIN_BG2;
            Context._frmFrame.pnlNavFile.Refresh();

            UpdateCurrentStateHandle();
            return true;
        }

        public override void MenuNavigationHandle()
        {
            Context.pnlCheckData.Visible = false;
            Context.pnlSignature.Visible = false;
            Context.pnlUpload.Visible = false;
            Context.lblFileEdit.ForeColor = Colors.SKIN_FOREGROUND;
            Context._frmFrame.lblFileEditNum.ForeColor = Colors.SKIN_FOREGROUND;
            Context._frmFrame.pnlNavFile.RoundBackColor = Colors.SKIN_BG;
            Context._frmFrame.pnlNavFile.Refresh();

            Context.pnlFileEdit.Visible = true;
            Context.pnlFileEdit.Dock = DockStyle.Fill;
            Context._frmFrame.setButtonByControlName("ProjectBasicInfo", "");
        }
    }
}
