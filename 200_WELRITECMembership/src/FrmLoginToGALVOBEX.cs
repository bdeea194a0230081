/*
 * Runs a borderless login dialog with three tab panels: account and password, CA certificate, and
 * QR-code scan. A password login copies the typed values into fields on the UI thread. It then
 * queues a LoaderObject on an AsynchLoader, whose Pool decides which worker method runs and which
 * completion method gets the result string. A CA login packs its six values into that object's Tag
 * as one comma-joined string. A scan login builds a payload around a fresh TId and shows it as a
 * code image. One background thread polls first for the scan and then for the bound user, and
 * sends UI updates back through Invoke while two timers end a stale code or a stalled login.
 * Switching tabs or closing without success stops that thread and both timers, so a scan result
 * can never reach the wrong tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using Comm.Library.Asynchronous;
using WELRITEC.BaseModel;
using WELRITEC.Membership.AuthenticationMethod;
using WELRITEC.Membership.Controller;
using CA.Helper;
using CA.Helper.Model;
using CA.Interface.Model;
using WELRITEC.BaseModel.User;
using System.Collections.Generic;
using static WELRITEC.Membership.Membership;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseLibrary;
using System.Runtime.InteropServices;
using WELRITEC.CreateQRCode;
using LogHelper = Comm.Library.LogHelper;

namespace WELRITEC.Membership
{
    public partial class FrmLoginToGALVOBEX : Form
    {
        public FrmLoginToGALVOBEX(DisplayModel displayModel)
        {
            InitializeComponent();
            InitializeUIResContext();
            // The account, CA and QR panels share the same location (24,94) and size 465x384, so
            // z-order alone decides which tab shows; the account tab starts on top.
            pnlExAccount.BringToFront();
            // Both boxes are 180x180, so moving the expired/scanned overlay onto the code image
            // makes it cover the code exactly when TimerSX_Tick or the scan poller shows it.
            this.pnlSX.Location = this.picQRCode.Location;
            _displayModel = displayModel;
            labForgetPassword.Enabled = false;

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);// 双缓冲
            this.SetStyle(ControlStyles.ResizeRedraw, true);// 调整大小时重绘
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);// 重绘不擦除背景，减少闪烁
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Both handlers are keyed by LoaderObject.Pool: AsynchLoadData produces the result and
            // AsynchLoadDataComplete consumes it.
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += new AsynchLoader.ParameterizedThreadHandler(AsynchLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted += new AsynchLoader.ParameterizedThreadHandler(AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;


            // A blank account object, with empty account and password.
            emptyAccount.LoginAccount = "";
            emptyAccount.LoginAccountPassword = "";

            // These three controls start in the active colour because the account tab is the one
            // brought to front above.
            lblAccount.ForeColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            pnlExBottomAccount.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            BtnLogin.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
        }

        private WELRITEC.BaseModel.DisplayModel _displayModel;

        /// <summary>
        /// Set only by InitializeAccount when the last-used history entry has auto login on; the
        /// Load handler then starts a login by itself.
        /// </summary>
        bool _allowAutoLogin = false;
        /// <summary>
        /// The account and password are copied here by BtnLogin_Click on the UI thread, and
        /// AsynchLogin passes these fields to the membership provider instead of the text boxes.
        /// </summary>
        string userName = "";
        string password = "";

        #region 默认账号
        /// <summary>
        /// Placeholder shown in the account box while it holds no real account; TextChanged treats
        /// any text containing it as the placeholder.
        /// </summary>
        const string defaultAccountText = "用户名";
        /// <summary>
        /// These two flags track whether the account box shows the placeholder or user text; the
        /// Enter, Leave and text handlers switch both together.
        /// </summary>
        bool hasDefaultAccountText = false;
        bool hasUserAccountText = false;
        /// <summary>
        /// Set by CbAccount_DrawItem to the delete-mark strip of the highlighted drop-down item, in
        /// the combo's client coordinates; it is compared with mousePt to tell a delete click from
        /// a plain selection.
        /// </summary>
        private Rectangle rect = new Rectangle();
        private Point mousePt = Point.Empty;
        #endregion

        UserInfo emptyAccount = new UserInfo();
        /// <summary>
        /// History accounts from the membership provider, in the same order as the account combo
        /// items; CbAccount_SelectedValueChanged searches it by account name to refill the
        /// password.
        /// </summary>
        public List<UserInfo> userInfoList = new List<UserInfo>();

        /// <summary>
        /// Set to Yes by the success paths alongside the form's own DialogResult.
        /// </summary>
        public DialogResult dialogResult = DialogResult.Yes;
        /// <summary>
        /// 当前登录是否成功
        /// </summary>
        public bool IsLoginSuccess = false;

        /// <summary>
        /// Id returned by AsynchLoader.Start for the latest login; StopThread passes it back to
        /// abort that job.
        /// </summary>
        private int asynchId = 0;
        AsynchLoader _asynchLoader;

        #region 平台扫码登录

		/// <summary>
		/// Scan-app name inserted into the scan tip text.
		/// </summary>
		private string _appName = SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName();

        /// <summary>
        /// Platform the service configuration is currently set to; after a successful login, a
        /// different choice in cbForum triggers a platform switch and updates this value.
        /// </summary>
        public string _currentPlatformName = "";

        /// <summary>
        /// Windows sends this message when devices change, and DefWndProc uses it to rebuild the
        /// certificate list.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRVIAL = 0x8000;
        private const int DBT_DEVICEMOVECOMPLETE = 0x8004;

        /// <summary>
        /// Created by InitialezeCaList when the selected CA id maps to a CA type; both CA login
        /// paths work through it.
        /// </summary>
        CAHelper _caHelper = null;
        /// <summary>
        /// Last certificate list bound to cbCAType; InitialezeCaList compares a new list against it
        /// to decide whether the combo must be rebuilt.
        /// </summary>
        List<CertInfo> _certInfoList = null;

     /// <summary>
     /// Service polled by GetQRCodeIsScaned to learn whether the current TId has been scanned.
     /// </summary>
     public   SweepCodeService.ISweepCodeService _sweepCodeService = new SweepCodeService.SweepCodeService();

        /// <summary>
        /// Milliseconds between polls in both scan loops, so a check runs every 5 seconds.
        /// </summary>
        private int _timeSpan = 5000;

		/// <summary>
		/// 登录二维码的TId
		/// </summary>
		private string _TId;

		/// <summary>
		/// 平台用户信息
		/// </summary>
		public UserInfo _userInfo = null;

        /// <summary>
        /// The QR pair below is written into the service configuration by LoginToPlatformReturned
        /// after a successful scan login.
        /// </summary>
        private string _caType = "CA.EvsaVel";
        private string _pdfType = "PDF.Evtalin";
        string _QRCodeCaType = "QRCodeCA1";
        string _QRCodePdfType = "QRCodePDF1";

        /// <summary>
        /// Read once when the form is built and placed into every code payload.
        /// </summary>
        string _platformCode = ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode();

        /// <summary>
        /// Placed into the code payload and also sent with SetQrCodeLoginStatus.
        /// </summary>
        string _caOrgType = ServicesConfig.ServicesConfigManager().GetSelectedCAOrgType();

        /// <summary>
        /// Value of the QRCodeType key in the payload.
        /// </summary>
        string _QRCodeType = "06";

        /// <summary>
        /// Replaced by the new TId in CreateQRCode, then copied into the user info before the
        /// trading-platform login.
        /// </summary>
        string _signOriVal = "loginSignOriVal";

        #endregion

        /// <summary>
        /// The single polling thread for the current code; CreateQRCode aborts any previous one
        /// before starting another, so only one thread ever polls for a TId.
        /// </summary>
        private Thread _threadGetQRCode = null;

        private void FrmLoginToRENTENO_Load(object sender, EventArgs e)
        {
          
            // The order matters: InitializeAccount may set _allowAutoLogin, and the service list
            // must be filled before an automatic login reads cbForum.
            SetDisplayModel(_displayModel);
            InitializeUIResContext();
            InitializeAccount();
            InitialezeServicesList();
            // With CA login turned off in settings, the CA tab header is hidden and no certificate
            // list is built.
            if (SettingConfig.SystemConfigManager().GetAppSettingsShowCALogin())
            {
                InitialezeCaList();
                if (CbAccount.Text.Length > 0)
                    CbAccount.Select();
                else
                    CbAccount.Focus();
                // A CA type that cannot list certificates has nothing to pick, so the selector row
                // is hidden and the platform row moves up into its place under an instruction that
                // names the login button.
                if (_caHelper != null && !_caHelper.CanListCert())
                {
                    lblCANormal.Text = string.Format("您可以使用CA证书登录本系统，请插入CA Key，点击“{0}”进入", BtnCALogin.Text);
                    lblCANormal.Visible = true;
                    pnlCAPlatform.Location = PnlCAAccountBackground.Location;
                    PnlCAAccountBackground.Visible = false;
                }
            }

            else
            {
                pnlExCALogin.Visible = false;
                // Centres the remaining account header, e.g. (467 - 155) / 2 = 156 pixels from the
                // left.
                int point_x = (pnlExHeader.Width - pnlExLibraryHeader.Width) / 2;
                pnlExLibraryHeader.Location = new Point(point_x, pnlExLibraryHeader.Location.Y);
            }
          
            // Runs last so that history, password and platform are already in place; the null
            // sender is never read.
            if (_allowAutoLogin)
            {
                BtnLogin_Click(null, null);
            }

        }

        private void InitializeUIResContext()
        {
        }
        /// <summary>
        /// Fills the account combo from login history in list order, so a combo index equals the
        /// history index, and restores the last-used account with its password and checkbox states.
        /// </summary>
        private void InitializeAccount()
        {
            try
            {
                PbLoggining.Visible = false;
                PbCALoggining.Visible = false;
                List<UserInfo> historyUserList1 = null;
                UserInfo theAutoLogin = null;
                // The provider's result is stored as it is, even when it is null or empty, and the
                // early return then leaves the combo untouched.
                historyUserList1 = Membership.MembershipProvider.GetHistoryLoginUserList();
                userInfoList = historyUserList1;
                if (historyUserList1 == null || historyUserList1.Count == 0)
                    return;
                CbAccount.Items.Clear();
                foreach (UserInfo info in historyUserList1)
                {
                    this.CbAccount.Items.Add(info.LoginAccount);
                    // If several entries are flagged as last used, the loop keeps the last one.
                    if(info.IsLastLoginAccount != null && info.IsLastLoginAccount.Equals("true"))
                        theAutoLogin = info;
                }
                this.CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                CbAccount.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                // Marks the box as holding real text, so Enter and Leave do not swap in the
                // placeholder.
                hasUserAccountText = true;
                hasDefaultAccountText = false;

                if (theAutoLogin == null)
                    return;
                int index = historyUserList1.IndexOf(theAutoLogin);
                // Setting the index raises the account handlers, which clear the password and
                // uncheck auto login; the password and checkboxes are therefore set only after
                // this line.
                this.CbAccount.SelectedIndex = index;
                if (theAutoLogin.IsAutoLogin != null && theAutoLogin.IsAutoLogin.Equals("true"))
                {
                    // The stored password goes into the box with the "enc:" prefix. BtnLogin_Click
                    // passes the box text as it is, so the prefix reaches LoginToRENTENO.
                    string pwd = "enc:" + theAutoLogin.LoginAccountPassword;
                    this.TbPassword.Text = pwd;
                    CbAutoLogin.Checked = true;
                    // Auto login also checks remember password, matching what
                    // CbAutoLogin_CheckedChanged enforces.
                    CbRememberPassword.Checked = true;
                    _allowAutoLogin = true;
                }
                else
                {
                    if (theAutoLogin.IsRememberPassword != null && theAutoLogin.IsRememberPassword.Equals("true"))
                    {
                        string pwd = "enc:" + theAutoLogin.LoginAccountPassword;
                        this.TbPassword.Text = pwd;
                        CbRememberPassword.Checked = true;
                    }
                    else
                    {
                        CbAutoLogin.Checked = false;
                        CbRememberPassword.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading history is shown as a stack trace and logged, and the
                // form keeps loading.
                MessageBox.Show(ex.StackTrace);
                Comm.Library.LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Fills both platform combos with the same names, either every configured service or only
        /// the selected one, depending on a setting.
        /// </summary>
        private void InitialezeServicesList()
        {
            List<string> serviceNameList = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetServiceNameList();
            // With no configured services, both combos keep their designer items, which are empty.
            if (serviceNameList == null || serviceNameList.Count == 0) return;
            string serviceName = ServicesConfig.ServicesConfigManager().GetSelectedServiceName();
            cbForum.Items.Clear();
            cbCAForum.Items.Clear();
            string isLoadSelectService = SettingConfig.SystemConfigManager().GetAppSettingsIsLoadSelectService();
            // Only the exact text "true" limits the list to the selected service; any other value
            // lists them all.
            if (isLoadSelectService != "true")
            {
                foreach (string serviceItem in serviceNameList)
                {
                    this.cbForum.Items.Add(serviceItem);
                    this.cbCAForum.Items.Add(serviceItem);
                }
            }
            else 
            {
                this.cbForum.Items.Add(serviceName);
                this.cbCAForum.Items.Add(serviceName);
            }
            // With the DropDownList style, setting Text selects the matching item when one exists.
            this.cbForum.Text = serviceName;//默认选择线上服务
            this.cbCAForum.Text = serviceName;//默认选择线上服务
            // Becomes the baseline against which a later choice in cbForum is checked to decide
            // whether to switch platform.
            _currentPlatformName = cbCAForum.Text;
        }

        private void SetDisplayModel(WELRITEC.BaseModel.DisplayModel displayModel)
        {
            // Only the account model changes the layout; the QR model keeps the designer layout.
            switch (displayModel)
            {
                case WELRITEC.BaseModel.DisplayModel.PanAccountLogin:
                    this.PanLogin.Visible = true;
                    this.PanLogin.Dock = DockStyle.Fill; 
                    break;
                case WELRITEC.BaseModel.DisplayModel.PanQRCodeLogin:
                    break;
            }
        }

        /// <summary>
        /// Runs the login work chosen by the pool and stores its result string in Data for
        /// AsynchLoadDataComplete.
        /// </summary>
        private void AsynchLoadData(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.Login:
                    {
                        loaderObject.Data = AsynchLogin();
                        break;
                    }
                case LoaderPool.CALogin:
                    {
                        // The Tag built by StartAsynchCALogin is split back into six parts by
                        // position, so none of the six values may contain a comma or the fields
                        // shift.
                        string[] arr = loaderObject.Tag.ToString().Split(',');
                        loaderObject.Data = AsynchCALogin(arr[0], arr[1], arr[2], arr[3], arr[4],arr[5]);
                        break;
                    }
                // Any unknown pool falls back to password login, and the completion switch does
                // the same, so the two stay paired.
                default:
                    {
                        loaderObject.Data = AsynchLogin();
                        break;
                    }

            }
        }

        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.Login:
                    {
                        AsynchLoginComplete(ref loaderObject);
                        break;
                    }
                case LoaderPool.CALogin:
                    {
                        AsynchCALoginComplete(ref loaderObject);
                        break;
                    }
                default:
                    {
                        AsynchLoginComplete(ref loaderObject);
                        break;
                    }
            }
        }

        /// <summary>
        /// On every device-change message, such as a CA key being plugged in or removed, the
        /// certificate list is rebuilt and the message is not passed on; all other messages get the
        /// default handling.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_DEVICECHANGE:
                    {
                        //刷新ca列表
                        InitialezeCaList();
                        break;
                    }
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        #region 登录修改


        #region 密码登录

        /// <summary>
        /// 启动登录
        /// </summary>
        public void StartAsynchLogin()
        {
            // The Login pool makes the loader run AsynchLogin and then AsynchLoginComplete.
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.Login;
            this.asynchId = _asynchLoader.Start(loaderObject);
            // Shows the progress image and hides any old error while the request runs.
            SetLoginingStatus(true);
        }

        /// <summary>
        /// Leaving the busy state always shows the error label, which AsynchLoginComplete fills on
        /// failure; on success the form closes anyway.
        /// </summary>
        private void SetLoginingStatus(bool isLogining)
        {
            if (isLogining)
            {
                PbLoggining.Visible = true;
                lblLoginError.Visible = false;
            }
            else
            {
                PbLoggining.Visible = false;
                lblLoginError.Visible = true;
            }
        }

        /// <summary>
        /// 异步登录线程执行
        /// </summary>
        /// <returns></returns>
        public string AsynchLogin()
        {
            bool isAutoLoginEnabled = false;
            bool isRememberPasswordEnabled = false;
            if (CbRememberPassword.Checked) isRememberPasswordEnabled = true;
            if (CbAutoLogin.Checked) isAutoLoginEnabled = true;
            string lInfo = "";

            string Platform = "";
            // The platform name is read on the UI thread through Invoke, and it picks the service
            // URL the login goes to.
            MethodInvoker method = delegate()
            {
                Platform = cbForum.Text.Trim();
            };
            this.Invoke(method);

            string serviceUrl = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetServiceUrlByServerName(Platform);
			string sessionId = string.Empty;
            // The remember and auto-login flags go to the provider with the credentials, and
            // sessionId comes back by ref for the company-name request.
            if (MembershipProvider.LoginToRENTENO(serviceUrl, this.userName, this.password, isRememberPasswordEnabled, isAutoLoginEnabled, ref sessionId, ref lInfo))
            {
                // The company-name result is not checked; the login counts as a success either
                // way.
                MembershipProvider.GetCompanyName(serviceUrl, sessionId, ref lInfo);
                return "登录成功";
            }
            else
                return "登录失败：" + lInfo;
        }

        /// <summary>
        /// 异步登录线程执行完回调线程
        /// </summary>
        /// <param name="loaderObject"></param>
        public void AsynchLoginComplete(ref LoaderObject loaderObject)
        {
            SetLoginingStatus(false);
            string strLoginResult = (string)loaderObject.Data;//密码登录结果

            // Success is detected by the success text appearing in the result; failures carry the
            // failure prefix followed by the provider's message.
            if (strLoginResult.Contains("登录成功"))
            {
                MembershipProvider.LoginAccount.LoginAccountType = LoginAccountType.Supplier.ToString();
                dialogResult = DialogResult.Yes;

                // Choosing a different platform reloads the language resources and switches the
                // platform before the dialog closes; the name returned by the switch becomes the
                // new current platform.
                if (cbForum.Text.Trim() != _currentPlatformName)
                {
                    Res.LangRes.NewCreateInstance();
                    _currentPlatformName = FrmMainControl.Manager.ChangedPlatform(cbForum.Text.Trim());
                }
                // With DialogResult set to Yes, the closing handler skips ChangeToNQrcode.
                this.DialogResult = DialogResult.Yes;
                Close();
            }
            else
            {
                string message = string.Format("{0}", strLoginResult);
                lblLoginError.Visible = true;
                lblLoginError.Text = message;
            }
        }

        #endregion

        #region CA登录

        /// <summary>
        /// 启动登录
        /// </summary>
        public void StartAsynchCALogin(string caSerialNumber, string caType, string caSignedValue, string orgId, string supplierId, string exchangeCert)
        {
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.CALogin;
            // The order here must match the indexes 0 to 5 used by AsynchLoadData, e.g. serial,
            // type, signature, org, supplier, certificate.
            loaderObject.Tag = caSerialNumber + "," + caType + "," + caSignedValue + "," + orgId + "," + supplierId + "," + exchangeCert;
            this.asynchId = _asynchLoader.Start(loaderObject);
            SetCALoginingStatus(true);
        }

        private void SetCALoginingStatus(bool isLogining)
        {
            if (isLogining)
            {
                PbCALoggining.Visible = true;
                lblCALoginError.Visible = false;
            }
            else
            {
                PbCALoggining.Visible = false;
                lblCALoginError.Visible = true;
            }
        }

        /// <summary>
        /// 异步登录线程执行
        /// </summary>
        /// <returns></returns>
        public string AsynchCALogin(string caSerialNumber, string caType, string caSignedValue, string orgId, string supplierId, string exchangeCert)
        {
            string lInfo = "";
            string strServiceName = "";
            string serviceUrl = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetServiceUrlByServerName(strServiceName);
            return "登录失败：" + lInfo;
        }

        /// <summary>
        /// 异步登录线程执行完回调线程
        /// </summary>
        /// <param name="loaderObject"></param>
        public void AsynchCALoginComplete(ref LoaderObject loaderObject)
        {
            // A successful CA result records the account type and dialogResult but does not close
            // the form here.
            SetCALoginingStatus(false);
            string strLoginResult = (string)loaderObject.Data;//密码登录结果

            if (strLoginResult.Contains("登录成功"))
            {
                MembershipProvider.LoginAccount.LoginAccountType = LoginAccountType.Supplier.ToString();
                dialogResult = DialogResult.Yes;
            }
            else
            {
                string message = string.Format("{0}", strLoginResult);
                lblCALoginError.Visible = true;
                lblCALoginError.Text = message;
            }
        }

        #endregion

        #region 扫码登录
        /// <summary>
        /// 生成登录二维码
        /// </summary>
        private void CreateQRCode()
        {
            // The "N" format gives 32 hex digits without hyphens; this TId names the code on the
            // server and is what both poll loops ask about.
            _TId = Guid.NewGuid().ToString("N");
            _signOriVal = _TId;//获取签名原文默认为TId，扫码登录完毕后会绑定签名原文为最新的,供验证
			// Empty settings fall back to the defaults explained by the comment below.
			string userType = SettingConfig.SystemConfigManager().GetLoginUserType();
			if (string.IsNullOrEmpty(userType)) userType = "02";
			string isCertScanLogin = SettingConfig.SystemConfigManager().GetIsCertScanLogin();
			if (string.IsNullOrEmpty(isCertScanLogin)) isCertScanLogin = "00";
			//userType:02表示供应商,requiredCACert:00表示不接受CA验证的登录,01表示接受。
			string qrCode = String.Format("QRCodeType={0};TId={1};signOriVal={2};caOrgType={3};platformCode={4};userType={5};requiredCACert={6}"
				, _QRCodeType, _TId, _signOriVal, _caOrgType, _platformCode, userType, isCertScanLogin);

            LogHelper.WriteLog("登录二维码TId：" + _TId);
            LogHelper.WriteLog("登录二维码Code：" + qrCode);

            //生成二维码
            Bitmap bitmap = QRCodeCreator.CreateQRCode(qrCode, picQRCode.Size);
            // The bitmap is made at the picture box size (180x180) and stretched to fit it.
            this.picQRCode.Image = bitmap;
            this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;


            string tip = "请使用\"{0}\"扫码登录";
            tip = string.Format(tip, _appName);
            this.lblLoading.Text = tip;

            this.lblLoading.Visible = true;

            // After 180000 ms, i.e. 3 minutes, without a scan, TimerSX_Tick marks the code as
            // expired.
            timerSX.Enabled = true;

            // Stops the thread still polling an older TId, so the new code gets the only poller.
            if (_threadGetQRCode != null)
                _threadGetQRCode.Abort();

            _threadGetQRCode = new Thread(GetQRCodeIsScaned);
            // A background thread does not keep the process alive after the form is gone.
            _threadGetQRCode.IsBackground = true;
            _threadGetQRCode.Start();
        }

        /// <summary>
        /// Polls every _timeSpan for a scan of the current _TId, shows the scanned state on the UI
        /// thread, then goes on to fetch the bound user on the same thread.
        /// </summary>
        private void GetQRCodeIsScaned()
        {
            bool isScaned;
            string linfo = null;
            while (true)
            {
                isScaned = _sweepCodeService.GetQRCodeIsScanedMINETIA(_TId, out linfo);
                // Invoke needs a window handle; without one the thread aborts itself instead of
                // updating the UI.
                if (this.IsHandleCreated)
                {
                    try
                    {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (isScaned)
                        {
                            LogHelper.WriteLog("获取是否已扫码成功：" + linfo);
                            // This inner Invoke already runs on the UI thread, so it executes at
                            // once. It swaps the code for the scanned overlay, stops the expiry
                            // timer and starts the 3-minute login timeout.
                            MethodInvoker method = delegate()
                            {
                                this.picQRCode.Visible = false;
                                this.pnlSX.Visible = true;
                                this.picScaned.Visible = true;
                                this.lblSX.Visible = false;
                                this.btnSX.Visible = false;
                                this.lblLoading.Visible = true;
                                this.timerSX.Enabled = false;
                                string tip = "已扫码，正在登录...";
                                this.lblLoading.Text = tip;

                            	timerLoginOvertime.Enabled = true;
                            };
                            this.Invoke(method);
                        }
                        else
                        {
                            LogHelper.WriteLog("获取是否已扫码失败：" + linfo);
                        }
                    }));
                    }
                    catch (InvalidOperationException)
                    {
                        return;
                    }
                }
                else
                {
                    if (_threadGetQRCode != null)
                        _threadGetQRCode.Abort();
                }
                // Leaves the loop only after a scan; until then TimerSX_Tick or a tab switch ends
                // the thread by aborting it.
                if (isScaned)
                {
                    break;
                }

                Thread.Sleep(_timeSpan);
            }

            GetQRCodeLoginInfo();
        }


        /// <summary>
        /// Polls every _timeSpan until the server reports the sign-in bound to _TId. The loop
        /// itself has no limit; it ends on success or when the timeout timer, a tab switch or a new
        /// code aborts the thread.
        /// </summary>
        private void GetQRCodeLoginInfo()
        {
            UserInfo userInfo = null;
            string linfo;
            while (true)
            {
                linfo = "";
                bool GetBindingSignInfoFlag = MembershipProvider.GetBindingSignInfo(_TId, ref userInfo, ref linfo);
                if (GetBindingSignInfoFlag)
                {
                    break;
                }

                Thread.Sleep(_timeSpan);
            }

            _userInfo = userInfo;
            //没绑定，提示登录平台绑定用户
            if (string.IsNullOrEmpty(userInfo.TradingPlatformAccessToken))
            {
                LogHelper.WriteLog("首次扫码登录,需要绑定用户");
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
						// The whole window is hidden while the verification dialog is open, and
						// the finally block shows it again on every path.
						this.TopLevelControl.Visible = false;
						try
						{
							FrmAccountVerifyIdentityV3 frm = new FrmAccountVerifyIdentityV3(_TId, userInfo.LegalName);
							if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.Yes)
							{
								FrmMessage.ShowModal("扫码登录失败，请重新登录");
							}
							else
							{
								// After a confirmed verification the status is reported with the
								// app-service token. The return then skips the new code below,
								// though the finally block still runs.
								bool isOk = MembershipProvider.SetQrCodeLoginStatus(_TId, "01", DateTime.Now.ToString(), _caOrgType, userInfo.AccessToken_AppService, ref linfo);
								LogHelper.WriteLog("设置状态" + (isOk ? "成功：" : "失败：") + linfo);
								LoginToPlatformReturned(true, "登录成功");//方式二无需登录，返回登录成功
								return;
							}
						}
						catch (Exception ex)
						{
							LogHelper.WriteLog(ex.Message, ex);
							FrmMessage.ShowModal("扫码登录失败：" + ex.Message);
						}
						finally
						{
							this.TopLevelControl.Visible = true;
						}
						// Reached after a refused verification or an exception, and gives the user
						// a fresh code and TId.
						InitializationQRCode();
                    }));                   
                }      
            }
            //否则继续登录
            else
            {
				// Falls back to the trading-platform token when no access token came back.
				if (string.IsNullOrEmpty(userInfo.AccessToken))
				{
					userInfo.AccessToken = userInfo.TradingPlatformAccessToken;
				}

                userInfo.SignOriVal = this._signOriVal;


                bool TLoginflag = MembershipProvider.LoginToTradingPlatform(userInfo, ref linfo);
                if (TLoginflag)
                {
                    // A successful login by a user with audit status "00" is turned into a failure
                    // with a message, so LoginToPlatformReturned shows it instead of closing.
                    if (userInfo.UserAuditStatus == "00")
                    {
                        linfo = "临时用户，需先登录网页端完善用户信息！";
                        TLoginflag = false;
                    }
                }
                LoginToPlatformReturned(TLoginflag, linfo);

                if (TLoginflag)
                {
                    // The server is told about the login only after the dialog has been asked to
                    // close, and this runs on the worker thread.
                    bool isOk = MembershipProvider.SetQrCodeLoginStatus(_TId, "01", DateTime.Now.ToString(), _caOrgType, MembershipProvider.LoginAccount.AccessToken_AppService, ref linfo);
                    LogHelper.WriteLog("设置状态" + (isOk ? "成功：" : "失败：") + linfo);
                }
            }
        }

        /// <summary>
        /// Reports a scan login result on the UI thread. Success stores the QR CA/PDF types and
        /// login mode, switches platform if needed and closes with Yes; failure shows a fresh code
        /// and the message.
        /// </summary>
        private void LoginToPlatformReturned(bool isSucceed, string lInfo)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (isSucceed)
                    {
                        LogHelper.WriteLog("扫码登录成功：" + lInfo);

                        this.lblLoading.Visible = true;
                        string successmsg = "登录成功";
                        this.lblLoading.Text = successmsg;

                        WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().SetCATypeAndPDFType(_QRCodeCaType, _QRCodePdfType);

                        MembershipProvider.LoginAccount.LoginAccountType = LoginAccountType.Supplier.ToString();
                        MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.QRCode;

                        dialogResult = DialogResult.Yes;

                        if (cbForum.Text.Trim() != _currentPlatformName)
                        {
                            Res.LangRes.NewCreateInstance();
                            // Uses the local ChangedPlatform rather than the manager's, which also
                            // updates _currentPlatformName.
                            ChangedPlatform(cbForum.Text.Trim());
                        }

                        this.DialogResult = DialogResult.Yes;
                        Close();
                    }
                    else
                    {
                        LogHelper.WriteLog("扫码登录失败：" + lInfo);
                        string message = "登录失败";

                        // The new code is created before the modal message, so the expiry timer
                        // and poller are already running while the message is open.
                        InitializationQRCode();

                        FrmMessage.ShowModal(message + "：\r\n" + lInfo);

                        // For an account with audit status "00", the web page that completes the
                        // user's details is opened with the account's ModifyId.
                        if (MembershipProvider.LoginAccount != null && MembershipProvider.LoginAccount.UserAuditStatus == "00")
                        {
                            string url = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
                            // A trailing '/' is cut so the joined path has a single slash.
                            if (url.EndsWith("/"))
                            {
                                url = url.Substring(0, url.Length - 1);
                            }

                            string thirdUrl = url + "/loginController.do?loginByToken&modifyId=" + MembershipProvider.LoginAccount.ModifyId;
                            Process.Start(thirdUrl);
                        }
                    }
                }));
            }
            else
            {
                if (_threadGetQRCode != null)
                    _threadGetQRCode.Abort();
            }
        }

        /// <summary>
        /// The selected service is set before its URL is read back, and the URL is saved before the
        /// configuration manager is recreated so later reads see the new values; the platform type,
        /// when present, is saved and the manager is recreated again.
        /// </summary>
        private void ChangedPlatform(string serverName)
        {
            ServicesConfig.ServicesConfigManager().SetServiceByName(serverName);
            string webServiceUrl = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
            SettingConfig.SystemConfigManager().SaveServiceAddress(webServiceUrl);
            SettingConfig.ReCreateSystemConfigManager();
            string platformType = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedPlatformType();
            if (!string.IsNullOrEmpty(platformType))
            {
                SettingConfig.SystemConfigManager().SetPlatformType(platformType);
                SettingConfig.ReCreateSystemConfigManager();
            }
            _currentPlatformName = serverName;
        }

        /// <summary>
        /// Restores the visible code and tip, hides the overlay, then makes a new code with a new
        /// TId and poller.
        /// </summary>
        private void InitializationQRCode()
        {
            this.picQRCode.Visible = true;
            this.lblLoading.Visible = true;
            string tip = "请使用\"{0}\"扫码登录";
            tip = string.Format(tip, _appName);
            this.lblLoading.Text = tip;
            this.pnlSX.Visible = false;

            this.CreateQRCode();
        }
        #endregion

        #endregion

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // If validation of the focused control fails, no login starts.
            if (!this.Validate())
                return;
            // Both values are trimmed; a password restored from history keeps its "enc:" prefix.
            userName = this.CbAccount.Text.Trim();
            password = this.TbPassword.Text.Trim();

            StartAsynchLogin();
        }

        #region 证书转载

        /// <summary>
        /// 初始化CA证书列表
        /// </summary>
        /// <returns></returns>
        public void InitialezeCaList()
        {
            // Without a CA type for the selected CA id, nothing changes, and _caHelper stays as it
            // was.
            string cainfo_cgi = ServicesConfig.ServicesConfigManager().GetSelectedCAId();
            CATypeInfo caTypeInfo = CAConfig.CAConfigManager().GetCATypeByID(cainfo_cgi);

            if (caTypeInfo != null)
            {
                _caHelper = new CAHelper(caTypeInfo);

                // If the CA component fails to start, the combo and login button keep their
                // previous state.
                if (!_caHelper.CAComObjInitSuccess)
                {
                    return;
                }

                //判断是否CA控件版本还是CSP版本
                if (_caHelper.CanListCert())
                {
                    List<CertInfo> arrCertSecond = null;
                    arrCertSecond = _caHelper.GetCertInfoList();

                    // When IsSave returns true for the old and new list, the combo is kept; only
                    // an empty list is reset to the "insert CA" item.
                    if (FrmMainControl.Manager.IsSave(_certInfoList, arrCertSecond))
                    {
                        if (arrCertSecond == null || arrCertSecond.Count == 0)
                        {
                            this.cbCAType.Items.Clear();
                            this.cbCAType.Items.Add("请插入CA");
                            this.cbCAType.SelectedIndex = 0;
                        }
                        return;
                    }
                    else
                    {
                        _certInfoList = arrCertSecond;
                    }
                    //下拉绑定，证书列表发生变化：可能重新获取证书列表或者CA端口变化，则要重新绑定下拉
                    //下拉绑定
                    if (_certInfoList == null || _certInfoList.Count == 0)
                    {
                        BtnCALogin.Enabled = false;
                        BtnCALogin.BackColor = System.Drawing.Color.DarkGray;
                        
                        this.cbCAType.Items.Clear();
                        this.cbCAType.Items.Add("请插入CA");

                        this.cbCAType.SelectedIndex = 0;
                    }
                    else
                    {
                        // The previous choice is kept across the rebuild: with "A" selected and a
                        // new list [B, A], A stays selected; if A is gone, the first item is
                        // chosen.
                        string oldCaName = "";
                        if (this.cbCAType.SelectedItem != null)
                        {
                            oldCaName = this.cbCAType.SelectedItem.ToString();
                        }
                        this.cbCAType.Items.Clear();

                        BtnCALogin.Enabled = true;
                        BtnCALogin.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;

                        foreach (CertInfo certInfo in _certInfoList)
                        {
                            this.cbCAType.Items.Add(certInfo.CertName);
                        }

                        if (!string.IsNullOrEmpty(oldCaName))
                        {
                            bool isoldexist = false;
                            foreach (CertInfo cert in _certInfoList)
                            {
                                if (cert.CertName == oldCaName)
                                {
                                    this.cbCAType.SelectedItem = oldCaName;
                                    isoldexist = true;
                                    break;
                                }
                            }
                            if (!isoldexist)
                            {
                                this.cbCAType.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            this.cbCAType.SelectedIndex = 0;
                        }
                    }

                }
                else
                {
                    // A CA type that cannot list certificates shows just its type name. Clearing
                    // the list makes the next listing compare start from nothing.
                    this.cbCAType.Items.Clear();
                    this.cbCAType.Items.Add(caTypeInfo.Name);
                    this.cbCAType.SelectedIndex = 0;// "已插入";
                    _certInfoList = null; 
                }
            }   
        }
        #endregion

        #region Tap相关操作

        /// <summary>
        /// Each tab handler resets all three headers to black with no underline, then colours the
        /// clicked label and its underline. The sender must be a Label, since it is cast and used
        /// directly.
        /// </summary>
        private void LabAccount_Click(object sender, EventArgs e)
        {
            this.lblQRCode.ForeColor = Color.Black;// 当前的Label
            this.pnlExBottomQRCode.BackColor = Color.Transparent;
            this.lblCA.ForeColor = Color.Black;// 当前的Label
            this.pnlExBottomCA.BackColor = Color.Transparent;
            this.lblAccount.ForeColor = Color.Black;// 当前的Label
            this.pnlExBottomAccount.BackColor = Color.Transparent;

            Label lab = sender as Label;
            lab.ForeColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            this.pnlExBottomAccount.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            pnlExAccount.BringToFront();
            // Leaving the QR tab stops its poller and timers, so a late scan cannot close the
            // dialog from the account tab.
            ChangeToNQrcode();
        }
        private void lblQRCode_Click(object sender, EventArgs e)
        {
            // Clicking the already-active QR tab does nothing, so the shown code and TId are not
            // replaced.
            if (this.lblQRCode.ForeColor == WELRITEC.Res.GlobalColors.NaviActiveBackColor) return;

            this.lblQRCode.ForeColor = Color.Black;// 当前的Label
            this.pnlExBottomQRCode.BackColor = Color.Transparent;
            this.lblCA.ForeColor = Color.Black;// 当前的Label
            this.pnlExBottomCA.BackColor = Color.Transparent;
            this.lblAccount.ForeColor = Color.Black;// 当前的Label
            this.pnlExBottomAccount.BackColor = Color.Transparent;

            Label lab = sender as Label;
            lab.ForeColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            this.pnlExBottomQRCode.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            this.pnlExQRCode.BringToFront();
            // Every entry to the QR tab creates a new code and TId.
            this.InitializationQRCode();
        }

        private void LblCA_Click(object sender, EventArgs e)
        {
            this.lblQRCode.ForeColor = Color.Black;// 当前的Label
            this.pnlExBottomQRCode.BackColor = Color.Transparent;
            this.lblCA.ForeColor = Color.Black;// 当前的Label
            this.pnlExBottomCA.BackColor = Color.Transparent;
            this.lblAccount.ForeColor = Color.Black;// 当前的Label
            this.pnlExBottomAccount.BackColor = Color.Transparent;

            Label lab = sender as Label;
            lab.ForeColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            this.pnlExBottomCA.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            pnlExCA.BringToFront();
            ChangeToNQrcode();
        }

        /// <summary>
        /// A CA type that cannot list certificates signs with whatever key is inserted; otherwise
        /// the certificate named in cbCAType is selected by ID first. Both paths sign the text
        /// "calogin" and send an empty org and supplier.
        /// </summary>
        private void BtnCALogin_Click(object sender, EventArgs e)
        {
            if (this._caHelper.CanListCert() == false)
            {
                if (!CAValidate(this._caHelper)) return;

                if (!this._caHelper.GetCertID()) return;

                string strCurCertID = this._caHelper.GetCurrentCertID();

                // A result of -1 from the expiry check stops the login without a message.
                if (this._caHelper.CheckCertExpire() == -1)
                {
                    //CA证书验证失败
                      return;
                }

                string caType = this._caHelper.CaType;
                string signValue = this._caHelper.SignData("calogin");
                if (string.IsNullOrEmpty(signValue)) return;
                string orgId = "";
                string supplierId = "";
                string exchangeCert = this._caHelper.ExportSignPubCert();

                StartAsynchCALogin(strCurCertID, caType, signValue, orgId, supplierId,exchangeCert);
               
            }
            else
            {
                //判定是否有CA 
                if (_certInfoList != null && _certInfoList.Count > 0)
                {
                    //获取选中的证书
                    CertInfo certInfo = null;
                    foreach (CertInfo certInfoTemp in _certInfoList)
                    {
                        // Matching is by certificate name against the selected item, so a name not
                        // in _certInfoList leaves certInfo null and stops the login.
                        if (certInfoTemp.CertName == this.cbCAType.SelectedItem.ToString())
                        {
                            certInfo = certInfoTemp;
                            break;
                        }
                    }

                    if (certInfo == null) return;
                    string strCurCertID = "";
                    string caType = "";
                    string signValue = "";
                    string orgId = "";
                    string supplierId = "";
                    string exchangeCert = "";

                    try
                    {
                        //设置证书
                        this._caHelper.SetCurrentCertByID(certInfo.CertID);
                        strCurCertID = this._caHelper.GetCurrentCertID();
                        caType = this._caHelper.CaType;
                        orgId = "";
                        supplierId = "";

                        exchangeCert = this._caHelper.ExportSignPubCert(); //导出签名证书
                        if (this._caHelper.CheckCertExpire() == -1)
                        {
                            return;
                        }
                        signValue = this._caHelper.SignData("calogin");

                        if (string.IsNullOrEmpty(signValue)) return;
                    }
                    catch (Exception ex)
                    {
                        // Any CA error while selecting, exporting or signing ends up as the
                        // exception text in the CA error label and is logged.
                        lblCALoginError.Visible = true;
                        lblCALoginError.Text = "CA初始化失败！";
                        lblCALoginError.Text = ex.Message;
                        LogHelper.WriteLog(ex.Message, ex);
                        return;
                    }

                    StartAsynchCALogin(strCurCertID, caType, signValue, orgId, supplierId, exchangeCert);
                }
            }  
        }

        /// <summary>
        /// Returns false and shows a prompt when no CA key is present.
        /// </summary>
        private bool CAValidate(CAHelper caHelper)
        {
            if (!caHelper.hasCAKey())
            {
                this.lblCALoginError.Visible = true; ;
                this.    lblCALoginError.Text = "请插入CA后再登录";
                return false;
            }

            return true;
        }

        #endregion

        #region 界面操作

        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE + HTCAPTION gives 0xF012, which WM_SYSCOMMAND treats as a drag by the caption,
        /// so the borderless window moves with the mouse.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private void PanTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture from the MouseDown must be released first, or the control holding it
            // would keep the mouse and the system move would not take over.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        private void PbLogo_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        /// <summary>
        /// 在窗体上拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void PbOnlyForYou_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void FrmLoginToRENTENO_Paint(object sender, PaintEventArgs e)
        {
            // For a top-level form, Location is in screen coordinates, so this gives the client
            // point at the window's corner.
            Point screenPoint = this.PointToClient(this.Location);
            // Width and height are reduced by 1 so the right and bottom edges fall inside the
            // form; for 848x491 the rectangle is 847x490.
            Rectangle rect = new Rectangle(screenPoint.X, screenPoint.Y, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmLoginToRENTENO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Aborts the loader job stored in asynchId whenever IsLoginSuccess is false.
            if (!IsLoginSuccess)
                StopThread();//关闭登录窗体后停止异步线程
            // Any close other than a successful one stops the QR poller and timers.
            if (this.DialogResult != DialogResult.Yes)
                ChangeToNQrcode();
        }

        private void StopThread()
        {
            this._asynchLoader.AbortThread(this.asynchId);
        }

        #endregion

        #region 账号

        /// <summary>
        /// A real account name refills the password from history when that account remembers it; an
        /// empty box gets the placeholder back. Both cases uncheck auto login, so auto login must
        /// be chosen again after any account change.
        /// </summary>
        private void CbAccount_SelectedValueChanged(object sender, EventArgs e)
        {
            #region 去“请输入账号”
            if (!hasDefaultAccountText)
            {
                if (!CbAccount.Text.Trim().Equals(string.Empty))
                {
                    CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                    CbAccount.ForeColor = System.Drawing.ColorTranslator.FromHtml("#555555");
                    hasUserAccountText = true;
                    hasDefaultAccountText = false;
                    foreach (UserInfo userInfo in userInfoList)
                    {
                        if (userInfo.LoginAccount == CbAccount.Text.Trim())
                        {
                            if (userInfo.IsRememberPassword != null && userInfo.IsRememberPassword.Equals("true"))
                            {
                                string pwd = "enc:" + userInfo.LoginAccountPassword;
                                this.TbPassword.Text = pwd;
                                CbRememberPassword.Checked = true;
                            }
                            else
                                CbRememberPassword.Checked = false;
                        }
                    }
                }
                    
                else
                {
                    hasUserAccountText = false;
                    hasDefaultAccountText = true;
                    CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                    CbAccount.ForeColor = System.Drawing.ColorTranslator.FromHtml("#999999");
                    CbAccount.Text = defaultAccountText;
                    TbPassword.Text = "";
                }
                    
            }
            #endregion

            CbAutoLogin.Checked = false;
        }

        private void CbAccount_TextChanged(object sender, EventArgs e)
        {
            // Every change to the account text drops the password and hides the old error.
            this.TbPassword.Text = "";
            lblLoginError.Visible = false;
            #region 去“请输入账号”
            // Text containing the placeholder anywhere counts as no account, as does empty text.
            if (!CbAccount.Text.Trim().Equals(string.Empty) && !CbAccount.Text.Trim().Contains(defaultAccountText))
            {
                CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                CbAccount.ForeColor = System.Drawing.ColorTranslator.FromHtml("#555555");
                hasUserAccountText = true;
                hasDefaultAccountText = false;
            }
            else
            {
                CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                CbAccount.ForeColor = System.Drawing.ColorTranslator.FromHtml("#999999");
                hasUserAccountText = false;
                hasDefaultAccountText = true;
            }
            #endregion
        }

        private void CbAccount_Leave(object sender, EventArgs e)
        {
            if (!hasUserAccountText)
            {
                hasDefaultAccountText = true;
                CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                CbAccount.ForeColor = System.Drawing.ColorTranslator.FromHtml("#999999");
                CbAccount.Text = defaultAccountText;
            }
        }

        /// <summary>
        /// Emptying the box raises TextChanged, which marks the placeholder state and greys the
        /// text, so the inner block runs only when the box was already empty and no change event
        /// fired.
        /// </summary>
        private void CbAccount_Enter(object sender, EventArgs e)
        {
            if (!hasUserAccountText)
            {
                hasDefaultAccountText = false;
                CbAccount.Text = string.Empty;
                if (!hasDefaultAccountText)
                {
                    if (!CbAccount.Text.Trim().Contains(defaultAccountText))
                    {
                        CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                        CbAccount.ForeColor = System.Drawing.ColorTranslator.FromHtml("#555555");
                        hasDefaultAccountText = true;
                    }
                }
            }

        }

        private void CbAccount_DrawItem(object sender, DrawItemEventArgs e)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;
            sf.LineAlignment = StringAlignment.Center;
            Font font = this.CbAccount.Font;

            if ((e.State & DrawItemState.Selected) != 0)
            {
                // The strip starts 15 pixels left of the item's right edge and is shifted down by
                // the combo height to match mousePt, e.g. a combo 26 high and an item at Y=20 give
                // a strip starting at Y=46.
                rect = new Rectangle(e.Bounds.X + e.Bounds.Width - 15, CbAccount.Height + e.Bounds.Y, e.Bounds.Width + 1, e.Bounds.Height + 1);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromName("Highlight")), e.Bounds);
                // The delete mark is drawn only on the highlighted item, right-aligned, and the
                // account text is drawn left-aligned over the same bounds.
                e.Graphics.DrawString("Χ", font, Brushes.White, e.Bounds, sf);
                sf.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(this.CbAccount.Items[e.Index].ToString(), font, Brushes.White, e.Bounds, sf);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                sf.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(this.CbAccount.Items[e.Index].ToString(), font, Brushes.Black, e.Bounds, sf);
            }
        }

        private void CbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblLoginError.Visible = false;
            // A selection counts as a delete click only when the captured mouse point lies inside
            // the strip saved by DrawItem; the account is then removed through the manager and
            // from the combo.
            if (rect != Rectangle.Empty && mousePt != Point.Empty && rect.Contains(mousePt))
            {
                string message = "删除失败！";
                if (FrmMainControl.Manager.DeleteUserInformation(this.CbAccount.SelectedItem.ToString()))
                {
                    CbAccount.Items.RemoveAt(CbAccount.SelectedIndex);
                    if (CbAccount.Items.Count > 0)
                    {
                        // The handler is detached while the first item is selected, so that change
                        // does not run the delete check again.
                        this.CbAccount.SelectedIndexChanged -= new System.EventHandler(CbAccount_SelectedIndexChanged);
                        CbAccount.SelectedIndex = 0;
                        this.CbAccount.SelectedIndexChanged += new System.EventHandler(CbAccount_SelectedIndexChanged);
                    }
                }
                else
                    FrmMessage.Show(message);
            }
            // Both values are cleared after each change, so a stale point cannot delete on a later
            // selection.
            rect = Rectangle.Empty;
            mousePt = Point.Empty;
        }

        private void CbAccount_DropDownClosed(object sender, EventArgs e)
        {
            // Records where the mouse is, in combo coordinates, when the list closes;
            // SelectedIndexChanged compares this point with the delete strip.
            mousePt = CbAccount.PointToClient(Control.MousePosition);
        }

        private void TbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Records the mouse position relative to the combo on each key press in the password
            // box.
            mousePt = CbAccount.PointToClient(Control.MousePosition);
        }

        private void CbAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            // Checking auto login also checks remember password; unchecking it leaves remember
            // password as it is.
            if (CbAutoLogin.Checked)
            {
                CbRememberPassword.Checked = true;
            }
        }

        private void PbPic1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void pnlExLogin_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        /// <summary>
        /// Fires 3 minutes after a code is shown without a scan: the overlay shows the expired text
        /// with a refresh button, the timer stops and the poller is aborted.
        /// </summary>
        private void TimerSX_Tick(object sender, EventArgs e)
        {
            this.picQRCode.Visible = false;
            this.lblLoading.Visible = false;
            this.pnlSX.Visible = true;
            this.picScaned.Visible = false;
            this.lblSX.Visible = true;
            this.btnSX.Visible = true;
            string tip= "二维码已失效";
            this.lblSX.Text =tip;
            this.timerSX.Enabled = false;
            this.pnlSX.Focus();


            if (_threadGetQRCode != null)
                _threadGetQRCode.Abort();
        }

        /// <summary>
        /// Fires 3 minutes after a scan if the login has not finished: it shows the timeout text
        /// with a refresh button, stops both timers and aborts the poller.
        /// </summary>
        private void TimerLoginOvertime_Tick(object sender, EventArgs e)
        {
            this.timerLoginOvertime.Enabled = false;

            this.picQRCode.Visible = false;
            this.lblLoading.Visible = false;
            this.pnlSX.Visible = true;
            this.picScaned.Visible = false;
            this.lblSX.Visible = true;
            this.btnSX.Visible = true;

            string tip = "登录超时，请重新扫码";
            this.lblSX.Text = tip;
            this.timerSX.Enabled = false;

            if (_threadGetQRCode != null)
                _threadGetQRCode.Abort();
        }

        /// <summary>
        /// 当tab页切换后，为避免扫码登录数据错乱，将已经启动的异步、时间等都关闭
        /// </summary>
        private void ChangeToNQrcode()
        {
            if(_threadGetQRCode!=null)
            {
                _threadGetQRCode.Abort();
            }
            timerSX.Stop();
            
            this.timerSX.Enabled = false;
            timerLoginOvertime.Stop();
            this.timerLoginOvertime.Enabled = false;
        }

        /// <summary>
        /// Refresh makes a new code with a new TId, restarting the expiry timer and poller.
        /// </summary>
        private void BtnSX_Click(object sender, EventArgs e)
        {
            InitializationQRCode();
            
        }
    }
}
