/*
 * A WinForms control that drives one bidding document download and shows its progress.
 * ExecDownLoad gets a transfer object from BiddingDocumentDownloadController and subscribes to its
 * progress, timing, completion and error events before starting it. When the transfer completes,
 * the saved archive is unzipped into its own folder and OnDownloadComplete is raised; a background
 * thread also appends the server time to a log file. Errors either ask the user to retry through
 * RedownloadEvent or close the download. Cancelling detaches handlers, stops the transfer and
 * raises OnCloseDownload, and every ending resets the labels and bar.
 */
namespace WELRITEC.ProjectManagerCommonInfo.View.Controls
{
    using Comm.Controls.VCL;
    using Comm.Library.FileTransferV3;
    using ProgressChangedEventHandler = Comm.Library.FileTransferV3.ProgressChangedEventHandler;
    using Comm.Library.Log;
    using Comm.Library.Zip;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BiddingDocumentsService;
    using WELRITEC.BiddingDocumentsService.Model;
    using WELRITEC.FormBase.Controller;
    using WELRITEC.FrmMessageBox;
    using WELRITEC.GlobalTimer;
    using WELRITEC.ProjectManagerCommonInfo.Common;
    using WELRITEC.ProjectManagerCommonInfo.Controller;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class CtrlDownloadBiddingFile : UserControl
    {
        /// <summary>
        /// The transfer currently in progress. It is replaced on each ExecDownLoad, and its
        /// SaveFileName is read later to unzip, delete or locate the time log.
        /// </summary>
        private IDownloadFile _downloadFile;
        /// <summary>
        /// Raised by DoCloseDownload on every cancel, failure or abort, never on success.
        /// </summary>
        public EventHandler OnCloseDownload;
        /// <summary>
        /// Raised by DoDownloadComplete only after the archive exists and has been unzipped.
        /// </summary>
        public EventHandler OnDownloadComplete;
        public BiddingDocument _biddingDocument = null;
        private string downstr = "准备下载...";
        /// <summary>
        /// Set by DoCancel so that transfer errors arriving afterwards are ignored rather than
        /// shown to the user.
        /// </summary>
        private bool isCancel = false;
        private IContainer components = null;
        private Label lblRemainingTime;
        private Label lblSpeed;
        public ProgressBar progressBar;
        private Label lblCancel;
        private PanelEx pnlEx1;
        private Label label1;

        /// <summary>
        /// Raised with true, the current DownloadBiddingFile and this control when the user
        /// confirms a retry after a failure.
        /// </summary>
        public event DeleRedownload RedownloadEvent;

        public CtrlDownloadBiddingFile()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because the labels must exist; the localized text
            // replaces the built-in default.
            this.downstr = Consts.GetLangHelperInstance().GetValueByKey("CtrlDownloadBiddingFile_lblSpeed", "准备下载...");
            this.lblCancel.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlDownloadBiddingFile_lblCancel", "取消");
            this.InitUIStatus();
        }

        private void InitUIStatus()
        {
            // All label and bar updates in this control go through
            // FormController.Instance.ControlInvoke with this control, including those from
            // transfer callbacks.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
            {
                this.progressBar.Value = 0;
                this.lblSpeed.Text = this.downstr;
                this.lblRemainingTime.Text = "";
            }));
        }

        public void DoDownloadComplete()
        {
            if (this.OnDownloadComplete != null)
            {
                this.OnDownloadComplete(this, new EventArgs());
            }
            this.InitUIStatus();
        }

        /// <summary>
        /// Any exception while getting or starting the transfer is logged and turned into a cancel,
        /// so the owner sees OnCloseDownload.
        /// </summary>
        public void ExecDownLoad(BiddingDocument biddingDocument, string filePath)
        {
            try
            {
                // Cleared before starting so that a flag left over from an earlier cancel does not
                // silence this download's errors.
                this.isCancel = false;
                this._biddingDocument = biddingDocument;
                this.DoDownLoad(filePath);
            }
            catch (Exception exception)
            {
                this.DoCancel();
                LogHelper.WriteLog("下载文件失败", exception);
            }
        }

        private void DoDownLoad(string filePath)
        {
            // A null result means no transfer could be set up; the control then cancels and closes
            // without downloading.
            this._downloadFile = BiddingDocumentDownloadController.Instance.GetBiddingFileDownloadIntf(this._biddingDocument, filePath);
            if (this._downloadFile == null)
            {
                this.DoCancel();
            }
            else
            {
                // Each handler is removed before it is added, so the transfer object ends up with
                // exactly one subscription even if it was wired before; removing an absent handler
                // does nothing.
                this._downloadFile.ProgressChanged -= new ProgressChangedEventHandler(this.downloadBiddingFile_FileProgress);
                this._downloadFile.FileTranOver -= new FileTranOver(this.downloadBiddingFile_FileTranOver);
                this._downloadFile.FileTransferException -= new FileTransferException(this.downloadBiddingFile_FileTransferException);
                this._downloadFile.OnTimeChanged -= new OnTimeChangedEventHandler(this.downloadBiddingFile_OnTimeChanged);
                this._downloadFile.ProgressChanged += new ProgressChangedEventHandler(this.downloadBiddingFile_FileProgress);
                this._downloadFile.FileTranOver += new FileTranOver(this.downloadBiddingFile_FileTranOver);
                this._downloadFile.FileTransferException += new FileTransferException(this.downloadBiddingFile_FileTransferException);
                this._downloadFile.OnTimeChanged += new OnTimeChangedEventHandler(this.downloadBiddingFile_OnTimeChanged);
                // The same remove-then-add keeps repeated downloads from stacking Cancel click
                // handlers.
                this.lblCancel.Click -= new EventHandler(this.lblCancel_Click);
                this.lblCancel.Click += new EventHandler(this.lblCancel_Click);
                this._downloadFile.DownFile();
            }
        }

        /// <summary>
        /// Sets isCancel before calling Stop, so an error raised by stopping is ignored by the
        /// exception handler. It then closes the download whatever state the transfer was in.
        /// </summary>
        private void DoCancel()
        {
            this.isCancel = true;
            if (this._downloadFile != null)
            {
                this._downloadFile.ProgressChanged -= new ProgressChangedEventHandler(this.downloadBiddingFile_FileProgress);
                this._downloadFile.FileTranOver -= new FileTranOver(this.downloadBiddingFile_FileTranOver);
                this._downloadFile.FileTransferException -= new FileTransferException(this.downloadBiddingFile_FileTransferException);
                this._downloadFile.Stop();
            }
            this.DoCloseDownload();
        }

        public void DoCloseDownload()
        {
            if (this.OnCloseDownload != null)
            {
                this.OnCloseDownload(this, new EventArgs());
            }
            this.InitUIStatus();
        }

        /// <summary>
        /// Returns false only when the saved file is missing. Otherwise it extracts next to the
        /// archive; for example, C:\d\a.zip unzips into C:\d\. Exceptions from UnZip reach the
        /// caller.
        /// </summary>
        private bool UnZipBiz()
        {
            bool unzipped = false;
            string saveFileName = this._downloadFile.SaveFileName;
            if (File.Exists(saveFileName))
            {
                string directoryName = Path.GetDirectoryName(saveFileName) + @"\";
                UnZipFile file = new UnZipFile();
                file.UnZip(new string[] { saveFileName, directoryName });
                unzipped = true;
            }
            return unzipped;
        }

        /// <summary>
        /// Ignored after a cancel. The message text picks one of three branches: an MD5 check
        /// failure asks to retry; a missing file or missing MD5 shows a notice; anything else shows
        /// the message and asks to retry.
        /// </summary>
        private void downloadBiddingFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            if (!this.isCancel)
            {
                string text = "下载失败！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlDownloadBiddingFile_downloadFailed", ref text);
                if (!string.IsNullOrEmpty(exception.Message) && exception.Message.Contains("MD5校验失败"))
                {
                    DialogResult result = FrmMessage.Show(text + "\r\n网络不稳定,是否重新下载？", FrmMessageType.ConfirmCancel);
                    if (result == DialogResult.OK)
                    {
                        if (this.RedownloadEvent != null)
                        {
                            this.RedownloadEvent(true, this.DownloadBiddingFile, this);
                        }
                        // On a confirmed retry the handler returns without setting abort or
                        // closing; the RedownloadEvent subscriber takes over the retry.
                        return;
                    }
                }
                else if (!string.IsNullOrEmpty(exception.Message) && (exception.Message.Contains("文件未找到") || exception.Message.Contains("没有从服务器获取文件MD5值")))
                {
                    FrmMessage.ShowModal(text + "\r\n未找到文件，请稍后重试！");
                }
                else
                {
                    DialogResult result5 = FrmMessage.Show(text + "\r\n" + exception.Message + "\r\n是否重新下载？", FrmMessageType.ConfirmCancel);
                    if (result5 == DialogResult.OK)
                    {
                        if (this.RedownloadEvent != null)
                        {
                            this.RedownloadEvent(true, this.DownloadBiddingFile, this);
                        }
                        return;
                    }
                }
                LogHelper.WriteLog(exception.Message, exception);
                // Tells the transfer to stop, then closes. This is reached after a declined retry
                // or after the not-found notice.
                abort = true;
                this.DoCloseDownload();
            }
        }

        /// <summary>
        /// Unzipping and the completion event run through ControlInvoke on this control. Writing
        /// the time log runs on a separate thread, whatever the unzip outcome.
        /// </summary>
        private void downloadBiddingFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
            {
                try
                {
                    if (!this.UnZipBiz())
                    {
                        LogHelper.WriteLog("下载文件后解压失败" + fileName);
                        this.UnZipBiddingFileError();
                        return;
                    }
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("异常", exception);
                    this.UnZipBiddingFileError();
                    return;
                }
                // Reached only after a successful unzip; both failure paths return early and end
                // in UnZipBiddingFileError.
                this.DoDownloadComplete();
            }));
            Thread thread = new Thread(new ThreadStart(delegate
            {
                try
                {
                    this.WriteDownLoadFileTime();
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("写入下载时间文件失败", exception);
                }
            }));
            // A background thread does not keep the process alive if the application exits during
            // the write.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Shows the error, then deletes the downloaded archive if it exists; a failed delete is
        /// only logged. Finally it cancels, so the owner receives OnCloseDownload instead of
        /// OnDownloadComplete.
        /// </summary>
        private void UnZipBiddingFileError()
        {
            string text = "解压文件失败，请确认文件是否未损坏！";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlDownloadBiddingFile_UnpackFailure", ref text);
            FrmMessage.Show(text);
            try
            {
                if (File.Exists(this._downloadFile.SaveFileName))
                {
                    File.Delete(this._downloadFile.SaveFileName);
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("下载文件解压失败后删除源文件失败", exception);
            }
            this.DoCancel();
        }

        /// <summary>
        /// Adds one line in the form yyyy-MM-dd HH:mm:ss, taken from GlobalTimer's server time, to
        /// a log beside the archive. The log is preBiddingFileDownLoadTime.txt when StageType is
        /// "00" and biddingFileDownLoadTime.txt otherwise.
        /// </summary>
        private void WriteDownLoadFileTime()
        {
            DateTime time = GlobalTimer._ServerTime;
            string directoryName = Path.GetDirectoryName(this._downloadFile.SaveFileName);
            string path = directoryName + @"\biddingFileDownLoadTime.txt";
            if (this.StageType == "00")
            {
                path = directoryName + @"\preBiddingFileDownLoadTime.txt";
            }
            // A new file is created with WriteAllLines as UTF-8; an existing one is appended to by
            // StreamWriter with its default UTF-8 encoding.
            if (!File.Exists(path))
            {
                string[] contents = new string[] { time.ToString("yyyy-MM-dd HH:mm:ss") };
                File.WriteAllLines(path, contents, Encoding.UTF8);
            }
            else
            {
                using (StreamWriter writer = new StreamWriter(path, true))
                {
                    writer.WriteLine(time.ToString("yyyy-MM-dd HH:mm:ss"));
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Maximum is set before Value, so Value stays in range while transBytes does not exceed
        /// totalBytes. Convert.ToInt32 rounds, and throws OverflowException for counts above
        /// Int32.MaxValue, about 2 GB.
        /// </summary>
        private void downloadBiddingFile_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
            {
                this.progressBar.Maximum = Convert.ToInt32(totalBytes);
                this.progressBar.Value = Convert.ToInt32(transBytes);
            }));
        }

        /// <summary>
        /// CommonFunctions turns the speed and byte counts into the remaining-time and speed label
        /// text.
        /// </summary>
        private void downloadBiddingFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
            {
                this.lblRemainingTime.Text = "剩余时间:" + CommonFunctions.GetRemainingTime(speed, totalBytes, transBytes);
                this.lblSpeed.Text = "速度:" + CommonFunctions.GetSpeed(speed);
            }));
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            this.DoCancel();
        }

        /// <summary>
        /// The public way for an owner to stop the download; it behaves exactly like clicking
        /// Cancel.
        /// </summary>
        public void CloseDownload()
        {
            this.DoCancel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a fixed 403×80 panel holding the prompt, the progress bar, and the
        /// speed, remaining-time and Cancel labels.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle borderRenderStyle = new TBorderRenderStyle();
            this.lblRemainingTime = new Label();
            this.lblSpeed = new Label();
            this.progressBar = new ProgressBar();
            this.lblCancel = new Label();
            this.pnlEx1 = new PanelEx();
            this.label1 = new Label();
            this.pnlEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.AutoSize = true;
            this.lblRemainingTime.BackColor = SystemColors.Window;
            this.lblRemainingTime.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblRemainingTime.Location = new Point(161, 55);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new Size(65, 20);
            this.lblRemainingTime.TabIndex = 6;
            this.lblRemainingTime.Text = "剩余时间";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = SystemColors.Window;
            this.lblSpeed.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSpeed.Location = new Point(3, 55);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new Size(37, 20);
            this.lblSpeed.TabIndex = 5;
            this.lblSpeed.Text = "速率";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.progressBar.Location = new Point(6, 33);
            this.progressBar.Margin = new Padding(3, 6, 3, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(393, 15);
            this.progressBar.TabIndex = 4;
            // 
            // lblCancel
            // 
            this.lblCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblCancel.Cursor = Cursors.Hand;
            this.lblCancel.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblCancel.Location = new Point(360, 55);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new Size(40, 20);
            this.lblCancel.TabIndex = 7;
            this.lblCancel.Text = "取消";
            // 
            // pnlEx1
            // 
            borderRenderStyle.LineColor = SystemColors.Window;
            borderRenderStyle.LineWidth = 0f;
            this.pnlEx1.BorderRenderStyle = borderRenderStyle;
            this.pnlEx1.Controls.Add(this.label1);
            this.pnlEx1.Controls.Add(this.lblSpeed);
            this.pnlEx1.Controls.Add(this.lblRemainingTime);
            this.pnlEx1.Controls.Add(this.progressBar);
            this.pnlEx1.Controls.Add(this.lblCancel);
            this.pnlEx1.Dock = DockStyle.Fill;
            this.pnlEx1.Location = new Point(0, 0);
            this.pnlEx1.Name = "pnlEx1";
            this.pnlEx1.Size = new Size(403, 80);
            this.pnlEx1.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.Window;
            this.label1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(270, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "需要下载招标文件才能进行投标文件编制...";
            // 
            // CtrlDownloadBiddingFile
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlEx1);
            this.Font = new Font("Microsoft YaHei UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "CtrlDownloadBiddingFile";
            this.Size = new Size(403, 80);
            this.pnlEx1.ResumeLayout(false);
            this.pnlEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Not read here except to be passed back through RedownloadEvent.
        /// </summary>
        public DownloadBiddingFile DownloadBiddingFile { get; set; }

        /// <summary>
        /// Read only when writing the time log; "00" selects the pre-bidding log file.
        /// </summary>
        public string StageType { get; set; }

        /// <summary>
        /// The optional parameters default to null, so a subscriber may be invoked with only the
        /// retry flag.
        /// </summary>
        public delegate void DeleRedownload(bool isRedownload, DownloadBiddingFile dbf = null, CtrlDownloadBiddingFile ctrlDownloadBiddingFile = null);
    }
}
