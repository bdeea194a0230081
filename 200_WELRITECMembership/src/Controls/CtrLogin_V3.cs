/*
 * Provides a login control with three modes: user name and password, CA certificate, and QR-code
 * scan. CtrLogin_Load reads configuration to decide which tabs exist and which panel is shown
 * first, and the navigation labels switch panels afterwards. Password and CA logins run their
 * service calls through an AsynchLoader worker and pass back a result string that the completion
 * methods inspect. The CA login first fetches a random number and signs it on a background thread.
 * Scan login fetches a code, then polls scan status and login info from background threads every 5
 * seconds, and a timer expires the code. Every successful mode ends in OnLoginCompletedEvent,
 * which raises CloseEvent, and then saves the authentication parameters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CA.Helper;
using CA.Helper.Model;
using CA.Interface.Model;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.FormBase.Controller;
using WELRITEC.Membership.AuthenticationMethod;
using WELRITEC.Membership.Common;
using WELRITEC.Membership.Controller;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.BaseModel.User;
using static WELRITEC.BaseLibrary.SettingConfig;
using static WELRITEC.BaseLibrary.ServicesConfig;
using static CA.Helper.CAConfig;
using static WELRITEC.Membership.Membership;

namespace WELRITEC.Membership.Controls
{
    public partial class CtrLogin_V3 : UserControl, Interface.ILogin, IMessageFilter
    {
        /// <summary>
        /// True while txtAccount shows the gray placeholder rather than a typed account;
        /// hasUserAccountText holds the opposite state. Validate refuses to log in unless
        /// hasUserAccountText is true. The text-change, selection and initialisation handlers set
        /// the two flags as a pair.
        /// </summary>
        private bool hasDefaultAccountText;
        private bool hasUserAccountText;
        /// <summary>
        /// Placeholder shown in the account box. The constructor replaces it with the localized
        /// value. txtAccount_TextChanged and txtAccount_Click treat any account text that contains
        /// it as the placeholder.
        /// </summary>
        private string defaultAccountText = "用户名";
        /// <summary>
        /// Id that the asynchronous loader returned for the latest login job. Each start overwrites
        /// it, and StopThread passes it back to abort that job.
        /// </summary>
        private int asynchId;

        /// <summary>
        /// 0x0201 is the Win32 left-button-down message; PreFilterMessage watches for it so it can
        /// close the account popup.
        /// </summary>
        private const int WM_MOUSEDOWN = 0x0201;

        /// <summary>
        /// Runs the password and CA login requests off the UI thread. Start queues a LoaderObject,
        /// AsynchLoadData does the work and AsynchLoadDataComplete handles the result; both switch
        /// on the object's Pool.
        /// </summary>
        private Comm.Library.Asynchronous.AsynchLoader _asynchLoader;

        /// <summary>
        /// btnLogin copies these from the input boxes just before StartAsynchLogin, so the worker
        /// reads these fields instead of the controls.
        /// </summary>
        private string userName = "";
        private string password = "";

        //使用集合，保存所有的账号
        UserInfo emptyAccount = new UserInfo();
        /// <summary>
        /// Saved login history loaded by InitializeAccount. It is the source for the popup filter
        /// and for looking up remembered passwords by exact account name. An entry is removed when
        /// the user deletes that account from the popup.
        /// </summary>
        public List<UserInfo> userInfoList = new List<UserInfo>();

        //删除账号的列表项
        System.Drawing.Rectangle rect = new System.Drawing.Rectangle();
        /// <summary>
        /// rect is the delete-mark area of the highlighted row, set while the row is drawn. mousePt
        /// is the last pointer position, in the same list or combo coordinates. The click handlers
        /// test one against the other and then reset both to Empty, so a later click is not taken
        /// as a delete.
        /// </summary>
        System.Drawing.Point mousePt = System.Drawing.Point.Empty;

        /// <summary>
        /// Starts as Yes; the password, CA and scan success paths each set it to Yes again.
        /// </summary>
        public DialogResult dialogResult = DialogResult.Yes;

        /// <summary>
        /// Platform the configuration points at. After a successful login the chosen platform is
        /// compared with it, and ChangedPlatform rewrites the configuration only when they differ.
        /// </summary>
        public string _currentPlatformName = "";

        /// <summary>
        /// 是否显示CA登录
        /// </summary>
        bool _isShowCaLogin = false;

        /// <summary>
        /// Read from configuration in CtrLogin_Load. It decides whether the scan tab is shown and
        /// started, and together with _isShowCaLogin it decides how the top navigation bar is split
        /// and where the blue underline goes.
        /// </summary>
        bool _isShowQrCodeLogin = false;

        /// <summary>
        /// 是否显示用户密码方式登录
        /// </summary>
        bool _isShowAccountLogin = true;

        /// <summary>
        /// CA类型
        /// </summary>
        string _caType = SystemConfigManager().GetPlatformCaType();

        /// <summary>
        /// PDFjs类型
        /// </summary>
        string _pdfType = SystemConfigManager().GetPlatformPDFType();

        /// <summary>
        /// 扫码登录所用CA类型
        /// </summary>
        string _QRCodeCaType = SystemConfigManager().GetQRCodeCaType();

        /// <summary>
        /// 扫码登录所用PDFjs类型
        /// </summary>
        string _QRCodePdfType = SystemConfigManager().GetQRCodePDFType();

        /// <summary>
        /// Text shown on lblSweepApp in the scan panel, read from configuration when the control is
        /// constructed.
        /// </summary>
        string AppName = SystemConfigManager().GetAppSettingsQRCodeAppName();

        /// <summary>
        /// Login button of the active tab. It is recomputed on load and on every tab switch and is
        /// passed as the sender of ChangedLoginType. It is null when neither login button reports
        /// visible.
        /// </summary>
        public Button AcceptButton = null;

        /// <summary>
        /// InitialezeCaList creates this only when a CA type is configured and found; btnCALogin
        /// returns at once while it is null.
        /// </summary>
        private CAHelper _caHelper = null;

        /// <summary>
        /// Certificates seen on the last InitialezeCaList pass. IsSave compares each fresh list
        /// with it, so cbCAType is rebuilt only when the set of certificate IDs changes.
        /// </summary>
        private List<CertInfo> _certInfoList = null;

        /// <summary>
        /// Result detail of the latest service call. All three login flows share it and write it
        /// from worker threads. labNetSolution_Click reads whichever call wrote it last to decide
        /// whether to show the network hint.
        /// </summary>
        private CommonMessage.MessageInfo messageInfo = null;

        /// <summary>
        /// Raised after a tab switch with AcceptButton as sender, so the host can update its
        /// default button.
        /// </summary>
        public event EventHandler ChangedLoginType;

        public event EventHandler ForgetPwdEvent;

        public event EventHandler RegisterEvent;

        /// <summary>
        /// Raised through OnLoginCompletedEvent once any login mode succeeds.
        /// </summary>
        public event EventHandler CloseEvent;
        /// <summary>
        /// Set true after an account is deleted from the popup and false after a normal pick.
        /// </summary>
        private bool deleteItem = false;

        /// <summary>
        /// Builds the controls, then loads the localized placeholder before anything shows it;
        /// InitializeUIResContext writes it into txtAccount during Load.
        /// </summary>
        public CtrLogin_V3()
        {
            InitializeComponent();
            defaultAccountText = Consts.GetLangHelperInstance().GetValueByKey("FrmLoginToRENTENO_UserName", "用户名");
            // InitializeComponent also hides the forgot-password link; disabling it as well keeps
            // LinkClicked from firing even if the link is made visible later.
            LlabForgetPassword.Enabled = false;
            //防止闪烁
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Wires the loader's work and completion callbacks to this control's dispatch methods
            // and gives the loader this control as ParentControl.
            _asynchLoader = new Comm.Library.Asynchronous.AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += new Comm.Library.Asynchronous.AsynchLoader.ParameterizedThreadHandler(AsynchLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted += new Comm.Library.Asynchronous.AsynchLoader.ParameterizedThreadHandler(AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;

            // emptyAccount gets empty account and password strings here.
            emptyAccount.LoginAccount = "";
            emptyAccount.LoginAccountPassword = "";
        }

        /// <summary>
        /// The order matters. The placeholder and the account history are loaded before the
        /// platform list. The CA and scan flags must be read before the panel and navigation layout
        /// below is chosen. When both CA and scan are enabled, the scan panel ends up visible
        /// because its block runs last and hides the other two. Worked layout: the control is 330
        /// pixels wide, so with two tabs each caption gets 165 pixels, the left one at x 1 and the
        /// right one at x 165.
        /// </summary>
        private void CtrLogin_Load(object sender, EventArgs e)
        {
            // Registered here so PreFilterMessage sees mouse presses across the whole application,
            // until the control is disposed.
            System.Windows.Forms.Application.AddMessageFilter(this);
            Disposed += (s, a) => System.Windows.Forms.Application.RemoveMessageFilter(this);

            InitializeUIResContext();
            InitializeAccount();
            InitialezeServicesList();

            _isShowCaLogin = SystemConfigManager().GetAppSettingsShowCALogin();
            _isShowQrCodeLogin = SystemConfigManager().GetAppSettingsShowQRCodeLogin();

            //用户名密码登录
            string AccountNavi = "用户名登录";
            // The ref overload receives the Chinese default caption and the composed key, here
            // FrmLoginToRENTENO_lblAccountNavi, and may replace the caption with localized text.
            // The same pattern follows for the CA and scan captions.
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "lblAccountNavi"), ref AccountNavi);
            lblUserNameLoginNavi.Text = AccountNavi;

            //CA登录
            string CANavi = "CA登录";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "lblCANavi"), ref CANavi);
            lblCALoginNavi.Text = CANavi;

            string QRCodeNavi = "扫码登录";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "lblQRCodeNavi"), ref QRCodeNavi);
            lblQRCodeLoginNavi.Text = QRCodeNavi;

            lblSweepApp.Text = AppName;

            if (_isShowCaLogin)
            {

                // The certificate list is built before the hint text below is decided, because
                // _caHelper is created inside InitialezeCaList.
                InitialezeCaList();
                // Selects the combo's text when it has some, otherwise only gives it focus.
                if (CbAccount.Text.Length > 0)
                {
                    CbAccount.Select();
                }
                else
                {
                    CbAccount.Focus();
                }

                pnlQRCode.Visible = false;
                pnlLogin.Visible = false;

                pnlCALogin.Visible = true;
                pnlCALogin.Dock = DockStyle.Fill;
                if (_caHelper != null)
                {
                    // When the helper cannot enumerate certificates, the hint fills {0} with the
                    // CA login button's current caption. The certificate row is hidden, and the
                    // platform row moves into its place.
                    if (!_caHelper.CanListCert())
                    {
                        string message = "您可以使用CA证书登录本系统，请插入CA Key，点击“{0}”进入";
                        Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGuca"), ref message);
                        message = string.Format(message, BtnCALogin.Text);
                        lblCANormal.Text = message;
                        lblCANormal.Visible = true;
                        pnlCAPlatform.Location = PnlCAAccountBackground.Location;
                        PnlCAAccountBackground.Visible = false;
                    }
                }

                // Only the CA and password tabs exist. CA takes the left half with the underline
                // under it, and password takes the right half. With width 330 the CA caption is
                // 165 wide at x 1, the underline spans 0 to 165 and the password caption starts at
                // x 165.
                if (!_isShowQrCodeLogin)
                {
                    lblCALoginNavi.Size = new Size(this.Width / 2, lblCALoginNavi.Height);
                    lblCALoginNavi.Location = new Point(1, lblCALoginNavi.Location.Y);

                    pnlBlueLine.Location = new Point(0, pnlBlueLine.Location.Y);
                    pnlBlueLine.Size = new Size(this.Width / 2, pnlBlueLine.Height);

                    lblUserNameLoginNavi.Size = new Size(this.Width / 2, lblUserNameLoginNavi.Height);
                    lblUserNameLoginNavi.Location = new Point(this.Width / 2, lblUserNameLoginNavi.Location.Y);
                }
            }
            else
            {
                // No CA tab. With the password mode alone the whole top bar is hidden and the
                // password panel fills the control. With scan enabled, the scan tab takes the left
                // half and password the right half.
                pnlCALogin.Visible = false;
                lblCALoginNavi.Visible = false;

                //如果没有CA登录，判断用户名密码登陆和扫码登录是否显示
                if (!_isShowQrCodeLogin)
                {
                    panelTop.Visible = false;

                    pnlLogin.Dock = DockStyle.Fill;
                    pnlLogin.Visible = true; 
                }
                else
                {
                    lblQRCodeLoginNavi.Size = new Size(this.Width / 2, lblQRCodeLoginNavi.Height);
                    lblQRCodeLoginNavi.Location = new Point(1, lblQRCodeLoginNavi.Location.Y);

                    pnlBlueLine.Location = new Point(0, pnlBlueLine.Location.Y);
                    pnlBlueLine.Size = new Size(this.Width / 2, pnlBlueLine.Height); 

                    lblUserNameLoginNavi.Size = new Size(this.Width / 2, lblUserNameLoginNavi.Height);
                    lblUserNameLoginNavi.Location = new Point(this.Width / 2, lblUserNameLoginNavi.Location.Y);
                }
            }
            // This block runs after the CA block, so an enabled scan mode overrides any panel
            // chosen above and starts fetching a code at once.
            if (_isShowQrCodeLogin)
            {
                pnlQRCode.Visible = true;
                pnlQRCode.Dock = DockStyle.Fill;

                pnlLogin.Visible = false;
                pnlCALogin.Visible = false;

                InitializationQRCode();
            }
            else
            {
                pnlQRCode.Visible = false;
                lblQRCodeLoginNavi.Visible = false;
            }


           
            // Control.Visible is false for a button whose parent panel is hidden. BtnLogin is
            // tried first, and the result is null when neither button reports visible.
            if (BtnLogin.Visible)
                AcceptButton = BtnLogin;
            else if (BtnCALogin.Visible)
                AcceptButton = BtnCALogin;
            else
                AcceptButton = null;
        }


        #region 异步执行

        /// <summary>
        /// 异步加载数据
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchLoadData(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {
            // Worker-side dispatch. The Empty pool is the password login. The CA pool is the
            // certificate login, whose seven arguments travel in Tag as one comma-joined string
            // built by StartAsynchCALogin.
            switch (loaderObject.Pool)
            {
                case Comm.Library.Asynchronous.LoaderPool.Empty:
                    loaderObject.Data = AsynchLogin();
                    break;
                case Comm.Library.Asynchronous.LoaderPool.CA:
                    // The fields are read by position 0 to 6, so none of them may contain a comma.
                    // An extra comma shifts every later field, and fewer than seven parts throws
                    // on the index.
                    string[] strArray = loaderObject.Tag.ToString().Split(',');
                    loaderObject.Data = AsynchCALogin(strArray[0], strArray[1], strArray[2],
                            strArray[3], strArray[4], strArray[5], strArray[6]);

                    break;
            }
        }

        /// <summary>
        /// 异步加载数据完成
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchLoadDataComplete(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {
            // Completion-side dispatch on the same Pool values. The completion methods inspect the
            // result string that the work step stored in Data.
            switch (loaderObject.Pool)
            {
                case Comm.Library.Asynchronous.LoaderPool.Empty:
                    AsynchLoginComplete(ref loaderObject);
                    break;
                case Comm.Library.Asynchronous.LoaderPool.CA:
                    AsynchCALoginComplete(ref loaderObject);
                    break;
            }
        }

        /// <summary>
        /// Aborts the job whose id the latest StartAsynchLogin or StartAsynchCALogin stored.
        /// </summary>
        public void StopThread()
        {
            _asynchLoader.AbortThread(asynchId);
        }
        #endregion

        #region 用户账户密码异步执行
        /// <summary>
        /// Queues the password login and shows the progress image. userName and password must
        /// already be set; btnLogin sets them.
        /// </summary>
        public void StartAsynchLogin()
        {
            Comm.Library.Asynchronous.LoaderObject loaderObject = new Comm.Library.Asynchronous.LoaderObject();
            loaderObject.Pool = Comm.Library.Asynchronous.LoaderPool.Empty;
            asynchId = _asynchLoader.Start(loaderObject);
            SetLoginingStatus(true);
        }

        /// <summary>
        /// Runs on the loader's worker thread, which is why the platform read and the panel updates
        /// below go through Invoke. Returns the localized success phrase plus the service message,
        /// or the failure phrase plus the error text. AsynchLoginComplete detects success by
        /// finding the success phrase in this string, so both methods must look up the same key.
        /// </summary>
        public string AsynchLogin()
        {
            bool isAutoLogin = false;
            bool isRememberPassword = false;
            if (CbRememberPassword.Checked)
                isRememberPassword = true;
            if (CbAutoLogin.Checked)
                isAutoLogin = true;

            string message = "";

            List<string> dataEntity = new List<string>();
            string Platform = "";
            Invoke(new MethodInvoker(() =>
            {
                Platform = cbCAForum.Text.Trim();
            }));

            // The user-manager URL comes straight from configuration, not from the platform
            // selected in the combos.
            string managerUrl = SystemConfigManager().GetUserManagerUrl();
            string LoginSuccess = "登录成功";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginSuccessfully"), ref LoginSuccess);

            string LoginFailure = "登录失败";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginFailure"), ref LoginFailure);
            messageInfo = null;

            Invoke(new MethodInvoker(() =>
            {
                pnlNetError3.Visible = false;
            }));
            // The Login call also writes its messageInfo output into the shared field, where
            // labNetSolution_Click can read it later.
            if (Membership.MembershipProvider.Login(managerUrl, userName, password, "", "", isRememberPassword, isAutoLogin, "", "", ref message, out messageInfo))
            {
                return LoginSuccess + "：" + message;

            }
            else
            {
                // Only the client-side network error code shows the error strip in the password
                // panel and the modal hint; other failures just return their text.
                if (messageInfo!=null&&messageInfo.MessageCode == CommonMessage.MessageCodeStatus.ClientNetworkExceptionCode)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        pnlNetError3.Visible = true;
                        WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                    }));
                }
                // Uses the service's MessageDesc when messageInfo exists, otherwise the message
                // string. In both cases the failure phrase and a full-width colon come first.
                return LoginFailure + "：" + (messageInfo != null ? messageInfo.MessageDesc : message);
            }
        }

        /// <summary>
        /// Handles the password result. On success it marks the account as a supplier login and
        /// switches configuration if another platform was picked. It then raises CloseEvent through
        /// OnLoginCompletedEvent, and only after that sets the login mode and rewrites the stored
        /// authentication parameters, so CloseEvent handlers run before those two steps. On failure
        /// it writes the returned text to lblLoginError.
        /// </summary>
        public void AsynchLoginComplete(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {
            // Hides the progress image and reveals the error label before the result is examined.
            SetLoginingStatus(false);
            string successMsg = (string)loaderObject.Data;
            EventArgs e = new EventArgs();
            string LoginSuccess = "登录成功";
            string LoginFailure = "登录失败";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginSuccessfully"), ref LoginSuccess);
            if (successMsg.Contains(LoginSuccess))
            {
                MembershipProvider.LoginAccount.LoginAccountType = "Supplier";
                dialogResult = DialogResult.Yes;
                // Compares the chosen platform with the one the configuration held. LangRes is
                // recreated before ChangedPlatform rewrites the service settings.
                if (cbForum.Text.Trim() != _currentPlatformName) //如果切换了服务器平台
                {
                    WELRITEC.Res.LangRes.NewCreateInstance();
                    ChangedPlatform(cbForum.Text.Trim());
                }

                OnLoginCompletedEvent(null, null);

                MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.Password;
                
                // The old authentication file is deleted before the new parameters are saved.
                AuthenticationHelper.DelAuthenticationFile();
                AuthenticationHelper.SavePasswordLoginParam(MembershipProvider.LoginAccount);
            }
            else
            {
                string loginErr = string.Format("{0}", successMsg);
                lblLoginError.Visible = true;
                lblLoginError.Text = loginErr;
            }
        }

        private void ConsistTokenValid(object state)
        {
            TokenController.Instance.SetTokenValid();
        }
        #endregion

        #region 证书登录异步执行
        /// <summary>
        /// Packs the seven CA values into Tag for AsynchLoadData and shows the CA progress image.
        /// CALogin calls this from its background thread, which works because SetCALoginingStatus
        /// marshals through Invoke.
        /// </summary>
        public void StartAsynchCALogin(string caSerialNumber, string caType, string caSignedValue, string orgId,
string supplierId, string exchangeCert, string randomNum)
        {
            Comm.Library.Asynchronous.LoaderObject loaderObject = new Comm.Library.Asynchronous.LoaderObject();
            loaderObject.Pool = Comm.Library.Asynchronous.LoaderPool.CA;
            loaderObject.Tag = caSerialNumber + "," + caType + "," + caSignedValue + "," + orgId + "," + supplierId + "," + exchangeCert + "," + randomNum;
            asynchId = _asynchLoader.Start(loaderObject);
            SetCALoginingStatus(true);
        }

        /// <summary>
        /// Worker-side CA login. The login URL is the selected platform's service URL with the
        /// configured user class name appended. The signed random number is sent together with the
        /// certificate data. The result string follows the same success-phrase convention as
        /// AsynchLogin, but a failure carries the message string rather than MessageDesc.
        /// </summary>
        public string AsynchCALogin(string caSerialNumber, string caType, string caSignedValue, string orgId,
string supplierId, string exchangeCert, string randomNum)
        {
            string message = "";
            string Platform = "";
            Invoke(new MethodInvoker(() =>
            {
                Platform = cbCAForum.Text.Trim();
            }));
            // The two strings are joined directly, with no separator added between the service URL
            // and the class name.
            string loginUrl = ServicesConfigManager().GetServiceUrlByServerName(Platform) + SystemConfigManager().GetUserClassName();

            string LoginSuccess = "登录成功";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginSuccessfully"), ref LoginSuccess);

            string LoginFailure = "登录失败";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginFailure"), ref LoginFailure);

            messageInfo = null;

            Invoke(new MethodInvoker(() =>
            {
                pnlNetError2.Visible = false;
            }));

            if (Membership.MembershipProvider.CALogin(loginUrl, caSerialNumber, caType, caSignedValue, orgId,
                supplierId, exchangeCert, randomNum, ref message, out messageInfo))
            {
                return LoginSuccess + "：" + message;

            }
            else
            {
                if (messageInfo != null && messageInfo.MessageCode == CommonMessage.MessageCodeStatus.ClientNetworkExceptionCode)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        pnlNetError2.Visible = true;
                        WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                    }));
                }
                return LoginFailure + "：" + message;
            }
        }

        /// <summary>
        /// Same success handling as the password path, with two differences. The mode is set to Ca
        /// before CloseEvent is raised and again after the file is deleted. The CA and PDF types
        /// are stored when a PDF type is configured.
        /// </summary>
        public void AsynchCALoginComplete(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {
            SetCALoginingStatus(false);
            string successMsg = (string)loaderObject.Data;
            EventArgs e = new EventArgs();
            string LoginSuccess = "登录成功";
            string LoginFailure = "登录失败";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginSuccessfully"), ref LoginSuccess);
            if (successMsg.Contains(LoginSuccess))
            {
                MembershipProvider.LoginAccount.LoginAccountType = "Supplier";

                MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.Ca;

                dialogResult = DialogResult.Yes;
                if (cbCAForum.Text.Trim() != _currentPlatformName) //如果切换了服务器平台
                {
                    WELRITEC.Res.LangRes.NewCreateInstance();
                    ChangedPlatform(cbCAForum.Text.Trim());
                }



                OnLoginCompletedEvent(null, null);

                AuthenticationHelper.DelAuthenticationFile();

                MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.Ca;
                AuthenticationHelper.SavePasswordLoginParam(MembershipProvider.LoginAccount);

                // Runs only when _pdfType is non-empty; otherwise the stored CA and PDF types stay
                // as they were.
                if (!string.IsNullOrEmpty(_pdfType))
                {
                    ServicesConfigManager().SetCATypeAndPDFType(_caType, _pdfType);
                }
            }
            else
            {
                string loginErr = string.Format("{0}", successMsg);
                lblCALoginError.Visible = true;
                lblCALoginError.Text = loginErr;
            }
        }

        #endregion

        #region 界面设置
        /// <summary>
        /// 设置界面信息和事件
        /// </summary>
        private void InitializeUIResContext()
        {
            // Starts in placeholder state: gray #999999 text with the localized default.
            // InitializeAccount replaces it when a last-login account exists.
            hasUserAccountText = false;
            hasDefaultAccountText = true;
            txtAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            txtAccount.ForeColor = ColorTranslator.FromHtml("#999999");
            txtAccount.Text = defaultAccountText;

            string key = "";
            // The refresh button caption is replaced only when the resource lookup succeeds and
            // returns non-empty text.
            if (WELRITEC.Res.LangRes.Instance().GetKeyRes(btnSX.Name, out key) && (!string.IsNullOrEmpty(key)))
                btnSX.Text = key;

            Image image = WELRITEC.Res.ImageRes.GetMainLogo24Res();
            // Both login buttons get the 24-pixel logo, with the text moved right, only when the
            // image exists and the configuration flag is on.
            if (image != null && SystemConfigManager().GetAppSettingsIsCEBPubService())
            {
                this.BtnLogin.Image = image;
                this.BtnLogin.TextAlign = ContentAlignment.MiddleRight;
                this.BtnCALogin.Image = image;
                this.BtnCALogin.TextAlign = ContentAlignment.MiddleRight;
            }

            BtnCALogin.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            BtnLogin.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            if (!SystemConfigManager().GetAppSettingsIsAllowRegister())
            {
            }
        }
             


        /// <summary>
        /// Fills both account lists from the saved history and preselects the account marked as the
        /// last login. Selecting it fires the selection handlers, which uncheck auto-login. Setting
        /// txtAccount fires txtAccount_TextChanged, which clears the password. That is why the
        /// password and checkbox states are applied after those assignments. Any exception is shown
        /// and logged.
        /// </summary>
        private void InitializeAccount()
        {
            try
            {
                PbLoggining.Visible = false;
                PbCALoggining.Visible = false;
                List<UserInfo> userList = null;
                UserInfo lastLoginAccount = null;

                //获取保存的历史登录账户
                userList = MembershipProvider.GetHistoryLoginUserList();
                // Assigned before the empty check, so userInfoList becomes exactly what the
                // provider returned, null included.
                userInfoList = userList;
                if (userList == null || userList.Count == 0)
                    return;


                CbAccount.Items.Clear();
                ltb_Account.Items.Clear();

                foreach (UserInfo user in userList)
                {
                    ltb_Account.Items.Add(user.LoginAccount);
                    CbAccount.Items.Add(user.LoginAccount);
                    // Compared with the literal "true", case-sensitive; if several entries are
                    // marked, the last one wins.
                    if (user.IsLastLoginAccount != null && user.IsLastLoginAccount.Equals("true"))
                        lastLoginAccount = user;
                }
                // Sizes the popup for the loaded count; for example, 3 accounts give 3 × 20 + 6 =
                // 66 pixels.
                ChangeLtbHeight(ltb_Account.Items.Count);

                txtAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                txtAccount.ForeColor = ColorTranslator.FromHtml("#333333");
                CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                CbAccount.ForeColor = ColorTranslator.FromHtml("#333333");

                hasUserAccountText = lastLoginAccount != null;
                hasDefaultAccountText = lastLoginAccount == null;

                if (lastLoginAccount == null)
                    return;

                // The history list, CbAccount and ltb_Account are filled in the same order, so the
                // history index addresses the same account in both controls.
                int index = userList.IndexOf(lastLoginAccount);
                CbAccount.SelectedIndex = index;
                ltb_Account.SelectedIndex = index;
                txtAccount.Text = ltb_Account.Items[index].ToString();

                if (lastLoginAccount.IsAutoLogin != null && lastLoginAccount.IsAutoLogin.Equals("true"))
                {
                    // The stored password goes into the box with an "enc:" prefix. btnLogin later
                    // reads the box as it stands, prefix included.
                    string pwd = "enc:" + lastLoginAccount.LoginAccountPassword;
                    TbPassword.Text = pwd;
                    // Checking auto-login also forces remember-password through
                    // CbAutoLogin_CheckedChanged; it is set explicitly on the next line anyway.
                    CbAutoLogin.Checked = true;
                    CbRememberPassword.Checked = true;
                }
                else
                {
                    if (lastLoginAccount.IsRememberPassword != null && lastLoginAccount.IsRememberPassword.Equals("true"))
                    {
                        string pwd = "enc:" + lastLoginAccount.LoginAccountPassword;
                        TbPassword.Text = pwd;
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

                MessageBox.Show(ex.StackTrace);
                LogHelper.WriteLog("异常",ex);
            }
        }

        /// <summary>
        /// 平台切换初始化
        /// </summary>
        private void InitialezeServicesList()
        {
            // When no services are configured, nothing changes and both platform combos keep their
            // items.
            List<string> serverList = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetServiceNameList();
            if (serverList == null || serverList.Count == 0)
                return;
            string selectedItem = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceName();
            cbForum.Items.Clear();
            cbCAForum.Items.Clear();

            string isLoadSelectService = SystemConfigManager().GetAppSettingsIsLoadSelectService();
            // With the flag set to "true", only the currently selected service is offered.
            // Otherwise every configured name is added to both combos in list order.
            if (isLoadSelectService != "true")
            {
                //平台下拉列表
                foreach (string serverName in serverList)
                {
                    cbForum.Items.Add(serverName);
                    cbCAForum.Items.Add(serverName);
                }
            }
            else
            {
                cbForum.Items.Add(selectedItem);
                cbCAForum.Items.Add(selectedItem);
            }


            // Both combos show the selected service, and _currentPlatformName records it as the
            // baseline for the comparison after login.
            cbForum.Text = selectedItem;
            cbCAForum.Text = selectedItem;
            _currentPlatformName = cbCAForum.Text;
        }

        /// <summary>
        /// Ca类型初始化
        /// </summary>
        public void InitialezeCaList()
        {
            //初始化ca相关
            if (!string.IsNullOrEmpty(_caType))
            {
                // Public so it can be called again to refresh. On a repeat call the IsSave check
                // skips rebuilding the combo while the set of certificate IDs is unchanged, which
                // keeps the user's choice. The CA login button is disabled and grayed when no
                // certificate is present, and re-enabled once one appears. When the helper cannot
                // list certificates, the combo shows the CA type name instead.
                string caTypeId = _caType;
                CATypeInfo caType = CAConfigManager().GetCATypeByID(caTypeId);
                if (caType != null)
                {
                    _caHelper = new CAHelper(caType);
                    // A helper whose COM object failed to initialise stays in _caHelper, but the
                    // combo and the button are left as they were.
                    if (!_caHelper.CAComObjInitSuccess)
                    {
                        return;
                    }
                    if (_caHelper.CanListCert())
                    {
                        List<CertInfo> certList = _caHelper.GetCertInfoList();
                        // The list is unchanged. Only when both lists are empty is the insert-CA
                        // prompt added again; otherwise the combo stays as it is.
                        if (IsSave(_certInfoList, certList))
                        {
                            if (certList == null || certList.Count == 0)
                            {
                                cbCAType.Items.Clear();
                                cbCAType.Items.Add(Consts.GetLangHelperInstance().GetValueByKey("CtrLoginGALVOBEX_loginInsertCa", "请插入CA"));
                                cbCAType.SelectedIndex = 0;
                            }
                            return;
                        }

                        _certInfoList = certList;
                        if (_certInfoList == null || _certInfoList.Count == 0)//没有证书信息
                        {
                            BtnCALogin.Enabled = false;
                            BtnCALogin.BackColor = Color.DarkGray;
                            cbCAType.Items.Clear();
                            cbCAType.Items.Add(Consts.GetLangHelperInstance().GetValueByKey("CtrLoginGALVOBEX_loginInsertCa", "请插入CA"));
                            cbCAType.SelectedIndex = 0;
                        }
                        else
                        {
                            string selectCATypeName = "";
                            // The current choice is remembered by certificate name so it survives
                            // the rebuild. Example: choice B with new names [A, B, C] selects B;
                            // with [A, C] it falls back to A at index 0.
                            if (cbCAType.SelectedItem != null)
                            {
                                selectCATypeName = cbCAType.SelectedItem.ToString();
                            }

                            cbCAType.Items.Clear();
                            BtnCALogin.Enabled = true;
                            BtnCALogin.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
                            foreach (CertInfo item in _certInfoList)
                            {
                                cbCAType.Items.Add(item.CertName);
                            }

                            if (!string.IsNullOrEmpty(selectCATypeName))
                            {
                                bool findFlag = false;
                                foreach (CertInfo item in _certInfoList)
                                {
                                    if (item.CertName == selectCATypeName)
                                    {
                                        cbCAType.SelectedItem = selectCATypeName;
                                        findFlag = true;
                                        break;
                                    }
                                }
                                if (!findFlag)
                                {
                                    cbCAType.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                cbCAType.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        cbCAType.Items.Clear();
                        cbCAType.Items.Add(caType.Name);
                        cbCAType.SelectedIndex = 0;
                        _certInfoList = null;
                    }
                }
            }
        }
        #endregion

        #region 设置界面布局和显示
        /// <summary>
        /// Shows either the password panel or the CA panel filling the control. The scan panel, the
        /// navigation colours and the underline are not touched.
        /// </summary>
        public void SetLoginUI(bool isCALogin)
        {
            if (!isCALogin)
            {
                pnlLogin.Visible = true;
                pnlLogin.Dock = DockStyle.Fill;
                pnlCALogin.Visible = false;
            }
            else
            {
                pnlLogin.Visible = false;
                pnlCALogin.Visible = true;
                pnlCALogin.Dock = DockStyle.Fill;
            }
        }
        #endregion
        
        #region 辅助方法

        /// <summary>
        /// 判断两个对象是否相同
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        private bool IsSave(List<CertInfo> list1, List<CertInfo> list2)
        {
            // Returns true only when both lists are non-null, have the same count and every CertID
            // of list1 occurs somewhere in list2; two null lists give false. IDs are not matched
            // one to one, so [A, A] and [A, B] count as the same. Two empty lists count as the
            // same.
            if (list1 == null && list2 != null)
            {
                return false;
            }
            else if (list1 != null && list2 == null)
            {
                return false;
            }
            else if (list1 != null && list2 != null)
            {
                if (list1.Count != list2.Count)
                    return false;
                else
                {
                    for (int i = 0; i < list1.Count; i++)
                    {
                        bool find = false;
                        for (int j = 0; j < list2.Count; j++)
                        {
                            if (list1[i].CertID == list2[j].CertID)
                            {
                                find = true;
                            }
                        }
                        if (!find)
                            return false;
                    }
                    return true;
                }

            }
            else
                return false;
        }

        /// <summary>
        /// 设置登录状态
        /// </summary>
        /// <param name="isLogining">是否开始登录</param>
        private void SetLoginingStatus(bool isLogining)
        {
            // Changes the controls directly, unlike SetCALoginingStatus. Starting shows the
            // progress image and hides the error label; finishing does the reverse.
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
        /// 设置CA身份登录状态
        /// </summary>
        /// <param name="isLogining">是否开始登录</param>
        private void SetCALoginingStatus(bool isLogining)
        {
            // Marshals through Invoke so CALogin and StartAsynchCALogin can call it from a
            // background thread. On the UI thread, Invoke runs the delegate directly.
            Invoke(new MethodInvoker(() =>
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
            }));
        }

        /// <summary>
        /// Public entry for starting the password login from outside; it passes through the same
        /// validation as the button.
        /// </summary>
        public void CurrAccountLogin()
        {
            btnLogin();
        }

        #region 用户名、密码登录
        /// <summary>
        /// 用户名密码登录
        /// </summary>
        private void btnLogin()
        {
            // Stops if Validate fails, then copies the trimmed account and password into the
            // fields the worker reads. Trimming also drops leading and trailing spaces from the
            // password.
            string message = string.Empty;
            if (!Validate())
                return;


            // txtAccount is the source; the next line replaces the value read from CbAccount.
            userName = CbAccount.Text.Trim();

            userName = txtAccount.Text.Trim();
            password = TbPassword.Text.Trim();

            StartAsynchLogin();
        }

        /// <summary>
        /// 验证输入参数
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            // Checks in order: a real account rather than the placeholder, a non-empty password,
            // then the time window from BeforeLoginValidateController. The first failure writes
            // its message to lblLoginError and stops. The password test uses the untrimmed text,
            // so a password of only spaces passes here.
            if (!hasUserAccountText || string.IsNullOrEmpty(txtAccount.Text.Trim()))
            {
                lblLoginError.Visible = true;
                string LoginErr = "请输入帐号后再登录";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginErrorUser"), ref LoginErr);
                lblLoginError.Text = LoginErr;
                return false;
            }

            if (string.IsNullOrEmpty(TbPassword.Text))
            {
                lblLoginError.Visible = true;
                string LoginErr = "请输入密码后再登录";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginErrorPwd"), ref LoginErr);
                lblLoginError.Text = LoginErr;
                TbPassword.Focus();
                return false;
            }

            string validateMessage = "登录异常！";
            if (!BeforeLoginValidateController.Instance.IsOnValidateTime(ref validateMessage))
            {
                lblLoginError.Visible = true;
                lblLoginError.Text = validateMessage;
                TbPassword.Focus(); 
                return false;
            }

            return true;
        }
        #endregion

        #region CA登录
        /// <summary>
        /// 登录处理
        /// </summary>
        private void btnCALogin()
        {
            #region 证书登录

            // Two certificate paths. Without certificate listing, a key must be present, its ID
            // must be readable and its expiry check must not return -1. With listing, the
            // certificate named in cbCAType is looked up in _certInfoList and made current. Only
            // the missing-key case writes a message here. After that the progress image shows and
            // CALogin runs.
            if (_caHelper == null)
                return;
            if (!_caHelper.CanListCert())
            {
                if (!CAValidate(_caHelper))
                    return;
                if (!_caHelper.GetCertID())
                    return;
                if (_caHelper.CheckCertExpire() == -1) //获取证书过期信息
                {
                    return;
                }
            }
            else
            {
                CertInfo certInfo = null;
                if (_certInfoList != null && _certInfoList.Count > 0)
                {
                    foreach (CertInfo item in _certInfoList)
                    {
                        if (item.CertName == cbCAType.SelectedItem.ToString())
                        {
                            certInfo = item;
                            break;
                        }

                    }
                    if (certInfo == null)
                        return;
                }
                else
                {
                    return;
                }
                _caHelper.SetCurrentCertByID(certInfo.CertID);
            }

            #endregion

            SetCALoginingStatus(true);

            // Runs on a background thread so the random-number request and the signing do not
            // block the UI; IsBackground lets the process exit without waiting for it.
            Thread t = new Thread(CALogin);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Challenge and response. It fetches a random number from the login service and signs it
        /// with the current certificate. It then passes the result, with the certificate ID,
        /// organisation, supplier and exported signing certificate, to StartAsynchCALogin. Each
        /// failure is reported through Invoke and clears the progress state.
        /// </summary>
        private void CALogin()
        {
            string message = "";
            string Platform = "";
            Invoke(new MethodInvoker(() =>
            {
                Platform = cbCAForum.Text.Trim();
            }));
            string loginUrl = ServicesConfigManager().GetServiceUrlByServerName(Platform) + SystemConfigManager().GetUserClassName();

            messageInfo = null;

            Invoke(new MethodInvoker(() =>
            {
                pnlNetError2.Visible = false;
            }));

            // An empty result means failure. A network error shows the strip and the hint; any
            // other case writes a fixed text and logs it.
            string randomNum = Membership.MembershipProvider.GetCaLoginRandomNum(loginUrl, out message, out messageInfo);


            if (string.IsNullOrEmpty(randomNum))
            {
                Invoke(new MethodInvoker(() =>
                {
                    if (messageInfo!=null&&messageInfo.MessageCode == CommonMessage.MessageCodeStatus.ClientNetworkExceptionCode)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            pnlNetError2.Visible = true;
                            WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                        }));
                    }
                    else
                    {
                        lblCALoginError.Visible = true;
                        lblCALoginError.Text = "CA登录签名随机数获取失败";
                        Comm.Library.Log.LogHelper.WriteLog(lblCALoginError.Text);
                    }
                    SetCALoginingStatus(false);
                }));
            }
            else
            {

                string caSerialNumber = "";
                string caType = "";
                string caSignedValue = "";
                string orgId = "";
                string supplierId = "";
                string exchangeCert = "";
                try
                {
                    caSerialNumber = _caHelper.GetCurrentCertID();
                    // caType is the configured CA type id, not the certificate name shown in
                    // cbCAType.
                    caType = _caType;
                    orgId = _caHelper.GetOrgID();
                    supplierId = _caHelper.GetSupplierID();
                    exchangeCert = _caHelper.ExportSignPubCert();
                    // The expiry is checked again right before signing; -1 stops with a message.
                    if (_caHelper.CheckCertExpire() == -1) //获取证书过期信息
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            lblCALoginError.Visible = true;
                            lblCALoginError.Text = "证书过期";
                            SetCALoginingStatus(false);
                        }));
                        return;
                    }
                    caSignedValue = _caHelper.SignData(randomNum);
                    if (string.IsNullOrEmpty(caSignedValue))
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            lblCALoginError.Visible = true;
                            lblCALoginError.Text = "签名失败";
                            SetCALoginingStatus(false);
                        }));
                        return;
                    }

                    //防止WebException,之前BeginInvoke会抛此异常
                    StartAsynchCALogin(caSerialNumber, caType, caSignedValue, orgId, supplierId, exchangeCert, randomNum);
                }
                catch (Exception ex)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        SetCALoginingStatus(false);
                        Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                        lblCALoginError.Visible = true;
                        lblCALoginError.Text = ex.Message;
                    }));
                }

            }

        }
        #endregion


        /// <summary>
        /// Checks only that a CA key is present; when it is not, writes the localized prompt to
        /// lblCALoginError.
        /// </summary>
        private bool CAValidate(CAHelper caHelper)
        {
            if (!caHelper.hasCAKey())
            {
                lblCALoginError.Visible = true;
                string LoginErr = "请插入CA后再登录";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "LoginErrorCa"), ref LoginErr);
                lblCALoginError.Text = LoginErr;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除用户信息
        /// </summary>
        /// <param name="name">用户名</param>
        /// <returns>true成功，false失败</returns>
        private bool DeleteUserInformation(string name)
        {
            // Edits the saved history XML under the configured work path. A top-level entry whose
            // userCode child equals name is removed, and the file is saved again. Returns false
            // when the file is absent or any step throws; the exception is logged. A file with no
            // matching entry is still saved and reports true. Only the file changes; callers
            // update the lists themselves.
            bool isTrue = true;
            try
            {
                string WorkPath = SystemConfigManager().GetWorkPath();
                string xmlName = WorkPath + "\\" + WELRITEC.Res.xmlRes.ProjectXmlInfo.UserListXml;
                if (!File.Exists(xmlName))
                    isTrue = false;
                else
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(xmlName);

                    foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                    {
                        foreach (XmlNode item in node.ChildNodes)
                        {
                            if (item.Name == "userCode" && item.InnerText == name)
                            {
                                xmlDoc.DocumentElement.RemoveChild(node);
                                break;
                            }
                        }
                    }
                    xmlDoc.Save(xmlName);
                }
            }
            catch (Exception ex)
            {

                isTrue = false;
                Comm.Library.Log.LogHelper.WriteLog("异常",ex);
            }
            return isTrue;
        }

        /// <summary>
        /// Appends to CbAccount only and selects the new item; ltb_Account and userInfoList are not
        /// updated.
        /// </summary>
        public void AddUserAccount(string userAccount)
        {
            CbAccount.Items.Add(userAccount);
            int index = CbAccount.Items.IndexOf(userAccount);
            CbAccount.SelectedIndex = index;
        }

        public void OnForgetPwdEvent(object sender, EventArgs e)
        {
            if (ForgetPwdEvent != null)
                ForgetPwdEvent(sender, e);
        }

        public void OnRegisterEvent(object sender, EventArgs e)
        {
            if (RegisterEvent != null)
                RegisterEvent(sender, e);
        }

        /// <summary>
        /// Sets IsLoginSuccess before raising CloseEvent, so handlers that read it see true.
        /// </summary>
        public void OnLoginCompletedEvent(object sender, EventArgs e)
        {
            IsLoginSuccess = true;
            if (CloseEvent != null)
                CloseEvent(sender, e);
        }

        #endregion

        #region 摘自网络
        /// <summary>
        /// For a non-empty exact history match, applies the remembered password with its "enc:"
        /// prefix. Empty text restores the gray placeholder and clears the password. Auto-login is
        /// unchecked on every call, whatever the state.
        /// </summary>
        private void CbAccount_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (!hasDefaultAccountText)
            {
                if (!CbAccount.Text.Trim().Equals(string.Empty))
                {

                    CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                    CbAccount.ForeColor = ColorTranslator.FromHtml("#555555");
                    hasUserAccountText = true;
                    hasDefaultAccountText = false;

                    foreach (UserInfo item in userInfoList)
                    {
                        if (item.LoginAccount == CbAccount.Text.Trim())
                        {
                            if (item.IsRememberPassword != null && item.IsRememberPassword.Equals("true"))
                            {
                                string pwd = "enc:" + item.LoginAccountPassword;
                                TbPassword.Text = pwd;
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
                    CbAccount.ForeColor = ColorTranslator.FromHtml("#999999");
                    CbAccount.Text = defaultAccountText;

                    TbPassword.Text = "";
                }
            }
            CbAutoLogin.Checked = false;
        }

        //按关键词过滤
        private List<UserInfo> FindKeyWord(string str, List<UserInfo> list)
        {
            // Keeps entries whose LoginAccount contains str, in list order. string.IndexOf(string)
            // is culture-sensitive and case-sensitive. Example: "12" keeps "a123" and "12b" but
            // not "1a2".
            List<UserInfo> li = new List<UserInfo>();
            int count = list.Count;
            for (int i = 0; i < count; i++)
            {
                UserInfo u = list[i];
                if (u.LoginAccount.IndexOf(str) == -1) //不包含关键词
                {
                    continue;
                }
                else
                {
                    li.Add(u);
                }
            }
            return li;
        }

        /// <summary>
        /// Any edit clears the password first, so a remembered password never stays with another
        /// account. Text that is empty or contains the placeholder counts as no account.
        /// </summary>
        private void CbAccount_TextChanged(object sender, System.EventArgs e)
        {
            TbPassword.Text = "";
            lblLoginError.Visible = false;
            if (!CbAccount.Text.Trim().Equals(string.Empty) && !CbAccount.Text.Trim().Contains(defaultAccountText))
            {
                CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                CbAccount.ForeColor = ColorTranslator.FromHtml("#555555");
                hasUserAccountText = true;
                hasDefaultAccountText = false;
            }
            else
            {
                CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                CbAccount.ForeColor = ColorTranslator.FromHtml("#999999");
                hasUserAccountText = false;
                hasDefaultAccountText = true;
            }
        }

        /// <summary>
        /// On leaving with no real account, puts the gray placeholder back.
        /// </summary>
        private void CbAccount_Leave(object sender, System.EventArgs e)
        {
            if (!hasUserAccountText)
            {
                hasDefaultAccountText = true;
                CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                CbAccount.ForeColor = ColorTranslator.FromHtml("#999999");
                CbAccount.Text = defaultAccountText;
            }
        }

        /// <summary>
        /// On entry with no real account, clears the placeholder and switches to the darker typing
        /// colour.
        /// </summary>
        private void CbAccount_Enter(object sender, System.EventArgs e)
        {
            if (!hasUserAccountText)
            {
                hasDefaultAccountText = false;
                CbAccount.Text = string.Empty;
                if (!hasDefaultAccountText)
                {
                    if (!CbAccount.Text.Trim().Contains("用户名"))
                    {
                        CbAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                        CbAccount.ForeColor = ColorTranslator.FromHtml("#555555");
                        hasDefaultAccountText = true;
                    }
                }
            }
        }

        #region 下拉列表删除用户

        /// <summary>
        /// 下拉列表画项前的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbAccount_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draws each row. The highlighted row gets a delete mark at its right edge and
            // stores its hit area in rect; other rows are drawn black on white.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;
            sf.LineAlignment = StringAlignment.Center;

            Font font = CbAccount.Font;
            if ((e.State & DrawItemState.Selected) != 0)
            {
                // The area starts 15 pixels from the row's right edge and is moved down by the
                // combo's height, because the rows lie below the edit box while mousePt is in
                // combo coordinates. Example: combo height 26 and row at y 20 give a top of 46.
                rect = new Rectangle(e.Bounds.X + e.Bounds.Width - 15, CbAccount.Height + e.Bounds.Y, e.Bounds.Width+1, e.Bounds.Height+1);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromName("Highlight")), e.Bounds);
                e.Graphics.DrawString("Χ", font, Brushes.White, e.Bounds, sf);
                sf.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(CbAccount.Items[e.Index].ToString(), font, Brushes.White, e.Bounds, sf);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                sf.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(CbAccount.Items[e.Index].ToString(), font, Brushes.Black, e.Bounds, sf);
            }
        }

        /// <summary>
        /// 下拉列表索引值改变的时候，如果是点到删除的X，则删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbAccount_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A selection made by clicking inside the delete mark deletes that account from the
            // history file and from the combo. rect and mousePt are cleared on every call.
            lblLoginError.Visible = false;
            if (rect != Rectangle.Empty && mousePt != Point.Empty && rect.Contains(mousePt))
            {

                string deleteFail = "删除失败！";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "deleteFailed"), ref deleteFail);
                if (DeleteUserInformation(CbAccount.SelectedItem.ToString())) //修改xml
                {
                    CbAccount.Items.RemoveAt(CbAccount.SelectedIndex);//索引值改变事件
                    if (CbAccount.Items.Count > 0)
                    {
                        // The handler is detached while the first item is selected, so this change
                        // does not run the delete check again.
                        CbAccount.SelectedIndexChanged -= new EventHandler(CbAccount_SelectedIndexChanged);
                        CbAccount.SelectedIndex = 0;
                        CbAccount.SelectedIndexChanged += new EventHandler(CbAccount_SelectedIndexChanged);
                    }
                }
                else
                    WELRITEC.FrmMessageBox.FrmMessage.Show(deleteFail);
            }
            rect = Rectangle.Empty;
            mousePt = Point.Empty;
        }

        /// <summary>
        /// 判断鼠标指针是否在控件的范围内
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbAccount_DropDownClosed(object sender, System.EventArgs e)
        {
            // Records where the pointer was when the list closed, in combo coordinates, for the
            // delete test in CbAccount_SelectedIndexChanged.
            mousePt = CbAccount.PointToClient(MousePosition);
        }
        #endregion

        #endregion

        #region 摘自VCL
        private void BtnLogin_Click(object sender, System.EventArgs e)
        {
            btnLogin();
        }

        private void BtnCALogin_Click(object sender, System.EventArgs e)
        {
            btnCALogin();
        }

        /// <summary>
        /// Shared by the password box and CbAccount. Enter starts the login only when CbAccount and
        /// the password box both hold text; Validate then checks txtAccount.
        /// </summary>
        private void TbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!string.IsNullOrEmpty(CbAccount.Text)
                    && !string.IsNullOrEmpty(TbPassword.Text))
                    BtnLogin_Click(this, null);
            }
        }

        /// <summary>
        /// Auto-login implies remembering the password; unchecking auto-login leaves
        /// remember-password as it is.
        /// </summary>
        private void CbAutoLogin_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CbAutoLogin.Checked)
            {
                CbRememberPassword.Checked = true;
            }
        }

        /// <summary>
        /// Hover colours for the forgot-password link: blue while the pointer is over it, dark gray
        /// after it leaves.
        /// </summary>
        private void LlabForgetPassword_MouseEnter(object sender, System.EventArgs e)
        {
            LlabForgetPassword.LinkColor = Color.FromArgb(17, 108, 201);
        }

        private void LlabForgetPassword_MouseLeave(object sender, System.EventArgs e)
        {
            LlabForgetPassword.LinkColor = Color.FromArgb(51, 51, 51);
        }
        /// <summary>
        /// Forwards the click to ForgetPwdEvent with this control as sender.
        /// </summary>
        private void LlabForgetPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnForgetPwdEvent(this, null);
        }
        /// <summary>
        /// Both register link handlers raise RegisterEvent through OnRegisterEvent.
        /// </summary>
        private void LnklblRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnRegisterEvent(this, null);
        }
        private void LnklblCARegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnRegisterEvent(this, null);
        }
        #endregion

        /// <summary>
        /// The two platform combos mirror each other. The echo stops because assigning the same
        /// text leaves the other combo's index unchanged, so its SelectedIndexChanged does not fire
        /// again.
        /// </summary>
        private void cbCAForum_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbForum.Text = cbCAForum.Text;
        }

        private void cbForum_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbCAForum.Text = cbForum.Text;
        }

        /// <summary>
        /// Selects the service by name and saves its URL into the system configuration. It then
        /// calls ReCreateSystemConfigManager, so later SystemConfigManager() calls use a recreated
        /// manager. The platform type is saved the same way when the service defines one, and
        /// _currentPlatformName is updated last.
        /// </summary>
        private void ChangedPlatform(string serverName)
        {
            ServicesConfigManager().SetServiceByName(serverName);
            //更新系统配置
            string serverUrl = ServicesConfigManager().GetSelectedServiceUrl();
            SystemConfigManager().SaveServiceAddress(serverUrl);
            ReCreateSystemConfigManager();

            string platformType = ServicesConfigManager().GetSelectedPlatformType();
            if (!string.IsNullOrEmpty(platformType))
            {
                SystemConfigManager().SetPlatformType(platformType);
                ReCreateSystemConfigManager();
            }

            _currentPlatformName = serverName;
        }

        /// <summary>
        /// Hands the configured driver download URL to Process.Start.
        /// </summary>
        private void lnklblDownLoad_Click(object sender, EventArgs e)
        {
            string url = SystemConfigManager().GetSoftDownloadsUrl();
            Process.Start(url);
        }

        #region 扫码登录

        /// <summary>
        /// 获取二维码信息
        /// </summary>
        private SweepCodeServiceV3.Model.QRCodeInfo _qrCodeInfo;

        /// <summary>
        /// _qrCodeInfo holds the current code; its TId keys both polls, and it is replaced each
        /// time a code is fetched. These two fields hold the threads of the scan-status and
        /// login-info polls, so a new code, an expiry or a tab switch can abort the running poll.
        /// </summary>
        private Thread _getQRCodeScanedThread = null;

        private Thread _getQRCodeLoginInfoThread = null;

        /// <summary>
        /// Service created by the factory and used for fetching codes and polling scan status;
        /// login-info polling goes through MembershipProvider instead.
        /// </summary>
        SweepCodeServiceV3.ISweepCodeServiceV3 _sweepCodeBaseService = SweepCodeServiceFactory.GetSweepCodeServiceV3();
        /// <summary>
        /// 扫码登录所用类型
        /// </summary>
        const string _QRCodeType = "06";

        /// <summary>
        /// Counts the login-info polls that got status "00" since the code was scanned; reset on
        /// each scan and capped at 3 × 60.
        /// </summary>
        int _getLoginInfoCount = 0;

        /// <summary>
        /// Switching to the scan tab fetches a fresh code only when the panel was hidden, so
        /// clicking the active tab again keeps the current code. With three tabs the underline sits
        /// under the scan caption at x 37, 60 pixels wide; otherwise it covers the left half. Both
        /// login panels are hidden before AcceptButton is chosen, and Control.Visible is false for
        /// a child of a hidden panel.
        /// </summary>
        private void pnlScanLoginNavi_Click(object sender, EventArgs e)
        {
            if (!pnlQRCode.Visible)
            {
                btnSX_Click(null, null); 
            }
            lblQRCodeLoginNavi.ForeColor = Color.FromArgb(17, 108, 201);
            lblCALoginNavi.ForeColor = Color.DimGray;
            lblUserNameLoginNavi.ForeColor = Color.DimGray;

            pnlQRCode.Visible = true;
            pnlQRCode.Dock = DockStyle.Fill;
            pnlCALogin.Visible = false;
            pnlLogin.Visible = false;

            if (_isShowCaLogin)
            {
                pnlBlueLine.Location = new Point(37, 47);
                pnlBlueLine.Size = new Size(60, 2);
            }
            else
            {
                pnlBlueLine.Location = new Point(0, 47);
                pnlBlueLine.Size = new Size(this.Width / 2, 2);
            }

            if (BtnLogin.Visible)
                AcceptButton = BtnLogin;
            else if (BtnCALogin.Visible)
                AcceptButton = BtnCALogin;
            else
                AcceptButton = null;

            if (ChangedLoginType != null)
            {
                ChangedLoginType(AcceptButton, null);
            }
        }

        /// <summary>
        /// Shows the password panel and expires the scan code through timerSX_Tick, which also
        /// aborts both polling threads; returning to the scan tab then fetches a new code. With all
        /// three tabs shown, the underline goes under the password caption at x 219, 77 pixels
        /// wide; otherwise it covers the right half.
        /// </summary>
        private void pnlPWDLoginNavi_Click(object sender, EventArgs e)
        {
            lblUserNameLoginNavi.ForeColor = Color.FromArgb(17, 108, 201);
            lblCALoginNavi.ForeColor = Color.DimGray;
            lblQRCodeLoginNavi.ForeColor = Color.DimGray;

            pnlLogin.Visible = true;
            BtnLogin.Focus();
            pnlLogin.Dock = DockStyle.Fill;
            pnlCALogin.Visible = false;
            pnlQRCode.Visible = false;

            if (!_isShowCaLogin || !_isShowQrCodeLogin)
            {
                pnlBlueLine.Location = new Point(this.Width / 2, 47);
                pnlBlueLine.Size = new Size(this.Width / 2, 2);
            }
            else
            {
                pnlBlueLine.Location = new Point(219, 47);
                pnlBlueLine.Size = new Size(77, 2); 
            } 
            timerSX_Tick(null, null);

            if (BtnLogin.Visible)
                AcceptButton = BtnLogin;
            else if (BtnCALogin.Visible)
                AcceptButton = BtnCALogin;
            else
                AcceptButton = null;

            if (ChangedLoginType != null)
            {
                ChangedLoginType(AcceptButton, null);
            }
        }

        /// <summary>
        /// Same pattern for the CA tab. When scan is shown, the underline sits under the CA caption
        /// at x 133, 52 pixels wide. Otherwise it covers the left half, because without scan the CA
        /// caption takes the left half.
        /// </summary>
        private void pnlCALoginNavi_Click(object sender, EventArgs e)
        {
            lblCALoginNavi.ForeColor = Color.FromArgb(17, 108, 201);
            lblUserNameLoginNavi.ForeColor = Color.DimGray;
            lblQRCodeLoginNavi.ForeColor = Color.DimGray;

            pnlCALogin.Visible = true;
            pnlCALogin.Dock = DockStyle.Fill;
            pnlQRCode.Visible = false;
            pnlLogin.Visible = false;


            if (_isShowQrCodeLogin)
            {
                pnlBlueLine.Location = new Point(133, 47);
                pnlBlueLine.Size = new Size(52, 2);
            }
            else
            {
                pnlBlueLine.Location = new Point(0, 47);
                pnlBlueLine.Size = new Size(this.Width / 2, 2); 
            }
            timerSX_Tick(null, null);

            if (BtnLogin.Visible)
                AcceptButton = BtnLogin;
            else if (BtnCALogin.Visible)
                AcceptButton = BtnCALogin;
            else
                AcceptButton = null;

            if (ChangedLoginType != null)
            {
                ChangedLoginType(AcceptButton, null);
            }
        }

        /// <summary>
        /// Hands the configured app introduction URL to Process.Start.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = SystemConfigManager().GetAppIntroduceUrl();
            Process.Start(url);
        }

        /// <summary>
        /// Resets the scan panel to its loading state, stops the expiry timer and fetches a new
        /// code on a background thread. It is called on load, by the refresh button, on switching
        /// to the scan tab, and after a failed or refused scan login.
        /// </summary>
        private void InitializationQRCode()
        {
            picQRCode.Visible = true;
            pnlSX.Visible = false;
            timerSX.Enabled = false;
            picLoading.Visible = true;
            picQRCode.Visible = false;
            pnlNetError1.Visible = false;
            label12.Visible = true;
            label13.Visible = true;
            lblSweepApp.Visible = true;
            picScaned.Visible = false;
            pnlScaned.Visible = false;
            Thread GetLoginQRCodeContentThread = new Thread(GetLoginQRCodeContent);
            GetLoginQRCodeContentThread.IsBackground = true;
            GetLoginQRCodeContentThread.Start();
        }

        /// <summary>
        /// Runs on its own thread, and the result is applied only if the control has a window
        /// handle; otherwise the loading image stays. On success it decodes the Base64 image and
        /// starts the 180000 ms (3-minute) expiry timer and a fresh scan-status poll. On failure it
        /// shows the refresh overlay with the failure text and, for a network error, the error
        /// strip and the hint.
        /// </summary>
        private void GetLoginQRCodeContent()
        {
            string message = "";
            messageInfo = null;
            _qrCodeInfo = _sweepCodeBaseService.GetQRCodeContent("", _QRCodeType, out message, out messageInfo, "", "", "", "", "");

            //有句柄
            if (this.IsHandleCreated)
            {
                Invoke(new MethodInvoker(() =>
                {
                    if (_qrCodeInfo != null)
                    {
                        picLoading.Visible = false;
                        picQRCode.Visible = true;
                        pnlSX.Visible = false;

                        label12.Visible = true;
                        label13.Visible = true;
                        lblSweepApp.Visible = true;

                        //2、将Base64转换成byte[] 
                        byte[] bytes = Convert.FromBase64String(_qrCodeInfo.QRCodeImageBase64Str);

                        //3、将byte[]转换成Stream 
                        using (MemoryStream stream = new MemoryStream(bytes))
                        using (Bitmap source = new Bitmap(stream))
                        {
                            // Copies the decoded bitmap so the image shown no longer depends on
                            // the stream and source bitmap that the using blocks dispose; a GDI+
                            // bitmap built from a stream needs that stream to stay open.
                            Bitmap bitMap = new Bitmap(source);
                            this.picQRCode.Image = bitMap;
                            this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
                        }

                        timerSX.Enabled = true;


                        // Any earlier scan poll is aborted before the new one starts, so it does
                        // not keep polling for the old code.
                        if (_getQRCodeScanedThread != null && _getQRCodeScanedThread.IsAlive)
                            _getQRCodeScanedThread.Abort();

                        Thread getQRCodeScanedThread = new Thread(GetLoginQRCodeIsScaned);
                        getQRCodeScanedThread.IsBackground = true;
                        getQRCodeScanedThread.Start();
                        _getQRCodeScanedThread = getQRCodeScanedThread;
                    }
                    else
                    {
                        pnlSX.Visible = true;
                        picScaned.Visible = false;
                        lblSX.Visible = true;
                        lblSX.Text = "二维码获取失败";

                        label12.Visible = false;
                        label13.Visible = false;
                        lblSweepApp.Visible = false;

                        btnSX.Visible = true;
                        picLoading.Visible = false;
                        if (messageInfo != null && messageInfo.MessageCode == CommonMessage.MessageCodeStatus.ClientNetworkExceptionCode)
                        {
                            pnlNetError1.Visible = true;
                            label12.Visible = false;
                            label13.Visible = false;
                            lblSweepApp.Visible = false;
                            WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                        }
                    }
                }));
            }
        }



        /// <summary>
        /// One poll of the scan status after a 5-second wait; the next step is then decided on the
        /// UI thread. Scanned starts the login-info poll with the counter reset. Cancelled shows
        /// the overlay. A network error expires the code. Anything else starts another poll. With
        /// the 3-minute timer, this polls about every 5 seconds until the code is scanned,
        /// cancelled or expires.
        /// </summary>
        private void GetLoginQRCodeIsScaned()
        {
            // 等待5秒
            Thread.Sleep(5000);
            string message = "";
            SweepCodeServiceV3.Model.IsScanedStatus isScanedStatus = SweepCodeServiceV3.Model.IsScanedStatus.UnScaned;
            messageInfo = null;
            // Clears the network error strip before the request; FormController.ControlInvoke does
            // the marshalling here instead of Invoke.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlNetError1.Visible = false;
                label12.Visible = true;
                label13.Visible = true;
                lblSweepApp.Visible = true;
            }));
            // Reads _qrCodeInfo from this thread; this poll is only started after a code has been
            // fetched.
            isScanedStatus = _sweepCodeBaseService.GetQRCodeIsScaned(_qrCodeInfo.TId, _qrCodeInfo.QRCodeType, out message, out messageInfo);



            if (this.IsHandleCreated)
            {
                Invoke(new MethodInvoker(() =>
                {
                    if (isScanedStatus == SweepCodeServiceV3.Model.IsScanedStatus.IsScaned)//已扫码
                    {

                        picQRCode.Visible = false;
                        picScaned.Visible = true;
                        pnlScaned.Visible = true;
                        pnlSX.Visible = false;

                        picScaned.Visible = false;
                        lblSX.Visible = false;
                        picScaned.Visible = true;
                        // The expiry timer stops once the code is scanned; from here on the
                        // login-info poll is limited by its own counter.
                        timerSX.Enabled = false;
                        btnSX.Visible = false;
                        _getLoginInfoCount = 0;

                        if (_getQRCodeLoginInfoThread != null && _getQRCodeLoginInfoThread.IsAlive)
                            _getQRCodeLoginInfoThread.Abort();

                        Thread getQRCodeLoginThread = new Thread(GetQRCodeLoginInfoV3);
                        getQRCodeLoginThread.IsBackground = true;
                        getQRCodeLoginThread.Start();
                        _getQRCodeLoginInfoThread = getQRCodeLoginThread;
                    }
                    else if (isScanedStatus == SweepCodeServiceV3.Model.IsScanedStatus.CancelScaned)//已取消扫码
                    {

                        picQRCode.Visible = false;
                        pnlSX.Visible = true;
                        picScaned.Visible = false;
                        lblSX.Visible = true;
                        btnSX.Visible = true;
                        string message1 = "已取消扫码";
                        Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGqce"), ref message1);
                        lblSX.Text = message1;
                        pnlSX.Focus();
                        timerSX.Enabled = false;

                        if (_getQRCodeLoginInfoThread != null && _getQRCodeLoginInfoThread.IsAlive)
                            _getQRCodeLoginInfoThread.Abort();
                    }
                    else
                    {
                        if (_getQRCodeScanedThread != null && _getQRCodeScanedThread.IsAlive)
                            _getQRCodeScanedThread.Abort();
                        if (messageInfo != null && messageInfo.MessageCode == CommonMessage.MessageCodeStatus.ClientNetworkExceptionCode)
                        {
                            Invoke(new MethodInvoker(() =>
                            {
                                timerSX_Tick(null, null);
                                pnlNetError1.Visible = true;
                                label12.Visible = false;
                                label13.Visible = false;
                                lblSweepApp.Visible = false;
                                WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                            }));
                        }
                        else
                        {
                            Thread getQRCodeScanedThread = new Thread(GetLoginQRCodeIsScaned);
                            getQRCodeScanedThread.IsBackground = true;
                            getQRCodeScanedThread.Start();
                            _getQRCodeScanedThread = getQRCodeScanedThread;
                        }
                        
                    }                   
                }));
            }
        }

        /// <summary>
        /// Exposes this control to the host through ILogin.
        /// </summary>
        public System.Windows.Forms.Control LoginControl
        {
            get { return this; }
        }

        /// <summary>
        /// OnLoginCompletedEvent sets this to true before CloseEvent is raised.
        /// </summary>
        public bool IsLoginSuccess { get; set; }

        /// <summary>
        /// One login-info poll, 5 seconds after the scan or after the previous poll. Success
        /// completes the login. Status "02" opens an identity check dialog. Any other result
        /// reports the failure and fetches a new code.
        /// </summary>
        private void GetQRCodeLoginInfoV3()
        {

            Thread.Sleep(5000);
            string lInfo = "";
            string loginStatusCode = "";
            messageInfo = null;

            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlNetError1.Visible = false;
                label12.Visible = true;
                label13.Visible = true;
                lblSweepApp.Visible = true;
            }));

            bool isLogin = Membership.MembershipProvider.GetQRCodeLoginInfoV3(_qrCodeInfo.TId, out loginStatusCode, out lInfo, out messageInfo);

            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (isLogin)//登录成功
                    {
                        LogHelper.WriteLog("获取登录信息成功：" + lInfo);

                        // Success order: dialogResult, then CloseEvent through
                        // OnLoginCompletedEvent, then the login mode, the scan-specific CA and PDF
                        // types, and the saved login and scan parameters.
                        dialogResult = DialogResult.Yes;

                        OnLoginCompletedEvent(null, null);

                        MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.Scan;

                        ServicesConfigManager().SetCATypeAndPDFType(_QRCodeCaType, _QRCodePdfType);

                        AuthenticationHelper.SavePasswordLoginParam(MembershipProvider.LoginAccount);

                        AuthenticationHelper.SaveScanCodeParams(MembershipProvider.LoginAccount);
                    }
                    else if (loginStatusCode == "00")//待确认
                    {
                        if (_getQRCodeLoginInfoThread != null && _getQRCodeLoginInfoThread.IsAlive)
                            _getQRCodeLoginInfoThread.Abort();

                        // Status "00" polls again until the counter reaches 180. That makes 181
                        // polls and at least about 905 seconds of waiting before the timeout text
                        // shows.
                        if (_getLoginInfoCount < 3 * 60)
                        {
                            _getLoginInfoCount = _getLoginInfoCount + 1;

                            Thread getQRCodeLoginThread = new Thread(GetQRCodeLoginInfoV3);
                            getQRCodeLoginThread.IsBackground = true;
                            getQRCodeLoginThread.Start();
                            _getQRCodeLoginInfoThread = getQRCodeLoginThread;
                        }
                        else
                        {

                            picQRCode.Visible = false;
                            pnlSX.Visible = true;
                            picScaned.Visible = false;
                            lblSX.Visible = true;
                            btnSX.Visible = true;

                            string message2 = "登录超时";
                            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGlto"), ref message2);
                            lblSX.Text = message2;
                            timerSX.Enabled = false;
                            pnlSX.Focus();
                        }

                    }
                    else if (loginStatusCode == "02")//弹窗身份验证
                    {
                        if (_getQRCodeLoginInfoThread != null && _getQRCodeLoginInfoThread.IsAlive)
                            _getQRCodeLoginInfoThread.Abort();


                        // The top-level window is hidden while the identity dialog is open.
                        // finally shows it again, also on the early return and on exceptions.
                        this.TopLevelControl.Visible = false;
                        try
                        {
                            // The dialog shows the person's name when both the user type and the
                            // person name are set; otherwise it shows the organisation name.
                            string name = MembershipProvider.LoginAccount.OrganizationName;
                            if (!string.IsNullOrEmpty(MembershipProvider.LoginAccount.LoginUserType) && !string.IsNullOrEmpty(MembershipProvider.LoginAccount.PersonName))
                            {
                               name = MembershipProvider.LoginAccount.PersonName;
                            }
                            FrmAccountVerifyIdentityV3 fav = new FrmAccountVerifyIdentityV3(_qrCodeInfo.TId, name);
                            // A refusal shows a message and restarts with a new code; the return
                            // still runs finally.
                            if (fav.ShowDialog(this) != DialogResult.Yes)
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("扫码登录失败，请重新登录");
                                InitializationQRCode();
                                return;
                            }

                            LogHelper.WriteLog("获取登录信息成功：" + lInfo);

                            dialogResult = DialogResult.Yes;

                            OnLoginCompletedEvent(null, null);

                            ServicesConfigManager().SetCATypeAndPDFType(_QRCodeCaType, _QRCodePdfType);

                            MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.Scan;

                            AuthenticationHelper.SavePasswordLoginParam(MembershipProvider.LoginAccount);

                            AuthenticationHelper.SaveScanCodeParams(MembershipProvider.LoginAccount);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "弹出身份验证窗体失败！" + lInfo);
                            Comm.Library.Log.LogHelper.WriteLog("用户-扫码后登录失败", ex);
                        }
                        finally
                        {
                            this.TopLevelControl.Visible = true;
                        }
                    }
                    else//登录失败
                    {
                        // Network errors show the strip and the hint. Otherwise MessageDesc is
                        // shown when present, else lInfo. A new code is fetched either way.
                        LogHelper.WriteLog("获取登录信息失败：" + lInfo);
                        if (messageInfo != null && messageInfo.MessageCode == CommonMessage.MessageCodeStatus.ClientNetworkExceptionCode)
                        {
                            pnlNetError1.Visible = true;
                            label12.Visible = false;
                            label13.Visible = false;
                            lblSweepApp.Visible = false;

                            WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                        }
                        else
                        {
                            if (messageInfo != null && !string.IsNullOrEmpty(messageInfo.MessageDesc))
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.ShowModal(messageInfo.MessageDesc);
                            }
                            else if (!string.IsNullOrEmpty(lInfo))
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.ShowModal(lInfo);
                            }
                        } 

                        InitializationQRCode();
                    }
                }));
            }
        }

        /// <summary>
        /// Applies _qrCodeInfo to the scan panel the same way GetLoginQRCodeContent does but
        /// without marshalling, so it must run on the UI thread.
        /// </summary>
        private void ShowQRCodeContent()
        {
            if (_qrCodeInfo != null)
            {
                picLoading.Visible = false;
                picQRCode.Visible = true;
                pnlSX.Visible = false;

                label12.Visible = true;
                label13.Visible = true;
                lblSweepApp.Visible = true;

                //2、将Base64转换成byte[] 
                byte[] bytes = Convert.FromBase64String(_qrCodeInfo.QRCodeImageBase64Str);

                //3、将byte[]转换成Stream 
                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    Bitmap bitMap = new Bitmap(stream);
                    this.picQRCode.Image = bitMap;
                    this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
                }

                timerSX.Enabled = true;


                if (_getQRCodeScanedThread != null && _getQRCodeScanedThread.IsAlive)
                    _getQRCodeScanedThread.Abort();

                Thread getQRCodeScanedThread = new Thread(GetLoginQRCodeIsScaned);
                getQRCodeScanedThread.IsBackground = true;
                getQRCodeScanedThread.Start();
                _getQRCodeScanedThread = getQRCodeScanedThread;
            }
            else
            {
                pnlSX.Visible = true;
                picScaned.Visible = false;
                lblSX.Visible = true;
                lblSX.Text = "二维码获取失败";

                label12.Visible = false;
                label13.Visible = false;
                lblSweepApp.Visible = false;

                btnSX.Visible = true;
                picLoading.Visible = false;
                if (messageInfo != null && messageInfo.MessageCode == CommonMessage.MessageCodeStatus.ClientNetworkExceptionCode)
                {
                    pnlNetError1.Visible = true;
                    label12.Visible = false;
                    label13.Visible = false;
                    lblSweepApp.Visible = false;
                    WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                }

            }


        }
        /// <summary>
        /// Expires the current code: shows the overlay with the expiry text, stops the timer and
        /// aborts both polling threads. It is also called directly on tab switches and on a network
        /// error during the scan poll.
        /// </summary>
        private void timerSX_Tick(object sender, EventArgs e)
        {
            picQRCode.Visible = false;
            pnlScaned.Visible = false;
            picScaned.Visible = false;
            pnlSX.Visible = true;
            picScaned.Visible = false;
            lblSX.Visible = true;
            btnSX.Visible = true;
            string message2 = "二维码已失效";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGqce"), ref message2);
            lblSX.Text = message2;
            timerSX.Enabled = false;
            pnlSX.Focus();

            if (_getQRCodeLoginInfoThread != null && _getQRCodeLoginInfoThread.IsAlive)
                _getQRCodeLoginInfoThread.Abort();

            if (_getQRCodeScanedThread != null && _getQRCodeScanedThread.IsAlive)
                _getQRCodeScanedThread.Abort();

        }

        /// <summary>
        /// Refresh fetches a brand-new code.
        /// </summary>
        private void btnSX_Click(object sender, EventArgs e)
        {
            InitializationQRCode();
        }

        /// <summary>
        /// One-shot handler: disables itself, shows the timeout overlay and aborts the login-info
        /// poll; the scan-status poll is left alone.
        /// </summary>
        private void timerLoginOvertime_Tick(object sender, EventArgs e)
        {
            timerLoginOvertime.Enabled = false;

            picQRCode.Visible = false;
            pnlSX.Visible = true;
            picScaned.Visible = false;
            lblSX.Visible = true;
            btnSX.Visible = true;
            string message = "登录超时，请重新扫码";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGlto"), ref message);
            lblSX.Text = message;
            timerSX.Enabled = false;

            if (_getQRCodeLoginInfoThread != null && _getQRCodeLoginInfoThread.IsAlive)
                _getQRCodeLoginInfoThread.Abort();
        }

        /// <summary>
        /// Looks for the agreement PDF in the startup resource folder, under a subfolder named by
        /// the platform type; nothing happens when the file is absent.
        /// </summary>
        private void lblAgreement_Click(object sender, EventArgs e)
        {
            string nowAppPath = WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStartupRootResPath();
            nowAppPath = System.IO.Path.Combine(nowAppPath, SystemConfigManager().GetAppSettingsPlatformType());
            string pdfFilepath = System.IO.Path.Combine(nowAppPath, "用户服务协议.pdf");
            if (File.Exists(pdfFilepath))
            {
                Process.Start(pdfFilepath);
            }
        }

        /// <summary>
        /// Opens the hint only when the last recorded call failed with a network error; the three
        /// error strips share this handler.
        /// </summary>
        private void labNetSolution_Click(object sender, EventArgs e)
        {
            if (messageInfo != null&&messageInfo.MessageCode == CommonMessage.MessageCodeStatus.ClientNetworkExceptionCode)
            {
                WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
            }
        }

        /// <summary>
        /// Hands the app introduction URL to Process.Start, like linkLabel1_LinkClicked.
        /// </summary>
        private void lblSweepApp_Click(object sender, EventArgs e)
        {
            string url = SystemConfigManager().GetAppIntroduceUrl();
            Process.Start(url);
        }
        #endregion

        private void CbAccount_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Owner-draws popup rows in the same way as CbAccount_DrawItem. Rows are drawn only while
        /// the list has items, and a row with index -1 is skipped.
        /// </summary>
        private void ltb_Account_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (ltb_Account.Items.Count > 0)
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;

                Font font = ltb_Account.Font;
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    // The delete area is 15 × 21 at the row's right edge, in list box coordinates,
                    // matching mousePt from MouseMove. Example: a row 233 wide at y 40 gives an
                    // area starting at x 218, y 40.
                    rect = new Rectangle(e.Bounds.X + e.Bounds.Width - 15, e.Bounds.Y, 15, 21);
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromName("Highlight")), e.Bounds);
                    e.Graphics.DrawString("Χ", font, Brushes.White, e.Bounds, sf);
                    sf.Alignment = StringAlignment.Near;
                    e.Graphics.DrawString(ltb_Account.Items[e.Index].ToString(), font, Brushes.White, e.Bounds, sf);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    sf.Alignment = StringAlignment.Near;
                    if (e.Index != -1)
                    {
                        e.Graphics.DrawString(ltb_Account.Items[e.Index].ToString(), font, Brushes.Black, e.Bounds, sf);
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Tracks the pointer for the delete test and makes hovering move the selection. Each
        /// selection change also runs ltb_Account_SelectedValueChanged, which unchecks auto-login.
        /// </summary>
        private void ltb_Account_MouseMove(object sender, MouseEventArgs e)
        {
            mousePt = ltb_Account.PointToClient(MousePosition);
            //检测当前鼠标位置是否有有效的项
            ListBox curListBox = sender as ListBox;
            if (curListBox != null)
            {
                if (curListBox.SelectedItem != null)
                {
                    txtAccount.Text = curListBox.SelectedItem.ToString();
                    // The text box takes the previously selected item before the selection moves
                    // to the row under the pointer. Below the last row IndexFromPoint returns -1,
                    // which clears the selection and stops this update until something is selected
                    // again.
                    curListBox.SelectedIndex = curListBox.IndexFromPoint(e.Location);
                }
            }
        }

        /// <summary>
        /// A click on the delete mark asks for confirmation, then removes the account from the
        /// history file and from userInfoList, hides the popup and clears the text box. Any other
        /// click copies the selected account into the text box and closes the popup.
        /// </summary>
        private void ltb_Account_Click(object sender, EventArgs e)
        {
            lblLoginError.Visible = false;
            if (rect != Rectangle.Empty && mousePt != Point.Empty && rect.Contains(mousePt))
            {
                if (MessageBox.Show(this, "是否删除此用户?", "Confirm Message", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    string deleteFail = "删除失败！";
                    Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "deleteFailed"), ref deleteFail);
                    if (DeleteUserInformation(ltb_Account.SelectedItem.ToString())) //修改xml
                    {
                        deleteItem = true;
                        ChangeLtbHeight(ltb_Account.Items.Count);
                        // Only the first matching entry is removed. The list box rows themselves
                        // stay until the list is next refilled from userInfoList.
                        foreach (UserInfo item in userInfoList.Cast<UserInfo>().Where(item => item.LoginAccount == ltb_Account.SelectedItem.ToString()))
                        {
                            userInfoList.Remove(item);
                            break;
                        }

                        pnlltb.Visible = false;

                        txtAccount.Text = "";
                    }
                    else
                        WELRITEC.FrmMessageBox.FrmMessage.Show(deleteFail);
                }

            }
            else
            {
                ListBox curListBox = sender as ListBox;
                txtAccount.Text = curListBox.SelectedItem.ToString();
                deleteItem = false;
                pnlltb.Visible = false;
            }

            rect = Rectangle.Empty;
            mousePt = Point.Empty;

        }

        /// <summary>
        /// Any change clears the password first, so a remembered password never stays with another
        /// account, then refills it for an exact history match. Text that is empty or contains the
        /// placeholder counts as no account and closes the popup.
        /// </summary>
        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            TbPassword.Text = "";
            lblLoginError.Visible = false;
            if (!txtAccount.Text.Trim().Equals(string.Empty) && !txtAccount.Text.Trim().Contains(defaultAccountText))
            {
                if (pnlltb.Visible)
                {
                    // Moves the caret to the end while the popup is open; a selection starting at
                    // the text length selects nothing.
                    txtAccount.Select(txtAccount.Text.Length, 1);
                }

                foreach (UserInfo item in userInfoList.Cast<UserInfo>().Where(item => item.LoginAccount == txtAccount.Text.Trim()))
                {
                    if (item.IsRememberPassword != null && item.IsRememberPassword.Equals("true"))
                    {
                        string pwd = "enc:" + item.LoginAccountPassword;
                        TbPassword.Text = pwd;
                        CbRememberPassword.Checked = true;
                    }
                    else CbRememberPassword.Checked = false;
                }

                txtAccount.Font = new Font(this.Font.Name, 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                txtAccount.ForeColor = ColorTranslator.FromHtml("#555555");
                hasUserAccountText = true;
                hasDefaultAccountText = false;
            }
            else
            {
                pnlltb.Visible = false;
                txtAccount.Font = new Font(this.Font.Name, 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                txtAccount.ForeColor = ColorTranslator.FromHtml("#999999");
                hasUserAccountText = false;
                hasDefaultAccountText = true;
            }
        }

        /// <summary>
        /// Up and Down move the popup selection and copy it into the box; Handled keeps the caret
        /// from moving in the text. Down on the last row is not marked handled.
        /// </summary>
        private void txtAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (pnlltb.Visible)
                {
                    if (ltb_Account.SelectedIndex > 0)
                    {
                        ltb_Account.SelectedIndex--;
                        string value = ltb_Account.SelectedItem.ToString();
                        txtAccount.Text = value;
                        txtAccount.SelectionStart = txtAccount.Text.Trim().Length;
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (pnlltb.Visible)
                {
                    if (ltb_Account.SelectedIndex < ltb_Account.Items.Count - 1)
                    {
                        ltb_Account.SelectedIndex++;
                        string value = ltb_Account.SelectedItem.ToString();
                        txtAccount.Text = value;
                        txtAccount.SelectionStart = txtAccount.Text.Trim().Length;
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter is left to txtAccount_KeyUp, which takes the highlighted row.
                return;
            }
        }

        /// <summary>
        /// Enter takes the highlighted row and closes the popup. Other keys rebuild the popup from
        /// userInfoList with FindKeyWord and resize it, or hide it when nothing matches.
        /// </summary>
        private void txtAccount_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            if (e.KeyCode == Keys.Enter)
            {
                if (ltb_Account.SelectedItem != null)
                {
                    string value = ltb_Account.SelectedItem.ToString();
                    txtAccount.Text = value;
                }
                pnlltb.Visible = false;
            }
            else
            {
                if (e.KeyCode == Keys.Up)
                {
                    // Up and Down return early so the list is not refiltered, which would discard
                    // the selection that KeyDown just moved.
                    return;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    return;
                }
                if (!txtAccount.Text.Trim().Equals(string.Empty) && !txtAccount.Text.Trim().Contains("用户名"))
                {
                    ltb_Account.Items.Clear();
                    List<UserInfo> li = FindKeyWord(txtAccount.Text.Trim(), userInfoList);
                    if (li.Count > 0)
                    {
                        for (int i = 0; i < li.Count; i++)
                        {
                            ltb_Account.Items.Add(li[i].LoginAccount);
                        }
                        ChangeLtbHeight(ltb_Account.Items.Count);
                        pnlltb.Visible = true;

                    }
                    else pnlltb.Visible = false;
                }
            }
        }

        /// <summary>
        /// Mirrors CbAccount_SelectedValueChanged for the popup. An exact match applies its
        /// remembered password, an empty box gets the placeholder back, and auto-login is always
        /// unchecked.
        /// </summary>
        private void ltb_Account_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!hasDefaultAccountText)
            {
                if (!txtAccount.Text.Trim().Equals(string.Empty))
                {

                    txtAccount.Font = new Font(this.Font.Name, 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                    txtAccount.ForeColor = ColorTranslator.FromHtml("#555555");
                    hasUserAccountText = true;
                    hasDefaultAccountText = false;

                    foreach (UserInfo item in userInfoList.Cast<UserInfo>().Where(item => item.LoginAccount == txtAccount.Text.Trim()))
                    {
                        if (item.IsRememberPassword != null && item.IsRememberPassword.Equals("true"))
                        {
                            string pwd = "enc:" + item.LoginAccountPassword;
                            TbPassword.Text = pwd;
                            CbRememberPassword.Checked = true;
                        }
                        else
                            CbRememberPassword.Checked = false;
                    }

                }
                else
                {
                    hasUserAccountText = false;
                    hasDefaultAccountText = true;
                    txtAccount.Font = new Font(this.Font.Name, 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                    txtAccount.ForeColor = ColorTranslator.FromHtml("#999999");
                    txtAccount.Text = defaultAccountText;

                    TbPassword.Text = "";
                }
            }
            CbAutoLogin.Checked = false;
        }

        /// <summary>
        /// Shared by both arrow images; shows or hides the popup. The full history is reloaded only
        /// when the box is empty, so over the placeholder or typed text the popup keeps the rows
        /// from the last filter.
        /// </summary>
        private void picDown2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtAccount.Text))
            {
                ltb_Account.Items.Clear();
                foreach (UserInfo t in userInfoList)
                {
                    ltb_Account.Items.Add(t.LoginAccount);
                }
                ChangeLtbHeight(ltb_Account.Items.Count);
            }
            if (pnlltb.Visible == true)
            {
                pnlltb.Visible = false;
            }
            else
            {
                pnlltb.Visible = true;
            }
        }

        /// <summary>
        /// Clicking the box clears the placeholder so typing starts from empty text.
        /// </summary>
        private void txtAccount_Click(object sender, EventArgs e)
        {
            if (txtAccount.Text.Trim().Contains(defaultAccountText))
            {
                txtAccount.Clear();
            }
        }

        /// <summary>
        /// In the popup, Up, Down and Enter copy the selected account into the text box; Enter also
        /// closes the popup.
        /// </summary>
        private void ltb_Account_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (ltb_Account.SelectedIndex >= 0)
                {
                    string value = ltb_Account.SelectedItem.ToString();
                    txtAccount.Text = value;
                }
                else
                {
                    return;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (ltb_Account.SelectedIndex <= ltb_Account.Items.Count - 1)
                {
                    string value = ltb_Account.SelectedItem.ToString();
                    txtAccount.Text = value;
                }
                else
                {
                    return;
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                string value = ltb_Account.SelectedItem.ToString();
                txtAccount.Text = value;
                pnlltb.Visible = false;
            }
        }

        /// <summary>
        /// Popup height from the row count with 20-pixel rows: 0 rows give 0, up to 6 rows give 20
        /// × n + 6 (4 rows give 86), and more than 6 are capped at 124 pixels.
        /// </summary>
        private void ChangeLtbHeight(int count)
        {
            if (count <= 6)
            {
                if (count == 0)
                {
                    pnlltb.Height = 0;
                }
                else
                {
                    pnlltb.Height = 20 * count + 6;
                }
            }
            else
            {
                pnlltb.Height = 20 * 6 + 4;
            }
        }

        /// <summary>
        /// Focusing the account box hides the popup.
        /// </summary>
        private void txtAccount_Enter(object sender, EventArgs e)
        {
            pnlltb.Visible = false;
        }

        /// <summary>
        /// Sees every left-button press in the application while the filter is registered. When the
        /// popup is open and the press lands outside both the list box and picDown1, the popup is
        /// hidden. picDown1 is excluded so its own click handler can toggle the popup, and picDown2
        /// lies inside picDown1's area. Returns false, so the message is still delivered normally.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == WM_MOUSEDOWN)
            {
                if (ltb_Account != null && pnlltb.Visible)
                {
                    Point p = MousePosition;
                    Point ltbPoint = ltb_Account.PointToScreen(new Point(0, 0));
                    Point btnPoint = picDown1.PointToScreen(new Point(0, 0));
                    // Edges count as inside: a press exactly at the left edge plus Width still
                    // keeps the popup open.
                    if (ltb_Account != null)
                        if ((p.X < ltbPoint.X || p.X > ltbPoint.X + ltb_Account.Width || p.Y < ltbPoint.Y || p.Y > ltbPoint.Y + ltb_Account.Height)
                            && !(p.X >= btnPoint.X && p.X <= btnPoint.X + picDown1.Width && p.Y >= btnPoint.Y && p.Y <= btnPoint.Y + picDown1.Height))
                    {
                        pnlltb.Visible = false;
                    }
                }
            }
            return false;
        }
    }

}
