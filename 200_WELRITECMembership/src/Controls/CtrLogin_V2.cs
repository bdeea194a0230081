/*
 * Hosts three login modes (account and password, CA certificate, and app QR scan) in panels that
 * fill the area under a navigation strip, and shows one at a time. CtrLogin_Load fills the account
 * history, platform list and certificate list from configuration, then picks the first panel from
 * config flags, with QR taking precedence over CA and CA over password. Password and CA logins go
 * through the AsynchLoader: a LoaderObject whose Pool picks AsynchLogin or AsynchCALogin, and a
 * completion handler that reads the returned string. QR login is a chain of threads that fetch the
 * code image, poll its scanned status and then poll for login info, while timerSX expires the
 * code. Every successful path calls OnLoginCompletedEvent, and messageInfo holds the last service
 * result read by the "view solution" labels.
 */
using Comm.Library.Asynchronous;
using Comm.Library.Log;
using CA.Interface.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership.AuthenticationMethod;
using WELRITEC.Membership.Common;
using WELRITEC.Res;
using WELRITEC.ServiceProxy;
using WELRITEC.BaseModel.User;
using WELRITEC.Membership.Controller;
using WELRITEC.Membership.Interface;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.SweepCodeServiceV3.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WELRITEC.FormBase;
using WELRITEC.CommonMessage;
using WELRITEC.JsonHelper;

namespace WELRITEC.Membership.Controls
{
	/// <summary>
	/// 登录控件  
	/// </summary>
	public partial class CtrLogin_V2 : System.Windows.Forms.UserControl,ILogin
	{

		#region Filed：UI字段

		/// <summary>
		/// 是否具有默认的账号名称标示
		/// </summary>
		private bool hasDefaultAccountText = false;
		/// <summary>
		/// 如果为true，则含有用户名；
		/// false则输入框为空
		/// </summary>
		private bool hasUserAccountText = false;
		/// <summary>
		/// Raised by OnForgetPwdEvent when the forgot-password link is clicked; the host decides
		/// what to show.
		/// </summary>
		public event EventHandler ForgetPwdEvent;
		/// <summary>
		/// Raised by OnRegisterEvent from both register link handlers.
		/// </summary>
		public event EventHandler RegisterEvent;
		/// <summary>
		/// Raised by OnLoginCompletedEvent after IsLoginSuccess is set, on every successful login
		/// path.
		/// </summary>
		public event EventHandler CloseEvent;
		public event EventHandler ChangedLoginType;
		#endregion

		#region Filed：数据字段


		/// <summary>
		/// 默认账号的显示名称
		/// </summary>
		private string defaultAccountText = "用户名" ;
		/// <summary>
		/// 用户名
		/// </summary>
		private string userName = "";
		/// <summary>
		/// 用户密码
		/// </summary>
		private string password = "";
		/// <summary>
		/// 下拉项中删除按钮的区域
		/// </summary>
		private Rectangle rect = default(Rectangle);
		/// <summary>
		/// 下拉框关闭时的鼠标位置
		/// </summary>
		private Point mousePt = Point.Empty;
		/// <summary>
		/// 空账户
		/// </summary>
		private UserInfo emptyAccount = new UserInfo();
		/// <summary>
		/// 异步线程调用类
		/// </summary>
		private Comm.Library.Asynchronous.AsynchLoader _asynchLoader = null;
		/// <summary>
		/// 异步线程调用Id 
		/// </summary>
		private int asynchId = 0;
		/// <summary>
		/// 历史登录账户集合
		/// </summary>
		public List<UserInfo> userInfoList = new List<UserInfo>();
		/// <summary>
		/// 窗口关闭的状态，用于描述用户是否自动窗口退出系统
		/// </summary>
		public DialogResult dialogResult = DialogResult.Yes;
		/// <summary>
		/// 当前的桌面平台平台
		/// </summary>
		public string _currentPlatformName = "";

		/// <summary>
		/// Overwritten from configuration in CtrLogin_Load; the navigation click handlers read them
		/// to place the blue underline.
		/// </summary>
		private bool _isShowCaLogin = false;
		private bool _isShowQrCodeLogin = false;
		private bool _isShowAccountLogin = true;
		/// <summary>
		/// Read once when the control is built. _caType is both the CA type ID passed to the CA
		/// configuration and the caType value sent with a CA login.
		/// </summary>
		private string _caType = SettingConfig.SystemConfigManager().GetPlatformCaType();
		/// <summary>
		/// Saved together with _caType after a password or CA login, and only when both are
		/// non-empty.
		/// </summary>
		private string _pdfType = SettingConfig.SystemConfigManager().GetPlatformPDFType();
		/// <summary>
		/// The QR pair is saved after a scan login without the non-empty check used for the CA
		/// pair.
		/// </summary>
		private string _QRCodeCaType = SettingConfig.SystemConfigManager().GetQRCodeCaType();
		private string _QRCodePdfType = SettingConfig.SystemConfigManager().GetQRCodePDFType();
		/// <summary>
		/// Passed unchanged as the code type when a new QR code is requested.
		/// </summary>
		private string _QRCodeType = "06";
		/// <summary>
		/// Formatted into the scan prompt shown under the QR image.
		/// </summary>
		private string AppName = SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName();

		/// <summary>
		/// Created by InitialezeCaList. It stays null if that method never ran or found no CA type,
		/// and btnCALogin then does nothing.
		/// </summary>
		private CA.Helper.CAHelper _caHelper = null;


		/// <summary>
		/// The certificates from the last listing. IsSave compares new listings with it so the
		/// certificate combo is rebuilt only when the set of IDs changes.
		/// </summary>
		private List<CertInfo> _certInfoList = null;
		/// <summary>
		/// Reset to null and then filled as an out value by each service call, on both worker
		/// threads and the UI thread. labNetSolution_Click reads whatever value is there at the
		/// time.
		/// </summary>
		private MessageInfo messageInfo = null;
		/// <summary>
		/// Holds the current code's TId and type, which both pollers use. InitializationQRCode
		/// replaces it each time a new code is fetched.
		/// </summary>
		private QRCodeInfo _qrCodeInfo = null;

		/// <summary>
		/// References to the running poller threads, so that a refresh, an expiry or a new poll can
		/// abort the previous one before starting another.
		/// </summary>
		private Thread _getQRCodeScanedThread = null;
		private Thread _getQRCodeLoginInfoThread = null;
		private ISweepCodeServiceV3 _sweepCodeBaseService = SweepCodeServiceFactory.GetSweepCodeServiceV3();
		/// <summary>
		/// Counts the login-info polls for the current code. InitializationQRCode resets it, and
		/// GetQRCodeLoginInfoV3 stops after 180 retries.
		/// </summary>
		private int _getLoginInfoCount = 0;

		/// <summary>
		/// Backing field for IsLoginSuccess. OnLoginCompletedEvent sets it to true.
		/// </summary>
		private bool isLoginSuccess = false;
		#endregion

		#region 构造函数


		/// <summary>
		/// 构造函数 
		/// </summary>
		public CtrLogin_V2()
		{
			// Must run first: the statements below use designer-created controls such as
			// LlabForgetPassword.
			InitializeComponent();

			// The placeholder text comes from the language resources, with a built-in fallback.
			// CbAccount_TextChanged treats any text that contains it as "no account entered".
			this.defaultAccountText = Consts.GetLangHelperInstance().GetValueByKey("FrmLoginToRENTENO_UserName", "用户名");
			// The designer already hides the link; disabling it also blocks clicks if it is made
			// visible later.
			this.LlabForgetPassword.Enabled = false;


			// Enables double-buffered painting that the control draws itself, which cuts flicker
			// when panels are shown and hidden.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// The loader's work event is routed to AsynchLoadData and its completed event to
			// AsynchLoadDataComplete. Both switch on LoaderObject.Pool, so one loader serves both
			// password and CA login.
			this._asynchLoader = new AsynchLoader();
			this._asynchLoader.InvokeParameterizedMethod += new AsynchLoader.ParameterizedThreadHandler(AsynchLoadData);
			this._asynchLoader.InvokeParameterizedMethodCompleted += new AsynchLoader.ParameterizedThreadHandler(this.AsynchLoadDataComplete);
			// Gives the loader this control as its parent control.
			this._asynchLoader.ParentControl = this;

			emptyAccount.LoginAccount = "";
			emptyAccount.LoginAccountPassword = "";

		}

		#endregion

		#region 事件  

		/// <summary>
		/// 忘记密码的事件消息派送
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnForgetPwdEvent(object sender, EventArgs e)
		{
			// With no subscriber the event is dropped and nothing else happens.
			if (ForgetPwdEvent != null)
				ForgetPwdEvent(sender, e);
		}

		/// <summary>
		/// 注册账户的事件消息派送
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnRegisterEvent(object sender, EventArgs e)
		{
			if (RegisterEvent != null)
				RegisterEvent(sender, e);
		}

		/// <summary>
		/// 登录成功的事件消息派送
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnLoginCompletedEvent(object sender, EventArgs e)
		{
			// The flag is set before CloseEvent is raised, so handlers that check IsLoginSuccess
			// already see true.
			this.IsLoginSuccess = true;
			if (CloseEvent != null)
				CloseEvent(sender, e);
		}
		#endregion

		#region ILogin 成员

		/// <summary>
		/// ILogin hosts get the control itself so they can embed it.
		/// </summary>
		public System.Windows.Forms.Control LoginControl
		{
			get { return this; }
		}

		public bool IsLoginSuccess
		{
			get
			{
				return this.isLoginSuccess;
			}
			set
			{
				this.isLoginSuccess = value;
			}

		}
		#endregion

		#region 私有方法: UI界面操作

		/// <summary>
		/// 初始化本身界面  主要是加载界面的资源（图片、颜色、字体）
		/// </summary>
		private void InitializeUIResContext()
		{

			// Starts in placeholder state. Validate refuses to log in while hasUserAccountText is
			// false.
			this.hasUserAccountText = false;
			this.hasDefaultAccountText = true;		

			CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
			CbAccount.ForeColor = ColorTranslator.FromHtml("#999999");
			// Setting the placeholder fires CbAccount_TextChanged. Because the text contains
			// defaultAccountText, that handler keeps the two flags in placeholder state and leaves
			// the text grey.
			CbAccount.Text = defaultAccountText;

			string hintStr = "";
			// Replaces the refresh button caption only when the resource lookup succeeds and
			// returns non-empty text; otherwise the designer caption stays.
			if (LangRes.Instance().GetKeyRes(this.btnSX.Name, out hintStr))
				if (!string.IsNullOrEmpty(hintStr))
					this.btnSX.Text = hintStr;

			// The logo goes on both login buttons only when the image exists and the config flag
			// is on. Text is right-aligned to leave room for the image.
			Image basicImage = ImageRes.GetMainLogo24Res();
			if (basicImage != null && WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsCEBPubService())
			{
				BtnLogin.Image = basicImage;
				BtnLogin.TextAlign = ContentAlignment.MiddleRight;
				BtnCALogin.Image = basicImage;
				BtnCALogin.TextAlign = ContentAlignment.MiddleRight;

			}

			// Both login buttons take the shared active colour, which overrides the designer
			// colour.
			this.BtnCALogin.BackColor = Res.GlobalColors.NaviActiveBackColor;
			this.BtnLogin.BackColor = Res.GlobalColors.NaviActiveBackColor;

		}

		/// <summary>
		/// 初始化账户: 登录成功后，最新的账户作为首选账户
		/// </summary>
		private void InitializeAccount()
		{
			// Any exception here is shown as a stack trace in a message box and logged; the combo
			// is left as it was when the exception occurred.
			try
			{
				this.PbLoggining.Visible = false;
				this.PbCALoggining.Visible = false;
                List<UserInfo> userList = null;

				UserInfo lastestUser = null;

				userList = Membership.MembershipProvider.GetHistoryLoginUserList();
				// Assigned before the empty check, so userInfoList always mirrors what the
				// provider returned, even an empty result.
				this.userInfoList = userList;
				// With no history, the combo keeps its designer items and the placeholder text.
				if (userList == null || userList.Count == 0) return;

				// Items are added in the same order as userList, so an index in userList is also
				// the combo index used below.
				this.CbAccount.Items.Clear();
				foreach (UserInfo user in userList)
				{
					this.CbAccount.Items.Add(user.LoginAccount);
					// The flag must equal "true" exactly (case-sensitive). If several users carry
					// it, the last one in the list wins.
					if (user.IsLastLoginAccount != null && user.IsLastLoginAccount.Equals("true"))
						lastestUser = user;
				}

				this.CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
				this.CbAccount.ForeColor = ColorTranslator.FromHtml("#333333");
				// The combo shows a real account only when a last-login user was found; otherwise
				// the placeholder flags stay.
				hasUserAccountText = lastestUser != null;
				hasDefaultAccountText = lastestUser == null;
				if (lastestUser == null) return;

				int backValue = userList.IndexOf(lastestUser);
				// Selecting fires TextChanged, which clears the password box, and
				// SelectedValueChanged, which unchecks auto-login. That is why the password and
				// check boxes are set after this line.
				this.CbAccount.SelectedIndex = backValue;
				if (lastestUser.IsAutoLogin != null && lastestUser.IsAutoLogin.Equals("true"))
				{
					// The box receives the stored password with an "enc:" prefix rather than typed
					// text. btnLogin passes it unchanged to the provider's Login call.
					string encryptedPwdStr = "enc:" + lastestUser.LoginAccountPassword;
					this.TbPassword.Text = encryptedPwdStr;
					// Auto-login checks remember-password too; CbAutoLogin_CheckedChanged would
					// also force it.
					this.CbAutoLogin.Checked = true;
					this.CbRememberPassword.Checked = true;
				}
				else
				{
					if (lastestUser.IsRememberPassword != null && lastestUser.IsRememberPassword.Equals("true"))
					{
						string encryptedPwdStr = "enc:" + lastestUser.LoginAccountPassword;
						this.TbPassword.Text = encryptedPwdStr;
						this.CbRememberPassword.Checked = true;
					}
					else
					{
						// Neither option was stored for this user, so both boxes are cleared; the
						// password box stays empty.
						this.CbAutoLogin.Checked = false;
						this.CbRememberPassword.Checked = false;

					}

				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.StackTrace);
				LogHelper.WriteLog("异常", ex);
			}

		}

		/// <summary>
		/// 初始化服务地址单元
		/// </summary>
		private void InitialezeServicesList()
		{
            List<String> serviceNameList = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetServiceNameList();
			// With no configured services both platform combos keep their designer state and
			// _currentPlatformName is not set.
			if (serviceNameList == null || serviceNameList.Count == 0) return;
			string selectedService = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceName();
			this.cbForum.Items.Clear();
			this.cbCAForum.Items.Clear();
			// When the config value is exactly "true", only the currently selected service is
			// offered. Any other value lists every configured name.
			string isLoadSelectService = SettingConfig.SystemConfigManager().GetAppSettingsIsLoadSelectService();
			if (isLoadSelectService != "true")
			{
				foreach (string serviceName in serviceNameList)
				{
					this.cbForum.Items.Add(serviceName);
					this.cbCAForum.Items.Add(serviceName);
				}
			}
			else
			{
				this.cbForum.Items.Add(selectedService);
				this.cbCAForum.Items.Add(selectedService);
			}
			// Both combos are drop-down lists, so setting Text selects the item with that name.
			// The selected service is shown in both.
			this.cbForum.Text = selectedService;
			this.cbCAForum.Text = selectedService;
			// Recorded so the login completion handlers can tell whether the user switched
			// platforms and needs ChangedPlatform.
			this._currentPlatformName = cbCAForum.Text;
		}

		/// <summary>
		/// CA下拉框初始化
		/// </summary>
		public void InitialezeCaList()
		{
			string caId = _caType;
			// An unknown CA type ID leaves _caHelper and the certificate combo untouched.
			CA.Helper.Model.CATypeInfo caTypeInfo = CA.Helper.CAConfig.CAConfigManager().GetCATypeByID(caId);
			if (caTypeInfo != null)
			{
				_caHelper = new CA.Helper.CAHelper(caTypeInfo);
				// If the device object fails to initialise, the helper is kept but the combo is
				// not filled. btnCALogin will still run with this helper.
				if (!_caHelper.CAComObjInitSuccess)
				{
					return;
				}
				// Devices that can list certificates fill the combo with certificate names.
				// Devices that cannot list them show one entry with the CA type name.
				if (_caHelper.CanListCert())	//可列出证书
				{
					List<CertInfo> caLists = _caHelper.GetCertInfoList();
					// An unchanged certificate set skips the rebuild. Two empty lists count as the
					// same, so for that case the "insert CA" placeholder is re-added and the
					// method returns.
					if (IsSave(this._certInfoList, caLists))
					{
						if (caLists == null || caLists.Count == 0)
						{
							this.cbCAType.Items.Clear();
							this.cbCAType.Items.Add(Consts.GetLangHelperInstance().GetValueByKey("CtrLoginGALVOBEX_loginInsertCa", "请插入CA"));
							this.cbCAType.SelectedIndex = 0;
						}
						return;
					}
					// New or changed set: from here the combo is rebuilt from _certInfoList.
					this._certInfoList = caLists;
					if (_certInfoList == null || _certInfoList.Count == 0)
					{
						// With no certificates the CA login button is disabled and greyed, and the
						// combo shows only the "insert CA" prompt.
						this.BtnCALogin.Enabled = false;
						this.BtnCALogin.BackColor = Color.DarkGray;
						this.cbCAType.Items.Clear();
						this.cbCAType.Items.Add(Consts.GetLangHelperInstance().GetValueByKey("CtrLoginGALVOBEX_loginInsertCa", "请插入CA"));
						this.cbCAType.SelectedIndex = 0;
					}
					else
					{
						// The previously selected name is kept so a re-listing can restore the
						// user's choice.
						string oldSelectedCertName = "";
						if (this.cbCAType.SelectedItem != null)
						{
							oldSelectedCertName = this.cbCAType.SelectedItem.ToString();
						}
						this.cbCAType.Items.Clear();
						this.BtnCALogin.Enabled = true;
						this.BtnCALogin.BackColor = Res.GlobalColors.NaviActiveBackColor;
						foreach (CertInfo certInfo in _certInfoList)
						{
							this.cbCAType.Items.Add(certInfo.CertName);
						}
						// The old choice is restored only if a certificate with the same name is
						// still listed; otherwise the first certificate is selected.
						if (!string.IsNullOrEmpty(oldSelectedCertName))
						{
							bool isHas = false;
							foreach (CertInfo certInfo in _certInfoList)
							{
								if (certInfo.CertName == oldSelectedCertName)
								{
									this.cbCAType.SelectedItem = oldSelectedCertName;
									isHas = true;
									break;
								}
							}
							if (!isHas)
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
					// Non-listing device: _certInfoList is cleared, so btnCALogin takes its
					// single-certificate branch.
					this.cbCAType.Items.Clear();
					this.cbCAType.Items.Add(caTypeInfo.Name);
					this.cbCAType.SelectedIndex = 0;
					this._certInfoList = null;
				}
			}
		}

		/// <summary>
		/// 设置登录类型界面
		/// </summary>
		/// <param name="isCALogin"></param>
		public void SetLoginUI(bool isCALogin)
		{
			// Switches only between the password and CA panels; it does not touch the QR panel or
			// the navigation labels.
			if (!isCALogin)	//账号登录
			{
				this.pnlLogin.Visible = true;
				this.pnlLogin.Dock = DockStyle.Fill;
                this.pnlCALogin.Visible = false;
			}
			else //Ca 登录
			{
				this.pnlLogin.Visible = false;
                this.pnlCALogin.Visible = true;
                this.pnlCALogin.Dock = DockStyle.Fill;
			}
		}

		/// <summary>
		/// 两个定长列表是否相同
		/// </summary>
		/// <param name="list1"></param>
		/// <param name="list2"></param>
		/// <returns></returns>
		private bool IsSave(List<CertInfo> list1, List<CertInfo> list2)
		{
			// True only when both lists are non-null, have the same count and every CertID of
			// list1 appears somewhere in list2. Two nulls give false. For example, [A,A] against
			// [A,B] gives true, because both A entries are found and the counts match.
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
				for (int i = 0; i < list1.Count; i++)
				{
					bool isHas = false;
					for (int j = 0; j < list2.Count; j++)
					{
						if (list1[i].CertID == list2[j].CertID)
						{
							isHas = true;
						}
					}
					if (!isHas)
						return false;
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Shows the progress strip while a password login runs. Clearing it always makes the error
		/// label visible, even if its text is still empty.
		/// </summary>
		private void SetLoginingStatus(bool isLogining)
		{
			if (isLogining)
			{
				this.PbLoggining.Visible = true;
				lblLoginError.Visible = false;
			}
			else
			{
				this.PbLoggining.Visible = false;
				lblLoginError.Visible = true;
			}
		}

		/// <summary>
		/// Marshals through Invoke, so CALogin can call it from its worker thread. Invoke from the
		/// UI thread runs the delegate directly.
		/// </summary>
		private void SetCALoginingStatus(bool isLogining)
		{
			MethodInvoker method = new MethodInvoker(
                () => 
                    { 
                        if (isLogining)
				        {
					        this.PbCALoggining.Visible = true;
					        lblCALoginError.Visible = false;
				        }
				        else
				        {
					        this.PbCALoggining.Visible = false;
					        lblCALoginError.Visible = true;
				        }
                    }
                );
			this.Invoke(method);
		}
		#endregion

		#region  私有方法 : 操作方法

		/// <summary>
		/// 当前账号登录
		/// </summary>
		public void CurrAccountLogin()
		{
			// Public entry for the host to start a password login with whatever the form currently
			// holds.
			this.btnLogin();
		}

		private void btnLogin()
		{

			// The trimmed values are copied into fields because AsynchLogin reads userName and
			// password, not the boxes.
			if (!Validate())return;
			userName = CbAccount.Text.Trim();
			password = TbPassword.Text.Trim();

			this.StartAsynchLogin();
		}

		/// <summary>
		/// 验证数据
		/// </summary>
		/// <returns></returns>
		private bool Validate()
		{
			// The placeholder never counts as an account: hasUserAccountText is false whenever the
			// placeholder text is shown.
			if (!hasUserAccountText || string.IsNullOrEmpty(CbAccount.Text.Trim()))
			{
				lblLoginError.Visible = true;
				String txt = "请输入帐号后再登录";
				// The lookup overwrites txt only when the language key exists; otherwise the
				// built-in message stays.
				Consts.GetLangHelperInstance().GetValueByKey("CtrLoginGALVOBEX_loginErrorUser", ref txt);
				lblLoginError.Text = txt;
				return false;
			}

			// The password check is on the raw text and focuses the password box so the user can
			// type at once.
			if (string.IsNullOrEmpty(TbPassword.Text))
			{
				lblLoginError.Visible = true;
				String txt = "请输入密码后再登录";
				Consts.GetLangHelperInstance().GetValueByKey("CtrLoginGALVOBEX_loginErrorPwd", ref txt);
				lblLoginError.Text = txt;
				TbPassword.Focus();
				return false;
			}

			return true;
		}

		private void btnCALogin()
		{
			// Without a helper (CA list never initialised or CA type unknown) the click does
			// nothing.
			if (_caHelper == null) return;
			// Single-certificate devices need a key present, a readable certificate ID and an
			// unexpired certificate. Each failure returns without starting the login.
			if (!_caHelper.CanListCert())	//不可列出证书（仅含一张证书）
			{
				if (!CAValidate(_caHelper)) return;
				if (!_caHelper.GetCertID()) return;
				//判断证书是否过期
				if (_caHelper.CheckCertExpire() == -1)
				{
					return;
				}
			}
			else
			{
				CertInfo certInfo = null;
				if (_certInfoList != null && _certInfoList.Count > 0)
				{
					foreach (CertInfo cert in _certInfoList)
					{
						// The certificate is matched by display name, and the first one with that
						// name is used.
						if (cert.CertName == this.cbCAType.SelectedItem.ToString())
						{
							certInfo = cert;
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
				// The chosen certificate is made current before the worker thread reads its ID,
				// organisation and signature.
				_caHelper.SetCurrentCertByID(certInfo.CertID);

			}

			// Progress is shown first. The background thread does not keep the process alive if
			// the window closes.
			SetCALoginingStatus(true);
			Thread thread = new Thread(new ThreadStart(CALogin));
			thread.IsBackground = true;
			thread.Start();


		}

		/// <summary>
		/// Runs on the worker thread. Every read or change of controls is wrapped in Invoke.
		/// </summary>
		private void CALogin()
		{
			string faultCode = "";
			string Platform = "";
			MethodInvoker method2 = new MethodInvoker(
	() =>
	{
		Platform = cbCAForum.Text.Trim();
	}
);
			this.Invoke(method2);
			// The endpoint is the platform's service URL with the configured user class name
			// appended.
			string service = ServicesConfig.ServicesConfigManager().GetServiceUrlByServerName(Platform) + SettingConfig.SystemConfigManager().GetUserClassName();
			messageInfo = null;
			MethodInvoker method3 = new MethodInvoker(
				() =>
				{
					pnlNetError2.Visible = false;
				}
				);
			  this.Invoke(method3);
			// The server supplies a random challenge that the certificate signs below. An empty
			// result stops the login.
			string caLoginRandomNum = Membership.MembershipProvider.GetCaLoginRandomNum(service, out faultCode, out messageInfo);
			if (string.IsNullOrEmpty(caLoginRandomNum))
			{
				MethodInvoker method4 = new MethodInvoker(
				() =>
				{
					// A network error shows the inline error bar and the modal hint. Any other
					// failure writes a message to the CA error label and logs it.
					if (messageInfo != null && messageInfo.MessageCode == MessageCodeStatus.NetError)
					{
                        MethodInvoker method5 = new MethodInvoker(
                        () =>
                        {
                            pnlNetError2.Visible = true;
                            WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                        }
                        );
                        this.Invoke(method5);
					}
					else
					{
						lblCALoginError.Visible = true;
						lblCALoginError.Text = "CA登录签名随机数获取失败";
						LogHelper.WriteLog("CA登录签名随机数获取失败");
					}
					// Hides the progress strip and reveals the error label.
					SetCALoginingStatus(false);
				}
				);
				this.Invoke(method4);
				return;
			}
			else
			{
				try
				{
					string caSerialNumber = "";
					string caType = "";
					string caSignedValue = "";
					string orgId = "";
					string supplierId = "";
					string exchangeCert = "";
					//获取当前证书序列号
					caSerialNumber = _caHelper.GetCurrentCertID();
					//获取设备类型
					caType = _caType;
					//获取当前企业ID
					orgId = _caHelper.GetOrgID();
					//获取当前企业统一社会信用代码
					supplierId = _caHelper.GetSupplierID();
					//导出签名证书
					exchangeCert = _caHelper.ExportSignPubCert();
					// Expiry is checked again just before signing, because the user may have
					// picked a certificate from the list.
					if (_caHelper.CheckCertExpire() == -1)
					{
						MethodInvoker method6 = new MethodInvoker(
							() =>
							{
								lblCALoginError.Visible = true;
								lblCALoginError.Text = "证书过期";
								SetCALoginingStatus(false);
							}
							);
						this.Invoke(method6);
						return;
					}
					//签名数据
					caSignedValue = _caHelper.SignData(caLoginRandomNum);
					if (string.IsNullOrEmpty(caSignedValue))
					{
						MethodInvoker method7 = new MethodInvoker(
							() =>
							{
								lblCALoginError.Visible = true;
								lblCALoginError.Text = "签名失败";
								SetCALoginingStatus(false);
							}
							);
						this.Invoke(method7);
						return;
					}
					// The collected values go through the loader as one comma-joined tag; see
					// StartAsynchCALogin.
					this.StartAsynchCALogin(caSerialNumber, caType, caSignedValue, orgId, supplierId, exchangeCert, caLoginRandomNum);
				}
				catch (Exception ex)
				{
					// Any exception from the certificate helper ends the login: progress is
					// hidden, and the message is shown and logged.
					MethodInvoker method = new MethodInvoker(
		()=>
		{
			SetCALoginingStatus(false);
			lblCALoginError.Visible = true;
			lblCALoginError.Text = ex.Message;
			Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
		}
		);
	this.Invoke(method);
				}
			}
		}

		/// <summary>
		/// CA插入校验
		/// </summary>
		/// <returns></returns>
		private bool CAValidate(CA.Helper.CAHelper caHelper)
		{
			// Only checks that a key is present and sets the localized message; the caller decides
			// whether to continue.
			if (!caHelper.hasCAKey())
			{
				lblCALoginError.Visible = true;
				string msg = "请插入CA后再登录";
				Consts.GetLangHelperInstance().GetValueByKey("CtrLoginGALVOBEX_LoginErrorCa", ref msg);
				this.lblCALoginError.Text = msg;
				return false;
			}
			return true;
		}

		#endregion

		#region 私有方法:账户操作

		/// <summary>
		/// 删除用户记录
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private bool DeleteUserInformation(string name)
		{
			// Returns false when the user list file is missing or any exception occurs; true
			// otherwise, even if no entry matched.
			bool isDelete = true;

			try
{ 
	// The file is the configured user-list XML in the work folder.
	string workPath = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath();
	string filePath = workPath + System.IO.Path.DirectorySeparatorChar + WELRITEC.Res.xmlRes.ProjectXmlInfo.UserListXml;
	if (!System.IO.File.Exists(filePath)) isDelete = false;
	else
	{
		System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
		// External entities are not resolved while loading the user list.
		xmlDocument.XmlResolver = null;
		xmlDocument.Load(filePath);

		System.Xml.XmlNodeList xmlUserList = xmlDocument.DocumentElement.ChildNodes;
		foreach (System.Xml.XmlNode xmlUserNode in xmlUserList)
		{
			System.Xml.XmlNodeList xmlUserChilds = xmlUserNode.ChildNodes;
			foreach (System.Xml.XmlNode xmlUserChildNode in xmlUserChilds)
			{
				// A user node is removed when any of its child elements is named userCode and has
				// text equal to the account name.
				if (xmlUserChildNode.Name == "userCode" && xmlUserChildNode.InnerText == name)
				{
	                xmlDocument.DocumentElement.RemoveChild(xmlUserNode);
					break;
				}
			}

		}
		// The document is written back whether or not a node was removed.
		xmlDocument.Save(filePath);
	}
}
			catch (Exception ex)
{
	isDelete = false;
	LogHelper.WriteLog("异常", ex);
}
			return isDelete;

		}

		/// <summary>
		/// 请求：添加用户账户
		/// </summary>
		/// <param name="userAccount"></param>
		public void AddUserAccount(string userAccount)
		{
			// No duplicate check. If the account already exists, IndexOf finds the first copy, so
			// the earlier entry is selected.
			this.CbAccount.Items.Add(userAccount);
			int index = this.CbAccount.Items.IndexOf(userAccount);
			this.CbAccount.SelectedIndex = index;
		}

		#endregion

		#region ——事件部分——

		/// <summary>
		/// 账户值改变时事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CbAccount_SelectedValueChanged(object sender, EventArgs e)
		{
			// Skipped while the placeholder is shown, so picking or typing the placeholder never
			// loads a password.
			if (!hasDefaultAccountText)
			{
				if (!this.CbAccount.Text.Trim().Equals(string.Empty))
				{
					CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
					CbAccount.ForeColor = ColorTranslator.FromHtml("#555555");
					hasUserAccountText = true;
					hasDefaultAccountText = false;
					// Every history entry with the same account is checked. A remembered password
					// is loaded with the "enc:" prefix; otherwise only the checkbox is cleared.
					foreach (UserInfo user in userInfoList)
					{
						if (user.LoginAccount == CbAccount.Text.Trim())
						{
							if (user.IsRememberPassword != null && user.IsRememberPassword.Equals("true"))
							{
								string encryptedPwdStr = "enc:" + user.LoginAccountPassword;
								this.TbPassword.Text = encryptedPwdStr;
								this.CbRememberPassword.Checked = true;
							}
							else
								this.CbRememberPassword.Checked = false;
						}
					}
                    
				}
				else
				{
					// An empty selection puts the box back in placeholder state and clears the
					// password.
					hasUserAccountText = false;
					hasDefaultAccountText = true;
					CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
					CbAccount.ForeColor = ColorTranslator.FromHtml("#999999");
					CbAccount.Text = defaultAccountText;
					this.TbPassword.Text = "";
				}
			}
			// Runs on every value change, so auto-login is only kept when code sets it after the
			// selection, as InitializeAccount does.
			this.CbAutoLogin.Checked = false;
		}

		private void CbAccount_TextChanged(object sender, EventArgs e)
		{
			// Any text change clears the password, including changes made by code when an item is
			// selected. Callers that load a password must do so afterwards.
			this.TbPassword.Text = "";
			lblLoginError.Visible = false;
			// Empty text, or text containing the placeholder, counts as the placeholder. Both flags are
			// cleared and the text turns grey.
			if (!CbAccount.Text.Trim().Equals(string.Empty) && !CbAccount.Text.Trim().Contains(defaultAccountText))
			{
				CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
				CbAccount.ForeColor = ColorTranslator.FromHtml("#555555");
				hasUserAccountText = true;
				hasDefaultAccountText = false;
			}
			else
			{
				CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
				CbAccount.ForeColor = ColorTranslator.FromHtml("#999999");
				hasUserAccountText = false;
				hasDefaultAccountText = true;
			}
		}

		/// <summary>
		/// Leaving an empty box puts the grey placeholder back and marks the box as holding the
		/// default text.
		/// </summary>
		private void CbAccount_Leave(object sender, EventArgs e)
		{
			if (!hasUserAccountText)
			{
				hasDefaultAccountText = true;
				this.CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
				this.CbAccount.ForeColor = ColorTranslator.FromHtml("#999999");
				this.CbAccount.Text = this.defaultAccountText;
			}
		}

		/// <summary>
		/// On focus, a box that shows no real account is cleared so the user can type.
		/// </summary>
		private void CbAccount_Enter(object sender, EventArgs e)
		{
			if (!hasUserAccountText)
			{
				hasDefaultAccountText = false;
				// If the text was the placeholder, this assignment raises TextChanged, which sets
				// hasDefaultAccountText back to true. The block below then runs only when the box
				// was already empty.
				CbAccount.Text = string.Empty;
				if (!hasDefaultAccountText)
				{
					if (!CbAccount.Text.Trim().Contains("用户名"))
					{
						CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
						CbAccount.ForeColor = ColorTranslator.FromHtml("#555555");
						hasDefaultAccountText = true;
					}
				}
			}
		}

		/// <summary>
		/// Owner-draws each drop-down entry. The highlighted entry gets a cross at its right end,
		/// and rect records where that cross sits so a selection can be read as a delete request.
		/// </summary>
		private void CbAccount_DrawItem(object sender, DrawItemEventArgs e)
		{
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Far;
			format.LineAlignment = StringAlignment.Center;
			Font font = CbAccount.Font;
			if ((e.State & DrawItemState.Selected) != 0)
			{
				//删除点位置
				rect = new Rectangle(e.Bounds.X + e.Bounds.Width - 15, CbAccount.Height + e.Bounds.Y, e.Bounds.Width + 1, e.Bounds.Height + 1);
				//当鼠标移过删除按钮的时候的字体颜色
				e.Graphics.FillRectangle(new SolidBrush(Color.FromName("Highlight")), e.Bounds);
				// The cross is drawn right-aligned in white on the highlight colour; the format
				// then switches to left alignment for the account name.
				e.Graphics.DrawString("Χ", font, Brushes.White, e.Bounds, format);
				format.Alignment = StringAlignment.Near;
				e.Graphics.DrawString(CbAccount.Items[e.Index].ToString(), font, Brushes.White, e.Bounds, format);
			}
			else
			{
				// Entries that are not highlighted get a plain white background and black text
				// with no cross.
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);
				format.Alignment = StringAlignment.Near;
				e.Graphics.DrawString(CbAccount.Items[e.Index].ToString(), font, Brushes.Black, e.Bounds, format);
			}
		}

		/// <summary>
		/// 账户选择改变时事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CbAccount_SelectedIndexChanged(object sender, EventArgs e)
		{
			lblLoginError.Visible = false;
			// A selection made while the mouse was released inside the cross area means "delete
			// this account" instead of "choose it".
			if (rect != Rectangle.Empty && mousePt != Point.Empty && rect.Contains(mousePt))
			{
				String txt = "删除失败！";
				Consts.GetLangHelperInstance().GetValueByKey("CtrLoginGALVOBEX_deleteFailed", ref txt);
				// The entry is removed from the combo only when the XML record was deleted;
				// otherwise a localized failure message is shown.
				if (DeleteUserInformation(CbAccount.SelectedItem.ToString()))
				{
					CbAccount.Items.RemoveAt(CbAccount.SelectedIndex);
					if (CbAccount.Items.Count > 0)
					{
						// The handler is detached while index 0 is selected. Otherwise it would
						// run again with rect and mousePt still set and could delete the next
						// entry too.
						this.CbAccount.SelectedIndexChanged -= new System.EventHandler(this.CbAccount_SelectedIndexChanged);
						this.CbAccount.SelectedIndex = 0;
						this.CbAccount.SelectedIndexChanged += new System.EventHandler(this.CbAccount_SelectedIndexChanged);
					}
				}
                else
					WELRITEC.FrmMessageBox.FrmMessage.Show(txt);
			}
			// Both hit-test values are cleared so later keyboard or code selections are never
			// treated as deletes.
			rect = Rectangle.Empty;
			mousePt = System.Drawing.Point.Empty;
		}

		private void CbAccount_DropDownClosed(object sender, EventArgs e)
		{
			// The release point is stored in combo client coordinates, the same space as rect, for
			// the SelectedIndexChanged handler that follows.
			mousePt = CbAccount.PointToClient(Control.MousePosition);
		}

		private void BtnLogin_Click(object sender, EventArgs e)
		{
			btnLogin();
		}

		private void BtnCALogin_Click(object sender, EventArgs e)
		{
			btnCALogin();
		}

		/// <summary>
		/// 响应键盘事件,密码输入框回车直接登陆
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TbPassword_KeyDown(object sender, KeyEventArgs e)
		{
			// Wired to both the account and the password box. Enter starts a login only when both
			// hold text; the placeholder counts as text, so Validate catches it.
			if (e.KeyCode == Keys.Enter)
			{
				if (!string.IsNullOrEmpty(CbAccount.Text) && !string.IsNullOrEmpty(TbPassword.Text))
					BtnLogin_Click(this, null);
			}
		}

		private void CbAutoLogin_CheckedChanged(object sender, EventArgs e)
		{
			// Checking auto-login forces remember-password on; unchecking it leaves
			// remember-password alone.
			if (CbAutoLogin.Checked)
			{
				CbRememberPassword.Checked = true;
			}
		}

		/// <summary>
		/// 响应鼠标响应时
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LlabForgetPassword_MouseEnter(object sender, EventArgs e)
		{
			// Hover colour matches the active navigation blue; leaving the link restores a dark
			// grey.
			LlabForgetPassword.LinkColor = Color.FromArgb(17, 108, 201);
		}

		private void LlabForgetPassword_MouseLeave(object sender, EventArgs e)
		{
			LlabForgetPassword.LinkColor = Color.FromArgb(51, 51, 51);
		}

		/// <summary>
		/// 响应忘记按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LlabForgetPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Only forwards to subscribers; the control itself opens nothing.
			OnForgetPwdEvent(this, null);
		}

		/// <summary>
		/// 注册
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LnklblRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Password and CA register links both raise the same RegisterEvent.
			OnRegisterEvent(this, null);
		}

		/// <summary>
		/// CA注册
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LnklblCARegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OnRegisterEvent(this, null);
		}

		/// <summary>
		/// 平台选择改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbForum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps both platform combos on the same name. The copy back finds the item already
			// selected, so no further change event fires and the two handlers do not loop.
			cbCAForum.Text = cbForum.Text;
		}

		/// <summary>
		/// 切换登录平台
		/// </summary>
		/// <param name="serverName"></param>
		private void ChangedPlatform(string serverName)
		{
			// Persists the chosen service and its URL, then rebuilds the config manager so later
			// reads see the new values.
			ServicesConfig.ServicesConfigManager().SetServiceByName(serverName);
			string serverURL = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
			SettingConfig.SystemConfigManager().SaveServiceAddress(serverURL);
			SettingConfig.ReCreateSystemConfigManager();
			// The platform type is written only when the selected service defines one, followed by
			// a second rebuild.
			string platformType = ServicesConfig.ServicesConfigManager().GetSelectedPlatformType();
			if (!string.IsNullOrEmpty(platformType))
			{
				SettingConfig.SystemConfigManager().SetPlatformType(platformType);
				SettingConfig.ReCreateSystemConfigManager();
			}
			// Updated last, so the next login compares against the platform just applied.
			_currentPlatformName = serverName;
		}

		/// <summary>
		/// CA选择改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbCAForum_SelectedIndexChanged(object sender, EventArgs e)
		{
			cbForum.Text = cbCAForum.Text;
		}

		private void lnklblDownLoad_Click(object sender, EventArgs e)
		{
			// Opens the configured driver download address with the shell's default handler.
			string downloadUrl = SettingConfig.SystemConfigManager().GetSoftDownloadsUrl();
			Process.Start(downloadUrl);
		}

		#endregion

		private void CtrLogin_Load(object sender, EventArgs e)
		{
			// The order matters: the placeholder is set before the history can replace it, and the
			// platform list must exist before the CA list and QR flow read the combo text.
			InitializeUIResContext();
			InitializeAccount();
			InitialezeServicesList();
			//校验是否显示CA登录 QQCode登录
			this._isShowCaLogin = SettingConfig.SystemConfigManager().GetAppSettingsShowCALogin();
			this._isShowQrCodeLogin = SettingConfig.SystemConfigManager().GetAppSettingsShowQRCodeLogin();
			string lblUserNameLoginNaviText = "用户名登录";
			// Each navigation caption comes from a language key such as
			// "FrmLoginToRENTENO_lblAccountNavi". The built-in text stays when the key is missing.
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "lblAccountNavi"), ref lblUserNameLoginNaviText);
			lblUserNameLoginNavi.Text = lblUserNameLoginNaviText;

			string lblCALoginNaviText = "CA登录";
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "lblCANavi"), ref lblCALoginNaviText);
			lblCALoginNavi.Text = lblCALoginNaviText;

			string lblQRCodeLoginNaviText = "扫码登录";
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "lblQRCodeNavi"), ref lblQRCodeLoginNaviText);
			lblQRCodeLoginNavi.Text = lblQRCodeLoginNaviText;

			string lblOpeningQRCodeTipText = "还未开通App扫码服务？现在就";
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "lblOpeningQRCodeTip"), ref lblOpeningQRCodeTipText);
			lblOpeningQRCodeTip.Text = lblOpeningQRCodeTipText;

			string lblOpeningQRCodeText = "立即开通";
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "lblOpeningQRCode"), ref lblOpeningQRCodeText);
			lblOpeningQRCode.Text = lblOpeningQRCodeText;

			// With CA enabled, the certificate list is built and the CA panel is shown first.
			if (this._isShowCaLogin)
			{
				InitialezeCaList();
				if (this.CbAccount.Text.Length > 0) CbAccount.Select();
				else this.CbAccount.Focus();
				//其他隐藏
				this.pnlQRCode.Visible = false;
				this.pnlLogin.Visible = false;
				this.pnlCALogin.Visible = true;
				this.pnlCALogin.Dock = DockStyle.Fill;
                // Single-certificate devices hide the certificate combo, show explanatory text
                // that includes the button caption, and move the platform panel into the combo's
                // place.
                if (this._caHelper != null && !this._caHelper.CanListCert())
                {
                    string lblCANormalText = "您可以使用CA证书登录本系统，请插入CA Key，点击“{0}”进入";
                    Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}","CtrLoginGALVOBEX","MSGuca"), ref lblCANormalText);
                    lblCANormalText = string.Format(lblCANormalText, this.BtnCALogin.Text);
                    this.lblCANormal.Text = lblCANormalText;
                    this.lblCANormal.Visible = true;
                    this.pnlCAPlatform.Location = this.PnlCAAccountBackground.Location;
                    this.PnlCAAccountBackground.Visible=false;
                }
                // Without QR login there are two tabs of half the width each. With Width 330 the
                // CA tab covers 0 to 165, the account tab starts at 165, and the blue line sits
                // under the CA tab.
                if (!this._isShowQrCodeLogin){
                    this.lblCALoginNavi.Size = new System.Drawing.Size(this.Width/2,this.lblCALoginNavi.Height);
                    this.lblCALoginNavi.Location = new System.Drawing.Point(1,this.lblCALoginNavi.Location.Y);

                    this.pnlBlueLine.Location = new System.Drawing.Point(0, this.pnlBlueLine.Location.Y);
                    this.pnlBlueLine.Size = new System.Drawing.Size(this.Width/2, this.pnlBlueLine.Height);
                    this.lblUserNameLoginNavi.Size = new System.Drawing.Size(this.Width / 2, this.lblUserNameLoginNavi.Height);
                    this.lblUserNameLoginNavi.Location = new System.Drawing.Point(this.Width / 2, this.lblUserNameLoginNavi.Location.Y);
                }
			}
            else
            {
                // With CA disabled and no QR login, the whole navigation strip is hidden and only
                // the password panel remains.
                this.pnlCALogin.Visible = false;
                this.lblCALoginNavi.Visible = false;
                if (!_isShowQrCodeLogin)
                {
                    this.panelTop.Visible = false;
                    this.pnlLogin.Dock = DockStyle.Fill;
                    this.pnlLogin.Visible = true;
                }
                else {
                    // QR and password only: the QR tab takes the left half and the account tab the
                    // right half, with the underline under the QR tab.
                    this.lblQRCodeLoginNavi.Size = new System.Drawing.Size(this.Width/2, this.lblQRCodeLoginNavi.Height);
                    this.lblQRCodeLoginNavi.Location = new System.Drawing.Point(1,this.lblQRCodeLoginNavi.Location.Y);

                    this.pnlBlueLine.Location = new System.Drawing.Point(0, this.pnlBlueLine.Location.Y);
                    this.pnlBlueLine.Size = new System.Drawing.Size(this.Width / 2, this.pnlBlueLine.Height);
                    this.lblUserNameLoginNavi.Size = new System.Drawing.Size(this.Width / 2, this.lblUserNameLoginNavi.Height);
                    this.lblUserNameLoginNavi.Location = new System.Drawing.Point(this.Width / 2, this.lblUserNameLoginNavi.Location.Y);
                }
            }
			// QR login overrides the choices above: its panel is shown over the others and
			// fetching a code starts at once.
			if (_isShowQrCodeLogin)
			{
				this.pnlQRCode.Visible = true;
				this.pnlQRCode.Dock = DockStyle.Fill;
				this.pnlLogin.Visible = false;
				this.pnlCALogin.Visible = false;
				InitializationQRCode();
			}
			else
			{
				this.pnlQRCode.Visible = false;
				this.lblQRCodeLoginNavi.Visible = false;
			}

		}

		/// <summary>
		/// 加载数据线程状态入口
		/// </summary>
		/// <param name="loaderObject"></param>
		private void AsynchLoadData(ref LoaderObject loaderObject)
		{
			// Work handler for the loader. The password login uses the AutoLogin pool, and the
			// handler's string result is stored in Data for the completion handler.
			switch (loaderObject.Pool)
			{
				case LoaderPool.AutoLogin:
					loaderObject.Data = this.AsynchLogin();
					break;
				case LoaderPool.CALogin:
					// The CA tag is split on commas into exactly seven values in the order
					// StartAsynchCALogin joined them.
					string[] tagStr = loaderObject.Tag.ToString().Split(',');
					loaderObject.Data = this.AsynchCALogin(tagStr[0], tagStr[1], tagStr[2], tagStr[3], tagStr[4], tagStr[5], tagStr[6]);
					break;
			}

		}

		/// <summary>
		/// 加载数据线程完成时间
		/// </summary>
		/// <param name="loaderObject"></param>
		private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
		{
			// Completion handler for the loader; it routes by the same Pool value set when the job
			// was started.
			switch (loaderObject.Pool)
			{

				case LoaderPool.AutoLogin:
					this.AsynchLoginComplete(ref loaderObject);
					break;
				case LoaderPool.CALogin:
					this.AsynchCALoginComplete(ref loaderObject);
					break;
			}
		}

		/// <summary>
		/// 停止线程
		/// </summary>
		public void StopThread()
		{
			// Only the job whose ID was stored last is aborted. Each new login start replaces
			// asynchId.
			_asynchLoader.AbortThread(asynchId);
		}

		/// <summary>
		/// 启动异步账号登录
		/// </summary>
		public void StartAsynchLogin()
		{
			// The returned ID is kept for StopThread. Progress is shown after the job is queued.
			LoaderObject loaderObject = new LoaderObject();
			loaderObject.Pool = LoaderPool.AutoLogin;
			asynchId = _asynchLoader.Start(loaderObject);
			SetLoginingStatus(true);
		}

		/// <summary>
		/// 登录验证
		/// </summary>
		/// <returns></returns>
		public string AsynchLogin()
		{
            bool isAutoLogin = false;
            bool isRemember = false;

            // The remember and auto-login flags are passed to the provider together with the
            // credentials.
            if (this.CbRememberPassword.Checked)
            {
                isRemember = true;
            }
            if (this.CbAutoLogin.Checked)
            {
                isAutoLogin = true;
            }

            string mesage = "";
            string Platform = "";
            // The platform combo is read through Invoke; the CA combo is used because the two
            // platform combos are kept in sync.
            MethodInvoker method2 = new MethodInvoker(
    () =>
    {
        Platform = cbCAForum.Text.Trim();
    }
);
            this.Invoke(method2);
            string service = ServicesConfig.ServicesConfigManager().GetServiceUrlByServerName(Platform) + SettingConfig.SystemConfigManager().GetUserClassName();
            // The result is a string: the localized success or failure text, a colon and the
            // server message. The completion handler checks only whether the success text appears
            // in it.
            string loginSuccessfully = "登录成功";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginSuccessfully"), ref loginSuccessfully);
            string loginFailure = "登录失败";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginFailure"), ref loginFailure);
            messageInfo = null;
            MethodInvoker method3 = new MethodInvoker(
        () =>
        {
            pnlNetError3.Visible = false;
        }
        );
            this.Invoke(method3);
            // Unused credential parameters are passed as empty strings.
            if (Membership.MembershipProvider.Login(service, userName, password, "", "", isRemember, isAutoLogin, "", "", ref mesage, out messageInfo))
            {
                return loginSuccessfully + "：" + mesage;
            }
            else
            {
                // A network failure shows the inline error bar and the modal hint, and also
                // returns the failure string.
                if (messageInfo != null && messageInfo.MessageCode == MessageCodeStatus.NetError)
                {
                    MethodInvoker method4 = new MethodInvoker(
                        () =>
                        {
                            pnlNetError3.Visible = true;
                            WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                        }
                        );
                    this.Invoke(method4);
                }
                // The failure text prefers the message description from messageInfo and falls back
                // to the message returned by the provider.
                return loginFailure + "：" + (messageInfo != null ? messageInfo.MessageDesc : mesage);
            }
        }

		/// <summary>
		/// 自动登录事件触发
		/// </summary>
		/// <param name="loaderObject"></param>
		public void AsynchLoginComplete(ref LoaderObject loaderObject)
		{
			// Progress is cleared first, which also makes the error label visible for the failure
			// branch.
			SetLoginingStatus(false);
			string flag = (string)(loaderObject.Data);
			string loginSuccessfully = "登录成功";
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginSuccessfully"), ref loginSuccessfully);
			if (flag.Contains(loginSuccessfully))
			{

				// A password login marks the account type as "Supplier" before the host is told.
				Membership.MembershipProvider.LoginAccount.LoginAccountType = "Supplier";
                dialogResult = DialogResult.Yes;
				// If the user picked a different platform from the one loaded, the language
				// resources are recreated and the new platform is saved.
				if (cbForum.Text.Trim() != _currentPlatformName)
				{
					LangRes.NewCreateInstance();
                    this.ChangedPlatform(this.cbForum.Text.Trim());
				}
                // The host's CloseEvent runs before the login mode is set and the parameters are
                // saved, so handlers see the account without UserLoginMode set to Password.
                this.OnLoginCompletedEvent(null, null);
				Membership.MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.Password;
				AuthenticationHelper.SavePasswordLoginParam(Membership.MembershipProvider.LoginAccount);
				// CA and PDF types are saved only when both configured values are non-empty.
				if (!string.IsNullOrEmpty(this._caType) && !string.IsNullOrEmpty(this._pdfType))
				{
					ServicesConfig.ServicesConfigManager().SetCATypeAndPDFType(_caType,_pdfType);
				}

			}
			else
			{
				// On failure the whole result string, including the localized failure prefix, goes
				// to the error label.
				string msg = string.Format("{0}", flag);
				lblLoginError.Visible = true;
				lblLoginError.Text = msg;
			}
		}


		private void ConsistTokenValid(Object state)
		{
            // Marks the token valid through the token controller; the unused object parameter fits
            // a callback signature.
            TokenController.Instance.SetTokenValid();
		}

        /// <summary>
        /// 启动异步CA登录
        /// </summary>
		public void StartAsynchCALogin(string caSerialNumber, string caType, string caSignedValue, string orgId, string supplierId, string exchangeCert, string randomNum)
		{
			LoaderObject loaderObject = new LoaderObject();
			loaderObject.Pool = LoaderPool.CALogin;
			// The seven values travel as one comma-joined string. None of them may contain a
			// comma, or the split in AsynchLoadData would assign them to the wrong parameters.
			loaderObject.Tag = caSerialNumber + "," + caType + "," + caSignedValue + "," + orgId + "," + supplierId + "," + exchangeCert + "," + randomNum;
			asynchId = _asynchLoader.Start(loaderObject);
			// Progress is set through Invoke, so this also works from CALogin's worker thread.
			SetCALoginingStatus(true);
		}

		/// <summary>
		/// CA登录验证
		/// </summary>
		/// <returns></returns>
		public string AsynchCALogin(string caSerialNumber, string caType, string caSignedValue, string orgId, string supplierId, string exchangeCert, string randomNum)
		{
            String mesage = "";
            string Platform = "";
            MethodInvoker method2 = new MethodInvoker(
    () =>
    {
        Platform = cbCAForum.Text.Trim();
    }
);
            this.Invoke(method2);
            // Same endpoint as the password login: the platform's service URL plus the configured
            // user class name.
            string service = ServicesConfig.ServicesConfigManager().GetServiceUrlByServerName(Platform) + SettingConfig.SystemConfigManager().GetUserClassName();
            string loginSuccessfully = "登录成功";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginSuccessfully"), ref loginSuccessfully);
            string loginFailure = "登录失败";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginFailure"), ref loginFailure);
            messageInfo = null;
            MethodInvoker method3 = new MethodInvoker(
        () =>
        {
            pnlNetError2.Visible = false;
        }
        );
            this.Invoke(method3);
            // The server checks the signed challenge together with the certificate details and the
            // original random number.
            if (Membership.MembershipProvider.CALogin(service, caSerialNumber, caType, caSignedValue, orgId, supplierId, exchangeCert, randomNum, ref mesage, out messageInfo))
            {
                return loginSuccessfully + "：" + mesage;
            }
            else
            {
                if (messageInfo != null && messageInfo.MessageCode == MessageCodeStatus.NetError)
                {
                    MethodInvoker method4 = new MethodInvoker(
                        () =>
                        {
                            pnlNetError2.Visible = true;
                            WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                        }
                        );
                    this.Invoke(method4);
                }
                // Unlike the password path, the failure text always uses the provider's message
                // rather than the description in messageInfo.
                return loginFailure + "：" + mesage;
            }
		}

		/// <summary>
		/// CA登录事件触发
		/// </summary>
		/// <param name="loaderObject"></param>
		public void AsynchCALoginComplete(ref LoaderObject loaderObject)
		{
			// Mirrors the password completion, but sets no account type and records the CA login
			// mode.
			SetCALoginingStatus(false);
			string flag = (string)(loaderObject.Data);
			string loginSuccessfully = "登录成功";
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "loginSuccessfully"), ref loginSuccessfully);
			if (flag.Contains(loginSuccessfully))
			{
                dialogResult = DialogResult.Yes;
                if (cbCAForum.Text.Trim() != _currentPlatformName)
                {
                    LangRes.NewCreateInstance();
                    this.ChangedPlatform(this.cbCAForum.Text.Trim());
                }
				this.OnLoginCompletedEvent(null, null);
				Membership.MembershipProvider.LoginAccount.UserLoginMode =  UserLoginMode.Ca;
				// CA logins are saved through the same helper as password logins.
				AuthenticationHelper.SavePasswordLoginParam(Membership.MembershipProvider.LoginAccount);
				if (!string.IsNullOrEmpty(this._caType) && !string.IsNullOrEmpty(this._pdfType))
				{
					ServicesConfig.ServicesConfigManager().SetCATypeAndPDFType(_caType,_pdfType);
				}
			}
			else
			{
				string msg = string.Format("{0}", flag);
				lblCALoginError.Visible = true;
				lblCALoginError.Text = msg;
			}
		}

		private void pnlScanLoginNavi_Click(object sender, EventArgs e)
		{
			// A new code is fetched only when the QR panel was hidden, so clicking the active tab
			// does not restart polling.
			if (!this.pnlQRCode.Visible)
			{
				btnSX_Click(null, null);
			}
			this.lblQRCodeLoginNavi.ForeColor = Color.FromArgb(17, 108, 201);
			this.lblCALoginNavi.ForeColor = Color.DimGray;
			this.lblUserNameLoginNavi.ForeColor = Color.DimGray;
			this.pnlQRCode.Visible = true;
			this.pnlQRCode.Dock = DockStyle.Fill;
			this.pnlCALogin.Visible = false;
			this.pnlLogin.Visible = false;
			// With the CA tab present the underline returns to its designer spot under the left
			// tab; otherwise it covers the left half.
			if (this._isShowCaLogin)
			{
				this.pnlBlueLine.Location = new Point(37, 47);
				this.pnlBlueLine.Size = new Size(60, 2);
			}
			else
			{
				this.pnlBlueLine.Location = new Point(0, 47);
				this.pnlBlueLine.Size = new Size(this.Width/2, 2);
			}
		}

		private void pnlPWDLoginNavi_Click(object sender, EventArgs e)
		{
			this.lblUserNameLoginNavi.ForeColor = Color.FromArgb(17, 108, 201);
			this.lblCALoginNavi.ForeColor = Color.DimGray;
			this.lblQRCodeLoginNavi.ForeColor = Color.DimGray;
            this.pnlLogin.Visible = true;
			this.pnlLogin.Dock = DockStyle.Fill;
            this.pnlCALogin.Visible = false;
			this.pnlQRCode.Visible = false;
            // When only two tabs exist, the account tab is the right half; with all three it has a
            // fixed spot.
            if (!this._isShowCaLogin || !this._isShowQrCodeLogin)
            {
                this.pnlBlueLine.Location = new Point(this.Width / 2, 47);
                this.pnlBlueLine.Size = new Size(this.Width / 2, 2);
            }
            else
            {
                this.pnlBlueLine.Location = new Point(219, 47);
                this.pnlBlueLine.Size = new Size(77, 2);
            }
			// Leaving the QR tab expires the code and aborts both pollers; coming back through the
			// scan tab fetches a fresh code.
			timerSX_Tick(null, null);
		}

		private void pnlCALoginNavi_Click(object sender, EventArgs e)
		{
			this.lblCALoginNavi.ForeColor = Color.FromArgb(17, 108, 201);
			this.lblUserNameLoginNavi.ForeColor = Color.DimGray;
			this.lblQRCodeLoginNavi.ForeColor = Color.DimGray;
			this.pnlCALogin.Visible = true;
			this.pnlCALogin.Dock = DockStyle.Fill;
			this.pnlQRCode.Visible = false;
			this.pnlLogin.Visible = false;
			// With three tabs the underline sits under the middle CA tab; otherwise it covers the
			// left half.
			if (this._isShowQrCodeLogin)
			{
				this.pnlBlueLine.Location = new Point(133, 47);
				this.pnlBlueLine.Size = new Size(52, 2);
			}
			else
			{
				this.pnlBlueLine.Location = new Point(0, 47);
				this.pnlBlueLine.Size = new Size(this.Width/2, 2);
			}
			timerSX_Tick(null, null);
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the configured page that explains app scan login.
			string scanIntroduceUrl = SettingConfig.SystemConfigManager().GetAppIntroduceUrl();
			Process.Start(scanIntroduceUrl);
		}

		#region QrCode

		/// <summary>
		/// Resets the QR panel to its loading state, stops the expiry timer and the login-poll
		/// counter, then fetches a new code on a separate thread.
		/// </summary>
		private void InitializationQRCode()
		{
			this.picQRCode.Visible = true;
			this.lblLoading.Visible = true;
			// The prompt template takes the configured app name in quotes; the language key may
			// replace the template.
			string put = "请使用\"{0}\"扫码登录";
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGput"), ref put);
			put = string.Format(put, this.AppName);
			this.lblLoading.Text = put;
			this.pnlSX.Visible = false;
			this.timerSX.Enabled = false;
			this.pnlNetError1.Visible = false;
			this.picLoading.Visible = true;
			this._getLoginInfoCount = 0;
			Thread thread = new Thread(GetLoginQRCodeContent);
            thread.Start();
		}

        private void GetLoginQRCodeContent()
        {
            string fault = "";
            messageInfo = null;
            // Requests a code of type _QRCodeType with all optional arguments empty. A null result
            // means failure.
            this._qrCodeInfo = _sweepCodeBaseService.GetQRCodeContent("", _QRCodeType, out fault, out messageInfo, "", "", "", "", "");
            // Results are dropped once the control has no window handle, since Invoke needs one.
            if (this.IsHandleCreated)
            {
                MethodInvoker method = new MethodInvoker(
                    () =>
                    {
                        if (this._qrCodeInfo != null)
                        {
                            this.picLoading.Visible = false;
                            this.pnlSX.Visible = false;
                            // The image comes as Base64. It is copied into a new Bitmap because a
                            // Bitmap made from a stream needs that stream for its lifetime, and
                            // this one is disposed right away.
                            byte[] byteList = Convert.FromBase64String(_qrCodeInfo.QRCodeImageBase64Str);
                            using (MemoryStream ms = new MemoryStream(byteList))
                            {
                                Bitmap img;
                                using (Bitmap src = new Bitmap(ms))
                                    img = new Bitmap(src);
                                this.picQRCode.Image = img;
                                this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
                            }
                            // The expiry timer (180000 ms, three minutes) starts only once a code
                            // is actually shown.
                            this.timerSX.Enabled = true;
                            // Any earlier scan poller is aborted so only one polling chain runs
                            // for the current code.
                            if (_getQRCodeScanedThread != null && _getQRCodeScanedThread.IsAlive)
                                _getQRCodeScanedThread.Abort();
                            Thread thread = new Thread(GetLoginQRCodeIsScaned);
                            thread.IsBackground = true;
                            thread.Start();
                            _getQRCodeScanedThread = thread;
                        }
                        else
                        {
                            // Fetch failure shows the refresh panel with a failure message, the
                            // inline network bar and the modal hint.
                            picLoading.Visible = false;
                            this.pnlSX.Visible = true;
                            this.picScaned.Visible = false;
                            this.lblSX.Visible = true;
                            this.lblSX.Text = "二维码获取失败";
                            this.btnSX.Visible = true;
                            this.pnlNetError1.Visible = true;
                            WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                        }
                    }
                    );
                this.Invoke(method);
            }
        }

        private void GetLoginQRCodeIsScaned()
        {
            // Each poll waits five seconds first, so a new code is checked about every five
            // seconds until it is scanned, cancelled or expired.
            Thread.Sleep(5000);
            string faultCode = "";
            messageInfo = null;
            MethodInvoker method = new MethodInvoker(
                () =>
                {
                    pnlNetError1.Visible = false;
                }
                );
            if (this.IsHandleCreated)
                this.Invoke(method);
            // The scanned status is read for the current code's TId and type.
            IsScanedStatus isScanedStatus = _sweepCodeBaseService.GetQRCodeIsScaned(_qrCodeInfo.TId, this._qrCodeInfo.QRCodeType, out faultCode, out messageInfo);
            if (this.IsHandleCreated)
            {
                MethodInvoker method1 = new MethodInvoker(
                        () =>
                        {
                            // Once scanned, the code is covered by a tick, the expiry timer stops,
                            // and polling for login info begins.
                            if (isScanedStatus == IsScanedStatus.IsScaned)
                            {
                                this.picQRCode.Visible = false;
                                this.lblLoading.Visible = false;
                                this.pnlSX.Visible = true;
                                this.picScaned.Visible = false;
                                this.lblSX.Visible = false;
                                this.picScaned.Visible = true;
                                this.timerSX.Enabled = false;
                                this.btnSX.Visible = false;

                                if (this._getQRCodeLoginInfoThread != null && this._getQRCodeLoginInfoThread.IsAlive)
                                    this._getQRCodeLoginInfoThread.Abort();

                                Thread thread = new Thread(GetQRCodeLoginInfoV3);
                                thread.IsBackground = true;
                                thread.Start();
                                _getQRCodeLoginInfoThread = thread;
                            }
                            else if (isScanedStatus == IsScanedStatus.CancelScaned)
                            {
                                // A cancelled scan shows the localized message with a refresh
                                // button and stops the expiry timer and any login-info poller.
                                this.picQRCode.Visible = false;
                                this.lblLoading.Visible = false;
                                this.pnlSX.Visible = true;
                                this.picScaned.Visible = false;
                                this.lblSX.Visible = true;
                                this.btnSX.Visible = true;
                                string msg = "已取消扫码";
                                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGqce"), ref msg);
                                this.lblSX.Text = msg;
                                this.pnlSX.Focus();
                                this.timerSX.Enabled = false;

                                if (this._getQRCodeLoginInfoThread != null && this._getQRCodeLoginInfoThread.IsAlive)
                                    this._getQRCodeLoginInfoThread.Abort();
                            }
                            else
                            {
                                if (this._getQRCodeScanedThread != null && this._getQRCodeScanedThread.IsAlive)
                                    this._getQRCodeScanedThread.Abort();
                                // A network error expires the code through timerSX_Tick and shows
                                // the error bar. Any other status starts another five-second poll,
                                // bounded only by the three-minute expiry.
                                if (messageInfo != null && messageInfo.MessageCode == MessageCodeStatus.NetError)
                                {
                                    MethodInvoker method2 = new MethodInvoker(
                                        () =>
                                        {
                                            this.timerSX_Tick(null, null);
                                            this.pnlNetError1.Visible = true;
                                            WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                                        });
                                    this.Invoke(method2);
                                }
                                else
                                {
                                    Thread thread = new Thread(GetLoginQRCodeIsScaned);
                                    thread.IsBackground = true;
                                    thread.Start();
                                    _getQRCodeScanedThread = thread;
                                }
                            }
                        }
                        );
                this.Invoke(method1);
            }
        }


        private void GetQRCodeLoginInfoV3()
        {
            // Also waits five seconds before each request for login info.
            Thread.Sleep(5000);
            string lInfo = "";
            string loginStatusCode = "";
            messageInfo = null;
            MethodInvoker method = new MethodInvoker(
                () =>
                {
                    pnlNetError1.Visible = false;
                }
                );
            if (this.IsHandleCreated)
                this.Invoke(method);
            // Returns success plus a status code and an info text; the branches below act on the
            // code when it is not a success.
            bool isSuccess = Membership.MembershipProvider.GetQRCodeLoginInfoV3(this._qrCodeInfo.TId, out loginStatusCode, out lInfo, out messageInfo);
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(
                    () =>
                    {
                        // Success: the host is told, the scan login mode is recorded, the QR CA
                        // and PDF types are saved, and the login and scan parameters are stored.
                        if (isSuccess)
                        {
                            LogHelper.WriteLog("获取登录信息成功：" + messageInfo.MessageDesc);
                            this.dialogResult = DialogResult.Yes;
                            this.OnLoginCompletedEvent(null, null);
                            Membership.MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.Scan;
                            ServicesConfig.ServicesConfigManager().SetCATypeAndPDFType(_QRCodeCaType, _QRCodePdfType);
                            AuthenticationHelper.SavePasswordLoginParam(Membership.MembershipProvider.LoginAccount);
                            AuthenticationHelper.SaveScanCodeParams(Membership.MembershipProvider.LoginAccount);
                        }
                        else if (loginStatusCode == "00")
                        {
                            if (this._getQRCodeLoginInfoThread != null && this._getQRCodeLoginInfoThread.IsAlive)
                                this._getQRCodeLoginInfoThread.Abort();
                            // Status "00" repeats the poll up to 180 times. At five seconds per
                            // sleep, that is at least 900 seconds before the timeout message
                            // appears.
                            if (_getLoginInfoCount < 180)
                            {
                                _getLoginInfoCount++;
                                Thread thread = new Thread(GetQRCodeLoginInfoV3);
                                thread.IsBackground = true;
                                thread.Start();
                                _getQRCodeLoginInfoThread = thread;
                            }
                            else
                            {
                                this.picQRCode.Visible = false;
                                this.lblLoading.Visible = false;
                                this.pnlSX.Visible = true;
                                this.picScaned.Visible = false;
                                this.lblSX.Visible = true;
                                this.btnSX.Visible = true;
                                string txt = "登录超时";
                                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGlto"), ref txt);
                                this.lblSX.Text = txt;
                                this.timerSX.Enabled = false;
                                this.pnlSX.Focus();
                            }
                        }
                        else if (loginStatusCode == "02")
                        {
                            if (this._getQRCodeLoginInfoThread != null && this._getQRCodeLoginInfoThread.IsAlive)
                            {
                                this._getQRCodeLoginInfoThread.Abort();
                            }
                            // The top-level window is hidden while the dialog is open. The finally
                            // block shows it again on every path, including the return after
                            // success.
                            this.TopLevelControl.Visible = false;
                            try
                            {
                                // The dialog shows the organisation name unless both a login user
                                // type and a person name are present.
                                string personName = Membership.MembershipProvider.LoginAccount.OrganizationName;
                                if (!string.IsNullOrEmpty(Membership.MembershipProvider.LoginAccount.LoginUserType) && !string.IsNullOrEmpty(Membership.MembershipProvider.LoginAccount.PersonName))
                                {
                                    personName = Membership.MembershipProvider.LoginAccount.PersonName;
                                }
                                FrmAccountVerifyIdentityV3 frmAccountVerifyIdentityV3 = new FrmAccountVerifyIdentityV3(this._qrCodeInfo.TId, personName);
                                if (frmAccountVerifyIdentityV3.ShowDialog(this) == DialogResult.Yes)
                                {
                                    LogHelper.WriteLog("获取登录信息成功：" + messageInfo.MessageDesc);
                                    this.dialogResult = DialogResult.Yes;
                                    this.OnLoginCompletedEvent(null, null);
                                    ServicesConfig.ServicesConfigManager().SetCATypeAndPDFType(_QRCodeCaType, _QRCodePdfType);
                                    Membership.MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.Scan;
                                    AuthenticationHelper.SavePasswordLoginParam(Membership.MembershipProvider.LoginAccount);
                                    AuthenticationHelper.SaveScanCodeParams(Membership.MembershipProvider.LoginAccount);
                                    return;
                                }
                                else
                                {
                                    // A refused or cancelled verification fetches a new code after
                                    // the message.
                                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("扫码登录失败，请重新登录");
                                    InitializationQRCode();
                                }
                            }
                            catch
                            {
                            }
                            finally
                            {
                                this.TopLevelControl.Visible = true;
                            }
                        }
                        else
                        {
                            // Any other status is logged, reported as a network error or a
                            // message, and followed by a fresh code.
                            LogHelper.WriteLog("获取登录信息失败：" + lInfo);
                            if (messageInfo != null && messageInfo.MessageCode == MessageCodeStatus.NetError)
                            {
                                pnlNetError1.Visible = true;
                                WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
                            }
                            else
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("登录信息失败：" + lInfo);
                            }
                            InitializationQRCode();
                        }
                    }
                    ));
            }
        }

		

		/// <summary>
		/// Expires the current code: shows the refresh panel, stops the timer so it fires once per
		/// code, and aborts both pollers. The navigation handlers and the network-error path call
		/// it too.
		/// </summary>
		private void timerSX_Tick(object sender, EventArgs e)
		{
			this.picQRCode.Visible = false;
			this.lblLoading.Visible = false;
			this.pnlSX.Visible = true;
			this.picScaned.Visible = false;
			this.lblSX.Visible = true;
			this.btnSX.Visible = true;
			string txt = "二维码已失效";
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGqce"), ref txt);
			this.lblSX.Text = txt;//"二维码已失效";
			this.timerSX.Enabled = false;
			this.pnlSX.Focus();
			if (this._getQRCodeLoginInfoThread != null && this._getQRCodeLoginInfoThread.IsAlive)
				this._getQRCodeLoginInfoThread.Abort();
			if (this._getQRCodeScanedThread != null && this._getQRCodeScanedThread.IsAlive)
				this._getQRCodeScanedThread.Abort();
		}

		/// <summary>
		/// Refreshing fetches a new code and restarts the whole QR flow.
		/// </summary>
		private void btnSX_Click(object sender, EventArgs e)
		{
			InitializationQRCode();
		}

		private void timerLoginOvertime_Tick(object sender, EventArgs e)
		{
			// Stops itself first so the timeout fires once. It aborts only the login-info poller
			// and shows a localized timeout message.
			this.timerLoginOvertime.Enabled = false;
			this.picQRCode.Visible = false;
			this.lblLoading.Visible = false;
			this.pnlSX.Visible = true;
			this.picScaned.Visible = false;
			this.lblSX.Visible = true;
			this.btnSX.Visible = true;
			string msg = "登录超时，请重新扫码";
			Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginGALVOBEX", "MSGlto"), ref msg);
			this.lblSX.Text = msg;//"登录超时，请重新扫码";
			this.timerSX.Enabled = false;
			if (this._getQRCodeLoginInfoThread != null && this._getQRCodeLoginInfoThread.IsAlive)
				this._getQRCodeLoginInfoThread.Abort();
		}
		#endregion

		#region 登录协议
		private void lblAgreement_Click(object sender, EventArgs e)
		{
            // The agreement PDF is taken from the startup resource folder under the platform type.
            // If the file is missing, nothing happens.
            string startupPath = ApplicationConsts.GetApplicationStartupRootResPath();
            startupPath = System.IO.Path.Combine(startupPath, SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());
            string agreementPath = System.IO.Path.Combine(startupPath, "用户服务协议.pdf");
			if (File.Exists(agreementPath))
			{
                Process.Start(agreementPath);
			}
		}
		#endregion

		private void labNetSolution_Click(object sender, EventArgs e)
		{
			// The hint appears only if the last service result was a network error. A later call
			// may already have reset messageInfo to null.
			if (messageInfo != null && messageInfo.MessageCode == MessageCodeStatus.NetError)
			{
				WELRITEC.FormBase.FrmNetErrorHint.ShowLocalNetErrorModal("");
			}
		}
	}
}
