/*
 * Shows one bulletin attachment as a row with a file-type icon, the file name, a download/view
 * link and a delete link. The local path is built under the bidding attachment folder as a
 * per-bulletin subfolder, and names that would resolve outside that folder are rejected. The
 * caption of lblDownload ("查看" once the file exists locally, "下载" otherwise) serves as the row's
 * state flag, and the click handlers branch on it. Downloads go through a file-transfer object
 * from FileTransferFactory, whose completion and failure callbacks are marshalled to the UI thread
 * with Invoke before they touch the labels.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseModel;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.ToolService.Model;
using Comm.Library.Graphics;

namespace WELRITEC.BiddingInfoV2
{
    public partial class CtrlAttachment : UserControl
    {
        /// <summary>
        /// Holds the downloader most recently created by GetDownloadFileInf, and is replaced on
        /// every download click.
        /// </summary>
        IDownloadFile _fileDownload;
        AttachmentFile _attachment = null;
        Bulletin _bulletin = null;

        public CtrlAttachment(AttachmentFile attachment, Bulletin bulletin)
        {
            // _bulletin must be set before InitializeUI runs, because InitializeUI builds the
            // folder path from _bulletin.BulletinId.
            InitializeComponent();
            _bulletin = bulletin;
            InitializeUI(attachment);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitializeUI(AttachmentFile attachment)
        {
            pictureBoxIcon.Image = FileIconUtil.GetIconForFileExtension(attachment.FileSuffix, false, false).ToBitmap();
            string basePath = WELRITEC.BaseLibrary.Application.GetBiddingAttachmentFile();
            // For example, basePath "C:\A\", BulletinId "42" and FileName "x.pdf" give desPath
            // "C:\A\42//" and the file "C:\A\42//x.pdf", which GetFullPath later normalises.
            string desPath = basePath + _bulletin.BulletinId + "//";//创建招标附件的路径
            string fullFileName = desPath + attachment.FileName;//路径+附件名称
            // Both checks must pass: a BulletinId or FileName containing ".." segments that climb
            // above its folder resolves outside it and causes the exception below, before any
            // directory is created.
            if (!IsUnderFolder(desPath, basePath) || !IsUnderFolder(fullFileName, desPath))
            {
                throw new ArgumentException("附件路径无效：" + attachment.FileName);
            }
            
            if (!Directory.Exists(desPath))
            {
                Directory.CreateDirectory(desPath);
            }
            attachment.FullFileName = fullFileName;
            lblAnnexName.Text = attachment.FileName;
            // The download link overlaps the name's right edge by 6 pixels, and the delete link
            // sits 37 pixels further on, which matches lblDownload's designed width.
            lblDownload.Location = new Point(lblAnnexName.Location.X + lblAnnexName.Width - 6, lblDownload.Location.Y);
            labelDel.Location = new Point(lblDownload.Location.X + 37, labelDel.Location.Y);
            // Leaves 100 pixels past the name for the two links; the designer caps the control's
            // width at 260.
            this.Width = lblAnnexName.Width + 100;
            _attachment = attachment;//文件服务器上附件信息
            
            // A file already on disk from an earlier session starts the row in view mode with
            // delete enabled.
            if (JudgeAttachmentFileIsExist(attachment.FullFileName))
            {
                lblDownload.Text = "查看";
                lblAnnexName.Cursor = Cursors.Hand;
                pictureBoxIcon.Cursor = Cursors.Hand;
                labelDel.Enabled = true;
            }
            else
            {
                lblAnnexName.Cursor = Cursors.Default;
                pictureBoxIcon.Cursor = Cursors.Default;
                lblDownload.Text = "下载";
            }  
        }

        private bool JudgeAttachmentFileIsExist(string fullName)
        {
            return File.Exists(fullName);
        }

        /// <summary>
        /// Returns true only for a path strictly inside the folder, so a path equal to the folder
        /// itself fails the length test.
        /// </summary>
        private static bool IsUnderFolder(string path, string folder)
        {
            string full = Path.GetFullPath(path);
            // Appending the separator stops a sibling such as "C:\A\42x" from matching the root
            // "C:\A\42\". An empty or null folder falls back to the current directory.
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The comparison ignores case, in line with Windows paths.
            return full.Length > root.Length && full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #region 下载文件
        /// <summary>
        /// 附件下载
        /// </summary>
        public bool DownloadFile(string downUrl, ref Stream stream)
        {
            // Succeeds only when the helper reports success and also hands back a non-null stream.
            if (HttpWebRequestUtils.HttpWebRequestUtils.DownloadFile(downUrl, ref stream))
            {
                if (stream != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获取多线程下载对象
        /// </summary>
        /// <returns></returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // Thread and retry counts are read from configuration on each call, so a config change
            // applies to the next download.
            int maxTransferCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int retryCount = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxTransferCount, retryCount);
            return _fileDownload;
        }

        /// <summary>
        /// 下载预览文件成功事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName">下载的文件路径</param>
        void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The transfer object may raise this off the UI thread; Invoke runs the label updates
            // on the control's own thread and blocks until they finish.
            MethodInvoker setTransfer = delegate
            {
                // The row switches to view mode only if the file is actually present when the
                // completion callback runs.
                if(File.Exists(fileName))
                {
                    lblDownload.Text = "查看";
                    labelDel.Enabled = true;
                }
            };
            this.Invoke(setTransfer);
        }

        /// <summary>
        /// 下载预览文件失败事件
        /// </summary>
        void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker setTransfer = delegate()
            {
                try
                {
                    // The partially written file is removed, so a later InitializeUI does not
                    // treat it as a finished download.
                    if (File.Exists(_attachment.FullFileName)) File.Delete(_attachment.FullFileName);
                    FrmMessage.Show("下载附件失败！");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            };
            this.Invoke(setTransfer);
            // This is set after the synchronous Invoke returns and tells the transfer object to
            // stop rather than retry.
            abort = true;
        }
        #endregion
        /// <summary>
        /// 下载链接点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDownLoad_Click(object sender, EventArgs e)
        {
            // The caption decides the action: in view mode the local file is opened through the
            // shell's association for its type.
            if (lblDownload.Text == "查看")
            {
                String fileFullPath = _attachment.FullFileName;
                Process.Start(fileFullPath);
            }
            else
            {
                FrmMessage.Instance.ShowMessageBox("附件正在下载，请稍后...");
                try
                {
                    IDownloadFile downLoad = GetDownloadFileInf(_attachment.DownloadUrl, _attachment.FullFileName);
                    // Removing each handler before adding it leaves it attached exactly once, even
                    // if the same downloader object is handed back.
                    downLoad.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
                    downLoad.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);
                    downLoad.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
                    downLoad.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
                    // Failures during the transfer arrive through the FileTransferException
                    // callback; the catch below handles only errors thrown while setting up or
                    // starting.
                    downLoad.DownFile();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                    FrmMessage.Show("下载附件失败！");
                    // Clears any partial file so the row stays consistent with its "下载" state.
                    if (File.Exists(_attachment.FullFileName)) File.Delete(_attachment.FullFileName);
                }
            }
        }

        /// <summary>
        /// 附件图标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
            // Also wired to the name label's Click, so clicking the name or the icon opens the
            // file only once it is downloaded.
            if (lblDownload.Text == "查看")
            {
                String fileFullPath = _attachment.FullFileName;
                Process.Start(fileFullPath);
            }
        }

        /// <summary>
        /// 附件名称鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAnnexName_MouseEnter(object sender, EventArgs e)
        {
            // The designer sets AutoEllipsis on the name label, so the tooltip shows the full name
            // when the text is cut off.
            toolTip1.SetToolTip(lblAnnexName, lblAnnexName.Text);
        }

        /// <summary>
        /// 删除附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelDel_Click(object sender, EventArgs e)
        {
            String fileFullPath = _attachment.FullFileName;
            // If the file has already vanished, nothing changes, and the row keeps whatever mode
            // it was in.
            if (File.Exists(fileFullPath))
            {
                try
                {
                    File.Delete(fileFullPath);
                }
                catch(Exception)
                {
                    // Usually the file is open in another program; the early return keeps the row
                    // in view mode because the file still exists.
                    FrmMessage.Instance.ShowMessageBox("附件被占用，请先关闭附件！");
                    return;
                }
                labelDel.Enabled = false;
                lblDownload.Text = "下载";
            }
        }
    }
}
