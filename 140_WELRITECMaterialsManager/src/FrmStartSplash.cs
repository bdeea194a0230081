/*
 * Shows a borderless splash window on its own thread while the application starts, and closes it
 * on request from another thread. StartShow resets the stop flag, starts a thread that runs
 * ShowForm, and blocks until the splash has painted or five seconds pass. ShowForm creates the
 * single static instance and runs it with ShowDialog, which gives that thread its own message
 * loop. StopShow sets the volatile flag and marshals Close onto the splash thread. The Load
 * handler checks the same flag, so a stop that arrives before the window exists still closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using System.Threading;
using Comm.Library;
using WELRITEC.BaseLibrary;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 启动界面
    /// </summary>
    public class FrmStartSplash : System.Windows.Forms.Form
    {
        private PictureBox picLogo;
        private Label label1;
        private Label lblAppTitle;
        private PictureBox picProgress;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 启动界面
        /// </summary>
        public FrmStartSplash()
        {
            // Any failure here is logged and swallowed, so a broken splash never stops the program
            // from starting.
            try
            {
                InitializeComponent();
                lblAppTitle.Text = string.Format("{0}-范本库管理工具", WELRITEC.BaseLibrary.Application.ApplicationName);
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog("初始化启动界面失败,原因:", ee);
            }
        }

        /// <summary>
        /// Runs on the splash thread when the form first loads; it hides the logo and moves the
        /// title into the logo's place.
        /// </summary>
        private void FrmSplash_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.picLogo.Visible = false;
                this.lblAppTitle.Left = this.picLogo.Left;
                this.lblAppTitle.Text = "范本库管理工具";
                // StopShow can run before the window handle exists; then InvokeRequired is false
                // and no Close is sent. This check catches that case, and BeginInvoke delays the
                // Close until Load has returned.
                if (stopRequested)
                    this.BeginInvoke(new MethodInvoker(this.Close));
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog("加载启动界面失败,原因:", ee);
            }
        }

        private static FrmStartSplash instance = null;
        /// <summary>
        /// Volatile because the caller's thread writes it and the splash thread reads it.
        /// </summary>
        private static volatile bool stopRequested = false;
        public static Thread splashThread = null;
        /// <summary>
        /// Signalled by the Shown handler and waited on by StartShow.
        /// </summary>
        private static readonly ManualResetEvent drawn = new ManualResetEvent(false);

        /// <summary>
        /// 显示启动界面
        /// </summary>
        public static void StartShow()
        {
            try
            {
                // Cleared first so that a flag left by an earlier StopShow does not close the new
                // splash as soon as it loads.
                stopRequested = false;
                splashThread = new Thread(new ThreadStart(ShowForm));
                splashThread.Start();
                // The window is made once the splash is drawn: libgdiplus (pango) fails with text on two threads at once.
                drawn.WaitOne(5000);
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog("开始显示启动界面失败,原因:", ee);
            }
        }

        /// <summary>
        /// 显示启动界面
        /// </summary>
        private static void ShowForm()
        {
            try
            {
                if (instance == null)
                    instance = new FrmStartSplash();
                // Refresh forces a full paint before the event is set, so StartShow resumes only
                // after the drawing is finished.
                instance.Shown += (s, e) => { instance.Refresh(); drawn.Set(); };

                instance.ShowDialog();
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog("显示启动界面失败,原因:", ee);
            }
        }

        /// <summary>
        /// 停止启动界面
        /// </summary>
        public static void StopShow()
        {
            try
            {
                stopRequested = true;
                if (instance != null && splashThread!=null)
                {
                    // The form is closed only when the caller is on a different thread from the
                    // splash and the handle exists. Otherwise the Load check does the work.
                    if (instance.InvokeRequired)
                        instance.Invoke(new MethodInvoker(instance.Close));
                }
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog("停止启动界面失败,原因:", ee);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStartSplash));
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAppTitle = new System.Windows.Forms.Label();
            this.picProgress = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(4, 3);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(37, 39);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 14;
            this.picLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(194, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 13;
            this.label1.Text = "正在启动...";
            // 
            // lblAppTitle
            // 
            this.lblAppTitle.AutoSize = true;
            this.lblAppTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblAppTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAppTitle.ForeColor = System.Drawing.Color.White;
            this.lblAppTitle.Location = new System.Drawing.Point(42, 15);
            this.lblAppTitle.Name = "lblAppTitle";
            this.lblAppTitle.Size = new System.Drawing.Size(134, 18);
            this.lblAppTitle.TabIndex = 15;
            this.lblAppTitle.Text = "范本库管理工具";
            // 
            // picProgress
            // 
            this.picProgress.Image = ((System.Drawing.Image)(resources.GetObject("picProgress.Image")));
            this.picProgress.Location = new System.Drawing.Point(138, 98);
            this.picProgress.Name = "picProgress";
            this.picProgress.Size = new System.Drawing.Size(50, 50);
            this.picProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picProgress.TabIndex = 17;
            this.picProgress.TabStop = false;
            // 
            // FrmStartSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(85)))), ((int)(((byte)(192)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(439, 248);
            this.Controls.Add(this.picProgress);
            this.Controls.Add(this.lblAppTitle);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmStartSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "招标文件制作工具启动界面";
            this.Load += new System.EventHandler(this.FrmSplash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
