/*
 * Handles navigation for the engineering survey chapter in the shared FrmEdit editor. Leaving
 * queues the editor's BeforeLeave. Entering marks the item, shows the loading panel, creates the
 * editor if needed and points it at the chapter file under Consts.EditPath. It then embeds the
 * editor in pnlExFunction and queues the editor refresh inside RefreshDataHandle, with
 * CallBackHandle as the completion step.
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
    /// 工程勘察
    /// </summary>
    public class ChapterEngineeringSurvey : IChpater
    {
        public ChapterEngineeringSurvey(NavigationControl context)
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

        /// <summary>
        /// 菜单导航-工程勘察
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            try
            {
                navigationControl.SetBackGroundColor(true);
                Context.ApplicationMainForm.pnlLoading.BringToFront();
                Context.ApplicationMainForm.pnlLoading.Visible = true;
                // The editor is created on first use and reused afterwards.
                if (Context.ApplicationMainForm.FrmEditInstance == null)
                {
                    Context.ApplicationMainForm.FrmEditInstance = new FrmEdit();
                }
                Context.ApplicationMainForm.FrmEditInstance.SetEditFrmTopMenu(System.Drawing.Color.White, Common.TemplateFileSourceEnum.MaterialsLib, false);
                // The path is the edit folder joined with the chapter's relative FilePath.
                Context.ApplicationMainForm.FrmEditInstance.currentFileFullName = Path.Combine(Consts.EditPath, navigationControl.ChapterInfo.FilePath);
                // The editor is embedded in pnlExFunction, not placed in pnlExFileEdit as in the
                // cover chapter.
                FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.FrmEditInstance, Context.ApplicationMainForm.pnlExFunction);
                Context.ApplicationMainForm.FrmEditInstance.currentFileFullName = Path.Combine(Consts.EditPath, navigationControl.ChapterInfo.FilePath);

                RefreshDataHandle(() =>
                {
                    // RefreshData runs in the work action, with the navigation control's name.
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
        /// Hides the loading panel and logs completion, without bringing any panel forward.
        /// </summary>
        private void CallBackHandle()
        {
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            LogHelper.WriteLog(String.Format("完成{0}章节编写", ChapterName));
        }
    }
}
