/*
 * Shows the bid opening list by embedding a FrmBidPriceManager in the main form's content panel.
 * The manager is held by the same FrmTenderStructureFrame that the tender document chapters use.
 * Each visit re-reads the bid price table index from the edit folder and passes it to the manager,
 * but the manager itself is built only once. Leaving this chapter saves nothing.
 */
using WELRITEC.Res;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMakerNew.Controls;
using WELRITEC.BidOpeningList;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Controls.Asynchronous;
using Comm.Library;
using System.IO;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using WELRITEC.BiddingTemplateMakerNew;

namespace WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 开标一览表
    /// </summary>
    public class ChapterBidOpeningList : IChpater
    {
        #region 构造函数

        public ChapterBidOpeningList(NavigationControl context)
            : base(context)
        {

        }
        #endregion

        #region  重写公共方法 Override public methods
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            return true;
        }
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            Context.ApplicationMainForm.LoadData();
            Context.ApplicationMainForm.SetNavigationBackColor(navigationControl, true, false);
            Context.ApplicationMainForm.SetPanelVisibility(true, false);
            // When BidPriceTableIndex.xml is absent, the empty list created below is used, so the
            // manager still refreshes with no tables.
            string indexPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
            BidPriceTableInfoList sysPackList = new BidPriceTableInfoList();
            if (File.Exists(indexPath))
            {
                sysPackList = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(indexPath, "BidPriceTableInfoList");
            }
            // Created here only if neither this chapter nor a tender document chapter has created
            // it yet.
            if (Context.ApplicationMainForm.FrmTenderStructureFrame == null)
            {
                Context.ApplicationMainForm.FrmTenderStructureFrame = new FrmBiddingFileFormatFrame(Context.ApplicationMainForm, navigationControl);
            }
            if (Context.ApplicationMainForm.FrmTenderStructureFrame._frmBidPriceManager == null)
            {
                // The single/multiple bid opening setting is read only here, when the manager is
                // first built.
                var systemsValue = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();

                // The list read on the first visit goes into the constructor. Later visits pass a
                // freshly read list through RefreshData instead.
                Context.ApplicationMainForm.FrmTenderStructureFrame._frmBidPriceManager = new FrmBidPriceManager(Consts.EditPath, systemsValue, new DataItemList(),
               sysPackList, "", "", "", true);
            }
            FrmMainControl.FrmMainControlManager().EmbedControl(Context.ApplicationMainForm.FrmTenderStructureFrame._frmBidPriceManager, Context.ApplicationMainForm.pnlContent);
            // IsPack is reset to false before every refresh.
            Context.ApplicationMainForm.FrmTenderStructureFrame._frmBidPriceManager.IsPack = false;
            Context.ApplicationMainForm.FrmTenderStructureFrame._frmBidPriceManager.RefreshData(false, sysPackList);
            //获取数据项
            RefreshDataHandle(new AsynchLoader.DelegateThread(() =>
                {

                })
                , "正在获取生成开标一览表的项目信息，请稍后"
                , () => { }
                , false);
            // Set on every visit, replacing any text another chapter left in the shared label.
            Context.ApplicationMainForm.lblEmptyDocumentInfo.Text = "在制作招标文件时上传文件";

            UpdateCurrentStateHandle();
            // The loading panel shown by RefreshDataHandle is hidden directly here, because the
            // completion delegate passed above does nothing.
            CallBackHandle();
        }

        /// <summary>
        /// 回调处理
        /// </summary>
        private void CallBackHandle()
        {
            // Hides the loading panel and logs that the chapter named by ChapterName has been
            // written.
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }

        #endregion

    }
}
