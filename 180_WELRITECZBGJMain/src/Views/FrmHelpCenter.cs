/*
 * A help window whose left column holds three clickable labels. Two of them load local HTML pages
 * into the embedded web browser, and the third starts a separate executable. Each handler first
 * calls SetControlStyle to highlight its own label and show its small marker panel while resetting
 * the other two, then does its work. Any exception is shown in a message box. The constructor
 * selects the operation manual, so the form opens with that page loaded.
 */
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.ZBGJMain.Views
{
    public partial class FrmHelpCenter : Form
    {

        public FrmHelpCenter()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it touches the labels and the
            // browser. Neither argument is read, so passing null is accepted.
            lblOperationManual_Click(null, null);
        }

        private void lblOperationManual_Click(object sender, EventArgs e)
        {
            try
            {
                SetControlStyle(true, false, false);
                // The resource root is joined with a leading backslash by string concatenation,
                // unlike the feedback handler, which uses Path.Combine.
                string strPath = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootResPath() + "\\Help\\OperationManual.html";
                webBrowser.Navigate(strPath);
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        private void lblQuestionList_Click(object sender, EventArgs e)
        {
            try
            {
                SetControlStyle(false, true, false);
                string strPath = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootResPath() + "\\Help\\QuestionList.html";
                webBrowser.Navigate(strPath);
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        private void lblFeedBack_Click(object sender, EventArgs e)
        {
            try
            {
                SetControlStyle(false, false, true);
                // The feedback tool is located from GetApplicationStartupRootPath2 and runs as its
                // own process. The browser keeps showing its previous page while this label stays
                // highlighted.
                string strPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath2(), "WELRITEC.ProblemFeedback.exe");
                Process.Start(strPath);
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }
        /// <summary>
        /// 设置文本样式
        /// </summary>
        /// <param name="flgManual"></param>
        /// <param name="flgQuestion"></param>
        /// <param name="flgFeedBack"></param>
        private void SetControlStyle(bool flgManual, bool flgQuestion, bool flgFeedBack)
        {
            // Each label and marker pair follows one flag. Every caller passes exactly one true,
            // so exactly one entry is highlighted at a time.
            lblOperationManual.ForeColor = flgManual ? Constants.Const_Color_Blue : Constants.Const_ForeColor_General;
            this.pnlOperationManual.Visible = flgManual;
            lblQuestionList.ForeColor = flgQuestion ? Constants.Const_Color_Blue : Constants.Const_ForeColor_General;
            this.pnlQuestionList.Visible = flgQuestion;
            lblFeedBack.ForeColor = flgFeedBack ? Constants.Const_Color_Blue : Constants.Const_ForeColor_General;
            this.pnlFeedBack.Visible = flgFeedBack;
        }
    }
}
