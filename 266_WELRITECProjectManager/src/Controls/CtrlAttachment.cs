using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// 异议、澄清中的一个附件：名称与"下载"。下载到项目目录下的 Attachments\记录Id\ 后打开。
    /// </summary>
    public class CtrlAttachment : UserControl
    {
        private readonly string _url;
        private readonly string _fileName;
        private readonly string _id;
        private readonly TenderProjectPacks _tenderProjectPacks;
        private readonly Label lblName = new Label();
        private readonly LinkLabel lnkDownload = new LinkLabel();

        public CtrlAttachment(string url, string fileName, string id, TenderProjectPacks tenderProjectPacks)
        {
            _url = url;
            _fileName = fileName;
            _id = id;
            _tenderProjectPacks = tenderProjectPacks;
            this.Size = new Size(360, 24);
            lblName.AutoSize = true;
            lblName.Location = new Point(0, 4);
            lblName.Text = fileName;
            lnkDownload.AutoSize = true;
            lnkDownload.Text = "下载";
            lnkDownload.LinkClicked += (s, e) => Download();
            this.Controls.Add(lblName);
            this.Controls.Add(lnkDownload);
            this.Load += (s, e) => lnkDownload.Location = new Point(lblName.Right + 8, 4);
        }

        /// <summary>
        /// 保存位置
        /// </summary>
        public string FullFileName
        {
            get
            {
                return Path.Combine(FrmMainControl.FrmMainControlManager().GetLocalProjectPath() + _tenderProjectPacks.TenderIdOrNo, "Attachments", _id ?? "", _fileName);
            }
        }

        private void Download()
        {
            string url = _url + (_url.Contains("?") ? "&" : "?") + "accessToken=" + Consts.MeberShip.LoginAccount.AccessToken;
            string target = FullFileName;
            lnkDownload.Enabled = false;
            new Thread(() =>
            {
                Stream stream = new MemoryStream();
                bool ok = false;
                try
                {
                    ok = HttpFileTransferByNormal.DownloadFile(url, ref stream);
                    if (ok)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        using (FileStream file = File.Create(target))
                        {
                            stream.Position = 0;
                            stream.CopyTo(file);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ok = false;
                    LogHelper.WriteLog("下载附件失败", ex);
                }
                this.BeginInvoke((MethodInvoker)delegate
                {
                    lnkDownload.Enabled = true;
                    if (!ok)
                    {
                        FrmMessage.ShowModal("下载附件失败！");
                        return;
                    }
                    lnkDownload.Text = "打开";
                    try
                    {
                        Process.Start(target);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("打开附件失败", ex);
                        FrmMessage.ShowModal("附件已下载到：" + target);
                    }
                });
            }) { IsBackground = true }.Start();
        }
    }
}
