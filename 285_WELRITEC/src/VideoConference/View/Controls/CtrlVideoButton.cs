/*
 * Shows a clickable video-conference button whose label carries the number of meetings for a
 * tender and its packs, and opens a popup list of them on click. Init joins the stage ids and
 * calls InitializeButton, which fetches the list on a pool thread and sends the count back to the
 * label through ControlInvoke. A click sets HasClickVideo and a fresh AutoResetEvent before
 * refetching. A background thread running ShowSPHY waits on that event and then builds the popup
 * through ControlInvoke. An application-wide message filter, registered on Load and removed in
 * Dispose, closes the popup on a mouse-down outside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.VideoConference.Controller;
using WELRITEC.VideoConference.View.Controls;
using System.Drawing;
using WELRITEC.VideoConference;
using WELRITEC.VideoConference.Model;

namespace WELRITEC.VideoConference.View.Controls 
{
    /// <summary>
    /// Implementing IMessageFilter lets PreFilterMessage see mouse-downs meant for every window of
    /// the application, not only this control.
    /// </summary>
    public class CtrlVideoButton : UserControl, IProjectDetails, IMessageFilter
    {
        private const int WM_MOUSEMOVE = 512;
        /// <summary>
        /// Value 513 is the Windows left-button-down message that PreFilterMessage compares
        /// against.
        /// </summary>
        private const int WM_MOUSEDOWN = 513;
        /// <summary>
        /// 视频会议数量
        /// </summary>
        public int videoCount { get; set; }
        /// <summary>
        /// Comma-joined stage ids built by Init and reused by every later fetch; null until Init
        /// runs.
        /// </summary>
        private string StageIds;
        /// <summary>
        /// Set by Init, so a click or RefreshData needs Init to have run first.
        /// </summary>
        private TenderProjectPacks tenderProjectPacks1;
        #region IProjectDetails 成员
        public event ReceviceMessageHandle ReceviceMessage;

        public string PluginName
        {
            get { return "VideoConference"; }
        }

        public bool IsBusy
        {
            // Always false, because the fetch runs in the background and the control never reports
            // itself busy.
            get { return false; }
        }

        public ProjectDetailInfoNavi NaviInfo { get; set; }

        #endregion

        /// <summary>
        /// 构造。
        /// </summary>
        public CtrlVideoButton()
        {
            InitializeComponent();
        }

        #region ui
        /// <summary>
        /// 点击视频会议的小图标的处理事件
        /// </summary>
        private void lblSPHY_Click(object sender, EventArgs e)
        {
            // The flag and a fresh event must be set before InitializeButton, so that
            // this fetch releases the waiting thread.
            HasClickVideo = true;
            // Closes any popup left from an earlier click before a new one is built.
            if (showvideos != null) { showvideos.Close(); }
            autoEvents = new AutoResetEvent[] { new AutoResetEvent(false) };
            InitializeButton(tenderProjectPacks1.TenderNoNumber, StageIds);
            // ShowSPHY runs on its own thread so the click handler returns at once instead of
            // blocking on the fetch.
            System.Threading.Thread thr = new Thread(new ThreadStart(ShowSPHY));
            // A background thread does not keep the process alive if it is still waiting when the
            // application exits.
            thr.IsBackground = true;
            thr.Start();
        }

        /// <summary>
        /// 展示当前正在开启的视频会议
        /// </summary>
        private void ShowSPHY()
        {
            // Blocks until the click's fetch sets autoEvents[0]. Both the empty and non-empty
            // branches of that fetch set it.
            WaitHandle.WaitAll(autoEvents);
            // meetinginfo is written by the pool thread before the event is set, so here it holds
            // the result of this click's fetch.
            if (meetinginfo == null || meetinginfo.Count == 0)
            { return; }
            else
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    showvideos = new FrmShowVideoConference(meetinginfo);
                    showvideos.StartPosition = FormStartPosition.Manual;
                    Size si = new Size();
                    // More than three meetings get a fixed 366x126 box, and one to three get 42
                    // pixels per row; for example, 2 meetings give 342x84. videoCount was updated
                    // in the same callback that released the wait.
                    if (videoCount > 3)
                    {
                        si = new Size(366, 126);
                    }
                    else if (videoCount > 0 && videoCount <= 3)
                    {
                        si = new Size(342, 42 * videoCount);
                    }
                    showvideos.Size = si;
                    //　计算弹出窗体左下脚的坐标位置,文字描述的Label的Margin3 + 列表Margin3
                    int y = this.Location.Y + this.Size.Height - 1;
                    // Aligns the popup's right edge with this control's: at X=500, width 128 and
                    // popup width 342, x = 500 - 214 = 286, and 286 + 342 = 628 = 500 + 128.
                    int x = this.Location.X - (showvideos.Size.Width - this.Size.Width);
                    // Location is in the parent's coordinates, so the parent converts the point to
                    // the screen position a top-level form needs.
                    Point showPoint = this.Parent.PointToScreen(new Point(x, y));
                    showvideos.Location = showPoint;
                    showvideos.Show();
                    showvideos.BringToFront();
                    
                }));

        }

        #endregion

        #region 视频会议方法，处理服务器连接成功和获取会议信息

        /// <summary>
        ///  连接视频服务器,并发送消息获取视频会议数量
        /// </summary>
        public void InitializeButton(string tenderNoNumber, string stageIds)
        {
            try
            {
                try
                {
                    // The request runs on the thread pool. Results reach the label through
                    // ControlInvoke.
                    // Only the fetch started by a click signals that click's event.
                    AutoResetEvent[] clickEvents = HasClickVideo ? autoEvents : null;
                    // The flag is consumed here so it applies to one fetch only; later Init or
                    // RefreshData calls capture null.
                    HasClickVideo = false;
                    System.Threading.ThreadPool.QueueUserWorkItem((waitcallback) =>
                    {
                        MessageInfo messageInfo = new MessageInfo();
                        // Assigns the shared field from the pool thread; ShowSPHY reads it only
                        // after the event is set.
                        meetinginfo = VideoConferenceServiesController.Instance.GetVideoConferenceLists(ref messageInfo, tenderNoNumber, stageIds);
                        if (meetinginfo != null && meetinginfo.Count > 0)
                        {
                            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                // The count is copied into videoCount inside the ControlInvoke
                                // callback; popup sizing and the tooltip read it from there.
                                videoCount = meetinginfo.Count;
                                ChangeButtonText(videoCount);
                                if (clickEvents != null) { clickEvents[0].Set(); }
                            }));
                        }
                        else
                        {
                            // On an empty or null result the label shows "(0)" and MessageDesc is
                            // logged. videoCount is reset to 0.
                            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                videoCount = 0;
                                ChangeButtonText(0);
                                if (clickEvents != null) { clickEvents[0].Set(); }
                                LogHelper.WriteLog("获取视频会议数量失败：" + messageInfo.MessageDesc);
                            }));
                        }
                    });
                }
                catch (Exception ex)
                {
                    // This catch covers only queuing the work item; the callback runs later on a
                    // pool thread, outside this try.
                    LogHelper.WriteLog("获取视频会议数量出现异常", ex);
                }
            }
            finally { }
        }

        #endregion

        #region 点击小图标

        /// <summary>
        /// 解决点击视频会议小图标，点击列表后无法关闭问题
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref Message msg)
        {
            // The filter only watches: the false returned below lets every message continue to its
            // target.
            if (msg.Msg == WM_MOUSEDOWN)
            {
                if (showvideos != null && showvideos.Visible)
                {
                    Point p = this.PointToScreen(Control.MousePosition);
                    Point f = this.PointToScreen(showvideos.Location);
                    Point p1 = new Point(f.X + showvideos.Width, f.Y + showvideos.Height);
                    bool isFSFileBox = false;
                    // While FrmFSTip is visible the popup is kept open, so clicks in that box do
                    // not close the list.
                    if (FrmFSTip.Instance.Visible) isFSFileBox = true;
                    if (showvideos != null && (p.X < f.X || p.X > p1.X || p.Y < f.Y || p.Y > p1.Y) && !isFSFileBox) showvideos.Close();
                }
            }
            return false;
        }
        #endregion

        #region 获取视频会议数量

        /// <summary>
        /// 更改按钮的括号里的文字
        /// </summary>
        /// <param name="count">视频会议数量</param>
        private string ChangeButtonText(int count)
        {
            // Caps the label text: 150 shows "(99+)" and 7 shows "(7)". The exact figure stays in
            // videoCount for the tooltip.
            if (count >= 100)
            {
                this.lblVideoCount.Text = "(99+)";
            }
            else
            {
                this.lblVideoCount.Text = "(" + count.ToString() + ")";
            }
           
            return this.lblVideoCount.Text;
        }

        /// <summary>
        /// 鼠标移到人数上，如果人数超过100，鼠标上显示具体人数
        /// </summary>
        private void lblVideoCount_MouseMove(object sender, MouseEventArgs e)
        {
            if (videoCount >= 100)
            {
                toolTip1.SetToolTip(lblVideoCount, videoCount.ToString());
            }
            else
            {
                // Clearing the tooltip below 100 keeps an old exact count from lingering after the
                // number drops.
                toolTip1.SetToolTip(lblVideoCount, string.Empty);
            }
        }



        #endregion

        #region 视频会议方法

        /// <summary>
        /// Replaced with a one-element array on each click. InitializeButton captures the array
        /// current at its call, and the fetch signals that array.
        /// </summary>
        public AutoResetEvent[] autoEvents = null;  // 自动复位信号
        /// <summary>
        /// Set by a click and cleared by the next InitializeButton call.
        /// </summary>
        private bool HasClickVideo = false;
        /// <summary>
        /// 视频界面展示
        /// </summary>
        private FrmShowVideoConference showvideos = null;
        /// <summary>
        /// Replaced whole by each fetch result, and may be null when the controller returns null.
        /// </summary>
        private List<MeetingInfo> meetinginfo = new List<MeetingInfo>();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="tenderProjectPacks">标书分包信息</param>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            tenderProjectPacks1 = tenderProjectPacks;
            // Builds, for example, "S1," and then "S1,P1,P2," for a tender stage S1 with packs P1
            // and P2.
            StageIds = tenderProjectPacks1.StageId + ",";
            foreach (PackInfo pack in tenderProjectPacks.PackInfoList)
            {
                StageIds += pack.StageId + ",";
            }
            // Drops the last character, which is the trailing comma.
            StageIds = StageIds.Substring(0, StageIds.Length - 1);
            // Fetches at once so the label shows a count before any click.
            InitializeButton(tenderProjectPacks.TenderNoNumber, StageIds);
        }

        public void RefreshData()
        {
            // Reuses the tender number and joined stage ids stored by Init.
            InitializeButton(tenderProjectPacks1.TenderNoNumber, StageIds);
        }
        #endregion

        /// <summary>
        /// Broadcast messages are ignored by this control.
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {
        }

        /// <summary>
        /// 注册消息截取器
        /// </summary>
        private void CtrlVideoButton_Load(object sender, EventArgs e)
        {
            // Adding the filter here and removing it in Dispose ties the application-wide
            // registration to the control's lifetime.
            Application.AddMessageFilter(this);
        }
        private void CtrlMouseEnter(object sender, EventArgs e)
        {
            // Each child control is wired to the same enter and leave handlers, so hovering any
            // part of the button tints the whole panel.
            this.panelEx1.BackColor = Color.FromArgb(229, 229, 229);
        }

        private void CtrlMouseLeave(object sender, EventArgs e)
        {
            this.panelEx1.BackColor = Color.White;
        }

        #region 组件设计器生成的代码

        private IContainer components = null;
        private PanelEx panelEx1;
        private Label lblSPHY;
        private PictureBox pictureBox1;
        private Label lblVideoCount;
        private ToolTip toolTip1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the filter on dispose takes this control out of the application's
                // filter list, so PreFilterMessage stops running for it.
                Application.RemoveMessageFilter(this);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 128x28 panel holding the icon, the caption and the count label, and
        /// all three send clicks to lblSPHY_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            TBorderRenderStyle borderStyle = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlVideoButton));
            this.panelEx1 = new PanelEx();
            this.lblVideoCount = new Label();
            this.lblSPHY = new Label();
            this.pictureBox1 = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.White;
            borderStyle.LineColor = Color.FromArgb(204, 204, 204);
            borderStyle.LineWidth = 1F;
            borderStyle.ShowBottomLine = false;
            borderStyle.ShowLeftLine = false;
            borderStyle.ShowRightLine = false;
            borderStyle.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = borderStyle;
            this.panelEx1.Controls.Add(this.lblVideoCount);
            this.panelEx1.Controls.Add(this.lblSPHY);
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Cursor = Cursors.Hand;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(128, 28);
            this.panelEx1.TabIndex = 0;
            this.panelEx1.MouseEnter += new EventHandler(this.CtrlMouseEnter);
            this.panelEx1.MouseLeave += new EventHandler(this.CtrlMouseLeave);
            // 
            // lblVideoCount
            // 
            this.lblVideoCount.AutoSize = true;
            this.lblVideoCount.Cursor = Cursors.Hand;
            this.lblVideoCount.ForeColor = Color.FromArgb(245, 154, 35);
            this.lblVideoCount.Location = new Point(94, 6);
            this.lblVideoCount.Name = "lblVideoCount";
            this.lblVideoCount.RightToLeft = RightToLeft.No;
            this.lblVideoCount.Size = new Size(23, 17);
            this.lblVideoCount.TabIndex = 4;
            this.lblVideoCount.Text = "(0)";
            this.lblVideoCount.Click += new EventHandler(this.lblSPHY_Click);
            this.lblVideoCount.MouseEnter += new EventHandler(this.CtrlMouseEnter);
            this.lblVideoCount.MouseLeave += new EventHandler(this.CtrlMouseLeave);
            this.lblVideoCount.MouseMove += new MouseEventHandler(this.lblVideoCount_MouseMove);
            // 
            // lblSPHY
            // 
            this.lblSPHY.AutoSize = true;
            this.lblSPHY.Cursor = Cursors.Hand;
            this.lblSPHY.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSPHY.Location = new Point(28, 4);
            this.lblSPHY.Name = "lblSPHY";
            this.lblSPHY.Size = new Size(65, 20);
            this.lblSPHY.TabIndex = 3;
            this.lblSPHY.Text = "视频会议";
            this.lblSPHY.Click += new EventHandler(this.lblSPHY_Click);
            this.lblSPHY.MouseEnter += new EventHandler(this.CtrlMouseEnter);
            this.lblSPHY.MouseLeave += new EventHandler(this.CtrlMouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(6, 7);
            this.pictureBox1.Margin = new Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(16, 16);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.lblSPHY_Click);
            this.pictureBox1.MouseEnter += new EventHandler(this.CtrlMouseEnter);
            this.pictureBox1.MouseLeave += new EventHandler(this.CtrlMouseLeave);
            // 
            // CtrlVideoButton
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CtrlVideoButton";
            this.Size = new Size(128, 28);
            this.Load += new EventHandler(this.CtrlVideoButton_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
