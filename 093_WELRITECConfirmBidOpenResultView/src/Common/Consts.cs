using System;
using System.IO;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.PDFSignModels;

namespace WELRITEC.ConfirmBidOpenResult.Common
{
    /// <summary>
    /// 开标结果确认模块的常量与配置（Config\WELRITEC.ConfirmBidOpenResult.config，本程序集旁）
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 工具栏按钮：数字证书签章、二维码签章、撤销签章、提交、退出
        /// </summary>
        public enum ButtonType
        {
            CASign,
            QRSign,
            CancelSign,
            Submit,
            Exit
        }

        private static readonly object _obj = new object();
        private static Consts instance = null;
        private static LangHelper langHelper;
        private readonly GetConfigFile getConfigFile;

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

        private Consts()
        {
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\WELRITEC.ConfirmBidOpenResult.config"));
        }

        public static IMemberShip MeberShip
        {
            get { return Membership.Membership.GetIMemberShip(); }
        }

        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.ConfirmBidOpenResult");
            return langHelper;
        }

        /// <summary>
        /// 倒计时的提示文字
        /// </summary>
        public string CountDownTimeTip
        {
            get { return getConfigFile.GetAppSettingsKeyValue("CountDownTimeTip"); }
        }

        /// <summary>
        /// 是否有确认倒计时（CountDownTimeFuction 为 01）
        /// </summary>
        public bool CountDownTimeFuction()
        {
            return getConfigFile.GetAppSettingsKeyValue("CountDownTimeFuction") == "01";
        }

        /// <summary>
        /// 开标结果的确认方式（needSign，NeedSignType 的值）
        /// </summary>
        public NeedSignType GetNeedSign()
        {
            return ReadNeedSign("needSign");
        }

        /// <summary>
        /// 远程开标中（带聊天）确认开标结果的方式（chatNeedSign，NeedSignType 的值）
        /// </summary>
        public NeedSignType FrmBidResultComfirmWithChatGetNeedSign()
        {
            return ReadNeedSign("chatNeedSign");
        }

        private NeedSignType ReadNeedSign(string key)
        {
            NeedSignType needSign = NeedSignType.NeedSign;
            try
            {
                needSign = (NeedSignType)Convert.ToInt32(getConfigFile.GetAppSettingsKeyValue(key));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("开标结果确认-获取签章方式失败", ex);
            }
            return needSign;
        }

        /// <summary>
        /// 下载开标结果文件（访问令牌加在下载地址后）
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath, string accessToken)
        {
            return FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl + "&accessToken=" + accessToken,
                SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount(), SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes());
        }
    }
}
