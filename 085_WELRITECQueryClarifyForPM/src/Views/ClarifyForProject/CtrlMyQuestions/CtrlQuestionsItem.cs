/*
 * Shows one question row: Init fills the title, submit time and reply badge from a Question and
 * stores it, and each clickable label opens a modal FrmLookQuestion for that stored question. Init
 * must run before any click, because the handlers read the field it sets.
 */
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyService.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions {
    /// <summary>
    /// desc:项目经理提出的问题项
    /// </summary>
    public partial class CtrlQuestionsItem : UserControl {
        /// <summary>
        /// Set only by Init; both click handlers pass it to the dialog.
        /// </summary>
        private Question _questionInfo;
        public CtrlQuestionsItem() {
            InitializeComponent();
        }

        internal void Init(Question questionInfo) {
            // The lookup keys come with the current text as the second argument; the link labels
            // are narrowed to 78 and moved to x 21 so that the translated text fits.
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage()) {
                lblSubmitTime.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlQuestionsItem_lblSubmitTime", lblSubmitTime.Text);
                lblLookQuestion.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlQuestionsItem_lblLookQuestion", lblLookQuestion.Text);
                lblLookQuestion.Width = 78;
                lblLookQuestion.Location = new Point(21, lblLookQuestion.Location.Y);
                lblLookRecovery.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlQuestionsItem_lblLookRecovery", lblLookRecovery.Text);
                lblLookRecovery.Width = 78;
                lblLookRecovery.Location = new Point(21, lblLookQuestion.Location.Y);
                lblRecoveryOver.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlQuestionsItem_lblRecoveryOver", lblRecoveryOver.Text);
                lblNotRecovery.Width = 62;
                lblNotRecovery.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlQuestionsItem_lblNotRecovery", lblNotRecovery.Text);
                lblNotRecovery.Width = 62;
            }
            _questionInfo = questionInfo;
            lblQuestionTitle.Text = _questionInfo.Title;
            // Drops the last three characters of CreateTime, so "2020-02-02 08:00:00" is shown as
            // "2020-02-02 08:00"; a null or empty time keeps the designer text.
            if (!string.IsNullOrEmpty(_questionInfo.CreateTime)) {
                lblSubmitTime.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlQuestionsItem_lblSubmitTime", "提出时间：") + _questionInfo.CreateTime.Substring(0, _questionInfo.CreateTime.Length - 3);
            }
            // The two badges and the two links share a location, so visibility picks which one
            // appears: unreplied rows show the grey badge and the question link, others show the
            // green badge and the reply link.
            if (_questionInfo.ReplyStatus == Consts.Not00) {
                lblLookRecovery.Visible = false;
                lblRecoveryOver.Visible = false;
                lblNotRecovery.Visible = true;
                lblLookQuestion.Visible = true;
                lblNotRecovery.BringToFront();
            } else {
                lblLookRecovery.Visible = true;
                lblRecoveryOver.Visible = true;
                lblRecoveryOver.BringToFront();
                lblNotRecovery.Visible = false;
                lblLookQuestion.Visible = false;
            }
        }
        /// <summary>
        /// 点击查看回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblLookRecovery_Click(object sender, EventArgs e) {
            FrmLookQuestion frmLookQuestion = new FrmLookQuestion();
            // "01" opens the reply view, while the question link passes "00"; ShowDialog does not
            // dispose the form, so it is disposed here.
            frmLookQuestion.Init(_questionInfo, "01");
            frmLookQuestion.ShowDialog();
            frmLookQuestion.Dispose();
        }
        /// <summary>
        /// 点击查看问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblLookQuestion_Click(object sender, EventArgs e) {
            FrmLookQuestion frmLookQuestion = new FrmLookQuestion();
            frmLookQuestion.Init(_questionInfo, "00");
            frmLookQuestion.ShowDialog();
            frmLookQuestion.Dispose();
        }
    }
}
