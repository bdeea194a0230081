/*
 * Shows one reconnaissance notice as a row. Init copies the notice's title, gathering place and
 * gathering time into the labels, then picks the status badge and action button from ReplyStatus.
 * Either action button opens FrmLookAndReply modally on the stored notice, in reply or view mode,
 * and this control relays that dialog's SubmitOver through its own SubmitOver. Clicking the title
 * reapplies the status-based visibility.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ReconnaissanceService.Model;
using Comm.Library.Log;
using WELRITEC.Reconnaissance.Common;

namespace WELRITEC.Reconnaissance.Views
{
    public partial class CtrlReconnaissanceItem : UserControl
    {
        /// <summary>
        /// Set by Init and read by the click handlers, so Init must run before any click.
        /// </summary>
        private ReconnaissanceInfo _reconnaissanceInfo;

        /// <summary>
        /// Raised with the dialog's sender and arguments whenever an opened dialog raises its
        /// SubmitOver.
        /// </summary>
        public EventHandler SubmitOver;

        public CtrlReconnaissanceItem()
        {
            InitializeComponent();
        }

        internal void Init(ReconnaissanceInfo reconnaissanceInfo)
        {
            try
            {
                this._reconnaissanceInfo = reconnaissanceInfo;
                // Tag also holds the notice, for code that has only the control.
                this.Tag = reconnaissanceInfo;

                this.lblReconnaissanceTitle.Text = reconnaissanceInfo.NoticeName;

                this.lblAddress.Text = Consts.GetLangHelperInstance().GetValueByKey("", "集合地点：") +
                   reconnaissanceInfo.GatherAddr;
                if (!String.IsNullOrEmpty(reconnaissanceInfo.GatherTime))
                {
                    // Drops the last three characters, so a time ending "08:30:15" shows as ending
                    // "08:30". A value shorter than three characters throws; the catch logs it,
                    // and the status step is skipped.
                    this.lblCreatTime.Text = Consts.GetLangHelperInstance().GetValueByKey("", "集合时间：") +
              reconnaissanceInfo.GatherTime.Substring(0, (reconnaissanceInfo.GatherTime).Length - 3);
                }

                // Only these two status values change visibility; any other value leaves the
                // labels as they were.
                if (reconnaissanceInfo.ReplyStatus == Consts.Not00)
                {
                    this.lblNotReply.Visible = true;
                    this.lblReplyOver.Visible = false;
                    this.lblLookReply.Visible = true;
                    this.lblLookDetails.Visible = false;
                }
                else if (reconnaissanceInfo.ReplyStatus == Consts.Yse01)
                {
                    this.lblNotReply.Visible = false;
                    this.lblReplyOver.Visible = true;
                    this.lblLookReply.Visible = false;
                    this.lblLookDetails.Visible = true;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void lblLookReply_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so disposing right after is done once the
            // user has finished.
            FrmLookAndReply frm = new FrmLookAndReply(this._reconnaissanceInfo);
            frm.SubmitOver += new EventHandler(SubmitOverClick);
            frm.InitReply();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void lblLookDetails_Click(object sender, EventArgs e)
        {
            FrmLookAndReply frm = new FrmLookAndReply(this._reconnaissanceInfo);
            frm.SubmitOver += new EventHandler(SubmitOverClick);
            frm.InitLook();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void SubmitOverClick(object sender, EventArgs e)
        {
            if (this.SubmitOver != null)
            {
                SubmitOver(sender, e);
            }
        }

        private void panelEx2_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the title 4 pixels narrower than its panel so AutoEllipsis cuts long titles
            // inside it. For example, a 356-wide panel gives a 352-wide title.
            this.lblReconnaissanceTitle.Size = new Size(this.panelEx2.Width - 4, this.lblReconnaissanceTitle.Height);
        }

        private void lblReconnaissanceTitle_Click(object sender, EventArgs e)
        {
            // Repeats Init's status logic, so a click shows any status change made to the stored
            // notice since Init.
            if (_reconnaissanceInfo.ReplyStatus == Consts.Not00)
            {
                this.lblNotReply.Visible = true;
                this.lblReplyOver.Visible = false;
                this.lblLookReply.Visible = true;
                this.lblLookDetails.Visible = false;
            }
            else if (_reconnaissanceInfo.ReplyStatus == Consts.Yse01)
            {
                this.lblNotReply.Visible = false;
                this.lblReplyOver.Visible = true;
                this.lblLookReply.Visible = false;
                this.lblLookDetails.Visible = true;
            }
        }
    }
}
