/*
 * Shows one attachment as a row with an icon, its name, a view/download link and an optional
 * delete link, in one of two modes chosen at construction. In add mode the row points at a local
 * file given by path; in download mode it points at a remote attachment whose local copy is saved
 * under a download folder. The text of the download label doubles as the row's state: when it
 * reads the "view" string, clicks on the icon, name or link open the local file. Otherwise a click
 * on the link starts a transfer through a downloader from the file-transfer factory, whose
 * completion and failure callbacks update the row on the UI thread. Deleting is left to the owner
 * through delAttachmentEvent.
 */
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.Graphics;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPayService.Model;
using WELRITEC.HttpWebRequestUtils;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.Pay
{
    /// <summary>
    /// 附件组件
    /// </summary>
    public partial class CtrlAttachment : UserControl
    {
        /// <summary>
        /// isShowDedButton only toggles the delete link's visibility; IsAddfile picks which
        /// InitializeUI overload runs and whether path is treated as the local file or as the
        /// download folder.
        /// </summary>
        public CtrlAttachment(AttachmentFile attachment, string path, bool isShowDedButton, bool IsAddfile)
        {
            InitializeComponent();
            _path = path;//添加文件路径

            if (IsAddfile)//添加文件
            {
                this.InitializeUI(_path);//初始化界面  
                // _IsAddfile is set only in add mode, and the click handlers rely on it to open
                // _path instead of the attachment's FullFileName.
                _IsAddfile = IsAddfile;
            }
            else//下载文件
            {
                // In download mode the same path argument is the folder into which the attachment
                // is saved.
                _downloadpath = path;
                this.InitializeUI(attachment); //初始化界面  
            }
            labelDel.Visible = isShowDedButton;
        }

        /// <summary>
        /// Holds the local file path in add mode and the folder path in download mode.
        /// </summary>
        public string _path;

        public string _downloadpath;

        public string FileSize { get; set; }

        /// <summary>
        /// 添加文件时-初始化组件
        /// </summary>
        /// <param name="path"></param>
        public void InitializeUI(string path)
        {
            // Layout and the "view" state are applied only when the file exists; for a missing
            // path the row keeps its designer text and sizes.
            labelDel.Text = del;
            if (JudgeAttachmentFileIsExist(path))
            {
                string fileName = Path.GetFileName(path);//文件名称
                string ext = Path.GetExtension(path);//后缀名
                this.pictureBoxIcon.Image = FileIconUtil.GetIconForFileExtension(ext, false, false).ToBitmap();

                lblAnnexName.Text = fileName;//附件名称
                // Row width follows the name label, which auto-sizes up to 200 px: a 93 px name
                // gives a 188 px row, placing the delete link at 151 and the download link at 114
                // when both are 37 px wide, so both links stay right-aligned.
                this.Width = lblAnnexName.Width + 95;
                this.lblDownload.Location = new System.Drawing.Point(this.Width - labelDel.Width - lblDownload.Width, lblDownload.Location.Y);
                this.labelDel.Location = new System.Drawing.Point(this.Width - labelDel.Width, labelDel.Location.Y);

                lblDownload.Text = look;//"查看";
                lblAnnexName.Cursor = Cursors.Hand;
                pictureBoxIcon.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// 下载文件时-初始化组件
        /// </summary>
        /// <param name="attachment"></param>
        public void InitializeUI(AttachmentFile attachment)
        {
            labelDel.Text = del;

            // The icon comes from the system association for the attachment's suffix, not from a
            // local file.
            this.pictureBoxIcon.Image = FileIconUtil.GetIconForFileExtension(attachment.FileSuffix, false, false).ToBitmap();

            //存储路径
            if (Directory.Exists(_downloadpath) == false)//如果附件地址 不存在
            {
                // The folder is created before the local copy is checked, so a later download has
                // somewhere to write.
                Directory.CreateDirectory(_downloadpath);//创建文件夹
            }
            // The local path is a plain concatenation of the folder and the file name, so the
            // folder string is expected to end with a separator; only the name part of FileName is
            // kept.
            attachment.FullFileName = _downloadpath + Path.GetFileName(attachment.FileName);
            this.lblAnnexName.Text = attachment.FileName;//附件名称
            this.Width = lblAnnexName.Width + 95;
            this.lblDownload.Location = new System.Drawing.Point(this.Width - labelDel.Width - lblDownload.Width, lblDownload.Location.Y);
            this.labelDel.Location = new System.Drawing.Point(this.Width - labelDel.Width, labelDel.Location.Y);
            // The click handlers and transfer callbacks read FullFileName and DownloadUrl from
            // this field.
            this._attachment = attachment;

            // An existing local copy switches the row straight to the "view" state, so no download
            // is offered for a file already on disk.
            if (JudgeAttachmentFileIsExist(attachment.FullFileName))
            {
                lblDownload.Text = look;//"查看";
                lblAnnexName.Cursor = Cursors.Hand;
                pictureBoxIcon.Cursor = Cursors.Hand;
            }
            else
            {
                lblAnnexName.Cursor = Cursors.Default;
                pictureBoxIcon.Cursor = Cursors.Default;
                lblDownload.Text = down;//"下载";
            }

            // Tag exposes the same attachment object to code that walks the parent's controls.
            Tag = attachment;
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
            // Succeeds only when the HTTP helper reports success and also leaves a non-null
            // stream; every other outcome returns false.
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
            // Both limits are read from system config on every call, so a config change affects
            // the next download.
            int MaxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();//最大线程数
            int FileTransferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();//线程异常重试次数
            // The last downloader created is kept in _fileDownload as well as returned.
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl,
                MaxFileTransferThreadCount, FileTransferExceptionRetryTimes);
            return _fileDownload;
        }

        private string down = "下载";
        private string look = "查看";
        private string del = "删除";

        /// <summary>
        ///下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The callback may arrive on a transfer thread, so label changes are marshalled with
            // Invoke; the link is re-enabled either way, but switches to "view" and re-enables
            // delete only when the file really exists.
            MethodInvoker invoker = () =>
            {
                lblDownload.Enabled = true;
                if (File.Exists(fileName))
                {
                    lblDownload.Text = look;
                    this.labelDel.Enabled = true;
                }
            };
            this.Invoke(invoker);

            if (File.Exists(fileName))
            {
                // The file is opened with its associated program after Invoke returns.
                Process.Start(fileName);
            }
        }

        /// <summary>
        /// 下载附件异常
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
                    lblDownload.Enabled = true;
                    // A failed transfer can leave a partial file; removing it keeps the existence
                    // check from treating it as downloaded later.
                    if (File.Exists(_attachment.FullFileName))
                    {
                        File.Delete(_attachment.FullFileName);
                    }
                    FrmMessage.Show("下载附件失败！");
                }
                catch (Exception ex)
                {
                    // Errors from deleting or showing the message are only logged, so this
                    // callback does not throw back into the transfer code.
                    LogHelper.WriteLog(ex.Message);
                }
            };
            this.Invoke(invoker);
            // abort is set after the UI work to tell the downloader to stop.
            abort = true;
        }

        /// <summary>
        /// 下载附件单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblDownLoad_Click(object sender, EventArgs e)
        {
            //文件已下载
            if (lblDownload.Text == look)
            {
                // In add mode the local path is opened; otherwise the attachment's saved copy is.
                if (_IsAddfile && File.Exists(_path))
                {
                    Process.Start(_path);
                }
                else if (_attachment != null)
                {
                    string path = _attachment.FullFileName;
                    Process.Start(path);
                }
            }
            else//下载
            {
                FrmMessage.Instance.ShowMessageBox("附件正在下载，请稍后...");
                try
                {
                    // Disabling the link blocks a second click until a completion or failure
                    // callback re-enables it.
                    this.lblDownload.Enabled = false;

                    IDownloadFile fileDownload = GetDownloadFileInf(_attachment.DownloadUrl, _attachment.FullFileName);

                    // Removing the handlers before adding them means a downloader object never
                    // holds the same handler twice.
                    fileDownload.FileTranOver -= downLoadReceipt_FileTranOver;
                    fileDownload.FileTransferException -= downLoadReceipt_FileTransferException;

                    fileDownload.FileTranOver += downLoadReceipt_FileTranOver;
                    fileDownload.FileTransferException += downLoadReceipt_FileTransferException;

                    // DownFile starts the transfer; its outcome arrives only through the two
                    // events subscribed above.
                    fileDownload.DownFile();
                }
                catch (Exception ex)
                {
                    // A failure while setting up the transfer is handled like a transfer failure:
                    // link re-enabled, error logged and shown, partial file removed.
                    this.lblDownload.Enabled = true;
                    LogHelper.WriteLog(ex.Message);
                    FrmMessage.Show("下载附件失败！");
                    if (_attachment != null && File.Exists(_attachment.FullFileName))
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
        public AttachmentFile _attachment = null;

        private bool _IsAddfile = false;//是否添加文件

        #endregion

        /// <summary>
        /// 图标单击-打开已下载的文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
            // Icon and name clicks do nothing until the row is in the "view" state.
            if (lblDownload.Text == look)
            {
                //添加文件时
                if (_IsAddfile && File.Exists(_path))
                {
                    Process.Start(_path);
                }
                else if (_attachment != null)//下载
                {
                    string path = _attachment.FullFileName;
                    Process.Start(path);
                }
            }
        }

        private void lblAnnexName_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip carries the full name, since the name label truncates with an ellipsis
            // beyond 200 px.
            this.toolTip1.SetToolTip(this.lblAnnexName, this.lblAnnexName.Text);
        }

        public event EventHandler delAttachmentEvent;
        private void labelDel_Click(object sender, EventArgs e)
        {
            // The owner receives this control as sender with null event data and decides how to
            // remove the attachment.
            if (delAttachmentEvent != null)
                delAttachmentEvent(this, null);
        }
    }
}
