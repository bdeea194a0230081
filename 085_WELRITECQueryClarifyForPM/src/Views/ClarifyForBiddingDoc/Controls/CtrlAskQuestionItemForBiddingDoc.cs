/*
 * A WinForms item control for entering one numbered question: it shows a localized heading, a
 * multiline text box with a live "used/max" character counter, and a delete label. On confirmed
 * delete it removes itself from its parent, raises DeleteQuestionItem, and disposes. Callers read
 * the result through GetQuestionNo and GetQuestionContent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.QueryClarifyForPM.Common;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.Controls
{
    public partial class CtrlAskQuestionItemForBiddingDoc : UserControl
    {
        /// <summary>
        /// Raised only after a confirmed delete, with the delete label as sender; it may be left
        /// unset.
        /// </summary>
        public EventHandler DeleteQuestionItem;
        public string _questionNo = null;
        public CtrlAskQuestionItemForBiddingDoc(string questionNo)
        {
            InitializeComponent();
            this._questionNo = questionNo;
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("shifoushanchu", "是否删除“") + lblQustionNumber.Text + "”？", Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.OK)
            {
                // Removal happens before the event, so listeners see the parent's controls without
                // this item. Parent must be set here.
                this.Parent.Controls.Remove(this);
                if(DeleteQuestionItem!=null)
                    DeleteQuestionItem.Invoke(sender, e);
                this.Dispose();
            }
        }

        private void CtrlAskQuestionItemForBiddingDoc_Load(object sender, EventArgs e)
        {
            try
            {
                // The heading is the localized "question" text followed by the number given to the
                // constructor, e.g. "3" gives "问题3".
                this.lblQustionNumber.Text = Consts.GetLangHelperInstance().GetValueByKey("wenti", "问题") + this._questionNo;
                this.lblDelete.Text = Consts.GetLangHelperInstance().GetValueByKey("shanchu", "删除");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

            // With the designer's MaxLength of 500, the counter starts at "0/500".
            labQuestionSize.Text = "0/" + tbxQuestionContent.MaxLength.ToString();
        }

        public string GetQuestionNo()
        {
            return this._questionNo;
        }

        public string GetQuestionContent()
        {
            return tbxQuestionContent.Text;
        }

        private void tbxQuestionContent_TextChanged(object sender, EventArgs e)
        {
            labQuestionSize.Text = tbxQuestionContent.Text.Length.ToString() + "/" + tbxQuestionContent.MaxLength.ToString();
            // The counter turns red only at exactly the limit (500 of 500); 499 goes back to grey.
            if (tbxQuestionContent.Text.Length == tbxQuestionContent.MaxLength)
            {
                labQuestionSize.ForeColor = Color.Red;
            }
            else {
                labQuestionSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }
    }
}
