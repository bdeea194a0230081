using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.Reconnaissance.Common;
using WELRITEC.Reconnaissance.Controllers;
using WELRITEC.ReconnaissanceService.Model;

namespace WELRITEC.Reconnaissance.Views
{
    /// <summary>
    /// 踏勘通知：通知的集合时间、地点与踏勘要求，及回复（是否参加、联系人、电话、职务、备注）。InitReply填写并提交回复，
    /// 提交成功后报SubmitOver；InitLook只看已提交的回复。
    /// </summary>
    public class FrmLookAndReply : Form
    {
        public event EventHandler SubmitOver;

        private readonly ReconnaissanceInfo _reconnaissanceInfo;
        private CheckBox chkAttend;
        private TextBox tbxLinkerName;
        private TextBox tbxLinkerTel;
        private TextBox tbxPost;
        private TextBox tbxRemark;
        private Button btnSubmit;

        public FrmLookAndReply(ReconnaissanceInfo reconnaissanceInfo)
        {
            _reconnaissanceInfo = reconnaissanceInfo;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = _reconnaissanceInfo.NoticeName;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(560, 520);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackColor = Color.White;

            TextBox tbxNotice = new TextBox { Name = "tbxNotice", Location = new Point(10, 10), Size = new Size(520, 180), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            tbxNotice.Text = Consts.GetLangHelperInstance().GetValueByKey("", "集合时间：") + _reconnaissanceInfo.GatherTime + Environment.NewLine
                + Consts.GetLangHelperInstance().GetValueByKey("", "集合地点：") + _reconnaissanceInfo.GatherAddr + Environment.NewLine
                + _reconnaissanceInfo.ExplorationContent + Environment.NewLine + _reconnaissanceInfo.NoticeContent;
            chkAttend = new CheckBox { Name = "chkAttend", Text = Consts.GetLangHelperInstance().GetValueByKey("", "参加踏勘"), Location = new Point(10, 200), AutoSize = true, Checked = true };
            tbxLinkerName = AddField("tbxLinkerName", Consts.GetLangHelperInstance().GetValueByKey("", "姓名："), 235);
            tbxLinkerTel = AddField("tbxLinkerTel", Consts.GetLangHelperInstance().GetValueByKey("", "联系电话："), 270);
            tbxPost = AddField("tbxPost", Consts.GetLangHelperInstance().GetValueByKey("", "职务："), 305);
            tbxRemark = AddField("tbxRemark", Consts.GetLangHelperInstance().GetValueByKey("", "备注："), 340);
            btnSubmit = new Button { Name = "btnSubmit", Text = Consts.GetLangHelperInstance().GetValueByKey("", "提交"), Location = new Point(440, 430), Size = new Size(90, 30) };
            btnSubmit.Click += btnSubmit_Click;
            this.Controls.AddRange(new Control[] { tbxNotice, chkAttend, btnSubmit });
        }

        private TextBox AddField(string name, string title, int y)
        {
            this.Controls.Add(new Label { Text = title, Location = new Point(10, y + 4), AutoSize = true });
            TextBox box = new TextBox { Name = name, Location = new Point(100, y), Width = 300 };
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// 填写回复
        /// </summary>
        public void InitReply()
        {
            btnSubmit.Visible = true;
        }

        /// <summary>
        /// 查看已提交的回复
        /// </summary>
        public void InitLook()
        {
            string lInfo = "";
            SeeReplyInfo reply = ReconnaissanceController.Instance.GetTenderExplorationResponseByNoticeId(_reconnaissanceInfo.NoticeId, ref lInfo);
            chkAttend.Checked = reply.IsAttend == Consts.Yse01;
            tbxLinkerName.Text = reply.LinkerName;
            tbxLinkerTel.Text = reply.LinkerTel;
            tbxPost.Text = reply.Post;
            tbxRemark.Text = reply.Remark;
            foreach (Control control in this.Controls)
            {
                if (control is TextBox || control is CheckBox)
                {
                    control.Enabled = false;
                }
            }
            btnSubmit.Visible = false;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbxLinkerName.Text) || string.IsNullOrWhiteSpace(tbxLinkerTel.Text))
            {
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("", "请填写姓名和联系电话！"));
                return;
            }
            SeeReplyInfo reply = new SeeReplyInfo
            {
                IsAttend = chkAttend.Checked ? Consts.Yse01 : Consts.Not00,
                LinkerName = tbxLinkerName.Text.Trim(),
                LinkerTel = tbxLinkerTel.Text.Trim(),
                Post = tbxPost.Text.Trim(),
                Remark = tbxRemark.Text.Trim(),
                IsSig = Consts.Not00,
                SignType = ""
            };
            string lInfo = "";
            MessageInfo messageInfo = new MessageInfo();
            try
            {
                if (ReconnaissanceController.Instance.SaveTenderExplorationResponse(_reconnaissanceInfo.NoticeId, reply, ref lInfo, ref messageInfo))
                {
                    SubmitOver?.Invoke(this, EventArgs.Empty);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(this, messageInfo.MessageDesc);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
    }
}
