/*
 * Drives a registration form that keeps a grey placeholder in the phone box, requests a check code
 * for that number and locks the request button for a 60-tick countdown, checks the fields one at a
 * time on submit, and sends them to MembershipProvider through an AsynchLoader. A request starts
 * by putting a LoaderPool value into a LoaderObject. AsynchLoadData makes the matching provider
 * call and stores its bool in Data. AsynchLoadDataComplete then routes that bool to a completion
 * method, which updates the labels and buttons. A successful registration, or the login link,
 * raises BackToLoginEvent and then resets every box and flag through Init.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WELRITEC.Res;
using WELRITEC.Membership.Common;
using WELRITEC.Membership.Properties;

using Comm.Library.Asynchronous;
using Newtonsoft.Json;

using static WELRITEC.Membership.Membership;
namespace WELRITEC.Membership.Controls
{
    public partial class CtrRegisterRENTENO : UserControl
    {
        /// <summary>
        /// Placeholder shown in grey in the phone box. Init reads it from the language resources,
        /// IsEditing compares the box text against it, and the Leave handler writes it back.
        /// </summary>
        private string defaultPhoneText; //默认手机号码
        /// <summary>
        /// True while the phone box shows the placeholder. TextChanged ignores every change while
        /// this is set, so writing the placeholder never counts as user input.
        /// </summary>
        private bool hasDefaultPhoneText;//是否有默认文本
        /// <summary>
        /// True once the phone box holds non-blank user text. Enter and Leave only swap the
        /// placeholder in and out while this is false.
        /// </summary>
        private bool hasPhoneText;//是否输入了文本

        /// <summary>
        /// RegisterOfPhone fills these fields from the text boxes just before a request starts, and
        /// GetPhoneCheckCode also fills phoneNumber. The provider calls read these fields, not the
        /// controls.
        /// </summary>
        private string orgName;//机构名称
        private string phoneNumber;//联系人手机号
        private string checkCode;//手机验证码
        private string linker;//联系人姓名
        private string email;//邮箱
        /// <summary>
        /// Public and not cleared by Init, so after a successful registration it still holds the
        /// trimmed account name, both in BackToLoginEvent handlers and after the reset.
        /// </summary>
        public string userName = "";//登录名
        private string password = "";//密码
        public DialogResult dialogResult = DialogResult.Yes;

        /// <summary>
        /// Seconds left before the check-code button is enabled again. TimeVerificationCode ticks
        /// every 1000 ms and counts this down from 60.
        /// </summary>
        private int _countdown = 60;
        /// <summary>
        /// Set true just before BackToLoginEvent is raised on success. Init, which runs right after
        /// the handlers return, sets it back to false, so it must be read inside a handler.
        /// </summary>
        public bool IsRegisterSuccess = false;

        /// <summary>
        /// Message text the provider fills in through ref for the register request. It is shown
        /// only when the request returns false.
        /// </summary>
        string lInfo = "";
        /// <summary>
        /// Message text the provider fills in through ref for the check-code request.
        /// </summary>
        string lCheckCodeInfo = "";
        /// <summary>
        /// Id of the most recently started request. Each Start overwrites it, so StopThread can
        /// only abort the last one.
        /// </summary>
        private int asynchId;
        private AsynchLoader _asynchLoader;

        /// <summary>
        /// True when any input box holds non-blank text. The phone box counts only when its text
        /// differs from the placeholder. Example: with the placeholder showing and only "abc" typed
        /// as password, the phone test fails and the password test returns true.
        /// </summary>
        public bool IsEditing
        {
            get
            {
                if (!string.IsNullOrEmpty(tbPhoneNumber.Text.Trim()) && !tbPhoneNumber.Text.Equals(defaultPhoneText))
                    return true;
                else if (!string.IsNullOrEmpty(tbVerificationCode.Text.Trim()))
                    return true;
                else if (!string.IsNullOrEmpty(tbUserAccount.Text.Trim()))
                    return true;
                else if (!string.IsNullOrEmpty(tbPassword.Text.Trim()))
                    return true;
                else if (!string.IsNullOrEmpty(tbContacts.Text.Trim()))
                    return true;
                else if (!string.IsNullOrEmpty(tbEmail.Text.Trim()))
                    return true;
                else
                    return false;
            }
        }

        public CtrRegisterRENTENO()
        {
            // InitializeUIResContext looks up the agreement label by its Name, so it has to follow
            // InitializeComponent.
            InitializeComponent();
            InitializeUIResContext();

            // Init runs after InitializeComponent because it builds resource keys from this.Name,
            // which the designer sets. With the default name the key is
            // "CtrRegisterRENTENO_defaultPhoneString". When a key is missing, the built-in
            // Chinese text stays.
            Init();

            // 初始化Asynchron thread
            _asynchLoader = new AsynchLoader();
            // AsynchLoadData makes the provider call for each started request, and
            // AsynchLoadDataComplete applies the result to the controls.
            _asynchLoader.InvokeParameterizedMethod +=
                new AsynchLoader.ParameterizedThreadHandler(AsynchLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted +=
                new AsynchLoader.ParameterizedThreadHandler(AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;

            //避免界面闪动，双缓冲
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Replaces the agreement label text with the resource keyed by the label's Name. When the
        /// lookup gives an empty string, the designer text stays.
        /// </summary>
        private void InitializeUIResContext()
        {
            string s;
            LangRes.Instance().GetKeyRes(lblRegAcceptAgreement.Name, out s);
            if (s != "") lblRegAcceptAgreement.Text = s;
        }

        #region 异步相关代码
        /// <summary>
        /// Makes the provider call chosen by loaderObject.Pool and stores its bool in Data. A pool
        /// not listed here leaves Data as it was. Every pool handled here must also be handled in
        /// AsynchLoadDataComplete, because those completions cast Data back to bool.
        /// </summary>
        private void AsynchLoadData(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.Register:
                    loaderObject.Data = AsynchRegister();
                    break;
                case LoaderPool.GetCheckCode:
                    loaderObject.Data = AsynchGetCheckCode();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Routes a finished request to its completion method, using the same Pool value that chose
        /// the work in AsynchLoadData.
        /// </summary>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.Register:
                    AsynchRegisterComplete(ref loaderObject);
                    break;
                case LoaderPool.GetCheckCode:
                    AsynchGetCheckCodeComplete(ref loaderObject);
                    break;
                default:
                    break;
            }
        }

        public void StartAsynchRegister()
        {
            // Define a local LoaderObject class instance.
            LoaderObject l = new LoaderObject();
            l.Pool = LoaderPool.Register;
            asynchId = _asynchLoader.Start(l);
            // The progress image and the error label sit at the same place on the form, so only
            // one is shown at a time. Disabling the register button stops a second submit while
            // the request runs.
            pbRegistering.Visible = true;
            lblRegisterError.Visible = false;
            btnRegister.Enabled = false;
        }

        public void StartAsynchGetCheckCode()
        {
            // Define a local LoaderObject class instance.
            LoaderObject l = new LoaderObject();
            l.Pool = LoaderPool.GetCheckCode;
            // No controls change here, because the click handler has already disabled the button
            // and started the countdown.
            asynchId = _asynchLoader.Start(l);   
        }

        public bool AsynchRegister()
        {
            // The service takes (userName, linker, iDCodeNo, email, telphone, checkCode, password); the form
            // has no ID number, and the service no organisation name.
            return MembershipProvider.RegistToRENTENO(userName, linker, "", email, phoneNumber, checkCode, password, ref lInfo);
        }


        public bool AsynchGetCheckCode()
        {
            // Sends the number stored by GetPhoneCheckCode. The provider writes a message into
            // lCheckCodeInfo, and that message is shown only when this returns false.
            return MembershipProvider.GetCheckCodeToRENTENO(phoneNumber, ref lCheckCodeInfo);
        }

        public void AsynchRegisterComplete(ref LoaderObject loaderObject)
        {
            pbRegistering.Visible = false;
            // Data holds the bool stored by AsynchLoadData for the Register pool.
            bool ret = (bool)loaderObject.Data;
            if(ret)
            {
                dialogResult = DialogResult.Yes;
                lblRegisterError.Visible = false;
                IsRegisterSuccess = true;
                // Raising the event also runs Init afterwards, so the boxes are cleared and
                // IsRegisterSuccess goes back to false once the handlers return.
                OnBackToLoginEvent(this, null);
            }
            else
            {
                lblRegisterError.Visible = true;
                lblRegisterError.Text = lInfo;
                IsRegisterSuccess = false;
                // The button comes back only if the agreement box is still ticked, which matches
                // the rule in CbAcceptAgreement_CheckedChanged.
                btnRegister.Enabled = cbAcceptAgreement.Checked;
            }

        }

        /// <summary>
        /// On success the code box is enabled, whitened and focused. On failure it is disabled and
        /// greyed, and the provider message appears under it. The countdown started by the click
        /// keeps running either way, so a retry has to wait for it to end.
        /// </summary>
        public void AsynchGetCheckCodeComplete(ref LoaderObject loaderObject)
        {
            bool ret = (bool)loaderObject.Data;
           
            if (ret)
            {
                lblCheckVerificationCode.Visible = false;
                pnlVerificationCode.Enabled = true;
                pnlVerificationCode.BackColor = Color.White;
                tbVerificationCode.Focus();
            }
            else
            {
                lblCheckVerificationCode.Visible = true;
                lblCheckVerificationCode.Text = lCheckCodeInfo;
                pnlVerificationCode.Enabled = false;
                pnlVerificationCode.BackColor = Color.FromArgb(240, 240, 240);
                btnGetVerificationCode.Focus();

            }
        }

        public void StopThread()
        {
            // Only the request whose id was stored last is aborted. The register button is then
            // set to follow the agreement box again.
            _asynchLoader.AbortThread(asynchId);
            btnRegister.Enabled = cbAcceptAgreement.Checked;
        }
        #endregion

        /// <summary>
        /// 数据初始化
        /// </summary>
        private void Init()
        {
            // These flags are set before the phone text is written, so TextChanged sees
            // hasDefaultPhoneText as true and does not mark the placeholder as user input.
            hasPhoneText = false;//是否输入了文本
            hasDefaultPhoneText = true;//是否有默认文本

            String pnStr="请输入手机号码";
            // The same "<Name>_<key>" pattern is used for every message in this control.
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "defaultPhoneString"), ref pnStr);
            defaultPhoneText = pnStr;

            tbPhoneNumber.ForeColor = Color.Gray;
            tbPhoneNumber.Text = defaultPhoneText;
            tbPhoneNumber.Focus();
            tbVerificationCode.Text = string.Empty;
            // The code box stays disabled and grey until a check-code request succeeds.
            pnlVerificationCode.Enabled = false;
            pnlVerificationCode.BackColor = Color.FromArgb(240, 240, 240);
            tbContacts.Text = string.Empty;
            tbEmail.Text = string.Empty;
            tbUserAccount.Text = string.Empty;
            tbPassword.Text = string.Empty;
            lblCheckPhoneNum.Visible = false;
            lblCheckVerificationCode.Visible = false;
            lblCheckUserAccount.Visible = false;
            lblCheckContacts.Visible = false;
            lblCheckEmail.Visible = false;
            lblRegisterError.Visible = false;
            cbAcceptAgreement.Checked = false;
            // Setting Checked to false above raises CheckedChanged only if the box was ticked.
            // This line disables the button also when the box was already unticked and no event
            // fired.
            btnRegister.Enabled = false;
            btnGetVerificationCode.Enabled = true;

            string buttonStr = "获取验证码";
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "getCode"), ref buttonStr);
            btnGetVerificationCode.Text = buttonStr;

            String passwordStr = "6-18位，字母、数字或常用符号";
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "checkPassword"), ref passwordStr);
            lblCheckPassword.Text = passwordStr;
            // Stopping the timer and restoring 60 cancels any countdown in progress, matching the
            // button that was just re-enabled with its default text.
            TimeVerificationCode.Stop();
            _countdown = 60;
            IsRegisterSuccess = false;
        }
        #region 验证
        /// <summary>
        /// 验证数据正确性
        /// </summary>
        /// <returns></returns>
        private bool ValidateOfPhoneRegister()
        {
            // Checks the fields in the order phone, check code, user name, password, contact,
            // email, and stops at the first failure. Only that field's message is shown, and the
            // general error is hidden. Example: a valid phone, code "1234" and an empty user name
            // return false with the user-name message, and the later fields are not looked at.
            String pnStr="请输入手机号码";
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "defaultPhoneString"), ref pnStr);
            
            // Any text that contains the placeholder counts as empty, as does zero length.
            if (tbPhoneNumber.Text.Contains(pnStr) || tbPhoneNumber.Text.Length == 0)
            {
                lblCheckPhoneNum.Visible = true;
                lblRegisterError.Visible = false;

                String noNull="手机号码不能为空";
                Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "phoneNumNoNull"), ref noNull);
                lblCheckPhoneNum.Text = noNull;
                return false;
            }
            else if (!Verification.IsPhoneNumber(tbPhoneNumber.Text.Trim()))
            {
                lblCheckPhoneNum.Visible = true;
                lblRegisterError.Visible = false;

                String checkpnStr="手机号码格式错误";
                Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "checkPhoneNum"), ref checkpnStr);
                lblCheckPhoneNum.Text = checkpnStr;
                return false;
            }
            else
            {
                lblCheckPhoneNum.Visible = false;
                // These length tests use the untrimmed text, so a box holding only spaces passes
                // them. RegisterOfPhone trims the values before sending.
                if (tbVerificationCode.Text.Length == 0)
                {
                    lblCheckVerificationCode.Visible = true;
                    lblRegisterError.Visible = false;

                    String v="验证码不能为空";
                    Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "checkVerificationCode"), ref v);
                    lblCheckVerificationCode.Text = v;
                    return false;
                }
                else
                {
                    lblCheckVerificationCode.Visible = false;
                    if (tbUserAccount.Text.Length == 0)
                    {
                        lblCheckUserAccount.Visible = true;
                        lblRegisterError.Visible = false;
                        String User="用户名不能为空";
                        Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "checkUserAccount"), ref User);
                        lblCheckUserAccount.Text = User;
                        return false;
                    }
                    else
                    {
                        lblCheckUserAccount.Visible = false;
                        // An empty password returns false without changing any field label. The
                        // password hint set by Init stays as it is.
                        if (tbPassword.Text.Length == 0)
                        {
                            lblRegisterError.Visible = false;
                            return false;
                        }
                        else if (!Verification.IsCorrectPassword(tbPassword.Text))
                        {
                            lblCheckPassword.Visible = true;
                            lblRegisterError.Visible = false;

                            String passwordStr="6-18位，字母、数字或常用符号";
                            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "checkPassword"), ref passwordStr);
                            lblCheckPassword.Text = passwordStr;
                            return false;
                        }
                        else
                        {
                            if (tbContacts.Text.Length == 0)
                            {
                                lblCheckContacts.Visible = true;
                                lblRegisterError.Visible = false;

                                String contactsStr="联系人不能为空";
                                Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "checkContacts"), ref contactsStr);
                                lblCheckContacts.Text = contactsStr;
                                return false;
                            }
                            else
                            {
                                lblCheckContacts.Visible = false;

                                if (tbEmail.Text.Length == 0)
                                {
                                    lblCheckEmail.Visible = true;
                                    lblRegisterError.Visible = false;

                                    String emailStr="邮箱不能为空";
                                    Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "checkEmailNoNull"), ref emailStr);
                                    lblCheckEmail.Text = emailStr;
                                    return false;
                                }
                                else if (!Verification.IsEmail(tbEmail.Text.Trim()))
                                {
                                    lblCheckEmail.Visible = true;
                                    lblRegisterError.Visible = false;

                                    String emailStr="邮箱格式不正确";
                                    Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "checkEmail"), ref emailStr);
                                    lblCheckEmail.Text = emailStr;
                                    return false;
                                }
                                else
                                {
                                    lblCheckEmail.Visible = false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }
        #endregion

        private void GetPhoneCheckCode(string phoneNum)
        {
            // Copies the trimmed phone box text into the field that AsynchGetCheckCode sends, then
            // starts the request.
            phoneNumber = tbPhoneNumber.Text.Trim();
            StartAsynchGetCheckCode();
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="phoneCheckCode"></param>
        private void RegisterOfPhone(string phoneCheckCode)
        {
            // Every value is copied before the request starts, so the provider call works on a
            // fixed snapshot even if the boxes change while it runs. The password is trimmed like
            // the other values.
            orgName = txtOrganizationName.Text.Trim(); 
            linker = tbContacts.Text.Trim();
            email = tbEmail.Text.Trim();
            phoneNumber = tbPhoneNumber.Text.Trim();
            checkCode = tbVerificationCode.Text.Trim();
            userName = tbUserAccount.Text.Trim();
            password = tbPassword.Text.Trim();
          
            StartAsynchRegister();
        }

        #region 委托事件
        public event System.EventHandler BackToLoginEvent;
        #endregion

        #region 事件
        /// <summary>
        /// 手机号文本框获得焦点触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPhoneNumber_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder on entry when no user text is present. hasDefaultPhoneText is
            // cleared first, so the TextChanged raised by emptying the box sets hasPhoneText to
            // false.
            lblCheckPhoneNum.Visible = false;

            if (!hasPhoneText)//文本框里没有文本
            {
                hasDefaultPhoneText = false;
                tbPhoneNumber.Text = string.Empty;
            }
        }
        /// <summary>
        /// 手机号文本框失去焦点触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPhoneNumber_Leave(object sender, EventArgs e)
        {
            // Puts the grey placeholder back when the box is left without user text.
            // hasDefaultPhoneText is set first, so TextChanged skips this write.
            if (!hasPhoneText)//文本框里没有文本
            {
                hasDefaultPhoneText = true;
                tbPhoneNumber.ForeColor = Color.Gray;
                tbPhoneNumber.Text = defaultPhoneText;
            }
        }
        /// <summary>
        /// 手机号文本框内容改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            // Example: entering the box clears the placeholder, and typing "1" turns the text
            // black and sets hasPhoneText. Deleting it sets hasPhoneText to false, but the colour
            // stays black until Leave writes the grey placeholder.
            if (!hasDefaultPhoneText)
            {
                if (!tbPhoneNumber.Text.Trim().Equals(string.Empty))//如果文本框有文本
                {
                    tbPhoneNumber.ForeColor = Color.Black;
                    hasPhoneText = true;
                }
                else
                {
                    hasPhoneText = false;
                }
            }
        }
        /// <summary>
        /// 获取验证码按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetVerificationCode_Click(object sender, EventArgs e)
        {
            string pnStr="请输入手机号码";
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "defaultPhoneString"), ref pnStr);
            // Repeats the phone checks of ValidateOfPhoneRegister, but leaves lblRegisterError
            // untouched.
            if (tbPhoneNumber.Text.Contains(pnStr) || tbPhoneNumber.Text.Length == 0)
            {
                lblCheckPhoneNum.Visible = true;

                String noNull="手机号码不能为空";
                Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "phoneNumNoNull"), ref noNull);
                lblCheckPhoneNum.Text = noNull;
            }
            else if (!Verification.IsPhoneNumber(tbPhoneNumber.Text.Trim()))
            {
                lblCheckPhoneNum.Visible = true;

                String checkpnStr="手机号码格式错误";
                Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "checkPhoneNum"), ref checkpnStr);
                lblCheckPhoneNum.Text = checkpnStr;
            }
            else
            {
                // The button is disabled and the one-second timer started before the request is
                // sent. Repeat clicks are therefore blocked for the whole countdown, whatever the
                // request returns.
                _countdown = 60;
                btnGetVerificationCode.Enabled = false;
                TimeVerificationCode.Start();
               
                lblCheckPhoneNum.Visible = false;
                lblCheckPhoneNum.Text = "";
               
                GetPhoneCheckCode(tbPhoneNumber.Text.Trim());
            }
        }
        /// <summary>
        /// 重新获取验证码倒计时时间到触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeVerificationCode_Tick(object sender, EventArgs e)
        {
            
            // Pre-decrement: from 60 the first tick shows 59, and the 60th tick reaches 0 and
            // re-enables the button, so it stays locked for about 60 seconds. Until the first tick
            // the disabled button keeps its previous text.
            if (--_countdown == 0)
            {
                btnGetVerificationCode.Enabled = true;

                string buttonStr = "获取验证码";
                Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "getCode"), ref buttonStr);
                btnGetVerificationCode.Text = buttonStr;
                
                TimeVerificationCode.Stop();
            }
            else
            {
                string nmStr = "秒后重新获取";
                Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", this.Name, "reacquireAfter"), ref nmStr);
                // The number comes before the resource text, giving for example "59秒后重新获取" with
                // the built-in string.
                btnGetVerificationCode.Text = string.Format("{0}{1}", _countdown.ToString(), nmStr);
            }
        }
        /// <summary>
        /// 验证码文本框获得焦点触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbVerificationCode_Enter(object sender, EventArgs e)
        {
            // Hides the code message when the user comes back to the box, so a stale error does
            // not sit beside new input. The contact, email and user-name boxes do the same for
            // their own labels.
            lblCheckVerificationCode.Visible = false;
            lblCheckVerificationCode.Text = "";
        }
        /// <summary>
        /// 联系人名称文本框获得焦点触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbContacts_Enter(object sender, EventArgs e)
        {
            lblCheckContacts.Visible = false;
            lblCheckContacts.Text = "";
        }
        /// <summary>
        /// 电子邮箱文本框获得焦点触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbEmail_Enter(object sender, EventArgs e)
        {
            lblCheckEmail.Visible = false;
            lblCheckEmail.Text = "";
        }
        /// <summary>
        /// 用户帐号文本框获得焦点触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbUserAccount_Enter(object sender, EventArgs e)
        {
            lblCheckUserAccount.Visible = false;
            lblCheckUserAccount.Text = "";
        }
        /// <summary>
        /// 密码文本框获得焦点触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPassword_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 触发返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnBackToLoginEvent(object sender, System.EventArgs e)
        {
            // Handlers run before Init, so they still see IsRegisterSuccess and the box contents
            // of the finished attempt.
            if (BackToLoginEvent != null)
                BackToLoginEvent(sender, e);
            Init();
        }
        /// <summary>
        /// 条款按钮check触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbAcceptAgreement_CheckedChanged(object sender, EventArgs e)
        {
            // Register is usable only while the agreement box is ticked.
            // BtnRegister_EnabledChanged then recolours the button.
            if (cbAcceptAgreement.Checked)
                btnRegister.Enabled = true;
            else
                btnRegister.Enabled = false;
        }
        /// <summary>
        /// 条款点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblAcceptAgreement_Click(object sender, EventArgs e)
        {
            FrmPact FrmPact = new FrmPact();
            // The terms form is shown modally, and closing it does not tick the agreement box.
            FrmPact.ShowDialog();
        }
        /// <summary>
        /// 注册按钮触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRegister_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the button colour tied to its Enabled state, wherever that state is changed.
            if (btnRegister.Enabled)
                btnRegister.BackColor = GlobalColors.NaviActiveBackColor;
            else
                btnRegister.BackColor = Color.Silver;
        }
        /// <summary>
        /// 注册按钮点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRegister_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless every check in ValidateOfPhoneRegister passes.
            if (ValidateOfPhoneRegister())
            {
                RegisterOfPhone(tbVerificationCode.Text.Trim());
            }
        }
        /// <summary>
        /// 登录按钮点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LnklblBackToLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
             // Follows the same path as a successful registration: raise BackToLoginEvent, then
             // reset the form.
             OnBackToLoginEvent(this,null);
        }
    }
    #endregion
}
