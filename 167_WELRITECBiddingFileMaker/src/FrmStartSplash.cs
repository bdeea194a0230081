/*
 * Shows a borderless, topmost startup splash on its own thread while the main thread keeps
 * loading. StartShow starts that thread and waits up to five seconds for the form's Shown event.
 * StopShow sets a volatile flag and closes the window through Invoke from the caller's thread. The
 * flag also covers a StopShow that arrives before the form exists, because Load then queues Close
 * itself.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Comm.Library;
using WELRITEC.Res;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
namespace WELRITEC.BiddingFileMaker
{
    public class FrmStartSplash : Form
    {
        /// <summary>
        /// Created lazily by ShowForm on the splash thread; StopShow uses it to reach that thread.
        /// </summary>
        private static FrmStartSplash instance;
        public static Thread splashThread;
        /// <summary>
        /// Written by the caller's thread and read on the splash thread during Load, hence
        /// volatile.
        /// </summary>
        private static volatile bool stopRequested;
        /// <summary>
        /// Starts unset and is set when the form is first shown, which releases StartShow's wait.
        /// </summary>
        private static readonly ManualResetEvent shown = new ManualResetEvent(false);

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAppTitle;
        private System.Windows.Forms.PictureBox picProgress;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets a title built from the application name, which FrmSplash_Load replaces; errors are
        /// logged instead of thrown.
        /// </summary>
        public FrmStartSplash()
        {
            try
            {
                this.InitializeComponent();
                BackColor = GlobalColors.NaviActiveBackColor;
                this.lblAppTitle.Text = string.Format("{0}-招标文件制作工具", WELRITEC.BaseLibrary.Application.ApplicationName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化启动界面失败,原因:", ex);
            }
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            // StopShow may have run before this window existed.
            if (stopRequested) BeginInvoke(new MethodInvoker(Close));
            try
            {
                // The logo is hidden and the title moves to its left edge. A non-empty AppTitle
                // from the factory replaces the title, and otherwise a fixed default is shown.
                picLogo.Visible = false;
                lblAppTitle.Left = picLogo.Left;
                if (string.IsNullOrEmpty(Factory.Manager.CreateProjectBasicInfo().AppTitle))
                {
                    lblAppTitle.Text = "招标文件制作工具";
                }
                else
                {
                    lblAppTitle.Text = Factory.Manager.CreateProjectBasicInfo().AppTitle;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载启动界面失败,原因:", ex);
            }
        }

        /// <summary>
        /// 初始化启动界面
        /// </summary>
		public static void StartShow()
        {
            try
            {
                stopRequested = false;
                // ShowForm's ShowDialog runs a modal message loop on this new thread, which keeps
                // the splash painting while the main thread works.
                splashThread = new Thread(new ThreadStart(FrmStartSplash.ShowForm));
                splashThread.Start();
                // StopShow closes the splash through its window, which the splash thread makes when it shows it.
                shown.WaitOne(5000);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("开始显示启动界面失败,原因:", ex);
            }
        }

        private static void ShowForm()
        {
            try
            {
                if (instance == null) instance = new FrmStartSplash();
                // Refresh paints the form fully before StartShow is released.
                instance.Shown += (s, e) => { instance.Refresh(); shown.Set(); };
                instance.ShowDialog();
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("显示启动界面失败,原因:", ex);
            }
        }

        /// <summary>
        ///启动界面加载结束
        /// </summary>
		public static void StopShow()

        {
            try
            {
                stopRequested = true;
                // Close has to run on the splash thread, so it goes through Invoke, which blocks
                // until the close is done; if the window does not exist yet, only the flag is set
                // and Load does the closing.
                if (instance != null && splashThread != null)
                {
                    if (instance.InvokeRequired) instance.Invoke(new MethodInvoker(instance.Close));
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("停止启动界面失败,原因:", ex);
            }
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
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
            this.label1.Font = new System.Drawing.Font("SimSun", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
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
            this.lblAppTitle.Font = new System.Drawing.Font("SimSun", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAppTitle.ForeColor = System.Drawing.Color.White;
            this.lblAppTitle.Location = new System.Drawing.Point(42, 15);
            this.lblAppTitle.Name = "lblAppTitle";
            this.lblAppTitle.Size = new System.Drawing.Size(152, 18);
            this.lblAppTitle.TabIndex = 15;
            this.lblAppTitle.Text = "招标文件制作工具";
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
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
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
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmSplash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
