/*
 * Shows one bidding-document question as a row with a reply-state badge, title, time and a view
 * link. The constructor only stores the question. The Load handler fills the labels from it and
 * then, when language support is on, applies translated captions. Clicking the view link opens a
 * modal detail form in replied or unreplied mode, and exceptions in loading and viewing are logged
 * rather than raised.
 */
using Comm.Library.Log;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions;
using WELRITEC.QueryClarifyService.Model;
using System;
using System.Windows.Forms;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.Controls
{
    /// <summary>
    /// 每条问题的显示
    /// </summary>
    public partial class CtrlQuestionItemForBiddingDoc : UserControl
    {
        /// <summary>
        /// 问题实体
        /// </summary>
        private Question _question;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="question"></param>
        public CtrlQuestionItemForBiddingDoc(Question question)
        {
            InitializeComponent();
            // The question is only stored here; the labels are filled in the Load handler, after
            // the designer layout exists.
            _question = question;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeUI()
        {
            if (_question != null)
            {
                //状态
                if (!string.IsNullOrEmpty(_question.ReplyStatus))
                {
                    // Reply status "01" means replied and gets the green badge, and any other
                    // non-empty value is shown as unreplied in grey. A null or empty status leaves
                    // the designer's badge unchanged.
                    if (_question.ReplyStatus == "01")
                    {
                        lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("yihuifu", "已回复");
                        lblStateTip.BorderColor = System.Drawing.Color.FromArgb(225, 244, 216);
                        lblStateTip.BackColor = System.Drawing.Color.FromArgb(225, 244, 216);
                        lblStateTip.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
                    }
                    else
                    {
                        lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("weihuifu", "未回复");
                        lblStateTip.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        lblStateTip.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        lblStateTip.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    }
                }

                //标题
                if (!string.IsNullOrEmpty(_question.Title))
                {
                    lblTitle.Text = _question.Title;
                }
                else
                {
                    lblTitle.Text = "";
                }

                //时间
                if (!string.IsNullOrEmpty(_question.CreateTime))
                {
                    // The formatted CreateTimeToMinutes value is shown only when the raw
                    // CreateTime is non-empty; otherwise the sample designer time is cleared.
                    labTime.Text = _question.CreateTimeToMinutes;
                }
                else
                {
                    labTime.Text = "";
                }
            }
        }

        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblLook_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing opens when there is no question or no reply status. The detail form gets
                // mode "01" for a replied question and "00" for every other status, and the using
                // block disposes it after the modal dialog closes.
                if (_question != null && !string.IsNullOrEmpty(_question.ReplyStatus))
                {
                    using (FrmLookQuestion frmQuestionDetail = new FrmLookQuestion())
                    {
                        if (_question.ReplyStatus == "01")
                        {
                            //已回复
                            frmQuestionDetail.Init(_question, "01");
                        }
                        else
                        {
                            //未回复
                            frmQuestionDetail.Init(_question, "00");
                        }
                        frmQuestionDetail.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void CtrlQuestionItemForBiddingDoc_Load(object sender, EventArgs e)
        {
            try
            {
                // InitializeUI must run before InitializeLanguage, because the language pass may
                // overwrite the badge text that InitializeUI set.
                InitializeUI();

                //加载语言
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    InitializeLanguage();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        private void InitializeLanguage()
        {
            //按钮
            lblLook.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");

            //字段名称
            label3.Text = Consts.GetLangHelperInstance().GetValueByKey("tichushijian", "提出时间：");

            //自定义控件
            if (_question == null || string.IsNullOrEmpty(_question.ReplyStatus) || _question.ReplyStatus == "01")
            {
                // For a missing question, an empty status or "01", the badge gets the translated
                // replied text. An unreplied status keeps the text InitializeUI already chose.
                lblStateTip.Text = Consts.GetLangHelperInstance().GetValueByKey("yihuifu", "已回复");
            }
        }
    }
}
