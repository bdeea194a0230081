/*
 * Provides a join for worker threads. CreateThreads hands out one unsignaled AutoResetEvent per
 * worker, each worker sets its own event when done, and WaitAll blocks until every event has been
 * set. No threads are started here.
 */
using Comm.Net.Base;
using System.Threading;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    internal class ThreadController
    {
        #region 实例
        private ThreadController()
        {
        }
        static ThreadController instance = null;
        private static readonly object _obj = new object();
        /// <summary>
        /// 单例
        /// </summary>
        /// <returns></returns>
        public static ThreadController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ThreadController();
                        }
                    }
                }
                return instance;
            }

        }
        #endregion
        /// <summary>
        /// 创建线程并发
        /// </summary>
        /// <param name="threadCount">线程数</param>
        /// <returns></returns>
        internal AutoResetEvent[] CreateThreads(int threadCount)
        {
            // A count of 0 gives an empty array, which WaitAll passes at once. A negative count
            // throws OverflowException.
            AutoResetEvent[] ares = new AutoResetEvent[threadCount];
            for (int i = 0; i < ares.Length; i++)
            {
                ares[i] = new AutoResetEvent(false);
            }
            return ares;
        }

        /// <summary>
        /// 等待线程并发
        /// </summary>
        /// <param name="ares">线程数Ares</param>
        internal void WaitAll(AutoResetEvent[] ares)
        {
            // An AutoResetEvent stays signaled until a wait consumes it, so waiting one handle at
            // a time works whatever order the workers finish in. This loop also has no 64-handle
            // cap, unlike WaitHandle.WaitAll.
            foreach (AutoResetEvent a in ares)
            {
                a.WaitOne();
            }
        }
    }
}
