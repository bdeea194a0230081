/*
 * Handles navigation for the contract chapter, shown in FrmContractFrameInstance. Leaving passes
 * the file-edit panel and editor to PanelAddForm and queues the editor's BeforeLeave. Entering
 * marks the item and queues a callback that picks the contract tab from TabName and then calls
 * CallBackHandle. Right after queuing, it refreshes the contract frame with the navigation control
 * and updates the current state.
 */
using System;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Common.Enums;
using Comm.Controls.Asynchronous;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    public class ChapterContract : IChpater
    {
        public ChapterContract(NavigationControl context)
            : base(context)
        {

        }

        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(false);
            // The file-edit panel and editor go to PanelAddForm before BeforeLeave is queued.
            FrmMainControl.Manager.PanelAddForm(Context.ApplicationMainForm.pnlExFileEdit, Context.ApplicationMainForm.FrmEditInstance);
            RefreshDataHandle(Context.ApplicationMainForm.FrmEditInstance.BeforeLeave, "正在保存文件...", () =>
            {

            }, false);
            return true;
        }

        /// <summary>
        /// 菜单导航-合同条款及格式
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(true);
            // This handler never shows pnlLoading, but CallBackHandle still hides it.
            RefreshDataHandle(() =>
            {

            }, "正在加载合同条款数据...", () =>
            {
                // The tab is chosen only when the contract frame exists. The frame is used again,
                // unchecked, after RefreshDataHandle.
                if (Context.ApplicationMainForm.FrmContractFrameInstance != null)
                {
                    // The comparison ignores case, and names not listed, the empty string
                    // included, fall back to General. A null TabName makes ToLower throw.
                    switch (this.TabName.ToLower())
                    {
                        case "generalcontract":
                            Context.ApplicationMainForm.FrmContractFrameInstance.currentTagType = ConstractTagType.General;
                            break;
                        case "specialcontract":
                            Context.ApplicationMainForm.FrmContractFrameInstance.currentTagType = ConstractTagType.Special;
                            break;
                        case "additionalcontract":
                            Context.ApplicationMainForm.FrmContractFrameInstance.currentTagType = ConstractTagType.Additional;
                            break;
                        default:
                            Context.ApplicationMainForm.FrmContractFrameInstance.currentTagType = ConstractTagType.General;
                            break;
                    }
                }
                // CallBackHandle runs only after the tab type has been set.
                CallBackHandle();
            }, false);
            Context.ApplicationMainForm.FrmContractFrameInstance.RefreshData(navigationControl);
            UpdateCurrentStateHandle();
        }

        /// <summary>
        /// Hides the loading panel, brings the contract frame forward and logs completion.
        /// </summary>
        private void CallBackHandle()
        {
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            Context.ApplicationMainForm.pnlExContractFrame.BringToFront();
            LogHelper.WriteLog(String.Format("完成{0}章节编写", ChapterName));
        }
    }
}
