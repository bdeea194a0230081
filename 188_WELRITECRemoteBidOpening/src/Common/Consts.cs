/*
 * Holds application-wide settings and labels for remote bid opening: a lazily created singleton
 * that reads the module's config file, fixed Chinese display strings and status codes, and static
 * access to membership, language and the current tender. StartPath must be assigned before
 * Instance is first read, because the constructor opens the file found through ConfigFilePath. The
 * instance getters each read one app setting. When reading throws, they log the error and return
 * an empty string, so callers see a failure the same way as an unset value.
 */
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.Controller;
using System;
using System.IO;

namespace WELRITEC.RemoteBidOpening.Common
{
    public class Consts
    {


        #region 基本信息
        /// <summary>
        /// Opened once in the constructor and shared by every setting getter below.
        /// </summary>
        public GetConfigFile getConfigFile;



        /// <summary>
        /// Lock used only while creating the singleton, so concurrent first calls to Instance end
        /// up with one object.
        /// </summary>
        private static readonly object obj = new object();
        private static Consts instance = null;
        /// <summary>
        /// Created on the first GetLangHelperInstance call and reused afterwards.
        /// </summary>
        private static LangHelper langHelper;


        //不允许其他类用New创建实例
        private Consts() {
            // Throws if StartPath is unset, since Path.GetDirectoryName then yields null and
            // Path.Combine rejects a null path.
            getConfigFile = new GetConfigFile(ConfigFilePath);
        }

        public static string TimeCategorySplitString { get { return "开"; } }
        public static string OpenBidStr { get { return "开标"; } }
        public static string WatchOpeningResultStr { get { return "查看开标结果"; } }
        public static string ConfirmOpeningResultStr { get { return "确认开标结果"; } }
        public static string HasOpenedStr { get { return "已开标"; } }
        public static string OpeningInProcessStr { get { return "开标中"; } }
        public static string NotOpenStr { get { return "未开标"; } }
        public static string OpenPriceStr { get { return "开价格标"; } }
        public static string OpenTechStr { get { return "开商务技术标"; } }
        public static string NotJoinOpeningStr { get { return "未参与开标"; } }
        public static string FinishDecodeStr { get { return "完成解密"; } }
        public static string View { get { return "查看"; } }
        /// <summary>
        /// Status codes; "01" is the value CategoryController compares OpeningStatus and
        /// TechnicalOpeningStatus against to decide whether a row has opened.
        /// </summary>
        public static string HasOpened { get { return "01"; } }//已开标
        public static string OpeningInProcess { get { return "02"; } }//开标中    

        /// <summary>
        /// Fetched from Membership on every access; nothing is cached here.
        /// </summary>
        public static IMemberShip MemerShip { get { return Membership.Membership.GetIMemberShip(); } }
        public static TenderProjectPacks tenderProjectPacks { get; set; }
        /// <summary>
        /// For example, StartPath "C:\App\tool.exe" gives
        /// "C:\App\Config\WELRITEC.RemoteBidOpening.config". The last segment of StartPath is
        /// always dropped.
        /// </summary>
        public static string ConfigFilePath { get { return Path.Combine(Path.GetDirectoryName(StartPath), "Config\\WELRITEC.RemoteBidOpening.config"); } }
        /// <summary>
        /// True only when the hasPublicSing setting is exactly "01"; CategoryController sends this
        /// as isPublicBid "01" or "00".
        /// </summary>
        public bool HasPublicSing { get {
                return Instance.getConfigFile.GetAppSettingsKeyValue("hasPublicSing")== "01" ;            
            } }
        public static string StartPath { get; set; }

        #endregion

        #region 获取单例
        public static Consts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        // Checked again inside the lock so a thread that waited does not replace
                        // an instance another thread has just created.
                        if (instance == null)
                        {
                            instance = new Consts();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
            {
                langHelper = new LangHelper("WELRITEC.RemoteBidOpening");
            }
            return langHelper;
        }

        public static string language
        {
            // Read from the system config on every access rather than stored.
            get { return SettingConfig.SystemConfigManager().GetLanguage(); }
        }
        /// <summary>
        /// Raw value of confirmBidOpenResultType; empty string when reading fails.
        /// </summary>
        public string ApplyConfirmFormType() {
            try
            {               
                return getConfigFile.GetAppSettingsKeyValue("confirmBidOpenResultType");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取应用确认开标结果窗体配置发生错误", ex);
                return "";
            }
        }
        /// <summary>
        /// Raw value of isParticipationDecode; empty string when reading fails.
        /// </summary>
        public string IsParticipationDecode()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("isParticipationDecode");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取无CA是否参与解密配置发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// Raw value of IsBidOpeningLookResult; a read failure is logged and returned as an empty
        /// string.
        /// </summary>
        public string HasIsBidOpeningLookResult()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("IsBidOpeningLookResult");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("一步开标是否支持确认开标结果", ex);
                return "";
            }
        }
        /// <summary>
        /// Raw value of IsShowOpeningDecryptionTime; a read failure is logged and returned as an
        /// empty string.
        /// </summary>
        public string HasIsShowOpeningDecryptionTime()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("IsShowOpeningDecryptionTime");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("是否显示完成解密时间", ex);
                return "";
            }
        }
        /// <summary>
        /// Address of the web opening hall; empty when none is configured.
        /// </summary>
        public string GetOpeningAddress()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("openingAddress");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取开标大厅地址配置发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// The row whose opening hall was started last.
        /// </summary>
        public View.Controls.CtrlOpenItem OpenItem { get; set; }
    }
}
