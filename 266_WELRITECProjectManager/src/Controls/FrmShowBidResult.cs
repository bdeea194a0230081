/*
 * Shows a bid result notice's HTML in the embedded browser and offers its first attachment for
 * download or viewing. The constructor builds a per-pack local folder and sets the title and
 * content. It hides the download panel when the content is empty, when there is no attachment, or
 * when the first attachment lacks a URL or a plain file name. Clicking the download label starts a
 * transfer whose completion and error callbacks run on the UI thread through Invoke. The label
 * text doubles as the state: once it reads "查看" and the file exists, a click opens the file
 * instead of downloading it.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidResultService.Model;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using FileTransfer = Comm.Library.FileTransfer;

namespace WELRITEC.ProjectManager.Controls {
    /// <summary>
    /// 结果通知查看
    /// </summary>
    public partial class FrmShowBidResult : SkinForm.FormUI.FrmSkin {
        #region 变量
        /// <summary>
        /// 下载文件接口
        /// </summary>
        FileTransfer.IDownloadFile _fileDownload = null;

        /// <summary>
        /// 结果通知信息
        /// </summary>
        BidNoticeInfo _bidNoticeInfo = new BidNoticeInfo();

        AttachmentFile _attachment = new AttachmentFile();
        #endregion

        #region 构造函数
        /// <summary>
        /// 结果通知详情
        /// </summary>
        /// <param name="bidNoticeInfo">结果通知信息</param>
        /// <param name="noticeTypeText">窗体标题</param>
        public FrmShowBidResult(BidNoticeInfo bidNoticeInfo, string noticeTypeText) {
            InitializeComponent();
            // With no notice info the pack code is null, and concatenation treats it as empty, so
            // the path falls back to the attachment root plus a trailing backslash; a root of R\
            // and pack code P01 give R\P01\.
            string packCode = bidNoticeInfo != null ? bidNoticeInfo.PackCode : null;
            string saveFilePath = WELRITEC.BaseLibrary.Application.GetResultNoticeAttachmentFile() + packCode + "\\";
            // An empty pack code only selects the root folder, so it counts as usable; a code with
            // invalid file-name characters such as a separator blocks both folder creation and the
            // attachment path below.
            bool packCodeIsName = string.IsNullOrEmpty(packCode) || IsPlainName(packCode);
            if (packCodeIsName && !Directory.Exists(saveFilePath)) {
                Directory.CreateDirectory(saveFilePath);
            }
            if (!string.IsNullOrEmpty(noticeTypeText)) {
                this.Text = noticeTypeText;
            }
            else {
                this.Text = "结果通知";
            }

            if (bidNoticeInfo != null) {
                _bidNoticeInfo = bidNoticeInfo;
                if (!string.IsNullOrEmpty(_bidNoticeInfo.NoticeContent)) {
                    webBResult.DocumentText = _bidNoticeInfo.NoticeContent;
                }
                else {
                    webBResult.DocumentText = "暂无结果通知内容";
                    // Empty content hides the download panel even when attachments exist.
                    panDownLoadDFile.Visible = false;
                }
                if (_bidNoticeInfo.AttachmentFileList!=null&&_bidNoticeInfo.AttachmentFileList.Count>0) {
                    // Only the first attachment is offered; any others are ignored.
                    _attachment = _bidNoticeInfo.AttachmentFileList[0];
                    if (string.IsNullOrEmpty(_attachment.DownloadUrl)) {
                        panDownLoadDFile.Visible = false;
                    }
                    // FullFileName is set only here, so every path that skips this branch hides
                    // the panel and keeps clicks from reaching the download code with an unset
                    // path.
                    if (!string.IsNullOrEmpty(_attachment.FileName) && packCodeIsName && IsPlainName(_attachment.FileName)) {
                        _attachment.FullFileName = saveFilePath + _attachment.FileName;
                        labfileName.Text = _attachment.FileName;
                    }
                    else {
                        panDownLoadDFile.Visible = false;
                    }
                }
                else {
                    panDownLoadDFile.Visible = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// 判断是否为单一文件名（不含目录部分）
        /// </summary>
        private static bool IsPlainName(string name) {
            // Rejects names containing invalid file-name characters, which include the directory
            // separators, and names made only of dots and spaces such as "." or "..". Callers
            // check for null or empty first, since null would throw here.
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name.Trim('.', ' ').Length > 0;
        }

        /// <summary>
        /// 获取文件下载接口
        /// </summary>
        /// <param name="downloadUrl">要下载的文件地址</param>
        /// <param name="savePath">文件下载后保存的路径</param>
        public FileTransfer.IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath) {
            // The thread and retry counts are read from configuration on every call, and the field
            // is replaced with the new transfer object each time.
            int threadCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int retryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransfer.FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, threadCount, retryTimes);
            return _fileDownload;
        }

        #region 附件下载事件处理
        /// <summary>
        /// Invoke marshals the update onto the UI thread so it works when the transfer raises this
        /// event from a worker thread; the label switches to "查看" only if the file really exists at
        /// the reported name.
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData) {
            MethodInvoker fTranOverMethodInvoker = delegate () {
                lblDownload.Enabled = true;
                if (File.Exists(fileName)) {
                    lblDownload.Text = "查看";
                }
            };
            this.Invoke(fTranOverMethodInvoker);
        }

        /// <summary>
        /// Deletes any partial file and reports the failure, then sets abort through the ref
        /// parameter after the UI work has finished.
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort) {
            MethodInvoker fTranExMethodInvoker = delegate () {
                try {
                    lblDownload.Enabled = true;
                    if (File.Exists(_attachment.FullFileName)) {
                        File.Delete(_attachment.FullFileName);
                    }
                    WELRITEC.FrmMessageBox.FrmMessage.Show("下载附件失败！");
                }
                catch (Exception ex) {
                    LogHelper.WriteLog(ex.Message);
                }
            };
            Invoke(fTranExMethodInvoker);
            abort = true;
        }
        #endregion 附件下载事件处理
        /// <summary>
        /// 下载或查看结果通知附件
        /// </summary>
        private void lblDownLoad_Click(object sender, EventArgs e) {
            // Reaching the view branch needs both the "查看" state and the file on disk; a file
            // deleted since download falls through to a fresh download.
            if (lblDownload.Text == "查看" && File.Exists(_attachment.FullFileName)) {
                string pdfFile = _attachment.FullFileName;//保存路径
                string extension = System.IO.Path.GetExtension(pdfFile);
                // The extension check is case-sensitive, so ".PDF" is opened by the shell rather
                // than the PDF viewer.
                if (extension == ".pdf") {//pdf文件 
                    using (FrmShowPDF frmShow = new FrmShowPDF(pdfFile)) {
                        frmShow.ShowDialog(this);
                    }
                }
                else {//其他文件
                    System.Diagnostics.Process.Start(pdfFile);
                }
            }
            else {
                // Removing the old file first keeps the File.Exists check in the completion
                // callback tied to this download.
                if (File.Exists(_attachment.FullFileName)) {
                    File.Delete(_attachment.FullFileName);
                }
                WELRITEC.FrmMessageBox.FrmMessage.Instance.ShowMessageBox("附件正在下载，请稍后...");
                try {
                    lblDownload.Enabled = false;
                    FileTransfer.IDownloadFile downFileItem = GetDownloadFileInf(_attachment.DownloadUrl, _attachment.FullFileName);
                    // Removing the handlers before adding them keeps at most one subscription each
                    // if the same transfer object is returned again.
                    downFileItem.FileTranOver -= new FileTransfer.FileTranOver(downLoadReceipt_FileTranOver);
                    downFileItem.FileTransferException -= new FileTransfer.FileTransferException(downLoadReceipt_FileTransferException);
                    downFileItem.FileTranOver += new FileTransfer.FileTranOver(downLoadReceipt_FileTranOver);
                    downFileItem.FileTransferException += new FileTransfer.FileTransferException(downLoadReceipt_FileTransferException);
                    downFileItem.DownFile();
                }
                catch (Exception ex) {
                    // Handles failures thrown while starting the transfer, restoring the label and
                    // clearing any partial file.
                    lblDownload.Enabled = true;
                    LogHelper.WriteLog(ex.Message);
                    if (File.Exists(_attachment.FullFileName)) {
                        File.Delete(_attachment.FullFileName);
                    }
                    WELRITEC.FrmMessageBox.FrmMessage.Show("下载附件失败！");
                }
            }
        }

        private void picBoxFile_Click(object sender, EventArgs e) {
            // The picture box only opens an already downloaded file; before download, or while one
            // is running, its clicks do nothing.
            if (lblDownload.Text == "查看") {
                lblDownLoad_Click(sender, e);
            }
        }

        private void button1_Click(object sender, EventArgs e) {

        }
    }
}
