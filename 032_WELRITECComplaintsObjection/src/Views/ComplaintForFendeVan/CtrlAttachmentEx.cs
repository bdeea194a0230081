/*
 * Shows one downloadable attachment as a row with an icon, the file name, a "查看" (view) link, a
 * re-download link, a progress bar and a speed label. InitializeUI runs on Load and builds the
 * local path from the save folder, the file name and _Ext, then rejects any path that resolves
 * outside that folder. Clicking view opens the local copy if it exists: PDFs go to FrmShowPDF and
 * other types to Process.Start. Otherwise both click handlers get a download object from
 * GetDownloadFileInfo, attach the four handlers and start DownFile. The completion and failure
 * handlers restore the links, and completion opens the file.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Graphics;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFAndSign;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan
{
    public partial class CtrlAttachmentEx : UserControl
    {
        /// <summary>
        /// Download address; empty or null leaves the view link disabled.
        /// </summary>
        private string _Url = null;

        private string _FileName = null;

        /// <summary>
        /// Validated local path, set only by InitializeUI once every check passes; it stays null
        /// until then. All later click and event handlers read it.
        /// </summary>
        private string _FullFileName = null;

        private string _filePath = null;//附件保存目录

        private string _Ext = null;//文件名后缀,如果文件名无后缀,则加后缀

        /// <summary>
        /// Most recent download object; each call to GetDownloadFileInfo replaces it.
        /// </summary>
        private IDownloadFile _fileDownload;

        /// <summary>
        /// Created once and reused, so repeated InitializeUI calls neither stack up ToolTips nor
        /// add more Disposed handlers.
        /// </summary>
        private ToolTip _tip;

        /// <summary>
        /// Only stores the arguments; no file or UI work happens until Load calls InitializeUI.
        /// </summary>
        public CtrlAttachmentEx(string Url = null, string FileName = null, string filePath = null, string Ext = null)
        {
            InitializeComponent();

            _Url = Url;
            _FileName = FileName;
            _filePath = filePath;
            _Ext = Ext;
        }

        private void CtrlAttachment_Load(object sender, EventArgs e)
        {
            InitializeUI(_Url, _FileName);
        }

        /// <summary>
        /// Any exception is logged and swallowed, which can leave the row only partly set up, with
        /// _FullFileName unset.
        /// </summary>
        public void InitializeUI(string Url, string FileName)
        {
            try
            {
                LogHelper.WriteLog(string.Format("初始化附件控件 - 下载地址: {0}, 文件名: {1}, 扩展名: {2}, 保存目录: {3}", 
                    Url, FileName, _Ext, _filePath));
                
                // Each early return disables the view link, so clicks cannot reach a download with
                // no address or no name.
                if (string.IsNullOrEmpty(Url))
                {
                    LogHelper.WriteLog("错误信息：附件下载Url为空:" + Url);
                    this.lblLook.Enabled = false;
                    return;
                }
                if (string.IsNullOrEmpty(FileName))
                {
                    LogHelper.WriteLog("错误信息：附件文件名为空:" + FileName);
                    this.lblLook.Enabled = false;
                    return;
                }
                var savePath = _filePath;
                if (!Directory.Exists(savePath))
                {
                    // Creates any missing parent folders as well.
                    Directory.CreateDirectory(savePath);
                }

                // 持久化的本地存储名：给文件名补充扩展名（如果有）
                var localFileName = FileName;
                if (!string.IsNullOrEmpty(_Ext))
                {
                    // Accepts _Ext with or without a dot. For example, _Ext "pdf" and FileName
                    // "report" give "report.pdf", while "Report.PDF" is left as is because the
                    // suffix check ignores case.
                    var normalizedExt = _Ext.StartsWith(".") ? _Ext : "." + _Ext;
                    if (!FileName.EndsWith(normalizedExt, StringComparison.OrdinalIgnoreCase))
                    {
                        localFileName = FileName + normalizedExt;
                    }
                }
                var fullFileName = Path.Combine(savePath, localFileName);
                // Path.Combine returns the second part unchanged when it is rooted, and ".."
                // segments can climb upward. This check stops such names from reading or deleting
                // files outside the save folder.
                if (!IsInsideFolder(savePath, fullFileName))
                {
                    LogHelper.WriteLog("错误信息：附件文件名不在保存目录内:" + FileName);
                    this.lblLook.Enabled = false;
                    return;
                }
                _FullFileName = fullFileName;
                
                LogHelper.WriteLog(string.Format("附件完整保存路径: {0}", _FullFileName));
                
                this.lblAnnexName.Text = localFileName;
                // The re-download link appears only when a local copy already exists.
                if (File.Exists(_FullFileName))
                {
                    this.lblDownload.Visible = true;
                }
                else
                {
                    this.lblDownload.Visible = false;
                    // The control shrinks by the hidden link's width. The completion handler adds
                    // that width back only when the link was hidden, which keeps the two changes
                    // paired.
                    this.Width -= this.lblDownload.Width;
                }
                
                // The icon comes from the extension alone, so the file does not need to exist yet.
                // The using block disposes the Icon once it has been copied to a bitmap.
                using (var icon = FileIconUtil
                    .GetIconForFileExtension(Path.GetExtension(_FullFileName), false, false))
                {
                    this.pictureBoxIcon.Image = icon.ToBitmap();
                }
                if (_tip == null)
                {
                    _tip = new ToolTip();
                    this.Disposed += (s, args) => _tip.Dispose();
                }
                ToolTip Tip = _tip;
                Tip.AutoPopDelay = 5000;
                Tip.InitialDelay = 1000;
                Tip.ReshowDelay = 500;
                Tip.ShowAlways = true;
                //为该控件指定提示框
                Tip.SetToolTip(this.lblAnnexName, this.lblAnnexName.Text);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("错误信息：", ex);
            }
        }

        /// <summary>
        /// Compares fully resolved paths by prefix. A separator is added so that folder "C:\a" does
        /// not match "C:\ab\x": the prefix becomes "C:\a\".
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            var baseFull = Path.GetFullPath(folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        //获取 文件下载对象
        public IDownloadFile GetDownloadFileInfo(string downloadUrl, string savePath)
        {
            //整理配置信息
            var _maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // Settings are read again on each call, so a changed thread or retry count applies to
            // the next download.
            var _fileTransferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, _maxFileTransferThreadCount, _fileTransferExceptionRetryTimes);

            return _fileDownload;
        }

        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Invoke needs a created handle, and it runs the block on the control's UI thread.
            // That is required if the event is raised from another thread.
            if (!this.IsHandleCreated || this.IsDisposed) return;
            
            LogHelper.WriteLog(string.Format("附件下载完成 - 下载地址: {0}, 保存路径: {1}", url, fileName));
            
            MethodInvoker method = new MethodInvoker(() =>
            {
                try
                {
                    // Restores both links that were hidden when the download began.
                    this.UIControl(true);
                    this.progressBar.Visible = false;
                    this.lblSpeed.Visible = false;
                    
                    // Uses the path passed in by the event rather than _FullFileName.
                    if (File.Exists(fileName))
                    {
                        LogHelper.WriteLog(string.Format("附件下载完成 - 文件已保存，准备打开 - 路径: {0}", fileName));
                        
                        // Adds the width back only if InitializeUI removed it, so repeated
                        // completions do not keep growing the control.
                        if (!this.lblDownload.Visible)
                        {
                            this.Width += this.lblDownload.Width;
                        }
                        this.lblDownload.Visible = true;
                        
                        // 使用系统默认程序打开文件
                        string ext = Path.GetExtension(fileName).ToLower();
                        // The extension is lowercased first, so ".PDF" also goes to the PDF
                        // viewer. The using block disposes the modal dialog after it closes.
                        if (ext == ".pdf")
                        {
                            // PDF文件使用PDF查看器
                            using (FrmShowPDF show = new FrmShowPDF(fileName))
                            {
                                show.ShowDialog(this);
                            }
                        }
                        else
                        {
                            // 其他文件类型使用系统默认程序打开
                            Process.Start(fileName);
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(string.Format("附件下载完成 - 但文件不存在: {0}", fileName));
                        FrmMessage.Show("下载完成但文件未找到，请重试。");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(string.Format("下载完成后打开文件失败: {0}", ex.Message));
                    FrmMessage.Show("打开附件失败：" + ex.Message);
                }
            });
            this.Invoke(method);
        }

        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Same handle check as the completion handler. Here the message is logged with the
            // stored address and path.
            if (!this.IsHandleCreated || this.IsDisposed) return;
            
            LogHelper.WriteLog(string.Format("附件下载失败 - 下载地址: {0}, 保存路径: {1}, 错误信息: {2}", 
                _Url, _FullFileName, exception.Message));
            
            MethodInvoker method = new MethodInvoker(() =>
            {
                try
                {
                    this.UIControl(true);
                    this.progressBar.Visible = false;
                    this.lblSpeed.Visible = false;
                    // Deletes the partial file; otherwise the next view click would find it and
                    // open an incomplete copy instead of downloading again.
                    if (File.Exists(_FullFileName))
                    {
                        File.Delete(_FullFileName);
                    }
                    FrmMessage.Show("下载附件失败！");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });
            this.Invoke(method);
            // Hands true back through the ref parameter after the UI block has run.
            abort = true;
        }

        //下载进度
        private void DownloadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;
            this.Invoke((MethodInvoker)delegate () {
                // Maximum is set before Value because ProgressBar throws when Value is above
                // Maximum. Setting Value first could fail whenever the total grows.
                this.progressBar.Maximum = Convert.ToInt32(totalBytes);
                this.progressBar.Value = Convert.ToInt32(transBytes);
            });
        }

        private void DownloadFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;
            this.Invoke((MethodInvoker)delegate () {
                this.lblSpeed.Text = CommonFunctions.GetSpeed(speed);
            });
        }
        /// <summary>
        /// Hides both links while a transfer runs so a second click cannot start an overlapping
        /// download. Both download handlers and the error paths call it with true to bring them
        /// back.
        /// </summary>
        public void UIControl(bool IsEnable)
        {
            this.lblDownload.Visible = IsEnable;
            this.lblLook.Visible = IsEnable;
        }

        private void lblLook_Click(object sender, EventArgs e)
        {
            // Tells finally whether a download started. If it did, the links stay hidden until the
            // completion or failure handler restores them; otherwise finally restores them at
            // once.
            var downloading = false;
            try
            {
                this.UIControl(false);
                var local = _FullFileName;
                
                LogHelper.WriteLog(string.Format("点击预览附件 - 检查文件是否存在: {0}", local));
                
                if (File.Exists(local))
                {
                    LogHelper.WriteLog(string.Format("查看附件 - 文件已存在，直接打开 - 本地路径: {0}", local));
                    
                    // 使用系统默认程序打开文件
                    string ext = Path.GetExtension(local).ToLower();
                    if (ext == ".pdf")
                    {
                        // PDF文件使用PDF查看器
                        using (FrmShowPDF show = new FrmShowPDF(local))
                        {
                            show.ShowDialog(this);
                        }
                    }
                    else
                    {
                        // 其他文件类型使用系统默认程序打开
                        Process.Start(local);
                    }
                }
                else
                {
                    LogHelper.WriteLog(string.Format("查看附件 - 文件不存在，开始下载 - 下载地址: {0}, 保存路径: {1}", 
                        _Url, _FullFileName));
                    
                    // Places the speed label 2 pixels right of the name. With the designer layout
                    // (X 16, width 121) it lands at X 139.
                    this.lblSpeed.Location = new System.Drawing.Point(this.lblAnnexName.Location.X + this.lblAnnexName.Width + 2, this.lblAnnexName.Location.Y);
                    var file = GetDownloadFileInfo(_Url, _FullFileName);
                    //绑定文件下载事件
                    file.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
                    file.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);
                    file.ProgressChanged -= DownloadFile_ProgressChanged;
                    file.OnTimeChanged -= DownloadFile_OnTimeChanged;

                    file.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
                    file.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
                    file.ProgressChanged += DownloadFile_ProgressChanged;
                    file.OnTimeChanged += DownloadFile_OnTimeChanged;
                    // DownFile is called only after every handler is attached, so no early
                    // progress, completion or error event is missed.
                    file.DownFile();
                    downloading = true;
                    this.progressBar.Visible = true;
                    this.lblSpeed.Visible = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("预览附件发生异常: {0}", ex.Message));
                FrmMessage.Show("预览附件失败：" + ex.Message);
            }
            finally
            {
                if (!downloading)
                {
                    this.UIControl(true);
                }
            }
        }

        /// <summary>
        /// Deletes any existing copy first so the new transfer writes a fresh file.
        /// </summary>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // 如果文件已经存在，先删除
                if (File.Exists(_FullFileName))
                {
                    LogHelper.WriteLog(string.Format("重新下载附件 - 删除已存在的旧文件: {0}", _FullFileName));
                    File.Delete(_FullFileName);
                }
                
                this.lblSpeed.Location = new System.Drawing.Point(this.lblAnnexName.Location.X + this.lblAnnexName.Width + 2, this.lblAnnexName.Location.Y);
                // Links are hidden before the transfer starts. The catch block shows them again if
                // setup throws.
                this.UIControl(false);
                
                LogHelper.WriteLog(string.Format("重新下载附件 - 下载地址: {0}, 保存路径: {1}", 
                    _Url, _FullFileName));
                
                var file = GetDownloadFileInfo(_Url, _FullFileName);
                //绑定文件下载事件
                file.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
                file.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);
                file.ProgressChanged -= DownloadFile_ProgressChanged;
                file.OnTimeChanged -= DownloadFile_OnTimeChanged;

                file.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
                file.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
                file.ProgressChanged += DownloadFile_ProgressChanged;
                file.OnTimeChanged += DownloadFile_OnTimeChanged;
                file.DownFile();
                this.progressBar.Visible = true;
                this.lblSpeed.Visible = true;
            }
            catch (Exception ex)
            {
                this.UIControl(true);
                
                LogHelper.WriteLog(string.Format("重新下载附件发生异常: {0}", ex.Message));
                FrmMessage.Show("重新下载失败：" + ex.Message);
                // Removes any partial file left by a failed start, so view does not later open it.
                if (File.Exists(_FullFileName))
                {
                    File.Delete(_FullFileName);
                }
            }
        }
    }
}
