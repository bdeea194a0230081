/*
 * Holds the plug-in's shared settings and helpers. They are reached through a lazily created
 * singleton, whose constructor loads the plug-in config file into the static getConfigFile that
 * GetMessageTip and IsNeedNotPayeeInformation read. Static members give access to the plug-in
 * host, the current membership, and a shared language helper. GetDownloadFileInf adds the access
 * token to a URL and uses the system's transfer settings to create a download object.
 */
namespace WELRITEC.PlatformTransactionServiceFee.Common
{
    using WELRITEC.BaseLibrary;
    using WELRITEC.Membership;
    using WELRITEC.ProjectService.Model;
    using WELRITEC.GetProjectConfigFile;
    using Comm.Library.Log;
    using System;
    using System.IO;
    using WELRITEC.FormBase;
    using WELRITEC.Internationalized;
    using WELRITEC.AppFrame;
    using Comm.Library.FileTransferV3;

    /// <summary>
    /// 系统公共类
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Lock object for the double-checked creation in Instance, so two threads that both see a
        /// null instance cannot each build one.
        /// </summary>
        private static readonly object _obj = new object();
        private static Consts instance = null;
        /// <summary>
        /// Created on the first call to GetLangHelperInstance and then shared by every later
        /// caller.
        /// </summary>
        private static LangHelper langHelper;

        /// <summary>
        /// 是否不需要填写收款人信息
        /// </summary>
        public bool IsNeedNotPayee = false;
        /// <summary>
        /// 是否启用消息提示配置文件对象
        /// </summary>
        public static GetConfigFile getConfigFile;

        /// <summary>
        /// 操作发票
        /// </summary>
        public enum OperationInvoice
        {
            /// <summary>
            /// 下载
            /// </summary>
            DownLoad = 0,

            /// <summary>
            /// 查看
            /// </summary>
            Watch = 1
        }

        /// <summary>
        /// 操作发票菜单
        /// </summary>
        public enum OperationMethod
        {
            /// <summary>
            /// 支付
            /// </summary>
            Pay = 0,

            /// <summary>
            /// 查看
            /// </summary>
            Watch = 1
        }

        /// <summary>
        /// 平台交易服务费状态
        /// </summary>
        public enum PayStatus
        {
            /// <summary>
            /// 未支付
            /// </summary>
            UnPaid = 0,

            /// <summary>
            /// 已支付
            /// </summary>
            Paid = 1,

            /// <summary>
            /// 免费
            /// </summary>
            Free = 2
        };

        /// <summary>
        /// 服务中标支付类型
        /// </summary>
        public  enum BidWinServicePayType
        {
            /// <summary>
            /// 在线支付
            /// </summary>
            GHOnline = 0,
        };


        /// <summary>
        /// 插件宿主
        /// </summary>
        public static WELRITEC.AppFrame.ISmartPluginContainer Host
        {
            get;
            set;
        }

        /// <summary>
        /// Calls Membership.GetIMemberShip() on every read and keeps nothing, so callers test it
        /// for null before each use.
        /// </summary>
        public static IMemberShip MeberShip
        {
            get { return Membership.GetIMemberShip(); }
        }

        public TenderProjectPacks _tenderProjectPacks
        {
            get;
            set;
        }

        public static LangHelper GetLangHelperInstance()
        {
            // The language read here is not passed on; the helper is always built with the fixed
            // plug-in name.
            string language = SettingConfig.SystemConfigManager().GetLanguage();
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.PlatformTransactionServiceFee");
            return langHelper;
        }

        /// <summary>
        /// The first read builds the instance, and building it is what loads getConfigFile; the
        /// outer null check skips the lock once the instance exists.
        /// </summary>
        public static Consts Instance
        {
            get
            {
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
        /// Private, so the only way to get an instance, and so to load the config, is through
        /// Instance.
        /// </summary>
        private Consts()
        {
            NewConfigFileClass();
        }

        public void NewConfigFileClass()
        {
            // The config is read from a Config subfolder next to the assembly: for an assembly in
            // folder D, the file is D\Config\platformTransactionServiceFee.config.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\platformTransactionServiceFee.config"));

        }

        /// <summary>
        /// 获取消息提示配置内容
        /// </summary>
        /// <returns></returns>
        public bool GetMessageTip()
        {
            // A missing or empty value gives false.
            string msgTip = getConfigFile.GetAppSettingsKeyValue("PlatformTransactionServiceFee");
            if (!string.IsNullOrEmpty(msgTip))
            {
                // Lower-cases the value and then compares it, so "True" and "TRUE" give true, and
                // any other text such as "yes" or "1" gives false.
                return string.Equals("true", msgTip.ToLower());
            }
            return false;
        }
        /// <summary>
        /// 是否需要填写收款人信息
        /// </summary>
        /// <returns></returns>
        public bool IsNeedNotPayeeInformation()
        {
            bool isNeedNotFlag = false;
            try
            {
                string isNeedNotPayee = getConfigFile.GetAppSettingsKeyValue("NeedNotPayeeInformation");
                // Compares ignoring case; if the lookup returns null, this call throws and the
                // catch path below sets false.
                isNeedNotFlag = isNeedNotPayee.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                IsNeedNotPayee = isNeedNotFlag;
                return isNeedNotFlag;
            }
            catch (Exception ex)
            {
                // On any failure the IsNeedNotPayee field is also reset to false, so the field and
                // the return value always agree.
                LogHelper.WriteLog("读取是否需要收款人信息配置发生错误：" + ex.Message, ex);
                IsNeedNotPayee = false;
                return false;
            }
        }

        /// <summary>
        /// 获取下载文件信息
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="savePath"></param>
        /// <returns></returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath,string accessToken)
        {
            IDownloadFile downloadFile = null;

            //Main 线程最大线程数量
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            //上传最大重试次数
            int uploadExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

            // The token is joined with "&", so it becomes a separate query parameter only when
            // downloadUrl already contains a "?" query part.
            downloadUrl = downloadUrl + "&accessToken=" + accessToken;

            // The thread count and retry count come from system settings on each call, so a change
            // in settings applies to the next download object created.
            downloadFile = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl,
               maxThreadCount,
               uploadExceptionRetryTimes);


            return downloadFile;
        }
    }
}
