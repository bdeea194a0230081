/*
 * Shows the contract clauses chapter through the shared FrmContractFrame. TabName chooses the
 * general, special or additional clause tab. Before leaving, the document in the main form's
 * FrmMain editor is saved through RefreshDataHandle. The frame is created on the first visit and
 * kept on the main form for later ones.
 */
using System;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.BiddingTemplateMakerNew.Controls;
using WELRITEC.BiddingTemplateMakerNew.Views.Constract;
using WELRITEC.Res;
using Comm.Controls.Asynchronous;
using Comm.Library.XML;
using Comm.Library;

namespace WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 合同条款
    /// </summary>
    public class ChapterContract : IChpater
    {
        #region 构造函数

        public ChapterContract(NavigationControl context)
            : base(context)
        {

        }
        #endregion

        #region  重写公共方法 Override public methods
        /// <summary>
        /// Assumes ApplicationMainForm.FrmMain is not null, since its SaveDocument method is bound
        /// into the delegate here. Returns true without checking the outcome of the save.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            RefreshDataHandle(
                new AsynchLoader.DelegateThread(Context.ApplicationMainForm.FrmMain.SaveDocument),
                "正在保存文件...",
                () => { }, false);
            return true;
        }
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            Context.ApplicationMainForm.LoadData();
            Context.ApplicationMainForm.SetNavigationBackColor(navigationControl, true, false);
            // Built only once, then reused on every later visit.
            if (Context.ApplicationMainForm.FrmContractFrameInstance == null)
            {
                Context.ApplicationMainForm.FrmContractFrameInstance = new FrmContractFrame(Context.ApplicationMainForm, navigationControl);
            }

            //获取数据项
            RefreshDataHandle(new AsynchLoader.DelegateThread(() =>
            {

            })
            , "正在加载合同条款数据..."
            , () =>
            {
                if (Context.ApplicationMainForm.FrmContractFrameInstance != null)
                {
                    // Tab names are compared in lower case. For example, "SpecialContract" becomes
                    // "specialcontract" and selects Special. An empty or unknown name falls back
                    // to General, and RefreshData is called only after the tag is chosen.
                    switch (TabName.ToLower())
                    {
                        case "generalcontract":
                            Context.ApplicationMainForm.FrmContractFrameInstance.currentTagType = Enums.ConstractTagType.General;
                            break;
                        case "specialcontract":
                            Context.ApplicationMainForm.FrmContractFrameInstance.currentTagType = Enums.ConstractTagType.Special;
                            break;
                        case "additionalcontract":
                            Context.ApplicationMainForm.FrmContractFrameInstance.currentTagType = Enums.ConstractTagType.Additional;
                            break;
                        default:
                            Context.ApplicationMainForm.FrmContractFrameInstance.currentTagType = Enums.ConstractTagType.General;
                            break;
                    }
                }
                Context.ApplicationMainForm.FrmContractFrameInstance.RefreshData();
            }
            , false);

            FrmMainControl.FrmMainControlManager().EmbedControl(Context.ApplicationMainForm.FrmContractFrameInstance, Context.ApplicationMainForm.pnlContent);

            UpdateCurrentStateHandle();
            // Hides the loading panel directly instead of leaving it to the completion delegate.
            CallBackHandle();
        }

        /// <summary>
        /// 回调处理
        /// </summary>
        private void CallBackHandle()
        {
            // Hides the loading panel and logs completion under ChapterName.
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }

        #endregion

    }
}
