/*
 * Shows one attachment as an icon, its file name and an action label, and downloads it to or opens
 * it from the system temp folder. On Load, InitializeUI works out the local path and checks
 * whether a copy already exists there. The text of lblDownload then acts as the state flag: "查看"
 * opens the local copy, and "下载" starts a transfer from the file-transfer factory. The transfer's
 * callbacks move the state to view mode on success, or delete the partial file on failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.FileTransfer;
using Comm.Library.Graphics;
using Comm.Library;
using System.IO;
using System.Diagnostics;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;
using WELRITEC.VirtualAccount;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.VirtualAccount.Controls
{
    /// <summary>
    /// 附件。
    /// </summary>
    public partial class CtrlAttachment : UserControl
    {
        /// <summary>
        /// Designer constructor, which leaves the fields null. InitializeUI then builds the path
        /// from an empty name, giving the temp folder itself, which File.Exists reports as missing,
        /// so the control starts in download mode.
        /// </summary>
        public CtrlAttachment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="Url">附件下载路径</param>
        /// <param name="FileName">附件名称</param>
        /// <param name="tenderProjectPacks">项目包信息</param>
        public CtrlAttachment(string Url = null, string FileName = null,TenderProjectPacks tenderProjectPacks = null)
            : this()
        {
            // Only stores the arguments, because the UI is built later in the Load handler.
            _Url = Url;
            _FileName = FileName;
            _tenderProjectPacks = tenderProjectPacks;
        }

        /// <summary>
        /// 请求下载附件的URL 相对路径  e.g.  upload/1_1_1250830123442聊聊.zip
        /// </summary>
        private string _Url = null;

        private string _FileName = null;

        /// <summary>
        /// Local copy path, used both as the download target and as the file opened in view mode.
        /// </summary>
        private string _FullFileName = null;

        private TenderProjectPacks _tenderProjectPacks = null;

        private string _Id = null;

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitializeUI(string Url, string FileName)
        {
            //设置图标
            try
            {
                // Uses the PDF icon whatever the attachment's real extension is.
                pictureBoxIcon.Image = FileIconUtil.GetIconForFileExtension(".pdf", false, false).ToBitmap();

                string path = System.IO.Path.GetTempPath();
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // GetTempPath ends with a separator, so plain concatenation works; for example,
                // FileName "docs/a.pdf" gives the temp folder plus "a.pdf", with the folder part
                // dropped.
                _FullFileName = path + Path.GetFileName(FileName ?? string.Empty);

                lblAnnexName.Text = FileName;
                
                // Adds 100 pixels to the label's width for the icon and action label, and the
                // result is still limited by the control's MaximumSize width of 260.
                this.Width = lblAnnexName.Width + 100;
                if (JudgeAttachmentFileIsExist(_FullFileName))
                {
                    lblDownload.Text = "查看";
                    lblAnnexName.Cursor = Cursors.Hand;
                    pictureBoxIcon.Cursor = Cursors.Hand;
                    ///设置字体颜色。
                    this.lblAnnexName.LinkColor = Color.FromArgb(0, 0, 255);
                }
                else
                {
                    lblAnnexName.Cursor = Cursors.Default;
                    pictureBoxIcon.Cursor = Cursors.Default;
                    lblDownload.Text = "下载";
                }
            }
            catch (Exception ex)
            {
                // On any failure the control keeps its designer defaults and the error is only
                // logged.
                LogHelper.WriteLog("错误信息：", ex);
            }
        }

        /// <summary>
        /// 判断附件是否已经存在。
        /// </summary>
        /// <param name="fullName"></param>
        private bool JudgeAttachmentFileIsExist(string fullName)
        {
            return File.Exists(fullName);
        }

        private IDownloadFile _fileDownload;
        /// <summary>
        /// 获取下载接口。
        /// </summary>
        /// <param name="downloadUrl">文件在服务器上的路径。</param>
        /// <param name="savePath">文件在本地保存路径，全名。</param>
        /// <returns></returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // Reads the thread count and retry count from configuration on every call.
            int maxFileTranThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxFileTranThreadCount, retryTimes);
            return _fileDownload;
        }

        /// <summary>
        /// 附件下载完毕。
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Runs the label change through Invoke because the transfer raises this event itself.
            // The control switches to view mode only if the file is really present at fileName.
            MethodInvoker miInvoke = delegate
            {
                if (File.Exists(fileName))
                {
                    this.lblDownload.Text = "查看";
                    this.lblAnnexName.LinkColor = Color.FromArgb(0, 0, 255);
                }
            };
            Invoke(miInvoke);

            
        }

        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker miInvoker = delegate
            {
                try
                {
                    // Removes any partial file so a later InitializeUI does not take it for a
                    // finished download.
                    if (File.Exists(_FullFileName))
                        File.Delete(_FullFileName);
                    FrmMessage.Show("下载附件失败！");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            };
            this.Invoke(miInvoker);
            // Sets the abort flag on every transfer exception, after the UI work has finished.
            abort = true;
        }

        private void lblDownLoad_Click(object sender, EventArgs e)
        {
            // In view mode the local copy is opened; a missing file is only logged and the state
            // stays view.
            if (this.lblDownload.Text == "查看")
            {
                String localPath = _FullFileName;
                this.lblAnnexName.LinkColor = Color.FromArgb(0, 0, 255);
                if (File.Exists(localPath))
                {
                    // The comparison is case-sensitive, so a file ending in ".PDF" goes to
                    // Process.Start instead of the viewer.
                    if (Path.GetExtension(localPath) == ".pdf")
                    {
                        FrmShowPDF frmShowPDF = new FrmShowPDF(localPath);
                        frmShowPDF.ShowDialog(this);
                    }
                    else
                    {
                        Process.Start(localPath);
                    }
                }
                else
                {
                    LogHelper.WriteLog("文件不存在");
                }
                return;
            }
            else
            {
                // This message is shown before the transfer starts, and the label stays "下载" until
                // FileTranOver finds the file.
                FrmMessage.Instance.ShowMessageBox("附件正在下载，请稍后...");
                try
                {
                    IDownloadFile fileDownload = null;
                    fileDownload = GetDownloadFileInf(_Url, _FullFileName);
                    // Removing the handlers first stops them being attached twice if the factory
                    // returns an object that is already wired; removing a handler that is not
                    // attached does nothing.
                    fileDownload.FileTranOver -= downLoadReceipt_FileTranOver;
                    fileDownload.FileTransferException -= downLoadReceipt_FileTransferException;
                    fileDownload.FileTranOver += downLoadReceipt_FileTranOver;
                    fileDownload.FileTransferException += downLoadReceipt_FileTransferException;
                    fileDownload.DownFile();
                }
                catch
                {
                    // A failure while setting up or starting the transfer deletes any partial file
                    // and is otherwise swallowed.
                    if (File.Exists(_FullFileName))
                        File.Delete(_FullFileName);
                }
            }
        }

        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
        }

        private void lblAnnexName_MouseEnter(object sender, EventArgs e)
        {
            // Shows the full name as a tooltip, since AutoEllipsis may cut it off on screen.
            this.toolTip1.SetToolTip(this.lblAnnexName, this.lblAnnexName.Text);
        }

        private void lblAnnexName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same view-mode behaviour as lblDownLoad_Click, but clicking the name in download
            // mode does nothing.
            if (this.lblDownload.Text == "查看")
            {
                string localPath = _FullFileName;
                this.lblAnnexName.LinkColor = Color.FromArgb(0, 0, 255);
                if (File.Exists(localPath))
                {
                    if (Path.GetExtension(localPath) == ".pdf")
                    {
                        FrmShowPDF frmShowPDF = new FrmShowPDF(localPath);
                        frmShowPDF.ShowDialog(this);
                    }
                    else
                    {
                        Process.Start(localPath);
                    }
                }
                else
                {
                    LogHelper.WriteLog("文件不存在");
                }
            }
        }

        private void CtrlAttachment_Load(object sender, EventArgs e)
        {
            // Builds the UI from the values given to the constructor.
            InitializeUI(_Url, _FileName);
        }
    }
}
