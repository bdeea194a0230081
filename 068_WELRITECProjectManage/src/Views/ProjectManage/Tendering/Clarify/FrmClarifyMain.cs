/*
 * A three-tab view: each of the three header labels selects one list control shown in pnlContent,
 * turning its own text and underline strip blue while resetting the other two labels to the
 * general colour and their strips to white. Each list control is created on the first click of its
 * label, embedded in pnlContent, and kept in a field. Every later click reuses it, brings it to
 * the front and refreshes it. The constructor opens the question tab first.
 */
using Comm.Library;
using WELRITEC.Membership;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    public partial class FrmClarifyMain : Form
    {
        #region 成员变量
        /// <summary>
        /// Each field stays null until its tab is first clicked; after that the same instance is
        /// reused, so the lists stay embedded side by side in pnlContent.
        /// </summary>
        private CtrlQuestionList _ctrlQuestionList  = null;
        private CtrlClarificationList _ctrlClarificationList = null;
        private CtrlClarificationEvaluationList ctrlClarificationEvaluationList = null;
        #endregion
        public FrmClarifyMain()
        {
            InitializeComponent();
            // Must follow InitializeComponent because the handler touches the labels and
            // pnlContent; the handler never reads sender or e, so null is fine.
            lblQuestion_Click(null, null);
        }

        /// <summary>
        /// 投标人提出的问题点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblQuestion_Click(object sender, EventArgs e)
        {
            // Every handler sets all six colours, so the highlight is correct whatever tab was
            // shown before.
            lblQuestion.ForeColor = Constants.Const_Color_Blue;
            pnlQuestion.BackColor = Constants.Const_Color_Blue;
            lblClirify.ForeColor = Constants.Const_ForeColor_General;
            pnlClirify.BackColor = Color.White;
            lblBidEvaluationClarification.ForeColor = Constants.Const_ForeColor_General;
            pnlBidEvaluationClarification.BackColor = Color.White;
            //
            if (_ctrlQuestionList == null)
            {
                _ctrlQuestionList = new CtrlQuestionList();
                // Embedding happens only on this first click; afterwards BringToFront alone
                // decides which embedded list is visible.
                FrmMainControl.Manager.EmbedControlNoClear(_ctrlQuestionList, this.pnlContent);
            }
            _ctrlQuestionList.BringToFront();
            // Runs on every click, including a repeat click on the current tab, so the list
            // reloads each time it is chosen.
            _ctrlQuestionList.RefreshData();
        }

        /// <summary>
        /// 项目经理澄清点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblClirify_Click(object sender, EventArgs e)
        {
            lblQuestion.ForeColor = Constants.Const_ForeColor_General;
            pnlQuestion.BackColor = Color.White;
            lblClirify.ForeColor = Constants.Const_Color_Blue;
            pnlClirify.BackColor = Constants.Const_Color_Blue;
            lblBidEvaluationClarification.ForeColor = Constants.Const_ForeColor_General;
            pnlBidEvaluationClarification.BackColor = Color.White;
            //
            if (_ctrlClarificationList == null)
            {
                _ctrlClarificationList = new CtrlClarificationList();
                // Same create-once pattern as the question tab.
                FrmMainControl.Manager.EmbedControlNoClear(_ctrlClarificationList, this.pnlContent);
            }
            _ctrlClarificationList.BringToFront();
            _ctrlClarificationList.RefreshData();
        }

        /// <summary>
        /// 评标澄清点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBidEvaluationClarification_Click(object sender, EventArgs e)
        {
            lblQuestion.ForeColor = Constants.Const_ForeColor_General;
            pnlQuestion.BackColor = Color.White;
            lblClirify.ForeColor = Constants.Const_ForeColor_General;
            pnlClirify.BackColor = Color.White;
            lblBidEvaluationClarification.ForeColor = Constants.Const_Color_Blue;
            pnlBidEvaluationClarification.BackColor = Constants.Const_Color_Blue;
            //
            if (ctrlClarificationEvaluationList == null)
            {
                ctrlClarificationEvaluationList = new CtrlClarificationEvaluationList();
                // Same create-once pattern as the other two tabs.
                FrmMainControl.Manager.EmbedControlNoClear(ctrlClarificationEvaluationList, this.pnlContent);
            }
            ctrlClarificationEvaluationList.BringToFront();
            ctrlClarificationEvaluationList.RefreshData();
        }

        public void RefreshData()
        {
        }
    }
}
