/*
 * Handles navigation for the bidders' instructions chapter in the shared FrmEdit editor. Leaving
 * queues the editor's BeforeLeave under a saving message. Entering marks the item, shows the
 * loading panel, points the editor at the chapter file under Consts.EditPath and queues
 * CallBackHandle. It then refreshes the editor with the control's name. Unlike some sibling
 * chapters, it never creates the editor itself.
 */
using System;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Controls;
using Comm.Controls.Asynchronous;
using System.IO;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    public class ChapterBiddersInstructions : IChpater
    {

        public ChapterBiddersInstructions(NavigationControl context)
            : base(context)
        {

        }

        /// <summary>
        /// Clears the highlight, queues BeforeLeave with an empty callback and always returns true.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(false);
            RefreshDataHandle(Context.ApplicationMainForm.FrmEditInstance.BeforeLeave, "正在保存文件...", () =>
            {

            }, false);
            return true;
        }

        /// <summary>
        /// 菜单导航-投标人须知
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            try
            {
                navigationControl.SetBackGroundColor(true);
                Context.ApplicationMainForm.pnlLoading.BringToFront();
                Context.ApplicationMainForm.pnlLoading.Visible = true;
                Context.ApplicationMainForm.FrmEditInstance.SetEditFrmTopMenu(System.Drawing.Color.White, Common.TemplateFileSourceEnum.MaterialsLib, false);
                // The chapter file is the edit folder joined with the chapter's relative FilePath.
                Context.ApplicationMainForm.FrmEditInstance.currentFileFullName = Path.Combine(Consts.EditPath, navigationControl.ChapterInfo.FilePath);

                RefreshDataHandle(() =>
                {

                }, string.Format("正在更新{0}文件，请稍等......", navigationControl.Title), CallBackHandle, true);
                // Refresh runs right after RefreshDataHandle is called, outside its work action.
                Context.ApplicationMainForm.FrmEditInstance.RefreshData(navigationControl.name);
                UpdateCurrentStateHandle();

            }
            catch (Exception ex)
            {
                // Failures, including a missing FrmEditInstance, are logged, the loading panel is hidden
                // and the message is shown.
                LogHelper.WriteLog(ex.Message);
                Context.ApplicationMainForm.pnlLoading.Visible = false;
                FrmMessage.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hides the loading panel, brings pnlExFileEdit forward and logs completion.
        /// </summary>
        private void CallBackHandle()
        {
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            Context.ApplicationMainForm.pnlExFileEdit.BringToFront();
            LogHelper.WriteLog(String.Format("完成{0}章节编写", ChapterName));
        }

    }

}
