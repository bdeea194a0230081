/*
 * Handles navigation to and from the bid announcement chapter, which is edited in the shared
 * FrmEdit document editor. Leaving the chapter runs the editor's BeforeLeave step through
 * RefreshDataHandle under a saving message. Entering it marks the menu item, shows the loading
 * panel and creates the editor if needed. It then points the editor at the chapter's file under
 * Consts.EditPath and queues the refresh with CallBackHandle. CallBackHandle hides the loading
 * panel and brings the file-edit panel forward.
 */
using System;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Controls;
using Comm.Controls.Asynchronous;
using System.IO;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    public class ChapterBidAnnouncement : IChpater
    {

        public ChapterBidAnnouncement(NavigationControl context)
            : base(context)
        {

        }

        /// <summary>
        /// Clears the menu highlight and hands FrmEditInstance.BeforeLeave to RefreshDataHandle
        /// with an empty callback. It returns true whatever happens inside RefreshDataHandle.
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
        /// 菜单导航-招标公告
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            try
            {
                navigationControl.SetBackGroundColor(true);
                Context.ApplicationMainForm.pnlLoading.BringToFront();
                Context.ApplicationMainForm.pnlLoading.Visible = true;
                // Only the first navigation here creates the editor, and later visits reuse it.
                if (Context.ApplicationMainForm.FrmEditInstance == null)
                {
                    Context.ApplicationMainForm.FrmEditInstance = new FrmEdit();
                }
                Context.ApplicationMainForm.FrmEditInstance.SetEditFrmTopMenu(System.Drawing.Color.White, Common.TemplateFileSourceEnum.MaterialsLib, false);
                // The chapter's relative file path is joined to the edit folder, so "Edit" and
                // "cover.docx" give "Edit\cover.docx". A rooted FilePath is returned unchanged by
                // Path.Combine.
                Context.ApplicationMainForm.FrmEditInstance.currentFileFullName = Path.Combine(Consts.EditPath, navigationControl.ChapterInfo.FilePath);
                RefreshDataHandle(() =>
                {

                }, string.Format("正在更新{0}文件，请稍等......", navigationControl.Title), CallBackHandle, true);
                // The editor is refreshed directly after RefreshDataHandle is called, not inside
                // its work action, using the navigation control's name.
                Context.ApplicationMainForm.FrmEditInstance.RefreshData(navigationControl.name);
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
        /// Completion callback passed to RefreshDataHandle: it hides the loading panel, shows
        /// pnlExFileEdit and logs the chapter name.
        /// </summary>
        private void CallBackHandle()
        {
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            Context.ApplicationMainForm.pnlExFileEdit.BringToFront();
            LogHelper.WriteLog(String.Format("完成{0}章节编写", ChapterName));
        }

    }

}
