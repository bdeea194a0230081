/*
 * Displays one attachment as a file-type icon, a name, and "预览" (preview) and "删除" (delete)
 * labels, and downloads the file on demand into a temp cache. The constructor resolves an
 * extension for the icon and, when a download URL is given, works out the cache path and reuses a
 * copy already on disk. Clicking the preview label or the file name opens the local file if one
 * exists: PDFs open in FrmShowPDF and other files go to Process.Start. If there is no local file,
 * a download starts, and its events are marshalled to the UI thread with Invoke to update the
 * progress bar and speed label and to open the file when it finishes. Delete only raises
 * DeldeleFileEvent; the subscriber decides what removal means.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.FileTransferV3;
using Comm.Library.Graphics;
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFAndSign;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan
{
    public partial class CtrlAddAttachment : UserControl
    {
        #region 构造函数

        /// <summary>
        /// Public and passed to DeldeleFileEvent subscribers; FullFileName on this object is
        /// overwritten whenever a local copy is found or downloaded.
        /// </summary>
        public AttachmentFile _att;
        
        // 下载相关变量
        private IDownloadFile _fileDownload = null;
        /// <summary>
        /// Null or empty means no download is possible, so preview can only open files that already
        /// exist locally.
        /// </summary>
        private string _downloadUrl = null;
        /// <summary>
        /// Set only in InitializeDownloadPath; stays null when no URL was given or when building
        /// the path threw.
        /// </summary>
        private string _saveFilePath = null;
        /// <summary>
        /// When set, chooses both the per-complaint cache directory and the name-only file naming
        /// in GetFileNameAlignedWithCtrlAttachmentEx.
        /// </summary>
        private readonly string _complainIdForCachePath;
        #endregion

        #region 外部接口 

        /// <summary>
        /// Extension resolution, for example: Ext "pdf" gives ".pdf"; empty Ext with Name
        /// "report.docx" gives ".docx"; otherwise FullFileName is tried, and ".txt" is the last
        /// fallback.
        /// </summary>
        public CtrlAddAttachment(AttachmentFile attachmentFile, string downloadUrl = null, string complainIdForCachePath = null)
        {
            // Must run first, because lblFileName and picFileExtension are created inside it and
            // used below.
            InitializeComponent();
            this._att = attachmentFile;
            this._downloadUrl = downloadUrl;
            this._complainIdForCachePath = complainIdForCachePath;
            this.lblFileName.Text = this._att.Name;

            // 优先使用AttachmentFile中已有的扩展名字段
            string fileExtension;
            // Ext wins over the name, so an attachment whose Name has no extension still gets the
            // right icon.
            if (!string.IsNullOrEmpty(_att.Ext))
            {
                // 如果Ext字段已有值，直接使用（确保以.开头）
                fileExtension = _att.Ext.StartsWith(".") ? _att.Ext : "." + _att.Ext;
            }
            else
            {
                // 否则从文件名中提取
                fileExtension = Path.GetExtension(_att.Name);
            }
            
            // 如果还是没有扩展名，尝试从FullFileName提取
            if (string.IsNullOrEmpty(fileExtension) && !string.IsNullOrEmpty(_att.FullFileName))
            {
                fileExtension = Path.GetExtension(_att.FullFileName);
            }
            
            // 如果还是没有扩展名,默认用.txt
            if (string.IsNullOrEmpty(fileExtension))
            {
                // This fallback only drives the icon lookup; cache file names use their own
                // fallback in GetSafeFileName.
                fileExtension = ".txt";
            }
            
            // 根据文件扩展名初始化文件图标
            this.picFileExtension.Image = FileIconUtil.GetIconForFileExtension(fileExtension, true, false).ToBitmap();
            
            // 初始化下载路径信息
            if (!string.IsNullOrEmpty(_downloadUrl))
            {
                // Runs only when a URL exists, so controls built without one never get a
                // _saveFilePath.
                InitializeDownloadPath();
            }

            // Keeps the speed label pinned to the right edge when the operation panel changes
            // width.
            this.panelOperation.Resize += PanelOperation_Resize;
        }

        private void PanelOperation_Resize(object sender, EventArgs e)
        {
            LayoutSpeedLabel();
        }

        private void LayoutSpeedLabel()
        {
            // Skipped while hidden; ShowDownloadProgressUi makes the label visible before calling
            // here, so positioning happens once it is shown.
            if (!lblSpeed.Visible || panelOperation == null || panelOperation.IsDisposed)
            {
                return;
            }

            // Right-aligns with a 4 px gap, e.g. client width 157 and label width 40 give Left =
            // 157 - 40 - 4 = 113.
            lblSpeed.Left = panelOperation.ClientSize.Width - lblSpeed.Width - 4;
            lblSpeed.Top = 5;
        }

        /// <summary>
        /// 初始化下载路径信息
        /// </summary>
        private void InitializeDownloadPath()
        {
            // Any failure, such as directory creation, is logged and swallowed; _saveFilePath then
            // stays null and preview reports an empty save path.
            try
            {
                string cacheDir = GetAttachmentCachePath();
                
                string safeFileName = GetSafeFileName();
                _saveFilePath = Path.Combine(cacheDir, safeFileName);

                // 先检查文件是否已存在，如果存在就不需要下载了
                if (File.Exists(_saveFilePath))
                {
                    // 文件已存在，更新FullFileName
                    _att.FullFileName = _saveFilePath;
                    // A copy from an earlier run is adopted, so the first preview click opens it
                    // without downloading.
                    LogHelper.WriteLog($"CtrlAddAttachment - 发现已下载的文件: {_saveFilePath}");
                }

                LogHelper.WriteLog($"CtrlAddAttachment - 初始化下载路径: {_saveFilePath}, 下载地址: {_downloadUrl}");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("CtrlAddAttachment - 初始化下载路径失败", ex);
            }
        }

        /// <summary>
        /// 获取附件缓存目录（系统临时目录下）。
        /// 投诉页：按 投诉ID 分子目录，文件名与列表 CtrlAddAttachmentEx 一致。
        /// 其他情况：按标段编号分子目录，无标段编号时使用 Common。
        /// </summary>
        private string GetAttachmentCachePath()
        {
            // Complaint layout: %TEMP%\ComplainFile\<complaint id>.
            if (!string.IsNullOrEmpty(_complainIdForCachePath))
            {
                string tempRoot = Path.GetTempPath();
                string complaint = Path.Combine(tempRoot, "ComplainFile");
                string targetPath = Path.Combine(complaint, _complainIdForCachePath);
                if (!Directory.Exists(targetPath))
                {
                    // CreateDirectory also creates the intermediate ComplainFile folder if it is
                    // missing.
                    Directory.CreateDirectory(targetPath);
                }

                return targetPath;
            }

            // Other layout: %TEMP%\WELRITEC_Complaint_Attachments\<TenderNoNumber>, or a Common
            // folder when there is no tender number.
            string baseDir = Path.Combine(Path.GetTempPath(), "WELRITEC_Complaint_Attachments");
            string tenderSubDir = "Common";
            // The null-conditional handles a null _tenderProjectPacks by keeping "Common".
            if (!String.IsNullOrEmpty(Consts._tenderProjectPacks?.TenderNoNumber))
            {
                tenderSubDir = Consts._tenderProjectPacks.TenderNoNumber;
            }
            string fullPath = Path.Combine(baseDir, tenderSubDir);
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }

            return fullPath;
        }

        /// <summary>
        /// 生成安全的文件名，包含扩展名
        /// </summary>
        /// <returns>安全的文件名</returns>
        private string GetSafeFileName()
        {
            // In complaint mode the name comes from Name and Ext only, so two attachments with the
            // same name under one complaint map to the same cache file.
            if (!string.IsNullOrEmpty(_complainIdForCachePath))
            {
                return GetFileNameAlignedWithCtrlAttachmentEx();
            }

            // 安全的ID，防止为null
            string safeId = _att.Id;
            if (string.IsNullOrEmpty(safeId))
            {
                // A fresh GUID is generated on each call, so for an attachment without an Id the
                // name differs between constructions and File.Exists will not match an earlier
                // copy.
                safeId = Guid.NewGuid().ToString("N"); // 生成一个唯一ID，不包含连字符
            }
            
            // 获取文件扩展名
            string fileExtension = _att.Ext;
            if (string.IsNullOrEmpty(fileExtension))
            {
                fileExtension = Path.GetExtension(_att.Name);
            }
            
            // 如果扩展名为空，默认为.tmp
            if (string.IsNullOrEmpty(fileExtension))
            {
                fileExtension = ".tmp";
            }
            
            // 确保扩展名以.开头
            if (!fileExtension.StartsWith("."))
            {
                fileExtension = "." + fileExtension;
            }
            
            // Example: Id "a1", Name "plan", Ext "pdf" gives "a1_plan.pdf".
            string safeName = _att.Name;
            
            // 生成完整的安全文件名 ID_文件名.扩展名
            string fileName = $"{safeId}_{safeName}{fileExtension}";
            
            // 移除文件名中可能的非法字符
            char[] invalidChars = Path.GetInvalidFileNameChars();
            // Sanitising runs after assembly, so characters in the Id and the extension are
            // replaced too.
            foreach (char c in invalidChars)
            {
                fileName = fileName.Replace(c, '_');
            }
            
            // 文件名太长时只保留ID和扩展名
            if (fileName.Length > 200)
            {
                // The shortened form keeps the extension, which OpenFile relies on to pick the PDF
                // viewer.
                fileName = safeId + fileExtension;
            }
            
            return fileName;
        }

        /// <summary>
        /// 与 CtrlAddAttachmentEx.GetFileName 一致：Name + 可选扩展名，非法字符替换为下划线，长度截断。
        /// </summary>
        private string GetFileNameAlignedWithCtrlAttachmentEx()
        {
            // A null Name is treated as empty, so the steps below never dereference null.
            string name = _att.Name ?? "";
            string fileName = name;
            if (!string.IsNullOrEmpty(_att.Ext))
            {
                string ext = _att.Ext.StartsWith(".") ? _att.Ext : "." + _att.Ext;
                // The case-insensitive check avoids doubling the extension: Name "Scan.PDF" with
                // Ext "pdf" stays "Scan.PDF", while Name "Scan" with Ext ".pdf" becomes
                // "Scan.pdf".
                if (!name.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
                {
                    fileName = name + ext;
                }
            }

            foreach (char c in Path.GetInvalidFileNameChars())
            {
                fileName = fileName.Replace(c, '_');
            }

            // Truncation keeps the extension: a 210-character name ending in ".docx" keeps 195
            // base characters plus ".docx", giving 200.
            if (fileName.Length > 200)
            {
                string baseExt = Path.GetExtension(fileName);
                string baseName = Path.GetFileNameWithoutExtension(fileName);
                if (baseName.Length > 200 - baseExt.Length)
                {
                    // Math.Max(1, …) keeps at least one base character even when the extension
                    // alone is close to 200 characters.
                    baseName = baseName.Substring(0, Math.Max(1, 200 - baseExt.Length));
                }

                fileName = baseName + baseExt;
            }

            return fileName;
        }

        /// <summary>
        /// The owner subscribes to remove the attachment and this control; without a subscriber,
        /// clicking delete does nothing.
        /// </summary>
        public event DeldeleFile DeldeleFileEvent;
        public delegate void DeldeleFile(AttachmentFile _att, CtrlAddAttachment ctrlAddAttachment);

        private void lblDelete_Click(object sender, EventArgs e)
        {
            if (DeldeleFileEvent != null)
                DeldeleFileEvent(_att, this);
        }

        /// <summary>
        /// Order matters: an existing FullFileName is checked first, then the computed cache path,
        /// and only then a download.
        /// </summary>
        private void lblLook_Click(object sender, EventArgs e)
        {
            try
            {
                // 检查本地文件是否已存在
                string localFilePath = null;
                
                // 先检查 FullFileName
                if (!string.IsNullOrEmpty(_att.FullFileName) && File.Exists(_att.FullFileName))
                {
                    localFilePath = _att.FullFileName;
                    LogHelper.WriteLog($"CtrlAddAttachment - 本地文件已存在，直接打开: {localFilePath}");
                    OpenFile(localFilePath);
                    return;
                }
                
                // 再检查预期的保存路径
                if (!string.IsNullOrEmpty(_saveFilePath) && File.Exists(_saveFilePath))
                {
                    LogHelper.WriteLog($"CtrlAddAttachment - 缓存文件已存在，直接打开: {_saveFilePath}");
                    // Recording the path makes later clicks take the first branch directly.
                    _att.FullFileName = _saveFilePath; // 更新FullFileName
                    OpenFile(_saveFilePath);
                    return;
                }
                
                // 检查下载地址
                if (String.IsNullOrEmpty(_downloadUrl))
                {
                    LogHelper.WriteLog($"CtrlAddAttachment - 无法预览文件 - 本地文件不存在且下载地址为空，文件ID: {_att.Id}, 文件名: {_att.Name}");
                    FrmMessage.Show("附件下载地址为空，无法预览。");
                    return;
                }
                
                // 开始下载到缓存文件
                if (!string.IsNullOrEmpty(_saveFilePath))
                {
                    LogHelper.WriteLog($"CtrlAddAttachment - 本地文件不存在，开始下载 - 地址: {_downloadUrl}, 保存路径: {_saveFilePath}");
                    // The download runs asynchronously; the file is opened later by
                    // OnFileDownloadCompleted, not here.
                    StartDownloadFile();
                }
                else
                {
                    LogHelper.WriteLog($"CtrlAddAttachment - 无法预览文件 - 保存路径为空，文件ID: {_att.Id}");
                    FrmMessage.Show("附件保存路径为空，无法预览。");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("CtrlAddAttachment - 预览附件失败", ex);
                FrmMessage.Show("预览附件失败：" + ex.Message);
            }
        }

        private void OpenFile(string filePath)
        {
            try
            {
                // Only the extension decides the viewer, lower-cased so ".PDF" also opens in
                // FrmShowPDF.
                string extension = Path.GetExtension(filePath).ToLower();
                if (extension == ".pdf")
                {
                    // Shown modally with this control as owner and disposed when the dialog
                    // closes.
                    using (FrmShowPDF frm = new FrmShowPDF(filePath))
                    {
                        frm.ShowDialog(this);
                    }
                }
                else
                {
                    // Non-PDF files are handed to Process.Start; exceptions such as a missing
                    // association are caught below and shown to the user.
                    System.Diagnostics.Process.Start(filePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"CtrlAddAttachment - 打开文件失败: {filePath}, 错误: {ex.Message}");
                FrmMessage.Show("打开附件失败：" + ex.Message);
            }
        }

        // 下载相关的事件处理方法

        /// <summary>
        /// 显示下载进度UI
        /// </summary>
        private void ShowDownloadProgressUi()
        {
            // The value resets to 0 so a second download does not start from the previous bar
            // position.
            progressBar.Visible = true;
            lblSpeed.Visible = true;
            panelProgress.Visible = true;
            progressBar.Value = 0;
            lblSpeed.Text = "";
            // Positioning runs now because earlier resize calls returned early while the label was
            // hidden.
            LayoutSpeedLabel();
        }

        /// <summary>
        /// 隐藏下载进度UI
        /// </summary>
        private void HideDownloadProgressUi()
        {
            progressBar.Visible = false;
            lblSpeed.Visible = false;
            panelProgress.Visible = false;
            progressBar.Value = 0;
            // No relayout is needed here, since LayoutSpeedLabel ignores a hidden label.
            lblSpeed.Text = "";
        }

        /// <summary>
        /// 开始下载文件
        /// </summary>
        private void StartDownloadFile()
        {
            try
            {
                // 禁用按钮防止重复点击
                lblLook.Enabled = false;
                // Both labels are disabled because clicking the file name also routes to
                // lblLook_Click; the completion and exception handlers, or the catch below,
                // re-enable them.
                lblFileName.Enabled = false;

                // 显示下载进度UI
                ShowDownloadProgressUi();

                // 获取系统配置
                int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
                // These configuration values go straight into the factory and control parallelism
                // and retry count for this transfer.
                int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

                // 创建下载接口
                _fileDownload = FileTransferFactory.GetDownloadFileIntf(_saveFilePath, _downloadUrl, maxThreadCount, exceptionRetryTimes);
                
                // 注册事件处理器
                _fileDownload.FileTranOver -= OnFileDownloadCompleted;
                // Detaching before attaching ensures each handler is registered at most once on
                // this download object.
                _fileDownload.FileTransferException -= OnFileDownloadException;
                _fileDownload.ProgressChanged -= OnFileDownloadProgressChanged;
                _fileDownload.OnTimeChanged -= OnFileDownloadTimeChanged;

                _fileDownload.FileTranOver += OnFileDownloadCompleted;
                _fileDownload.FileTransferException += OnFileDownloadException;
                _fileDownload.ProgressChanged += OnFileDownloadProgressChanged;
                _fileDownload.OnTimeChanged += OnFileDownloadTimeChanged;

                // 开始下载
                _fileDownload.DownFile();

                // Logged after DownFile returns; progress and completion arrive later through the
                // events.
                LogHelper.WriteLog($"CtrlAddAttachment - 开始下载文件: {_saveFilePath}");
            }
            catch (Exception ex)
            {
                // If creating or starting the download throws, no completion event will arrive, so
                // the UI is restored here.
                LogHelper.WriteLog($"CtrlAddAttachment - 启动下载失败", ex);
                FrmMessage.Show("启动下载失败：" + ex.Message);
                
                // 恢复UI状态
                HideDownloadProgressUi();
                lblLook.Enabled = true;
                lblFileName.Enabled = true;
            }
        }

        /// <summary>
        /// 下载完成处理
        /// </summary>
        private void OnFileDownloadCompleted(object sender, string fileName, string url, ref object responseData)
        {
            // Each handler returns early without a live handle or after disposal, because Invoke
            // needs the control's handle; Invoke blocks the raising thread until the UI delegate
            // finishes.
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    LogHelper.WriteLog($"CtrlAddAttachment - 文件下载完成: {fileName}");

                    // 隐藏下载进度UI
                    HideDownloadProgressUi();

                    // 下载完成，更新附件信息并打开文件
                    if (File.Exists(fileName))
                    {
                        // Later previews open this path directly through the FullFileName branch.
                        _att.FullFileName = fileName; // 更新本地路径
                        LogHelper.WriteLog($"CtrlAddAttachment - 更新附件本地路径: {fileName}");
                        OpenFile(fileName);
                    }
                    else
                    {
                        LogHelper.WriteLog($"CtrlAddAttachment - 下载完成但文件不存在: {fileName}");
                        FrmMessage.Show("下载完成但文件未找到，请重试。");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("CtrlAddAttachment - 下载完成后处理失败", ex);
                    FrmMessage.Show("处理下载文件失败：" + ex.Message);
                }
                finally
                {
                    // 恢复按钮状态
                    lblLook.Enabled = true;
                    // The finally block re-enables the labels whether opening succeeded or not.
                    lblFileName.Enabled = true;
                }
            }));
        }

        /// <summary>
        /// 下载异常处理
        /// </summary>
        private void OnFileDownloadException(object sender, Exception exception, ref bool abort)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            // Logged before marshalling, on whichever thread raised the event.
            LogHelper.WriteLog($"CtrlAddAttachment - 文件下载失败 - 下载地址: {_downloadUrl}, 保存路径: {_saveFilePath}, 错误: {exception.Message}");

            this.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    // 隐藏下载进度UI
                    HideDownloadProgressUi();

                    // 清理可能不完整的文件
                    if (File.Exists(_saveFilePath))
                    {
                        // Removing the partial file prevents the next preview's File.Exists check
                        // from opening a truncated copy.
                        File.Delete(_saveFilePath);
                    }

                    FrmMessage.Show("下载附件失败：" + exception.Message);
                }
                catch (Exception ex2)
                {
                    LogHelper.WriteLog("CtrlAddAttachment - 清理下载失败文件时出错", ex2);
                }
                finally
                {
                    // 恢复按钮状态
                    lblLook.Enabled = true;
                    lblFileName.Enabled = true;
                }
            }));

            // Set only after the UI delegate has run, and handed back to the download object
            // through the ref parameter.
            abort = true;
        }

        /// <summary>
        /// 下载进度更新
        /// </summary>
        private void OnFileDownloadProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;
            
            this.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    // With an unknown or zero total the bar keeps its last value instead of
                    // dividing by nothing.
                    if (totalBytes <= 0)
                    {
                        return;
                    }
                    // Example: total 5,000,000 and transferred 1,250,000 give Maximum 5,000,000
                    // and Value 1,250,000 (25%). Negative or excess values are clamped to 0 or
                    // Maximum, totals above int.MaxValue are capped, and Maximum is set first so
                    // Value never exceeds it.
                    int maximum = (int)Math.Min(totalBytes, int.MaxValue);
                    int value = (int)Math.Min(Math.Max(transBytes, 0), maximum);
                    progressBar.Maximum = maximum;
                    progressBar.Value = value;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("CtrlAddAttachment - 更新下载进度失败", ex);
                }
            }));
        }

        /// <summary>
        /// 下载时间和速度更新
        /// </summary>
        private void OnFileDownloadTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;
            
            this.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    // The speed label is AutoSize, so its width changes with the text and it must
                    // be re-anchored to the right after every update.
                    lblSpeed.Text = CommonFunctions.GetSpeed(speed);
                    LayoutSpeedLabel();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("CtrlAddAttachment - 更新下载速度显示失败", ex);
                }
            }));
        }

        #endregion

        private void lblFileName_Click(object sender, EventArgs e)
        {
            // Clicking the file name reuses the full preview path; lblLook_Click ignores its
            // sender and arguments.
            lblLook_Click(lblFileName, new EventArgs());
        }
    }
}
