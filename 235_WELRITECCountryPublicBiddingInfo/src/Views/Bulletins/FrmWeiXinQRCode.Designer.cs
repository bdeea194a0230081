using System;
using System.Windows.Forms;
using System.Drawing;
using Comm.Library;
using WELRITEC.BaseLibrary;
using System.Threading;
using WELRITEC.CountryPublicBiddingInfo.Controls;
using Comm.Controls.VCL;
using WELRITEC.HttpWebRequestUtils;
using Gif.Components;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    #region 微信二维码(刷新)
    public class FrmWeiXinQRCode : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// 招标公告题目
        /// </summary>
        private string _bulletinTitle = null;
        /// <summary>
        /// 用于生成二维码
        /// </summary>
        private Bitmap _bitmap = null;
        /// <summary>
        /// 客户唯一编码
        /// </summary>
        private string _clientNoticeId = null;
        /// <summary>
        /// 公告类型
        /// </summary>
        private string _noticeType = null;
        /// <summary>
        /// 发布的公告编码
        /// </summary>
        private string _noticeId = null;
        private int _timeSpan = 0;
        private string _qrUrl = "";
        private string _qrId = "";
        private bool _isScanCode = false;
        private string _clientQrid = null;
        private int _countdown = 0;

        private System.ComponentModel.IContainer components = null;
        private PanelEx panelEx1;
        private Label label1;
        private PictureBox picQrCode;
        private PictureBox picLoading;
        private PictureBox pictureBox2;
        private Label lblTitle;
        private System.Windows.Forms.Timer timerChaoShi;
        private Button btnRefresh;
        private Label lblshix;
        private Panel pnlshix;
        private System.Windows.Forms.Timer timerLunXun;
        private Button button1;

        /// <summary>
        /// 静态打开-模态
        /// </summary>
        /// <param name="parent">调用该方法的父窗口句柄</param>
        /// <param name="clientNoticeId">客户唯一编码</param>
        /// <param name="noticeType">公告类型</param>
        /// <param name="bulletinTitle">公告标题</param>
        /// <param name="title">弹框提示题目</param>
        /// <returns>关闭后的结果</returns>
        public static DialogResult ShowDialog(Control parent, string clientNoticeId, string noticeType, string bulletinTitle, string title)
        {
            return new FrmWeiXinQRCode(clientNoticeId, noticeType, bulletinTitle, title).ShowDialog(parent);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="clientNoticeId">客户唯一编码</param>
        /// <param name="noticeType">公告类型</param>
        /// <param name="bulletinTitle">公告标题</param>

        /// <param name="title">窗体标题</param>
        private FrmWeiXinQRCode(string clientNoticeId, string noticeType, string bulletinTitle, string title)
        {
            InitializeComponent();

            int.TryParse(SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("NoticeQrCodeTimer"), out _timeSpan);
            if (_timeSpan == 0)
            {
                _timeSpan = 5000;
            }
            timerLunXun.Interval = _timeSpan;
            this.lblTitle.Text = title;

            this._clientNoticeId = clientNoticeId;
            this._noticeType = noticeType;
            this._bulletinTitle = bulletinTitle;
            this.InitFormPosition();

            this.AsyncGetNoticeQrCode();
        }

        private void InitFormPosition()
        {
            int left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            int top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            if (this.Location.X == 0 || this.Location.Y == 0)
            {
                this.Location = new Point(left, top);
            }
        }

        /// <summary>
        /// 异步获取二维码
        /// </summary>
        private void AsyncGetNoticeQrCode()
        {
            pnlshix.Visible = false;

            this.picLoading.Visible = true;
            picQrCode.Image = null;

            string lInfo = "";
            Thread th = new Thread(() =>
            {
                _bitmap = null;
                _qrId = null;

                string istest = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("WeChatIsTest");
                string url1 = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("WeChatUrl1");
                string url2 = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("WeChatUrl2");
                string phone = Consts.MembershipApp.LoginAccount.PhoneNumber ?? "";
                _clientQrid = Guid.NewGuid().ToString("N");
                bool res = FrmMainControl.Manager.GetNoticeQrCode("bulletin_" + _clientQrid, this._bulletinTitle, istest, url1, url2, phone, out _qrUrl, out _qrId, ref lInfo);
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    picLoading.Visible = false;
                    if (res && !string.IsNullOrEmpty(_qrUrl) && !string.IsNullOrEmpty(_qrId))
                    {
                        LogHelper.WriteLog("获取二维码成功！");
                        this.picQrCode.ImageLocation = _qrUrl;
                        _isScanCode = false;
                        _countdown = 299;
                        timerChaoShi.Enabled = true;
                        timerLunXun.Enabled = true;
                    }
                    else
                    {
                        LogHelper.WriteLog("获取二维码失败！" + lInfo);
                        FrmMessage.ShowModal("获取二维码失败！" + lInfo);
                        pnlshix.Location = picQrCode.Location;
                        pnlshix.Visible = true;
                    }
                });
                while (true)
                {
                    if (IsHandleCreated)
                    {
                        Invoke(mi);
                        break;
                    }
                }
            });
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// 异步获取二维码扫描状态
        /// </summary>
        private void AsyncGetNoticeQrCodeScanStatus()
        {
            string lInfo = "";
            this.timerLunXun.Enabled = false;
            Thread th = new Thread(() =>
            {
                bool res = FrmMainControl.Manager.GetNoticeQrCodeScanStatus("bulletin_" + _clientQrid, ref lInfo);
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    if (!res)
                    {
                        timerLunXun.Enabled = timerChaoShi.Enabled;
                        LogHelper.WriteLog("未扫码！");
                    }
                    else
                    {
                        timerLunXun.Enabled = false;
                        timerChaoShi.Enabled = false;
                        _isScanCode = true;
                        LogHelper.WriteLog("已扫码！" + lInfo);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                });
                while (true)
                {
                    if (IsHandleCreated)
                    {
                        Invoke(mi);
                        break;
                    }
                }
            });
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// 超时计时器，二维码有效期5分钟时限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerChaoShi_Tick(object sender, EventArgs e)
        {
            if (_countdown < 0 && !_isScanCode)
            {
                timerChaoShi.Enabled = false;
                pnlshix.Location = picQrCode.Location;
                pnlshix.Visible = true;
                timerLunXun.Enabled = false;
            }
            _countdown--;
        }

        /// <summary>
        /// 重新获取二维码（手动点击事件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.AsyncGetNoticeQrCode();
        }

        /// <summary>
        /// 定时轮询服务器查询用户扫码与否
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerLunXun_Tick(object sender, EventArgs e)
        {
            this.AsyncGetNoticeQrCodeScanStatus();
        }

        private void FrmWeiXinQRCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_isScanCode)
            {
                e.Cancel = true;
                return;
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            this.AsyncGetNoticeQrCode();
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
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            this.panelEx1 = new PanelEx();
            this.button1 = new Button();
            this.pnlshix = new Panel();
            this.lblshix = new Label();
            this.btnRefresh = new Button();
            this.lblTitle = new Label();
            this.picLoading = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.picQrCode = new PictureBox();
            this.label1 = new Label();
            this.timerChaoShi = new System.Windows.Forms.Timer(this.components);
            this.timerLunXun = new System.Windows.Forms.Timer(this.components);
            this.panelEx1.SuspendLayout();
            this.pnlshix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQrCode)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.button1);
            this.panelEx1.Controls.Add(this.pnlshix);
            this.panelEx1.Controls.Add(this.lblTitle);
            this.panelEx1.Controls.Add(this.picLoading);
            this.panelEx1.Controls.Add(this.pictureBox2);
            this.panelEx1.Controls.Add(this.picQrCode);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(1, 30);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(565, 382);
            this.panelEx1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new Point(17, 49);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "刷新";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.Button1_Click);
            // 
            // pnlshix
            // 
            this.pnlshix.BackgroundImage = Properties.Resources.noticeQrcode;
            this.pnlshix.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlshix.Controls.Add(this.lblshix);
            this.pnlshix.Controls.Add(this.btnRefresh);
            this.pnlshix.Location = new Point(513, 99);
            this.pnlshix.Name = "pnlshix";
            this.pnlshix.Size = new Size(300, 300);
            this.pnlshix.TabIndex = 8;
            // 
            // lblshix
            // 
            this.lblshix.Anchor = AnchorStyles.Top;
            this.lblshix.AutoSize = true;
            this.lblshix.BackColor = Color.Transparent;
            this.lblshix.ForeColor = Color.Black;
            this.lblshix.Location = new Point(110, 124);
            this.lblshix.Name = "lblshix";
            this.lblshix.Size = new Size(80, 17);
            this.lblshix.TabIndex = 7;
            this.lblshix.Text = "二维码已失效";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = AnchorStyles.Top;
            this.btnRefresh.BackColor = Color.FromArgb(17, 108, 201);
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.ForeColor = Color.White;
            this.btnRefresh.Location = new Point(105, 149);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(91, 27);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "刷新二维码";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top;
            this.lblTitle.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(17, 108, 201);
            this.lblTitle.Location = new Point(512, 49);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(429, 34);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "招标公告提交成功";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.Image = Properties.Resources.picLoading;
            this.picLoading.Location = new Point(262, 171);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(40, 40);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 3;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = AnchorStyles.Bottom;
            this.pictureBox2.Image = Properties.Resources.logoNoticeQrCode;
            this.pictureBox2.Location = new Point(161, 336);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(243, 32);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // picQrCode
            // 
            this.picQrCode.Anchor = AnchorStyles.Top;
            this.picQrCode.BackColor = Color.White;
            this.picQrCode.Location = new Point(132, 37);
            this.picQrCode.Name = "picQrCode";
            this.picQrCode.Size = new Size(300, 300);
            this.picQrCode.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picQrCode.TabIndex = 1;
            this.picQrCode.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.Location = new Point(61, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(442, 22);
            this.label1.TabIndex = 1;
            this.label1.Text = "请使用微信扫描下方二维码，获知本条公告公示信息当前状态";
            // 
            // timerChaoShi
            // 
            this.timerChaoShi.Interval = 1000;
            this.timerChaoShi.Tick += new EventHandler(this.timerChaoShi_Tick);
            // 
            // timerLunXun
            // 
            this.timerLunXun.Tick += new EventHandler(this.timerLunXun_Tick);
            // 
            // FrmWeiXinQRCode
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CanResize = false;
            this.ClientSize = new Size(567, 414);
            this.CloseBoxSize = new Size(1, 1);
            this.ControlBoxOffset = new Point(0, 0);
            this.Controls.Add(this.panelEx1);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new Point(0, 0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWeiXinQRCode";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.FormClosing += new FormClosingEventHandler(this.FrmWeiXinQRCode_FormClosing);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlshix.ResumeLayout(false);
            this.pnlshix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQrCode)).EndInit();
            this.ResumeLayout(false);
        }
    }
    #endregion
}
