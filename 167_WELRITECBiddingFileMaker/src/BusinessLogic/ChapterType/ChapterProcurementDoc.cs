/*
 * Handles navigation for the procurement document chapter in the shared FrmEdit editor. Leaving
 * queues the editor's BeforeLeave under a saving message. Entering marks the item, shows the
 * loading panel and creates the editor if needed. It sets the editor's top menu for local files
 * and points the editor at the chapter file. It then embeds the editor in pnlExFunction and queues
 * the refresh with CallBackHandle.
 */
using System;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library;
using System.IO;
using WELRITEC.BiddingFileMaker.Controls;
using Comm.Controls.Asynchronous;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 施工投标采购文件
    /// </summary>
    public class ChapterProcurementDoc : IChpater
    {

        public ChapterProcurementDoc(NavigationControl context)
            : base(context)
        {

        }

        /// <summary>
        /// Queues BeforeLeave with an empty callback and returns true. This chapter does not call
        /// SetBackGroundColor(false) on leaving.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            RefreshDataHandle(Context.ApplicationMainForm.FrmEditInstance.BeforeLeave, "正在保存文件...", () =>
            {

            }, false);
            return true;
        }

        /// <summary>
        /// 菜单导航-采购文件
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            try
            {
                navigationControl.SetBackGroundColor(true);
                Context.ApplicationMainForm.pnlLoading.BringToFront();
                Context.ApplicationMainForm.pnlLoading.Visible = true;
                // The editor is created on first use; the fully qualified FrmEdit type names it
                // explicitly.
                if (Context.ApplicationMainForm.FrmEditInstance == null)
                {
                    Context.ApplicationMainForm.FrmEditInstance = new WELRITEC.BiddingFileMaker.FrmEdit();
                }
                // Unlike the other editor chapters, the top menu is set up with
                // TemplateFileSourceEnum.LocalFile instead of MaterialsLib.
                Context.ApplicationMainForm.FrmEditInstance.SetEditFrmTopMenu(System.Drawing.Color.White, Common.TemplateFileSourceEnum.LocalFile, false);
                Context.ApplicationMainForm.FrmEditInstance.currentFileFullName = Path.Combine(Consts.EditPath, navigationControl.ChapterInfo.FilePath);
                // The editor is embedded in pnlExFunction after its file path has been set.
                FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.FrmEditInstance, Context.ApplicationMainForm.pnlExFunction);
                Context.ApplicationMainForm.FrmEditInstance.currentFileFullName = Path.Combine(Consts.EditPath, navigationControl.ChapterInfo.FilePath);

                RefreshDataHandle(() =>
                {
                    // The refresh runs in RefreshDataHandle's work action, with CallBackHandle as
                    // the completion step.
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
        /// Hides the loading panel and logs completion; no panel is brought forward.
        /// </summary>
        private void CallBackHandle()
        {
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            LogHelper.WriteLog(String.Format("完成{0}章节编写", ChapterName));
        }
    }
}
