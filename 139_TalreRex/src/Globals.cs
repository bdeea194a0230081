using Pridevio.Utils.NLog;

namespace TalreRex
{
    /// <summary>
    /// 签章辅助控件的全局对象：日志，业务平台（项目授权、统计）接口的根地址
    /// </summary>
    internal class Globals
    {
        internal static NLogger logger = NLogger.GetInstance();

        /// <summary>
        /// 业务平台接口的根地址：设置 PriveDor.HostName 所指的服务器（这里是本机）下的 /utcbpc/
        /// </summary>
        internal static string UtcBpcApiUrl
        {
            get { return global::PriveDor.PriveDor.Default.HostName + "/utcbpc/"; }
        }
    }
}
