/*
 * Shows the tender document structure chapter through the FrmBiddingFileFormatFrame it shares with
 * ChapterBidOpeningList and ChapterTenderDocumentXml. TabName chooses the structure text, bid
 * opening list or structure tab. Before leaving, the frame saves its data to XML if the frame
 * exists. On entry, the frame and its FrmTenderStruct are created only when missing, so whichever
 * chapter creates FrmTenderStruct first decides its constructor arguments. The frame's RefreshData
 * runs as the work handed to RefreshDataHandle, and errors on entry are logged before they reach
 * NavigationControl.Request.
 */
using System;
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
    /// 投标文档
    /// </summary>
    public class ChapterTenderDocument : IChpater
    {
        #region 构造函数

        public ChapterTenderDocument(NavigationControl context)
            : base(context)
        {

        }
        #endregion

        #region  重写公共方法 Override public methods
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            // Skipped when no chapter has created the frame yet.
            if (Context.ApplicationMainForm.FrmTenderStructureFrame != null)
            {
                Context.ApplicationMainForm.FrmTenderStructureFrame.SaveDataToXmlFile();
            }
            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            try
            {
                Context.ApplicationMainForm.LoadData();
                Context.ApplicationMainForm.SetPanelVisibility(false, true);
                Context.ApplicationMainForm.SetNavigationBackColor(navigationControl, true, false);
                if (Context.ApplicationMainForm.FrmTenderStructureFrame == null)
                {
                    Context.ApplicationMainForm.FrmTenderStructureFrame = new FrmBiddingFileFormatFrame(Context.ApplicationMainForm, navigationControl);
                }
                // Reassigned on each visit because the frame is shared by several navigation
                // items.
                Context.ApplicationMainForm.FrmTenderStructureFrame._navigationControl = navigationControl;
                if (Context.ApplicationMainForm.FrmTenderStructureFrame._frmTenderStruct == null)
                {
                    // Seven-argument form. ChapterTenderDocumentXml uses a four-argument form, and
                    // whichever runs first builds the single instance.
                    Context.ApplicationMainForm.FrmTenderStructureFrame._frmTenderStruct = new FrmTenderStruct(Consts.EditPath, Consts.IsPrequalification, "", Consts.professionalTypeCode, "", true, false);
                }
                var templateIsVisble = false;
                // The property is a string, so only the exact value "true" shows the label.
                // "True", null or a missing TemplateProperty all hide it.
                if (FrmMainControl.FrmMainControlManager().TemplateProperty != null
                    && FrmMainControl.FrmMainControlManager().TemplateProperty.isBiddingDocStruVisble != null
                    && FrmMainControl.FrmMainControlManager().TemplateProperty.isBiddingDocStruVisble == "true")
                {
                    templateIsVisble = true;
                    Context.ApplicationMainForm.FrmTenderStructureFrame.lblTenderStructure.Visible = true;
                }
                else
                {
                    Context.ApplicationMainForm.FrmTenderStructureFrame.lblTenderStructure.Visible = false;
                }
                // The frame itself is embedded here, whereas ChapterTenderDocumentXml embeds its
                // FrmTenderStruct.
                FrmMainControl.FrmMainControlManager().EmbedControl(Context.ApplicationMainForm.FrmTenderStructureFrame, Context.ApplicationMainForm.pnlContent);
                // When TabName is empty, the tag keeps its value from the previous visit.
                // Otherwise it is matched in lower case: for example, "BidOpeningList" selects
                // BidOpeningList, and an unknown name falls back to TenderStructText.
                if (!string.IsNullOrEmpty(TabName) && Context.ApplicationMainForm.FrmTenderStructureFrame != null)
                {
                    switch (TabName.ToLower())
                    {
                        case "tenderstructuretext":
                            Context.ApplicationMainForm.FrmTenderStructureFrame.currentTagType = Enums.BiddingFileFormatTagType.TenderStructText;
                            break;
                        case "bidopeninglist":
                            Context.ApplicationMainForm.FrmTenderStructureFrame.currentTagType = Enums.BiddingFileFormatTagType.BidOpeningList;
                            break;
                        case "tenderstructure":
                            Context.ApplicationMainForm.FrmTenderStructureFrame.currentTagType = Enums.BiddingFileFormatTagType.TenderStruct;
                            break;
                        default:
                            Context.ApplicationMainForm.FrmTenderStructureFrame.currentTagType = Enums.BiddingFileFormatTagType.TenderStructText;
                            break;
                    }
                }
                //加载数据
                RefreshDataHandle(new AsynchLoader.DelegateThread(Context.ApplicationMainForm.FrmTenderStructureFrame.RefreshData),
                    "正在获取生成开标一览表的项目信息，请稍后",
                    () => { },
                    false);
                // Shown and raised above the other controls in pnlContent.
                Context.ApplicationMainForm.FrmTenderStructureFrame.Show();
                Context.ApplicationMainForm.FrmTenderStructureFrame.BringToFront();
                Context.ApplicationMainForm.FrmTenderStructureFrame.Refresh();

                UpdateCurrentStateHandle();
                // Hides the loading panel directly, because the completion delegate above is
                // empty.
                CallBackHandle();
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown so that Request's message box shows them.
                LogHelper.WriteLog(ex.Message);
                throw;
            }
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
