using System.Net;

namespace Comm.Net.Base
{
    /// <summary>
    /// 网络代理：设置处（SettingConfig）写在这里，请求处（HttpWebRequestUtils、HttpWebRequestV2、
    /// FileTransfer）读 Comm.Library.FileTransfer.Proxy，两处是同一个值
    /// </summary>
    public class Proxy
    {
        public static IWebProxy WebProxy
        {
            get { return Comm.Library.FileTransfer.Proxy.WebProxy; }
            set { Comm.Library.FileTransfer.Proxy.WebProxy = value; }
        }
    }
}
