/*
 * Registers an organisation account from a form: a code-type drop-down plus text boxes for the
 * code, names, phones, email and WeChat. Leaving a box checks it and shows its red asterisk if it
 * fails, and entering the box hides the asterisk again. On OK, every field is checked in order,
 * and the trimmed values are copied into fields. A background thread then calls RegisterOrg and
 * passes the result back to the UI thread through Invoke, where success opens a success dialog and
 * failure shows the returned message.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.Membership;
using WELRITEC.Membership.Common;
using WELRITEC.CountryPublicBiddingInfo.Properties;
using Comm.Controls.VCL;
using System.Runtime.InteropServices;

namespace WELRITEC.CountryPublicBiddingInfo.Views.User
{
    /// <summary>
    /// 此窗体为机构版账户注册
    /// </summary>
    public partial class FrmOrgRegister : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// Snapshot of the trimmed input. SetVariableValue writes these on the UI thread before the
        /// worker thread starts, and the worker only reads them, so it never touches controls
        /// directly.
        /// </summary>
        private string orgCode;
        private string orgCodeType;
        private string orgCodeTypeName;
        private string legalName;
        private string linkMan;
        private string telePhone;
        private string cellPhone;
        private string email;
        private string weChat;

        #region 窗体移动调用的函数
        //该函数释放鼠标捕获
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        //该函数将指定的消息发送到一个或多个窗口   
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion
        public FrmOrgRegister()
        {
            InitializeComponent();
            // InitUI must follow InitializeComponent, because selecting an index needs the combo's
            // Items already filled.
            InitUI();
        }

        #region Init & Set UI
        private void InitUI()
        {
            // A selection always exists from here on, which SetVariableValue and GetOrgCode rely
            // on when they call SelectedItem.ToString().
            cboxCodeType.SelectedIndex = 0;
        }

        /// <summary>
        /// 窗口居中显示
        /// </summary>
        private void InitFormPosition()
        {
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int screenHegiht = Screen.PrimaryScreen.WorkingArea.Height;

            // Centres within the primary screen's working area using integer division; for
            // example, width 1920 minus 465 gives x = 727.
            int x = (screenWidth - this.Width) / 2;
            int y = (screenHegiht - this.Height) / 2;

            // The form is moved only when either coordinate is 0, so a position with both
            // coordinates set elsewhere is kept.
            if (this.Location.X == 0 || this.Location.Y == 0)
            {
                this.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Only ever shows markers; hiding them is left to tbOrg_Enter. The first four boxes must
        /// be non-empty, the cell phone and email must pass Verification, and tbWeChat matches no
        /// branch, so it is optional. Emptiness is tested on the untrimmed text.
        /// </summary>
        private void TextBoxVerify(TextBox tb)
        {
            if (tb == this.tbOrg)
            {
                if (tb.Text == "")
                {
                    lblRequireOrg.Visible = true;
                }
            }
            if (tb == this.tbLegalPerson)
            {
                if (tb.Text == "")
                {
                    lblRequireLegalPerson.Visible = true;
                }
            }
            if (tb == this.tbLinkMan)
            {
                if (tb.Text == "")
                {
                    lblRequireLinkMan.Visible = true;
                }
            }
            if (tb == this.tbTelephone)
            {
                if (tb.Text == "")
                {
                    lblRequireTelephone.Visible = true;
                }
            }
            if (tb == this.tbCellPhone)
            {
                if (!Verification.IsPhoneNumber(tb.Text))
                {
                    lblRequireCellphone.Visible = true;
                }
            }
            if (tb == this.tbEmail)
            {
                if (!Verification.IsEmail(tb.Text))
                {
                    lblRequireEmail.Visible = true;
                }
            }
        }

        private void tbOrg_Leave(object sender, EventArgs e)
        {
            // One Leave handler is shared by all seven text boxes, and the sender selects which
            // check applies.
            TextBoxVerify((TextBox)sender);
        }

        private void tbOrg_Enter(object sender, EventArgs e)
        {
            // One Enter handler is shared by the same boxes; it clears the marker of the box
            // gaining focus so the user can retype.
            TextBox tb = sender as TextBox;

            if (tb == this.tbOrg)
            {
                this.lblRequireOrg.Visible = false;
            }
            if (tb == this.tbLegalPerson)
            {
                this.lblRequireLegalPerson.Visible = false;
            }
            if (tb == this.tbLinkMan)
            {
                this.lblRequireLinkMan.Visible = false;
            }
            if (tb == this.tbTelephone)
            {
                this.lblRequireTelephone.Visible = false;
            }
            if (tb == this.tbCellPhone)
            {
                this.lblRequireCellphone.Visible = false;
            }
            if (tb == this.tbEmail)
            {
                this.lblRequireEmail.Visible = false;
            }
        }
        #endregion

        #region Validate
        /// <summary>
        /// 检验输入有效性
        /// </summary>
        private bool ValidateOfPhoneRegister()
        {
            // Checks run top to bottom and stop at the first failure, so each click adds at most
            // one new marker.
            if (tbOrg.Text == "")
            {
                lblRequireOrg.Visible = true;
                return false;
            }
            if (tbLegalPerson.Text == "")
            {
                lblRequireLegalPerson.Visible = true;
                return false;
            }
            if (tbLinkMan.Text == "")
            {
                lblRequireLinkMan.Visible = true;
                return false;
            }
            if (tbTelephone.Text == "")
            {
                lblRequireTelephone.Visible = true;
                return false;
            }
            if (!Verification.IsPhoneNumber(tbCellPhone.Text))
            {
                lblRequireCellphone.Visible = true;
                return false;
            }
            if (!Verification.IsEmail(tbEmail.Text))
            {
                lblRequireEmail.Visible = true;
                return false;
            }

            return true;
        }
        #endregion

        #region ClickEvent

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateOfPhoneRegister())
            {
                // Returning here leaves the button enabled and the previous error text unchanged.
                return;
            }

            this.lblRegisterError.Visible = false;
            this.pbRegistering.Visible = true;
            // Values must be captured before the thread starts, since the worker reads the fields
            // rather than the controls.
            SetVariableValue();

            string info = "";
            Control btn = (Control)sender;
            // The button is disabled to block a second submission while the request runs; it is
            // re-enabled only on failure, because success closes the form.
            btn.Enabled = false;

            Thread th = new Thread(() =>
            {
                // The provider fills info through the ref argument; the lambda captures the local,
                // so the UI callback below sees the returned message.
                bool result = Membership.Membership.MembershipProvider.RegisterOrg(Consts.MembershipApp.LoginAccount.LoginAccount, "", Consts.MembershipApp.LoginAccount.LoginAccountPassword, orgCodeType, orgCodeTypeName, orgCode, legalName, legalName,
                    linkMan, telePhone, cellPhone, email, weChat, "", ref info);

                try
                {
                // Invoke blocks the worker until this UI code finishes, including the modal
                // success dialog.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.pbRegistering.Visible = false;
                    if (result)
                    {
                        FrmOrgRegisterSucc frm = new FrmOrgRegisterSucc();
                        frm.ShowDialog(this);
                        this.Close();
                    }
                    else
                    {
                        this.lblRegisterError.Text = info;
                        this.lblRegisterError.Visible = true;
                        btn.Enabled = true;
                    }
                }));
                }
                catch (InvalidOperationException)
                {
                    // An InvalidOperationException is swallowed only when the form has been
                    // disposed or has no handle, as when it was closed while the request was
                    // pending; otherwise it is rethrown.
                    if (!this.IsDisposed && this.IsHandleCreated)
                    {
                        throw;
                    }
                }
            });
            th.Start();
        }

        private void SetVariableValue()
        {
            orgCode = tbOrg.Text.Trim();
            orgCodeType = GetOrgCode();
            orgCodeTypeName = cboxCodeType.SelectedItem.ToString();
            legalName = tbLegalPerson.Text.Trim();
            linkMan = tbLinkMan.Text.Trim();
            telePhone = tbTelephone.Text.Trim();
            cellPhone = tbCellPhone.Text.Trim();
            email = tbEmail.Text.Trim();
            weChat = tbWeChat.Text.Trim();
        }

        /// <summary>
        /// Maps the selected item's text to a code: the default first item gives "97". The strings
        /// must match the designer's Items exactly; otherwise the result is "".
        /// </summary>
        private string GetOrgCode()
        {
            string orgCode = "";

            if (cboxCodeType.SelectedItem.ToString() == "统一社会信用代码")
            {
                orgCode = "97";
            }

            if (cboxCodeType.SelectedItem.ToString() == "组织机构代码")
            {
                orgCode = "98";
            }

            if (cboxCodeType.SelectedItem.ToString() == "其他\"一证一照\"代码")
            {
                orgCode = "96";
            }

            if (cboxCodeType.SelectedItem.ToString() == "其他")
            {
                orgCode = "95";
            }

            return orgCode;
        }
        #endregion
    }
}
