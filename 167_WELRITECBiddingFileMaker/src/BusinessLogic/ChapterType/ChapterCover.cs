/*
 * Handles navigation for the cover chapter in the shared FrmEdit editor. Leaving queues the
 * editor's BeforeLeave. Entering marks the item, shows the loading panel and points the editor at
 * the cover file under Consts.EditPath. The editor refresh then runs inside RefreshDataHandle's
 * work action, with CallBackHandle as the completion step.
 */
using System;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Controls;
using Comm.Controls.Asynchronous;
using System.IO;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 封面
    /// </summary>
    public class ChapterCover : IChpater
    {
        public ChapterCover(NavigationControl context)
            : base(context)
        {

        }

        /// <summary>
        /// Clears the highlight, queues BeforeLeave with an empty callback and returns true.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(false);
            RefreshDataHandle(Context.ApplicationMainForm.FrmEditInstance.BeforeLeave, "正在保存文件...", () =>
            {

            }, false);
            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            try
            {
                navigationControl.SetBackGroundColor(true);
                Context.ApplicationMainForm.pnlLoading.BringToFront();
                Context.ApplicationMainForm.pnlLoading.Visible = true;
                Context.ApplicationMainForm.FrmEditInstance.SetEditFrmTopMenu(System.Drawing.Color.White, Common.TemplateFileSourceEnum.MaterialsLib, false);
                // The file path is the edit folder joined with the chapter's relative path.
                Context.ApplicationMainForm.FrmEditInstance.currentFileFullName = Path.Combine(Consts.EditPath, navigationControl.ChapterInfo.FilePath);

                // Here RefreshData runs inside the work action given to RefreshDataHandle, not
                // after the call.
                RefreshDataHandle(() =>
                {
                    Context.ApplicationMainForm.FrmEditInstance.RefreshData(navigationControl.name);
                }, string.Format("正在更新{0}文件，请稍等......", navigationControl.Title), CallBackHandle, true);
                UpdateCurrentStateHandle();

            }
            catch (Exception ex)
            {
                // Failures are logged, the loading panel is hidden and the message is shown.
                LogHelper.WriteLog(ex.Message);
                Context.ApplicationMainForm.pnlLoading.Visible = false;
                FrmMessage.Show(ex.Message);
            }
        }

        /// <summary>
        /// Makes pnlExFileEdit visible before bringing it forward, then logs completion.
        /// </summary>
        private void CallBackHandle()
        {
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            Context.ApplicationMainForm.pnlExFileEdit.Visible = true;
            Context.ApplicationMainForm.pnlExFileEdit.BringToFront();
            LogHelper.WriteLog(String.Format("完成{0}章节编写", ChapterName));
        }
    }
}
