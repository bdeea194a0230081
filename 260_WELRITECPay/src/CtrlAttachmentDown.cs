/*
 * Shows a read-only attachment row whose link either opens an already downloaded copy or downloads
 * the file and then opens it. The local path is not known up front: it is built on a click from
 * the application's attachment folder and a fresh GUID, and stored back into the attachment's
 * FullFileName. Whether that file exists is the row's only state, checked by the link, icon and
 * name clicks, while the transfer callbacks open or clean up the file on the UI thread.
 */
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.Graphics;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPayService.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.Pay.Common;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.Pay
{
    /// <summary>
    /// 附件组件----在GXT.ZFGL中使用时直接下载文件
    /// </summary>
    public partial class CtrlAttachmentDown : UserControl
    {
        public CtrlAttachmentDown(AttachmentFile attachment)
        {
            InitializeComponent();

            this.InitializeUI(attachment); //初始化界面
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        /// <param name="attachment"></param>
        public void InitializeUI(AttachmentFile attachment)
        {
            //language
            lblShow.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentDown_lblShow", lblShow.Text);

            // The icon comes from the system association for the attachment's suffix.
            this.pictureBoxIcon.Image = FileIconUtil.GetIconForFileExtension(attachment.FileSuffix, false, false).ToBitmap();

            lblAnnexName.Text = attachment.FileName;    //附件名称
            // The name label auto-sizes to at most 200 px; a 93 px name gives a 163 px row with
            // the view link at x 113, just after the name.
            this.Width = lblAnnexName.Width + 70;
            this.lblShow.Location = new System.Drawing.Point(lblAnnexName.Width + 20, lblShow.Location.Y);

            // Kept for the click handlers, which read and write its FullFileName.
            _attachment = attachment;
        }

        /// <summary>
        /// 判断附件文件是否存在
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        private bool JudgeAttachmentFileIsExist(string fullName)
        {
            return File.Exists(fullName);
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="downUrl">下載地址</param>
        /// <param name="stream"></param>
        /// <returns></returns>
        public bool DownloadFile(string downUrl, ref Stream stream)
        {
            // Returns true only when the helper succeeds and the stream is non-null.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.DownloadFile(downUrl, ref stream))
            {
                if (stream != null)
                    return true;
            }

            return false;
        }

        //文件下载
        private IDownloadFile _fileDownload;
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // Both limits are read from config for each download.
            int MaxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();//最大线程数
            int FileTransferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();//线程异常重试次数
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl,
                MaxFileTransferThreadCount, FileTransferExceptionRetryTimes);
            return _fileDownload;
        }

        /// <summary>
        /// 下载凭证完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker invoker = () =>
            {
                // Both the reported file and the attachment's FullFileName must exist before the
                // file is opened; the open runs inside Invoke on the UI thread.
                if (File.Exists(fileName))
                {
                    if (_attachment.FullFileName != null && File.Exists(_attachment.FullFileName))
                    {
                        Process.Start(_attachment.FullFileName);
                    }
                }
            };
            Invoke(invoker);
        }

        /// <summary>
        /// 下载凭证异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker invoker = () =>
            {
                try
                {
                    // Removes any partial file so the next click downloads again instead of
                    // opening it.
                    if (File.Exists(_attachment.FullFileName))
                    {
                        File.Delete(_attachment.FullFileName);
                    }
                    FrmMessage.Show("下载凭证失败！");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            };
            Invoke(invoker);
            // abort tells the downloader to stop once the failure has been reported.
            abort = true;
        }

        /// <summary>
        /// 下载凭证单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblDownLoad_Click(object sender, EventArgs e)
        {
            // A copy already downloaded through this row is opened directly.
            if (_attachment.FullFileName != null && File.Exists(_attachment.FullFileName))
            {
                Process.Start(_attachment.FullFileName);
            }
            else
            {
                FrmMessage.Instance.ShowMessageBox("正在下载，请稍后...");
                try
                {
                    // Each download gets a new name: folder, then 32 hex digits from the GUID,
                    // then the name part of FileSuffix, so repeated downloads never overwrite an
                    // earlier file.
                    _attachment.FullFileName = WELRITEC.BaseLibrary.Application.GetApplyInfoAttachmentFile() + Guid.NewGuid().ToString("N") + Path.GetFileName(_attachment.FileSuffix);

                    IDownloadFile fileDownload = GetDownloadFileInf(_attachment.DownloadUrl, _attachment.FullFileName);

                    // Handlers are removed before being added so one downloader never holds
                    // duplicates.
                    fileDownload.FileTranOver -= downLoadReceipt_FileTranOver;
                    fileDownload.FileTransferException -= downLoadReceipt_FileTransferException;

                    fileDownload.FileTranOver += downLoadReceipt_FileTranOver;
                    fileDownload.FileTransferException += downLoadReceipt_FileTransferException;

                    fileDownload.DownFile();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                    FrmMessage.Show("下载凭证失败！");
                    // On a setup failure, whatever file already sits at the new path is removed.
                    if (File.Exists(_attachment.FullFileName))
                    {
                        File.Delete(_attachment.FullFileName);
                    }
                }
            }
        }
        
        #region 【<<PrivateFields>>】：私有变量

        /// <summary>
        ///     实体类
        /// </summary>
        private AttachmentFile _attachment = null;

        #endregion

        /// <summary>
        /// 图标单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
            // Does nothing until a download has produced the file.
            if (_attachment.FullFileName != null && File.Exists(_attachment.FullFileName))
            {
                Process.Start(_attachment.FullFileName);
            }
        }

        private void lblAnnexName_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip shows the full name that the label may truncate.
            this.toolTip1.SetToolTip(this.lblAnnexName, this.lblAnnexName.Text);
        }
    }
}
