/*
 * Holds shared state for the bid-win notice module. A lazily created singleton reads feature
 * switches from a config file beside the assembly, while static members expose the plugin host,
 * membership, bulletin type map and a cached language helper. The private constructor builds the
 * config reader, so the feature checks can only be reached through Instance. Each check logs read
 * errors and returns a "feature off" value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using WELRITEC.FrmMessageBox;
using WELRITEC.BidWinNoticeService;
using WELRITEC.CommonMessage;
using WELRITEC.AppFrame;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.ProjectDetailsPlugin;
using System.IO;
using WELRITEC.Internationalized;
using WELRITEC.BidWinNotice;
using Comm.Library.Log;

namespace WELRITEC.BidWinNotice.Common
{
    public class Consts
    {
        public enum BiddingType
        {
            Tender=0,
            Purchase=1
        }

        public enum ProjectCountInfoTip
        {
            TodayOpening,//今日开标
            MyInvite,//我的邀标
            OnProcess,//进行中
            MyMessage//我的消息
        }

        /// <summary>
        /// Lock object used only while the singleton is first created.
        /// </summary>
        private static readonly object _obj = new object();
        private GetConfigFile getConfigFile;
        public static ISmartPluginContainer Host { get; set; }
        public static IMemberShip MeberShip

        {

            // Each read calls Membership.GetIMemberShip again; nothing is stored in this class.
            get { return Membership.Membership.GetIMemberShip(); }

        }

        private static Consts instance = null;
        public static Consts Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists; the inner test stops two
                // threads that both saw null from each building an instance.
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
        /// Starts as "00", which HasBidWinningServiceFeeFunction treats as off; each successful
        /// read overwrites it with the raw config value.
        /// </summary>
        public string hasBidWinningServiceFee = "00";

        private Consts()
        {
            NewConfigFileClass();
        }


        /// <summary>
        /// 创建配置文件实例
        /// </summary>
        public void NewConfigFileClass()
        {
            // The file sits in a Config folder under the assembly's directory, e.g. an assembly in
            // C:\App\Plugins reads C:\App\Plugins\Config\WELRITEC.BidWinNotice.config. Calling
            // this again replaces the reader.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\WELRITEC.BidWinNotice.config"));
        }
        /// <summary>
        /// 检测是否有中标服务费功能
        /// </summary>
        /// <returns>true：有  false：无</returns>
        public bool HasBidWinningServiceFeeFunction()
        {
            try
            {
                hasBidWinningServiceFee = getConfigFile.GetAppSettingsKeyValue("HasBidWinningServiceFeeFunction");
                // Null, empty or "00" mean off; any other value, e.g. "01", returns true.
                if (string.IsNullOrEmpty(hasBidWinningServiceFee))
                {
                    return false;
                }
                if (hasBidWinningServiceFee == "00")
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取中标服务费配置发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// Static, so it is shared by all callers; a failed read returns an empty string but leaves
        /// this field at its previous value.
        /// </summary>
        public static string hasBidWinNoticeExport = "";

        /// <summary>
        /// 检测是否有中标通知书功能
        /// </summary>
        /// <returns></returns>
        public string HasBidWinNoticeExportFunction()
        {
            try
            {
                hasBidWinNoticeExport = getConfigFile.GetAppSettingsKeyValue("BidWinNoticeExport");
                return hasBidWinNoticeExport;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否有中标通知书导出文件功能的配置发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 检测是否有中标服务费发票下载功能
        /// </summary>
        /// <returns></returns>
        public string HasBidWinningServiceFeeDownLoadInvoiceFunction()
        {
            try
            {
                // Returns the raw setting for the caller to interpret, or an empty string if
                // reading fails.
                return getConfigFile.GetAppSettingsKeyValue("HasBidFeeDownLoadInvoiceFunction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取中标服务费发票下载功能的配置发生错误", ex);
                return "";
            }
        }

        public static Dictionary<string, string> DicBulletinType { get; set; }

        static LangHelper langHelper;

        public static LangHelper GetLangHelperInstance()
        {
            string language = SettingConfig.SystemConfigManager().GetLanguage();
            // Created on first call and reused for every later call.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BidWinNotice");
            return langHelper;
        }


    }
}
