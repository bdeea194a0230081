/*
 * Shows one attachment as a row with a file-type icon, its name, an open-or-download link and a
 * delete link, and handles clicks on them. The constructor picks one of two modes: a local file
 * being added, where the path is the file itself, or a server attachment, where the path is the
 * save folder and the attachment's local name is built from it. The link text, compared with the
 * look field, decides whether a click opens the file or starts a transfer. Transfer callbacks
 * switch the link to the look text once the file arrives, and delete clicks are only passed on to
 * delAttachmentEvent subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using Comm.Library;
using Comm.Library.Graphics;
using WELRITEC.BaseLibrary;
using Comm.Library.FileTransfer;
using System.IO;
using System.Diagnostics;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.Controls
{
    public partial class CtrlAttachmentDown : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set only in download mode and null for an added local file; that null is what keeps
        /// lblDownLoad_Click from starting a download in add mode.
        /// </summary>
        private AttachmentFile _attachment = null;
        public string _path;
        public string _downloadpath;
        private bool _IsAddfile = false;
        /// <summary>
        /// Built-in link texts, replaced from the language helper by the attachment overload of
        /// InitializeUI. The click handlers compare the link text with look, so the shown text and
        /// the comparison share one source.
        /// </summary>
        private string down = "下载";
        private string look = "查看";
        private string del = "删除";
        public CtrlAttachmentDown(AttachmentFile attachment, string path, bool isShowDedButton, bool IsAddfile)
        {
            InitializeComponent();
            _path = path;
            // In add mode the path names a local file to show; otherwise it is the folder the
            // attachment is saved to, kept in _downloadpath.
            if (IsAddfile)
            {
                InitializeUI(_path);
                _IsAddfile = IsAddfile;
            }
            else
            {
                _downloadpath = path;
                InitializeUI(attachment);
            }
            this.labelDel.Visible = isShowDedButton;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitializeUI(string path)
        {
            labelDel.Text = del;
            // If the file is missing, only the delete text is set. The link keeps its designer
            // text, and because _attachment is null, clicks on it do nothing.
            if (JudgeAttachmentFileIsExist(path))
            {
                string filename = Path.GetFileName(path);
                string fileSuffix = Path.GetExtension(path);
                this.pictureBoxIcon.Image = FileIconUtil.GetIconForFileExtension(fileSuffix, false, false).ToBitmap();
                this.lblAnnexName.Text = filename;
                // The row grows with the name, which is capped at 200 px wide. Example: a 93 px
                // name gives a 188 px row, with the delete link at 188 - 37 = 151 and the open
                // link at 151 - 37 = 114.
                this.Width = lblAnnexName.Width + 95;
                this.lblDownload.Location = new Point(this.Width - labelDel.Width - this.lblDownload.Width, this.lblDownload.Location.Y);
                this.labelDel.Location = new Point(this.Width - labelDel.Width, this.labelDel.Location.Y);
                this.lblDownload.Text = look;
                this.lblAnnexName.Cursor = System.Windows.Forms.Cursors.Hand;
                this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitializeUI(AttachmentFile attachment)
        {
            // Localized texts are loaded before any label uses them, because later clicks compare
            // the link text with look.
            Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentDown_down", ref down);
            Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentDown_look", ref look);
            Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentDown_del", ref del);

            labelDel.Text = del;
            this.pictureBoxIcon.Image = FileIconUtil.GetIconForFileExtension(attachment.FileSuffix, false, false).ToBitmap();
            // The save folder is created up front so the transfer has a folder to write into.
            if (!Directory.Exists(_downloadpath))
            {
                Directory.CreateDirectory(_downloadpath);
            }
            // The local path is built by plain concatenation with the bare file name, with no
            // separator inserted. It is written back into the attachment, and the click and error
            // handlers read it from there.
            attachment.FullFileName = _downloadpath + Path.GetFileName(attachment.FileName);
            this.lblAnnexName.Text = attachment.FileName;
            this.Width = lblAnnexName.Width + 95;
            this.lblDownload.Location = new Point(this.Width - labelDel.Width - this.lblDownload.Width, this.lblDownload.Location.Y);
            this.labelDel.Location = new Point(this.Width - labelDel.Width, this.labelDel.Location.Y);
            _attachment = attachment;
            // A file already at that path puts the row in open mode with hand cursors; otherwise
            // the row offers a download and the name and icon keep the default cursor.
            if (JudgeAttachmentFileIsExist(attachment.FullFileName))
            {
                this.lblDownload.Text = look;
                this.lblAnnexName.Cursor = System.Windows.Forms.Cursors.Hand;
                this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                this.lblAnnexName.Cursor = System.Windows.Forms.Cursors.Default;
                this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Default;
                this.lblDownload.Text = down;
            }
            this.Tag = attachment;
        }


        /// <summary>
        /// 文件大小
        /// </summary>
        public string FileSize { get; set; }
        /// <summary>
        /// 判断某个文件是否存在
        /// </summary>
        /// <param name="fullName">文件全路径</param>
        /// <returns>true:存在;false:不存在</returns>
        private bool JudgeAttachmentFileIsExist(string fullName)
        {
            return File.Exists(fullName);
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="downUrl">下载地址</param>
        /// <param name="stream">返回文件流</param>
        /// <returns>成功返回true; 失败返回false</returns>
        public bool DownloadFile(string downUrl, ref Stream stream)
        {
            // Returns true only when the helper reports success and also hands back a non-null
            // stream; in every other case it returns false.
            if (HttpWebRequestUtils.HttpWebRequestUtils.DownloadFile(downUrl, ref stream))
            {
                if (stream != null)
                    return true;
            }

            return false;

        }
        /// <summary>
        /// 用于文件断点下载的接口
        /// </summary>
        private IDownloadFile _fileDownload;
        /// <summary>
        /// Reads the thread count and retry count from the system settings on each call. It then
        /// builds a transfer object for the URL and save path, keeps it in _fileDownload and
        /// returns it.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            int cThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();     //文件传输线程数量
            int cExReTryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();  //文件传输遇到异常重试次数
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, cThreadCount, cExReTryTimes);
            return _fileDownload;
        }
        /// <summary>
        /// 下载回执文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Invoke runs these updates on the thread that owns the control and waits for them.
            // The link is re-enabled whether or not the file exists, but it switches to open mode
            // only if the file exists.
            MethodInvoker invoker = new MethodInvoker(() => {
                lblDownload.Enabled = true;
                if (File.Exists(fileName))
                {
                    lblDownload.Text = look;
                    labelDel.Enabled = true;
                }
            });
            this.Invoke(invoker);

            if (File.Exists(fileName))
            {
                Process.Start(fileName);
            }
        }

        /// <summary>
        /// 下载文件失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker invoker = new MethodInvoker(() =>
            {
                try
                {
                    lblDownload.Enabled = true;
                    // A leftover partial file at the local path is deleted before the failure
                    // message, so the path does not keep an incomplete file; errors inside this
                    // block are only logged.
                    if (File.Exists(_attachment.FullFileName))
                    {
                        File.Delete(_attachment.FullFileName);
                    }
                    FrmMessage.Show("下载附件失败！");
                }
                catch (Exception err)
                {
                    LogHelper.WriteLog(err.Message);
                }
            });
            this.Invoke(invoker);
            // Set only after the UI work has finished, and handed back through the ref parameter
            // to whoever raised the event.
            abort = true;
        }
        /// <summary>
        /// 点击下载提交文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDownLoad_Click(object sender, EventArgs e)
        {
            // The link text picks the mode: look means open; any other text means download, but
            // only when an attachment exists.
            if (lblDownload.Text == look)
            {
                if (_IsAddfile && File.Exists(_path))
                {
                    Process.Start(_path);
                }
                else if (!_IsAddfile)
                {
                    //查看
                    Process.Start(this._attachment.FullFileName);
                }
            }
            else if (_attachment != null)
            {
                //下载
                FrmMessage.Instance.ShowMessageBox("附件正在下载，请稍后...");
                try
                {
                    // The link stays disabled while the transfer runs; the completion and error
                    // handlers enable it again.
                    lblDownload.Enabled = false;
                    IDownloadFile tmpDownloadIntfOfReceipt = GetDownloadFileInf(this._attachment.DownloadUrl, this._attachment.FullFileName);
                    // Removing both handlers before adding them keeps each one attached once, even
                    // if the factory returns the same transfer object again.
                    tmpDownloadIntfOfReceipt.FileTranOver -= downLoadReceipt_FileTranOver;
                    tmpDownloadIntfOfReceipt.FileTransferException -= downLoadReceipt_FileTransferException;
                    tmpDownloadIntfOfReceipt.FileTranOver += downLoadReceipt_FileTranOver;
                    tmpDownloadIntfOfReceipt.FileTransferException += downLoadReceipt_FileTransferException;
                    // Results arrive through the two handlers. The catch below handles only
                    // exceptions thrown synchronously by these calls: it enables the link again
                    // and removes any partial file.
                    tmpDownloadIntfOfReceipt.DownFile();
                }
                catch (Exception err)
                {
                    lblDownload.Enabled = true;
                    LogHelper.WriteLog(err.Message);
                    FrmMessage.Show("下载附件失败！");
                    if (File.Exists(_attachment.FullFileName))
                    {
                        File.Delete(_attachment.FullFileName);
                    }
                }
            }
        }
        /// <summary>
        /// 点击logo打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
            // Also wired to clicks on the name label. It only opens the file, so clicking the icon
            // or the name never starts a download.
            if (lblDownload.Text == look)
            {
                if (_IsAddfile && File.Exists(_path))
                {
                    Process.Start(_path);
                }
                else if (!_IsAddfile)
                {
                    //查看
                    Process.Start(this._attachment.FullFileName);
                }
            }
        }
        /// <summary>
        /// 显示文件全名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAnnexName_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip gives the whole name, because the label cuts long names off with an
            // ellipsis.
            toolTip1.SetToolTip(lblAnnexName, lblAnnexName.Text);
        }

        public event EventHandler delAttachmentEvent;

        private void labelDel_Click(object sender, EventArgs e)
        {
            // The control removes neither itself nor the file. Subscribers get the control as
            // sender and null event data, and nothing happens when there are none.
            if (this.delAttachmentEvent != null)
            {
                this.delAttachmentEvent(this, null);
            }
        }
    }
}
