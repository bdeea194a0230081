/*
 * Shows a startup splash form on its own thread and closes it from another. StartShow starts a
 * thread that creates the single static instance and blocks in ShowDialog, which runs that
 * thread's message loop. StopShow waits until that form's window handle exists, then marshals
 * Close onto the splash thread with Invoke. The static instance and splashThread fields are shared
 * by both threads.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.Res;

namespace WELRITEC.BidFileMaker
{
    public partial class FrmSplash : Form
    {
        private static FrmSplash instance = null;
        public static Thread splashThread = null;

        public FrmSplash()
        {
            InitializeComponent();
            InitializeUIResContext();
            // Replaces the designer's fixed back color with the shared navigation color.
            this.BackColor = GlobalColors.NaviActiveBackColor;
        }

        private void InitializeUIResContext()
        {
            //初始化图标
            Image logoImg = ImageRes.GetMainLogoWhite70Res();
            // If the resource returns null, the designer's logo stays.
            if (logoImg != null) this.picLogo.Image = logoImg;
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
        }


        /// <summary>   
        /// 定义公共静态变量instance
        /// </summary>  
        public static FrmSplash Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// 开始启动界面显示
        /// </summary>
        public static void StartShow()
        {
            // Each call replaces splashThread with a new thread.
            splashThread = new Thread(ShowForm);
            splashThread.Start();
        }

        /// <summary>
        /// 创建启动界面的窗体
        /// </summary>
        private static void ShowForm()
        {
            if (instance == null)
            {
                instance = new FrmSplash();
            }
            // ShowDialog blocks until the form closes, so the splash thread ends after Close.
            instance.ShowDialog();
        }

        /// <summary>
        /// 关闭启动界面
        /// </summary>
        public static void StopShow()
        {
            // Waits until the splash thread has created the form and its window. Nothing happens
            // if this is called on the splash thread itself.
            if (splashThread != null && Thread.CurrentThread != splashThread)
            {
                // Polls every 10 ms and gives up if the splash thread has already ended.
                while (splashThread.IsAlive && (instance == null || !instance.IsHandleCreated))
                {
                    Thread.Sleep(10);
                }
            }
            if (instance != null && splashThread != null)
            {
                // Closing happens only through Invoke, so a call made on the splash thread itself
                // leaves the form open.
                if (instance.InvokeRequired)
                {
                    instance.Invoke(new MethodInvoker(() =>
                    {
                        instance.Close();
                        // Invoke waits for this delegate, so instance is null when StopShow
                        // returns.
                        instance = null;
                    }));
                }
            }
        }
    }
}
