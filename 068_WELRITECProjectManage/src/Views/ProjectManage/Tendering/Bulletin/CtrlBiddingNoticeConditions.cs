/*
 * Shows and edits the tendering conditions of either a bulletin or an invitation, chosen by the
 * shared Constants.tenderProjectInfo.TenderMethod: "00" takes the bulletin path and any other
 * value the invitation path. On Load, RefreshData queries the record on a background thread and
 * then fills the labels, money box and title through Invoke. Save writes the money (commas
 * stripped) and title back through FrmMainControl.Manager and stores the returned id in
 * Constants.bulletinId or invitationId, which later loads and saves read. Save does no validation
 * itself; IsValid is separate. The money box shows commas when it loses focus, plain digits when
 * it gains focus, and an upper-case amount label as its text changes.
 */
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.BaseLibrary;
using Comm.Library;
using System;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Common;
using System.Threading;
using Comm.Controls;
using System.Drawing;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class CtrlBiddingNoticeConditions : UserControl, IOperate
    {
        /// <summary>
        /// The focus handlers are attached after InitializeComponent because txtprojectMoney exists
        /// only once that call has run.
        /// </summary>
        public CtrlBiddingNoticeConditions()
        {
            InitializeComponent();
            txtprojectMoney.LostFocus += new EventHandler(LostFocusTxt);
            txtprojectMoney.GotFocus += new EventHandler(GetFocusTxt);
        }

        /// <summary>
        /// Holds the record last loaded; it is written on the worker thread and read inside the
        /// Invoke callback, and Save does not use it.
        /// </summary>
        private WELRITEC.ProjectManageService.Model.BaseTenderBulletinInfo tenderBulletinInfo;

        /// <summary>
        /// Queries off the UI thread; on a null result it shows a message, logs it and returns, so
        /// the controls keep their designer placeholder text.
        /// </summary>
        private void RefreshData()
        {
            try
            {
                var thread = new Thread(new ThreadStart(() =>
                {
                    try
                    {
                    string msg = "";
                    //加载招标项目信息
                    if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.TenderMethod == "00")
                    {
                        // The bulletin path passes Constants.bulletinId, which a successful Save
                        // updates.
                        tenderBulletinInfo = FrmMainControl.Manager.QueryBaseTenderBulletinInfo(WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.Id, WELRITEC.ProjectManage.Common.Constants.bulletinId, ref msg);
                        if (tenderBulletinInfo == null)
                        {
                            FrmMessage.Show("获取公告信息失败");
                            Comm.Library.LogHelper.WriteLog("获取公告文件招标条件信息失败:" + msg);
                            return;
                        }
                    }
                    else
                    {
                        // Invitation data goes into the same bulletin-typed field, so the UI code
                        // below serves both paths.
                        tenderBulletinInfo = FrmMainControl.Manager.QueryBaseTenderInvitationInfo(WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.Id, WELRITEC.ProjectManage.Common.Constants.invitationId, ref msg);
                        if (tenderBulletinInfo == null)
                        {
                            FrmMessage.Show("获取邀请函信息失败");
                            Comm.Library.LogHelper.WriteLog("获取邀请函招标条件信息失败:" + msg);
                            return;
                        }
                    }

                    // Control properties are set on the UI thread; Invoke blocks the worker until
                    // this delegate finishes.
                    this.Invoke(new Action(() =>
                    {
                        lblTenderName.Text = tenderBulletinInfo.TenderName;
                        // Setting Text fires TextChanged, which refreshes the upper-case label
                        // before the value is formatted.
                        txtprojectMoney.Text = tenderBulletinInfo.ProjectMoney;
                        // Applies the same comma formatting as losing focus, or clears the
                        // upper-case label when the money is empty; the handler ignores its
                        // arguments, so nulls are accepted.
                        LostFocusTxt(null, null);
                        lblBuyersName.Text = tenderBulletinInfo.BuyersName;
                        lblTenderMethodDesc.Text = tenderBulletinInfo.TenderMethodDesc;

                        //加载是邀请函还是公告标题
                        if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.TenderMethod == "00")
                        { txtTitle.Text = string.IsNullOrEmpty(tenderBulletinInfo.Title) ? tenderBulletinInfo.TenderName + "招标公告" : tenderBulletinInfo.Title; }
                        else if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.TenderMethod == "01")
                        {
                            // Only method "01" relabels the title; other non-"00" methods load
                            // invitation data but keep the bulletin label and leave txtTitle
                            // unfilled.
                            lblTitle.Text = "邀请函标题";
                            // Moves the longer label left by its font size (13) and centres it
                            // vertically: with a panel height of 42 and a label height of 19, 42/2
                            // - 19/2 = 21 - 9 = 12.
                            lblTitle.Location = new System.Drawing.Point(lblTitle.Location.X - (int)lblTitle.Font.Size, pnlTitle.Height / 2 - lblTitle.Height / 2);
                            // Keeps the red required mark directly left of the moved label.
                            lblTitleMark.Location = new System.Drawing.Point(lblTitle.Location.X - lblTitleMark.Width, pnlTitle.Height / 2 - lblTitleMark.Height / 2);
                            txtTitle.Text = string.IsNullOrEmpty(tenderBulletinInfo.Title) ? tenderBulletinInfo.TenderName + "邀请函" : tenderBulletinInfo.Title;
                        }
                    }));
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog(ex.Message);
                    }
                }));
                //标记为后台线程
                thread.IsBackground = true;
                //开始线程
                thread.Start();
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Returns false when the manager call fails (its msg is discarded) or when it throws,
        /// which is logged.
        /// </summary>
        public bool Save()
        {
            try
            {
                if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.TenderMethod == "00")
                {
                    string bulletinId = string.Empty;
                    string msg = string.Empty;
                    // Removes display commas, so "1,234.50" is sent as "1234.50".
                    string projectMoney = txtprojectMoney.Text.Replace(",", string.Empty);

                    bool result = FrmMainControl.Manager.SaveBaseTenderBulletinInfo(
                        WELRITEC.ProjectManage.Common.Constants.bulletinId,
                        WELRITEC.ProjectManage.Common.Constants.BulletinType,
                        projectMoney,
                        WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.Id,
                        this.txtTitle.Text,
                    out bulletinId, ref msg);
                    if (!result) return false;

                    // Later RefreshData and Save calls pass this stored id.
                    WELRITEC.ProjectManage.Common.Constants.bulletinId = bulletinId;
                    return true;
                }
                else
                {
                    string invitationId = string.Empty;
                    string msg = string.Empty;
                    string projectMoney = txtprojectMoney.Text.Replace(",", string.Empty);

                    bool result = FrmMainControl.Manager.SaveBaseTenderInvitationInfo(
                        WELRITEC.ProjectManage.Common.Constants.invitationId,
                        WELRITEC.ProjectManage.Common.Constants.InvitationType,
                        projectMoney,
                        WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.Id,
                        this.txtTitle.Text,
                    out invitationId, ref msg);
                    if (!result) return false;

                    WELRITEC.ProjectManage.Common.Constants.invitationId = invitationId;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks the title (trimmed) before the money, so focus lands on the first failing field;
        /// the money box is only tested for being empty.
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrEmpty(txtTitle.Text.Trim()))
            {
                FrmMessage.Show("请录入公告标题");
                txtTitle.Focus();
                txtTitle.SelectAll();
                return false;
            }

            if (string.IsNullOrEmpty(txtprojectMoney.Text))
            {
                FrmMessage.Show("请录入项目资金");
                txtprojectMoney.Focus();
                txtprojectMoney.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts digits (48–57), backspace (8) and '.' (46) and rejects every other key. A '.' is
        /// rejected in an empty box. It is also rejected when the text parses but the text plus '.'
        /// does not: for "12.5", "12.5." fails to parse, so a second dot is blocked.
        /// </summary>
        private void txtprojectMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 46)
                e.Handled = true;
            if (e.KeyChar == '.')
            {
                if (!(this.txtprojectMoney.Text.Length > 0))
                    e.Handled = true;
                else
                {
                    float i;
                    float x;
                    bool textParses = false;
                    bool textWithDotParses = false;
                    textParses = float.TryParse(txtprojectMoney.Text, out x);
                    textWithDotParses = float.TryParse(this.txtprojectMoney.Text + e.KeyChar.ToString(), out i);
                    if (!textWithDotParses)
                    {
                        if (textParses)
                            e.Handled = true;
                        else
                            e.Handled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Empty text leaves the label as it is; LostFocusTxt clears it instead.
        /// </summary>
        private void txtprojectMoney_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtprojectMoney.Text.Trim()))
            {
                lblUpperMoney.Text =
                   "（" + FrmMainControl.Manager.MoneyToUpper(txtprojectMoney.Text)
                    + "）";
            }
        }

        /// <summary>
        /// The data load starts when the control loads, not when it is constructed.
        /// </summary>
        private void CtrlBiddingNoticeConditions_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Commas are stripped before formatting so an already formatted value is formatted from
        /// plain digits; the new Text fires TextChanged again.
        /// </summary>
        private void LostFocusTxt(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtprojectMoney.Text.Trim()))
            {
                lblUpperMoney.Text = string.Empty;
            }
            else
                txtprojectMoney.Text =
                    FrmMainControl.Manager.FormatMoney(txtprojectMoney.Text.Replace(",", string.Empty));
        }

        /// <summary>
        /// Removes commas so editing and the KeyPress parse checks see plain digits.
        /// </summary>
        private void GetFocusTxt(object sender, EventArgs e)
        {
            txtprojectMoney.Text = txtprojectMoney.Text.Replace(",", string.Empty);
        }
    }
}
