/*
 * Leaves and enters the signature step, whose view holds a shared PDF editor. Leaving saves and
 * closes that editor's document and keeps its path in this instance. IProjectControl caches one
 * state object per nav label, so the path survives until the step is entered again. Entering from
 * the upload step reopens that path instead of refreshing the whole view.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using System;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 工程文件编辑完成状态
    /// </summary>
    public class FinishState : IState
    {
        public FinishState(IProjectControl context)
            : base(context)
        {
        }

        /// <summary>
        /// Set only when leaving while an editor is open; otherwise it keeps its earlier value.
        /// </summary>
        private string _pdfFilePath;
        public override bool MenuNavigationBeforeHandle()
        {

            // The finish form can veto leaving before anything is saved or closed.
            if (!Context._frmFrame.frmFinish.CanLeave)
            {
                return false;
            }
            #region 需要关闭附件视图与原预览文档关闭
            try
            {
                // The open PDF is saved and closed before leaving. Failures are logged, shown to the
                // user and block leaving.
                if (WELRITEC.BiddingFileMaker.Common.Consts.PDFEditorForFinish != null)
                {
                    _pdfFilePath = WELRITEC.BiddingFileMaker.Common.Consts.PDFEditorForFinish.PathName;
                    WELRITEC.BiddingFileMaker.Common.Consts.PDFEditorForFinish.SaveAs("");
                    WELRITEC.BiddingFileMaker.Common.Consts.PDFEditorForFinish.CloseDoc(1);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                FrmMessage.Show(ex.Message);
                return false;
            }
            #endregion
            Context.lblSignature.ForeColor = Colors.SKIN_BG;
            Context._frmFrame.lblSignatureNum.ForeColor = System.Drawing.Color.FromArgb(0x7f, 0x83, 0x88);
            Context._frmFrame.pnlNavSign.RoundBackColor = Colors.SKIN_BG2;
            Context._frmFrame.pnlNavSign.Refresh();

            // Reached only after saving and closing succeed, so the event is not raised when
            // saving fails.
            UpdateCurrentStateHandle();
            return true;
        }

        public override void MenuNavigationHandle()
        {
            Context.pnlFileEdit.Visible = false;
            Context.pnlCheckData.Visible = false;
            Context.pnlUpload.Visible = false;
            Context.lblSignature.ForeColor = Colors.SKIN_FOREGROUND;
            Context._frmFrame.lblSignatureNum.ForeColor = Colors.SKIN_FOREGROUND;
            Context._frmFrame.pnlNavSign.RoundBackColor = Colors.SKIN_BG;
            Context._frmFrame.pnlNavSign.Refresh();

            Context.pnlSignature.Visible = true;
            Context.pnlSignature.Dock = System.Windows.Forms.DockStyle.Fill;
            Context._frmFrame.pnlExNav.Enabled = false;
            // Coming back from the upload step only reopens the PDF saved on leave. Any other
            // entry rebuilds the view through RefreshData.
            bool isnot = Context.CurrentState is UploadFileState ? false : true;
            Context._frmFrame.pnlExNav.Enabled = true;
            if (isnot)
            {
                Context._frmFrame.frmFinish.RefreshData();
            }
            else
            {
                if (WELRITEC.BiddingFileMaker.Common.Consts.PDFEditorForFinish != null)
                    WELRITEC.BiddingFileMaker.Common.Consts.PDFEditorForFinish.LoadFile(_pdfFilePath);
            }
        }
    }
}
