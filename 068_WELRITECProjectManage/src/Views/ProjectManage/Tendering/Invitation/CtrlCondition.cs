/*
 * Loads an invitation's tender conditions on a background thread when the control loads, shows the
 * tender name, buyer and tender method, and lets the user edit the project money and the title.
 * The money box shows a formatted value plus the text from MoneyToUpper in lblUpperMoney while it
 * is not focused, and raw comma-free text while it is being edited. IsValid asks before continuing
 * with an empty title or money, and Save sends both and keeps the returned id in
 * Constants.invitationId for later queries and saves.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using System;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    public partial class CtrlCondition : UserControl, IOperate
    {
        /// <summary>
        /// Set only by RefreshData and stays null until the query returns a result.
        /// </summary>
        BaseTenderBulletinInfo tenderBulletinInfo = null;

        public CtrlCondition()
        {
            InitializeComponent();
            txtprojectMoney.LostFocus += LostFocusTxt;
            txtprojectMoney.GotFocus += GetFocusTxt;
        }

        void RefreshData()
        {
            try
            {
                // The query runs on a background thread, so every control update below goes
                // through Invoke; IsBackground keeps the thread from holding the process open.
                new System.Threading.Thread(() =>
                {
                    try
                    {
                    string ret = "";
                    this.tenderBulletinInfo =
                        FrmMainControl.Manager.QueryBaseTenderInvitationInfo(Constants.tenderProjectInfo.Id, Constants.invitationId, ref ret);

                    if (this.tenderBulletinInfo == null)
                    {
                        FrmMessage.Show("获取邀请函信息失败");
                        Comm.Library.LogHelper.WriteLog("获取邀请函招标条件信息失败:" + ret);
                        // On a null result nothing is written to the controls, so they keep their
                        // designer text.
                        return;
                    }
                    this.Invoke(new Action(() =>
                    {
                        this.lblTenderName.Text = this.tenderBulletinInfo.TenderName;
                        this.txtprojectMoney.Text = this.tenderBulletinInfo.ProjectMoney;
                        // Setting Text in code raises no focus event, so the formatting and the
                        // uppercase label are applied here by calling the handler directly.
                        LostFocusTxt(null, null);
                        this.lblBuyersName.Text = this.tenderBulletinInfo.BuyersName;
                        this.lblTenderMethodDesc.Text = this.tenderBulletinInfo.TenderMethodDesc;
                        this.lblTitle.Text = "邀请函标题";
                        // Moves the title label left by its font size and centres it vertically in
                        // pnlTitle, then puts the red asterisk just to its left.
                        lblTitle.Location = new System.Drawing.Point(lblTitle.Location.X - (int)lblTitle.Font.Size, pnlTitle.Height / 2 - lblTitle.Height / 2);
                        lblTitleMark.Location = new System.Drawing.Point(lblTitle.Location.X - lblTitleMark.Width, pnlTitle.Height / 2 - lblTitleMark.Height / 2);
                        // An empty stored title falls back to one built from the tender name.
                        this.txtTitle.Text = string.IsNullOrEmpty(this.tenderBulletinInfo.Title) ?
                            "【" + this.tenderBulletinInfo.TenderName + "】邀请函" : this.tenderBulletinInfo.Title;
                    }));
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog(ex.Message);
                    }
                })
                { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        public bool Save()
        {
            try
            {
                string id = string.Empty;
                // Formatting adds commas, so they are removed before sending; for example
                // "1,234.50" is sent as "1234.50".
                string string1 = txtprojectMoney.Text.Replace(",", string.Empty);
                string ret = string.Empty;
                bool bRet = FrmMainControl.Manager.SaveBaseTenderInvitationInfo(Constants.invitationId,
                    Constants.InvitationType,string1,
                    Constants.tenderProjectInfo.Id, txtTitle.Text, out id, ref ret);
                // On failure Constants.invitationId is left unchanged.
                if (!bRet)
                {

                    return false;
                }
                // Later queries and saves use the id returned by the service.
                Constants.invitationId = id;
                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        public bool IsValid()
        {
            //UI判断进入下一步时 项目资金、公告标题是否为空 不为空则进入下一步，否则提示用户
            if (string.IsNullOrEmpty(txtTitle.Text) || string.IsNullOrEmpty(txtprojectMoney.Text))
            {
                // Either field being empty triggers the prompt, and only a Yes answer lets the
                // step continue; a title of spaces counts as filled.
                if (FrmMessage.Show("招标条件信息未完善，是否进入下一步？", "提示", FrmMessageType.YesNo) != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        
        
        private void txtprojectMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace and '.' get through; every other key is swallowed.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != '\b') && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                // A '.' typed into an empty box is rejected.
                if (!(this.txtprojectMoney.Text.Length > 0))
                {
                    e.Handled = true;
                    return;
                }
                float num;
                bool textWithDotParses = false;
                bool textParses = false;
                textParses = float.TryParse(this.txtprojectMoney.Text, out num);
                // For "12", "12." parses, so the dot is kept; for "12.5", "12.5." fails while
                // "12.5" parses, so a second dot is blocked; if neither parses, the dot is let
                // through.
                textWithDotParses = float.TryParse(this.txtprojectMoney.Text + e.KeyChar.ToString(), out num);
                if (!textWithDotParses)
                {
                    if (textParses)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        private void txtprojectMoney_TextChanged(object sender, EventArgs e)
        {

        }

        private void CtrlBiddingNoticeConditions_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void LostFocusTxt(object sender, EventArgs e)
        {
            // Blank or whitespace text clears the uppercase label and skips formatting.
            if (string.IsNullOrEmpty(txtprojectMoney.Text.Trim()))
            {
                lblUpperMoney.Text = string.Empty;
                return;
            }
            // Commas are removed first so already formatted text can be formatted again, as
            // happens when RefreshData calls this handler.
            this.txtprojectMoney.Text = FrmMainControl.Manager.FormatMoney(txtprojectMoney.Text.Replace(",", string.Empty));
            lblUpperMoney.Text = "(" + FrmMainControl.Manager.MoneyToUpper(this.txtprojectMoney.Text) + ")";
        }

        private void GetFocusTxt(object sender, EventArgs e)
        {
            // Removing the separators on focus lets the user edit the raw number, and the dot
            // check in KeyPress then parses this text.
            this.txtprojectMoney.Text = this.txtprojectMoney.Text.Replace(",", string.Empty);
        }
    }
}
