/*
 * Shows a bidder sign-in form for a batched bid opening. It collects organization, agent, phone,
 * post and email, checks them, and submits them through ServiceController.BatchBidOpeningSign on a
 * worker thread. The (packCodes, stageIds) constructor builds an editable form and prefills it
 * from signInfo.txt under Consts.TenderPath, or from the user's organization. The
 * BidOpeningSignInfo constructor shows an existing sign-in read-only and turns the submit button
 * into a close button marked by Tag "00". The click handler validates on the UI thread, then Sign
 * reads and updates controls only through Invoke, rewrites the text file, and either raises
 * SignSuccessEvent or re-enables the fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.BusinessLogic;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BatchPacksBidOpeningV4.Controllers;
using WELRITEC.BatchPacksBidOpeningV4.Properties;
using System.Text.RegularExpressions;
using Comm.Library.Log;
using CA.Helper;
using WELRITEC.ProjectManagerCommonInfo.RegexUtility;
using WELRITEC.BaseLibrary;
using WELRITEC.BidOpeningServiceV3;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    public class CtrlSign : UserControl
    {
        /// <summary>
        /// Raised on the UI thread, through Invoke in Sign, only after the service call returns
        /// true.
        /// </summary>
        public event VoidDelegate SignSuccessEvent;
        /// <summary>
        /// Raised with null sender and args by the close button in read-only mode and by the cancel
        /// button; the host decides what closing means.
        /// </summary>
        public event EventHandler CloseEvent;

        /// <summary>
        /// Assigned only by the read-only constructor when it gets a non-null record; the editable
        /// constructor leaves it null.
        /// </summary>
        private BidOpeningSignInfo _bidOpeningSign = null;
        #region IM【3081】添加了批量打包时投标人签到功能
        /// <summary>
        /// Passed unchanged to BatchBidOpeningSign together with _stageIds; this class never parses
        /// either string.
        /// </summary>
        private string _packCodes = "";
        private string _stageIds = "";
        #endregion

        #region 界面语言版
        /// <summary>
        /// Shared scratch for localized text: each message first gets its default text, is passed
        /// by reference to the language helper, and whatever langVal then holds is displayed.
        /// </summary>
        string langVal = "";
        #endregion

        public CtrlSign(string packCodes, string stageIds)
        {
            InitializeComponent();

            Consts.GetLangHelperInstance().GetControls(this);

            _packCodes = packCodes;
            _stageIds = stageIds;

            // The Tag links each text box to its counter label, which txtRemark_TextChanged reads
            // back as a Label. The Tags are set before the file prefill below, so the TextChanged
            // raised by the prefill already updates the counters. txtOrgName has no Tag and so has
            // no counter.
            this.txtAgent.Tag = this.lblAgentSize;
            this.txtTel.Tag = this.lbltelSize;
            this.txtEmail.Tag = this.lblEmailSize;
            this.txtPost.Tag = this.lblPostSize;

            // Replaces the designer placeholder counters with zero over the box limit, for example
            // "0/30" for the agent and "0/20" for the phone.
            this.lblAgentSize.Text = string.Format("0/{0}", txtAgent.MaxLength);
            this.lbltelSize.Text = string.Format("0/{0}", txtTel.MaxLength);
            this.lblEmailSize.Text = string.Format("0/{0}", txtEmail.MaxLength);
            this.lblPostSize.Text = string.Format("0/{0}", txtPost.MaxLength);

            #region IM【2502】语言全球版需求
            LoadControlsLanguage();
            #endregion

            // Any exception while reading the file is swallowed, so fields filled before the
            // failure keep their values and the form still opens.
            try
            {
                // Reads the file Sign writes: one "key:value" line per field. Each Substring
                // length equals its prefix length, for example 6 for "agent:". The remark line is
                // recognized but ignored, and lines with unknown prefixes are skipped.
                string path = Consts.TenderPath + "\\signInfo.txt";
                if (System.IO.File.Exists(path))
                {
                    // Encoding.Default matches the encoding Sign writes with, so non-ASCII names
                    // survive the round trip.
                    StreamReader sr = new StreamReader(path, System.Text.Encoding.Default);
                    string text = "";
                    while ((text = sr.ReadLine()) != null)
                    {
                        if (text.StartsWith("org:"))
                        {
                            txtOrgName.Text = text.Substring(4);
                        }
                        else if (text.StartsWith("agent:"))
                        {
                            txtAgent.Text = text.Substring(6);
                        }
                        else if (text.StartsWith("tel:"))
                        {
                            txtTel.Text = text.Substring(4);
                        }
                        else if (text.StartsWith("post:"))
                        {
                            txtPost.Text = text.Substring(5);
                        }
                        else if (text.StartsWith("remark:"))
                        {

                        }
                        else if (text.StartsWith("email:"))
                        {
                            txtEmail.Text = text.Substring(6);
                        }

                    }
                    sr.Close();
                }
                else
                {
                    // Used only when no saved file exists; a saved file takes priority over the
                    // logged-in user's organization.
                    txtOrgName.Text = Consts.UserInfo.OrganizationName;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Read-only view of an existing sign-in. With a null argument, nothing below runs and the
        /// form keeps its designer state.
        /// </summary>
        public CtrlSign(BidOpeningSignInfo bidOpeningSign)
        {
            InitializeComponent();
            _bidOpeningSign = null;
            Consts.GetLangHelperInstance().GetControls(this);
            if (bidOpeningSign != null)
            {
                _bidOpeningSign = bidOpeningSign;

                txtOrgName.Text = bidOpeningSign.OrganizationName;
                // Disabling each box and whitening its surrounding panel border makes the field
                // look like plain text rather than an input.
                txtOrgName.Enabled = false;
                this.panelEx2.BorderRenderStyle.LineColor = Color.White;

                txtAgent.Text = _bidOpeningSign.LegalAgent;
                txtAgent.Enabled = false;
                this.panelEx1.BorderRenderStyle.LineColor = Color.White;

                txtPost.Text = _bidOpeningSign.Post;
                txtPost.Enabled = false;
                this.panelEx3.BorderRenderStyle.LineColor = Color.White;

                txtTel.Text = _bidOpeningSign.TelephoneNumber;
                txtTel.Enabled = false;
                this.panelEx4.BorderRenderStyle.LineColor = Color.White;

                picSign.Visible = true;

                txtEmail.Text = _bidOpeningSign.Email;
                txtEmail.Enabled = false;

                #region IM【2502】语言全球版需求
                LoadControlsLanguage();
                #endregion

                langVal = "关闭";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_Close", ref langVal);
                btnSign.Text = langVal;
                // Tag "00" makes btnSign_Click raise CloseEvent instead of validating and signing.
                btnSign.Tag = "00";
                btnSign.Enabled = true;

                // With the cancel button hidden, this centers the single button where the pair
                // was. The pair spanned 215 to 423 (center 319), and a 100-wide button at 269
                // spans 269 to 369, which is also centered at 319.
                btnSign.Location = new Point(269, 15);

                btnCancel.Visible = false;

                // Hides the red required-field asterisks, since nothing can be edited here.
                this.label8.Visible = false;
                this.label9.Visible = false;
                this.label6.Visible = false;

                #region 重置提示标签
                lblAgentSize.Visible = false;
                lblAgentSize.Visible = false;

                lbltel.Visible = false;
                lbltelSize.Visible = false;

                lblPostSize.Visible = false;
                lblEmail.Visible = false;
                lblEmailSize.Visible = false;
                #endregion
            }


        }

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // Checks run in order (agent, phone, email) and stop at the first failure, which shows
            // a red hint beside the field and focuses it. Hints for fields that pass are hidden,
            // but hints for later fields are left as they were. Trim makes a whitespace-only agent
            // count as empty.
            if (txtAgent.Text.Trim().Length == 0)
            {
                langVal = "委托代理人不能为空！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_lblAgent", ref langVal);
                lblAgent.Text = langVal;
                lblAgent.Visible = true;
                txtAgent.Focus();
                return false;
            }
            else
            {
                lblAgent.Visible = false;
            }
            if (txtTel.Text.Trim().Length == 0)
            {
                langVal = "电话号码不能为空！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labtel", ref langVal);
                lbltel.Text = langVal;
                lbltel.Visible = true;
                txtTel.Focus();
                return false;
            }
            else if (this.txtTel.Text.Trim().Length > 20)
            {
                langVal = "电话号码长度不可以超过20个字符！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labtel1", ref langVal);
                lbltel.Text = langVal;
                lbltel.Visible = true;
                txtTel.Focus();
                return false;
            }
            else if (RgxPhoneNumber.PhoneNumber(txtTel.Text.Trim()) == false)
            {
                langVal = "电话号码格式不正确！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labtel2", ref langVal);
                lbltel.Text = langVal;
                lbltel.Visible = true;
                txtTel.Focus();
                return false;
            }
            else
            {
                lbltel.Visible = false;
            }
            // The email box is tested untrimmed, so whitespace-only input passes this check and is
            // then rejected by the regex, which must start with a word character.
            if (string.IsNullOrEmpty(this.txtEmail.Text))
            {
                langVal = "邮箱不能为空！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labEmail", ref langVal);
                lblEmail.Text = langVal;
                lblEmail.Visible = true;
                txtEmail.Focus();
                return false;
            }
            else if (this.txtEmail.Text.Trim().Length > 50)
            {
                langVal = "邮箱长度不可以超过50个字符！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labEmail1", ref langVal);
                lblEmail.Text = langVal;
                lblEmail.Visible = true;
                txtEmail.Focus();
                return false;
            }
            else
            {
                Regex regex = new Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
                if (!regex.IsMatch(txtEmail.Text))
                {
                    langVal = "邮箱格式不正确！";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labEmail2", ref langVal);
                    lblEmail.Text = langVal;
                    lblEmail.Visible = true;
                    txtEmail.Focus();
                    return false;
                }
                else
                {
                    lblEmail.Visible = false;
                }
             }
            return true;
        }

        /// <summary>
        /// 验证CA签到
        /// </summary>
        /// <returns></returns>
        private bool ValidateCA()
        {
            // Checks three things in order: a current certificate ID exists, CheckCertExpire does
            // not return -1, and signing a fixed sample returns a non-empty result. Only the
            // exception path shows a message box; the other failures just leave the localized
            // reason in langVal and return false.
            String isCAValidate = SettingConfig.SystemConfigManager().GetAppSettingsIsBidValidateCA().ToLower();
            try
            {
                CAHelper caHelper = WELRITEC.BatchPacksBidOpeningV4.BusinessLogic.CADecryptHelper.GetCAHelperInstance(true);

                if (string.IsNullOrEmpty(caHelper.GetCurrentCertID()))
                {
                    #region IM【2502】语言全球版需求
                    langVal = "证书验证失败,无法完成签到!";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_certfailed", ref langVal);
                    #endregion

                    return false;
                }

                if (caHelper.CheckCertExpire() == -1)
                {
                    #region IM【2502】语言全球版需求
                    langVal = "CA证书验证失败，无法完成签到！";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_CAvalfailed", ref langVal);
                    #endregion

                    return false;
                }

                // Signs a fixed sample string only to confirm the certificate can sign; the
                // signature itself is discarded.
                if (string.IsNullOrEmpty(caHelper.SignData("123")))
                {
                    #region IM【2502】语言全球版需求
                    langVal = "对该签到数据进行数字签名失败,CA验证失败!";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_signfailed", ref langVal);
                    #endregion

                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged in full, and its message is also appended to the dialog
                // shown to the user.
                LogHelper.WriteLog(ex.Message, ex);

                langVal = "CA证书验证失败，无法完成签到！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_CAvalfailed", ref langVal);
                FrmMessageBox.FrmMessage.ShowModal(langVal + "\r\n" + ex.Message);

                return false;
            }

            return true;
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
            // The Tag marks which mode the constructor set up. Only the editable mode reaches
            // validation and signing.
            if (btnSign.Tag != null && btnSign.Tag.ToString() == "00")
            {
                if (CloseEvent != null)
                {
                    CloseEvent(null, null);
                }
            }
            else
            {
                if (ValidateData())
                {
                    // Disabled before the thread starts, so a second click cannot start a second
                    // sign-in while the first is running.
                    btnSign.Enabled = false;
                    Thread th = new Thread(new ThreadStart(Sign));
                    th.Start();                    
                }
            }
        }
        /// <summary>
        /// Runs on a worker thread, so every control access goes through Invoke. The network call
        /// itself runs outside Invoke and does not block the UI.
        /// </summary>
        private void Sign()
        {
            string orgStr = "";
            string agentStr = "";
            string telStr = "";
            string postStr = "";
            string remark = "";
            string email = "";
            string certID = "";

            // Invoke is synchronous, so the local strings are filled before the file write and the
            // service call below use them.
            this.Invoke(new MethodInvoker(delegate()
                        {
                            btnSign.Enabled = false;
                            orgStr = txtOrgName.Text.Trim();
                            agentStr = txtAgent.Text.Trim();
                            telStr = txtTel.Text.Trim();
                            postStr = txtPost.Text.Trim();
                            email = this.txtEmail.Text.Trim();
                            // Remark is always empty here, so the saved file always has an empty
                            // "remark:" line.
                            remark = "";
                            txtOrgName.Enabled = false;
                            txtAgent.Enabled = false;
                            txtTel.Enabled = false;
                            txtPost.Enabled = false;
                            this.txtEmail.Enabled = false;
                         
                        }));            

            //保存签到信息，下次打开时自动填充
            try
            {
                // Writes the same prefixes the editable constructor parses, using
                // Encoding.Default. This happens before the service call, so entries are
                // remembered even when sign-in fails. Any file error is ignored and sign-in
                // continues.
                string path = Consts.TenderPath + "\\signInfo.txt";
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                FileStream fs = new FileStream(path, FileMode.Create);
                StringBuilder sb = new StringBuilder();
                sb.Append("org:");
                sb.AppendLine(orgStr);
                sb.Append("agent:");
                sb.AppendLine(agentStr);
                sb.Append("tel:");
                sb.AppendLine(telStr);
                sb.Append("post:");
                sb.AppendLine(postStr);
                sb.Append("remark:");
                sb.AppendLine(remark);
                sb.Append("email:");
                sb.AppendLine(email);
                byte[] bytes = Encoding.Default.GetBytes(sb.ToString());
                fs.Write(bytes, 0, bytes.Length);
                fs.Flush();
                fs.Close();
            }
            catch
            {
            }

            string message = "";
            #region IM【3081】添加了批量打包时投标人签到功能
            // The service reports failure text through message, which is appended to the localized
            // failure prompt. On failure the fields and button are re-enabled for a retry.
            if (!ServiceController.Instance().BatchBidOpeningSign(
                Consts.TenderNo, 
                _packCodes,
                _stageIds, 
                Consts.TenderNoNumber, 
                orgStr, 
                agentStr, 
                telStr, 
                postStr, 
                remark, 
                certID, 
                email, ref message))
            {
                // IsHandleCreated guards Invoke, which needs a window handle. Without a handle the
                // result is dropped and no UI update happens.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        btnSign.Enabled = true;
                        txtOrgName.Enabled = true;
                        txtAgent.Enabled = true;
                        txtTel.Enabled = true;
                        txtPost.Enabled = true;
                        this.txtEmail.Enabled = true;

                        langVal = "签到失败，请重试！";
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_Signfailed", ref langVal);
                        FrmMessageBox.FrmMessage.ShowModal(langVal + message);
                    }));
                }
            }
            else
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        if (SignSuccessEvent != null)
                        {
                            SignSuccessEvent();
                        }
                    }));
                }
            }

            #endregion
        }

        private void CtrlSign_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The pattern allows zero digits, so an empty string returns true; any non-digit returns
        /// false.
        /// </summary>
        private bool IsTelephone(string str)
        {
            Regex regex = new Regex(@"^[0-9]*$");
            bool matched = regex.IsMatch(str);

            return matched;
        }

        /// <summary>
        /// Shared TextChanged handler for the text boxes. It first updates the counter label found
        /// in Tag: for example, 20 characters in txtTel shows "20/20" in red, and any shorter
        /// length shows grey. It then strips every character listed in Resources.filterChars.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            #region IM【2502】语言全球版需求
            TextBox tb = (TextBox)sender;
            Label lb = null;
            if (tb.Tag != null)
            {
                lb = (Label)tb.Tag;

                lb.Text = string.Format("{0}/{1}", tb.TextLength, tb.MaxLength);

                if ((tb.Text.Length == tb.MaxLength))
                {
                    lb.ForeColor = Color.Red;
                }
                else
                {
                    lb.ForeColor = Color.FromArgb(153, 153, 153);
                }
            }

            int selectionStart = 0;
            int charBeforeSelection = 0;
            string specialChars = Resources.filterChars;

            // With no filter list configured, only the counter update happens.
            if (string.IsNullOrEmpty(specialChars))
            {
                return;
            }

            bool havaSpecialChar = false;
            TextBox tbText = sender as TextBox;
            string str = tbText.Text;

            for (int i = 0; i < specialChars.Length; i++)
            {
                if (str.Contains(specialChars[i].ToString()))
                {
                    havaSpecialChar = true;
                }
            }

            if (havaSpecialChar)
            {
                for (int i = 0; i < specialChars.Length; i++)
                {
                    str = str.Replace(specialChars[i].ToString(), "");
                }
                // The caret moves back by the number of removed characters. For example, text of
                // length 4 with the caret at 3, where one filtered character is removed, leaves
                // length 3 and the caret at 2. Math.Max keeps the caret from going negative.
                charBeforeSelection = tbText.Text.Length - str.Length;

                selectionStart = tbText.SelectionStart - charBeforeSelection;

                // The handler is detached while Text is reassigned, so the assignment does not
                // re-enter this method.
                tbText.TextChanged -= new EventHandler(txtRemark_TextChanged);

                tbText.Text = str;

                tbText.SelectionStart = Math.Max(0, selectionStart);

                tbText.TextChanged += new EventHandler(txtRemark_TextChanged);
            }
            #endregion
        }

        private void txtOrgName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8)
            {
                return;
            }
            string pattern = @"[a-zA-Z0-9\u4e00-\u9fa5]";
            if (!Regex.IsMatch(e.KeyChar.ToString(), pattern))
            {
                e.Handled = true;
            }
            string specialChars = Resources.filterChars;
            if (string.IsNullOrEmpty(specialChars)) return;
            if (specialChars.Contains(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
        }

        #region IM【2502】语言全球版需求
        /// <summary>
        /// 加载多语言控件
        /// </summary>
        private void LoadControlsLanguage()
        {
            // Unlike the other lookups, this uses GetValueByKey's return value. The phone and
            // email hint labels copy the agent hint as a placeholder, and ValidateData sets their
            // real messages when a check fails.
            langVal = "投标单位";
            this.lblCompany.Text = Consts.GetLangHelperInstance().GetValueByKey("lblCompany", ref langVal).ToString();

            langVal = "委托代理人";
            this.lblAgentName.Text = Consts.GetLangHelperInstance().GetValueByKey("lblAgentName", ref langVal).ToString();

            langVal = "电话号码";
            this.lblPhone.Text = Consts.GetLangHelperInstance().GetValueByKey("lblPhone", ref langVal).ToString();

            langVal = "邮箱";
            this.lblMailBox.Text = Consts.GetLangHelperInstance().GetValueByKey("lblMailBox", ref langVal).ToString();

            langVal = "职务";
            this.lblZhiwu.Text = Consts.GetLangHelperInstance().GetValueByKey("lblZhiwu", ref langVal).ToString();

            langVal = "提交";
            this.btnSign.Text = Consts.GetLangHelperInstance().GetValueByKey("btnSign", ref langVal).ToString();

            langVal = "提示";
            this.lblAgent.Text = Consts.GetLangHelperInstance().GetValueByKey("lblAgent", ref langVal).ToString();

            //投标人签到-电话号码
            this.lbltel.Text = lblAgent.Text;
            //投标人签到-邮箱
            this.lblEmail.Text = lblAgent.Text;

            langVal = "取消";
            this.btnCancel.Text = Consts.GetLangHelperInstance().GetValueByKey("btnCancel", ref langVal).ToString();
        }
        #endregion

        /// <summary>
        /// The cancel button is hidden in read-only mode, so only the editable form raises
        /// CloseEvent from here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.CloseEvent(null, null);
        }

        #region 组件设计器生成的代码

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing managed resources, then lets the base
        /// control release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds six rows docked at the top of panelEx5: organization, agent, phone, email, post
        /// and the button bar. Each field row has a 167-wide grey caption panel on the left and a
        /// field panel filling the rest. The constructors call this first, because everything they
        /// do afterwards assumes these controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtOrgName = new System.Windows.Forms.TextBox();
            this.txtAgent = new System.Windows.Forms.TextBox();
            this.lblAgentName = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPost = new System.Windows.Forms.TextBox();
            this.lblZhiwu = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblMailBox = new System.Windows.Forms.Label();
            this.btnSign = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbltel = new System.Windows.Forms.Label();
            this.lblAgent = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.panelEx21 = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.lblPostSize = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx20 = new Comm.Controls.VCL.PanelEx();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblEmailSize = new System.Windows.Forms.Label();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.lbltelSize = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblAgentSize = new System.Windows.Forms.Label();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.picSign = new System.Windows.Forms.PictureBox();
            this.panelEx5.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.panelEx18.SuspendLayout();
            this.panelEx19.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx20.SuspendLayout();
            this.panelEx15.SuspendLayout();
            this.panelEx16.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx17.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCompany.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCompany.Location = new System.Drawing.Point(55, 9);
            this.lblCompany.Margin = new System.Windows.Forms.Padding(0);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(56, 17);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "投标单位";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrgName
            // 
            this.txtOrgName.BackColor = System.Drawing.Color.White;
            this.txtOrgName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOrgName.Enabled = false;
            this.txtOrgName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtOrgName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtOrgName.Location = new System.Drawing.Point(8, 9);
            this.txtOrgName.MaxLength = 50;
            this.txtOrgName.Name = "txtOrgName";
            this.txtOrgName.ReadOnly = true;
            this.txtOrgName.ShortcutsEnabled = false;
            this.txtOrgName.Size = new System.Drawing.Size(459, 16);
            this.txtOrgName.TabIndex = 1;
            this.txtOrgName.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtOrgName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // txtAgent
            // 
            this.txtAgent.BackColor = System.Drawing.Color.White;
            this.txtAgent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAgent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAgent.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtAgent.Location = new System.Drawing.Point(3, 4);
            this.txtAgent.Margin = new System.Windows.Forms.Padding(0);
            this.txtAgent.MaxLength = 30;
            this.txtAgent.Name = "txtAgent";
            this.txtAgent.ShortcutsEnabled = false;
            this.txtAgent.Size = new System.Drawing.Size(196, 16);
            this.txtAgent.TabIndex = 3;
            this.txtAgent.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtAgent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // lblAgentName
            // 
            this.lblAgentName.AutoSize = true;
            this.lblAgentName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgentName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAgentName.Location = new System.Drawing.Point(49, 9);
            this.lblAgentName.Margin = new System.Windows.Forms.Padding(0);
            this.lblAgentName.Name = "lblAgentName";
            this.lblAgentName.Size = new System.Drawing.Size(68, 17);
            this.lblAgentName.TabIndex = 2;
            this.lblAgentName.Text = "委托代理人";
            this.lblAgentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTel
            // 
            this.txtTel.BackColor = System.Drawing.Color.White;
            this.txtTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtTel.Location = new System.Drawing.Point(3, 4);
            this.txtTel.Margin = new System.Windows.Forms.Padding(0);
            this.txtTel.MaxLength = 20;
            this.txtTel.Name = "txtTel";
            this.txtTel.ShortcutsEnabled = false;
            this.txtTel.Size = new System.Drawing.Size(196, 16);
            this.txtTel.TabIndex = 5;
            this.txtTel.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhone.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPhone.Location = new System.Drawing.Point(55, 9);
            this.lblPhone.Margin = new System.Windows.Forms.Padding(0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(56, 17);
            this.lblPhone.TabIndex = 4;
            this.lblPhone.Text = "联系电话";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPost
            // 
            this.txtPost.BackColor = System.Drawing.Color.White;
            this.txtPost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPost.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPost.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPost.Location = new System.Drawing.Point(3, 4);
            this.txtPost.Margin = new System.Windows.Forms.Padding(0);
            this.txtPost.MaxLength = 30;
            this.txtPost.Name = "txtPost";
            this.txtPost.ShortcutsEnabled = false;
            this.txtPost.Size = new System.Drawing.Size(196, 16);
            this.txtPost.TabIndex = 7;
            this.txtPost.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtPost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // lblZhiwu
            // 
            this.lblZhiwu.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblZhiwu.AutoSize = true;
            this.lblZhiwu.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZhiwu.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblZhiwu.Location = new System.Drawing.Point(67, 9);
            this.lblZhiwu.Margin = new System.Windows.Forms.Padding(0);
            this.lblZhiwu.Name = "lblZhiwu";
            this.lblZhiwu.Size = new System.Drawing.Size(32, 17);
            this.lblZhiwu.TabIndex = 6;
            this.lblZhiwu.Text = "职务";
            this.lblZhiwu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.White;
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmail.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtEmail.Location = new System.Drawing.Point(3, 4);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(0);
            this.txtEmail.MaxLength = 30;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ShortcutsEnabled = false;
            this.txtEmail.Size = new System.Drawing.Size(196, 16);
            this.txtEmail.TabIndex = 6;
            this.txtEmail.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // lblMailBox
            // 
            this.lblMailBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMailBox.AutoSize = true;
            this.lblMailBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMailBox.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMailBox.Location = new System.Drawing.Point(67, 9);
            this.lblMailBox.Margin = new System.Windows.Forms.Padding(0);
            this.lblMailBox.Name = "lblMailBox";
            this.lblMailBox.Size = new System.Drawing.Size(32, 17);
            this.lblMailBox.TabIndex = 8;
            this.lblMailBox.Text = "邮箱";
            this.lblMailBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSign
            // 
            this.btnSign.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSign.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSign.FlatAppearance.BorderSize = 0;
            this.btnSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSign.ForeColor = System.Drawing.Color.White;
            this.btnSign.Location = new System.Drawing.Point(215, 15);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(100, 30);
            this.btnSign.TabIndex = 17;
            this.btnSign.Text = "提交";
            this.btnSign.UseVisualStyleBackColor = false;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(40, 10);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 14);
            this.label8.TabIndex = 19;
            this.label8.Text = "*";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(46, 10);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 20;
            this.label9.Text = "*";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.Location = new System.Drawing.Point(564, 307);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 20);
            this.label7.TabIndex = 113;
            this.label7.Text = "投标人签到";
            this.label7.Visible = false;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmail.ForeColor = System.Drawing.Color.Red;
            this.lblEmail.Location = new System.Drawing.Point(251, 10);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(30, 16);
            this.lblEmail.TabIndex = 117;
            this.lblEmail.Text = "提示";
            this.lblEmail.Visible = false;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(58, 10);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 116;
            this.label6.Text = "*";
            // 
            // lbltel
            // 
            this.lbltel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.ForeColor = System.Drawing.Color.Red;
            this.lbltel.Location = new System.Drawing.Point(251, 10);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new System.Drawing.Size(30, 16);
            this.lbltel.TabIndex = 115;
            this.lbltel.Text = "提示";
            this.lbltel.Visible = false;
            // 
            // lblAgent
            // 
            this.lblAgent.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAgent.AutoSize = true;
            this.lblAgent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgent.ForeColor = System.Drawing.Color.Red;
            this.lblAgent.Location = new System.Drawing.Point(251, 10);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Size = new System.Drawing.Size(30, 16);
            this.lblAgent.TabIndex = 114;
            this.lblAgent.Text = "提示";
            this.lblAgent.Visible = false;
            // 
            // panelEx5
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx5.Controls.Add(this.panelEx21);
            this.panelEx5.Controls.Add(this.panelEx18);
            this.panelEx5.Controls.Add(this.panelEx15);
            this.panelEx5.Controls.Add(this.panelEx12);
            this.panelEx5.Controls.Add(this.panelEx9);
            this.panelEx5.Controls.Add(this.panelEx6);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(16, 16);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(638, 228);
            this.panelEx5.TabIndex = 115;
            // 
            // panelEx21
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx21.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx21.Controls.Add(this.btnCancel);
            this.panelEx21.Controls.Add(this.btnSign);
            this.panelEx21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx21.Location = new System.Drawing.Point(0, 175);
            this.panelEx21.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Size = new System.Drawing.Size(638, 53);
            this.panelEx21.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(323, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelEx18
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx18.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx18.Controls.Add(this.panelEx19);
            this.panelEx18.Controls.Add(this.panelEx20);
            this.panelEx18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx18.Location = new System.Drawing.Point(0, 140);
            this.panelEx18.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Size = new System.Drawing.Size(638, 35);
            this.panelEx18.TabIndex = 4;
            // 
            // panelEx19
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 0F;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx19.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx19.Controls.Add(this.lblPostSize);
            this.panelEx19.Controls.Add(this.panelEx4);
            this.panelEx19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx19.Location = new System.Drawing.Point(167, 0);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(471, 35);
            this.panelEx19.TabIndex = 0;
            // 
            // lblPostSize
            // 
            this.lblPostSize.AutoSize = true;
            this.lblPostSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPostSize.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblPostSize.Location = new System.Drawing.Point(211, 9);
            this.lblPostSize.Name = "lblPostSize";
            this.lblPostSize.Size = new System.Drawing.Size(34, 17);
            this.lblPostSize.TabIndex = 4;
            this.lblPostSize.Text = "1/30";
            this.lblPostSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx4
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx4.Controls.Add(this.txtPost);
            this.panelEx4.Location = new System.Drawing.Point(8, 5);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(200, 25);
            this.panelEx4.TabIndex = 0;
            // 
            // panelEx20
            // 
            this.panelEx20.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 0F;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx20.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx20.Controls.Add(this.lblZhiwu);
            this.panelEx20.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx20.Location = new System.Drawing.Point(0, 0);
            this.panelEx20.Name = "panelEx20";
            this.panelEx20.Size = new System.Drawing.Size(167, 35);
            this.panelEx20.TabIndex = 0;
            // 
            // panelEx15
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx15.Controls.Add(this.panelEx16);
            this.panelEx15.Controls.Add(this.panelEx17);
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx15.Location = new System.Drawing.Point(0, 105);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Size = new System.Drawing.Size(638, 35);
            this.panelEx15.TabIndex = 3;
            // 
            // panelEx16
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 0F;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx16.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx16.Controls.Add(this.lblEmail);
            this.panelEx16.Controls.Add(this.panelEx3);
            this.panelEx16.Controls.Add(this.lblEmailSize);
            this.panelEx16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx16.Location = new System.Drawing.Point(167, 0);
            this.panelEx16.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(471, 35);
            this.panelEx16.TabIndex = 0;
            // 
            // panelEx3
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx3.Controls.Add(this.txtEmail);
            this.panelEx3.Location = new System.Drawing.Point(8, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(200, 25);
            this.panelEx3.TabIndex = 0;
            // 
            // lblEmailSize
            // 
            this.lblEmailSize.AutoSize = true;
            this.lblEmailSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmailSize.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblEmailSize.Location = new System.Drawing.Point(211, 9);
            this.lblEmailSize.Name = "lblEmailSize";
            this.lblEmailSize.Size = new System.Drawing.Size(34, 17);
            this.lblEmailSize.TabIndex = 4;
            this.lblEmailSize.Text = "1/30";
            this.lblEmailSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx17
            // 
            this.panelEx17.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle10.LineWidth = 0F;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx17.Controls.Add(this.lblMailBox);
            this.panelEx17.Controls.Add(this.label6);
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx17.Location = new System.Drawing.Point(0, 0);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Size = new System.Drawing.Size(167, 35);
            this.panelEx17.TabIndex = 0;
            // 
            // panelEx12
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx12.Controls.Add(this.panelEx13);
            this.panelEx12.Controls.Add(this.panelEx14);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx12.Location = new System.Drawing.Point(0, 70);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(638, 35);
            this.panelEx12.TabIndex = 2;
            // 
            // panelEx13
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 0F;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx13.Controls.Add(this.lbltelSize);
            this.panelEx13.Controls.Add(this.panelEx1);
            this.panelEx13.Controls.Add(this.lbltel);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx13.Location = new System.Drawing.Point(167, 0);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(471, 35);
            this.panelEx13.TabIndex = 0;
            // 
            // lbltelSize
            // 
            this.lbltelSize.AutoSize = true;
            this.lbltelSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltelSize.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lbltelSize.Location = new System.Drawing.Point(211, 9);
            this.lbltelSize.Name = "lbltelSize";
            this.lbltelSize.Size = new System.Drawing.Size(34, 17);
            this.lbltelSize.TabIndex = 4;
            this.lbltelSize.Text = "1/20";
            this.lbltelSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx1
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx1.Controls.Add(this.txtTel);
            this.panelEx1.Location = new System.Drawing.Point(8, 5);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(200, 25);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineWidth = 0F;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx14.Controls.Add(this.lblPhone);
            this.panelEx14.Controls.Add(this.label9);
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx14.Location = new System.Drawing.Point(0, 0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(167, 35);
            this.panelEx14.TabIndex = 0;
            // 
            // panelEx9
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx9.Controls.Add(this.panelEx10);
            this.panelEx9.Controls.Add(this.panelEx11);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx9.Location = new System.Drawing.Point(0, 35);
            this.panelEx9.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(638, 35);
            this.panelEx9.TabIndex = 1;
            // 
            // panelEx10
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle16.LineWidth = 0F;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx10.Controls.Add(this.panelEx2);
            this.panelEx10.Controls.Add(this.lblAgentSize);
            this.panelEx10.Controls.Add(this.lblAgent);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx10.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx10.Location = new System.Drawing.Point(167, 0);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(471, 35);
            this.panelEx10.TabIndex = 0;
            // 
            // panelEx2
            // 
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle17.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx2.Controls.Add(this.txtAgent);
            this.panelEx2.Location = new System.Drawing.Point(8, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(200, 25);
            this.panelEx2.TabIndex = 0;
            // 
            // lblAgentSize
            // 
            this.lblAgentSize.AutoSize = true;
            this.lblAgentSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgentSize.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblAgentSize.Location = new System.Drawing.Point(210, 9);
            this.lblAgentSize.Name = "lblAgentSize";
            this.lblAgentSize.Size = new System.Drawing.Size(34, 17);
            this.lblAgentSize.TabIndex = 4;
            this.lblAgentSize.Text = "1/30";
            this.lblAgentSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx11
            // 
            this.panelEx11.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle18.LineWidth = 0F;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx11.Controls.Add(this.lblAgentName);
            this.panelEx11.Controls.Add(this.label8);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(167, 35);
            this.panelEx11.TabIndex = 0;
            // 
            // panelEx6
            // 
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx6.Controls.Add(this.panelEx8);
            this.panelEx6.Controls.Add(this.panelEx7);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(638, 35);
            this.panelEx6.TabIndex = 0;
            // 
            // panelEx8
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle20.LineWidth = 0F;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle20;
            this.panelEx8.Controls.Add(this.txtOrgName);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Location = new System.Drawing.Point(167, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx8.Size = new System.Drawing.Size(471, 35);
            this.panelEx8.TabIndex = 0;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle21.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle21.LineWidth = 0F;
            tBorderRenderStyle21.ShowRightLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx7.Controls.Add(this.lblCompany);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(167, 35);
            this.panelEx7.TabIndex = 0;
            // 
            // picSign
            // 
            this.picSign.BackColor = System.Drawing.Color.Transparent;
            this.picSign.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.yiQianDao2;
            this.picSign.Location = new System.Drawing.Point(554, 18);
            this.picSign.Margin = new System.Windows.Forms.Padding(0);
            this.picSign.Name = "picSign";
            this.picSign.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.picSign.Size = new System.Drawing.Size(82, 82);
            this.picSign.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSign.TabIndex = 19;
            this.picSign.TabStop = false;
            this.picSign.Visible = false;
            // 
            // CtrlSign
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picSign);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panelEx5);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlSign";
            this.Padding = new System.Windows.Forms.Padding(16);
            this.Size = new System.Drawing.Size(670, 249);
            this.Load += new System.EventHandler(this.CtrlSign_Load);
            this.panelEx5.ResumeLayout(false);
            this.panelEx21.ResumeLayout(false);
            this.panelEx18.ResumeLayout(false);
            this.panelEx19.ResumeLayout(false);
            this.panelEx19.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx20.ResumeLayout(false);
            this.panelEx20.PerformLayout();
            this.panelEx15.ResumeLayout(false);
            this.panelEx16.ResumeLayout(false);
            this.panelEx16.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx17.ResumeLayout(false);
            this.panelEx17.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx14.ResumeLayout(false);
            this.panelEx14.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.TextBox txtOrgName;
        private System.Windows.Forms.TextBox txtAgent;
        private System.Windows.Forms.Label lblAgentName;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPost;
        private System.Windows.Forms.Label lblZhiwu;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblMailBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbltel;
        private System.Windows.Forms.Label lblAgent;
        /// <summary>
        /// Public, like btnCancel, so the hosting form can reach the button directly; its Text, Tag
        /// and Location are changed by the read-only constructor.
        /// </summary>
        public System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblEmail;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx21;
        public System.Windows.Forms.Button btnCancel;
        private Comm.Controls.VCL.PanelEx panelEx18;
        private Comm.Controls.VCL.PanelEx panelEx19;
        private Comm.Controls.VCL.PanelEx panelEx20;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private Comm.Controls.VCL.PanelEx panelEx16;
        private Comm.Controls.VCL.PanelEx panelEx17;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Label lblPostSize;
        private System.Windows.Forms.Label lblEmailSize;
        private System.Windows.Forms.Label lbltelSize;
        private System.Windows.Forms.Label lblAgentSize;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx1;
        /// <summary>
        /// Hidden by the designer and made visible only by the read-only constructor.
        /// </summary>
        private System.Windows.Forms.PictureBox picSign;

        #endregion
    }
}
