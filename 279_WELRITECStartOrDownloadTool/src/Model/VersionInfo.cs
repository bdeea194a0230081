/*
 * Holds the update details read from the service's versionInfo data; NewVersion names the download
 * subfolder and DownUrl is the installer address that DownloadTool fetches.
 */
namespace WELRITEC.StartOrDownloadTool.Model
{
    #region 投标管家工具对象
    /// <summary>
    /// 投标管家工具对象
    /// </summary>
    public class VersionInfo
    {
        public string NewVersion
        {
            get;
            set;
        }

        public string DownUrl
        {
            get;
            set;
        }

        public string Describe
        {
            get;
            set;
        }

        /// <summary>
        /// 要求系统支持的最低版本
        /// </summary>
        public string ReqSysVer
        {
            get;
            set;
        }

    }
    #endregion
}
