/*
 * Implements chapter-by-chapter navigation for the bidding file editor. NavigationControl maps
 * each navigation menu item to an IChpater handler, which it builds by reflection and caches per
 * item name. Its Request method runs the current chapter's leaving handler and then the target
 * chapter's entering handler. Each chapter embeds its form into a panel of the main frame and sets
 * the highlight of its menu item. It also raises base-class events whose subscribers show loading
 * work and update the menu state; each chapter's CallBackHandle hides the loading panel again. The
 * project basic info chapter saves by running file-generation handlers on pool threads and
 * blocking until a shared counter reaches zero.
 */
using WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType;
using WELRITEC.BiddingFileMaker.Common.Enums;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Views.Shared;
using Comm.Controls.Asynchronous;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BidOpeningList;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.BiddingFileMaker.Common;
using System.Threading;
using System.IO;


namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 工程量清单--章节
    /// </summary>
    public class ChapterEngineeringBill : IChpater
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="context"></param>
        public ChapterEngineeringBill(NavigationControl context)
            : base(context)
        {
        }

        #region IChpater接口

        /// <summary>
        /// Leaving handler: puts the shared edit form back into the file-edit panel, clears the
        /// item's highlight, and saves the bill form's data when that form exists. It always
        /// returns true, so leaving this chapter is never blocked here.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            FrmMainControl.Manager.PanelAddForm(Context.ApplicationMainForm.pnlExFileEdit, Context.ApplicationMainForm.FrmEditInstance);
            navigationControl.SetBackGroundColor(false);
            if (Context.ApplicationMainForm.FrmBillHBInstance != null)
            {
                Context.ApplicationMainForm.FrmBillHBInstance.SaveData(); 
            }
            UpdateCurrentStateHandle();
            return true;
        }

        /// <summary>
        /// Entering handler: the bill frame is created on the first visit and reused afterwards,
        /// then embedded in the function panel before its tab is chosen and its data reloaded.
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(true);
            if (Context.ApplicationMainForm.FrmEngineeringBillFrameInstance == null)
            {
                Context.ApplicationMainForm.FrmEngineeringBillFrameInstance = new Views.EngineeringBill.FrmEngineeringBillFrame(Context.ApplicationMainForm, navigationControl);
            }
            FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.FrmEngineeringBillFrameInstance, Context.ApplicationMainForm.pnlExFunction);
            // The background work is empty, so this call only shows the loading panel with its
            // message. CallBackHandle is handed to the RefreshDataEvent subscriber as the callback
            // that hides the panel; the actual reload runs synchronously further down, after the
            // tab type is set.
            RefreshDataHandle(new AsynchLoader.DelegateThread(() =>
            {
            }), @"正在加载工程量清单数据...", () =>
            {
                CallBackHandle();
            }, true);
            if (Context.ApplicationMainForm.FrmEngineeringBillFrameInstance != null)
            {
                // Request copies TabName before this runs and sets it to empty when no tab was
                // asked for, so the default branch selects the text tab. ToLower makes the match
                // case-insensitive: "EngineeringBill" selects Bill.
                switch (TabName.ToLower())
                {
                    case "engineeringbilltext":
                        Context.ApplicationMainForm.FrmEngineeringBillFrameInstance.currentTagType = EngineeringBillTagType.Text;
                        break;
                    case "engineeringbill":
                        Context.ApplicationMainForm.FrmEngineeringBillFrameInstance.currentTagType = EngineeringBillTagType.Bill;
                        break;
                    default:
                        Context.ApplicationMainForm.FrmEngineeringBillFrameInstance.currentTagType = EngineeringBillTagType.Text;
                        break;
                }
            }
            // Runs after currentTagType is assigned, so the refresh works on the selected tab.
            Context.ApplicationMainForm.FrmEngineeringBillFrameInstance.RefreshData();
            UpdateCurrentStateHandle();
        }

        #endregion

        #region 处理方法

        /// <summary>
        /// 回调
        /// </summary>
        private void CallBackHandle()
        {
            ((Control)Context.ApplicationMainForm.pnlLoading).Visible = false;
            ((Control)Context.ApplicationMainForm.pnlExFunction).BringToFront();
            // ChapterName comes from the target item's chapter title, which Request sets before
            // entering.
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }

        #endregion
    }


    /// <summary>
    /// 开标一览表
    /// </summary>
    public class ChapterBidOpeningList : IChpater
    {
        public ChapterBidOpeningList(NavigationControl context)
            : base(context)
        {
        }

        #region IChpater接口

        /// <summary>
        /// Leaving this chapter saves nothing and never blocks; it only clears the menu item's
        /// highlight.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(false);
            return true;
        }

        /// <summary>
        /// Entering handler: builds or reuses the bid price manager, embeds it in the bidding file
        /// format panel, wires its edit event, reloads it and hides the loading panel.
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(true);
            // The price manager is stored on the bidding file format frame, which must already
            // exist. It is created once from the edit path, configuration flags, data items,
            // price-table list and token, and reused after that. The project info save can also
            // create it.
            if (Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmBidPriceManager == null)
            {
                Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmBidPriceManager = new FrmBidPriceManager(Consts.EditPath, Consts.IsShowSingleAndMulBidOpening, FrmMainControl.Manager.DataItemList, FrmMainControl.Manager._bidPriceTableInfoList, Consts.AccessToken, Consts.IsSingleFileImportVisisble);
            }

            FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmBidPriceManager, Context.ApplicationMainForm.pnlExBiddingFileFormatFrame);
            // IsPack is copied from Consts.IsPack on every entry, not only when the manager is
            // created.
            Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmBidPriceManager.IsPack = Consts.IsPack;
            // Removing the handler before adding it keeps exactly one EditPriceTable subscription
            // on the reused manager, however many times the chapter is entered.
            Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmBidPriceManager.EditPriceTableHandle -= Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.EditPriceTable;
            Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmBidPriceManager.EditPriceTableHandle += Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.EditPriceTable;
            // Both the work and the callback are empty, so this only shows the loading panel with
            // its message. The data is then loaded synchronously, and CallBackHandle is called
            // directly to hide the panel.
            RefreshDataHandle(new AsynchLoader.DelegateThread(() =>
            {
            }), "正在获取生成开标一览表的项目信息，请稍后", () =>
            {
            }, false);
            RefreshData();
            UpdateCurrentStateHandle();
            CallBackHandle();
        }

        /// <summary>
        /// Reloads the price manager from the current pack flag and the main control manager's
        /// price-table list. The manager must already have been created, either on entry or during
        /// the project info save.
        /// </summary>
        public void RefreshData()
        {
            Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmBidPriceManager.RefreshData(Consts.IsPack, FrmMainControl.Manager._bidPriceTableInfoList);
        }

        #endregion

        #region 处理方法

        /// <summary>
        /// 回调
        /// </summary>
        private void CallBackHandle()
        {
            ((Control)Context.ApplicationMainForm.pnlLoading).Visible = false;
            ((Control)Context.ApplicationMainForm.pnlExBiddingFileFormatFrame).BringToFront();
            // The format frame panel is raised here, because that is the panel the price manager
            // was embedded into.
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName)); 
        }

        #endregion
    }

    /// <summary>
    /// 投标文件格式xml
    /// </summary>
    public class ChapterTenderDocumentXml : IChpater
    {
        public ChapterTenderDocumentXml(NavigationControl context)
            : base(context)
        {
        }

        #region IChpater接口

        /// <summary>
        /// Saves the tender structure to its XML file before clearing the highlight. If the save
        /// throws, the exception reaches Request, which shows it and does not enter the target.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.SaveDataToXmlFile();
            navigationControl.SetBackGroundColor(false);
            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(true);
            // The single/multiple bid opening flag is re-read from the application settings on
            // each entry.
            Consts.IsShowSingleAndMulBidOpening = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
            // The format frame is created on first use. The current menu item is stored on it
            // every time, so the frame always refers to the item being entered.
            if (Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance == null)
            {
                Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance = new FrmBiddingFileFormatFrame(Context.ApplicationMainForm, navigationControl);
            }
            Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._navigationControl = navigationControl;
            if (Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmTenderStruct == null)
            {
                // Created once and reused. The arguments are the edit path, the prequalification
                // flag, an empty string, the template's professional code, the access token and
                // true. TemplateProperty must not be null here.
                Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmTenderStruct = new WELRITEC.TenderStructure.FrmTenderStruct(Consts.EditPath, Consts.IsPrequalification(), "", FrmMainControl.Manager.TemplateProperty.professionalCode, Consts.AccessToken, true);
            }
            FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmTenderStruct, Context.ApplicationMainForm.pnlExFunction);
            // Unlike the other chapters, the real loading work is passed in here: the tender
            // structure's RefreshData goes to RefreshDataEvent with isThread false, and
            // CallBackHandle is the callback.
            RefreshDataHandle(new AsynchLoader.DelegateThread(Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmTenderStruct.RefreshData),
                              @"正在加载投标文档结构...",CallBackHandle,false);
            UpdateCurrentStateHandle();
        }

        #endregion

        #region 处理方法

        /// <summary>
        /// 回调
        /// </summary>
        private void CallBackHandle()
        {
            ((Control)Context.ApplicationMainForm.pnlLoading).Visible = false;
            ((Control)Context.ApplicationMainForm.pnlExFunction).BringToFront();
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }

        #endregion
    }

    /// <summary>
    /// 投文档格式互动
    /// </summary>
    public class ChapterTenderDocument : IChpater
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="context"></param>
        public ChapterTenderDocument(NavigationControl context)
            : base(context)
        { }

        #region IChpater接口

        /// <summary>
        /// Leaving handler: restores the edit form to its panel and saves the XML only when the
        /// template marks the document structure visible. It always returns true.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(false);
            FrmMainControl.Manager.PanelAddForm(Context.ApplicationMainForm.pnlExFileEdit, Context.ApplicationMainForm.FrmEditInstance);
            // The null checks come first, so a missing template or flag counts as not visible. The
            // comparison is exact, so "True" does not match "true".
            if (FrmMainControl.Manager.TemplateProperty != null &&
                FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble != null &&
                FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble == "true")
            {
                Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.SaveDataToXmlFile();
            }
            return true;
        }

        /// <summary>
        /// Entering handler: refreshes the configuration flag, makes sure the tender structure form
        /// exists, shows or hides the structure label, picks the tab, and embeds the whole format
        /// frame.
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(true);
            Consts.IsShowSingleAndMulBidOpening = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
            Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._navigationControl = navigationControl;
            if (Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmTenderStruct == null)
            {
                Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmTenderStruct = new WELRITEC.TenderStructure.FrmTenderStruct(Consts.EditPath, Consts.IsPrequalification(), "", FrmMainControl.Manager.TemplateProperty.professionalCode, Consts.AccessToken, true);
            }
            // The same template flag decides whether the tender structure label on the frame is
            // shown.
            if (FrmMainControl.Manager.TemplateProperty != null &&
                FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble != null &&
                FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble == "true")
            {
                FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble = "true";
                Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.lblTenderStructure.Visible = true;
            }
            else
            {
                Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.lblTenderStructure.Visible = false;
            }
            // When TabName is empty the switch is skipped and the frame keeps its previous
            // currentTagType. Otherwise the lower-cased name is matched: "BidOpeningList" becomes
            // "bidopeninglist" and selects BidOpeningList, and unknown names select
            // TenderStructText.
            if (!string.IsNullOrEmpty(TabName) && Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance != null)
            {
                switch (TabName.ToLower())
                {
                    case "tenderstructuretext":
                        Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.currentTagType = BiddingFileFormatTagType.TenderStructText;
                        break;
                    case "bidopeninglist":
                        Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.currentTagType = BiddingFileFormatTagType.BidOpeningList;
                        break;
                    case "tenderstructure":
                        Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.currentTagType = BiddingFileFormatTagType.TenderStruct;
                        break;
                    default:
                        Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.currentTagType = BiddingFileFormatTagType.TenderStructText;
                        break;
                }
            }
            // The whole format frame is embedded here, whereas ChapterTenderDocumentXml embeds
            // only the tender structure form, into a different panel.
            FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance, Context.ApplicationMainForm.pnlExBiddingFileFormatFrame);

            // Empty work and an empty callback: this only shows the loading panel. The frame is
            // refreshed synchronously next, and CallBackHandle hides the panel afterwards.
            RefreshDataHandle(new AsynchLoader.DelegateThread(() =>
            {
            }), "正在获取生成开标一览表的项目信息，请稍后", () =>
            {
            }, false);
            Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance.RefreshData();
            
            UpdateCurrentStateHandle();
            CallBackHandle();
        }

        #endregion

        #region 处理方法

        /// <summary>
        /// 回调
        /// </summary>
        private void CallBackHandle()
        {
            ((Control)Context.ApplicationMainForm.pnlLoading).Visible = false;
            ((Control)Context.ApplicationMainForm.pnlExBiddingFileFormatFrame).BringToFront();
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }

        #endregion
    }

    /// <summary>
    /// 用户自定义章节
    /// </summary>
    public class ChapteruserDefinedChapter : IChpater
    {
        public ChapteruserDefinedChapter(NavigationControl context)
            : base(context)
        { }

        #region IChpater接口

        /// <summary>
        /// Leaving handler: passes the edit form's BeforeLeave to RefreshDataEvent as the work,
        /// under a saving message. RefreshDataHandle returns nothing, so the result is always true
        /// whatever happens to the save.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(false);
            RefreshDataHandle(new AsynchLoader.DelegateThread(Context.ApplicationMainForm.FrmEditInstance.BeforeLeave), @"正在保存文件...",() =>
            {
            }, false);
            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            // Any exception while entering is logged, the loading panel is hidden and the message
            // is shown, so the panel is not left covering the screen.
            try
            {
                navigationControl.SetBackGroundColor(true);
                ((Control)Context.ApplicationMainForm.pnlLoading).BringToFront();
                ((Control)Context.ApplicationMainForm.pnlLoading).Visible = true;
                // Sets the edit form's top menu for a local file with a white background before
                // the file path is resolved.
                Context.ApplicationMainForm.FrmEditInstance.SetEditFrmTopMenu(System.Drawing.Color.White, TemplateFileSourceEnum.LocalFile, false);
                // A chapter with no stored path gets a default path built from its title: the
                // title "Appendix" gives "chapters\Appendix.doc". The path is written back into
                // ChapterInfo, so later visits reuse it.
                if (string.IsNullOrEmpty(navigationControl.ChapterInfo.FilePath))
                {
                    navigationControl.ChapterInfo.FilePath = "chapters\\" + navigationControl.ChapterInfo.Title + ".doc";
                }
                // Path.Combine joins the edit folder and the relative path. If the stored path is
                // already rooted, Combine returns that path unchanged.
                Context.ApplicationMainForm.FrmEditInstance.currentFileFullName =
                    Path.Combine(Consts.EditPath, navigationControl.ChapterInfo.FilePath);

                FrmMainControl.Manager.PanelAddForm(Context.ApplicationMainForm.pnlExFileEdit, Context.ApplicationMainForm.FrmEditInstance);
                // The work is empty. CallBackHandle is passed as the callback and reveals the file
                // edit panel once the subscriber calls it.
                RefreshDataHandle(new AsynchLoader.DelegateThread(() =>
                {
                }), string.Format("正在更新{0}文件，请稍等......", navigationControl.Title), CallBackHandle, true);
                // The edit form is refreshed only after currentFileFullName and its panel are set
                // up above.
                Context.ApplicationMainForm.FrmEditInstance.RefreshData("");
                UpdateCurrentStateHandle();
            }
            catch (Exception ex)
            {
                // Errors are logged, the loading panel is hidden and the message is shown.
                LogHelper.WriteLog(ex.Message);
                ((Control)Context.ApplicationMainForm.pnlLoading).Visible = false;
                FrmMessage.Show(ex.Message);
            }
        }

        #endregion

        #region 处理方法

        /// <summary>
        /// 回调
        /// </summary>
        private void CallBackHandle()
        {
            ((Control)Context.ApplicationMainForm.pnlLoading).Visible = false;
            ((Control)Context.ApplicationMainForm.pnlExFileEdit).Visible = true;
            ((Control)Context.ApplicationMainForm.pnlExFileEdit).BringToFront();
            // Unlike the other chapters' callbacks, this one also makes the edit panel Visible,
            // not only brings it to the front.
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }

        #endregion
    }

    /// <summary>
    /// 导航控制
    /// </summary>
    public class NavigationControl
    {
        /// <summary>
        /// 当前状态
        /// </summary>
        private IChpater currentState;

        /// <summary>
        /// 目标状态
        /// </summary>
        private IChpater targetState;

        /// <summary>
        /// 其它页签名称
        /// </summary>
        private string TabName { get; set; }

        /// <summary>
        /// 设置Tab的名称
        /// </summary>
        /// <param name="tabName"></param>
        public void SeteTabName(string tabName)
        {
            // The stored name is copied to the target chapter on the next Request. A null or empty
            // name reaches the chapter as string.Empty.
            TabName = tabName;
        }

        /// <summary>
        /// 离开事件能否离开当前页面
        /// </summary>
        private bool isCanLeave = true;

        /// <summary>
        /// 离开事件能否离开当前页面
        /// </summary>
        public bool IsCanLeave
        {
            // False while Request is running and reset to true when it ends, whether it ends by
            // return, exception or normal completion.
            get { return isCanLeave; }
        }

        /// <summary>
        /// 章节页面集
        /// </summary>
       public Dictionary<string, IChpater> stateDictionary = new Dictionary<string, IChpater>(); 

        /// <summary>
        /// 当前状态
        /// </summary>
        public IChpater CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
        }

        /// <summary>
        /// 目标状态
        /// </summary>
        public IChpater TargetState
        {
            get { return targetState; }
            set { targetState = value; }
        }

        /// <summary>
        /// Holds the result of the last Save request and starts as true. A normal request that
        /// leaves "ProjectBasicInfo" uses this value instead of running that chapter's leaving
        /// handler again.
        /// </summary>
        public bool isProjectInfoCanJump = true;

        /// <summary>
        /// 主窗口实例
        /// </summary>
        private WELRITEC.BiddingFileMaker.Views.Shared.FrmFrame _applicationMainForm;

        /// <summary>
        /// 主窗口实例
        /// </summary>
        public WELRITEC.BiddingFileMaker.Views.Shared.FrmFrame ApplicationMainForm
        {
            get { return _applicationMainForm; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="frmFrame"></param>
        public NavigationControl(WELRITEC.BiddingFileMaker.Views.Shared.FrmFrame frmFrame)
        {
            // The main frame supplies every panel and form instance that the chapters embed and
            // toggle.
            _applicationMainForm = frmFrame;
        }

        /// <summary>
        /// 当前导航菜单项
        /// </summary>
        public NavigationUserControl CurrentNavigationItem { get; set; }

        /// <summary>
        /// 目标导航菜单项
        /// </summary>
        public NavigationUserControl TargetNavigationItem { get; set; }

        /// <summary>
        /// 导航
        /// </summary>
        public virtual void Request(RequestTypeStatus requestType = RequestTypeStatus.Normal)
        {
            // Callers must set CurrentNavigationItem, TargetNavigationItem, CurrentState and
            // TargetState first. Request itself never changes which chapter is current.
            try
            {
                // The navigation panel is disabled for the whole request, so no second request can
                // start from it, and the finally block enables it again.
                isCanLeave = false;
                if (ApplicationMainForm != null)
                {
                    ((Control)ApplicationMainForm.pnlNavigation).Enabled = false;
                }
                // Missing navigation items are logged; missing states return silently. In both
                // cases the finally block still restores the panel and IsCanLeave.
                if (CurrentNavigationItem == null)
                {
                    LogHelper.WriteLog("当前状态未初始化实例。");
                    return;
                }
                if (TargetNavigationItem == null)
                {
                    LogHelper.WriteLog("目标状态未初始化实例。");
                    return;
                }
                if (CurrentState == null)
                {
                    return;
                }
                if (TargetState == null)
                {
                    return;
                }
                // The target chapter's name is refreshed from its item's title on every request,
                // since chapter objects are cached and reused.
                if (TargetNavigationItem.ChapterInfo != null)
                {
                    TargetState.ChapterName = TargetNavigationItem.ChapterInfo.Title;
                }
                // TabName is copied on every request and cleared when none is set, so a tab chosen
                // in an earlier request does not carry over to this one.
                if (!string.IsNullOrEmpty(TabName))
                {
                    TargetState.TabName = TabName;
                }
                else
                {
                    TargetState.TabName = string.Empty;
                }
                // Save runs only the leaving handler, Jump runs only the entering handler, and any
                // other type runs the full leave-then-enter sequence.
                switch (requestType)
                {
                    case RequestTypeStatus.Save:
                        // The result is kept so the next normal request away from
                        // "ProjectBasicInfo" can proceed or stop without saving a second time.
                        isProjectInfoCanJump = CurrentState.MenuNavigationBeforeHandle(CurrentNavigationItem);
                        break;
                    case RequestTypeStatus.Jump:
                        // Jump enters the target without leaving the current chapter and without
                        // calling LoadData.
                        JumpTargetTabRequest();
                        break;
                    default:
                        bool r = false;
                        // For example, with CurrentNavigationItem.name equal to "ProjectBasicInfo"
                        // and an earlier Save that failed validation, r is false and the target is
                        // not entered.
                        if (CurrentNavigationItem.name == "ProjectBasicInfo")
                        {
                            r = isProjectInfoCanJump;
                        }
                        else
                        {
                            r = CurrentState.MenuNavigationBeforeHandle(CurrentNavigationItem);
                        }
                        if (r == true)
                        {
                            // LoadData on the main frame runs before the target's entering
                            // handler, and only when leaving was allowed.
                            ApplicationMainForm.LoadData();
                            TargetState.MenuNavigationHandle(TargetNavigationItem);
                        }
                        break;
                }
                
            }
            catch (Exception e)
            {
                // Exceptions from either handler are shown to the user rather than rethrown.
                FrmMessage.Show(e.Message);
            }
            finally
            {
                isCanLeave = true;
                if (ApplicationMainForm != null)
                {
                    ((Control)ApplicationMainForm.pnlNavigation).Enabled = true;
                }
            }
        }

        /// <summary>
        /// 转跳导航
        /// </summary>
        public void JumpTargetTabRequest()
        {
            // A null TargetState is ignored. TargetNavigationItem is passed as it stands.
            if (TargetState != null)
            {
                TargetState.MenuNavigationHandle(TargetNavigationItem);
            }
        }

        /// <summary>
        /// 根据导航实例返回具体的实现类
        /// </summary>
        /// <param name="navigationControl"></param>
        /// <returns></returns>
        public IChpater GetCurrentInformationType(NavigationUserControl navigationControl)
        {
            // Returns the cached handler for the item name when one exists. Otherwise it builds,
            // caches and returns a new one.
            try
            {
                if (stateDictionary.ContainsKey(navigationControl.name))
                {
                    return stateDictionary[navigationControl.name];
                }
                // The assembly containing Factory is the one searched for chapter classes.
                string dllName = typeof(Factory).Assembly.GetName().Name;
                string className = navigationControl.name;
                // The search starts at index 1, so a leading underscore is kept.
                // "EngineeringBill_1" has '_' at index 15, which gives className
                // "EngineeringBill".
                if (navigationControl.name.IndexOfAny(new char[] { '_' }, 1) > 0)
                {
                    className = navigationControl.name.Substring(0, navigationControl.name.IndexOfAny(new char[] { '_' }, 1));
                }
                // With that name the full type name is the IChpater namespace plus
                // ".ChapterEngineeringBill". The lookup is case-sensitive because ignoreCase is
                // false.
                string fullName = string.Format("{0}.Chapter{1}", typeof(IChpater).Namespace, className);
                object[] parameters = new object[] { this };
                // The parameters array selects the constructor that takes a NavigationControl, so
                // the new chapter shares this navigation context. CreateInstance returns null when
                // no type has that name.
                IChpater chapterInfo = (IChpater)System.Reflection.Assembly.Load(dllName).CreateInstance(fullName, false, BindingFlags.Default,
                                                  null, parameters, null, null);
                if (chapterInfo == null)
                {
                    // Names with no matching class fall back to the user-defined chapter, and that
                    // fallback is cached like any other chapter.
                    chapterInfo = new ChapteruserDefinedChapter(this);
                }
                // Add cannot meet a duplicate key here, because the ContainsKey check above
                // returns cached entries first.
                stateDictionary.Add(navigationControl.name, chapterInfo);
                return chapterInfo;
            }
            catch (Exception e)
            {
                Comm.Library.LogHelper.WriteLog(e.Message);
                // On an exception a fresh project info chapter is returned but not cached, so the
                // next call for the same name tries reflection again.
                return new ChapterProjectBasicInfo(this);
            }
        }

       
        
    }

    /// <summary>
    /// 章节处理类
    /// </summary>
    public abstract class IChpater
    {
        /// <summary>
        /// 待保存的章节名称
        /// </summary>
        protected Stack<string> fy;
        /// <summary>
        /// 环境类
        /// </summary>
        protected NavigationControl Context { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="context"></param>
        public IChpater(NavigationControl context)
        {
            // Every chapter keeps the NavigationControl that created it, and reaches the main
            // frame through it.
            Context = context;
        }

        #region 事件

        /// <summary>
        /// 页签名称
        /// </summary>
        private string tabName = string.Empty;

        public event MethodDelegate GoToSelTemplateUI;

        /// <summary>
        /// 更新菜单状态
        /// </summary>
        public event MethodDelegate UpdateCurrentState;

        /// <summary>
        /// 刷新数据
        /// </summary>
        public event MethodWithParamDelegate RefreshDataEvent;

        /// <summary>
        /// 页签名称
        /// </summary>
        public string TabName
        {
            // Request sets this before calling the entering handler; an empty string means no
            // specific tab.
            get { return tabName; }
            set { tabName = value; }
        }

        /// <summary>
        /// 章节名称
        /// </summary>
        private string chapterName = string.Empty;

       /// <summary>
        /// 章节名称
        /// </summary>
        public string ChapterName
        {
            get { return chapterName; }
            set { chapterName = value; }
        }
        #endregion

        #region IChpater接口

        /// <summary>
        /// Returning false stops Request from entering the target chapter.
        /// </summary>
        public abstract bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl);

        /// <summary>
        /// Called by Request after a successful leave, or directly for a Jump request.
        /// </summary>
        public abstract void MenuNavigationHandle(NavigationUserControl navigationControl);

        #endregion

        #region 处理方法

        /// <summary>
        /// 消息
        /// </summary>
        public event ShowMessageDelegate ShowMessageEvent;

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="message"></param>
        public virtual void ShowMessageHandle(string message)
        {
            // With no subscriber, the message is dropped.
            if (ShowMessageEvent != null)
            {
                ShowMessageEvent(message);
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="delegateMethod"></param>
        /// <param name="message"></param>
        /// <param name="callBack"></param>
        public virtual void RefreshDataHandle(AsynchLoader.DelegateThread delegateMethod, string message,
                                              MethodDelegate callBack, bool isThread)
        {
            ((Control)Context.ApplicationMainForm.pnlLoading).Visible = true;
            ((Control)Context.ApplicationMainForm.pnlLoading).BringToFront();
            ((Control)Context.ApplicationMainForm.pnlBody).Refresh();
            // The pnlBody refresh repaints the loading panel straight away, before the event runs.
            // Without a subscriber the callback is never invoked, and the panel stays visible
            // unless the caller hides it itself.
            if (RefreshDataEvent != null)
            {
                RefreshDataEvent(delegateMethod, message, callBack, isThread);
            }
        }

        /// <summary>
        /// 更新当前状态
        /// </summary>
        public virtual void UpdateCurrentStateHandle()
        {
            // With no subscriber this does nothing.
            if (UpdateCurrentState != null)
            {
                UpdateCurrentState();
            }
        }
        #endregion

        /// <summary>
        /// 消息提示
        /// </summary>
        /// <param name="message"></param>
        public delegate void ShowMessageDelegate(string message);

        /// <summary>
        /// 无参方法
        /// </summary>
        public delegate void MethodDelegate();

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="delegateMethod"></param>
        /// <param name="message"></param>
        /// <param name="callBack"></param>
        public delegate void MethodWithParamDelegate(AsynchLoader.DelegateThread delegateMethod, string message,
                                                     MethodDelegate callBack, bool isThread);
    }

    /// <summary>
    /// Project basic info chapter: leaving it validates and saves the project data, running
    /// file-generation handlers on pool threads and blocking until they signal.
    /// </summary>
    public class ChapterProjectBasicInfo : IChpater
    {
        public ChapterProjectBasicInfo(NavigationControl context)
            : base(context)
        { }

        #region IChpater接口

        /// <summary>
        /// 转换xml文件，然后生成word套打文档
        /// </summary>
        internal event UpdateXmlAndDocFileHandler UpdateXmlAndDocFile;

        internal event UpdateXmlAndDocFileHandler UpdateOtherDocFile;

        /// <summary>
        /// Counts the handlers that must still decrement before the save is released. Each save
        /// resets it to 2, and it becomes -1 once the signal has been given.
        /// </summary>
        private int noRunning = 3;

        /// <summary>
        /// 文件处理完成信号
        /// </summary>
        private readonly ManualResetEvent _processingDone = new ManualResetEvent(false);

        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            try
            {
                // Commits any cell still being edited, so validation and saving see its value.
                Context.ApplicationMainForm.FrmProjectInfomationInstance.FinishCellEdit();
                // On a validation failure the item stays highlighted and false is returned, so
                // Request does not enter the target.
                if (!CheckByInformationType())
                {
                    navigationControl.SetBackGroundColor(true);
                    return false;
                }
                navigationControl.SetBackGroundColor(false);
                // The progress text goes out through ShowMessageEvent, and is dropped if nothing
                // subscribes.
                ShowMessageHandle(string.Format("正在保存{0}...", "项目基本信息"));
                // Clearing the event drops every handler left from an earlier save before the
                // three are attached again.
                UpdateXmlAndDocFile = null;
                noRunning = 2; 
                // A new stack is created for each save and holds the target chapter's title.
                fy = new Stack<string>();
                // Resetting before any handler starts stops a signal left from an earlier save
                // from letting WaitOne pass at once.
                _processingDone.Reset();
                fy.Push(Context.TargetNavigationItem.ChapterInfo.Title );
                // Avoid adding one the same handmethod twice. ...
                UpdateXmlAndDocFile -= GenerateBidPriceAndEvaluationFile;
                UpdateXmlAndDocFile -= UpdateProjectCacheInfo;
                UpdateXmlAndDocFile -= UpdateFileDataItem;

                UpdateXmlAndDocFile += GenerateBidPriceAndEvaluationFile;
                UpdateXmlAndDocFile += UpdateProjectCacheInfo;
                UpdateXmlAndDocFile += UpdateFileDataItem;


                // Delegate.BeginInvoke needs a single-target delegate, so each handler in the
                // invocation list is started separately on the thread pool, with UpdateFileDone as
                // its completion callback.
                Delegate[] handlers = UpdateXmlAndDocFile.GetInvocationList();
                foreach (UpdateXmlAndDocFileHandler handler1 in handlers)
                {
                    handler1.BeginInvoke(UpdateFileDone, null);
                }

                // Blocks the calling thread with no timeout until CallBackBeforeHandle sets the
                // event.
                _processingDone.WaitOne();
                // The project's data items and packs are saved in the edit folder, where the start reads them back.
                FrmMainControl.Manager.SerializerToFile(FrmMainControl.Manager.DataItemList, Path.Combine(Consts.EditPath, Consts.DataItems_FileName));
                // Writes the pack list after the data items file has been saved.
                FrmMainControl.Manager.CreatePackListFile();
                // Builds the bid price manager here if it is missing, with the configuration flag
                // refreshed first. The format frame must already exist.
                if (Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmBidPriceManager == null)
                {
                    Consts.IsShowSingleAndMulBidOpening = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
                    Context.ApplicationMainForm.FrmBiddingFileFormatFrameInstance._frmBidPriceManager = new FrmBidPriceManager(Consts.EditPath, Consts.IsShowSingleAndMulBidOpening, FrmMainControl.Manager.DataItemList, FrmMainControl.Manager._bidPriceTableInfoList, Consts.AccessToken, Consts.IsSingleFileImportVisisble);
                }
                // Hides the loading panel and raises the project info panel before navigation
                // continues.
                CallBackHandle();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged, the loading panel is hidden, and false is returned, so
                // Request does not enter the target.
                LogHelper.WriteLog(ex.Message);
                CallBackHandle();
                return false;
            }
        }



      

        /// <summary>
        /// 更新开标一览表等缓存
        /// </summary>
        private void UpdateProjectCacheInfo()
        {
            // This handler does not touch noRunning, so its completion does not count toward the
            // release of the save.
            Functions.UpdateProjectCacheInfo(Consts.EditPath);
        }

        /// <summary>
        /// 文件生成成功HANDLE
        /// </summary>
        /// <param name="result"></param>
        private void UpdateFileDone(IAsyncResult result)
        {
            // Runs on a pool thread after each handler finishes.
            UpdateXmlAndDocFileHandler result2 = null;
            try
            {
                // The AsyncResult gives back the delegate that was started. EndInvoke completes
                // the call and rethrows any exception the handler threw, which is then logged.
                result2 = (UpdateXmlAndDocFileHandler)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate;
                result2.EndInvoke(result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // Trace with noRunning at 2: the first counting handler decrements it to 1 and its
                // callback sees 1, so no signal. The second decrements it to 0, and its callback
                // swaps 0 for -1 and signals. The -1 stops any later callback from signalling
                // again.
                if (Interlocked.CompareExchange(ref noRunning, -1, 0) == 0)
                {
                    CallBackBeforeHandle();
                }
                else
                {
                    // While the counter is not yet zero, a progress message is shown only when the
                    // stack holds more than one title.
                    if (fy.Count > 1)
                    {
                        ShowMessageHandle(string.Format("正在保存{0}...", fy.Pop(), noRunning));
                    }
                }
            }
        }

        /// <summary>
        /// 转换xml文件，然后生成word套打文档之前的回调方法
        /// </summary>
        private void CallBackBeforeHandle()
        {
            // Clears the changed-data-items flag after UpdateFileDataItem has read it, then
            // releases the WaitOne in MenuNavigationBeforeHandle.
            Consts.IsChangedDataItems = false;
            _processingDone.Set();
        }

        /// <summary>
        /// 生成报价一览表、评分办法xml文件
        /// </summary>
        private void GenerateBidPriceAndEvaluationFile()
        {
            // Both update flags stay false while files are generated, and the finally block sets
            // them back to true even after an error.
            try
            {
                Consts.UpdateEvaluation= false;
                Consts.UpdateBidPrice = false;

                // The start type comes from Factory.Manager with a null argument. Files are
                // regenerated only when IsNeedToEdited is set, and the flag is cleared only after
                // GenerateFileByStatus returns without throwing.
                BusinessLogic.StartType.StartTypeBase bs = Factory.Manager.GetStartTypeInfomation(null);
                if (FrmMainControl.Manager.IsNeedToEdited == true)
                {
                    bs.GenerateFileByStatus();
                    FrmMainControl.Manager.IsNeedToEdited = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                Consts.UpdateEvaluation = true;
                Consts.UpdateBidPrice = true;
                // The decrement sits in the finally block, so the counter reaches zero even when
                // generation fails.
                Interlocked.Decrement(ref noRunning);
            }
        }

        /// <summary>
        /// 生成Word文件设置项
        /// </summary>
        private void UpdateFileDataItem()
        {
            try
            {
                // noUpdateDateItem is rebuilt only when the data items have changed. Otherwise its
                // previous content is kept.
                if (Consts.IsChangedDataItems)
                {
                    try
                    {
                        FrmMainControl.Manager.noUpdateDateItem.Clear();
                        WELRITEC.TenderStructure.Model.ChapterList listInfo = FrmMainControl.Manager.GetChapterDataFromNavigationFile();
                        foreach (var item in listInfo.ChapterItems)
                        {
                            // Chapters are matched on their lower-cased type containing "doc":
                            // "DOCX" becomes "docx" and is kept, while "xml" is skipped.
                            if (!item.ChapterType.ToLower().Contains("doc") && !item.ChapterType.ToLower().Contains("docx"))
                            {
                                continue;
                            }
                            // A FilePath of "chapters\a.docx" becomes that path under the edit
                            // folder. Only files that exist on disk are added.
                            string filePath = Path.Combine(Consts.EditPath, item.FilePath);
                            if (File.Exists(filePath))
                            {
                                FrmMainControl.Manager.noUpdateDateItem.Add(filePath);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // The decrement sits in the finally block, so even a failing pass counts toward
                // releasing the save.
                Interlocked.Decrement(ref noRunning);
            }
        }

        /// <summary>
        /// Entering handler: loads the project form through RefreshDataEvent only on its first
        /// load; later visits just show the panel.
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(true);
            // On the first load the form's RefreshData is passed as threaded work, with
            // CallBackHandle as the callback. After that CallBackHandle is called directly.
            if (Context.ApplicationMainForm.FrmProjectInfomationInstance.IsFirstLoad)
            {
                RefreshDataHandle(new AsynchLoader.DelegateThread(Context.ApplicationMainForm.FrmProjectInfomationInstance.RefreshData), @"正在获取项目基本信息，请稍等...", CallBackHandle, true);
            }
            else
            {
                CallBackHandle();
            }
            UpdateCurrentStateHandle();
        }

        #endregion

        #region 处理方法

        /// <summary>
        /// 回调
        /// </summary>
        private void CallBackHandle()
        {
            ((Control)Context.ApplicationMainForm.pnlExPrjInfomation).BringToFront();
            ((Control)Context.ApplicationMainForm.pnlLoading).Visible = false;
            // This callback also runs at the end of a successful or failed save, so the loading
            // panel is hidden after saving too.
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }

        /// <summary>
        /// 检查是否可以保存
        /// </summary>
        /// <returns></returns>
        private bool CheckByInformationType()
        {
            // Both the project name and the project number must be entered before the chapter can
            // be left.
            if (Context.ApplicationMainForm.FrmProjectInfomationInstance.JugePrjBaseInfo() == false)
            {
                FrmMessage.Show(@"请先录入项目名称和项目编号！");
                return false;
            }
            // Duplicate pack codes block saving. The message names the pack using the configured
            // pack label.
            if (Context.ApplicationMainForm.FrmProjectInfomationInstance.JugeIsExsitPackCode())
            {
                FrmMessage.Show(string.Format(@"{0}编号重复，请修改{1}编号后再继续操作！", Consts.PackNameConstValue, Consts.PackNameConstValue));
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 转换xml文件并生成word文档的处理方法
        /// </summary>
        public delegate void UpdateXmlAndDocFileHandler();
    }
}

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 枚举类型
    /// </summary>
    public enum EditStatus
    {
        UnEdit,//未编辑状态
        Edit//编辑状态
    }
}
