/*
 * Main bid-opening window: the constructor fills the project title, stage label, guide and contact
 * links and send panel from Consts and settings, and Load shows a loading overlay, starts a
 * background notice fetch and asks MainController to enter the room. MainController answers
 * through InitializeFinish, which picks the sign, decrypt or finish step and enables navigation,
 * or through InitializeFail, which shows a failure panel whose one-second countdown retries the
 * request. Notices are read once on a worker thread; timerReceive then polls every ten seconds
 * using lastTime as a high-water mark and appends new entries to rtbReceive, and a successful send
 * also polls once. Device-change window messages compare the CA certificate count with the
 * previous count to log an insertion or removal and report it to the service on a new thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.Controllers;
using Comm.Library.Log;
using System.IO;
using WELRITEC.BidOpeningServiceV3;
using System.Threading;
using WELRITEC.FrmMessageBox;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase;
using System.Diagnostics;
using Comm.Library;
using CA.Interface.Model;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using CA.Helper;
using CAConfigManager = CA.Helper.CAConfig;
using SystemConfigManager = WELRITEC.BaseLibrary.SettingConfig;
using ServicesConfigManager = WELRITEC.BaseLibrary.ServicesConfig;
using LogHelper = Comm.Library.Log.LogHelper;
using Application = System.Windows.Forms.Application;
using CA.Helper.Model;
using WELRITEC.CommonService;
using WELRITEC.GlobalTimer;
using Comm.Controls.VCL;
using WELRITEC.BatchPacksBidOpeningV4.Properties;
using System.Linq;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Created in the constructor and used for the whole life of the form; its InitializeFinish
        /// and InitializeFail events drive the change from the loading overlay to the step views or
        /// to the failure panel.
        /// </summary>
        MainController _mainController = null;
        /// <summary>
        /// The three step containers are built lazily by AddNewContainerCtrl on the first visit to
        /// their step and reused on later visits.
        /// </summary>
        CtrlSignBlockContainer _ctrlSignContainer = null;
        CtrlDecryptContainer _ctrlDecryptContainer = null;
        CtrlFinishContainer _ctrlFinishContainer = null;
        /// <summary>
        /// Scratch text for language lookups: each use presets the default text and passes it by
        /// ref, so GetValueByKey can replace it with the localized value.
        /// </summary>
        string langVal = "";
        /// <summary>
        /// These two colors match the designer colors of lblSign (selected) and lblDecrypt and
        /// lblFinish (unselected), so AddNewContainerCtrl can reset all labels and then mark one.
        /// </summary>
        Color SelectForeColor = Color.FromArgb(196, 98, 44);
        Color UnSelectForeColor = Color.FromArgb(30, 75, 109);
        /// <summary>
        /// Last step shown; AddNewContainerCtrl returns early when asked for this same step again.
        /// </summary>
        StepEnum _currentStep;
        bool LiveStatus = false;
        string _showType = "dockIn";
        /// <summary>
        /// Latest SendTime seen so far, passed to GetBidOpeningNoticeList so that each poll asks
        /// only for newer notices; ReiceveNoticeList and ReceiveMessage advance it.
        /// </summary>
        string lastTime = "";
        string message = "";
        /// <summary>
        /// Every notice received so far; the first fetch replaces it and later polls append to it.
        /// </summary>
        List<BidOpeningNoticeInfo> _bidOpeningNoticeList = null;
        CA.Helper.CAHelper _caHelper = null;
        /// <summary>
        /// Certificate list from the previous device-change check; its count is the baseline that
        /// decides whether a CA was inserted or removed.
        /// </summary>
        private List<CertInfo> _certInfoList = null;
        private string _certName = "";
        /// <summary>
        /// Status code from the latest device-change check ("01" count grew, "02" count shrank),
        /// read later by SubmitCAStatus on its own thread.
        /// </summary>
        private string _catatus = "";

        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRVIAL = 0x8000;
        private const int DBT_DEVICEMOVECOMPLETE = 0x8004;

        /// <summary>
        /// Runs InitializeComponent before anything touches controls, then sets up localization,
        /// the controller with its two callbacks, pack status info and the static header text; the
        /// room itself is entered later in FrmMain_Load.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
           
            InitializeUIResContext();

            // Offsets that center the form in the primary working area, e.g. a 1920-wide area and
            // a 1366-wide form give xx = (1920 - 1366) / 2 = 277.
            int xx = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            int yy = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            if (this.Location.X == 0 || this.Location.Y == 0)
            {
                this.Location = new Point(xx, yy);
            }

             _mainController = new MainController();
             _mainController.FrmMain = this;
             _mainController.InitializeFinish += new VoidDelegate(_mainController_InitializeFinish);
             _mainController.InitializeFail += new FailDelegate(_mainController_InitializeFail);

             // Pack status info is built from Consts.PackInfoList here, before the step containers
             // that the controller creates later.
             _mainController.CreatePackBidOpeningStatusInfoList(Consts.PackInfoList);

             labProName.Text = "[ " + Consts.TenderNo + " ] " +Consts.TenderName;
            
             // Caps the title width so it leaves room for the stage label; with a 1366-wide form
             // and the 202-wide lblStageType the cap is 1366 - 202 - 20 = 1144.
             labProName.MaximumSize = new Size(this.Width - lblStageType.Width - 20,labProName.Height);

             //设置标段开标阶段状态
             if (Consts.BidOpeningStageType == "01")
             {
                 // Stage codes "01" and "02" each show a localized stage name; any other code
                 // leaves lblStageType hidden, as the designer set it.
                 langVal = "商务技术标开标阶段";
                 Consts.GetLangHelperInstance().GetValueByKey("FrmMain_BTstageType", ref langVal);
                 lblStageType.Visible = true;
                 lblStageType.Text = langVal;
             }
             else if (Consts.BidOpeningStageType == "02")
             {
                 langVal = "经济标开标阶段";
                 Consts.GetLangHelperInstance().GetValueByKey("FrmMain_EstageType", ref langVal);
                 lblStageType.Visible = true;           
                 lblStageType.Text = langVal;
             }

             // Places the stage label immediately right of the title's current right edge.
             lblStageType.Left = labProName.Right;
            
             // The local guide page controls both the guide link and picZN: if the file is missing
             // both stay hidden.
             string file = Application.StartupPath + "\\utils\\welritec_bidOpeningGuide\\index.html";
             if (File.Exists(file))
             {
                 lblzn.Visible = true;    
                 picZN.Visible = true;   
                 // The guide opens by itself only on the first launch; the flag is saved only
                 // after Process.Start succeeds, so if opening throws, the page is tried again
                 // next launch.
                 bool isShowed = SystemConfigManager.SystemConfigManager().GetAppSettingsIsShowedZN();
                 if (!isShowed)
                 {
                     try
                     {
                         if (File.Exists(file))
                         {
                             Process.Start(file);
                             SystemConfigManager.SystemConfigManager().SetAppSettingsBidOpeningGuideShowed();
                         }
                     }
                      catch (Exception ex)
                     {
                         LogHelper.WriteLog(ex.Message);
                     }
                 }
             }
             else
             {
                 lblzn.Visible = false;
                 picZN.Visible = false;
             }

             try
             {
                 // An empty contact URL hides lblTel; if reading the setting throws, the label
                 // keeps its designer visibility.
                 string url = SystemConfigManager.SystemConfigManager().GetContactUsUrl();
                 if (string.IsNullOrEmpty(url))
                 {
                     lblTel.Visible = false;
                 }
             }
             catch (Exception ex)
             {
                 LogHelper.WriteLog("",ex);
             }

             try
             {
                 // The send area under the notice list is shown only when this function is
                 // enabled; on an exception it keeps the designer setting, hidden.
                 bool hasSendMessageFunction = Consts.Instance.HasSendMessageFunction();

                 this.pnlSendMessage.Visible = hasSendMessageFunction;
             }
             catch (Exception ex)
             {
                 LogHelper.WriteLog("开标工具-判断是否有发送消息功能失败", ex);
             }

        }
        
        /// <summary>
        /// Applies language resources to every control on the form, then sets the window title,
        /// keeping the default text when no value replaces it.
        /// </summary>
        private void InitializeUIResContext()
        { 
            //界面上的所有语言资源。
            Consts.GetLangHelperInstance().GetControls(this);
            langVal ="一键开标";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_MainTitle", ref langVal);
            this.Text = langVal;
        }
        #region"Load"
        /// <summary>
        /// Shows the loading overlay, starts the optional notice thread and asks the controller to
        /// enter the room on its own thread; the outcome comes back through
        /// _mainController_InitializeFinish or _mainController_InitializeFail.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            panelFail.Visible = false;
            timerRetry.Enabled = false;
            pnlLoading.Visible = true;
            // Covers the band between pnlTop and pnlBottom: with a 1366x720 panelMain, a 100-high
            // bottom and an 83-high top the overlay is 1366x454 at y = 83.
            pnlLoading.Size = new System.Drawing.Size(this.panelMain.Width, this.panelMain.Height - this.pnlBottom.Height - this.pnlTop.Height);
            pnlLoading.Location = new System.Drawing.Point(1, this.pnlTop.Height);
            pnlLoading.BringToFront();

            if (Consts.Instance.HasMessageFunction())
            {
                // The first notice fetch runs off the UI thread; as a background thread it does
                // not keep the process alive once the form closes.
                Thread thread = new Thread(ReiceveNoticeList);
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                this.pnlMessage.Visible = false;
                this.pnlMessageDisplay.Visible = false;
            }


            // The call returns at once; the form stays on the loading overlay until one of the two
            // controller callbacks fires.
            _mainController.GetEnterRoomServiceByNewThread();
        }

        /// <summary>
        /// Switches pnlContent to the container for the given step and highlights its navigation
        /// button; all three highlights are reset first so that only one stays orange.
        /// </summary>
        private void AddNewContainerCtrl(StepEnum stepEnum)
        {
            // Repeated clicks on the current step do nothing, so the container is not removed and
            // re-added.
            if (this._currentStep == stepEnum)
            {
                return;
            }
            this._currentStep = stepEnum;

            this.pnlSignNavi.BackgroundImage = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.btnblue;
            this.lblSign.ForeColor = UnSelectForeColor;

            this.pnlDecryptNavi.BackgroundImage = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.btnblue;
            this.lblDecrypt.ForeColor = UnSelectForeColor;

            this.pnlFinishNavi.BackgroundImage = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.btnblue;
            this.lblFinish.ForeColor = UnSelectForeColor;

            if (stepEnum == StepEnum.SignStep)
            {
                // Built once on the first visit; Controls.Clear below detaches containers without
                // disposing them, so the cached instance can be re-added later.
                if (_ctrlSignContainer == null)
                {
                    _ctrlSignContainer = _mainController.CreateSignBlockContainerControl();
                }
                _ctrlSignContainer.Dock = DockStyle.Fill;
                this.pnlContent.Controls.Clear();
                this.pnlContent.Dock = DockStyle.Fill;
                this.pnlContent.Controls.Add(_ctrlSignContainer);

                this.pnlSignNavi.BackgroundImage = Properties.Resources.btnorange;
                this.lblSign.ForeColor = SelectForeColor;
            }
            else if (stepEnum == StepEnum.DecryptStep)
            {
                if (_ctrlDecryptContainer == null)
                {
                    _ctrlDecryptContainer = _mainController.CreateDecryptBlockContainerControl();
                }
                _ctrlDecryptContainer.Dock = DockStyle.Fill;
                this.pnlContent.Controls.Clear();
                this.pnlContent.Dock = DockStyle.Fill;
                this.pnlContent.Controls.Add(_ctrlDecryptContainer);
                this.pnlDecryptNavi.BackgroundImage = Properties.Resources.btnorange;
                this.lblDecrypt.ForeColor = SelectForeColor;
            }
            else if (stepEnum == StepEnum.FinishStep)
            {
                if (_ctrlFinishContainer == null)
                {
                    _ctrlFinishContainer = _mainController.CreateFinishBlockContainerControl();
                }
                _ctrlFinishContainer.Dock = DockStyle.Fill;
                this.pnlContent.Controls.Clear();
                this.pnlContent.Dock = DockStyle.Fill;
                this.pnlContent.Controls.Add(_ctrlFinishContainer);
                this.pnlFinishNavi.BackgroundImage = Properties.Resources.btnorange;
                this.lblFinish.ForeColor = SelectForeColor;
            }
        }
        #endregion

        #region"Navi Click"
        private void pnlSignNavi_MouseClick(object sender, MouseEventArgs e)
        {
            AddNewContainerCtrl(StepEnum.SignStep);
        }

        private void pnlDecryptNavi_MouseClick(object sender, MouseEventArgs e)
        {
            AddNewContainerCtrl(StepEnum.DecryptStep);
        }

        /// <summary>
        /// StepEnum.ConfirmStep has no branch in AddNewContainerCtrl, so this click only records
        /// the step and clears the three highlights, leaving pnlContent as it is.
        /// </summary>
        private void pnlConfirmNavi_MouseClick(object sender, MouseEventArgs e)
        {
            AddNewContainerCtrl(StepEnum.ConfirmStep);
        }

        private void pnlFinishNavi_MouseClick(object sender, MouseEventArgs e)
        {
            AddNewContainerCtrl(StepEnum.FinishStep);
        }
        #endregion

        #region"Private方法"
        /// <summary>
        /// Copies the camera and desktop live URLs of the default pack into Consts.MediaUrl1 and
        /// MediaUrl2 when they are not empty; empty values leave the previous URLs in place.
        /// </summary>
        private void InitializeLiveUrl()
        {
            if (!string.IsNullOrEmpty(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningLiveCameraUrl))
            {
                Consts.MediaUrl1 = Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningLiveCameraUrl;
            }

            if (!string.IsNullOrEmpty(Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningLiveDesktopUrl))
            {
                Consts.MediaUrl2 = Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningLiveDesktopUrl;
            }

            LogHelper.WriteLog("liveCameraUrl1:" + Consts.MediaUrl1);
            LogHelper.WriteLog("liveCameraUrl2:" + Consts.MediaUrl2);
        }
        #endregion

        #region"Operation Record"
        /// <summary>
        /// 添加操作事件
        /// </summary>
        /// <param name="time"></param>
        /// <param name="log"></param>
        private void FrmMain_AddOprationInfoEvent(string time, string log)
        {
            // Handler for OprateLogController entries, which may be raised from any thread; Invoke
            // runs the body on the UI thread and blocks the caller until it finishes, and nothing
            // runs before the window handle exists.
            if (this.IsHandleCreated)
            {
                MethodInvoker method = new MethodInvoker(() =>
                {
                    CtrlOpration ctrl = new CtrlOpration(time, log);
                    ctrl.Dock = DockStyle.Top;
                });

                this.Invoke(method);
            }
        }
        #endregion

        #region"Message"

        /// <summary>
        /// Runs on the worker thread started in FrmMain_Load: fetches every notice after lastTime,
        /// shows them or the empty placeholder on the UI thread, then starts the ten-second poll.
        /// </summary>
        private void ReiceveNoticeList()
        {
            _bidOpeningNoticeList = ServiceController.Instance().GetBidOpeningNoticeList(lastTime, ref message);
            if (_bidOpeningNoticeList != null && _bidOpeningNoticeList.Count > 0)
            {
                string firstNoticeTime = this._bidOpeningNoticeList[0].SendTime;
                string lastNoticeTime = this._bidOpeningNoticeList[_bidOpeningNoticeList.Count - 1].SendTime;

                // lastTime becomes the larger of the first and last SendTime; e.g. first "09:00"
                // and last "09:30" compare below zero, so lastTime = "09:30". The comparison is
                // textual, so it follows time order only when both times share one fixed-width
                // format.
                lastTime = firstNoticeTime;

                if (string.Compare(firstNoticeTime, lastNoticeTime) < 0)
                {
                    lastTime = lastNoticeTime;
                }

                // Control updates are marshalled to the UI thread because this method runs on a
                // worker thread; each notice is added as a "[sender]  time" line followed by its
                // contents.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    lblEmptyNotice.Visible = false;
                    picEmptyBox.Visible = false;
                    for (int i = 0; i < this._bidOpeningNoticeList.Count; i++)
                    {
                        rtbReceive.AppendText("[" + this._bidOpeningNoticeList[i].Sender + "]" + "        " + this._bidOpeningNoticeList[i].SendTime + "\r\n" + this._bidOpeningNoticeList[i].NoticeContents + "\r\n");
                    }
                    this.rtbReceive.ScrollToCaret();

                    SetNoticeDisPlay(true);
                }));
            }
            else
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    lblEmptyNotice.Visible = true;
                    picEmptyBox.Visible = true;
                }));
            }
            // Enabled only after the first fetch, whatever it returned, so the timer poll never
            // overlaps the initial fetch.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
             {
                 this.timerReceive.Enabled = true;
             }));



        }

        private void lblNotice_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Called from timerReceive_Tick and after a successful send, so on the UI thread; it
        /// fetches notices newer than lastTime, adds them to the stored list, appends them to
        /// rtbReceive and reopens the notice panel.
        /// </summary>
        private void ReceiveMessage()
        {
            List<BidOpeningNoticeInfo> tmpBidOpeningNoticeList = ServiceController.Instance().GetBidOpeningNoticeList(lastTime, ref message);

            if (tmpBidOpeningNoticeList == null || tmpBidOpeningNoticeList.Count == 0)
               return;

            // A poll can run after a first fetch that returned null, so the list is created here
            // on demand.
            if (this._bidOpeningNoticeList == null)
                this._bidOpeningNoticeList = new List<BidOpeningNoticeInfo>(); ;

            this._bidOpeningNoticeList.AddRange(tmpBidOpeningNoticeList);

            if (tmpBidOpeningNoticeList != null && tmpBidOpeningNoticeList.Count > 0)
            {
                string firstNoticeTime = tmpBidOpeningNoticeList[0].SendTime;
                string lastNoticeTime = tmpBidOpeningNoticeList[tmpBidOpeningNoticeList.Count - 1].SendTime;

                lastTime = firstNoticeTime;

                if (string.Compare(firstNoticeTime, lastNoticeTime) < 0)
                {
                    lastTime = lastNoticeTime;
                }

                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    lblEmptyNotice.Visible = false;
                    picEmptyBox.Visible = false;
                    for (int i = 0; i < tmpBidOpeningNoticeList.Count; i++)
                    {
                        rtbReceive.AppendText("[" + tmpBidOpeningNoticeList[i].Sender + "]" + "        " + tmpBidOpeningNoticeList[i].SendTime + "\r\n" + tmpBidOpeningNoticeList[i].NoticeContents + "\r\n");
                        
                    }
                    this.rtbReceive.ScrollToCaret();

                    SetNoticeDisPlay(true);
                }));
            }
        }

        /// <summary>
        /// Fires every ten seconds (designer Interval = 10000) once ReiceveNoticeList has enabled
        /// it.
        /// </summary>
        private void timerReceive_Tick(object sender, EventArgs e)
        {
            ReceiveMessage();
        }
        #endregion

        #region CA插拔操作
            /// <summary>
            /// Ca插入和拔出的监控
            /// </summary>
            /// <param name="m"></param>
        protected override void DefWndProc(ref Message m)
        {          
            // WM_DEVICECHANGE is handled here without calling base.DefWndProc; every other message
            // goes on to the default processing.
            switch (m.Msg)
            {
                case WM_DEVICECHANGE:
                    {
                       // The check runs on the UI thread inside message handling, including the
                       // one-second sleep in JugeCaListChanged, so the window does not respond
                       // during that time.
                       string status =  JugeCaListChanged();
                            _catatus = status;
                            if (status == "01")
                        {
                            OprateLogController.Instance().AddOprationLog("您插入了CA：" + _certName);
                            // The service call goes to a new thread; SubmitCAStatus reads the
                            // status from _catatus, which is set just above before the thread
                            // starts.
                            Thread thread = new Thread(SubmitCAStatus);
                            thread.Start();
                        }
                        else if (status == "02")
                        {
                            OprateLogController.Instance().AddOprationLog("您拔出了CA：" + _certName);
                            Thread thread = new Thread(SubmitCAStatus);
                            thread.Start();
                        }
                    }                                                               
                    break;
                default:
                    {
                        base.DefWndProc(ref m);
                    }
                    break;
            }
        }

        /// <summary>
        /// Sends the latest stored status code ("01" or "02" as set in DefWndProc) to the service.
        /// </summary>
        private void SubmitCAStatus()
        {
                ServiceController.Instance().SubmitCAInOutStatus(_catatus);            
        }


            /// <summary>
            /// Waits one second, then rebuilds CAHelper for the configured CA type and compares the
            /// current certificate count with the stored one. Returns "01" when the count grew,
            /// "02" when it shrank, and "00" when the type is unknown, the CA object fails to
            /// initialize, listing is not possible or the count is unchanged.
            /// </summary>
            public  string JugeCaListChanged()
            {
                Thread.Sleep(1000);
                
                    //ca厂商类型的ID
                    string caTypeID = ServicesConfigManager.ServicesConfigManager().GetSelectedCAId();
                    //ca厂商类型
                     CATypeInfo caTypeInfo = CAConfigManager.CAConfigManager().GetCATypeByID(caTypeID); 

                    if(caTypeInfo != null)
                      {
                                _caHelper = new CAHelper(caTypeInfo);
                                if (!_caHelper.CAComObjInitSuccess)
                                {
                                    return "00";
                                }

                                if (_caHelper.CanListCert())
                                {
                                    List<CertInfo> certList = _caHelper.GetCertInfoList();
                                    int currentCertCount = certList == null ? 0 : certList.Count;
                                    // The first check compares with zero, so any certificate
                                    // present then counts as an insertion; the stored list is
                                    // replaced before the result is chosen, making each check
                                    // relative to the previous one.
                                    int previousCertCount = _certInfoList == null ? 0 : _certInfoList.Count;
                                    _certInfoList = certList;

                                    // E.g. previous 1 and current 2 give "01", and _certName is
                                    // the name of the first certificate in the new list; previous
                                    // 2 and current 1 give "02" and leave _certName at its earlier
                                    // value, which the removal log then uses.
                                    if (currentCertCount > previousCertCount)
                                    {
                                        _certName = certList[0].CertName;
                                       return "01";
                                    }
                                    else if (currentCertCount < previousCertCount)
                                    {
                                       return "02";
                                    }
                                }
                            }
                       return "00";
                }

            /// <summary>
            /// Same comparison as JugeCaListChanged without the one-second wait, and it shares the
            /// stored certificate list, so calling either one moves the baseline for both.
            /// </summary>
            public string JugeCaListChangedNotSleep()
            {                                       
                //ca厂商类型的ID
                 string caTypeID = ServicesConfigManager.ServicesConfigManager().GetSelectedCAId();
                 //ca厂商类型
                 CATypeInfo caTypeInfo = CAConfigManager.CAConfigManager().GetCATypeByID(caTypeID);

                if (caTypeInfo != null)
                {
                    _caHelper = new CAHelper(caTypeInfo);
                    if (!_caHelper.CAComObjInitSuccess)
                    {
                        return "00";
                    }

                    if (_caHelper.CanListCert())
                    {
                        List<CertInfo> certList = _caHelper.GetCertInfoList();
                        int currentCertCount = certList == null ? 0 : certList.Count;
                        int previousCertCount = _certInfoList == null ? 0 : _certInfoList.Count;
                        _certInfoList = certList;

                        if (currentCertCount > previousCertCount)
                        {
                            _certName = certList[0].CertName;
                            return "01";
                        }
                        else if (currentCertCount < previousCertCount)
                        {
                            return "02";
                        }
                    }
                }
                return "00";
            }
        
        #endregion

        #region"Initialize Finish&Fail"

        /// <summary>
        /// Controller success callback: live URLs are set first, then the starting step is chosen
        /// on the UI thread, the entry is logged, and finally the overlay is hidden, navigation
        /// enabled and the operation-log handler attached.
        /// </summary>
        private void _mainController_InitializeFinish()
        {
            if (Consts.DicOpeningRoomInfo_DefaultPack != null)
            {
                this.InitializeLiveUrl();
            }

            // The first step that still has work wins: unsigned packs open the sign step,
            // otherwise undecrypted packs open the decrypt step, otherwise the finish step.
            MethodInvoker method1 = new MethodInvoker(() =>{
                 if (_mainController.IsHaveUnSignPack())
                     {
                         AddNewContainerCtrl(StepEnum.SignStep);
                     }
                     else if(_mainController.IsHaveUnDecryptPack())
                     {
                         AddNewContainerCtrl(StepEnum.DecryptStep);
                     }
                     else
                     {
                         AddNewContainerCtrl(StepEnum.FinishStep);
                     }
            });

            this.Invoke(method1);
                
            // This entry is written before FrmMain_AddOprationInfoEvent is subscribed a few lines
            // below.
            OprateLogController.Instance().AddOprationLog("进入了开标室！");

             // The navigation panels are disabled in the designer, so steps cannot be switched by
             // hand until this runs.
             MethodInvoker method = new MethodInvoker(() =>
             {
                 pnlLoading.Visible = false;
                 timerRetry.Enabled = false;

                 pnlMain.Visible = true;
                 this.pnlConfirmNavi.Enabled = true;
                 this.pnlSignNavi.Enabled = true;
                 this.pnlFinishNavi.Enabled = true;
                 this.pnlDecryptNavi.Enabled = true;

                OprateLogController.Instance().AddOprationInfoEvent += new AddOpration(FrmMain_AddOprationInfoEvent);
             });

            this.Invoke(method);
        }

        private void _mainController_SignSuccessEvent()
        {
        }

        /// <summary>
        /// Controller failure callback: a message containing "-10065" swaps in the localized
        /// network text, any other message keeps the current lblEnterfail text, and the failure
        /// panel and the countdown start in every case.
        /// </summary>
        private void _mainController_InitializeFail(string errorMsg)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    if (errorMsg.Contains("-10065"))//网络故障
                    {
                                langVal ="您的网络已断开,请检查网络后再试.";
                                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_NetWorkdisConnected", ref langVal);
                        this.lblEnterfail.Text = langVal;
                    }
                }
                this.panelFail.Visible = true;
                this.timerRetry.Enabled = true;
            });

            this.Invoke(method);
        }
        #endregion
        #region 刷新，登录成功后载入数据

        /// <summary>
        /// Retries at once: the countdown is stopped and reset to 10 so that a later failure starts
        /// counting from 10 again.
        /// </summary>
        private void lblTryAgain_Click(object sender, EventArgs e)
        {
            this.panelFail.Visible = false;
            this.pnlLoading.Visible = true;
            this.timerRetry.Enabled = false;
            retryWaitSeconts = 10;
            this.lblTiming.Text = retryWaitSeconts.ToString();
            _mainController.GetEnterRoomServiceByNewThread();
        }
        /// <summary>
        /// Seconds left before an automatic retry, shown in lblTiming; reset to 10 on every retry.
        /// </summary>
        int retryWaitSeconts = 10;//重试等待时间
        /// <summary>
        /// 每一秒刷新倒计时，等倒计时等于零时，自动刷新进入房间接口
        /// </summary>
        private void timerRetry_Tick(object sender, EventArgs e)
        {
            // With a one-second interval, the label goes from 10 down to 0 over ten ticks and the
            // eleventh tick retries, about eleven seconds after the failure.
            if (retryWaitSeconts > 0)
            {
                retryWaitSeconts--;
                this.lblTiming.Text = retryWaitSeconts.ToString();
            }
            else
            {
                // The timer is stopped before the request so that no countdown runs while the new
                // attempt is in progress; a new failure starts it again.
                retryWaitSeconts = 10;
                this.panelFail.Visible = false;

                this.pnlLoading.Visible = true;
                this.timerRetry.Enabled = false;
                this.lblTiming.Text = retryWaitSeconts.ToString();

                _mainController.GetEnterRoomServiceByNewThread();
            }
        }
        #endregion
        #region 窗体大小变化
        /// <summary>
        /// Only the loading overlay follows form resizes, and only while visible, using the same
        /// sizing as FrmMain_Load.
        /// </summary>
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            if (pnlLoading.Visible)
            {   
                this.pnlLoading.Size = new System.Drawing.Size(this.panelMain.Width, this.panelMain.Height - this.pnlBottom.Height - this.pnlTop.Height);
                this.pnlLoading.Location = new System.Drawing.Point(1, this.pnlTop.Height);
                this.pnlLoading.BringToFront();
            }
        }
        #endregion    
        #region"FrmMain_FormClosing"
        /// <summary>
        /// Every close path, including picClose and the character-code-27 key press, passes through
        /// this confirmation; answering No cancels the close.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            langVal = "确认要退出吗？";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_YouExit", ref langVal);
            if (DialogResult.No ==  FrmMessage.Show(langVal, FrmMessageType.ConfirmationNo))
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region"Contact Us"
        /// <summary>
        /// Opens the contact URL through the shell; the value is read again on each click.
        /// </summary>
        private void lblTel_Click(object sender, EventArgs e)
        {
            String url = SystemConfigManager.SystemConfigManager().GetContactUsUrl();
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// Both lblTel and lblzn use these handlers, so hovering either one restyles lblTel.
        /// </summary>
        private void lblTel_MouseEnter(object sender, EventArgs e)
        {
            this.lblTel.ForeColor = Color.FromArgb(225, 239, 152);
            this.lblTel.Image = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.telY;
        }

        private void lblTel_MouseLeave(object sender, EventArgs e)
        {
            this.lblTel.ForeColor = Color.White;
            this.lblTel.Image = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.telB;
        }

        #endregion

        /// <summary>
        /// Reopens the guide page on demand; does nothing if the file is gone.
        /// </summary>
        private void lblzn_Click(object sender, EventArgs e)
        {
            string file = Application.StartupPath + "\\utils\\welritec_bidOpeningGuide\\index.html";
            if (File.Exists(file))
            {
                Process.Start(file);
            }
        }

        /// <summary>
        /// Closes on character code 27, which still asks for confirmation in FrmMain_FormClosing.
        /// </summary>
        private void FrmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == 27)
            {
                this.Close();
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void labMin_Click(object sender, EventArgs e)
        {
            SetNoticeDisPlay(false);
        }

        private void labCloseNotice_Click(object sender, EventArgs e)
        {
            SetNoticeDisPlay(false);
        }

        private void SetNoticeDisPlay(bool isShow)
        {
            if (isShow)
            {
                pnlMessage.Visible = true;
            }
            else
            {
                pnlMessage.Visible = false;
            }
        }

        /// <summary>
        /// Docks the notice panel near the right edge, e.g. a 1366-wide form and the 290-wide panel
        /// give Left = 1366 - 290 - 5 = 1071, placed 40 pixels above pnlMessageDisplay.
        /// </summary>
        private void labShowMessage_Click(object sender, EventArgs e)
        {
            pnlMessage.Left = this.Width - pnlMessage.Width - 5;
            pnlMessage.Top = pnlMessageDisplay.Top - 40;
            SetNoticeDisPlay(true);
        }

        /// <summary>
        /// Adds an extended style flag to the parameters used when the window handle is created, so
        /// it applies from creation on.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Drag state for pnlMessage: MoveFlag is set between MouseDown and MouseUp on
        /// pnlNoticeTitle, and xPos and yPos hold the grab point inside the title bar.
        /// </summary>
        private bool MoveFlag = false;

        private int xPos;

        private int yPos;

        /// <summary>
        /// Pointer coordinates are relative to pnlNoticeTitle, which moves with the panel, so the
        /// difference from the grab point is the step to move; e.g. grabbed at (50, 10), pointer
        /// now at (58, 7) moves the panel 8 right and 3 up.
        /// </summary>
        private void pnlNoticeTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (MoveFlag)
            {
                this.pnlMessage.Left += Convert.ToInt16(e.X - xPos);
                this.pnlMessage.Top += Convert.ToInt16(e.Y - yPos);
            }
        }

        private void pnlNoticeTitle_MouseDown(object sender, MouseEventArgs e)
        {
            MoveFlag = true;
            xPos = e.X;
            yPos = e.Y;
        }

        private void pnlNoticeTitle_MouseUp(object sender, MouseEventArgs e)
        {
            MoveFlag = false;
        }

        /// <summary>
        /// Filled by SendBidOpeningMessage through ref; a fresh instance is made for each send.
        /// </summary>
        MessageInfo messageInfo = new MessageInfo();

        /// <summary>
        /// Sends the trimmed text to every stage in Consts.StageIds; on success the box is cleared
        /// and ReceiveMessage fetches the new notice at once, on failure the text stays for another
        /// try.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Input is locked while the call runs on the UI thread; the finally block unlocks
                // editing, while btnSend.Enabled is set only by rtbSendMessage_TextChanged.
                this.rtbSendMessage.ReadOnly = true;
                this.btnSend.Enabled = false;

                this.btnSend.Text = "发送中";

                messageInfo = new MessageInfo();

                bool result = MessageController.Instance.SendBidOpeningMessage(Consts.StageIds, this.rtbSendMessage.Text.Trim(), ref messageInfo);

                if (!result)
                {
                    MessageBox.Show(this, "发送消息失败");
                }
                else
                {
                    // Clearing raises TextChanged with empty text, which disables btnSend until
                    // new text is typed.
                    this.rtbSendMessage.Clear();
                    ReceiveMessage();
                }
               
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("开标工具-发送消息失败", ex);
            }
            finally
            {
                this.rtbSendMessage.ReadOnly = false;

                this.btnSend.Text = "发送";
            }
        }

        /// <summary>
        /// Text made only of whitespace keeps the button disabled.
        /// </summary>
        private void rtbSendMessage_TextChanged(object sender, EventArgs e)
        {
            this.btnSend.Enabled = !string.IsNullOrEmpty(rtbSendMessage.Text.Trim());
        }

        /// <summary>
        /// The Enter character sends the message through btnSend_Click; character code 29 adds a
        /// line break instead.
        /// </summary>
        private void rtbSendMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 29)
            {
                rtbSendMessage.AppendText(Environment.NewLine);
                return;
            }
            else if (e.KeyChar == '\r')
            {
                btnSend_Click(this.btnSend, new EventArgs());
            }
        }
    }
}
