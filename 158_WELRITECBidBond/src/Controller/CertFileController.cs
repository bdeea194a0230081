/*
 * Checks a chosen attachment file against a size limit in megabytes, read from the certFileMaxSize
 * app setting. The single instance is created lazily under a lock and keeps no state.
 */
namespace WELRITEC.BidBond.Controller
{
    using Comm.Library.Log;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BidBond.Common;
    using WELRITEC.BidBond.View;
    using System;
    using System.Configuration;
    using System.IO;
    using System.Web;

    /// <summary>
    /// 凭证控制器
    /// </summary>
    internal class CertFileController
    {
        private static readonly object _obj = new object();

        private static CertFileController instance = null;

        /// <summary>
        /// 获取唯一实例对象
        /// </summary>
        public static CertFileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new CertFileController();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private CertFileController()
        {
        }

        /// <summary>
        /// 验证文件是否超过最大大小
        /// </summary>
        internal bool ValidCert(string fileName, ref string message)
        {
            // Returns true when the file is within the limit or no limit applies. Otherwise it
            // returns false, and message is set only for the over-size case.
            try
            {
                string maxSize = ConfigurationManager.AppSettings.Get("certFileMaxSize");
                long downLoadMaxSize = -1;
                // If the setting is missing or not a whole number, TryParse fails and the file is
                // accepted without any size check.
                if (long.TryParse(maxSize, out downLoadMaxSize))
                {
                    FileInfo fileInfo = new FileInfo(fileName);
                    // Integer division truncates, so a 10.9 MB file counts as 10 and passes a
                    // limit of 10. With that limit, only files of 11 MB or more are rejected.
                    long sizeLong = fileInfo.Length / 1024 / 1024;
                    if (downLoadMaxSize < sizeLong)
                    {
                        message = "文件大小不能超过" + maxSize + "M";
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // A missing file makes FileInfo.Length throw, which lands here and returns false
                // with message unchanged.
                LogHelper.WriteLog("保证金-验证导入附件失败", ex);
            }
            return false;
        }
    }
}
