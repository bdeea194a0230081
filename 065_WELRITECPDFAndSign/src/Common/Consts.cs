using Comm.Library.FileTransferV3;
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;
using WELRITEC.Membership;

namespace WELRITEC.PDFAndSign.Common
{
    /// <summary>
    /// 公共变量
    /// </summary>
    public class Consts
    {
        private static readonly object _obj = new object();
        private static Consts instance = null;
        private static LangHelper langHelper;

        public static Consts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new Consts();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 当前登录的会员
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                return WELRITEC.Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 获取多语言帮助工具（资源名WELRITEC.PDFAndSign，创建一次后重用）
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.PDFAndSign");
            return langHelper;
        }

        /// <summary>
        /// 文件下载对象：地址后加accessToken，线程数和重试次数取配置
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath, string accessToken)
        {
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int fileTransferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            downloadUrl = downloadUrl + "&accessToken=" + accessToken;
            return FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxFileTransferThreadCount, fileTransferExceptionRetryTimes);
        }
    }
}
