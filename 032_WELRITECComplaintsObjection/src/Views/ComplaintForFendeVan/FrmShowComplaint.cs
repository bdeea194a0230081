using Comm.Library.Log;
using WELRITEC.ComplaintsObjection.Controllers;
using WELRITEC.ComplaintsObjectionModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan
{
    /// <summary>
    /// 异议详情：异议的内容、附件和回复记录，可对其提交回复（提交成功后 submitEvent 通知列表刷新）
    /// </summary>
    public class FrmShowComplaint : Form
    {
        private readonly TenderComplainInfo _complainInfo;
        private readonly TextBox txtDetail = new TextBox();
        private readonly TextBox txtReply = new TextBox();
        private readonly Button btnSubmit = new Button();

        /// <summary>
        /// 回复提交成功
        /// </summary>
        public event Action submitEvent;

        public FrmShowComplaint(TenderComplainInfo complainInfo)
        {
            _complainInfo = complainInfo;
            Text = "异议详情";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(640, 560);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            txtDetail.Multiline = true;
            txtDetail.ReadOnly = true;
            txtDetail.ScrollBars = ScrollBars.Vertical;
            txtDetail.Dock = DockStyle.Fill;
            txtReply.Multiline = true;
            txtReply.Dock = DockStyle.Bottom;
            txtReply.Height = 90;
            btnSubmit.Text = "提交回复";
            btnSubmit.Dock = DockStyle.Bottom;
            btnSubmit.Height = 32;
            btnSubmit.Click += BtnSubmit_Click;
            Controls.Add(txtDetail);
            Controls.Add(txtReply);
            Controls.Add(btnSubmit);
            txtDetail.Text = DetailText(null);
            Shown += (s, e) => ThreadPool.QueueUserWorkItem(_ => LoadReplies());
        }

        private string DetailText(List<ComplaintReplyInfo> replies)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("标题：" + _complainInfo.Title);
            sb.AppendLine("异议事项及理由：" + _complainInfo.ReasonAndBasic);
            sb.AppendLine("诉求：" + _complainInfo.Appeal);
            sb.AppendLine("联系人：" + _complainInfo.Linker + "  联系电话：" + _complainInfo.LinkerPhone);
            sb.AppendLine("提交时间：" + _complainInfo.CreateDate);
            if (_complainInfo.AttachmentFileList != null && _complainInfo.AttachmentFileList.Count > 0)
                sb.AppendLine("附件：" + string.Join("，", _complainInfo.AttachmentFileList.Select(f => f.Name)));
            foreach (ComplaintReplyInfo reply in replies ?? new List<ComplaintReplyInfo>())
            {
                sb.AppendLine();
                sb.AppendLine("回复" + reply.Index + "（" + reply.ReplyDepartName + " " + reply.ReplyName + " " + reply.ReplyDate + "）：");
                sb.AppendLine(reply.ReplyContent);
                if (reply.AttachmentFileList != null && reply.AttachmentFileList.Count > 0)
                    sb.AppendLine("附件：" + string.Join("，", reply.AttachmentFileList.Select(f => f.Name)));
            }
            return sb.ToString();
        }

        private void LoadReplies()
        {
            string info = "";
            List<ComplaintReplyInfo> replies = null;
            try
            {
                replies = ComplaintForFendeVanController.Instance.GetComplainReplyList(_complainInfo.Id, ref info);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取异议回复失败", ex);
            }
            if (IsDisposed || !IsHandleCreated) return;
            BeginInvoke(new MethodInvoker(() => txtDetail.Text = DetailText(replies)));
        }

        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            string content = txtReply.Text.Trim();
            btnSubmit.Enabled = false;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string info = "";
                bool ok = false;
                try
                {
                    ok = ComplaintForFendeVanController.Instance.ReplyComplain(content, _complainInfo.Id, "", ref info);
                }
                catch (Exception ex)
                {
                    info = ex.Message;
                    LogHelper.WriteLog("提交异议回复失败", ex);
                }
                if (IsDisposed) return;
                BeginInvoke(new MethodInvoker(() =>
                {
                    btnSubmit.Enabled = true;
                    if (!ok)
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(string.IsNullOrEmpty(info) ? "提交回复失败" : info, "提示", false);
                        return;
                    }
                    submitEvent?.Invoke();
                    Close();
                }));
            });
        }
    }
}
