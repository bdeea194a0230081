/*
 * Keeps process-wide connectivity flags and a cached host name, and offers two ways to test
 * connectivity. CheckNetwork first asks WinINet whether the machine reports a connection. It then
 * pings the host taken from a configured URL and returns true only when that ping succeeds,
 * without touching the shared flags. CheckNetworkAgain instead fetches XML through UTChkUpdate and
 * writes both GlobalVars flags from that result. GetUtcHost reads the host from an INI value and
 * caches it in GlobalVars.
 */
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using PriveDor.Utils;
using Pridevio.Utils;
using Pridevio.Utils.NLog;


namespace FenraLio
{    
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class GlobalVars
    {
        /// <summary>
        /// 是否连接网络
        /// </summary>
        public static bool IsConnectNetwork { get; set; }

        /// <summary>
        /// 是否连接UTC服务器
        /// </summary>
        public static bool IsConnectUtcServer { get; set; }

        /// <summary>
        /// UTC的主机
        /// </summary>
        public static string UTCHost { get; set; }
    }
    public class Commons
    {
        private static NLogger logger = NLogger.GetInstance();

      /// <summary>
        /// 获取UTC服务器主机
        /// </summary>
        /// <returns></returns>
        public static string GetUtcHost()
        {
            // A null or empty cached value triggers the read, so if the INI lookup yields nothing,
            // the next call reads it again.
            if (string.IsNullOrEmpty(GlobalVars.UTCHost))
            {
                GlobalVars.UTCHost = UTCFn.ReadUtcekaciIniValue("UTCHOST", "hostName");
            }
            return GlobalVars.UTCHost;
        }

        /// <summary>
        ///  获取百度地址主机
        /// </summary>
        /// <returns></returns>
        public static string GetOtherHost()
        {
            // This setting holds a full URL rather than a bare host; CheckNetwork strips it down
            // to the host part before pinging.
            return PriveDor.PriveDor.Default.BaiDuHostName;
        }

        /// <summary>
        /// 再次判断网络是否连通
        /// </summary>
        /// <param name="OutStr"></param>
        /// <returns></returns>
        public static bool CheckNetworkAgain(out string OutStr)
        {
            UTChkUpdate updateHelper = new UTChkUpdate();
            try
            {
                // Any non-empty response counts as connected; the content is not parsed here and
                // is handed back through OutStr.
                OutStr = updateHelper.GetPRIDEVIO3WHostXmlContents();
                if (string.IsNullOrEmpty(OutStr))
                {
                    GlobalVars.IsConnectUtcServer = false;
                    GlobalVars.IsConnectNetwork = false;
                    return false;
                }
                // Both flags are set together on every path, always to the same value.
                GlobalVars.IsConnectUtcServer = true;
                GlobalVars.IsConnectNetwork = true;
                return true;
            }
            catch (Exception ex)
            {
                // OutStr must be assigned on every path; on failure it is empty rather than null.
                OutStr = string.Empty;
                logger.Error(ex.ToString());
                GlobalVars.IsConnectUtcServer = false;
                GlobalVars.IsConnectNetwork = false;
                return false;
            }
        }

        /// <summary>
        /// 判断网络是否连通
        /// </summary>
        /// <returns></returns>
        public static bool CheckNetwork()
        {
            bool IsConnectUtcServer = false;
            bool IsConnectNetwork = false;

            try
            {
                // When WinINet reports no connection, the ping is skipped and the result stays
                // false without any network traffic.
                IsConnectNetwork = CheckLocalConnectionStatus();
                if (IsConnectNetwork)
                {
                    string hostname = GetOtherHost();
                    if (!string.IsNullOrEmpty(hostname))
                    {
                        using (Ping ping = new Ping())
                        {
                            // new Uri requires an absolute URL; a relative or malformed setting
                            // throws, lands in the catch, and gives false.
                            hostname = new Uri(hostname).Host;
                            // Send blocks for up to 5000 ms; a timeout comes back as a non-Success
                            // status rather than an exception, so the result stays false.
                            PingReply res = ping.Send(hostname, 5000);
                            if (res.Status == IPStatus.Success)
                            {
                                logger.Error("res.Status:" + res.Status);
                                IsConnectUtcServer = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                IsConnectUtcServer = false;
                logger.Error("判断网络异常的地方报错了：" + e);
            }
            logger.Error("第一次判断GlobalVars.IsConnectUtcServer:" + IsConnectUtcServer.ToString());
            logger.Error("第一次判断GlobalVars.IsConnectNetwork:" + IsConnectNetwork.ToString());
            // Only the ping result is returned; the local connection state is logged but not
            // returned or stored.
            return IsConnectUtcServer;
        }

        private const int INTERNET_CONNECTION_MODEM = 1;

        private const int INTERNET_CONNECTION_LAN = 2;

        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        /// <summary>
        /// 判断本地网络连接状态
        /// </summary>
        /// <returns></returns>
        private static bool CheckLocalConnectionStatus()
        {
            int dwFlag = 0;
            // The reserved argument is passed as 0; dwFlag is only inspected when the call returns
            // true.
            if (!InternetGetConnectedState(ref dwFlag, 0))
            {
                logger.Error("LocalConnectionStatus--未连网!");
                return false;
            }
            // Any flag value other than exactly 32 counts as connected, e.g. 2 gives true and 32
            // gives false.
            if (dwFlag != 32)
                return true;
            else
                return false;
        }
    }
}
