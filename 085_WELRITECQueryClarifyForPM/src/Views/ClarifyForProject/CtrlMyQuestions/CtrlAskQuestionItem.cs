/*
 * A single question-entry row made of a numbered heading, a delete link and a 500-character text
 * box with a live length counter. Captions come from the language helper with Chinese fallbacks,
 * first in the constructor and again on Load. Deletion relies on the parent container holding only
 * sibling items, because its child count decides whether removal is allowed. Owners read the
 * entered question through the getters and learn of deletions through DeleteQuestionItem.
 */
using WELRITEC.FormBase.Controls;
using WELRITEC.QueryClarifyForPM.Common;
using System;
using System.Windows.Forms;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions
{
    /// <summary>
    /// 提问自定义Item
    /// </summary>
    public partial class CtrlAskQuestionItem : UserControl
    {
        /// <summary>
        /// 删除问题事件
        /// </summary>
        public EventHandler DeleteQuestionItem;
        public CtrlAskQuestionItem()
        {
            InitializeComponent();
            lblQustionNumber.Text = Consts.GetLangHelperInstance().GetValueByKey("wenti", "问题");
            lblDelete.Text = Consts.GetLangHelperInstance().GetValueByKey("shanchu", "删除");
        }
        /// <summary>
        /// 删除问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelete_Click(object sender, EventArgs e)
        {
            // Counting the parent's children makes the last remaining item undeletable, so at
            // least one question row stays.
            if (this.Parent.Controls.Count == 1)
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("bukeshanchuzhishaoyaoyouyigewenti", "不可删除，至少要有一个问题！"), MessageBoxButtons.OK);
                return;
            }
            else
            {
                DialogResult result = MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("shifoushanchu", "是否删除“") + lblQustionNumber.Text + "”？", Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.OK)
                {
                    this.Visible = false;
                    // Removal happens before the event is raised, so handlers already see the
                    // reduced item list.
                    this.Parent.Controls.Remove(this);
                    if (DeleteQuestionItem != null)
                    {
                        // The sender passed on is the delete label, not this control; the control
                        // is disposed only after handlers return.
                        DeleteQuestionItem(sender, e);
                    }
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// 获取问题号
        /// </summary>
        /// <returns></returns>
        public string GetQuestionNo() {
            return lblQustionNumber.Text;
        }
        /// <summary>
        /// 获取问题内容
        /// </summary>
        /// <returns></returns>
        public string GetQuestionContent()
        {
            return tbxQuestionContent.Text;
        }

        /// <summary>
        /// 设置焦点
        /// </summary>
        public void SetFocus() {
            tbxQuestionContent.Focus();
        }

        private void CtrlAskQuestionItem_Load(object sender, EventArgs e)
        {
            //多语言
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                lblDelete.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlAskQuestionItem_lblDelete", lblDelete.Text);
            }
            // The counter starts at "0/500" from the designer's MaxLength of 500, replacing the
            // design-time text.
            labQuestionSize.Text = "0/" + tbxQuestionContent.MaxLength.ToString();
        }

        private void tbxQuestionContent_TextChanged(object sender, EventArgs e)
        {
            labQuestionSize.Text = tbxQuestionContent.Text.Length.ToString() + "/" + tbxQuestionContent.MaxLength.ToString();
            // For example, 500 characters shows "500/500" in red, and 499 shows "499/500" in gray
            // again.
            if (tbxQuestionContent.Text.Length == tbxQuestionContent.MaxLength)
            {
                labQuestionSize.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                labQuestionSize.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            }
        }
    }
}
