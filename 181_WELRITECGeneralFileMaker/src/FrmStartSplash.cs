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

        private Label lblAppTitle;
        private Label lblState;

        public FrmStartSplash(string startType)
        {
            lblAppTitle = new Label { Dock = DockStyle.Top, Height = 60, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Microsoft YaHei", 16f), ForeColor = Color.White };
            lblState = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White };
            // make：制作文件；标题随阶段（资审或公告）而定，同主窗体
            lblAppTitle.Text = Consts.StageType == "00" ? "资审文件制作工具" : "公告文件制作工具";
            lblState.Text = startType == "make" ? "正在启动..." : "正在打开...";
            Controls.Add(lblState);
            Controls.Add(lblAppTitle);
            BackColor = Color.FromArgb(0x2b, 0x79, 0xd9);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 160);
            Text = lblAppTitle.Text + "启动界面";
            Shown += (s, e) => { if (stopRequested) Close(); };
        }

        /// <summary>
        /// 显示启动界面（startType：make 制作）
        /// </summary>
        public static void StartShow(string startType)
        {
            try
            {
                stopRequested = false;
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
                });
                splashThread.SetApartmentState(ApartmentState.STA);
                splashThread.IsBackground = true;
                splashThread.Start();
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
