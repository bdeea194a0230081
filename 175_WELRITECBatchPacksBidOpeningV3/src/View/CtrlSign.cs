/*
 * A WinForms control for bidder sign-in on a batch of bid packs: it collects organization, agent,
 * phone, post and email, or shows an earlier sign-in as read-only. The pack-code constructor
 * prefills the boxes from signInfo.txt under the tender path; without that file it uses the user's
 * organization name. Clicking the button validates the fields and then runs Sign on a new thread.
 * Sign reads the boxes through Invoke, rewrites signInfo.txt, calls BatchBidOpeningSign and
 * marshals the result back to the UI. In the read-only mode the button is tagged "00", so a click
 * raises CloseEvent instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.BatchPacksBidOpeningV3.BusinessLogic;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using CA.Helper;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BatchPacksBidOpeningV3.Controllers;
using System.IO;
using System.Text.RegularExpressions;

// ReSharper disable once CheckNamespace
namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    public class CtrlSign : UserControl
    {
        #region Pro
        /// <summary>
        /// Set only by the read-only constructor; the sign-in path never reads it.
        /// </summary>
        private BidOpeningServiceV3.BidOpeningSignInfo _bidOpeningSign = null;
        /// <summary>
        /// Raised inside the Invoke delegate, so handlers run on the UI thread after the service
        /// call succeeds.
        /// </summary>
        public event VoidDelegate SignSuccessEvent;
        /// <summary>
        /// Raised with null sender and args, and only when the button is in close mode (Tag "00").
        /// </summary>
        public event EventHandler CloseEvent;
        
        /// <summary>
        /// Passed to BatchBidOpeningSign exactly as received; the control never parses it.
        /// </summary>
        private string _packCodes = "";
        private string _stageIds = "";

        /// <summary>
        /// Shared scratch buffer for localized text: each use first sets the default Chinese text,
        /// then passes it by ref so the language helper can replace it.
        /// </summary>
        private string langVal = "";
        #endregion Pro

        #region Construct
        public CtrlSign(string packCodes, string stageIds)
        {
            InitializeComponent();
            Consts.GetLangHelperInstance().GetControls(this);
            _packCodes = packCodes;
            _stageIds = stageIds;
            try
            {
                // Read with Encoding.Default, the same encoding Sign uses to write this file, so
                // non-ASCII names round-trip.
                string signInfoPath = Consts.TenderPath + "\\signInfo.txt";
                if (File.Exists(signInfoPath))
                {
                    StreamReader sr = new StreamReader(signInfoPath, System.Text.Encoding.Default);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.StartsWith("org:"))
                        {
                            // Each Substring length equals its prefix length, e.g. "org:" is 4
                            // characters, so "org:ABC" yields "ABC".
                            txtOrgName.Text = line.Substring(4);
                        }
                        else if (line.StartsWith("agent:"))
                        {
                            txtAgent.Text = line.Substring(6);
                        }
                        else if (line.StartsWith("tel:"))
                        {
                            txtTel.Text = line.Substring(4);
                        }
                        else if (line.StartsWith("post:"))
                        {
                            txtPost.Text = line.Substring(5);
                        }
                        else if (line.StartsWith("remark:"))
                        {
                        }
                        else if (line.StartsWith("email:"))
                        {
                            txtEmail.Text = line.Substring(6);
                        }
                    }
                    // If an exception occurs, the empty catch below leaves whatever boxes were
                    // already filled and skips Close.
                    sr.Close();
                }
                else
                {
                    txtOrgName.Text = Consts.UserInfo.OrganizationName;
                }
            }
            catch { }
        }

        /// <summary>
        /// 查看批签到（签到后）
        /// </summary>
        /// <param name="bidOpeningSign"></param>
        public CtrlSign(BidOpeningServiceV3.BidOpeningSignInfo bidOpeningSign)
        {
            InitializeComponent();

            Consts.GetLangHelperInstance().GetControls(this);

            // With a null argument the control stays editable and keeps its default sign button,
            // but Tag is not "00", so a click would run validation.
            if (bidOpeningSign != null)
            {
                _bidOpeningSign = bidOpeningSign;
                txtOrgName.Text = bidOpeningSign.OrganizationName;
                txtOrgName.Enabled = false;
                txtAgent.Text = _bidOpeningSign.LegalAgent;
                txtAgent.Enabled = false;
                txtPost.Text = _bidOpeningSign.Post;
                txtPost.Enabled = false;
                txtTel.Text = _bidOpeningSign.TelephoneNumber;
                txtTel.Enabled = false;
                txtEmail.Text = _bidOpeningSign.Email;
                txtEmail.Enabled = false;
                
                langVal = "关闭";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_Close", ref langVal);
                btnSign.Text = langVal;// "关闭";
                // The "00" tag switches btnSign_Click to raise CloseEvent instead of signing.
                btnSign.Tag = "00";
                btnSign.Enabled = true;

                // These three labels are the red required-field asterisks, hidden because nothing
                // can be edited.
                label8.Visible = false;
                label9.Visible = false;
                label6.Visible = false;
            }

        }

        #endregion Construct

        #region Methods
        /// <summary>
        /// 验证数据合法性
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // Fields are checked in order: agent, telephone, then email. The first failure shows
            // its red hint, focuses the box and returns false. A passing field hides its hint, so
            // only one hint is visible at a time. Organization name and post are not checked.
            if (txtAgent.Text.Trim().Length == 0)
            {
                langVal = "委托代理人不能为空！";
                WELRITEC.BatchPacksBidOpeningV3.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_lblAgent", ref langVal);
                lblAgent.Text = langVal;
                lblAgent.Visible = true;
                txtAgent.Focus();
                return false;
            }
            lblAgent.Visible = false;

            if (txtTel.Text.Trim().Length == 0)
            {
                langVal = "电话号码不能为空！";
                WELRITEC.BatchPacksBidOpeningV3.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labtel", ref langVal);
                lbltel.Text = langVal;
                lbltel.Visible = true;
                txtTel.Focus();
                return false;
            }
            else if (txtTel.Text.Trim().Length > 20)
            {
                langVal = "电话号码长度不可以超过20个字符！";
                WELRITEC.BatchPacksBidOpeningV3.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labtel1", ref langVal);
                lbltel.Text = langVal;
                lbltel.Visible = true;
                txtTel.Focus();
                return false;
            }
            else if (!IsTelephone(txtTel.Text.Trim()))
            {
                langVal = "电话号码格式不正确！";
                WELRITEC.BatchPacksBidOpeningV3.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labtel2", ref langVal);
                lbltel.Text = langVal;
                lbltel.Visible = true;
                txtTel.Focus();
                return false;
            }
            lbltel.Visible = false;

            // Unlike the other checks, this one does not trim, so spaces alone get past it, but
            // they then fail the regex below because it needs a non-space address.
            if (String.IsNullOrEmpty(txtEmail.Text))
            {
                langVal = "邮箱不能为空！";
                WELRITEC.BatchPacksBidOpeningV3.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labEmail", ref langVal);
                labEmail.Text = langVal;
                labEmail.Visible = true;
                txtEmail.Focus();
                return false;
            }
            else if (txtEmail.Text.Trim().Length > 50)
            {
                langVal = "邮箱长度不可以超过50个字符！";
                WELRITEC.BatchPacksBidOpeningV3.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labEmail1", ref langVal);
                labEmail.Text = langVal;
                labEmail.Visible = true;
                txtEmail.Focus();
                return false;
            }
            else
            {
                //验证邮箱格式
              
                      Regex emailRegex = new Regex(@"^\s*([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w{2,5})\s*$");
                    if (!emailRegex.IsMatch(txtEmail.Text))
                    {
                        langVal = "邮箱格式不正确！";
                        WELRITEC.BatchPacksBidOpeningV3.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labEmail2", ref langVal);
                        labEmail.Text = langVal;
                        labEmail.Visible = true;
                        txtEmail.Focus();
                        return false;
                    }
            }
            labEmail.Visible = false;
            return true;
        }

        /// <summary>
        /// 验证CA
        /// </summary>
        /// <returns></returns>
        private bool ValidateCA()
        {
            // Fails only on a missing current certificate ID, an expiry check returning -1, or an
            // empty signature over fixed test data. Any exception is logged, shown in a modal
            // message and also returns false.
            string certval = SettingConfig.SystemConfigManager().GetAppSettingsIsBidValidateCA().ToLower();
            CAHelper caHelp = null;
            try
            {
                caHelp = CADecryptHelper.GetCAHelperInstance(true);
                if (string.IsNullOrEmpty(caHelp.GetCurrentCertID()))
                {
                    return false;
                }
                if (caHelp.CheckCertExpire() == -1)
                {
                    // 证书已过期
                    return false;
                }
                string strSignInfo = caHelp.SignData("123");
                if (string.IsNullOrEmpty(strSignInfo))
                {
                    return false;
                }
                if (certval == "true")
                {
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                langVal = "CA证书验证失败，无法完成签到！";
                WELRITEC.BatchPacksBidOpeningV3.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_CAvalfailed", ref langVal);
                FrmMessage.ShowModal(langVal + "\r\n" + ex.Message);
                return false;
            }
            return true;
        }
        #endregion Methods

        #region 事件
        //投标人签到
        private void btnSign_Click(object sender, EventArgs e)
        {
            // View mode: close and stop before any validation.
            if (btnSign.Tag != null && btnSign.Tag.ToString() == "00")
            {
                if (CloseEvent != null)
                {
                    CloseEvent(null, null);
                }
                return;
            }

            if (ValidateData())
            {
                // Disabled before the thread starts, so a second click cannot start a second
                // sign-in while the first is running.
                btnSign.Enabled = false;
                System.Threading.Thread thread = new System.Threading.Thread(Sign);
                thread.Start();
            }
        }

        private void Sign()
        {
            string orgStr = "";
            string agentStr = "";
            string telStr = "";
            string postStr = "";
            string remark = "";
            string email = "";
            string unitsnNum = "";

            // Invoke blocks until this delegate has run on the UI thread, so the locals are filled
            // and the boxes locked before the file write and service call below.
            MethodInvoker mi = new MethodInvoker(delegate
            {
                btnSign.Enabled = false;
                orgStr = txtOrgName.Text.Trim();
                agentStr = txtAgent.Text.Trim();
                telStr = txtTel.Text.Trim();
                postStr = txtPost.Text.Trim();
                email = txtEmail.Text.Trim();
                remark = "";

                txtOrgName.Enabled = false;
                txtAgent.Enabled = false;
                txtTel.Enabled = false;
                txtPost.Enabled = false;
                txtEmail.Enabled = false;
            });

            Invoke(mi);
            try//保存签到
            {
                // The file is deleted and recreated in the same "prefix:value" line format the
                // first constructor parses. Any failure is swallowed, and the sign-in still goes
                // to the service.
                string signInfoPath = Consts.TenderPath + "\\signInfo.txt";
                if (File.Exists(signInfoPath))
                {
                    File.Delete(signInfoPath);
                }
                FileStream signInfoFile = new FileStream(signInfoPath, FileMode.Create);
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
                byte[] data = Encoding.Default.GetBytes(sb.ToString());
                signInfoFile.Write(data, 0, data.Length);
                signInfoFile.Flush();
                signInfoFile.Close();
            }
            catch
            { }
            string errorMsg = "";

            // unitsnNum and remark are always empty strings here; errorMsg is filled by reference
            // and appended to the failure message.
            if (!ServiceController.Instance().BatchBidOpeningSign(Consts.TenderNo, this._packCodes, this._stageIds, Consts.TenderNoNumber,
                orgStr, agentStr, telStr, postStr, remark, unitsnNum, email, ref errorMsg))
            {
                // Invoke needs a window handle; if the control's handle was never created or has
                // been destroyed, the UI update is skipped.
                if (this.IsHandleCreated)
                {
                    MethodInvoker mi2 = new MethodInvoker(delegate
                    {
                        // On failure every box and the button are re-enabled so the user can
                        // correct the data and retry.
                        btnSign.Enabled = true;
                        txtOrgName.Enabled = true;
                        txtAgent.Enabled = true;
                        txtTel.Enabled = true;
                        txtPost.Enabled = true;
                        txtEmail.Enabled = true;
                        langVal = "签到失败，请重试！";
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_Signfailed", ref langVal);
                        FrmMessage.ShowModal(langVal + errorMsg);
                    });
                    Invoke(mi2);
                }
                return;
            }
            else
            {
                if (this.IsHandleCreated)
                {
                    MethodInvoker mi1 = new MethodInvoker(delegate
                    {
                        langVal = "已签到";
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_Signed", ref langVal);
                        btnSign.Text = langVal;// "已签到";
                        // The button stays disabled from the click, so the control cannot sign
                        // twice after a success.
                        btnSign.BackColor = Color.DarkGray;
                        if (SignSuccessEvent != null)
                        {
                            SignSuccessEvent();
                        }
                    });
                    Invoke(mi1);
                }
                return;
            }
        }

        private void CtrlSign_Load(object sender, EventArgs e)
        {

        }

        private bool IsTelephone(String str)
        {
            // The 11-digit alternative sits outside the ^…$ anchors, so any input containing
            // eleven consecutive digits passes. Other input must match one of the anchored forms
            // as a whole: "1234567", "0755-12345678", "0755-12345678-12" or "12345678-123".
            bool user = System.Text.RegularExpressions.Regex.IsMatch(str, @"((\d{11})|^((\d{7,8})|(\d{4}|\d{3})-(\d{7,8})|(\d{4}|\d{3})-(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1})|(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1}))$)");
            return user;
        }

        /// <summary>
        /// Shared TextChanged handler for the organization, agent, telephone and post boxes. It
        /// removes every character listed in the filterChars resource and keeps the caret near
        /// where it was.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            #region 过滤非法字符

            int selSepin = 0;
            int insert = 0;
            string spckChar = Properties.Resources.filterChars;

            // With no filter characters configured, the handler leaves text untouched.
            if (string.IsNullOrEmpty(spckChar))
            {
                return;
            }

            bool contLawChar = false;

            TextBox txt = (sender as TextBox);
            string textVal = txt.Text;

            for (int i = 0; i < spckChar.Length; i++)
            {
                if (textVal.Contains(spckChar[i].ToString()))
                {
                    contLawChar = true;
                }
            }

            if (contLawChar)
            {
                for (int i = 0; i < spckChar.Length; i++)
                {
                    textVal = textVal.Replace(spckChar[i].ToString(), "");
                }

                // Example: "ab#c" with the caret at 3 after typing "#" loses one character, so the
                // caret moves to 2. Math.Max keeps it from going negative.
                insert = txt.Text.Length - textVal.Length;
                selSepin = Math.Max(0, txt.SelectionStart - insert);

                // The handler is detached while Text is set, because assigning Text raises
                // TextChanged again and would re-enter this method.
                txt.TextChanged -= new EventHandler(this.txtRemark_TextChanged);
                txt.Text = textVal;
                txt.SelectionStart = selSepin;
                txt.TextChanged += new EventHandler(this.txtRemark_TextChanged);
            }
            #endregion
        }

        /// <summary>
        /// Shared KeyPress filter for the same four boxes. Backspace (code 8) always passes, and
        /// any other key that is not an ASCII letter, a digit or a character in U+4E00–U+9FA5 is
        /// cancelled.
        /// </summary>
        private void txtOrgName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                //退格键不拦截
                return;
            }

            //只允许字母、数字和汉字
            Regex reg = new Regex(@"[a-zA-Z0-9\u4e00-\u9fa5]");
            if (!reg.IsMatch(e.KeyChar.ToString()))
            {
                //事件终止
                e.Handled = true;
            }

            string spckChar = Properties.Resources.filterChars;
            if (string.IsNullOrEmpty(spckChar))
            {
               
            }
            else
            {
                // Filter characters are blocked here too; pasted text is still caught by the
                // TextChanged handler.
                if (spckChar.Contains(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region Designer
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
        private Comm.Controls.VCL.PanelEx PnlPasswordBackGrouond;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label label7;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label lbltel;
        private System.Windows.Forms.Label lblAgent;
        /// <summary>
        /// Public, unlike the other designer fields, so code outside the control can reach the sign
        /// button.
        /// </summary>
        public System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labEmail;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal: disposes the components container when present, then the
        /// base control.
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
        /// Each text box sits inside a bordered panel. MaxLength is 50 for organization and email,
        /// and 20 for agent, telephone and post. The email box is the only one not wired to the two
        /// character filters, so characters such as "@" and "." can be typed there.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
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
            this.PnlPasswordBackGrouond = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.labEmail = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbltel = new System.Windows.Forms.Label();
            this.lblAgent = new System.Windows.Forms.Label();
            this.PnlPasswordBackGrouond.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelRound1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCompany.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCompany.Location = new System.Drawing.Point(72, 25);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(175, 20);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "投标单位";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOrgName
            // 
            this.txtOrgName.BackColor = System.Drawing.Color.White;
            this.txtOrgName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOrgName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtOrgName.Location = new System.Drawing.Point(4, 8);
            this.txtOrgName.MaxLength = 50;
            this.txtOrgName.Name = "txtOrgName";
            this.txtOrgName.ShortcutsEnabled = false;
            this.txtOrgName.Size = new System.Drawing.Size(354, 19);
            this.txtOrgName.TabIndex = 1;
            this.txtOrgName.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtOrgName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // txtAgent
            // 
            this.txtAgent.BackColor = System.Drawing.Color.White;
            this.txtAgent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAgent.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAgent.Location = new System.Drawing.Point(2, 7);
            this.txtAgent.MaxLength = 20;
            this.txtAgent.Name = "txtAgent";
            this.txtAgent.ShortcutsEnabled = false;
            this.txtAgent.Size = new System.Drawing.Size(355, 19);
            this.txtAgent.TabIndex = 3;
            this.txtAgent.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtAgent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // lblAgentName
            // 
            this.lblAgentName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAgentName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgentName.Location = new System.Drawing.Point(55, 83);
            this.lblAgentName.Name = "lblAgentName";
            this.lblAgentName.Size = new System.Drawing.Size(192, 20);
            this.lblAgentName.TabIndex = 2;
            this.lblAgentName.Text = "委托代理人";
            this.lblAgentName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTel
            // 
            this.txtTel.BackColor = System.Drawing.Color.White;
            this.txtTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTel.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTel.Location = new System.Drawing.Point(2, 6);
            this.txtTel.MaxLength = 20;
            this.txtTel.Name = "txtTel";
            this.txtTel.ShortcutsEnabled = false;
            this.txtTel.Size = new System.Drawing.Size(355, 19);
            this.txtTel.TabIndex = 5;
            this.txtTel.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // lblPhone
            // 
            this.lblPhone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPhone.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhone.Location = new System.Drawing.Point(59, 140);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(188, 20);
            this.lblPhone.TabIndex = 4;
            this.lblPhone.Text = "联系电话";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPost
            // 
            this.txtPost.BackColor = System.Drawing.Color.White;
            this.txtPost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPost.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPost.Location = new System.Drawing.Point(3, 7);
            this.txtPost.MaxLength = 20;
            this.txtPost.Name = "txtPost";
            this.txtPost.ShortcutsEnabled = false;
            this.txtPost.Size = new System.Drawing.Size(355, 19);
            this.txtPost.TabIndex = 7;
            this.txtPost.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtPost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // lblZhiwu
            // 
            this.lblZhiwu.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblZhiwu.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZhiwu.Location = new System.Drawing.Point(76, 262);
            this.lblZhiwu.Name = "lblZhiwu";
            this.lblZhiwu.Size = new System.Drawing.Size(171, 20);
            this.lblZhiwu.TabIndex = 6;
            this.lblZhiwu.Text = "职务";
            this.lblZhiwu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.White;
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmail.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmail.Location = new System.Drawing.Point(2, 7);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ShortcutsEnabled = false;
            this.txtEmail.Size = new System.Drawing.Size(355, 19);
            this.txtEmail.TabIndex = 6;
            // 
            // lblMailBox
            // 
            this.lblMailBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMailBox.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMailBox.Location = new System.Drawing.Point(63, 201);
            this.lblMailBox.Name = "lblMailBox";
            this.lblMailBox.Size = new System.Drawing.Size(184, 20);
            this.lblMailBox.TabIndex = 8;
            this.lblMailBox.Text = "邮箱";
            this.lblMailBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSign
            // 
            this.btnSign.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSign.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSign.FlatAppearance.BorderSize = 0;
            this.btnSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSign.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSign.ForeColor = System.Drawing.Color.White;
            this.btnSign.Location = new System.Drawing.Point(329, 298);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(163, 36);
            this.btnSign.TabIndex = 17;
            this.btnSign.Text = "签到";
            this.btnSign.UseVisualStyleBackColor = false;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(617, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 14);
            this.label8.TabIndex = 19;
            this.label8.Text = "*";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(617, 142);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 20;
            this.label9.Text = "*";
            // 
            // PnlPasswordBackGrouond
            // 
            this.PnlPasswordBackGrouond.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PnlPasswordBackGrouond.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(144, 144, 144);
            tBorderRenderStyle1.LineWidth = 1F;
            this.PnlPasswordBackGrouond.BorderRenderStyle = tBorderRenderStyle1;
            this.PnlPasswordBackGrouond.Controls.Add(this.txtOrgName);
            this.PnlPasswordBackGrouond.Location = new System.Drawing.Point(254, 18);
            this.PnlPasswordBackGrouond.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlPasswordBackGrouond.Name = "PnlPasswordBackGrouond";
            this.PnlPasswordBackGrouond.Size = new System.Drawing.Size(360, 35);
            this.PnlPasswordBackGrouond.TabIndex = 107;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(144, 144, 144);
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.txtAgent);
            this.panelEx1.Location = new System.Drawing.Point(254, 75);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(360, 35);
            this.panelEx1.TabIndex = 108;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(144, 144, 144);
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.txtTel);
            this.panelEx2.Location = new System.Drawing.Point(253, 132);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(360, 35);
            this.panelEx2.TabIndex = 109;
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(144, 144, 144);
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Controls.Add(this.txtPost);
            this.panelEx3.Location = new System.Drawing.Point(253, 253);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(360, 35);
            this.panelEx3.TabIndex = 110;
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(144, 144, 144);
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx4.Controls.Add(this.txtEmail);
            this.panelEx4.Location = new System.Drawing.Point(253, 193);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(360, 35);
            this.panelEx4.TabIndex = 111;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.Location = new System.Drawing.Point(502, 307);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 20);
            this.label7.TabIndex = 113;
            this.label7.Text = "投标人签到";
            this.label7.Visible = false;
            // 
            // panelRound1
            // 
            this.panelRound1.BackColor = System.Drawing.Color.White;
            this.panelRound1.BorderColor = System.Drawing.Color.White;
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Controls.Add(this.labEmail);
            this.panelRound1.Controls.Add(this.label6);
            this.panelRound1.Controls.Add(this.lbltel);
            this.panelRound1.Controls.Add(this.btnSign);
            this.panelRound1.Controls.Add(this.lblAgent);
            this.panelRound1.Controls.Add(this.label9);
            this.panelRound1.Controls.Add(this.label8);
            this.panelRound1.Controls.Add(this.lblCompany);
            this.panelRound1.Controls.Add(this.lblAgentName);
            this.panelRound1.Controls.Add(this.lblPhone);
            this.panelRound1.Controls.Add(this.panelEx1);
            this.panelRound1.Controls.Add(this.lblZhiwu);
            this.panelRound1.Controls.Add(this.panelEx2);
            this.panelRound1.Controls.Add(this.lblMailBox);
            this.panelRound1.Controls.Add(this.panelEx3);
            this.panelRound1.Controls.Add(this.PnlPasswordBackGrouond);
            this.panelRound1.Controls.Add(this.panelEx4);
            this.panelRound1.Controls.Add(this.label7);
            this.panelRound1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRound1.Location = new System.Drawing.Point(0, 0);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.Radius = 20;
            this.panelRound1.RoundBackColor = System.Drawing.Color.White;
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(800, 350);
            this.panelRound1.TabIndex = 114;
            // 
            // labEmail
            // 
            this.labEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labEmail.AutoSize = true;
            this.labEmail.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labEmail.ForeColor = System.Drawing.Color.Red;
            this.labEmail.Location = new System.Drawing.Point(255, 232);
            this.labEmail.Name = "labEmail";
            this.labEmail.Size = new System.Drawing.Size(30, 16);
            this.labEmail.TabIndex = 117;
            this.labEmail.Text = "提示";
            this.labEmail.Visible = false;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(619, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 116;
            this.label6.Text = "*";
            // 
            // lbltel
            // 
            this.lbltel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.ForeColor = System.Drawing.Color.Red;
            this.lbltel.Location = new System.Drawing.Point(253, 170);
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
            this.lblAgent.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgent.ForeColor = System.Drawing.Color.Red;
            this.lblAgent.Location = new System.Drawing.Point(254, 113);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Size = new System.Drawing.Size(30, 16);
            this.lblAgent.TabIndex = 114;
            this.lblAgent.Text = "提示";
            this.lblAgent.Visible = false;
            // 
            // CtrlSign
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelRound1);
            this.DoubleBuffered = true;
            this.Name = "CtrlSign";
            this.Size = new System.Drawing.Size(800, 350);
            this.Load += new System.EventHandler(this.CtrlSign_Load);
            this.PnlPasswordBackGrouond.ResumeLayout(false);
            this.PnlPasswordBackGrouond.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelRound1.ResumeLayout(false);
            this.panelRound1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
