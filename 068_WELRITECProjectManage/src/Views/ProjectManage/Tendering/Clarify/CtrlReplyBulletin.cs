using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    /// <summary>
    /// 答复投标人的问题（问题列表的“答复”）：答疑模板（OpenFile 给出的文件）复制到编辑目录供编写，提交时保存对所选问题的答复
    /// （SaveAnwserClarificationInfo），成功引发 SubmitSuccessEvent；返回引发 ReturnEvent
    /// </summary>
    public class CtrlReplyBulletin : UserControl
    {
        public event EventHandler ReturnEvent;
        public event EventHandler SubmitSuccessEvent;

        private readonly LinkLabel llbReplyFile = new LinkLabel { AutoSize = true, Location = new Point(20, 20) };
        private readonly Label lblQuestions = new Label { AutoSize = true, Location = new Point(20, 60) };
        private readonly CtrlRoundPanel btnSubmit = new CtrlRoundPanel { Name = "btnSubmit", _Title = "提交", Size = new Size(90, 34), Location = new Point(20, 100) };
        private readonly CtrlRoundPanel btnReturn = new CtrlRoundPanel { Name = "btnReturn", _Title = "返回", Size = new Size(90, 34), Location = new Point(130, 100) };
        private string _replyFile;
        private List<string> _ids = new List<string>();
        private List<string> _questionIds = new List<string>();

        public CtrlReplyBulletin()
        {
            BackColor = Color.White;
            foreach (CtrlRoundPanel button in new[] { btnSubmit, btnReturn })
            {
                button.BackColor = Constants.Const_Color_Blue;
                button._ForeColor = Color.White;
            }
            Controls.AddRange(new Control[] { llbReplyFile, lblQuestions, btnSubmit, btnReturn });
            llbReplyFile.LinkClicked += (s, e) => Process.Start(_replyFile);
            btnSubmit.Click_Event += (s, e) => Submit();
            btnReturn.Click_Event += (s, e) =>
            {
                if (ReturnEvent != null)
                    ReturnEvent(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// 打开答疑模板：复制到编辑目录（答疑.doc），记下所答复的问题（问题明细 Id 与问题 Id 一一对应）
        /// </summary>
        public void OpenFile(string filePath, List<string> ids, List<string> questionIds)
        {
            _replyFile = Path.Combine(Constants.EditPath, Path.GetFileName(filePath));
            File.Copy(filePath, _replyFile, true);
            _ids = ids;
            _questionIds = questionIds;
            llbReplyFile.Text = "编写答疑文件：" + Path.GetFileName(_replyFile);
            lblQuestions.Text = string.Format("答复问题 {0} 个", questionIds.Count);
        }

        private void Submit()
        {
            string lInfo = string.Empty;
            if (!FrmMainControl.Manager.SaveAnwserClarificationInfo(Constants.clarificationId, _ids, _questionIds, ref lInfo))
            {
                LogHelper.WriteLog("答复投标人问题失败，" + lInfo);
                FrmMessage.Show("答复投标人问题失败，" + lInfo);
                return;
            }
            FrmMessage.Show("提交成功");
            if (SubmitSuccessEvent != null)
                SubmitSuccessEvent(this, EventArgs.Empty);
        }
    }
}
