using System;
using System.Threading;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;

namespace WELRITEC.GlobalTimer
{
    /// <summary>
    /// 全局时钟：平台的当前时间（判断报名、购买、投标等截止时间用）。
    /// 第一次读取时在后台向平台基础服务（getTime）对时一次，对时前及对时失败时为本机时间。
    /// </summary>
    public static class GlobalTimer
    {
        private static TimeSpan _offset = TimeSpan.Zero;
        private static int _started;

        /// <summary>
        /// 平台当前时间
        /// </summary>
        public static DateTime _ServerTime
        {
            get
            {
                if (Interlocked.Exchange(ref _started, 1) == 0)
                {
                    new Thread(Synchronize) { IsBackground = true }.Start();
                }
                return DateTime.Now + _offset;
            }
        }

        /// <summary>
        /// 用户令牌（工具启动时钟前设置；对时请求不需要它）
        /// </summary>
        public static string AccessToken { get; set; }

        /// <summary>
        /// 已向平台对时（成功则取平台时间，失败则为本机时间）
        /// </summary>
        public static bool TimeIsReady { get; private set; }

        /// <summary>
        /// 开始与平台对时（同第一次读取）
        /// </summary>
        public static void StartServerTime()
        {
            DateTime unused = _ServerTime;
        }

        private static void Synchronize()
        {
            try
            {
                string url = SettingConfig.SystemConfigManager().GetBaseServiceUrl() + "?getTime";
                string response, error;
                DateTime local = DateTime.Now;
                DateTime server;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, "", out response, out error)
                    && JsonResultPack.GetInstance(response).RetIsOk()
                    && DateTime.TryParse(JsonResultPack.GetInstance(response).GetDataKeyValue("time"), out server))
                {
                    _offset = server - local;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("与平台对时失败", ex);
            }
            TimeIsReady = true;
        }
    }
}
