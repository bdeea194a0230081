/*
 * Handles the upload step. Leaving is always allowed and just dims the step's nav item. Entering
 * only happens when the generated bidding PDF exists in the edit folder.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 文件上传状态
    /// </summary>
    public class UploadFileState : IState
    {
        public UploadFileState(IProjectControl context) : base(context)
        {
        }

        public override bool MenuNavigationBeforeHandle()
        {
            Context.lblUpload.ForeColor = Colors.SKIN_BG;
            Context._frmFrame.lblUploadNum.ForeColor = System.Drawing.Color.FromArgb(0x7f, 0x83, 0x88);
            Context._frmFrame.pnlNavUpload.RoundBackColor = Colors.SKIN_BG2;
            Context._frmFrame.pnlNavUpload.Refresh();
            UpdateCurrentStateHandle();
            return true;
        }

        public override void MenuNavigationHandle()
        {
            string strFileName = "BiddingFile" + Consts.PurchasePDFFileNameExt;
            // The file name is "BiddingFile" plus the configured extension. If the file is
            // missing, the method returns before any panel changes. By then Request has already
            // run the current state's leave step, so its nav item is already dimmed while its
            // panel stays visible.
            if (!System.IO.File.Exists(System.IO.Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.EditPath, strFileName)))
            {
                return;
            }

            Context.pnlFileEdit.Visible = false;
            Context.pnlSignature.Visible = false;
            Context.pnlCheckData.Visible = false;
            Context.lblUpload.ForeColor = Colors.SKIN_FOREGROUND;
            Context._frmFrame.lblUploadNum.ForeColor = Colors.SKIN_FOREGROUND;
            Context._frmFrame.pnlNavUpload.RoundBackColor = Colors.SKIN_BG;
            Context._frmFrame.pnlNavUpload.Refresh();
            Context.pnlUpload.Visible = true;
            Context.pnlUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            Context._frmFrame.pnlExNav.Enabled = true;

            Context._frmFrame.frmUploadFile.Show();
            Context._frmFrame.frmUploadFile.Refresh();
        }
    }
}
