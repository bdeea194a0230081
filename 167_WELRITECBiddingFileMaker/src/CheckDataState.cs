/*
 * Leaves and enters the data-check step. A forward move runs the data check, which may warn or
 * block, and a move to upload is always refused. An allowed leave dims this step's nav item and
 * raises UpdateCurrentState. Entering shows the check panel.
 */
using WELRITEC.BaseLibrary;
using System.Windows.Forms;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 数据检查状态
    /// </summary>
    public class CheckDataState : IState
    {
        public CheckDataState(IProjectControl context)
            : base(context)
        {
        }

        public override bool MenuNavigationBeforeHandle()
        {
            // Only moves to the signature or upload step are checked. Staying on this step or
            // going back to file editing skips validation.
            if (Context.hitLbl != Context.lblCheckData
                && Context.hitLbl != Context.lblFileEdit
                )
            {
                string strMsg = "";
                bool blnSuccess = Context._frmFrame.frmCheckData.GetCheckMsg(ref strMsg);

                // A successful check that returns a message means warnings, and the user may
                // choose to continue. A failed check with a message blocks the move, while a
                // failed check with an empty message lets it proceed.
                if (blnSuccess)
                {
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        string strTemp = string.Format("{0} 校验不通过，是否继续下一步操作？", strMsg);
                        var dlg = FrmMessage.Show(strTemp, "提示", FrmMessageType.Continue);
                        if (dlg != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        FrmMessage.ShowModal(strMsg + "校验不通过，具体请查看提示信息！");
                        return false;
                    }
                }

            }

            // This runs after validation, so a move to upload can first show the check warning and
            // then still be refused.
            if (Context.hitLbl == Context.lblUpload)
            {
                FrmMessage.Show("请先进入【签章】页面，生成文件后再上传或导出");
                return false;
            }

            Context.lblCheckData.ForeColor = Colors.SKIN_BG;
            Context._frmFrame.lblCheckDataNum.ForeColor = System.Drawing.Color.FromArgb(0x7f, 0x83, 0x88);
            Context._frmFrame.pnlNavCheckData.RoundBackColor = Colors.SKIN_BG2;
            Context._frmFrame.pnlNavCheckData.Refresh();

            UpdateCurrentStateHandle();
            return true;
        }

        public override void MenuNavigationHandle()
        {
            Context.pnlFileEdit.Visible = false;
            Context.pnlSignature.Visible = false;
            Context.pnlUpload.Visible = false;
            Context.lblCheckData.ForeColor = Colors.SKIN_FOREGROUND;
            Context._frmFrame.lblCheckDataNum.ForeColor = Colors.SKIN_FOREGROUND;
            Context._frmFrame.pnlNavCheckData.RoundBackColor = Colors.SKIN_BG;
            Context._frmFrame.pnlNavCheckData.Refresh();
            Context.pnlCheckData.Visible = true;

            // The check view is reloaded unless the state recorded as current is the upload or
            // finish step, so returning from those keeps the results already shown.
            bool isnot = !(Context.CurrentState is UploadFileState) && !(Context.CurrentState is FinishState);
            Context._frmFrame.frmCheckData.Show();
            if (isnot)
            {
                Context._frmFrame.frmCheckData.RefreshData();
            }
        }
    }
}
