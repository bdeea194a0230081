/*
 * Holds the module's shared settings: a static plugin host, the current membership, and fixed
 * codes for the kinds of notices. It also reads feature switches from a config file that sits
 * beside the assembly. Static members can be used at once. The switch readers are instance
 * methods, so they go through the lazily built singleton, whose constructor creates the config
 * reader. Each reader catches any exception, logs it and returns a default, so a bad or missing
 * config file never reaches the caller as an exception. The language helper is a separate static,
 * built on first request and then reused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.GetProjectConfigFile;
using Comm.Library.Log;
namespace WELRITEC.WinCandidatePublic.Common
{
    public class Consts
    {
        /// <summary>
        /// Set by the constructor through NewConfigFileClass and read by every Has* method. Because
        /// NewConfigFileClass is public, calling it again replaces the reader for all later reads.
        /// </summary>
        private GetConfigFile getConfigFile;
        #region 参数属性

        /// <summary>
        /// APP容器
        /// </summary>
        public static ISmartPluginContainer Host { get; set; }

        /// <summary>
        /// 获取IMemberShip
        /// </summary>
        public static IMemberShip MeberShip
        {
            // Nothing is cached here: each read asks Membership again. The controllers test this
            // for null before building a request, and read it again for the account name and
            // token.
            get { return Membership.Membership.GetIMemberShip(); }
        }

        /// <summary>
        /// 文件分类
        /// </summary>
        public static Dictionary<string, string> DicBulletinType { get; set; }
        /// <summary>
        /// 项目类型：项目候选人
        /// </summary>
        public static string WinTypeCndidate
        {
            // The notice-kind codes are getter-only properties returning fixed two-digit strings,
            // "00" through "04", so unlike the static fields further down they cannot be
            // reassigned.
            get { return "00"; }
        }
        /// <summary>
        /// 项目类型：中标结果
        /// </summary>
        public static string WinTypeBidResult
        {
            get { return "01"; }
        }
        /// <summary>
        /// 项目类型：中标通知书
        /// </summary>
        public static string WinTypeNotice
        {
            get { return "02"; }
        }
        /// <summary>
        /// 项目类型：结果通知书
        /// </summary>
        public static string WinTypeBidResultNotice
        {
            get { return "03"; }
        }
        /// <summary>
        /// 项目类型：缴费通知书
        /// </summary>
        public static string WinTypeDepositNotice
        {
            get { return "04"; }
        }
        /// <summary>
        /// 招标文件类型
        /// </summary>
        public enum BiddingType
        {
            /// <summary>
            /// 招标
            /// </summary>
            Tender = 0,
            /// <summary>
            /// 采购
            /// </summary>
            Purchase = 1
        }

        /// <summary>
        /// 首页数据提醒类型
        /// </summary>
        public enum ProjectCountInfoTip
        {
            /// <summary>
            /// 今日开标
            /// </summary>
            TodayOpening=0,
            /// <summary>
            /// 本已邀请
            /// </summary>
            MyInvite=1,
            /// <summary>
            /// 正在进行
            /// </summary>
            OnProcess=2,
            /// <summary>
            /// 我的消息
            /// </summary>
            MyMessage=3
        }

        /// <summary>
        /// These public static strings start empty and nothing in this class assigns them. The
        /// instance methods below read the config file directly rather than going through these
        /// fields.
        /// </summary>
        public static string hasWinCandidatePublicExportFunction = "";

        public static string hasWinBidResultPublicExportFunction = "";

        public static string hasBidWinNoticeExport = "";

        #endregion



        #region 单例模式
        /// <summary>
        /// Gives the single instance. Building it is what creates the config reader, so every Has*
        /// call must go through this property.
        /// </summary>
        public static Consts Instance
        {
            get
            {
                // The null check is repeated inside the lock, so concurrent first calls build
                // one instance and read the config once.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new Consts();
                    }
                }
                return instance;
            }

        }
        /// <summary>
        /// Lock target for the first-time construction in Instance. It is separate from the
        /// instance field because that field is null until the first build.
        /// </summary>
        private static readonly object _obj = new object();
        private static Consts instance = null;

        /// <summary>
        /// Private, so the only way to get an object is through Instance. The config reader exists
        /// as soon as the instance does.
        /// </summary>
        private Consts()
        {
            NewConfigFileClass();
        }
        /// <summary>
        /// 新建一个配置文件类
        /// </summary>
        public void NewConfigFileClass()
        {
            // Resolves the config path relative to the folder holding this assembly's file, not
            // the working directory. For an assembly at D:\app\bin\x.dll this gives
            // D:\app\bin\Config\WELRITEC.WinCandidatePublic.config.
            getConfigFile = new GetConfigFile(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(GetType().Assembly.Location), "Config\\WELRITEC.WinCandidatePublic.config"));
        }
        #endregion

        /// <summary>
        /// 读取是否有中标候选人公示导出
        /// </summary>
        /// <returns></returns>
        public string HasWinCandidatePublicExportFunction()
        {
            // Returns the raw setting text with no parsing. On any exception the error is logged
            // and an empty string comes back, the same value a caller sees for an empty setting.
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("WinCandidatePublicExport");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有中标候选人公示导出文件功能的配置发生错误", e);
                return "";
            }
        }

        /// <summary>
        /// 读取是否有中标结果公示导出
        /// </summary>
        /// <returns></returns>
        public string HasWinBidResultPublicExportFunction()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("WinBidResultPublicExport");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有中标结果公示导出文件功能的配置发生错误", e);
                return "";
            }
        }

        /// <summary>
        /// 读取是否有中标通知书导出
        /// </summary>
        /// <returns></returns>
        public string HasBidWinNoticeExportFunction()
        {
            try
            {
                // Key is "BidWinNoticeExport". The switch readers use key names that do not always
                // match their method names.
                return getConfigFile.GetAppSettingsKeyValue("BidWinNoticeExport");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有中标通知书导出文件功能的配置发生错误", e);
                return "";
            }
        }

        /// <summary>
        /// 结果通知 导出
        /// </summary>
        /// <returns></returns>
        public string HasBidResultNotificationExportFunction()
        {
            try
            {
                // Reads the key "BidResultNotification", not a key named after the method.
                return getConfigFile.GetAppSettingsKeyValue("BidResultNotification");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有结果通知书导出文件功能的配置发生错误", e);
                return "";
            }
        }
        /// <summary>
        /// 读取是否有附件导出
        /// </summary>
        /// <returns></returns>
        public string HasAttachmentsExportFunction()
        {
            try
            {
                // This key keeps the lower-case "has" prefix, as do "hasWinCandidatePublicClarify"
                // and "hasIsPayNotice" further down.
                return getConfigFile.GetAppSettingsKeyValue("hasAttachmentsExportFunction");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有附件导出功能的配置发生错误", e);
                return "";
            }
        }

        /// <summary>
        /// 读取导出是否显示异议
        /// </summary>
        /// <returns></returns>
        public bool HasWinCandidatePublicClarify()
        {
            try
            {
                // The only switch parsed to bool. The comparison ignores case, so "TRUE" and
                // "True" both count as true.
                string ReadExcuteResult = getConfigFile.GetAppSettingsKeyValue("hasWinCandidatePublicClarify");
                // Null or empty also gives true, so an absent setting turns the feature on. For
                // example, "" gives true, "True" gives true, "false" gives false and "yes" gives
                // false.
                if (string.IsNullOrEmpty(ReadExcuteResult) || ReadExcuteResult.ToLower() == "true")
                { return true; }
                else
                { return false; }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有附件导出功能的配置发生错误", e);
                // On a read error it also returns true, the same default as a missing value.
                return true;
            }
        }


        public string HasIsNoticeSeparate()
        {
            try
            {
                // Like the other string readers, an empty string here means either an empty
                // setting or a logged read error.
                return getConfigFile.GetAppSettingsKeyValue("IsNoticeSeparate");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取中标通知书和结果通知书是否分开功能的配置发生错误", e);
                return "";
            }
        }

        /// <summary>
        /// 读取导出是否连带附件
        /// </summary>
        /// <returns></returns>
        public string HasIsExportCarryAttachment()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("IsExportCarryAttachment");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取导出是否连带附件的配置发生错误", e);
                return "";
            }
        }
        /// <summary>
        /// 读取中标通知书带风险提示
        /// </summary>
        /// <returns></returns>
        public string HasIsWinTypeNoticeRiskWarning()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("IsWinTypeNoticeRiskWarning");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("中标通知书是否带风险提示的配置发生错误", e);
                return "";
            }
        }

        /// <summary>
        /// 读取导出是否显示缴费通知书
        /// </summary>
        /// <returns></returns>
        public string HasIsPayNotice()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("hasIsPayNotice");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取导出是否显示缴费通知书的配置发生错误", e);
                return "";
            }
        }

        #region 多语言
        /// <summary>
        /// 语言
        /// </summary>
        private static LangHelper langHelper;

        /// <summary>
        /// Each call queries the configured language. The helper itself is created only while the
        /// field is null, with the resource name "WELRITEC.BiddingInfo", and the same object is
        /// returned afterwards.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            string lan = SettingConfig.SystemConfigManager().GetLanguage();
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.BiddingInfo");
            return langHelper;
        }
        #endregion
    }
}
