using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.BaseModel.User;
using WELRITEC.BidOpeningObjection.Common;
using WELRITEC.BidOpeningObjection.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BidOpeningObjection.View
{
    /// <summary>
    /// 开标异议：本包件已提出的开标异议（CtrlObjection，含回复），以及提出新的异议（标题、内容、联系人、
    /// 附件）。提交时先向平台申请发起异议（ApplyBidOpeningObjection），再上传附件（同一关联号），最后提交。
    /// </summary>
    public class FrmMain : Form
    {
        private readonly FlowLayoutPanel flowObjections = new FlowLayoutPanel();
        private readonly Label lblEmpty = new Label();
        private readonly TextBox txtTitle = new TextBox();
        private readonly TextBox txtContent = new TextBox();
        private readonly TextBox txtLinker = new TextBox();
        private readonly TextBox txtLinkerTel = new TextBox();
        private readonly TextBox txtLinkerEMail = new TextBox();
        private readonly FlowLayoutPanel flowAttachments = new FlowLayoutPanel();
        private readonly Button btnSubmit = new Button();

        public FrmMain(UserInfo userInfo, PackInfo packInfo, bool hasPack)
        {
            Consts.userInfo = userInfo;
            Consts.packInfo = packInfo;
            Consts.HasPack = hasPack;

            this.Text = "开标异议 " + (hasPack ? packInfo.PackNameWithCode : packInfo.TenderName);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 700);

            flowObjections.SetBounds(10, 10, 740, 330);
            flowObjections.AutoScroll = true;
            flowObjections.FlowDirection = FlowDirection.TopDown;
            flowObjections.WrapContents = false;
            flowObjections.BorderStyle = BorderStyle.FixedSingle;
            lblEmpty.Text = "暂无开标异议";
            lblEmpty.AutoSize = true;
            flowObjections.Controls.Add(lblEmpty);
            this.Controls.Add(flowObjections);

            txtContent.Multiline = true;
            txtContent.ScrollBars = ScrollBars.Vertical;
            AddRow("异议标题：", txtTitle, 350, 24);
            AddRow("异议内容：", txtContent, 380, 100);
            AddRow("联系人：", txtLinker, 490, 24);
            AddRow("联系人电话：", txtLinkerTel, 520, 24);
            AddRow("联系人邮件：", txtLinkerEMail, 550, 24);
            LinkLabel lnkAdd = new LinkLabel { Text = "添加附件", TextAlign = ContentAlignment.MiddleRight };
            lnkAdd.SetBounds(10, 580, 90, 24);
            lnkAdd.LinkClicked += (s, e) => AddAttachment();
            flowAttachments.SetBounds(105, 580, 645, 70);
            flowAttachments.AutoScroll = true;
            this.Controls.Add(lnkAdd);
            this.Controls.Add(flowAttachments);

            btnSubmit.Text = "提交异议";
            btnSubmit.SetBounds(530, 660, 100, 30);
            btnSubmit.Click += (s, e) => Submit();
            Button btnClose = new Button { Text = "关闭", DialogResult = DialogResult.Cancel };
            btnClose.SetBounds(645, 660, 100, 30);
            this.Controls.Add(btnSubmit);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.Load += (s, e) => LoadObjections();
        }

        private void AddRow(string caption, Control control, int y, int height)
        {
            Label label = new Label { Text = caption, TextAlign = ContentAlignment.MiddleRight };
            label.SetBounds(10, y, 90, 24);
            control.SetBounds(105, y, 645, height);
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        /// <summary>
        /// 本包件的开标异议
        /// </summary>
        private void LoadObjections()
        {
            string lInfo = "";
            List<BidOpeningObjectionInfo> list = FrmMainControl.FrmMainControlManager().GetBidOpeningObjectionList(Consts.packInfo.PackCode, ref lInfo);
            flowObjections.Controls.Clear();
            if (list == null || list.Count == 0)
            {
                lblEmpty.Text = list == null && !string.IsNullOrEmpty(lInfo) ? "获取开标异议失败：" + lInfo : "暂无开标异议";
                flowObjections.Controls.Add(lblEmpty);
                return;
            }
            foreach (BidOpeningObjectionInfo info in list)
                flowObjections.Controls.Add(new CtrlObjection(info));
        }

        private void AddAttachment()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (string file in dialog.FileNames)
                {
                    UCAttFile item = new UCAttFile();
                    item.AttFilePath = file;
                    item.EventDelete += sender => flowAttachments.Controls.Remove(sender);
                    flowAttachments.Controls.Add(item);
                }
            }
        }

        private void Submit()
        {
            if (string.IsNullOrEmpty(txtTitle.Text.Trim()) || string.IsNullOrEmpty(txtContent.Text.Trim()))
            {
                FrmMessage.ShowModal("请填写异议标题和异议内容！");
                return;
            }
            string lInfo = "";
            if (!FrmMainControl.FrmMainControlManager().ApplyBidOpeningObjection(Consts.packInfo.PackCode, ref lInfo))
            {
                FrmMessage.ShowModal("不能发起开标异议：" + lInfo);
                return;
            }
            List<string> files = new List<string>();
            foreach (Control control in flowAttachments.Controls)
            {
                UCAttFile item = control as UCAttFile;
                if (item != null && File.Exists(item.AttFilePath))
                    files.Add(item.AttFilePath);
            }
            string relationId = files.Count > 0 ? Guid.NewGuid().ToString("N") : "";
            string title = txtTitle.Text.Trim(), content = txtContent.Text.Trim();
            string linker = txtLinker.Text.Trim(), linkerTel = txtLinkerTel.Text.Trim(), linkerEMail = txtLinkerEMail.Text.Trim();
            btnSubmit.Enabled = false;
            new Thread(() =>
            {
                string error = UploadAttachments(files, relationId);
                this.BeginInvoke((MethodInvoker)delegate
                {
                    if (this.IsDisposed)
                        return;
                    btnSubmit.Enabled = true;
                    if (error != null)
                    {
                        FrmMessage.ShowModal("上传附件失败：" + error);
                        return;
                    }
                    string info = "";
                    if (!FrmMainControl.FrmMainControlManager().CreatBidOpeningObjection(Consts.packInfo.PackCode, title, content, linker, linkerTel, linkerEMail, relationId, ref info))
                    {
                        FrmMessage.ShowModal("提交开标异议失败！" + info);
                        return;
                    }
                    txtTitle.Text = txtContent.Text = "";
                    flowAttachments.Controls.Clear();
                    LoadObjections();
                });
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 附件逐个上传到同一关联号下；返回失败原因，全部成功为 null
        /// </summary>
        private static string UploadAttachments(List<string> files, string relationId)
        {
            UserInfo user = Consts.userInfo;
            foreach (string file in files)
            {
                string error = null;
                using (ManualResetEvent over = new ManualResetEvent(false))
                {
                    try
                    {
                        IUploadFile upload = FrmMainControl.FrmMainControlManager().UploadInquireCompareFile(Consts.ObjectionFileType, file, user.LoginAccount, user.AccessToken,
                            user.LoginAccountPassword, relationId, Consts.packInfo.TenderNo, Consts.packInfo.TenderNoNumber);
                        upload.FileTransferException += (object sender, Exception exception, ref bool abort) => { error = exception.Message; abort = true; over.Set(); };
                        upload.FileTranOver += (object sender, string fileName, string url, ref object responseData) => over.Set();
                        upload.UploadFile();
                        if (!over.WaitOne(120000))
                            error = "上传超时";
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("开标异议上传附件失败", ex);
                        error = ex.Message;
                    }
                }
                if (error != null)
                    return Path.GetFileName(file) + " " + error;
            }
            return null;
        }
    }
}
