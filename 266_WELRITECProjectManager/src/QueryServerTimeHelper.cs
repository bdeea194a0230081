using System;
using System.Threading;
using WELRITEC.BaseService;

namespace WELRITEC.ProjectManager
{
    /// <summary>
    /// 与平台对时：记下平台时间与本机时间之差，此后的平台时间为本机时间加上这个差值。
    /// </summary>
    public static class QueryServerTimeHelper
    {
        private static TimeSpan _offset = TimeSpan.Zero;

        /// <summary>
        /// 平台时间
        /// </summary>
        public static DateTime ServerTime
        {
            get { return DateTime.Now + _offset; }
        }

        /// <summary>
        /// 向平台对时；isAsync 为 true 时在后台线程中进行
        /// </summary>
        public static void ExchangeTime(bool isAsync)
        {
            if (isAsync)
                new Thread(() => ExchangeTime(false)) { IsBackground = true }.Start();
            else
            {
                try
                {
                    DateTime local = DateTime.Now;
                    DateTime server = BaseServiceFactory.GetBaseService().GetServerTime();
                    _offset = server - local;
                }
                catch (Exception ex)
                {
                    // Without the platform's time the local clock is used.
                    Comm.Library.LogHelper.WriteLog("对时失败", ex);
                }
            }
        }
    }
}
