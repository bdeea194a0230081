/*
 * Shows one clarification addendum as a row with its title, creation time, a status badge and an
 * action label. The constructor copies the title and time and reads the receipt-view setting. The
 * Load handler then optionally applies language text and calls InitializeUI, which picks the badge
 * text and colours and stores "send" or "look" in the action label's Tag. Clicking the label reads
 * that Tag and the addendum's clarifyType to open FrmLookClarify or FrmAnswerQuestion modally.
 * DelResDataEvent then tells the owner to reload its data, so Tag must be set by InitializeUI
 * before any click does anything.
 */
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Views.Controls;
using WELRITEC.BiddingDocumentsService.Model;
using Comm.Library.Log;
using WELRITEC.QueryClarifyService.Model;
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.Controls
{
    public partial class CtrlClarifyItemForBiddingDoc : UserControl
    {
        /// <summary>
        /// 委托-答复后刷新数据
        /// </summary>
        public delegate void DelResData();
        /// <summary>
        /// 答复后刷新数据
        /// </summary>
        public event DelResData DelResDataEvent;
        /// <summary>
        /// 获取按钮查看回执配置
        /// </summary>
        string getViewKey = "";
        #region 构造函数及变量
        /// <summary>
        /// The addendum this row shows. It is set once in the constructor and read by InitializeUI
        /// and the click handler.
        /// </summary>
        private ClarifyAddendum _clarifyAddendum;
        public CtrlClarifyItemForBiddingDoc(ClarifyAddendum clarifyAddendum, BiddingDocument bDocument)
        {
            InitializeComponent();
            _clarifyAddendum = clarifyAddendum;

            // Title and creation time are copied only here, so later changes to the addendum
            // object do not show until a new row is built.
            lblTitle.Text = _clarifyAddendum.Title;
            lblCreatTime.Text = _clarifyAddendum.CreateTime;
            //发回执查看配置
            getViewKey = SettingConfig.SystemConfigManager().GetClarificationForReplyUrl();
            // A setting of "00" hides the whole left badge panel. InitializeUI still fills the
            // badge for this case, but it stays invisible.
            if (getViewKey == "00")
            {
                pnlLeft.Visible = false;
            }
        }
        #endregion


        #region 初始化UI
        /// <summary>
        /// Chooses the badge and the action for the current addendum. For example, clarifyType "01"
        /// with ReceiptStatus "00" gives a grey "未回执" badge, a "发回执" label and Tag "send". If the
        /// addendum is null, or clarifyType is null or empty, nothing is changed: the label keeps
        /// its earlier text and a null Tag, so clicks do nothing.
        /// </summary>
        private void InitializeUI()
        {
            if (_clarifyAddendum != null)
            {
                // The "00" setting overrides every status field and always makes the action a
                // plain view.
                if (getViewKey == "00")
                {
                    lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("yihuizhi", "已回执");
                    lblStateTip.BorderColor = System.Drawing.Color.FromArgb(225, 244, 216);
                    lblStateTip.BackColor = System.Drawing.Color.FromArgb(225, 244, 216);
                    lblStateTip.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
                    lblLook.Text = lblLook.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifyItemForBiddingDoc_lblLook_Look", "查看");
                    lblLook.Tag = "look";
                }
                else if (!string.IsNullOrEmpty(_clarifyAddendum.clarifyType))
                {
                    // Type "01" addenda need a receipt. If ReceiptStatus is null or empty, this
                    // branch sets nothing, and Tag stays null.
                    if (_clarifyAddendum.clarifyType == "01")
                    {
                        if (!string.IsNullOrEmpty(_clarifyAddendum.ReceiptStatus))
                        {
                            //未回执
                            if (_clarifyAddendum.ReceiptStatus == "00")
                            {
                                lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("weihuizhi", "未回执");
                                lblStateTip.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
                                lblStateTip.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                                lblStateTip.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                                lblLook.Text = Consts.GetLangHelperInstance().GetValueByKey("fahuizhi", "发回执");
                                lblLook.Tag = "send";
                            }
                            //已回执
                            else if (_clarifyAddendum.ReceiptStatus == "01")
                            {
                                lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("yihuizhi", "已回执");
                                lblStateTip.BorderColor = System.Drawing.Color.FromArgb(225, 244, 216);
                                lblStateTip.BackColor = System.Drawing.Color.FromArgb(225, 244, 216);
                                lblStateTip.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
                                lblLook.Text = lblLook.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");
                                lblLook.Tag = "look";
                            }
                            else if (_clarifyAddendum.ReadStatus == "01")
                            {
                                lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("yichakan", "已查看");
                                lblStateTip.BorderColor = System.Drawing.Color.FromArgb(225, 244, 216);
                                lblStateTip.BackColor = System.Drawing.Color.FromArgb(225, 244, 216);
                                lblStateTip.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
                                lblLook.Text = lblLook.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");
                                lblLook.Tag = "look";
                            }
                            else
                            {
                                // Only the badge text is blanked here. Colours, label text and Tag
                                // keep their earlier values, so Tag can stay null and the label
                                // does nothing when clicked.
                                lblStateTip.Text = "";
                            }
                        }
                    }
                    else if (_clarifyAddendum.clarifyType == "00")
                    {
                        // For type "00", any ReadStatus other than "01", including null, falls to
                        // the "未查看" branch. Both branches set Tag "look".
                        if (!string.IsNullOrEmpty(_clarifyAddendum.ReadStatus) && _clarifyAddendum.ReadStatus == "01")
                        {
                            lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("yichakan", "已查看");
                            lblStateTip.BorderColor = System.Drawing.Color.FromArgb(225, 244, 216);
                            lblStateTip.BackColor = System.Drawing.Color.FromArgb(225, 244, 216);
                            lblStateTip.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
                            lblLook.Text = lblLook.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");
                            lblLook.Tag = "look";
                        }
                        else
                        {
                            lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("weichakan", "未查看");
                            lblStateTip.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
                            lblStateTip.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                            lblStateTip.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                            lblLook.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");
                            lblLook.Tag = "look";
                        }
                    }
                    else
                    {
                        // For any other clarifyType, the badge is blank and grey and the action
                        // label is disabled, so it cannot be clicked.
                        lblStateTip.Text = "";
                        lblStateTip.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        lblStateTip.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        lblStateTip.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                        lblLook.Enabled = false;
                    }

                }
            }

        }
        #region 查看/发回执

        /// <summary>
        /// 查看/发回执
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOperation_Click(object sender, EventArgs e)
        {
            try
            {
                // The action depends on clarifyType together with the Tag set by InitializeUI. A
                // null or unmatched Tag, or any other type, opens nothing.
                if (_clarifyAddendum.clarifyType == "01")
                {
                    if (lblLook.Tag != null && lblLook.Tag.ToString() == "send")
                    {
                        // Send mode opens the form with NoFinishedReceipt. The owner is told to
                        // refresh only when the form raises its success event, not merely when the
                        // form closes.
                        FrmLookClarify frmLookClarify = new FrmLookClarify(_clarifyAddendum, Consts.ReceiptSendStatusEnum.NoFinishedReceipt);
                        //发回执之后刷新数据源
                        frmLookClarify.DelSendSucessEvent += frmLookClarify_DelSendSucessEvent;
                        frmLookClarify.ShowDialog(this);
                        // Forms shown with ShowDialog are not disposed when they close, so each
                        // one is disposed here once it returns.
                        frmLookClarify.Dispose();
                    }
                    else if (lblLook.Tag != null && lblLook.Tag.ToString() == "look")
                    {
                        // View mode opens the form with FinishedReceipt and subscribes to nothing,
                        // so the owner is not asked to refresh.
                        FrmLookClarify frmLookClarify = new FrmLookClarify(_clarifyAddendum, Consts.ReceiptSendStatusEnum.FinishedReceipt);
                        frmLookClarify.ShowDialog(this);
                        frmLookClarify.Dispose();
                    }
                }
                else if (_clarifyAddendum.clarifyType == "00")
                {
                    if (lblLook.Tag != null && lblLook.Tag.ToString() == "look")
                    {
                        // FrmAnswerQuestion is opened for type "00". Afterwards DelResDataEvent
                        // fires every time the dialog closes, whatever happened inside it.
                        FrmAnswerQuestion frmLookClarify = new FrmAnswerQuestion(_clarifyAddendum);
                        frmLookClarify.ShowDialog(this);
                        frmLookClarify.Dispose();
                        if (DelResDataEvent != null)
                        {
                            DelResDataEvent();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null _clarifyAddendum, is logged here and not rethrown,
                // so the click simply has no effect.
                LogHelper.WriteLog("查看澄清回执失败", ex);
            }
        }

        /// <summary>
        /// Passes the form's success signal on to whoever subscribed to DelResDataEvent on this
        /// row.
        /// </summary>
        void frmLookClarify_DelSendSucessEvent()
        {
            if (DelResDataEvent != null)
            {
                DelResDataEvent();
            }
        }
        #endregion

        #endregion

        private void CtrlClarifyItemForBiddingDoc_Load(object sender, EventArgs e)
        {
            try
            {
                // InitializeLanguage runs before InitializeUI, so the status texts that
                // InitializeUI sets for lblLook and lblStateTip are the ones shown.
                //是否支持多语言
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    InitializeLanguage();
                }
                InitializeUI();
            }
            catch (Exception ex)
            {
                // If language setup or InitializeUI throws, the error is logged and the row keeps
                // whatever text and colours were already applied.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        #region 多语言
        /// <summary>
        /// Sets language-specific defaults. InitializeUI then overwrites the label and badge text
        /// in most branches.
        /// </summary>
        private void InitializeLanguage()
        {
            lblLook.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");
            lblTime.Text = Consts.GetLangHelperInstance().GetValueByKey("tichushijian", "提出时间：");
            // Moves lblTime 20 pixels to the right of where it currently is. From the designer's X
            // of 5 it goes to 25, closer to lblCreatTime at 61. This runs once per Load, so
            // calling it again would keep moving the label.
            lblTime.Location = new System.Drawing.Point(lblTime.Location.X + 20, lblTime.Location.Y);
            // This default badge text stays only when InitializeUI leaves the badge untouched,
            // such as for an empty clarifyType.
            lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("weihuifu", "未回复");
        }
        #endregion
    }
}
