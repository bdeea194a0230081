/*
 * Shows a borderless progress window as a modal dialog on its own thread, and lets other threads
 * drive and close it. StartShow resets the shared static state and starts that thread, StopShow
 * asks it to close, and UpdateProgressBarInfo passes progress and message updates to it through
 * Invoke. The flags closeRequested and formShown, guarded by syncRoot, make a StopShow that comes
 * before the window appears still close it once it is shown.
 */
using System;
using System.Windows.Forms;
using Comm.Library;
using System.Threading;

namespace WELRITEC.BiddingFileMaker.Views.Template
{
    public partial class FrmProcessBar : Form
    {
        /// <summary>
        /// Created on the splash thread but read by the calling threads, so it may still be null
        /// just after StartShow returns.
        /// </summary>
        private static FrmProcessBar instance;
        public static Thread splashThread;
        private static readonly object syncRoot = new object();
        /// <summary>
        /// Both flags are read and written only under syncRoot, which keeps the handshake between
        /// StopShow and OnSplashShown consistent.
        /// </summary>
        private static bool closeRequested;
        private static bool formShown;
        public FrmProcessBar()
        {
            InitializeComponent();
        }
        private static void ShowForm()
        {
            try
            {
                if (instance == null)
                    instance = new FrmProcessBar();
                instance.Shown += OnSplashShown;
                // ShowDialog runs the message loop on this thread and blocks until the form
                // closes.
                instance.ShowDialog(); //模态窗体
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("显示启动界面失败,原因:", ex);
            }
        }

        private static void OnSplashShown(object sender, EventArgs e)
        {
            bool close;
            // Setting formShown and reading closeRequested under the same lock means either
            // StopShow sees the form as shown and closes it, or this handler sees the request and
            // closes it.
            lock (syncRoot)
            {
                formShown = true;
                close = closeRequested;
            }
            if (close)
                ((Form)sender).Close();
        }
        /// <summary>
        /// 系统启动界面的显示方法
        /// </summary>
        public static void StartShow()
        {
            try
            {
                lock (syncRoot)
                {
                    // Resets the previous run's state so an old close request cannot close the new
                    // window.
                    instance = null;
                    closeRequested = false;
                    formShown = false;
                }
                splashThread = new Thread(new ThreadStart(ShowForm));
                splashThread.Start();
            }
            catch (Exception ex) 
            {
                LogHelper.WriteLog("开始显示启动界面失败,原因:", ex);
            }
        }

        /// <summary>
        /// 系统启动界面的关闭方法
        /// </summary>
        public static void StopShow()
        {
            try
            {
                bool shown;
                lock (syncRoot)
                {
                    closeRequested = true;
                    shown = formShown;
                }
                // If the form is not shown yet, closing is left to OnSplashShown.
                if (shown && (instance != null) && (splashThread != null))
                {
                    if (instance.InvokeRequired)
                        instance.Invoke(new MethodInvoker(instance.Close));
                }
            }
            catch (Exception ex )
            {
                LogHelper.WriteLog("停止启动界面失败,原因:", ex);
            }
        }

        /// <summary>
        /// 更新下载上传进度条信息
        /// </summary>
        public static void UpdateProgressBarInfo(int progbarValue, string Msg)
        {
            try
            {
                if (instance != null)
                {
                    if (instance.InvokeRequired)
                    {
                        // Invoke blocks the caller until the update has run on the splash thread.
                        instance.Invoke(new MethodInvoker(delegate
                        {
                            instance.UpdateProgressBarDetailInfo(progbarValue, Msg);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("停止启动界面失败,原因:", ex);
            }
        }

        /// <summary>
        /// 控制文档下载滚动条
        /// </summary>
        public void UpdateProgressBarDetailInfo(int progbarValue, string Msg)
        {
            try
            {
                // The panel starts hidden in the designer and appears on the first update.
                this.panelUpload.Visible = true;
                if (this.panelUpload.Visible == true)
                {
                    // Values from 0 to 100 are applied as given, anything above 100 shows 99, and
                    // a negative value such as -5 leaves the bar unchanged.
                    if (progbarValue >= 0 && progbarValue <= 100)
                    {
                        this.progressBarDownLoad.Value = progbarValue;
                    }
                    else if (progbarValue > 100)
                    {
                        this.progressBarDownLoad.Value =99;
                    }

                    this.lblUploadMessage.Text = Msg;
                    // Repaints the label at once instead of waiting for the next paint pass.
                    this.lblUploadMessage.Refresh();
                    this.panelUpload.BringToFront();
                }
            }
            catch (Exception ex)
            {                
                LogHelper.WriteLog("【范本库管理】更新上传下载进度条信息异常，异常：" + ex.Message,ex);
            }
        }
    }
}
