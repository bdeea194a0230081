/*
 * Consts is a lazily created singleton that loads its config file from the assembly's own folder
 * and turns named app settings into module switches. The constructor must build the config reader
 * before reading UseBidAndUnbidTip, because every instance getter goes through that reader. Most
 * getters read the setting again on each call, so an edit to the file shows up on the next call. A
 * few getters also store the value in a public field. Static members hold fixed XML file and root
 * names, tool process names with their display labels, and collections shared across the module's
 * controls and controllers.
 */
using WELRITEC.BiddingDocumentsService.Model;
using System;
using System.Collections.Generic;
using WELRITEC.ProjectManagerCommonInfo.View.Controls;
using System.IO;
using WELRITEC.ProjectService.Model;
using Comm.Library;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using WELRITEC.CommonService;
using WELRITEC.Internationalized;
using WELRITEC.BidResponseV2.View.Controls;
using Newtonsoft.Json;
using WELRITEC.ServiceProxy;
using WELRITEC.BidResponseV2.Model;
using WELRITEC.ShoppingCartAndOrder;
using WELRITEC.ShoppingCartAndOrder.Interface;
using WELRITEC.BaseLibrary;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Membership;

namespace WELRITEC.BidResponseV2.Common
{
    /// <summary>
    /// Holds the module's shared names, static state and switches read from
    /// Config\\WELRITEC.BidResponseV2.config in the assembly folder. The instance reads that file
    /// when it is first created.
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Lock object that serialises the first creation of the singleton in Instance.
        /// </summary>
        private static readonly object _obj = new object();
        private static Consts instance = null;
        public const string DocPropsFileName = "DocProps.xml";
        public const string BIDDING_APPENDIX_FILE_NAME = "BiddingAppendixIndex.xml";
        public const string TENDER_APPENDIX_ROOT_NAME = "fileItemList";
        /// <summary>
        /// Shared download registry. DownloadBiddingDocumentController.RemoveDownFileList uses a
        /// control's DownloadUrl as the key to find and remove its entry, so each URL maps to at
        /// most one control.
        /// </summary>
        public static Dictionary<string, WELRITEC.ProjectManagerCommonInfo.View.Controls.CtrlDownloadBiddingFile> DownloadList = new Dictionary<string, WELRITEC.ProjectManagerCommonInfo.View.Controls.CtrlDownloadBiddingFile>();
        internal static int pages = 0;

        /// <summary>
        /// Every member has an explicit value, so the numeric codes stay fixed if members are
        /// reordered or added.
        /// </summary>
        public enum BidStatus
        {
            All = 0,
            Bid = 1, //已投标
            NotBid = 2, //未投标
            WithdrawBid = 3,//已撤回
            UnKnown = 4//未知
        }

        /// <summary>
        /// Values run from 0 to 12 with no gaps, and Null (12) is the "no operation" value. New
        /// members need new numbers so the existing codes do not shift.
        /// </summary>
        public enum OperationType
        {
            MakeFile = 0,
            Bid = 1,
            WithdrawBid = 2,
            WatchBidDetails = 3,//查看投标文件
            WatchBidReceipt = 4,
            BidHuizhi = 5,//投标会签
            ExportBidEnvelop = 6,//导出投标函
            OpenFile = 7,//查看投标文件 
            WithdrawHuizhi = 8,//撤销会签
            RedoBidFile = 9,//重新编制投标文件
            ExportBidFiles = 10,//导出所有投标文件
            MatterStandard = 11,//智慧采购-物资加工及拼装-数字化交付服务-备品量与智能制造服务-资格预审-标准比对
            Null = 12   //空
        };

        /// <summary>
        /// Set only by NewConfigFileClass. Every instance getter below reads through it, which is
        /// why the constructor calls NewConfigFileClass first.
        /// </summary>
        private WELRITEC.GetProjectConfigFile.GetConfigFile getConfigFile;

        /// <summary>
        /// Holds the raw UseBidAndUnbidTip value and stays "" if reading that setting throws.
        /// </summary>
        public string BidAndUnbidTipFilePath = "";
        /// <summary>
        /// Filled with the raw hasBottomTip value each time BottomTipFunction runs.
        /// </summary>
        public string hasBottomTip = "";

        /// <summary>
        /// Stays false until NobidTipFunction runs, and afterwards keeps the result of the latest
        /// call.
        /// </summary>
        public bool hasNobidTip = false;
        /// <summary>
        /// Created on the first GetLangHelperInstance call and reused by all later calls.
        /// </summary>
        private static WELRITEC.Internationalized.LangHelper langHelper;

        /// <summary>
        /// Private, so Instance is the only way to get an object. The call order matters: the
        /// config reader must exist before BidAndUnbidTipFunction uses it.
        /// </summary>
        private Consts()
        {
            NewConfigFileClass();
            BidAndUnbidTipFunction();
        }
        
        public void NewConfigFileClass()
        {
            // The path comes from the assembly's location rather than the working directory, so
            // the config is found wherever the host process was started from.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\WELRITEC.BidResponseV2.config"));
        }
        #region 是否未投标提醒
        public void BidAndUnbidTipFunction()
        {
            try
            {
                // Any exception is swallowed, so a missing or unreadable setting leaves
                // BidAndUnbidTipFilePath at "".
                BidAndUnbidTipFilePath = getConfigFile.GetAppSettingsKeyValue("UseBidAndUnbidTip");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// 公共购物车服务
        /// </summary>
        public static IShoppingCartOrder ShoppingCartOrder
        {
            get
            {
                // Not cached here; each access returns whatever the shopping cart service's own
                // Instance returns.
                return WELRITEC.ShoppingCartAndOrder.Interface.ShoppingCartOrder.Instance;
            }
        }

        /// <summary>
        /// 标段根节点
        /// </summary>
        public static string TenderStructXmlRootName
        {
            get { return "chapterList"; }
        }


        /// <summary>
        /// 业务标清单类根节点
        /// </summary>
        public static List<WELRITEC.BidResponseV2.Model.Chapter> TenderStructXmlRootList { get; internal set; } = new List<WELRITEC.BidResponseV2.Model.Chapter>();

        /// <summary>
        /// 会员服务
        /// </summary>
        public static IMemberShip MemerShip
        {
            get
            {
                // Calls GetIMemberShip on every access instead of keeping the result.
                return WELRITEC.Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 投标文件索引根节点
        /// </summary>
        public static string BiddingDocumentIndexRootName
        {
            get { return "bidFileIndexItemList"; }
        }

        /// <summary>
        /// 投标文件索引文件名。xml，该文件写在标段内。
        /// </summary>
        public static string BiddingDocumentFileIndexFileName
        {
            get { return "BidFileIndexItem.xml"; }
        }

        public bool NobidTipFunction()
        {
            try
            {
                string str = getConfigFile.GetAppSettingsKeyValue("hasNobidTip");
                // The comparison ignores case, so "TRUE" and "True" both give true, and any other
                // text gives false. Any exception, including one from calling Equals on a null
                // value, is logged and yields false.
                hasNobidTip = str.Equals("true",StringComparison.CurrentCultureIgnoreCase);
                return hasNobidTip;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否有未投标提示配置发生错误", ex);
                return false;
            }
        }
        /// <summary>
        /// 校验商务智能评工具是否在运行中（默认开关关闭）
        /// </summary>
        /// <returns></returns>
        public bool IsCheckBussMakerIsRunning()
        {
            try
            {
                string str = getConfigFile.GetAppSettingsKeyValue("isCheckBussMakerIsRunning");
                // Only the exact text "01" turns the check on. Values such as "1" or "true" leave
                // it off.
                return str.Equals("01", StringComparison.CurrentCultureIgnoreCase);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否校验商务智能评工具是否在运行中配置发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 大纲书打包列表
        /// </summary>
        public WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks { get; set; }

        /// <summary>
        /// 投标工具
        /// </summary>
        public static string BidToolName
        {
            // Process name passed to BidController.HasProcessIsUse to detect a running bid tool;
            // BidToolNameStr is its label in user messages.
            get { return "WELRITEC.DeliveryBidFileV3"; }
        }

        /// <summary>
        /// 投标文件制作工具
        /// </summary>
        public static string BidFileMakerName
        {
            // Process name checked before re-editing and in HasToolInUse; BidFileMakerNameStr is
            // the text shown to the user.
            get { return "WELRITEC.BidFileMakingTool"; }
        }

        public static string BidToolNameStr
        {
            get { return "投标工具"; }
        }

        public static string BidFileMakerNameStr
        {
            get { return "投标文件制作工具"; }
        }

        /// <summary>
        /// 开标工具
        /// </summary>
        public static string BidOpeningToolName
        {
            // Process name of the bid opening tool, paired with BidOpeningToolNameStr for
            // messages.
            get { return "WELRITEC.BatchPacksBidOpeningV3"; }
        }

        /// <summary>
        /// 开标工具
        /// </summary>
        public static string BidOpeningToolNameStr
        {
            get { return "开标工具"; }
        }

        /// <summary>
        /// 投标文件树节点xml名称
        /// </summary>
        public static string BidTreeXmlFile
        {
            get { return "BidFileIndexTree.xml"; }
        }

        public static string BidTreeXmlFileRootNodeName
        {
            get { return "bidFileItemList"; }
        }

        /// <summary>
        /// 投标工具版本
        /// </summary>
        public static string BidToolVersion { get; internal set; }

        public static string BidEnvelopeFileName
        {
            get { return "BidEnvelop.xml"; }
        }

        public static string BidOK
        {
            // Same text as WELRITECYes_01.
            get { return "01"; }
        }

        /// <summary>
        /// 是："01"（两步开标 IsTwoBidOpening 等）
        /// </summary>
        public const string WELRITECYes_01 = "01";

        /// <summary>
        /// 否："00"（两步开标包件是否递交报价 IsSubmitBidPrice）
        /// </summary>
        public const string WELRITECNo_00 = "00";

        /// <summary>
        /// 标包列控件
        /// </summary>
        public static List<CtrlContainer> PackItemList { get; set; }

        public static Dictionary<string, List<CtrlContainer>> ctrlContainerDicts { get; set; }

        /// <summary>
        /// 提供给Com组件的实例
        /// </summary>
        /// <returns></returns>
        public static WELRITEC.BidResponseV2.Common.Consts Instance
        {
            get
            {
                // The null test is repeated inside the lock, so concurrent first calls run the
                // constructor and read the config once.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new WELRITEC.BidResponseV2.Common.Consts();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 多语言实例
        /// </summary>
        /// <returns></returns>
        public static WELRITEC.Internationalized.LangHelper GetLangHelperInstance()
        {
            // The helper is built with the module name on first use and kept in the static field.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BidResponseV2");
            return langHelper;
        }

        public static string language
        {
            get
            {
                // Asks SystemConfigManager on every read, so a change to the system language shows
                // up at once.
                return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
            }
        }

        internal static string GetBidRemainerType()
        {
            // Goes through Instance, so calling this static method first also creates the
            // singleton and loads the config.
            return Consts.Instance.getConfigFile.GetAppSettingsKeyValue("bidRemainerType");
        }
        /// <summary>
        /// 获取资审时投标，是否合并投标文件（对应配置项：IsMergeBidFileOnPreQualification）
        /// </summary>
        /// <returns></returns>
        internal bool GetAppSettingIsMergeBidFileOnPreQualification()
        {
            // There is no try/catch here, so an exception from reading the setting or from ToLower
            // goes to the caller. Only "01" returns true.
            string isMergeBidFileOnPreQualification = getConfigFile.GetAppSettingsKeyValue("IsMergeBidFileOnPreQualification");
            if (isMergeBidFileOnPreQualification.ToLower() == "01")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取是否不显示投标完成（对应配置项：IsNotShowBidComplete）
        /// </summary>
        /// <returns></returns>
        internal bool GetAppSettingIsNotShowBidComplete()
        {
            // Same rule as above: only "01" means true, and errors are not caught.
            string IsNotShowBidComplete = getConfigFile.GetAppSettingsKeyValue("IsNotShowBidComplete");
            if (IsNotShowBidComplete.ToLower() == "01")
            {
                return true;
            }
            return false;
        }
        internal bool SetAppSettingIsNotShowBidComplete()
        {
            // Writes "00", so later GetAppSettingIsNotShowBidComplete calls return false. The
            // result is whatever SetAppSetting returns.
            return getConfigFile.SetAppSetting("IsNotShowBidComplete", "00");
        }
        /// <summary>
        /// 获取文件大小限制提示
        /// </summary>
        /// <returns></returns>
        internal string GetAppSettingFileSizeTip()
        {
            string contents = "";
            try
            {
                string singleFile = WELRITEC.BidResponseV2.Common.Consts.GetLangHelperInstance().GetValueByKey("singleFile");
                string totalFile = WELRITEC.BidResponseV2.Common.Consts.GetLangHelperInstance().GetValueByKey("totalFile");
                // Builds the text as: singleFile label, single limit, totalFile label, total
                // limit, then "M". Only the total gets the suffix; with limits 20 and 200 the text
                // is singleFile+"20"+totalFile+"200M". The variable is assigned only at the end,
                // so any failure returns "".
                contents = singleFile + WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileSizeLimit() + totalFile + WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetTotalFileSizeLimit()+"M";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-获取文件大小失败", ex);
            }
            return contents;
        }
        internal bool GetAppSettingHasFileSizeTip()
        {
            try
            {
                string hasFileSizeTip = getConfigFile.GetAppSettingsKeyValue("hasFileSizeTip");
                // Because of the null-conditional, a null value gives false instead of throwing.
                // The comparison ignores case, so "True" also counts.
                if (hasFileSizeTip?.ToLower() == "true")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-获取是否展示文件大小提醒失败", ex);
            }
            return false;
        }
        #region 是否底部提示
        public bool BottomTipFunction()
        {
            try
            {
                hasBottomTip = getConfigFile.GetAppSettingsKeyValue("hasBottomTip");
                // Any non-empty value, even "00", returns true. The raw text stays in hasBottomTip
                // for callers that need the actual value.
                if (String.IsNullOrEmpty(hasBottomTip))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否有未投标提示配置发生错误", ex);
                return false;
            }
        }
        #endregion
        #region 黑名单投标限制，根据条件判断附件数量
        public string GetBlackLimitFunction()
        {
            try
            {
                // Returns the raw setting, or "" after logging a read failure; the caller decides
                // what the value means.
                return getConfigFile.GetAppSettingsKeyValue("hasBlackLimitFunction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否有黑名单限制功能（示例平台）配置发生错误：" + ex.Message, ex);
                return "";
            }
        }
        #endregion
        #region  仅半定制/资审阶段/只投商务标（isOnlyBidBusicss  01是）
        public bool GetIsOnlyBidBusicss()
        {
            try
            {
                // Lower-cased before comparing, so only "01" is true. A failure, including ToLower
                // on a null value, is logged and gives false.
                return getConfigFile.GetAppSettingsKeyValue("isOnlyBidBusicss").ToLower() == "01";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取示例客户资审阶段只投商务标配置发生错误：" + ex.Message, ex);
                return false;
            }
        }
        #endregion

        #region 标包是否需要购买招标文件（以及相关功能默认开关01开启，其他关闭）
        public string GetHasBuyBidingDocument()
        {
            // Returns the raw setting without a try/catch, so read errors reach the caller.
            return getConfigFile.GetAppSettingsKeyValue("hasBuyBidingDocument");
        }
        #endregion

        /// <summary>
        /// 获取外部工具名称
        /// </summary>
        /// <returns></returns>
        public string GetHNToolName()
        {
            // Raw value, with no default and no error handling.
            return getConfigFile.GetAppSettingsKeyValue("hnToolName");
        }
        /// <summary>
        /// 获取外部工具url
        /// </summary>
        /// <returns></returns>
        public string GetHNToolUrl()
        {
            // Raw value, read the same way as the tool name.
            return getConfigFile.GetAppSettingsKeyValue("hnToolUrl");
        }

        /// <summary>
        /// 展示非投
        /// </summary>
        /// <returns></returns>
        internal bool GetAppSettingIsShowNotShow()
        {
            string isShowNotShow = getConfigFile.GetAppSettingsKeyValue("IsShowNotShow");
            // This comparison is case-sensitive and exact, unlike the ToLower-based getters above;
            // " 01" or "1" gives false.
            if (isShowNotShow == "01")
            {
                return true;
            }
            return false;
        }
        //hasTopTip
        internal bool GetAppSettinghasTopTip()
        {
            string hasTopTip = getConfigFile.GetAppSettingsKeyValue("hasTopTip");
            // Same exact "01" test as GetAppSettingIsShowNotShow.
            if (hasTopTip == "01")
            {
                return true;
            }
            return false;
        }

        internal bool GetIsShowInvolvedPack()
        {
            string isShowInvolvedPack = getConfigFile.GetAppSettingsKeyValue("isShowInvolvedPack");
            // Exact "01" test; any other value, or an empty one, gives false.
            if (isShowInvolvedPack == "01")
            {
                return true;
            }
            return false;
        }

        internal bool GetIsNotAutoDownloadBiddingDocument()
        {
            string IsAutoDownloadBiddingDocument = getConfigFile.GetAppSettingsKeyValue("isNotAutoDownloadBiddingDocument");
            // Returns true when isNotAutoDownloadBiddingDocument is "01", regardless of the local
            // variable's name.
            if (IsAutoDownloadBiddingDocument == "01")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否有选择意向标段的功能
        /// </summary>
        /// <returns></returns>
        public string GetIsHasSelectIntendedBidSection()
        {
            try
            {
                // Raw string; "" after a logged failure.
                return getConfigFile.GetAppSettingsKeyValue("isHasSelectIntendedBidSection");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否有选择意向标段的功能发生错误：" + ex.Message, ex);
                return "";
            }
        }/// <summary>
         /// 是否需要资格预审时投标界面应用对应的文案提示功能
         /// </summary>
         /// <returns></returns>
        public string GetIsNeedShowQualificationStageCopywritingFunction()
        {
            try
            {
                // Raw string; "" after a logged failure.
                return getConfigFile.GetAppSettingsKeyValue("needShowQualificationStageCopywritingFunction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否需要资格预审时投标界面应用对应的文案提示功能配置发生错误", ex);
                return "";
            }
        }
        /// <summary>
        /// 是否需要导出打印版的文件带水印功能
        /// </summary>
        /// <returns></returns>
        public string GetIsNeedPrintedVersionWithWaterMarkFunction()
        {
            try
            {
                // Raw string; "" after a logged failure.
                return getConfigFile.GetAppSettingsKeyValue("isNeedPrintedVersionWithWaterMarkFunction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("是否需要导出打印版的文件带水印功能配置发生错误", ex);
                return "";
            }
        }
    }
}
