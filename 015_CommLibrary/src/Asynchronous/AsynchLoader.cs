using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Comm.Library.Asynchronous
{
    /// <summary>
    /// 异步加载器：在后台线程中执行 InvokeParameterizedMethod，
    /// 完成后在 ParentControl 所在的界面线程中执行 InvokeParameterizedMethodCompleted
    /// </summary>
    public class AsynchLoader
    {
        /// <summary>
        /// 处理函数
        /// </summary>
        /// <param name="loaderObject">异步传参-异步处理数据主体</param>
        public delegate void ParameterizedThreadHandler(ref LoaderObject loaderObject);

        /// <summary>
        /// 后台线程中执行的处理函数
        /// </summary>
        public event ParameterizedThreadHandler InvokeParameterizedMethod;

        /// <summary>
        /// 处理完成后在界面线程中执行的处理函数
        /// </summary>
        public event ParameterizedThreadHandler InvokeParameterizedMethodCompleted;

        /// <summary>
        /// 完成处理函数在此控件的线程中执行；为空或尚未创建句柄时在后台线程中执行
        /// </summary>
        public Control ParentControl { get; set; }

        /// <summary>
        /// 正在运行的线程（按 Start 返回的编号）
        /// </summary>
        private readonly Dictionary<int, Thread> threadList = new Dictionary<int, Thread>();
        private int lastThreadId;

        /// <summary>
        /// 启动异步加载
        /// </summary>
        /// <param name="loaderObject">异步加载器传参对象</param>
        /// <returns>线程编号，供 AbortThread 使用</returns>
        public int Start(LoaderObject loaderObject)
        {
            Thread thread = new Thread(ThreadMethod);
            thread.IsBackground = true;
            int threadId;
            lock (threadList)
            {
                threadId = ++lastThreadId;
                threadList.Add(threadId, thread);
            }
            thread.Start(new object[] { threadId, loaderObject });
            return threadId;
        }

        /// <summary>
        /// 终止指定编号的线程
        /// </summary>
        public void AbortThread(int threadId)
        {
            Thread thread;
            lock (threadList)
            {
                if (!threadList.TryGetValue(threadId, out thread))
                    return;
                threadList.Remove(threadId);
            }
            if (thread.IsAlive)
                thread.Abort();
        }

        /// <summary>
        /// 终止所有线程
        /// </summary>
        public void AbortAllThread()
        {
            List<Thread> threads;
            lock (threadList)
            {
                threads = new List<Thread>(threadList.Values);
                threadList.Clear();
            }
            foreach (Thread thread in threads)
            {
                if (thread.IsAlive)
                    thread.Abort();
            }
        }

        /// <summary>
        /// 后台线程：先执行处理函数，再在界面线程中执行完成函数；各步骤的异常写入日志
        /// </summary>
        private void ThreadMethod(object state)
        {
            object[] args = (object[])state;
            int threadId = (int)args[0];
            LoaderObject loaderObject = args[1] as LoaderObject;
            try
            {
                try
                {
                    if (InvokeParameterizedMethod != null)
                        InvokeParameterizedMethod(ref loaderObject);
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异步加载处理失败", e);
                }
                try
                {
                    OnCompleted(loaderObject);
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异步加载完成处理失败", e);
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            finally
            {
                lock (threadList)
                {
                    threadList.Remove(threadId);
                }
            }
        }

        /// <summary>
        /// 执行完成函数
        /// </summary>
        private void OnCompleted(LoaderObject loaderObject)
        {
            ParameterizedThreadHandler completed = InvokeParameterizedMethodCompleted;
            if (completed == null)
                return;
            Control parent = ParentControl;
            if (parent != null && parent.IsHandleCreated && !parent.IsDisposed)
            {
                parent.Invoke(new MethodInvoker(() => completed(ref loaderObject)));
            }
            else
            {
                completed(ref loaderObject);
            }
        }
    }
}
