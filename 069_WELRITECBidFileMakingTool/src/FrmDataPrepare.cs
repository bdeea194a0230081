using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BidFileBaseData.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.Res;

namespace WELRITEC.BidFileMakingTool
{
    /// <summary>
    /// 投标数据初始化窗体：启动时在自己的线程上显示，主窗体加载完成后（StopShow）关闭
    /// </summary>
    public class FrmDataPrepare : Form
    {
        private static FrmDataPrepare instance = null;
        private static Thread prepareThread = null;
        private Label lblMessage;
        private ProgressBar progressBar;

        public static FrmDataPrepare Instance
        {
            get { return instance; }
        }

        private FrmDataPrepare()
        {
            lblMessage = new Label();
            progressBar = new ProgressBar();
            SuspendLayout();
            lblMessage.Dock = DockStyle.Top;
            lblMessage.Height = 60;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.ForeColor = Color.White;
            lblMessage.Text = "正在准备投标数据，请稍候...";
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.Location = new Point(30, 70);
            progressBar.Size = new Size(340, 14);
            Controls.Add(progressBar);
            Controls.Add(lblMessage);
            BackColor = GlobalColors.NaviActiveBackColor;
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 110);
            Text = "投标文件制作工具";
            TopMost = true;
            ResumeLayout(false);
        }

        /// <summary>
        /// 在单独的线程上显示初始化窗体
        /// </summary>
        public static void StartShow()
        {
            prepareThread = new Thread(ShowForm);
            prepareThread.SetApartmentState(ApartmentState.STA);
            prepareThread.IsBackground = true;
            prepareThread.Start();
        }

        private static void ShowForm()
        {
            if (instance == null)
            {
                instance = new FrmDataPrepare();
            }
            instance.ShowDialog();
        }

        /// <summary>
        /// 关闭初始化窗体
        /// </summary>
        public static void StopShow()
        {
            FrmDataPrepare frm = instance;
            if (frm != null && prepareThread != null)
            {
                // The window is created on its own thread; wait until its handle exists so the
                // close is not lost when the start was quick.
                for (int i = 0; i < 50 && !frm.IsHandleCreated; i++)
                {
                    Thread.Sleep(100);
                }
                if (frm.IsHandleCreated)
                {
                    frm.Invoke(new MethodInvoker(() => frm.Close()));
                }
                instance = null;
            }
        }

        /// <summary>
        /// 启动失败：关闭初始化窗体并提示原因
        /// </summary>
        public static void ShowError(EnumHelper.StartError startError)
        {
            StopShow();
            switch (startError)
            {
                case EnumHelper.StartError.AppMakeErr:
                    FrmMessage.Show("投标文件制作工具启动异常", "投标文件制作工具启动时发生异常，请关闭后重新打开。", "错误", FrmMessageType.OK, ImageType.unhappy);
                    break;
            }
        }
    }
}
