/*
 * Runs a batch of registered callbacks on the thread pool and raises ThreadAllOver once every one
 * has signalled. Callers add callbacks with AddWorks and then call StartThreadPool. From a pool
 * thread, it creates one AutoResetEvent per callback, queues each callback with its event as
 * state, and waits on the events in order. Each callback must signal its event, directly or
 * through Set with its position, or the wait never ends and ThreadAllOver never fires. Reset
 * clears the callbacks for the next batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace WELRITEC.HomePage.Utilitys
{
    public class ThreadHelper
    {
        private static readonly object _obj = new object();//静态只读的私有锁

        private static ThreadHelper instance = null;// 静态私有的类的变量  

        public static ThreadHelper Instance//公共的static属性  
        {
            get
            {//双重锁定  
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ThreadHelper();
                        }
                    }
                }
                return instance;
            }
        }

        private int threadCount = 0;
        private Dictionary<WaitCallback, int> waitCallBackList = null;
        private List<AutoResetEvent> ares = null;

        private ThreadHelper()
        {

        }


        /// <summary>
        /// 需要创建线程数
        /// </summary>

        public void AddThreads(int count)
        {
            threadCount += count;
        }

        /// <summary>
        /// Dictionary.Add throws on a callback already registered, so adding the same delegate
        /// twice before Reset fails.
        /// </summary>
        public void AddWorks(Dictionary<WaitCallback, int> wcbs)
        {
            if (waitCallBackList == null)
            {
                waitCallBackList = new Dictionary<WaitCallback, int>();
            }

            foreach (var x in wcbs)
            {
                waitCallBackList.Add(x.Key, x.Value);
            }
        }

        /// <summary>
        /// 开始线程池
        /// </summary>
        public void StartThreadPool()
        {
            ThreadPool.QueueUserWorkItem(a =>
            {
                ares = new List<AutoResetEvent>();
                for (int i = 0; i < waitCallBackList.Count; i++)
                {
                    var w = new AutoResetEvent(false);
                    ares.Add(w);
                }

                int t = 0;
                foreach (var x in waitCallBackList)
                {
                    // Position t follows the dictionary's enumeration order. That same index is
                    // what a caller passes to Set for this callback.
                    ThreadPool.QueueUserWorkItem(x.Key, ares[t]);
                    t++;
                }
                foreach (var f in ares)
                {
                    f.WaitOne();
                    f.Dispose();
                }
                // ThreadAllOver is raised on the pool thread that did the waiting, not on the
                // thread that called StartThreadPool.
                if (this.ThreadAllOver != null)
                {
                    ThreadAllOver();
                }
            });
        }

        internal void Set(int i)
        {
            // An index beyond the events built by StartThreadPool is ignored.
            if (i < ares.Count)
            {
                ares[i].Set();
            }
        }

        public delegate void ThreadAllOverHandle();
        public event ThreadAllOverHandle ThreadAllOver;

        internal int GetCurrentThreads() => waitCallBackList == null ? 0 : waitCallBackList.Count;

        internal void Reset()
        {
            if (waitCallBackList != null)
            {
                waitCallBackList.Clear();
            }
        }
    }
}
