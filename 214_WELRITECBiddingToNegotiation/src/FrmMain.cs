using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.BiddingToNegotiation.Common;
using WELRITEC.BiddingToNegotiation.Controller;
using WELRITEC.CommonMessage;
using WELRITEC.FrmMessageBox;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BiddingToNegotiation
{
    /// <summary>
    /// 招标方式变更：项目中各标段的变更（querySupplierConfirmChangeList），同意（生成确认函、上传、确认）或拒绝（撤标）
    /// </summary>
    public class FrmMain : Form
    {
        private readonly Label lblTitle;
        private readonly Panel pnlList;
        private List<PackInfo> packs = new List<PackInfo>();

        public FrmMain()
        {
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 500);
            this.Text = "招标方式变更";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.lblTitle = new Label { Dock = DockStyle.Top, Height = 40, Text = "招标方式变更", TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0) };
            this.pnlList = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.lblTitle);
        }

        /// <summary>
        /// 当前项目的变更列表；null 为获取失败
        /// </summary>
        public List<PackInfo> LoadChanges()
        {
            MessageInfo messageInfo = new MessageInfo();
            List<PackInfo> list = TenderMethodChangeController.Instance.GetTenderMethodChangeList(WELRITEC.ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber, ref messageInfo);
            if (list != null)
                packs = list;
            return list;
        }

        public void ShowChanges()
        {
            pnlList.Controls.Clear();
            foreach (PackInfo pack in packs)
            {
                Panel row = new Panel { Dock = DockStyle.Top, Height = 48, Name = pack.StageId };
                Label lblPack = new Label { Text = pack.PackName, Location = new Point(10, 12), Size = new Size(300, 24) };
                Label lblStatus = new Label { Name = "lblStatus", Text = TenderMethodChangeController.Instance.GetTenderMethodOperateTimeStr(pack), Location = new Point(320, 12), Size = new Size(300, 24) };
                row.Controls.Add(lblPack);
                row.Controls.Add(lblStatus);
                // 未操作的标段可同意或拒绝
                if (string.IsNullOrEmpty(pack.TenderMethodChangeOperate) || pack.TenderMethodChangeOperate == "00")
                {
                    Button btnConfirm = new Button { Name = "btnConfirm", Text = Consts.GetLangHelperInstance().GetValueByKey("zbztp-tongyi", "同意"), Location = new Point(630, 8), Size = new Size(100, 32) };
                    Button btnGiveUp = new Button { Name = "btnGiveUp", Text = Consts.GetLangHelperInstance().GetValueByKey("zbztp-jujue", "拒绝"), Location = new Point(740, 8), Size = new Size(100, 32) };
                    PackInfo current = pack;
                    btnConfirm.Click += (s, e) => Confirm(current);
                    btnGiveUp.Click += (s, e) => GiveUp(current);
                    row.Controls.Add(btnConfirm);
                    row.Controls.Add(btnGiveUp);
                }
                pnlList.Controls.Add(row);
                row.BringToFront();
            }
        }

        private void Reload()
        {
            if (LoadChanges() != null)
                ShowChanges();
        }

        /// <summary>
        /// 同意变更：申请确认函，按模板生成确认函，连同索引打包上传，上传完成后确认
        /// </summary>
        private void Confirm(PackInfo pack)
        {
            MessageInfo messageInfo = new MessageInfo();
            string fileId = ConfirmController.Instance.ApplyConfirm(pack, ref messageInfo);
            if (string.IsNullOrEmpty(fileId))
            {
                FrmMessage.Show(string.IsNullOrEmpty(messageInfo.MessageDesc) ? "申请确认函失败!" : messageInfo.MessageDesc);
                return;
            }
            string confirmFile = ConfirmController.Instance.GetConfirmFile(this, Consts.Instance.GetNegotiationType(), pack);
            if (string.IsNullOrEmpty(confirmFile) || !File.Exists(confirmFile))
            {
                FrmMessage.Show("生成确认函失败!");
                return;
            }
            string zipFile = "";
            List<AttachmentFile> attachments = new List<AttachmentFile>();
            if (!ConfirmController.Instance.GetAttachmentXml(confirmFile, attachments, pack.StageId)
                || !ConfirmController.Instance.ZipFiles(confirmFile, new List<string> { confirmFile, Path.Combine(Path.GetDirectoryName(confirmFile), "AttachmentFileIndex.xml") }, fileId, ref zipFile))
            {
                FrmMessage.Show("确认函打包失败!");
                return;
            }
            IMemberShip member = Membership.Membership.GetIMemberShip();
            IUploadFile uploader = UploadFileController.Instance.UploadFiles(member.LoginAccount.AccessToken, member.LoginAccount.LoginAccount,
                WELRITEC.ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber, pack.StageId, ProjectContext.StageType, fileId, "tenderMethodChange", "zip", zipFile);
            uploader.FileTranOver += (object sender, string fileName, string url, ref object responseData) => BeginInvoke((MethodInvoker)delegate
            {
                MessageInfo confirmInfo = new MessageInfo();
                if (ConfirmController.Instance.ConfirmTenderMethodChange(fileId, pack.StageId, ref confirmInfo))
                {
                    FrmMessage.Show("已同意招标方式变更");
                    Reload();
                }
                else
                {
                    FrmMessage.Show(string.IsNullOrEmpty(confirmInfo.MessageDesc) ? "确认失败!" : confirmInfo.MessageDesc);
                }
            });
            uploader.FileTransferException += (object sender, Exception exception, ref bool abort) =>
            {
                LogHelper.WriteLog("招标转谈判-上传确认函失败", exception);
                abort = true;
                BeginInvoke((MethodInvoker)delegate { FrmMessage.Show("上传确认函失败!"); });
            };
            uploader.UploadFile();
        }

        /// <summary>
        /// 拒绝变更：提示撤标，确定后提交拒绝并下载回执
        /// </summary>
        private void GiveUp(PackInfo pack)
        {
            string tip = Consts.Instance.GetNegotiationTip();
            string btnText = Consts.Instance.GetNegotiationbtnConfirmStr();
            if (FrmRefuseMessage.Show(tip, string.IsNullOrEmpty(btnText) ? "拒绝参与并撤标" : btnText) != DialogResult.Yes)
                return;
            GiveupTenderMethodChangeController.Instance.GiveupTenderMethodChangeV2(pack, messageInfo =>
            {
                string receipt = "";
                if (messageInfo.ReturnCode == "0")
                {
                    try
                    {
                        receipt = ConfirmController.Instance.SaveBidReceiptFile(pack);
                        IDownloadFile download = FileTransferFactory.GetStandardDownloadFileIntf(receipt, messageInfo.MessageDesc);
                        download.FileTranOver += (object sender, string fileName, string url, ref object responseData) => LogHelper.WriteLog("招标转谈判-回执已下载：" + fileName);
                        download.DownFile();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("招标转谈判-下载回执失败", ex);
                    }
                }
                BeginInvoke((MethodInvoker)delegate
                {
                    if (messageInfo.ReturnCode == "0")
                    {
                        FrmMessage.Show("已拒绝招标方式变更");
                        Reload();
                    }
                    else
                    {
                        FrmMessage.Show(messageInfo.MessageDesc);
                    }
                });
            });
        }
    }
}
