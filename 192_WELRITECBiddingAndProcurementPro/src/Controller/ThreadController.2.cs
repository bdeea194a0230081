/*
 * Creates and waits on sets of AutoResetEvent objects so that one thread can wait for several
 * workers. Callers hand one event to each worker, which signals it when done, and then call
 * WaitAll. The single instance is built with double-checked locking.
 */
using System.Threading;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    class ThreadController
    {
        private static ThreadController instance = null;
        private static readonly object _obj = new object();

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

        private ThreadController()
        {
        }

        /// <summary>
        /// Creates only the events, not threads. Each event starts unsignaled, a count of 0 gives
        /// an empty array, and a negative count throws.
        /// </summary>
        internal AutoResetEvent[] CreateThreads(int threadCount)
        {
            AutoResetEvent[] ares = new AutoResetEvent[threadCount];
            for (int i = 0; i < ares.Length; i++)
            {
                ares[i] = new AutoResetEvent(false);
            }
            return ares;
        }

        /// <summary>
        /// Waits on each event in turn with no timeout, so one event that is never signaled blocks
        /// the caller forever.
        /// </summary>
        internal void WaitAll(AutoResetEvent[] ares)
        {
            foreach (AutoResetEvent are in ares)
            {
                //阻塞直到收到信号
                are.WaitOne();
            }
        }
    }
}
