using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.ProjectService.Model;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc;
using WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.Controls;
using WELRITEC.QueryClarifyService.Model;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions
{
    /// <summary>
    /// 提出问题：填写问题（可多条）与联系人，下一步在 FrmSubmitQuestions 中签章提交；
    /// 提交成功后以 "SubmitQuestion" 通知 UploadOver
    /// </summary>
    public class FrmAskQuestions : Form
    {
        public event EventHandler UploadOver;

        private readonly TenderProjectPacks _tenderProjectPacks;
        private FlowLayoutPanel flpQuestions;
        private LinkLabel lblAddQuestion;
        private TextBox tbxLinker;
        private TextBox tbxLinkerTel;
        private TextBox tbxEmail;
        private Button btnNext;
        private Button btnCancel;

        public FrmAskQuestions(TenderProjectPacks tenderProjectPacks)
        {
            _tenderProjectPacks = tenderProjectPacks;
            InitializeComponent();
            AddQuestion();
        }

        private void InitializeComponent()
        {
            this.Text = Consts.GetLangHelperInstance().GetValueByKey("tichuwenti", "提出问题");
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(620, 560);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackColor = Color.White;

            flpQuestions = new FlowLayoutPanel { Name = "flpQuestions", Location = new Point(10, 10), Size = new Size(585, 300), AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            lblAddQuestion = new LinkLabel { Name = "lblAddQuestion", Text = Consts.GetLangHelperInstance().GetValueByKey("tianjiawenti", "添加问题"), Location = new Point(10, 318), AutoSize = true };
            lblAddQuestion.Click += (s, e) => AddQuestion();
            tbxLinker = AddField("tbxLinker", Consts.GetLangHelperInstance().GetValueByKey("lianxiren", "联系人"), 350);
            tbxLinkerTel = AddField("tbxLinkerTel", Consts.GetLangHelperInstance().GetValueByKey("lianxidianhua", "联系电话"), 385);
            tbxEmail = AddField("tbxEmail", Consts.GetLangHelperInstance().GetValueByKey("dianziyouxiang", "电子邮箱"), 420);
            btnNext = new Button { Name = "btnNext", Text = Consts.GetLangHelperInstance().GetValueByKey("xiayibu", "下一步"), Location = new Point(390, 470), Size = new Size(90, 30) };
            btnNext.Click += btnNext_Click;
            btnCancel = new Button { Name = "btnCancel", Text = Consts.GetLangHelperInstance().GetValueByKey("quxiao", "取消"), Location = new Point(495, 470), Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { flpQuestions, lblAddQuestion, btnNext, btnCancel });
        }

        private TextBox AddField(string name, string title, int y)
        {
            this.Controls.Add(new Label { Text = title, Location = new Point(10, y + 4), AutoSize = true });
            TextBox box = new TextBox { Name = name, Location = new Point(100, y), Width = 300 };
            this.Controls.Add(box);
            return box;
        }

        private void AddQuestion()
        {
            CtrlAskQuestionItemForBiddingDoc item = new CtrlAskQuestionItemForBiddingDoc((flpQuestions.Controls.Count + 1).ToString());
            item.DeleteQuestionItem += (s, e) => { };
            flpQuestions.Controls.Add(item);
        }

        private List<CtrlAskQuestionItemForBiddingDoc> Questions
        {
            get { return flpQuestions.Controls.OfType<CtrlAskQuestionItemForBiddingDoc>().ToList(); }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            List<CtrlAskQuestionItemForBiddingDoc> questions = Questions;
            if (questions.Count == 0 || questions.Any(q => string.IsNullOrWhiteSpace(q.GetQuestionContent())))
            {
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("wentineirongbunengweikong", "问题内容不能为空！"));
                return;
            }
            if (string.IsNullOrWhiteSpace(tbxLinker.Text) || string.IsNullOrWhiteSpace(tbxLinkerTel.Text))
            {
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("qingtianxielianxirenhedianhua", "请填写联系人和联系电话！"));
                return;
            }
            AskQuestionInfo askQuestionInfo = new AskQuestionInfo
            {
                TenderNoNumber = _tenderProjectPacks.TenderNoNumber,
                TenderName = _tenderProjectPacks.TenderName,
                UserName = Consts.MeberShip == null ? "" : Consts.MeberShip.LoginAccount.LoginAccount,
                StageIds = string.Join(",", _tenderProjectPacks.PackInfoList.Select(p => p.StageId)),
                Linker = tbxLinker.Text.Trim(),
                LinkerTel = tbxLinkerTel.Text.Trim(),
                Email = tbxEmail.Text.Trim(),
                Title = _tenderProjectPacks.TenderName,
                QuestionList = questions.Select((q, i) => new QuestionDescribe { Number = (i + 1).ToString(), Describe = q.GetQuestionContent().Trim() }).ToList()
            };
            using (FrmSubmitQuestions submit = new FrmSubmitQuestions(askQuestionInfo))
            {
                if (submit.ShowDialog(this) == DialogResult.OK)
                {
                    UploadOver?.Invoke("SubmitQuestion", EventArgs.Empty);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
