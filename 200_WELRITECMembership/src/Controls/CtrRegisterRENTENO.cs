/*
 * Runs a registration form where the user enters an organization name, user name, password,
 * contact name, email and phone number, asks for a verification code, then submits. Button clicks
 * validate the text boxes, copy their trimmed values into private fields, and start background
 * work through an AsynchLoader. The loader's work and completion events are routed by the
 * LoaderObject's Pool value to the MembershipProvider calls and then to the matching UI update
 * methods. The phone box shows a grey placeholder, kept in step by three flags across its Enter,
 * Leave and TextChanged handlers. A one-second timer counts down before another code can be
 * requested, and Init returns every field, flag and label to its starting state whenever the form
 * goes back to login.
 */
using Comm.Library.Asynchronous;
using System;
using System.Windows.Forms;
using WELRITEC.Res;
using System.Drawing;

namespace WELRITEC.Membership.Controls
{
    public partial class CtrRegisterRENTENO : UserControl
    {
        public CtrRegisterRENTENO()
        {
            // InitializeComponent must run first because InitializeUIResContext and Init both
            // touch the designer's controls. The SetStyle calls below turn on double-buffered
            // painting for the whole control.
            InitializeComponent();
            InitializeUIResContext();
            Init();
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += new AsynchLoader.ParameterizedThreadHandler(AsynchLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted += new AsynchLoader.ParameterizedThreadHandler(AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void InitializeUIResContext()
        {
            // Looks up localized text keyed by the agreement label's Name and replaces the
            // designer title only when the lookup yields a non-empty string; an empty result
            // leaves the built-in title in place.
            string svalue = "";
            LangRes.Instance().GetKeyRes(lblRegAcceptAgreement.Name, out svalue);
            if (svalue != "") lblRegAcceptAgreement.Text = svalue;
        }

        #region 公用
        /// <summary>
        /// True when any of the six input boxes holds non-blank text, counting the phone box only
        /// when it is not showing its placeholder; the organization name box is not checked.
        /// Whitespace-only entries count as empty, so a password of three spaces leaves this false.
        /// </summary>
        public bool IsEditing
        {
            get
            {
                if (!string.IsNullOrEmpty(tbPhoneNumber.Text.Trim()) && !tbPhoneNumber.Text.Equals("请输入手机号码"))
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

        #endregion

        #region 异步加载器

        /// <summary>
        /// Work step of the loader: the Pool tag picks which provider call runs, and its bool
        /// result is stored in Data for the completion step. Other Pool values leave Data
        /// untouched.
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
        /// Completion step: routes by the same Pool tag, so each request started below lands in its
        /// own UI handler, which unboxes Data as bool.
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
        #endregion

        #region 异步加载事件

        /// <summary>
        /// Holds only the id of the most recently started request; each Start overwrites it, so
        /// StopThread passes just that last id to AbortThread.
        /// </summary>
        int asynchId;
        private AsynchLoader _asynchLoader;
        /// <summary>
        /// Shows the progress image, hides the previous error and disables Register so no second
        /// click can start another request while one is pending; the completion handler or
        /// StopThread enables it again.
        /// </summary>
        public void StartAsynchRegister()
        {
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.Register;
            asynchId = _asynchLoader.Start(loaderObject);
            pbRegistering.Visible = true;
            lblRegisterError.Visible = false;
            btnRegister.Enabled = false;
        }

        /// <summary>
        /// Unlike registration, this changes no controls; the click handler has already disabled
        /// the code button and started the countdown.
        /// </summary>
        public void StartAsynchGetCheckCode()
        {
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.GetCheckCode;
            asynchId = _asynchLoader.Start(loaderObject);
        }

        //异步注册
        public bool AsynchRegister()
        {
            // Sends the values captured by RegisterOfPhone, so those fields must be filled before
            // StartAsynchRegister runs. The provider writes its message into lInfo, which the
            // failure branch of AsynchRegisterComplete displays.
            return Membership.MembershipProvider.RegistToRENTENO(userName, password, linker, phoneNumber, checkCode, email, orgName, ref lInfo);
        }

        public bool AsynchGetCheckCode()
        {
            // Uses phoneNumber as set by GetPhoneCheckCode; the message returned in lCheckCodeInfo
            // is shown by AsynchGetCheckCodeComplete on failure.
            return Membership.MembershipProvider.GetCheckCodeToRENTENO(phoneNumber, ref lCheckCodeInfo);
        }

        /// <summary>
        /// On success, IsRegisterSuccess is set true and BackToLoginEvent is raised.
        /// OnBackToLoginEvent then calls Init, which sets IsRegisterSuccess back to false, so
        /// subscribers must read it during the event; userName is not cleared by Init. On failure,
        /// Register is enabled again only if the agreement box is still ticked.
        /// </summary>
        public void AsynchRegisterComplete(ref LoaderObject loaderObject)
        {
            pbRegistering.Visible = false;

            bool result = (bool)loaderObject.Data;
            if (result)
            {
                dialogResult = DialogResult.Yes;
                lblRegisterError.Visible = false;
                IsRegisterSuccess = true;

                OnBackToLoginEvent(this, null);
            }
            else
            {
                lblRegisterError.Visible = true;
                lblRegisterError.Text = lInfo;
                IsRegisterSuccess = false;
                btnRegister.Enabled = cbAcceptAgreement.Checked;
            }
        }
        /// <summary>
        /// A successful request enables the code box, turns it white and moves focus into it; a
        /// failure shows the provider's message and greys the box again. The countdown started by
        /// the click keeps running either way, so the code button stays disabled until the count
        /// reaches zero.
        /// </summary>
        public void AsynchGetCheckCodeComplete(ref LoaderObject loaderObject)
        {
            bool result = (bool)loaderObject.Data;
            if (result)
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
            // Register comes back under the same agreement rule as after a failed registration,
            // whichever request was running.
            _asynchLoader.AbortThread(asynchId);
            btnRegister.Enabled = cbAcceptAgreement.Checked;
        }

        #endregion

        #region 界面操作
        /// <summary>
        /// Placeholder state for the phone box. hasDefaultPhoneText is true while the box shows
        /// defaultPhoneText, and hasPhoneText is true once the user has typed non-blank text; Enter
        /// and Leave check hasPhoneText to decide whether to swap the placeholder out or in.
        /// </summary>
        string defaultPhoneText;
        bool hasDefaultPhoneText;
        bool hasPhoneText;
        /// <summary>
        /// Seconds left before another code can be requested; each code request and each Init set
        /// it back to 60.
        /// </summary>
        private int _countdown = 60;
        public string userName = "";
        string password = "";
        public DialogResult dialogResult = DialogResult.Yes;
        public bool IsRegisterSuccess = false;
        /// <summary>
        /// Messages written by the provider calls through ref parameters and shown in the error
        /// labels.
        /// </summary>
        string lInfo = "";
        string lCheckCodeInfo = "";

        /// <summary>
        /// Returns the form to its first-shown state; it runs at construction and again after every
        /// return to login. hasDefaultPhoneText is set true before the placeholder is assigned, so
        /// the TextChanged that this assignment raises ignores it and the text stays grey.
        /// </summary>
        void Init()
        {
            hasPhoneText = false;
            hasDefaultPhoneText = true;
            tbPhoneNumber.ForeColor = System.Drawing.Color.Gray;
            defaultPhoneText = "请输入手机号码";
            tbPhoneNumber.Text = defaultPhoneText;
            tbPhoneNumber.Focus();

            tbVerificationCode.Text = "";
            // The code box stays disabled and grey until a code request succeeds.
            pnlVerificationCode.Enabled = false;
            pnlVerificationCode.BackColor = Color.FromArgb(240, 240, 240);

            tbContacts.Text = "";
            tbEmail.Text = "";
            tbUserAccount.Text = "";
            tbPassword.Text = "";

            lblCheckPhoneNum.Visible = false;
            lblCheckVerificationCode.Visible = false;
            lblCheckUserAccount.Visible = false;
            lblCheckContacts.Visible = false;
            lblCheckEmail.Visible = false;
            lblRegisterError.Visible = false;

            cbAcceptAgreement.Checked = false;
            // Register starts disabled and only the agreement checkbox enables it.
            btnRegister.Enabled = false;



            btnGetVerificationCode.Enabled = true;
            btnGetVerificationCode.Text = "获取验证码";
            // Stops any countdown still running, so a reset form can request a code at once.
            TimeVerificationCode.Stop();
            _countdown = 60;

            IsRegisterSuccess = false;
        }

        /// <summary>
        /// Checks the fields in a fixed order (phone, code, user name, password, contacts, email)
        /// and returns false at the first failure after showing that field's message label and
        /// hiding the general error. Each passed check hides its own label, so only the first
        /// problem is shown. For example, a valid phone with an empty code box shows the code-empty
        /// message, and the user name is never checked.
        /// </summary>
        bool ValidateOfPhoneRegister()
        {
            // The placeholder text counts as an empty phone number. The length test uses the
            // untrimmed text, while the format test trims it.
            if (tbPhoneNumber.Text.Contains("请输入手机号码") || tbPhoneNumber.Text.Length == 0)
            {
                lblCheckPhoneNum.Visible = true;
                lblRegisterError.Visible = false;
                lblCheckPhoneNum.Text = "手机号码不能为空";
                return false;
            }
            else if (!Verification.IsPhoneNumber(tbPhoneNumber.Text.Trim()))
            {
                lblCheckPhoneNum.Visible = true;
                lblRegisterError.Visible = false;
                lblCheckPhoneNum.Text = "手机号码格式错误";
                return false;
            }
            else
            {
                lblCheckPhoneNum.Visible = false;
                if (tbVerificationCode.Text.Length == 0)
                {
                    lblCheckVerificationCode.Visible = true;
                    lblRegisterError.Visible = false;
                    lblCheckVerificationCode.Text = "验证码不能为空";
                    return false;
                }
                else
                {
                    lblCheckVerificationCode.Visible = false;
                    if (tbUserAccount.Text.Length == 0)
                    {
                        lblCheckUserAccount.Visible = true;
                        lblRegisterError.Visible = false;
                        lblCheckUserAccount.Text = "用户名不能为空";
                        return false;
                    }
                    else
                    {
                        lblCheckUserAccount.Visible = false;
                        if (tbPassword.Text.Length == 0)
                        {
                            lblRegisterError.Visible = false;
                            return false;
                        }
                        else if (!Verification.IsCorrectPassword(tbPassword.Text))
                        {
                            lblCheckPassword.Visible = true;
                            lblRegisterError.Visible = false;
                            lblCheckPassword.Text = "6-18位，字母、数字或常用符号";
                            return false;
                        }
                        else if (tbContacts.Text.Length == 0)
                        {
                            lblCheckContacts.Visible = true;
                            lblRegisterError.Visible = false;
                            lblCheckContacts.Text = "联系人不能为空";
                            return false;
                        }
                        else
                        {
                            lblCheckContacts.Visible = false;
                            if (tbEmail.Text.Length == 0)
                            {
                                lblCheckEmail.Visible = true;
                                lblRegisterError.Visible = false;
                                lblCheckEmail.Text = "邮箱不能为空";
                                return false;
                            }
                            else if (!Verification.IsEmail(tbEmail.Text.Trim()))
                            {
                                lblCheckEmail.Visible = true;
                                lblRegisterError.Visible = false;
                                lblCheckEmail.Text = "邮箱格式不正确";
                                return false;
                            }
                            else
                            {
                                lblCheckEmail.Visible = false;
                                return true;
                            }
                        }//if (tbContacts.Text.Length == 0)
                    }//if (tbUserAccount.Text.Length == 0)
                }//if (tbVerificationCode.Text.Length == 0)
            }//if (tbPhoneNumber.Text.Length == 0)
        }

        /// <summary>
        /// Snapshot of the form read by the provider calls; it is filled from the text boxes right
        /// before each request starts.
        /// </summary>
        string orgName, phoneNumber, checkCode, linker, email;

        void RegisterOfPhone(string phoneCheckCode)
        {
            // Copies every trimmed box into the snapshot fields before the request starts. The
            // password is trimmed too, so leading or trailing spaces are not sent.
            orgName = txtOrganizationName.Text.Trim();
            linker = tbContacts.Text.Trim();
            email = tbEmail.Text.Trim();
            phoneNumber = tbPhoneNumber.Text.Trim();
            checkCode = tbVerificationCode.Text.Trim();
            userName = tbUserAccount.Text.Trim();
            password = tbPassword.Text.Trim();
            StartAsynchRegister();

        }

        void GetPhoneCheckCode(string phoneNum)
        {

            // Only the phone number is captured here, since the code request uses nothing else.
            phoneNumber = tbPhoneNumber.Text.Trim();
            StartAsynchGetCheckCode();
            
        }
        #endregion

        #region 组件事件处理
        public event EventHandler BackToLoginEvent;

        /// <summary>
        /// Clears the placeholder on focus unless the user has already typed a number.
        /// hasDefaultPhoneText is dropped first, so the TextChanged raised by clearing the box runs
        /// and keeps hasPhoneText false; the text stays grey until real input arrives.
        /// </summary>
        private void tbPhoneNumber_Enter(object sender, EventArgs e)
        {
            lblCheckPhoneNum.Visible = false;
            if (!hasPhoneText)
            {
                hasDefaultPhoneText = false;
                tbPhoneNumber.Text = string.Empty;
            }
        }

        /// <summary>
        /// Puts the grey placeholder back when the box is left blank. hasDefaultPhoneText is set
        /// first, so the TextChanged that follows does not treat the placeholder as typed input.
        /// </summary>
        private void tbPhoneNumber_Leave(object sender, EventArgs e)
        {
            if (!hasPhoneText)
            {
                hasDefaultPhoneText = true;
                tbPhoneNumber.ForeColor = System.Drawing.Color.Gray;
                tbPhoneNumber.Text = defaultPhoneText;
            }
        }

        /// <summary>
        /// Tracks real input only while the placeholder is off: non-blank text turns the box black
        /// and sets hasPhoneText. Deleting back to blank clears the flag, so Leave restores the
        /// placeholder; for example, typing digits and then erasing them all leaves hasPhoneText
        /// false.
        /// </summary>
        private void tbPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            if (!hasDefaultPhoneText)
            {
                if (!tbPhoneNumber.Text.Trim().Equals(string.Empty))
                {
                    tbPhoneNumber.ForeColor = System.Drawing.Color.Black;
                    hasPhoneText = true;
                }
                else
                {
                    hasPhoneText = false;
                }
            }

        }

        /// <summary>
        /// Repeats the phone checks from ValidateOfPhoneRegister. Only a number that passes them
        /// disables the button, starts the countdown and sends the request, so a bad number never
        /// starts the timer.
        /// </summary>
        private void btnGetVerificationCode_Click(object sender, EventArgs e)
        {
            if (tbPhoneNumber.Text.Contains("请输入手机号码") || tbPhoneNumber.Text.Length == 0)
            {
                lblCheckPhoneNum.Visible = true;
                lblCheckPhoneNum.Text = "手机号码不能为空";
            }
            else if (!Verification.IsPhoneNumber(tbPhoneNumber.Text.Trim()))
            {
                lblCheckPhoneNum.Visible = true;
                lblCheckPhoneNum.Text = "手机号码格式错误";
            }
            else
            {
                _countdown = 60;
                btnGetVerificationCode.Enabled = false;
                TimeVerificationCode.Start();
                lblCheckPhoneNum.Visible = false;
                lblCheckPhoneNum.Text = "";
                GetPhoneCheckCode(tbPhoneNumber.Text.Trim());
            }
        }

        /// <summary>
        /// Runs once per timer interval, which the designer sets to 1000 ms. Starting from 60, the
        /// first tick shows 59 seconds, and the sixtieth tick reaches zero, which restores the
        /// button's text, enables it and stops the timer.
        /// </summary>
        private void TimeVerificationCode_Tick(object sender, EventArgs e)
        {
            --_countdown;
            if (_countdown == 0)
            {
                btnGetVerificationCode.Enabled = true;
                btnGetVerificationCode.Text = "获取验证码";
                TimeVerificationCode.Stop();
            }
            else
                btnGetVerificationCode.Text = _countdown.ToString() + "秒后重新获取";
        }

        private void tbVerificationCode_Enter(object sender, EventArgs e)
        {
            lblCheckVerificationCode.Visible = false;
            lblCheckVerificationCode.Text = "";
        }

        private void tbContacts_Enter(object sender, EventArgs e)
        {
            lblCheckContacts.Visible = false;
            lblCheckContacts.Text = "";
        }

        private void tbEmail_Enter(object sender, EventArgs e)
        {
            lblCheckEmail.Visible = false;
            lblCheckEmail.Text = "";
        }

        private void tbUserAccount_Enter(object sender, EventArgs e)
        {
            lblCheckUserAccount.Visible = false;
            lblCheckUserAccount.Text = "";
        }

        private void tbPassword_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises BackToLoginEvent first and then resets the form with Init, so handlers still see
        /// the entered values and the registration result. The reset happens after a successful
        /// registration and also when the user follows the login link.
        /// </summary>
        public void OnBackToLoginEvent(object sender, EventArgs e)
        {
            if (BackToLoginEvent != null)
                BackToLoginEvent(sender, e);
            Init();
        }

        private void CbAcceptAgreement_CheckedChanged(object sender, EventArgs e)
        {
            // Register's enabled state mirrors the checkbox; BtnRegister_EnabledChanged then
            // repaints its background.
            if (cbAcceptAgreement.Checked)
                btnRegister.Enabled = true;
            else
                btnRegister.Enabled = false;
        }
        private void LblAcceptAgreement_Click(object sender, EventArgs e)
        {
            // Opens the terms form modally, so this handler does not return until that form
            // closes.
            FrmPact p = new FrmPact();
            p.ShowDialog();
        }

        private void BtnRegister_EnabledChanged(object sender, EventArgs e)
        {
            // Every change to Register's Enabled flag passes through here, whether it comes from
            // Init, the checkbox, a request start or its completion: the active color when
            // enabled, silver when disabled.
            if (btnRegister.Enabled)
                btnRegister.BackColor = GlobalColors.NaviActiveBackColor;
            else
                btnRegister.BackColor = Color.Silver;
        }

        private void BtnRegister_Click(object sender, EventArgs e)
        {
            // Registration starts only after every field passes validation; when one fails, its
            // message label stays showing.
            if (ValidateOfPhoneRegister())
            {
                RegisterOfPhone(tbVerificationCode.Text.Trim());
            }
        }

        private void LnklblBackToLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Going back to login clears the whole form through Init, so anything typed is
            // discarded.
            OnBackToLoginEvent(this, null);
        }

        #endregion
    }
}
