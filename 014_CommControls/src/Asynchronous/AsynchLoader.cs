/*
 * Shows a semi-transparent loading panel over its parent while caller-supplied work runs on a
 * background thread. Each Start overload starts a worker thread that shows the control, raises the
 * work event on that worker, queues the follow-up event onto the UI thread, and then hides the
 * control. Each of these steps has its own try block, so a failure in one is passed to OnException
 * and the later steps still run. The flag fields are read at load, on every visibility change and
 * by the workers, so set them before calling Start. Stop aborts tracked workers that are still
 * running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Asynchronous;

namespace Comm.Controls.Asynchronous
{
    /// <summary>
    /// 异步加载器(透明窗体)
    /// </summary>
    public partial class AsynchLoader : UserControl
    {
        #region==============变量声明==============
        /// <summary>
        /// 是否默认位置在中间
        /// </summary>
        bool _isShowInCenter = true;
        /// <summary>
        /// 是否启用加载图
        /// </summary>
        bool _isShowLodding = true;
        /// <summary>
        /// 是否启用加载按钮
        /// </summary>
        bool _isShowButton = true;
        /// <summary>
        /// 是否启用加载窗口
        /// </summary>
        bool _isShowWindow = true;

        /// <summary>
        /// Holds each thread started by either Start overload so that Stop can abort them; only
        /// Stop empties it.
        /// </summary>
        List<Thread> threadList = new List<Thread>();
        #endregion

        #region==============构造函数==============
        /// <summary>
        /// 异步加载器(透明窗体)
        /// 构造函数
        /// </summary>
        public AsynchLoader()
        {
            // Handlers are attached after InitializeComponent because lblCancel must already exist
            // when its Click is wired.
            InitializeComponent();
            Load += new EventHandler(ExAsynchLoader_Load);
            this.VisibleChanged += new EventHandler(ExAsynchLoader_VisibleChanged);
            lblCancel.Click += new EventHandler(ExBtn_Cancel_Click);
        }

        /// <summary>
        /// 关闭事件
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// 取消按钮的点击事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ExBtn_Cancel_Click(object sender, EventArgs e)
        {
            // With no subscriber, clicking the cancel label does nothing; it does not stop the
            // workers by itself.
            if (OnCancel != null)
            {
                OnCancel(sender, e);
            }
        }
        /// <summary>
        /// 可见事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ExAsynchLoader_VisibleChanged(object sender, EventArgs e)
        {
            // Centering reads Parent, so the control is expected to sit inside a parent when it
            // becomes visible.
            if (Visible && _isShowInCenter)
            {
                MethodInvoker method = new MethodInvoker(() =>
                {
                    // Example: a 800x600 parent and the 380x103 control give Left = (800-380)/2 =
                    // 210 and Top = (600-103)/2 - 28 = 248 - 28 = 220 with integer division,
                    // placing the panel slightly above true center.
                    Left = (Parent.Width - Width) / 2;
                    Top = (Parent.Height - Height) / 2 - 28;
                    Application.DoEvents();
                });
                // VisibleChanged fires on the UI thread (Loader_Show and Loader_Hide only set
                // Visible there), so this Invoke runs the lambda at once and returns after it
                // finishes.
                this.Invoke(method);
            }
            if (Visible)
            {
                MethodInvoker method = new MethodInvoker(() =>
                {
                    // Reapplied on every show, so a change to IsShowButton made after load takes
                    // effect the next time the loader appears.
                    if (_isShowButton)
                    {
                        lblCancel.Visible = true;
                    }
                    else
                    {
                        lblCancel.Visible = false;
                    }
                    Application.DoEvents();
                });
                this.Invoke(method);
            }
        }
        /// <summary>
        /// 加载时的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ExAsynchLoader_Load(object sender, EventArgs e)
        {
            if (_isShowButton)
            {
                lblCancel.Visible = true;
            }
            else
            {
                lblCancel.Visible = false;
            }
            // The loading image flag is read only here, when the control first loads.
            Pbx_Loading.Visible = _isShowLodding;
        }
        #endregion

        #region==============加载器提示信息==============
        /// <summary>
        /// 加载器提示信息
        /// </summary>
        public String LoadingInfo
        {
            get
            {
                return Lbl_LoadingInfo.Text;
            }
            set
            {
                Lbl_LoadingInfo.Text = value;
                // Recenters the label horizontally inside the control; with the 380-wide control
                // and the 271-wide label, Left = (380-271)/2 = 54.
                Lbl_LoadingInfo.Left = (this.Size.Width - Lbl_LoadingInfo.Width) / 2;
            }
        }
        /// <summary>
        /// 设置提示信息
        /// </summary>
        /// <param name="loadingInfo">提示信息</param>
        public void SetLoadingInfo(String loadingInfo)
        {
            Action method = new Action(() =>
            {
                SetLoadingInfoInvoke(loadingInfo);
            });
            // Invoke blocks the calling worker until the label has changed; it needs the control's
            // handle to exist.
            this.Invoke(method);
        }
        /// <summary>
        /// 设置提示信息
        /// </summary>
        /// <param name="loadingInfo">提示信息</param>
        private void SetLoadingInfoInvoke(String loadingInfo)
        {
            Lbl_LoadingInfo.Text = loadingInfo;
            Lbl_LoadingInfo.Left = (this.Size.Width - Lbl_LoadingInfo.Width) / 2;
        }
        #endregion

        #region==============是否默认位置在中间==============
        /// <summary>
        /// 是否默认位置在中间
        /// </summary>
        public bool IsShowInCenter
        {
            get { return _isShowInCenter; }
            set { _isShowInCenter = value; }
        }
        #endregion

        #region==============是否启用转圈等待显示==============
        /// <summary>
        /// 是否启用加载图
        /// </summary>
        public bool ISShowLodding
        {
            get { return _isShowLodding; }
            set { _isShowLodding = value; }
        }
        #endregion

        #region==============是否启用关闭按钮==============
        /// <summary>
        /// 是否启用关闭按钮
        /// </summary>
        public bool IsShowButton
        {
            get { return _isShowButton; }
            set { _isShowButton = value; }
        }
        #endregion

        #region==============是否启用加载窗口==============
        /// <summary>
        /// 是否启用加载窗口
        /// </summary>
        public bool IsShowWindow
        {
            get { return _isShowWindow; }
            set { _isShowWindow = value; }
        }
        #endregion

        #region==============消息弹出失败==============
        /// <summary>
        /// 处理函数
        /// </summary>
        /// <param name="exception">异常信息</param>
        public delegate void DelegateException(Exception exception);
        /// <summary>
        /// 异常处理函数
        /// </summary>
        public event DelegateException OnException;
        /// <summary>
        /// 异常诊断
        /// </summary>
        /// <param name="exception">异常参数</param>
        protected void DoException(Exception exception)
        {
            // Runs on whichever thread hit the failure, usually a worker, so handlers that touch
            // controls must marshal themselves; with no subscriber the exception is dropped.
            if (OnException != null)
                OnException(exception);
        }
        #endregion

        #region==============Thread 方式异步加载信息==============
        /// <summary>
        /// 处理函数
        /// </summary>
        public delegate void DelegateThread();
        /// <summary>
        /// Thread 方式异步处理函数
        /// </summary>
        public event DelegateThread OnThreadMethod;
        /// <summary>
        /// Thread 方式异步 执行主线程中的方法处理函数
        /// </summary>
        public event DelegateThread OnThreadInvokeMethod;
        #endregion
        #region==============ParameterizedThreadStart 方式异步加载信息==============
        /// <summary>
        /// 处理函数
        /// </summary>
        /// <param name="loaderObject">异步传参-异步处理数据主体</param>
        public delegate void DelegateParameterizedThread(ref LoaderObject loaderObject);
        /// <summary>
        /// ParameterizedThreadStart 方式异步处理函数
        /// </summary>
        public event DelegateParameterizedThread OnParameterizedThreadMethod;
        /// <summary>
        /// ParameterizedThreadStart 方式异步 执行主线程中的方法处理函数
        /// </summary>
        public event DelegateParameterizedThread OnParameterizedThreadInvokeMethod;
        #endregion

        #region==============异步加载==============
        /// <summary>
        /// 停止异步加载
        /// </summary>
        public void Stop()
        {
            bool aborted = false;
            foreach (var tempThread in threadList)
            {
                // Threads that already finished are skipped, and aborted is set only when at least
                // one live thread was aborted.
                if (tempThread != null && tempThread.IsAlive)
                {
                    tempThread.Abort();
                    aborted = true;
                }
            }
            threadList.Clear();
            // The control is hidden only if some work was actually interrupted; if every worker
            // has finished, each has already hidden it.
            if (aborted && _isShowWindow)
            {
                Loader_Hide(false);
            }
        }
        /// <summary>
        /// 启动 Thread 方式异步加载
        /// </summary>
        public void Start()
        {
            // The loader's window is made on the starting thread: its worker shows it through Invoke only when it has one,
            // else the worker made it, and a later show from the starting thread invoked on the ended worker and waited.
            if (!IsHandleCreated)
            {
                CreateHandle();
            }
            Thread asynchLoadThread = new Thread(ThreadMethod);
            threadList.Add(asynchLoadThread);
            asynchLoadThread.Start();
        }
        /// <summary>
        /// 启动 ParameterizedThreadStart 方式异步加载
        /// </summary>
        public void Start(LoaderObject loaderObject)
        {
            // The LoaderObject reaches ParameterizedThreadMethod as an object and is cast back
            // there.
            Thread asynchLoadThread = new Thread(ParameterizedThreadMethod);
            threadList.Add(asynchLoadThread);
            asynchLoadThread.Start(loaderObject);
        }
        /// <summary>
        /// Thread 方式异步执行的方法
        /// </summary>
        private void ThreadMethod()
        {
            //显示异步加载器
            try
            {
                // On the worker, Loader_Show marshals through Invoke, so the work below starts
                // only after the control is visible.
                if (_isShowWindow)
                {
                    Loader_Show(true);
                }
            }
            catch (Exception exception)
            {
                DoException(exception);
            }
            //异步加载器具体操作
            try
            {
                if (OnThreadMethod != null)
                {
                    // Runs on the worker thread, so handlers must not touch controls directly;
                    // SetLoadingInfo is the marshaled way to update the text.
                    OnThreadMethod();
                }
            }
            catch (Exception exception)
            {
                DoException(exception);
            }
            //异步加载器主线程中的操作
            try
            {
                // Queued before the hide below, so on the UI thread OnThreadInvokeMethod runs
                // while the loader is still shown, and it runs after the worker's work has
                // finished.
                this.BeginInvoke(new DelegateThread(ThreadInvokeMethod));
            }
            catch (Exception exception)
            {
                DoException(exception);
            }
            //隐藏异步加载器
            try
            {
                if (_isShowWindow)
                {
                    // The hide happens through Invoke, so the worker ends only after the control
                    // has been hidden.
                    Loader_Hide(false);
                }
            }
            catch (Exception exception)
            {
                DoException(exception);
            }
        }
        /// <summary>
        /// Thread 方式异步 执行主线程中的方法
        /// </summary>
        private void ThreadInvokeMethod()
        {
            if (OnThreadInvokeMethod != null)
            {
                OnThreadInvokeMethod();
            }
        }
        /// <summary>
        /// ParameterizedThreadStart 方式异步执行的方法
        /// </summary>
        /// <param name="obj">LoaderObject 异步加载器传参对象</param>
        private void ParameterizedThreadMethod(object obj)
        {
            // If obj is not a LoaderObject, the cast yields null and handlers receive null.
            LoaderObject loaderObject = obj as LoaderObject;
            //显示异步加载器
            try
            {
                if (_isShowWindow)
                {
                    SetValueHandler setVisibleHandler = new SetValueHandler(Loader_Show);
                    // Unlike the plain Start path, the show is only queued, so the work may begin
                    // before the control becomes visible.
                    this.BeginInvoke(setVisibleHandler, new object[] { true });
                }
            }
            catch (Exception exception)
            {
                DoException(exception);
            }
            //异步加载器具体操作
            try
            {
                if (OnParameterizedThreadMethod != null)
                {
                    // Through ref, a handler may replace the object, and the replacement is the
                    // one passed to the UI-thread handler below.
                    OnParameterizedThreadMethod(ref loaderObject);
                }
            }
            catch (Exception exception)
            {
                DoException(exception);
            }
            //异步加载器主线程中的操作
            try
            {
                DelegateParameterizedThread d = new DelegateParameterizedThread(ParameterizedThreadInvokeMethod);
                // The object array carries the current reference; changes a UI-thread handler
                // makes to its ref argument are not seen by this worker.
                this.BeginInvoke(d, new object[] { loaderObject });
            }
            catch (Exception exception)
            {
                DoException(exception);
            }
            //隐藏异步加载器
            try
            {
                if (_isShowWindow)
                {
                    SetValueHandler setVisibleHandler = new SetValueHandler(Loader_Hide);
                    // Queued after the invoke method, so the UI thread runs
                    // OnParameterizedThreadInvokeMethod before hiding the loader, and the worker
                    // does not wait for either.
                    this.BeginInvoke(setVisibleHandler, new object[] { false });
                }
            }
            catch (Exception exception)
            {
                DoException(exception);
            }
        }
        /// <summary>
        /// ParameterizedThreadStart 方式异步 执行主线程中的方法
        /// </summary>
        /// <param name="loaderObject"></param>
        private void ParameterizedThreadInvokeMethod(ref LoaderObject loaderObject)
        {
            if (OnParameterizedThreadInvokeMethod != null)
            {
                try
                {
                    // Exceptions from this handler are caught here on the UI thread, so
                    // OnException subscribers run on the UI thread in this case.
                    OnParameterizedThreadInvokeMethod(ref loaderObject);
                }
                catch (Exception exception)
                {
                    DoException(exception);
                }
            }
        }
        #endregion

        #region==============显示/隐藏加载器==============
        /// <summary>
        /// 显示/隐藏加载器
        /// </summary>
        /// <param name="visible">是否显示</param>
        private void Loader_Show(bool visible)
        {
            if (this.InvokeRequired)
            {
                // The argument only fits SetValueHandler's signature; this method always shows the
                // control, re-entering itself on the UI thread when called from another thread.
                SetValueHandler cb = new SetValueHandler(Loader_Show);
                this.Invoke(cb, new object[] { true });
            }
            else
            {
                this.Visible = true;
            }
        }
        /// <summary>
        /// 显示/隐藏加载器
        /// </summary>
        /// <param name="visible">是否显示</param>
        private void Loader_Hide(bool visible)
        {
            // Mirrors Loader_Show: it always hides, calling itself on the UI thread through a
            // blocking Invoke when needed.
            if (this.InvokeRequired)
            {
                SetValueHandler cb = new SetValueHandler(Loader_Hide);
                this.Invoke(cb, new object[] { false });
            }
            else
            {
                this.Visible = false;
            }
        }
        //using delegate to set the value of Visible property
        private delegate void SetValueHandler(bool visible);
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
