using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.GeneralFileMaker.Common;

namespace WELRITEC.GeneralFileMaker
{
    /// <summary>
    /// 启动界面：在自己的线程上显示，主窗体准备好后由 StopShow 关闭
    /// </summary>
    public class FrmStartSplash : Form
    {
        private static FrmStartSplash instance;
        public static Thread splashThread;
        private static volatile bool stopRequested;

        private static readonly ManualResetEvent shown = new ManualResetEvent(false);

        public FrmStartSplash(string startType)
        {
            // 只有底色、没有文字：主窗体在另一线程上建立时，这里不再度量或绘制文字（Mono 的 libgdiplus
            // 在两个线程同时处理文字时会崩溃）。标题随阶段（资审或公告）而定，同主窗体；make：制作文件
            Text = (Consts.StageType == "00" ? "资审文件制作工具" : "公告文件制作工具") + (startType == "make" ? "启动界面" : string.Empty);
            BackColor = Color.FromArgb(0x2b, 0x79, 0xd9);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 160);
            Shown += (s, e) => { shown.Set(); if (stopRequested) Close(); };
        }

        /// <summary>
        /// 显示启动界面（startType：make 制作）
        /// </summary>
        public static void StartShow(string startType)
        {
            try
            {
                stopRequested = false;
                shown.Reset();
                splashThread = new Thread(() =>
                {
                    try
                    {
                        instance = new FrmStartSplash(startType);
                        instance.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("显示启动界面失败,原因:", ex);
                    }
                    shown.Set();
                });
                splashThread.SetApartmentState(ApartmentState.STA);
                splashThread.IsBackground = true;
                splashThread.Start();
                // 启动界面显示出来后再建主窗体
                shown.WaitOne(5000);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("开始显示启动界面失败,原因:", ex);
            }
        }

        /// <summary>
        /// 启动界面加载结束（界面还未显示时，显示后即关闭）
        /// </summary>
        public static void StopShow()
        {
            stopRequested = true;
            try
            {
                FrmStartSplash form = instance;
                if (form != null && form.IsHandleCreated && form.InvokeRequired)
                {
                    form.BeginInvoke(new MethodInvoker(form.Close));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("停止启动界面失败,原因:", ex);
            }
        }
    }
}
