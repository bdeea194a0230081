/*
 * Shows the tender structure editor by embedding the FrmTenderStruct held by the shared
 * FrmBiddingFileFormatFrame directly in the content panel. The editor is loaded through
 * RefreshDataHandle. Leaving this chapter saves nothing.
 */
using WELRITEC.Res;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.BiddingTemplateMakerNew.Controls;
using WELRITEC.TenderStructure;
using Comm.Controls.Asynchronous;
using Comm.Library;
using FrmMainControl = WELRITEC.BiddingTemplateMakerNew.FrmMainControl;
namespace WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 投标文档(XML)
    /// </summary>
    public class ChapterTenderDocumentXml : IChpater
    {
        #region 构造函数

        public ChapterTenderDocumentXml(NavigationControl context)
            : base(context)
        {

        }
        #endregion

        #region  重写公共方法 Override public methods
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            if (Context.ApplicationMainForm.FrmTenderStructureFrame != null)
            {
            }
            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            // Unlike ChapterTenderDocument, LoadData is not called before the frame is prepared.
            Context.ApplicationMainForm.SetNavigationBackColor(navigationControl, true, false);
            if (Context.ApplicationMainForm.FrmTenderStructureFrame == null)
            {
                Context.ApplicationMainForm.FrmTenderStructureFrame = new FrmBiddingFileFormatFrame(Context.ApplicationMainForm, navigationControl);
            }
            Context.ApplicationMainForm.FrmTenderStructureFrame._navigationControl = navigationControl;
            if (Context.ApplicationMainForm.FrmTenderStructureFrame._frmTenderStruct == null)
            {
                // Four-argument constructor. It runs only if no chapter has built the instance
                // yet, so one already created by ChapterTenderDocument keeps that class's
                // arguments.
                Context.ApplicationMainForm.FrmTenderStructureFrame._frmTenderStruct = new FrmTenderStruct(Consts.EditPath, Consts.IsPrequalification, "", Consts.professionalTypeCode);
            }
            FrmMainControl.FrmMainControlManager().EmbedControl(Context.ApplicationMainForm.FrmTenderStructureFrame._frmTenderStruct, Context.ApplicationMainForm.pnlContent);
            // 获取界面显示的数据
            RefreshDataHandle(new AsynchLoader.DelegateThread(Context.ApplicationMainForm.FrmTenderStructureFrame._frmTenderStruct.RefreshData),
            Resource.应用程序_LoadTenderStructureTitle,
            CallBackHandle,
            false);

            // CallBackHandle was passed above as the completion delegate rather than called here.
            // The loading panel therefore stays visible until the RefreshDataEvent subscriber
            // invokes it.
            UpdateCurrentStateHandle();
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
