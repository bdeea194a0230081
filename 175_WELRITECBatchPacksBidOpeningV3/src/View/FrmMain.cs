/*
 * Main bid-opening window that walks the user through signing, decrypting and viewing results for
 * the packs stored in the shared Consts state. A constructor fills that state and builds a
 * MainController. Load covers the main area with a loading panel and asks the controller to enter
 * the room on a new thread. The controller then calls back InitializeFinish, which picks the first
 * pending step, enables the navigation tabs and starts notice polling, or InitializeFail, which
 * shows a failure panel with a 10-second countdown that retries. Worker threads and the 10-second
 * receive timer fetch notices and marshal UI changes through Invoke. Device-change window messages
 * trigger a certificate-count comparison whose result is logged and sent to the service on a
 * background thread.
 */
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BatchPacksBidOpeningV3.Controllers;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseModel.User;
using CA.Helper;
using CA.Helper.Model;
using CA.Interface;
using CA.Interface.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    public partial class FrmMain : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// 主控制器
        /// </summary>
        MainController _mainController = null;
        /// <summary>
        /// 签章容器
        /// </summary>
        CtrlSignBlockContainer _ctrlSignContainer = null;
        /// <summary>
        /// 解密容器
        /// </summary>
        CtrlDecryptContainer _ctrlDecryptContainer = null;
        /// <summary>
        /// 结果查看容器
        /// </summary>
        CtrlFinishContainer _ctrlFinishContainer = null;
        /// <summary>
        /// 当前步骤
        /// </summary>
        StepEnum _currentStep;
        /// <summary>
        /// 语言
        /// </summary>
        string langVal = "";

        #region 字段
        /// <summary>
        /// AddNewContainerCtrl paints every tab with UnSelectedColor first and then gives only the
        /// chosen tab SelectedColor; SelectedColor is the same orange the designer gives the sign
        /// tab at startup.
        /// </summary>
        Color UnSelectedColor = Color.FromArgb(242, 243, 248);
        Color SelectedColor = Color.FromArgb(255, 116, 0);
        /// <summary>
        /// TabColor and TabSelectedColor hold the same value, so the notice header keeps one text
        /// color whichever way isShowNotice is toggled.
        /// </summary>
        Color TabColor = Color.FromArgb(51, 51, 51);
        Color TabSelectedColor = Color.FromArgb(51, 51, 51);

        bool LiveStatus = false;
        string _showType = "dockIn";
        /// <summary>
        /// Watermark passed to GetBidOpeningNoticeList so that only newer notices come back; it
        /// starts empty. After each non-empty batch it becomes the later of the first and last
        /// SendTime. The comparison is a string comparison, so it relies on SendTime values that
        /// sort correctly as text.
        /// </summary>
        string lastTime = "";
        /// <summary>
        /// Filled by reference by the notice service calls; nothing in this form reads it
        /// afterwards.
        /// </summary>
        string message = "";
        /// <summary>
        /// Replaced by the first fetch in ReiceveNoticeList, then extended by each later batch in
        /// ReceiveMessage.
        /// </summary>
        List<WELRITEC.BidOpeningServiceV3.BidOpeningNoticeInfo> _bidOpeningNoticeList = null;
        bool isShowNotice = true;
        /// <summary>
        /// Held only around ReceiveMessage in timer ticks, so a slow poll and the next tick never
        /// read or move lastTime at the same time; the first fetch runs unlocked, but the timer is
        /// only enabled at its end.
        /// </summary>
        readonly object _noticeLock = new object();

        //CA检测
        CAHelper _caHelper = null;
        /// <summary>
        /// Certificate list from the previous check and the baseline for the count comparison; null
        /// counts as zero, so the first device change after startup that finds any certificate
        /// reports an insertion.
        /// </summary>
        List<CertInfo> _certInfoList = null;
        /// <summary>
        /// Set only when an insertion is detected, from the first entry of the new list; removal
        /// logs reuse whatever name was stored last.
        /// </summary>
        string _certName = "";
        /// <summary>
        /// Status code from the last device change; SubmitCAStatus reads this field when its thread
        /// runs, so it is assigned before that thread starts.
        /// </summary>
        string _catatus = "";
        #endregion

        #region 插拔U判断相关
        const int WM_DEVICECHANGE = 0x0219;  // 设备改变
        const int DBT_DEVICEARRVIAL = 0x8000;  // 设备插入
        const int DBT_DEVICEMOVECOMPLETE = 0x8004;  // 设备弹出
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMain()
        {
            // InitializeComponent must run first because GetControls walks the controls it creates
            // to apply language text.
            InitializeComponent();
            InitializeUIResContext();
            // Centers the form in the primary working area, e.g. a 1920×1040 area with a 1366×720
            // form gives (277, 160); the designer leaves Location at (0, 0), so the check normally
            // applies it.
            int Xx = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            int Yy = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            if (this.Location.X == 0 || this.Location.Y == 0)
            {
                this.Location = new System.Drawing.Point(Xx, Yy);
            }
            // Handlers are attached before any entry request can be started; the room is only
            // entered later, from Load.
            _mainController = new MainController();
            _mainController.FrmMain = this;
            _mainController.InitializeFinish += new VoidDelegate(_mainController_InitializeFinish);
            _mainController.InitializeFail += _mainController_InitializeFail;
            // Reads Consts.PackInfoList, so this constructor needs the shared Consts values to be
            // filled before the form is created.
            _mainController.CreatePackBidOpeningStatusInfoList(Consts.PackInfoList);
            labProName.Text = "[ " + Consts.TenderNo + " ] " + Consts.TenderName;
            // Caps the project name so it cannot run under the stage label, e.g. 1366 − 183 − 20 =
            // 1163 px; the designer's AutoEllipsis trims longer names.
            labProName.MaximumSize = new Size(this.Width - lblStageType.Width - 20, labProName.Height);
            // Only "01" and "02" show the stage label; each sets default text that the language
            // lookup may replace through ref. Any other value leaves the label hidden, as the
            // designer set it.
            if (Consts.BidOpeningStageType == "01")
            {
                langVal = "商务技术标开标阶段";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_BTstageType", ref langVal);
                lblStageType.Visible = true;
                lblStageType.Text = "【" + langVal + "】";
            }
            else if (Consts.BidOpeningStageType == "02")
            {
                langVal = "经济标开标阶段";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_EstageType", ref langVal);
                lblStageType.Visible = true;
                lblStageType.Text = "【" + langVal + "】";
            }
            // Puts the stage label directly after the right edge of the capped name label.
            lblStageType.Left = this.labProName.Right;

            #region 显示指南标志
            // The guide icon and label appear only when this file exists. The page opens
            // automatically once: the shown flag is saved only after Process.Start returns, so an
            // exception is logged and the page is tried again on the next launch.
            string filePath = Application.StartupPath + @"\utils\welritec_bidOpeningGuide\index.html";
            if (File.Exists(filePath))
            {
                lblzn.Visible = true;
                picZN.Visible = true;
                bool isShowed = SettingConfig.SystemConfigManager().GetAppSettingsIsShowedZN();
                if (!isShowed)
                {
                    try
                    {
                        if (File.Exists(filePath))
                        {
                            System.Diagnostics.Process.Start(filePath);
                            SettingConfig.SystemConfigManager().SetAppSettingsBidOpeningGuideShowed();
                        }
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog(ex.Message);
                    }
                }
            }
            else
            {
                lblzn.Visible = false;
                picZN.Visible = false;
            }
            #endregion

            #region 是否显示客服电话
            try
            {
                // The contact label is hidden only for an empty URL; if reading the setting
                // throws, the error is logged and the label stays visible.
                string tel = SettingConfig.SystemConfigManager().GetContactUsUrl();
                if (string.IsNullOrEmpty(tel))
                {
                    lblTel.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("", ex);
            }
            #endregion
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userInfo">用户信息</param>
        /// <param name="tenderNo">标段ID</param>
        /// <param name="packList">分包列表</param>
        /// <param name="hostApp">主框架运行环境</param>
        public FrmMain(UserInfo userInfo, string tenderNo, string tenderNoNumber, List<PackInfo> packList, string stageType, string bidOpeningStageType, string tenderPath, ISmartPluginContainer hostApp)
        {
            // This constructor copies its arguments into the shared Consts fields before creating
            // the controller. The stage labels here use fixed text with no language lookup.
            InitializeComponent();
            InitializeUIResContext();
            int Xx = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            int Yy = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            if (this.Location.X == 0 || this.Location.Y == 0)
            {
                this.Location = new System.Drawing.Point(Xx, Yy);
            }
            // With a null or empty pack list no Consts values are set and no controller is
            // created; the form closes itself instead.
            if (packList != null && packList.Count > 0)
            {
                Consts.TenderPath = tenderPath;
                Consts.PackInfoList = packList;
                Consts.StageType = stageType;
                Consts.BidOpeningStageType = bidOpeningStageType;
                Consts.UserInfo = userInfo;
                Consts.TenderNo = tenderNo;
                Consts.TenderNoNumber = tenderNoNumber;
                Consts.HostApp = hostApp;
                _mainController = new MainController();
                _mainController.InitializeFinish += new VoidDelegate(_mainController_InitializeFinish);
                _mainController.InitializeFail += _mainController_InitializeFail;
                _mainController.CreatePackBidOpeningStatusInfoList(packList);
                labProName.Text = "[ " + tenderNo + " ] " + Consts.TenderName;
                labProName.MaximumSize = new Size(this.Width - lblStageType.Width - 20, labProName.Height);
                if (bidOpeningStageType == "01")
                {
                    lblStageType.Visible = true;
                    lblStageType.Text = "【商务技术标开标阶段】";
                }
                else if (bidOpeningStageType == "02")
                {
                    lblStageType.Visible = true;
                    lblStageType.Text = "【经济标开标阶段】";
                }
                lblStageType.Left = this.labProName.Right;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Applies language resources to every control, then replaces the title with the localized
        /// value when the key exists.
        /// </summary>
        private void InitializeUIResContext()
        {
            Consts.GetLangHelperInstance().GetControls(this);
            langVal = "一键开标";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_MainTitle", ref langVal);
            this.Text = langVal;
        }

        #region 窗体加载
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Resets any previous failure state and lays the loading panel over panelMain below
            // the top bar. The Y offset adds the skin form's CaptionHeight because panelMain
            // starts under the caption. The entry request runs on a new thread and reports back
            // through InitializeFinish or InitializeFail.
            panelFail.Visible = false;
            timerRetry.Enabled = false;
            pnlLoading.Visible = true;
            pnlLoading.Size = new Size(panelMain.Width, panelMain.Height - pnlTop.Height);
            pnlLoading.Location = new Point(1, pnlTop.Height + base.CaptionHeight);
            pnlLoading.BringToFront();
            _mainController.GetEnterRoomServiceByNewThread();
        }
        #endregion

        #region 增加容器控件
        /// <summary>
        /// Clicking the current step does nothing. Otherwise every tab is reset to unselected
        /// before the chosen one is highlighted. Each container is created by the controller on
        /// first use and cached; Controls.Clear only detaches the previous one, so a step's state
        /// survives switching away and back. ConfirmStep matches no branch, so it clears every
        /// highlight and leaves the content unchanged.
        /// </summary>
        private void AddNewContainerCtrl(StepEnum stepEnum)
        {
            if (_currentStep == stepEnum)
            {
                return;
            }
            else
            {
                _currentStep = stepEnum;
                pnlSignNavi.BackColor = UnSelectedColor;
                pnlDecryptNavi.BackColor = UnSelectedColor;
                pnlFinishNavi.BackColor = UnSelectedColor;
                lblSign.ForeColor = TabColor;
                lblDecrypt.ForeColor = TabColor;
                lblFinish.ForeColor = TabColor;
                picDecrypt.Image = Properties.Resources.unSelectedDec;
                picFinish.Image = Properties.Resources.unSelectedFinish;
                picSign.Image = Properties.Resources.unSelectedSign;
                if (stepEnum == StepEnum.SignStep)
                {
                    if (_ctrlSignContainer == null)
                    {
                        _ctrlSignContainer = _mainController.CreateSignBlockContainerControl();
                    }
                    _ctrlSignContainer.Dock = DockStyle.Fill;
                    pnlContent.Controls.Clear();
                    pnlContent.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(_ctrlSignContainer);
                    pnlSignNavi.BackColor = SelectedColor;
                    lblSign.ForeColor = Color.White;
                    picSign.Image = Properties.Resources.selectedSign;
                }
                else if (stepEnum == StepEnum.DecryptStep)
                {
                    // With a sweep-code CA type the decrypt tab is highlighted but the content
                    // panel is not swapped, so the previous container stays on screen.
                    if (!Consts.IsSweepCodeCAType())
                    {
                        if (_ctrlDecryptContainer == null)
                        {
                            _ctrlDecryptContainer = _mainController.CreateDecryptBlockContainerControl();
                        }
                        _ctrlDecryptContainer.Dock = DockStyle.Fill;
                        pnlContent.Controls.Clear();
                        pnlContent.Dock = DockStyle.Fill;
                        pnlContent.Controls.Add(_ctrlDecryptContainer);
                    }
                    pnlDecryptNavi.BackColor = SelectedColor;
                    lblDecrypt.ForeColor = Color.White;
                    picDecrypt.Image = Properties.Resources.selectedDec;
                }
                else if (stepEnum == StepEnum.FinishStep)
                {
                    if (_ctrlFinishContainer == null)
                    {
                        _ctrlFinishContainer = _mainController.CreateFinishBlockContainerControl();
                    }
                    _ctrlFinishContainer.Dock = DockStyle.Fill;
                    pnlContent.Controls.Clear();
                    pnlContent.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(_ctrlFinishContainer);
                    pnlFinishNavi.BackColor = SelectedColor;
                    lblFinish.ForeColor = Color.White;
                    picFinish.Image = Properties.Resources.selectedFinish;
                }
            }
        }
        /// <summary>
        /// The designer wires this handler to the tab panel, its picture and its label, so clicking
        /// any part of the tab switches the step; the other tabs are wired the same way.
        /// </summary>
        private void pnlSignNavi_MouseClick(object sender, MouseEventArgs e)
        {
            this.AddNewContainerCtrl(StepEnum.SignStep);
        }

        private void pnlDecryptNavi_MouseClick(object sender, MouseEventArgs e)
        {
            this.AddNewContainerCtrl(StepEnum.DecryptStep);
        }

        /// <summary>
        /// The confirm tab is a hidden 1×1 panel in the designer, so this handler is reached only
        /// if it is made visible.
        /// </summary>
        private void pnlConfirmNavi_MouseClick(object sender, MouseEventArgs e)
        {
            this.AddNewContainerCtrl(StepEnum.ConfirmStep);
        }

        private void pnlFinishNavi_MouseClick(object sender, MouseEventArgs e)
        {
            this.AddNewContainerCtrl(StepEnum.FinishStep);
        }
        #endregion

        /// <summary>
        /// 初始化直播地址
        /// </summary>
        private void InitializeLiveUrl()
        {
            // Empty URLs from the room info leave the existing MediaUrl values in place; the
            // values in use are then logged. It is called only when DicOpeningRoomInfo_DefaultPack
            // is not null.
            if (!string.IsNullOrEmpty(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningLiveCameraUrl))
            {
                Consts.MediaUrl1 = Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningLiveCameraUrl;
            }
            if (!string.IsNullOrEmpty(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningLiveDesktopUrl))
            {
                Consts.MediaUrl2 = Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningLiveDesktopUrl;
            }
            Comm.Library.Log.LogHelper.WriteLog("liveCameraUrl1:" + Consts.MediaUrl1);
            Comm.Library.Log.LogHelper.WriteLog("liveCameraUrl2:" + Consts.MediaUrl2);
        }

        #region 操作记录
        /// <summary>
        /// 增加操作记录
        /// </summary>
        private void FrmMain_AddOprationInfoEvent(string time, string log)
        {
            // The operation-log event can be raised from any thread, so the work is marshalled to
            // the UI thread with Invoke; nothing runs when the window handle does not exist yet.
            if (this.IsHandleCreated)
            {
                MethodInvoker m = delegate
                {
                    CtrlOpration ctrlOpration = new CtrlOpration(time, log);
                    ctrlOpration.Dock = DockStyle.Top;
                };
                this.Invoke(m);
            }
        }
        #endregion

        #region 开标公告
        /// <summary>
        /// 接收开标信息列表
        /// </summary>
        private void ReiceveNoticeList()
        {
            // Runs once on the thread started by InitializeFinish. With an empty lastTime it
            // fetches the initial list and replaces the stored list with it.
            _bidOpeningNoticeList = ServiceController.Instance().GetBidOpeningNoticeList(lastTime, ref message);
            if (_bidOpeningNoticeList != null && _bidOpeningNoticeList.Count > 0)
            {
                // Takes the later of the two end SendTime values whatever order the list is in,
                // e.g. a first item at "10:00" and a last at "10:05" leaves lastTime at "10:05".
                string newTime = _bidOpeningNoticeList[0].SendTime;
                string oldTime = _bidOpeningNoticeList[_bidOpeningNoticeList.Count - 1].SendTime;
                lastTime = newTime;
                if (string.Compare(newTime, oldTime) < 0)
                {
                    lastTime = oldTime;
                }
                MethodInvoker mInvoker = delegate
                {
                    lblEmptyNotice.Visible = false;
                    #region 加载到界面
                    picEmptyBox.Visible = false;
                    // The list panel is hidden while the controls are added and shown again
                    // afterwards. It is then scrolled to the last control added.
                    panelNotice.Visible = false;
                    for (int i = 0; i < _bidOpeningNoticeList.Count; i++)
                    {
                        CtrlNotice ctrlNotice = new CtrlNotice(_bidOpeningNoticeList[i]);
                        panelNotice.Controls.Add(ctrlNotice);
                    }
                    panelNotice.Visible = true;
                    panelNotice.Dock = System.Windows.Forms.DockStyle.Fill;
                    #endregion
                    isShowNotice = true;
                    if (panelNotice.Controls.Count > 0)
                    {
                        this.panelNotice.ScrollControlIntoView(panelNotice.Controls[panelNotice.Controls.Count - 1]);
                    }
                };
                // UI updates run only when the handle exists; lastTime has already moved by then
                // either way.
                if (this.IsHandleCreated)
                {
                    this.Invoke(mInvoker);
                }
            }
            else
            {
                // An empty or null result shows the empty-box picture and text instead of a list.
                MethodInvoker mInvoker = delegate
                {
                    lblEmptyNotice.Visible = true;
                    picEmptyBox.Visible = true;
                };
                if (this.IsHandleCreated)
                {
                    this.Invoke(mInvoker);
                }
            }
            //启动计时器，每隔10s刷新消息
            MethodInvoker mInvoker1 = delegate
            {
                // The receive timer is started in every case, so polling begins even when the
                // first fetch is empty; it is enabled through Invoke because a Forms timer belongs
                // to the UI thread.
                timerReceive.Enabled = true;
            };
            if (this.IsHandleCreated)
            {
                this.Invoke(mInvoker1);
            }
        }

        /// <summary>
        /// 点击公告显示列表
        /// </summary>
        private void lblNotice_Click(object sender, EventArgs e)
        {
            // Shows the list and marks it visible only when it is hidden; clicking again while
            // shown does nothing.
            if (!isShowNotice)
            {
                lblNotice.ForeColor = TabSelectedColor;
                panelNotice.Visible = true;
                panelNotice.Dock = System.Windows.Forms.DockStyle.Fill;
                isShowNotice = true;
            }
        }

        /// <summary>
        /// 隐藏公告列表
        /// </summary>
        private void lblLogList_Click(object sender, EventArgs e)
        {
            // Counterpart of lblNotice_Click that hides the list; it changes state only while the
            // list is shown.
            if (isShowNotice)
            {
                lblNotice.ForeColor = TabColor;
                panelNotice.Visible = false;
                isShowNotice = false;
            }
        }

        /// <summary>
        /// 接收消息
        /// </summary>
        private void ReceiveMessage()
        {
            // A null or empty batch returns before lastTime or the UI changes. A non-empty batch
            // is appended to the stored list, and only the new items are added to the panel.
            List<BidOpeningNoticeInfo> newList = ServiceController.Instance().GetBidOpeningNoticeList(lastTime, ref message);
            if (newList == null || newList.Count == 0) return;
            if (_bidOpeningNoticeList == null) _bidOpeningNoticeList = new List<BidOpeningNoticeInfo>();
            _bidOpeningNoticeList.AddRange(newList);
            if (newList != null && newList.Count > 0)
            {
                string newTime = newList[0].SendTime;
                string oldTime = newList[newList.Count - 1].SendTime;
                lastTime = newTime;
                if (string.Compare(newTime, oldTime) < 0)
                {
                    lastTime = oldTime;
                }
                MethodInvoker mInvoker = delegate
                {
                    lblEmptyNotice.Visible = false;
                    #region 加载到界面
                    picEmptyBox.Visible = false;
                    for (int i = 0; i < newList.Count; i++)
                    {
                        CtrlNotice ctrlNotice = new CtrlNotice(newList[i]);
                        panelNotice.Controls.Add(ctrlNotice);
                    }
                    #endregion

                    if (panelNotice.Controls.Count > 0)
                    {
                        this.panelNotice.ScrollControlIntoView(panelNotice.Controls[panelNotice.Controls.Count - 1]);
                    }
                };
                // The form may close or be disposed while a poll is running; the Invoke errors
                // this causes are ignored.
                try
                {
                    this.Invoke(mInvoker);
                }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// 启动计时器，接收消息
        /// </summary>
        private void timerReceive_Tick(object sender, EventArgs e)
        {
            // Each tick starts a new thread. Ticks keep firing while a slow poll holds the lock,
            // so their threads wait in turn and then poll from the updated lastTime.
            Thread thread = new Thread(new ThreadStart(() => { lock (_noticeLock) { ReceiveMessage(); } }));
            thread.Start();
        }
        #endregion

        #region 颜色绘制
        /// <summary>
        /// The brush is created and disposed per call, so callers pass only the rectangle, color
        /// and Graphics.
        /// </summary>
        public void FillByColor(System.Drawing.Rectangle rect, System.Drawing.Color c, Graphics G)
        {
            using (SolidBrush brush = new SolidBrush(c))
            {
                G.FillRectangle(brush, rect);
            }
        }
        #endregion

        #region 绘制

        /// <summary>
        /// Draws a 1-px left border at x = 0 over the full height of the right panel.
        /// </summary>
        private void panelRight_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.LightGray, 1))
            {
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(0, panelRight.Height));
            }
        }

        /// <summary>
        /// Draws at Height − 1, the row kept free by panel4's 1-px bottom padding, so the filled
        /// header label does not cover the line.
        /// </summary>
        private void panel4_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.LightGray, 1))
            {
                e.Graphics.DrawLine(pen, new Point(0, panel4.Height - 1), new Point(panel4.Width, panel4.Height - 1));
            }
        }
        #endregion

        #region 插拔CA的时候，画面实时刷新
        /// <summary>
        /// Every WM_DEVICECHANGE message is handled here and never passed to the base, whatever
        /// device caused it. The comparison runs on the UI thread and sleeps one second, so the
        /// window stops responding for that time. Only "01" and "02" are logged and submitted; "00"
        /// does nothing.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_DEVICECHANGE:
                    string orgStatus = JugeCaListChanged();
                    _catatus = orgStatus;
                    if (orgStatus == "01")
                    {
                        OprateLogController.Instance().AddOprationLog("您插入了CA：" + _certName);
                        Thread thread = new Thread(new ThreadStart(SubmitCAStatus));
                        thread.Start();
                    }
                    else if (orgStatus == "02")
                    {
                        OprateLogController.Instance().AddOprationLog("您拔出了CA：" + _certName);
                        Thread thread = new Thread(new ThreadStart(SubmitCAStatus));
                        thread.Start();
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Sends whatever _catatus holds when the thread runs.
        /// </summary>
        private void SubmitCAStatus()
        {
            ServiceController.Instance().SubmitCAInOutStatus(_catatus);
        }

        /// <summary>
        /// CA列表对比
        /// </summary>
        /// <returns>00:无变化，01：增加CA  02：删除CA</returns>
        public string JugeCaListChanged()
        {
            // Waits one second before querying, which blocks whichever thread calls it.
            Thread.Sleep(1000);
            string selectedCAId = ServicesConfig.ServicesConfigManager().GetSelectedCAId();
            CATypeInfo catiInfo = CAConfig.CAConfigManager().GetCATypeByID(selectedCAId);
            if (catiInfo != null)
            {
                // A new helper is built for the configured CA type on every call. If it fails to
                // initialize or cannot list certificates, the result is "00" and the baseline is
                // not updated.
                _caHelper = new CAHelper(catiInfo);
                if (_caHelper.CAComObjInitSuccess == false)
                {
                    return "00";
                }
                if (_caHelper.CanListCert())
                {
                    List<CertInfo> newList = _caHelper.GetCertInfoList();
                    int newCount = newList == null ? 0 : newList.Count;
                    int oldCount = _certInfoList == null ? 0 : _certInfoList.Count;
                    _certInfoList = newList;
                    // Only counts are compared: old 1, new 2 gives "01"; old 2, new 1 gives "02".
                    // Equal counts give "00" even if a different certificate is present.
                    if (newCount > oldCount)
                    {
                        _certName = newList[0].CertName;
                        return "01";
                    }
                    else if (newCount < oldCount)
                    {
                        return "02";
                    }
                }
            }

            return "00";
        }
        /// <summary>
        /// CA列表对比
        /// </summary>
        /// <returns>00:无变化，01：增加CA  02：删除CA</returns>
        public string JugeCaListChangedNotSleep()
        {
            // Same comparison without the delay. It shares _certInfoList, so calling it also moves
            // the baseline that the device-change check compares against.
            string selectedCAId = ServicesConfig.ServicesConfigManager().GetSelectedCAId();
            CATypeInfo catiInfo = CAConfig.CAConfigManager().GetCATypeByID(selectedCAId);
            if (catiInfo != null)
            {
                _caHelper = new CAHelper(catiInfo);
                if (_caHelper.CAComObjInitSuccess == false)
                {
                    return "00";
                }
                if (_caHelper.CanListCert())
                {
                    List<CertInfo> newList = _caHelper.GetCertInfoList();
                    int newCount = newList == null ? 0 : newList.Count;
                    int oldCount = _certInfoList == null ? 0 : _certInfoList.Count;
                    _certInfoList = newList;

                    if (newCount > oldCount)
                    {
                        _certName = newList[0].CertName;
                        return "01";
                    }
                    else if (newCount < oldCount)
                    {
                        return "02";
                    }
                }
            }

            return "00";
        }
        #endregion

        #region 业务事件
        /// <summary>
        /// Called from the controller's thread, so every UI change below goes through Invoke. The
        /// start step is the first with pending work: sign if any pack is unsigned, else decrypt if
        /// any is undecrypted, else results.
        /// </summary>
        private void _mainController_InitializeFinish()
        {
            if (Consts.DicOpeningRoomInfo_DefaultPack != null)
            {
                InitializeLiveUrl();
            }
            MethodInvoker m = delegate
            {
                if (_mainController.IsHaveUnSignPack())
                {
                    AddNewContainerCtrl(StepEnum.SignStep);
                }
                else if (_mainController.IsHaveUnDecryptPack())
                {
                    AddNewContainerCtrl(StepEnum.DecryptStep);
                }
                else
                {
                    AddNewContainerCtrl(StepEnum.FinishStep);
                }
            };
            this.Invoke(m);
            OprateLogController.Instance().AddOprationLog("进入了开标室！");
            MethodInvoker m2 = delegate
            {
                // The tabs stay disabled until this point, as the designer set them, so no step
                // can be chosen before the room is entered.
                pnlLoading.Visible = false;
                panelMain.Visible = true;
                timerRetry.Enabled = false;
                pnlConfirmNavi.Enabled = true;
                pnlSignNavi.Enabled = true;
                pnlFinishNavi.Enabled = true;
                pnlDecryptNavi.Enabled = true;
                // The log handler is attached each time this callback runs.
                OprateLogController.Instance().AddOprationInfoEvent += new AddOpration(FrmMain_AddOprationInfoEvent);
            };
            this.Invoke(m2);
            //启动开标公告线程
            Thread thread = new Thread(new ThreadStart(ReiceveNoticeList));
            thread.Start();
        }

        private void _mainController_SignSuccessEvent()
        {
        }

        /// <summary>
        /// A message containing "-10065" switches the text to the network-disconnected notice. Any
        /// other message keeps the label's current text. The 1-second countdown timer is then
        /// started.
        /// </summary>
        private void _mainController_InitializeFail(string errorMsg)
        {
            MethodInvoker m = delegate
            {
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    if (errorMsg.Contains("-10065"))
                    {
                        langVal = "您的网络已断开,请检查网络后再试.";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmMain_NetWorkdisConnected", ref langVal);
                        lblEnterfail.Text = langVal;
                    }
                }
                panelFail.Visible = true;
                timerRetry.Enabled = true;
            };
            this.Invoke(m);
        }
        #endregion

        /// <summary>
        /// 重试
        /// </summary>
        private void lblTryAgain_Click(object sender, EventArgs e)
        {
            // A manual retry resets the countdown to 10 and stops the timer; a later failure
            // starts it again from that value.
            panelFail.Visible = false;
            pnlLoading.Visible = true;
            timerRetry.Enabled = false;
            retryWaitSeconts = 10;
            lblTiming.Text = retryWaitSeconts.ToString();
            _mainController.GetEnterRoomServiceByNewThread();
        }

        /// <summary>
        /// 重试（倒数10秒）
        /// </summary>
        private void timerRetry_Tick(object sender, EventArgs e)
        {
            // Starting from 10, ten ticks count down to 0 and the eleventh tick starts the retry.
            // That is about 11 seconds after the failure panel appears.
            if (retryWaitSeconts > 0)
            {
                retryWaitSeconts--;
                lblTiming.Text = retryWaitSeconts.ToString();
            }
            else
            {
                retryWaitSeconts = 10;
                panelFail.Visible = false;
                pnlLoading.Visible = true;
                timerRetry.Enabled = false;
                lblTiming.Text = retryWaitSeconts.ToString();
                _mainController.GetEnterRoomServiceByNewThread();
            }
        }

        private int retryWaitSeconts = 10;

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // The overlay is resized only while it is visible, so it keeps covering the area below
            // the top bar.
            if (pnlLoading.Visible)
            {
                pnlLoading.Size = new Size(panelMain.Width, panelMain.Height - pnlTop.Height);
                pnlLoading.Location = new Point(1, pnlTop.Height + base.CaptionHeight);
                pnlLoading.BringToFront();
            }
        }

        private void FrmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            langVal = "确认要退出吗？";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_YouExit", ref langVal);
            // Answering No cancels the close; any other result lets the form close.
            if (WELRITEC.FrmMessageBox.FrmMessage.Show(langVal, WELRITEC.BaseLibrary.FrmMessageType.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void lblTel_Click(object sender, EventArgs e)
        {
            // Opens the configured contact URL with the shell's default handler.
            string url = SettingConfig.SystemConfigManager().GetContactUsUrl();
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// The designer also wires this handler to the guide label, and it always restyles lblTel,
        /// whichever control raised the event.
        /// </summary>
        private void lblTel_MouseEnter(object sender, EventArgs e)
        {
            lblTel.ForeColor = Color.FromArgb(225, 239, 152);
            lblTel.Image = Properties.Resources.telY;
        }

        private void lblTel_MouseLeave(object sender, EventArgs e)
        {
            lblTel.ForeColor = Color.White;
            lblTel.Image = Properties.Resources.telB;
        }

        private void lblzn_Click(object sender, EventArgs e)
        {
            // Same guide path as in the constructor; the page opens only while the file still
            // exists.
            string filePath = Application.StartupPath + @"\utils\welritec_bidOpeningGuide\index.html";
            if (File.Exists(filePath))
            {
                System.Diagnostics.Process.Start(filePath);
            }
        }

        private void panel3_SizeChanged(object sender, EventArgs e)
        {
            // The sign and decrypt tabs each get a third, and the results tab takes the remainder,
            // e.g. a width of 1094 gives 364, 364 and 366.
            pnlSignNavi.Width = panel3.Width / 3;
            pnlDecryptNavi.Width = panel3.Width / 3;
            pnlFinishNavi.Width = panel3.Width - pnlSignNavi.Width - pnlDecryptNavi.Width;
        }
    }
}
