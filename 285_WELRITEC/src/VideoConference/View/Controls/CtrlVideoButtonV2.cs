/*
 * Shows the same video-conference button, but fills its meeting list from pushed messages instead
 * of a per-tender fetch. The constructor subscribes to WELRITECClient's open, data and close
 * events and starts the client. When the open result is true, it sends a request built from a
 * GYSInfo object. Each incoming JSON message with Status "3" adds one MeetingInfoZZ to the list
 * and updates the count label. A click builds FrmShowVideoConferenceV2 from that list, an
 * application-wide message filter closes it on an outside mouse-down, and Dispose removes the
 * subscriptions and the filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectService.Model;
using WELRITEC.Communication.Model;
using WELRITEC.Communication;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using Newtonsoft.Json;
using WELRITEC.VideoConference.Controller;
using WELRITEC.VideoConference.View.Controls;
using System.Drawing;
using WELRITEC.VideoConference;
using Comm.Controls.VCL;
using Comm.Library.Log;

namespace WELRITEC.VideoConference.View.Controls
{
    /// <summary>
    /// Init, RefreshData and SendMessage do nothing here; data arrives only through WELRITECClient
    /// events.
    /// </summary>
    public class CtrlVideoButtonV2 : UserControl, IProjectDetails, IMessageFilter
    {
        private const int WM_MOUSEMOVE = 512;
        /// <summary>
        /// Value 513 is the Windows left-button-down message used by PreFilterMessage.
        /// </summary>
        private const int WM_MOUSEDOWN = 513;

        #region IProjectDetails 成员
        public event ReceviceMessageHandle ReceviceMessage;

        public string PluginName
        {
            get { return "VideoConference"; }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public ProjectDetailInfoNavi NaviInfo { get; set; }
        /// <summary>
        /// Grows by one entry per Status "3" message and is never cleared in this class, so the
        /// count only rises for the control's lifetime.
        /// </summary>
        private List<MeetingInfoZZ> meetinginfo = new List<MeetingInfoZZ>();

        #endregion

        /// <summary>
        /// 构造。
        /// </summary>
        public CtrlVideoButtonV2()
        {
            InitializeComponent();
            //初始化打开视频会议服务，并且监听接收到的消息
            WELRITECClient.OpenResult += WELRITECClient_OpenResult;
            WELRITECClient.ReceviceData += WELRITECClient_ReceviceData;
            WELRITECClient.Closed += WELRITECClient_Closed;
            // Each instance calls StartClient, and the events are reached through the type, so
            // every live instance receives every message.
            WELRITECClient.StartClient();
        }

        /// <summary>
        /// 视频会议服务断开后的处理
        /// </summary>
        void WELRITECClient_Closed()
        {
            
            // A red background and white text mark the lost connection; nothing in this class
            // restores the colors afterwards.
            this.panelEx1.BackColor = Color.FromArgb(245, 108, 108);
            this.panelEx1.ForeColor = Color.White;
            toolTip1.SetToolTip(panelEx1, "视频会议服务已断开，请重启管家后重试");
            toolTip1.SetToolTip(lblSPHY,"视频会议服务已断开，请重启管家后重试");
            LogHelper.WriteLog("中招视频服务已断开");     
         
        }




        #region ui
        /// <summary>
        /// 点击视频会议的小图标的处理事件
        /// </summary>
        private void lblSPHY_Click(object sender, EventArgs e)
        {
            // Shows the list from data already received; unlike the older button, no fetch is made
            // on click.
            ShowSPHY();
        }

        /// <summary>
        /// 展示当前正在开启的视频会议
        /// </summary>
        private void ShowSPHY()
        {
            // Nothing opens until at least one Status "3" message has arrived.
            if (meetinginfo == null || meetinginfo.Count <= 0)
            { return; }
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                showvideos = new FrmShowVideoConferenceV2(meetinginfo);
                showvideos.StartPosition = FormStartPosition.Manual;
                Size si = new Size();
                // More than three meetings get a fixed 366x126 box, and one to three get 42 pixels
                // each; for example, 3 give 342x126.
                if (meetinginfo.Count > 3)
                {
                    si = new Size(366, 126);
                }
                else if (meetinginfo.Count > 0 && meetinginfo.Count <= 3)
                {
                    si = new Size(342, 42 * meetinginfo.Count);
                }
                showvideos.Size = si;
                //　计算弹出窗体左下脚的坐标位置,文字描述的Label的Margin3 + 列表Margin3
                int y = this.Location.Y + this.Size.Height - 1;
                // Right-aligns the popup with this button: a popup 214 pixels wider than the
                // button shifts x left by 214.
                int x = this.Location.X - (showvideos.Size.Width - this.Size.Width);
                Point showPoint = this.Parent.PointToScreen(new Point(x, y));
                showvideos.Location = showPoint;
                // Unlike the older control, the popup is shown with this control as its owner
                // window.
                showvideos.Show(this);
                showvideos.BringToFront();
            }));
        }

        #endregion

        #region 视频会议方法，处理服务器连接成功和获取会议信息

        /// <summary>
        ///  接收视频会议服务下发的消息
        /// </summary>
        /// <param name="obj"></param>
        private void WELRITECClient_ReceviceData(string obj)
        {
            // The raw message is logged before any check, including empty ones.
            LogHelper.WriteLog("中招视频接收到消息:"+obj);
            if (string.IsNullOrEmpty(obj))
            { return; }
            else
            {
                try
                {
                    // A malformed string throws here and lands in the catch below, which logs it
                    // and drops it.
                    var result = JsonConvert.DeserializeObject<MeetingInfoZZ>(obj);
                    if (result != null)
                    {
                        switch (result.Status)
                        {
                            // Statuses "1" and "2" are recognised but change nothing; only "3"
                            // updates the list.
                            case "1": //开始会议
                                break;
                            case "2": //结束会议
                                break;
                            case "3": //会议信息下发
                                // There is no duplicate check, so a meeting sent twice is listed
                                // and counted twice.
                                meetinginfo.Add(result);
                                ChangeButtonText(meetinginfo.Count);
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("中招会议接收消息后处理失败", ex);
                }

            }
        }






        //返回链接服务器是否成功
        void WELRITECClient_OpenResult(bool obj)
        {

            // Stored in a static flag shared by all instances; SendMesToGetMeetingInfo checks it
            // again.
            meetingServiceIsOpen = obj;
            if (meetingServiceIsOpen)
            {
                // The request is sent only after a true open result, and each true result sends it
                // again.
                bool result = SendMesToGetMeetingInfo();
                if (!result)
                {
                    LogHelper.WriteLog("中招视屏会议，发送消息失败");
                }
            }
        }

        /// <summary>
        /// 向视频会议服务器发送消息，请求视频会议内容。
        /// </summary>
        private static bool SendMesToGetMeetingInfo()
        {
            // The method is static, so it relies on the static flag alone and cannot touch
            // instance state.
            if (!meetingServiceIsOpen)
            {
                LogHelper.WriteLog("获取会议信息失败,连接服务器失败");
                return false;
            }
            // Code and Phone are fixed here, so every instance sends the same request.
            GYSInfo info = new GYSInfo
            {
                Code = "000000000000000000",
                Phone = "10000000000"
            };
            var json = JsonConvert.SerializeObject(info);
            WELRITECClient.SendSMessage(json);
            // True means the JSON was handed to SendSMessage; no result of the send is inspected.
            return true;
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
            if (msg.Msg == WM_MOUSEDOWN)
            {
                if (showvideos != null && showvideos.Visible)
                {
                    Point p = this.PointToScreen(Control.MousePosition);
                    Point f = this.PointToScreen(showvideos.Location);
                    Point p1 = new Point(f.X + showvideos.Width, f.Y + showvideos.Height);
                    //如果是发送方法文件的界面，就不隐藏
                    bool isFSFileBox = false;
                    if (FrmFSTip.Instance.Visible) isFSFileBox = true;

                    if (showvideos != null && (p.X < f.X || p.X > p1.X || p.Y < f.Y || p.Y > p1.Y) && !isFSFileBox) showvideos.Close();
                }
            }
            // The filter only watches: returning false lets the message continue to its target.
            return false;
        }
        #endregion

        #region 获取视频会议数量

        /// <summary>
        /// 更改按钮的括号里的文字
        /// </summary>
        private string ChangeButtonText(int count)
        {
            // Caps the text: 120 meetings show "(99+)" and 4 show "(4)".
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
            // Below 100 the tooltip is left unchanged.
            if (meetinginfo.Count >= 100)
            {
                toolTip1.SetToolTip(lblVideoCount, meetinginfo.Count.ToString());
            }
        }



        #endregion

        #region 视频会议方法

        /// <summary>
        /// Static, so one open result is shared by every instance and outlives a disposed control.
        /// </summary>
        private static bool meetingServiceIsOpen = false;

        /// <summary>
        /// 视频界面展示
        /// </summary>
        private FrmShowVideoConferenceV2 showvideos = null;


        #endregion

        /// <summary>
        /// Left empty because the list comes from service messages, not from the tender passed in.
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
        }

        public void RefreshData()
        {
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
        }

        /// <summary>
        /// 注册消息截取器
        /// </summary>
        private void CtrlVideoButton_Load(object sender, EventArgs e)
        {
            // Paired with RemoveMessageFilter in Dispose.
            Application.AddMessageFilter(this);
        }

        private void CtrlMouseEnter(object sender, EventArgs e)
        {
        }

        private void CtrlMouseLeave(object sender, EventArgs e)
        {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Events hold a reference to each subscribed handler, so detaching them here stops
                // a disposed control from receiving messages through them.
                WELRITECClient.OpenResult -= WELRITECClient_OpenResult;
                WELRITECClient.ReceviceData -= WELRITECClient_ReceviceData;
                WELRITECClient.Closed -= WELRITECClient_Closed;
                Application.RemoveMessageFilter(this);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same designer layout as the older button; CtrlMouseEnter and CtrlMouseLeave are wired
        /// but empty, so there is no hover tint.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            TBorderRenderStyle borderStyle = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlVideoButtonV2));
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
            // CtrlVideoButtonV2
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CtrlVideoButtonV2";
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
