/*
 * Shows one complaint or objection row of a project to the supplier who raised it. The second
 * constructor stores the record and its tender pack, and Init must then be called, since it reads
 * that record to fill the title, the kind label and the status label and to show the action labels
 * that fit the status. The view labels open a read-only dialog, the recall label asks the
 * controller to withdraw the record and then raises RecallRaise, and the edit label loads a fresh
 * copy of the record into the submission form. The Load handler swaps two label texts for their
 * localized values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.ComplaintsObjection.Controllers;
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate
{
    /// <summary>
    /// 给供应商看的 一个项目里投诉列
    /// </summary>
    public partial class CtrlComplaintsItemForCandidate : UserControl
    {
        /// <summary>
        /// 投诉异议
        /// </summary>
        private ComplaintsObjectionInfo _complaintsObjectionInfo;

        /// <summary>
        /// Tender pack the record belongs to; it is handed on only to the edit form opened by
        /// Update.
        /// </summary>
        private TenderProjectPacks _tenderProjectPacks;

        /// <summary>
        /// 撤消发起事件
        /// </summary>
        public event EventHandler RecallRaise;

        /// <summary>
        /// Leaves the record null, so Init and every click handler here would dereference null;
        /// only the two-argument constructor prepares the control for use.
        /// </summary>
        public CtrlComplaintsItemForCandidate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores both arguments without checks; nothing visible changes until Init runs.
        /// </summary>
        public CtrlComplaintsItemForCandidate(ComplaintsObjectionInfo complaintsObjectionInfo, TenderProjectPacks tenderProjectPacks)
        {
            InitializeComponent();
            this._complaintsObjectionInfo = complaintsObjectionInfo;
            this._tenderProjectPacks = tenderProjectPacks;
        }

        /// <summary>
        /// 显示项目列表
        /// </summary>
        internal void Init()
        {
            // Keeps the title label one pixel clear of each side of its panel, so the panel's
            // one-pixel padding stays free and AutoEllipsis trims long titles to the docked width.
            this.lblTitle.Size = new Size(pnlTitle.Width - 2, this.lblTitle.Height);
            this.lblTitle.Text = this._complaintsObjectionInfo.Title;

            // Only the exact code "00" gets the objection text; every other value, null included,
            // falls through to the complaint text.
            if (this._complaintsObjectionInfo.ObjectionMode == "00")
            {
                this.lblObjectionMode.Text = Consts.GetLangHelperInstance().GetValueByKey("yiyi", "异议");
            }
            else
            {
                this.lblObjectionMode.Text =
                    Consts.GetLangHelperInstance().GetValueByKey("tousu", "投诉");
            }

            // This check stands apart from the else-if chain below, and that chain has no branch
            // for the same status, so a submitted record sets its text and labels only here.
            if (this._complaintsObjectionInfo.UseStatus ==
                ComplaintsObjectionExplain.SubmitOver)
            {
                // The status text depends on a global setting: "01" gives the not-yet-accepted
                // text, and any other value gives the not-yet-replied text.
                if (Consts.Instance.GetIsNeedAcceptanceletter() == "01")
                {
                    this.lblUseStatus.Text =
                        Consts.GetLangHelperInstance().GetValueByKey("weishouli", "未受理");   
                }
                else
                {
                    this.lblUseStatus.Text =
                        Consts.GetLangHelperInstance().GetValueByKey("weihuifu", "未回复");
                }

                this.lblSeeNot.Visible = true;
                this.lblSendBack.Visible = true;
            }

            // Each status in this chain shows its own label pair; a status that matches none of
            // the checks keeps the designer text and shows no action label.
            if (this._complaintsObjectionInfo.UseStatus ==
                ComplaintsObjectionExplain.SaveOver)
            {
                this.lblUseStatus.Text =
                    Consts.GetLangHelperInstance().GetValueByKey("yibaocun", "已保存");
                this.lblUpdate.Visible = true;
                this.lblSeeNot.Visible = true;
            }
            else if (this._complaintsObjectionInfo.UseStatus ==
                ComplaintsObjectionExplain.ReplyOver)
            {
                this.lblUseStatus.Text =
                    Consts.GetLangHelperInstance().GetValueByKey("yihuifu", "已回复");
                // Statuses that show a single view label centre it in the operation panel, because
                // no second label sits beside it.
                Cender();
                this.lblSeeOver.Visible = true;
            }
            else if (this._complaintsObjectionInfo.UseStatus ==
                ComplaintsObjectionExplain.UndoOver)
            {
                this.lblUseStatus.Text =
                    Consts.GetLangHelperInstance().GetValueByKey("yichexiao", "已撤消");
                this.lblUpdate.Visible = true;
                this.lblSeeNot.Visible = true;
            }
            else if (this._complaintsObjectionInfo.UseStatus ==
                ComplaintsObjectionExplain.Over)
            {
                this.lblUseStatus.Text =
                    Consts.GetLangHelperInstance().GetValueByKey("yijieshu", "已结束");
                    
                Cender();
                this.lblSeeOver.Visible = true;
            }
            else if (this._complaintsObjectionInfo.UseStatus ==
                     ComplaintsObjectionExplain.Accepted)
            {
                this.lblUseStatus.Text =
                    Consts.GetLangHelperInstance().GetValueByKey("yishouli", "已受理");

                Cender();
                this.lblSeeNot.Visible = true;
            }
            else if (this._complaintsObjectionInfo.UseStatus ==
                     ComplaintsObjectionExplain.NotAccepted)
            {
                this.lblUseStatus.Text =
                    Consts.GetLangHelperInstance().GetValueByKey("buyushouli", "不予受理");

                Cender();
                this.lblSeeNot.Visible = true;
            }
        }

        /// <summary>
        /// 查看异议居中
        /// </summary>
        private void Cender()
        {
            // Both view labels are centred using lblSeeNot's size; with the designer sizes (panel
            // 74 by 30, label 32 by 20) this gives the point (21, 5), and integer division drops
            // any odd pixel.
            this.lblSeeNot.Location = new Point((pnlOperation.Width - lblSeeNot.Width) / 2,
                (pnlOperation.Height - lblSeeNot.Height) / 2);
            this.lblSeeOver.Location = new Point((pnlOperation.Width - lblSeeNot.Width) / 2,
                (pnlOperation.Height - lblSeeNot.Height) / 2);
        }

        /// <summary>
        /// 查看异议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSeeOver_Click(object sender, EventArgs e)
        {
            // The dialog opened from lblSeeOver always gets mode code "01"; lblSeeOver is shown
            // only for the replied and finished statuses.
            FrmSeeObjection frm = new FrmSeeObjection();
            frm.Init(this._complaintsObjectionInfo, "01");
            frm.ShowDialog();
        }

        /// <summary>
        /// 查看异议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSeeNot_Click(object sender, EventArgs e)
        {
            FrmSeeObjection frm = new FrmSeeObjection();
            // Accepted and not-accepted records open the dialog with code "02"; every other status
            // reaching this label (submitted, saved, withdrawn) uses "00".
            if (this._complaintsObjectionInfo.UseStatus ==
                     ComplaintsObjectionExplain.Accepted || this._complaintsObjectionInfo.UseStatus ==
                     ComplaintsObjectionExplain.NotAccepted)
            {
                frm.Init(this._complaintsObjectionInfo, "02");
            }
            else
            {
                frm.Init(this._complaintsObjectionInfo, "00");
            }
            
            frm.ShowDialog();
        }

        /// <summary>
        /// 撤消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSendBack_Click(object sender, EventArgs e)
        {
            try
            {
                string respText = "";
                MessageInfo messageInfo = new MessageInfo();
                // The controller fills respText and messageInfo by reference; messageInfo is read
                // only on failure, to show the warning.
                bool respFlag = ComplaintsObjectionController.Instance.RecallRaiseObjectionByObjectionId(
                    this._complaintsObjectionInfo.ObjectionId, ref respText,
                    ref messageInfo);
                if (respFlag)
                {
                    // The event is raised before the prompt so the owner can refresh its list
                    // while the question is still open; it sends an empty string as sender, not
                    // this control.
                    if (RecallRaise != null)
                    {
                        RecallRaise(string.Empty, new EventArgs());
                    }

                    // OK goes straight to the same edit flow as the edit label; Cancel leaves the
                    // withdrawn record as it is.
                    DialogResult result = MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("chexiaochenggongshifoulijixiugai","撤消成功，是否立即修改？"), Consts.GetLangHelperInstance().GetValueByKey("tishi","提示"),
                        MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.OK)
                    {
                        Update();
                    }
                }
                else
                {
                    // On a false result the server's message goes into a warning shown over this
                    // control, and no event is raised.
                    CtrlNetWarn.NewInstance(this, messageInfo, false, null);
                }
            }
            catch (Exception exception)
            {
                // Any exception from the recall, the event handlers or the edit flow is only
                // logged, so the user gets no message.
                LogHelper.WriteLog(exception.Message, exception);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblUpdate_Click(object sender, EventArgs e)
        {
            Update();
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void Update()
        {
            string respTextInfo = "";
            MessageInfo messageInfo = new MessageInfo();
            // The record is fetched again by its id instead of reusing the cached copy, so the
            // form opens with the server's current data.
            ComplaintsObjectionInfo cObjectionInfo = ComplaintsObjectionController.Instance
                .GetRaiseObjectionInfoByObjectionId(
                this._complaintsObjectionInfo.ObjectionId, ref respTextInfo,
                ref messageInfo);

            // A null result, for example after a failed request, opens nothing and shows no
            // message.
            if (cObjectionInfo != null)
            {
                FrmPutComplaint finfo = new FrmPutComplaint(_tenderProjectPacks);
                finfo.Init(cObjectionInfo);
                finfo.ShowDialog();
                // The form is disposed right after its modal run; this control is not told what
                // was changed.
                finfo.Dispose();
            }
        }

        private void CtrlComplaintsItemForCandidate_Load(object sender, EventArgs e)
        {
            // Only these two labels are localized here, while the status texts and the other view
            // label get their text in Init.
            this.lblSeeOver.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");
            this.lblSendBack.Text = Consts.GetLangHelperInstance().GetValueByKey("chehui", "撤回");
        }
    }
}
