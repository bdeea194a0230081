/*
 * Shows a short borderless notice with a logo, a message and a small close picture, and closes
 * itself on a timer. Callers create an instance, optionally set ImgLogo, Info or CloseTime, then
 * call a ShowInformation overload. That call places the form either centred along the top edge of
 * the first open form or centred along the top of the primary screen's working area. The Shown
 * event starts the hide timer, and its first tick closes the form. When attached to the main
 * window, the notice follows that window's moves until FormClosing removes the handler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SkinForm.BaseClass;
using System.Threading;
using SkinForm.FormUI;

namespace SkinForm.Utils
{
    public class FrmAutoCloseInformation : Form
    {
        private static AutoResetEvent E = new AutoResetEvent(false);
        /// <summary>
        /// 提示信息显示位置
        /// </summary>
        public enum ShowInformationPositionType
        {
            /// <summary>
            /// 应用程序窗体之上
            /// </summary>
            AppMainWin,
            /// <summary>
            /// 电脑屏幕之上
            /// </summary>
            Screen

        }

        #region 字段

        /// <summary>
        /// Set only when showing over the main window; also used by the move handler and
        /// unsubscribed on close.
        /// </summary>
        private Form parentForm;
        private Bitmap imgLogo;
        private string info;
        /// <summary>
        /// The getter reports this value, but the timer keeps the 2500 ms interval from
        /// InitializeComponent until CloseTime is set.
        /// </summary>
        private int closeTime = 3000;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Timer timerHide;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public FrmAutoCloseInformation()
        {
            // User painting with transparent back colour support is turned on and applied through
            // UpdateStyles before the child controls are created.
            this.SetStyle(ControlStyles.UserPaint
                            | ControlStyles.SupportsTransparentBackColor
                            | ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();

            InitializeComponent();

        }

        /// <summary>
        /// 带消息图片和消息内容参数的构造函数
        /// </summary>
        /// <param name="img">图片</param>
        /// <param name="info">消息内容</param>
        public FrmAutoCloseInformation(Bitmap img, string info)
        {
            this.SetStyle(ControlStyles.UserPaint
                            | ControlStyles.SupportsTransparentBackColor
                            | ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();

            InitializeComponent();
            // Writes straight to the controls without setting the imgLogo and info fields, so
            // ImgLogo and Info return null afterwards until assigned.
            picLogo.Image = img;
            lbInfo.Text = info;
        }

        #endregion

        #region 属性

        /// <summary>
        /// logo图片
        /// </summary>
        public Bitmap ImgLogo
        {
            get { return imgLogo; }
            set
            {
                imgLogo = value;
                // A null assignment clears the field but leaves the picture box showing its
                // previous image.
                if (value != null)
                    picLogo.Image = value;

            }
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Info
        {
            get { return info; }
            set
            {
                info = value;
                lbInfo.Text = info;
            }
        }

        /// <summary>
        /// 信息自动关闭时间
        /// </summary>
        public int CloseTime
        {
            get { return closeTime; }
            // Also sets the running timer's interval in milliseconds, so it takes effect even when
            // set after the form is shown.
            set { closeTime = value; timerHide.Interval = value; }
        }

        #endregion
        /// <summary>
        /// 隐藏信息窗口事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerHide_Tick(object sender, EventArgs e)
        {
            // The first tick closes the notice; the interval comes from InitializeComponent or CloseTime.
            Close();
        }

        /// <summary>
        /// 显示信息窗口事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmInformation_Shown(object sender, EventArgs e)
        {
            // The countdown starts only once the form is visible, so the time taken to lay out and
            // show the form is not counted.
            timerHide.Start();
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.IsDisposed)
                return;

            // The timer is stopped and disposed before closing so no further tick can call Close
            // on a closing form.
            timerHide.Stop();
            timerHide.Dispose();

            Close();
        }

        /// <summary>
        /// 在电脑主窗口显示提示消息
        /// </summary>
        private void ShowInformation()
        {
            // Runs the body on the thread that owns the main window's handle.
            Application.OpenForms[0].Invoke(new MethodInvoker(delegate
            {
                // The first open form is taken as the parent and must already exist, because
                // Invoke is also called on it.
                this.parentForm = Application.OpenForms[0];
                if (this.parentForm != null)
                {
                    
                    this.parentForm.LocationChanged += parentForm_LocationChanged;
                    // Centred horizontally on the parent's top edge. A parent at X 100 that is 800
                    // wide with this 390-wide form gives X 100 + (800 - 390) / 2 = 305.
                    this.Location = new Point(this.parentForm.Location.X + (this.parentForm.Width - this.Width) / 2, parentForm.Location.Y);

                    this.TopMost = true;
                    // Shown as owned by the parent, so it stays above it and follows its minimize
                    // and restore.
                    Show(parentForm);
                }
            }
                ));

        }

        private void ShowInformationInScreen()
        {
            try
            {
                // Any exception while placing or showing on screen is swallowed, so the caller
                // gets no notice shown and no error.
                DoShowMsgByScreen();
            }
            catch
            {
            }
        }

        private void DoShowMsgByScreen()
        {

            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;


            // Centred along the top of the primary working area. A 1920-wide area with this
            // 390-wide form gives X (1920 - 390) / 2 = 765.
            Point p = new Point((screenWidth - this.Width) / 2, 0);


            this.Location = p;
            this.TopMost = true;
            Show();
        }
        /// <summary>
        /// Builds the 390x95 dark window at 75% opacity with no border or taskbar entry and manual
        /// placement. It lays out the logo, message label and close picture, and wires Tick, Click,
        /// Shown and FormClosing to the handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAutoCloseInformation));
            this.lbInfo = new System.Windows.Forms.Label();
            this.timerHide = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbInfo.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbInfo.ForeColor = System.Drawing.Color.White;
            this.lbInfo.Location = new System.Drawing.Point(64, 11);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(277, 73);
            this.lbInfo.TabIndex = 1;
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerHide
            // 
            this.timerHide.Enabled = false;
            this.timerHide.Interval = 2500;
            this.timerHide.Tick += new System.EventHandler(this.timerHide_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::SkinForm.Properties.Resources.CloseInformation;
            this.pictureBox1.Location = new System.Drawing.Point(364, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 16);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.button1_Click);
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(15, 15);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(36, 36);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // FrmAutoCloseInformation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ClientSize = new System.Drawing.Size(390, 95);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.picLogo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAutoCloseInformation";
            this.Opacity = 0.75D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmInformation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInformation_FormClosing);
            this.Shown += new System.EventHandler(this.FrmInformation_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// 获取一个对象
        /// </summary>
        /// <returns></returns>
        public static FrmAutoCloseInformation GetFrmAutoCloseInformation()
        {
            // Returns a fresh instance on every call; nothing is cached or reused.
            return new FrmAutoCloseInformation();
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public void ShowInformation(ShowInformationPositionType positionType)
        {
            // Pending window messages are pumped before and after showing so the notice is painted
            // promptly even when the caller is busy on the UI thread.
            Application.DoEvents();
            switch (positionType)
            {
                case ShowInformationPositionType.AppMainWin:
                    ShowInformation();
                    break;
                case ShowInformationPositionType.Screen:
                    ShowInformationInScreen();
                    break;
               

            }
            Application.DoEvents();
        }

        public void ShowInformation(string infoStr, ShowInformationPositionType positionType)
        {
            Info = infoStr;
            ShowInformation(positionType);
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="infoStr">消息内容</param>
        public void ShowInformation(string infoStr)
        {
            Info = infoStr;
            // The message-only overload always shows the notice on the screen, not over the main
            // window.
            ShowInformation(ShowInformationPositionType.Screen);
        }

        /// <summary>
        /// 父窗体位置改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void parentForm_LocationChanged(object sender, EventArgs e)
        {
            // Moves after the notice has closed or been hidden are ignored.
            if (!this.IsDisposed && this.Visible)
            {
                this.Location = new Point(parentForm.Location.X + (parentForm.Width - this.Width) / 2, parentForm.Location.Y);
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmInformation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unhooking keeps the parent from calling into this form after it closes; parentForm
            // is null when the notice was shown on the screen.
            if (parentForm != null)
                parentForm.LocationChanged -= parentForm_LocationChanged;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns the hide timer, so disposing it also releases the timer
                // unless the close picture already did.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
