/*
 * Lets the user pick a Word template, either from a local folder tree or from a per-category list
 * fetched from the platform, and hands the choice to the host through OnApplyTemplate.
 * LoadTemplates scans one folder with GetTemplateList and extends the breadcrumb strip through
 * CreateNavi. It then fills flowLayoutPanel1 with CtrlTemplateItem tiles, folders before files;
 * tile events keep currentTemplateInfo and the gray highlight in step. Double-clicking a folder
 * descends into it, while a file goes through OpenTemplate, then BeforeLeave, then ApplyTemplate.
 * A platform item is first downloaded on a worker thread, unzipped by TemplateZipToFile and then
 * applied the same way by DownFileOverOfBtDown. The import, export, delete, rename and
 * new-category actions change the disk and reload the folder shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Controls.VCL;
using System.Threading;
using WELRITEC.GeneralFileMaker.Model;
using WELRITEC.GeneralFileMaker.Common;
using AsposeWordEx = WELRITEC.GeneralFileMaker.Common.AsposeWordEx;
using WELRITEC.BaseLibrary;
using Comm.Library.FileTransfer;
using Comm.Library.Zip;
using Comm.Library.XML;
using Comm.Library;
using System.Drawing.Drawing2D;
using WELRITEC.GeneralFileMaker.Properties;
using Application = WELRITEC.BaseLibrary.Application;
using WELRITEC.GeneralFileMaker.Controls;
using WELRITEC.GeneralFileService.Model;
using WELRITEC.BaseModel;

namespace WELRITEC.GeneralFileMaker
{
    public partial class FrmSelTemplate : Form
    {
        /// <summary>
        /// Signature of OnApplyTemplate; subscribers receive the TemplateInfo that was opened, or
        /// the platform row that was downloaded.
        /// </summary>
        public delegate void UseTemplateEvent(TemplateInfo templateInfo);
        /// <summary>
        /// The item last selected or opened, compared by reference with tile Tags. Delete, export,
        /// rename and the replace prompt all read it, and ApplyTemplate(string) resets it to the
        /// manager's template when the user declines a replacement.
        /// </summary>
        TemplateInfo currentTemplateInfo;

        /// <summary>
        /// Folder whose contents the local list shows. It starts at the root template path and
        /// changes when a folder tile is opened or a breadcrumb is clicked; new categories are
        /// created inside it.
        /// </summary>
        private string _currentTemplateDirectory = Consts.TemplatePath;
        /// <summary>
        /// True only while ctrTempItem_OpenTemp runs, so a focus-loss event raised during opening
        /// does not strip the highlight from the tile being opened.
        /// </summary>
        bool isDoubleClick = false;
        private string importFileFullName = string.Empty;
        /// <summary>
        /// When true, the next LoadTemplates appends a breadcrumb for the loaded folder. Import,
        /// delete and breadcrumb trimming set it false, so reloading a folder already in the strip
        /// adds no duplicate; opening a tile sets it true again.
        /// </summary>
        bool IsAddNavigation = true;
        private string selectTemplateFileName = string.Empty;

        /// <summary>
        /// 是否是从平台下载的模板
        /// </summary>
        private bool _isNetWorkTemplate = false;

        /// <summary>
        /// Platform row whose download is in progress; DownFileOverOfBtDown opens and applies it
        /// once the transfer completes.
        /// </summary>
        private TemplateInfo NetDownRow;
        /// <summary>
        /// Full path of the downloaded .ezb archive. The transfer-exception handler deletes it, and
        /// so does the completion path after unzipping.
        /// </summary>
        private string DownFileFullName = string.Empty;
        /// <summary>
        /// Holds the extraction folder (the save path without ".ezb") until TemplateZipToFile
        /// replaces it with the extracted Word file; OpenTemplate reads it instead of the item path
        /// for platform templates.
        /// </summary>
        private string TargetFilePath = string.Empty;

        /// <summary>
        /// 构建
        /// </summary>
        public FrmSelTemplate()
        {
            // Builds the designer controls only; both template lists stay empty until LoadData or
            // RefreshData runs.
            InitializeComponent();
        }

        /// <summary>
        /// Switches the page into re-selection mode by showing the back button (which raises
        /// ReturnEvent) and retitling the label; the label's visibility is not changed here.
        /// </summary>
        public void SetUIToReSelTemplate()
        {
            btnBack.Visible = true;
            lblTitle.Text = "重新选择模板";
        }
        /// <summary>
        /// 判断目录或文件是否已选择。
        /// </summary>
        /// <param name="srcTemplateInfo"></param>
        /// <returns></returns>
        bool IsCurrentUsedTemplate(TemplateInfo srcTemplateInfo)
        {
            // Returns true in two cases. First, the item path equals the folder that holds the
            // manager's current template file: with current file D:\T\Bid\Bid.docx, the item
            // D:\T\Bid matches. Second, the item path ends with DocPropsInfo.Template and the
            // current file's name without extension equals that same name.
            bool b = false;
            string parentDir = string.Empty;
            if(!string.IsNullOrEmpty(FrmMainControl.Manager.CurrentTemplateFile))
                parentDir = Path.GetDirectoryName(FrmMainControl.Manager.CurrentTemplateFile);
            // Collapses doubled backslashes so the comparison with the output of
            // Path.GetDirectoryName can match; this writes back into the caller's TemplateInfo.
            srcTemplateInfo.TemplatePath = srcTemplateInfo.TemplatePath.Replace("\\\\", "\\");
            // Plain ordinal string equality, so a trailing backslash or a difference in letter
            // case makes an otherwise identical folder miss.
            if (srcTemplateInfo.TemplatePath != null && srcTemplateInfo.TemplatePath.Equals(parentDir))
            {
                b= true;
            }
            else if (FrmMainControl.Manager.DocPropsInfo != null && !string.IsNullOrEmpty(FrmMainControl.Manager.DocPropsInfo.Template))
            {
                // Suffix test only: Template "Bid" is satisfied by D:\T\Bid and also by
                // D:\T\MyBid, so the file-name check below is what narrows it.
                if (srcTemplateInfo.TemplatePath.EndsWith(FrmMainControl.Manager.DocPropsInfo.Template))
                {
                    string fileName = Path.GetFileNameWithoutExtension(FrmMainControl.Manager.CurrentTemplateFile);
                    if (fileName == FrmMainControl.Manager.DocPropsInfo.Template)
                        b= true;
                }
            }
            
            return b;
        }


        /// <summary>
        /// Scans first, then clears the tiles, optionally adds a breadcrumb, adopts a matching
        /// template as current, and builds the tiles. Because the scan comes before Clear, a
        /// missing folder throws before the old tiles are removed. Every exception is logged and
        /// swallowed, so callers cannot tell that the load failed.
        /// </summary>
        private void LoadTemplates(string templatesPath, bool isCreateType)
        {
            try
            {
                List<TemplateInfo> templateList = GetTemplateList(templatesPath);

                //清空所有模板控件
                this.flowLayoutPanel1.Controls.Clear();
                // Breadcrumbs are added only while IsAddNavigation is set; CreateNavi also returns
                // early when isCreateType is true, which the rename and new-category reloads rely
                // on.
                if (IsAddNavigation)
                {
                    CreateNavi(templatesPath, isCreateType);                
                    IsAddNavigation = true;
                }

              

                // Restores the manager's current template from the template name stored in
                // DocPropsInfo when none is set yet. GetTemplateFilePath turns a folder into its
                // Word file, but a plain file path comes back with a trailing backslash and
                // therefore an empty name. As a result, only folder entries can match here.
                for (int i = 0; i < templateList.Count; i++)
                {
                    if (FrmMainControl.Manager.DocPropsInfo != null && !string.IsNullOrEmpty(FrmMainControl.Manager.DocPropsInfo.Template))
                    {
                        //模板文件的名字
                        string fileName = Path.GetFileNameWithoutExtension(GetTemplateFilePath(templateList[i].TemplatePath));
                        //templatePath是当前公告模板文件的目录名
                        string templatePath = GetTemplateFilePath(templateList[i].TemplatePath);

                        if (fileName == FrmMainControl.Manager.DocPropsInfo.Template)
                        {
                            // Only the first matching entry is adopted, because later iterations
                            // see a non-null current template.
                            if (FrmMainControl.Manager.CurrentTemplate == null)
                            {
                                FrmMainControl.Manager.CurrentTemplate = templateList[i];
                                FrmMainControl.Manager.CurrentTemplateFile = GetTemplateFilePath(FrmMainControl.Manager.CurrentTemplate.TemplatePath);
                            }
                        }
                    }
                }

                // Split by type so folders are always laid out before files, whatever order the
                // scan returned; each group's tiles get TabIndex values starting at 0.
                var tempDir = new List<TemplateInfo>();
                var tempFile = new List<TemplateInfo>();
                for (int i = 0; i < templateList.Count; i++)
                {
                    if (templateList[i].Type == "dir")
                        tempDir.Add(templateList[i]);
                    else
                        tempFile.Add(templateList[i]);
                }

                for (int i = 0; i < tempDir.Count; i++)
                {
                    CreateTemplateControl(tempDir, i);
                }

                for (int i = 0; i < tempFile.Count; i++)
                {
                    CreateTemplateControl(tempFile, i);
                }
                flowLayoutPanel1.AutoScroll = true;
            }
            catch (Exception ex)
            {
                // Errors are written to the log and not shown to the user.
                LogHelper.WriteLog("加载公告模板异常，", ex);
            }
        }

        /// <summary>
        /// 为指定模板生成控件
        /// </summary>
        /// <param name="templateList"></param>
        /// <param name="i"></param>
        private void CreateTemplateControl(List<TemplateInfo> templateList, int i)
        {
            // Picks the tile images: a folder icon for "dir" and "netSort", the template icon on a
            // gray backdrop when IsCurrentUsedTemplate is true, and the template icon alone
            // otherwise. The tooltip ends up as the item name in every case, since the default
            // string is replaced unless the name already equals it.
            Bitmap backFirImage;
            Bitmap backImage;
            string controlToolTip = "未命名模板";
            TemplateInfo templateInfo = templateList[i];
            if (templateInfo.Type == "dir" || templateInfo.Type == "netSort")
            {
                backFirImage = Resources.folderPic2;
                backImage = null;
            }
            else if (IsCurrentUsedTemplate(templateInfo))
            {
                backImage = Resources.TemplateSelectedGray;
                backFirImage = Resources.templatenew;

            }
            else
            {
                backFirImage = Resources.templatenew;
                backImage = null;
            }
            if (!controlToolTip.Equals(templateInfo.Name))
            {
                controlToolTip = templateInfo.Name;
            }
            // Wires the tile's five events to the form's local-list handlers; those handlers read
            // the TemplateInfo back from the tile's Tag.
            CtrlTemplateItem newCrlTemplate = new CtrlTemplateItem(backImage, backFirImage, templateInfo);
            newCrlTemplate.OpenTemp += ctrTempItem_OpenTemp;
            newCrlTemplate.LosesFocus += ctrTempItem_LosesFocus;
            newCrlTemplate.GetFocus += ctrTempItem_GetFocus;
            newCrlTemplate.Selected += new MouseEventHandler(ctrTempItem_Selected);
            newCrlTemplate.GetCurrentTempInfo += new MouseEventHandler(ctrTempItem_GetCurrentTempInfo);
            // Index within its own group (folders or files), not within the whole panel.
            newCrlTemplate.TabIndex = i;
            toolTip1.SetToolTip(newCrlTemplate, controlToolTip);
            flowLayoutPanel1.Controls.Add(newCrlTemplate);
        }

        /// <summary>
        /// Repaints the gray highlight when this tile holds the selected item; the test is a
        /// reference comparison between the Tag and currentTemplateInfo.
        /// </summary>
        private void ctrTempItem_GetCurrentTempInfo(object sender, MouseEventArgs e)
        {
            Control ctrl = sender as Control;
            if (currentTemplateInfo == ctrl.Tag)
            {
                ctrl.BackgroundImage = Resources.TemplateSelectedGray;
            }
        }

        /// <summary>
        /// Records the selection first, so the context menu's delete and rename act on it. It then
        /// clears the backgrounds of every local tile, including the current-template backdrop, and
        /// highlights only this one.
        /// </summary>
        private void ctrTempItem_Selected(object sender, MouseEventArgs e)
        {
            Control ctrl = sender as Control;
            currentTemplateInfo = (TemplateInfo)ctrl.Tag;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(MousePosition);
            }
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                c.BackgroundImage = null;
            }
            ctrl.BackgroundImage = Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// Highlights any tile on focus or hover, whether or not it is selected.
        /// </summary>
        private void ctrTempItem_GetFocus(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            ctrl.BackgroundImage = Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// Keeps the highlight on the selected tile. Other tiles are cleared unless an open is in
        /// progress, because isDoubleClick protects the tile being opened.
        /// </summary>
        private void ctrTempItem_LosesFocus(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (((TemplateInfo)ctrl.Tag) != currentTemplateInfo)
            {
                if (!isDoubleClick)
                {
                    ctrl.BackgroundImage = null;
                }
            }
            else
            {
                ctrl.BackgroundImage = Resources.TemplateSelectedGray;
            }
        }

        /// <summary>
        /// Left button only. Items whose type starts with "template_" are platform items and start
        /// an asynchronous download. Local folders are opened in place, and local files go through
        /// OpenTemplate, then BeforeLeave, then ApplyTemplate, which raises OnApplyTemplate.
        /// </summary>
        private void ctrTempItem_OpenTemp(object sender, MouseEventArgs e)
        {
            Control ctrl = sender as Control;
            TemplateInfo templateInfo = (TemplateInfo)ctrl.Tag;
            currentTemplateInfo = templateInfo;
            if (e.Button == MouseButtons.Left)
            {
                isDoubleClick = true;
                IsAddNavigation = true;
                string filename = string.Empty;
                if (templateInfo.Type.StartsWith("template_"))
                {
                    // Must be set before OpenTemplate runs for this item: OpenTemplate reads
                    // TargetFilePath instead of the item path when it is true, and
                    // ApplyTemplate(string) then skips the recent-file record.
                    _isNetWorkTemplate = true;
                    GetNetWorkTemplatePath(templateInfo);
                }
                else
                {
                    _isNetWorkTemplate = false;
                    filename = GetTemplateFilePath(templateInfo.TemplatePath);
                    if (currentTemplateInfo.Type == "dir")
                    {
                        IsAddNavigation = true;
                    }

                    // With isCreate true, a folder is loaded into the list; a file is checked and
                    // may trigger a replace prompt.
                    OpenTemplate(templateInfo, true);
                    if (templateInfo.Type != "dir")
                    {
                        BeforeLeave();
                        ApplyTemplate(currentTemplateInfo);
                    }
                }
                // Cleared as soon as the handler returns; for platform items the download
                // continues on its own thread after this point.
                isDoubleClick = false;
            }
        }

        /// <summary>
        /// 计算网络素材模板要下载的文件名
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private void GetNetWorkTemplatePath(TemplateInfo item)
        {
          
           // Builds a safe file name by splitting the item name on every invalid file-name
           // character and joining the pieces with "_": "A/B:C" becomes "A_B_C", and a null name
           // becomes empty. A timestamp suffix makes each download path distinct, e.g. Bid_
           // followed by the date and time.
           string itemFileName = string.Join("_", (item.Name ?? string.Empty).Split(Path.GetInvalidFileNameChars()));
           string savePath = Consts.EditPath + @"DownTemp\" + string.Format("{0}_{1}",itemFileName,DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            // Kept without the extension; it becomes the extraction folder for the archive.
            TargetFilePath = savePath;
            savePath += ".ezb";
            string destinationDirName = Path.GetDirectoryName(savePath);
            // The directory deleted here is the shared DownTemp folder, so every earlier
            // download's archive and extracted files are removed before the new transfer.
            if (Directory.Exists(destinationDirName))
                Directory.Delete(destinationDirName, true);
            Directory.CreateDirectory(destinationDirName);
          
            try
            {
                NetDownRow = item;
                DownFileFullName = savePath;
                // Shows the loading panel at 10% on the UI thread before the worker starts.
                lblUploadMessage.Text = "开始准备下载文件，请稍等...";
                progressBarDownLoad.Value = 10;
                pnlLoading.Visible = true;
                pnlLoading.BringToFront();
                // A foreground worker thread, so every UI change inside it goes through Invoke,
                // and the process waits for it before exiting.
                Thread thdownload = new Thread(() =>
                {
                    LogHelper.WriteLog(string.Format("下载文件失败，url:{0};savePath:{1}", item.TemplatePath, savePath));
                    // For platform items TemplatePath holds the download URL (see
                    // GetNetworkTemplate); the access type and token are appended as extra query
                    // parameters.
                    IDownloadFile _downloadFile = GetDownloadTemplateFileInf(item.TemplatePath + "&accessType=00&accessToken=" + Consts.AccessToken, savePath);
                    // Null means the transfer object could not be created (the reason is already
                    // logged), so the panel is hidden and the thread ends.
                    if (_downloadFile == null)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            pnlLoading.Visible = false;
                        }));
                        return;
                    }
                    this.Invoke(new MethodInvoker(() =>
                    {
                        lblUploadMessage.Text = "开始下载文件，请稍等...";
                    }));
                    // Removing each handler before adding it guarantees that each is attached
                    // exactly once to this transfer object.
                    _downloadFile.ProgressChanged -= new Comm.Library.FileTransfer.ProgressChangedEventHandler(fileDownload_FileProgress);
                    _downloadFile.FileTranOver -= new Comm.Library.FileTransfer.FileTranOver(fileDownload_FileTranOver);
                    _downloadFile.FileTransferException -= new Comm.Library.FileTransfer.FileTransferException(fileDownload_FileTransferException);
                    _downloadFile.OnTimeChanged -= new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);

                    _downloadFile.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(fileDownload_FileProgress);
                    _downloadFile.FileTranOver += new Comm.Library.FileTransfer.FileTranOver(fileDownload_FileTranOver);
                    _downloadFile.FileTransferException += new Comm.Library.FileTransfer.FileTransferException(fileDownload_FileTransferException);
                    _downloadFile.OnTimeChanged += new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);
                    
                    // Starts the transfer; progress, completion and errors arrive through the
                    // handlers attached above, and the panel is hidden once this call returns.
                    _downloadFile.DownFile();
                    this.Invoke(new MethodInvoker(() =>
                    {
                        pnlLoading.Visible = false;
                    }));
                });
                thdownload.Start();

            }
            catch (Exception ex)
            {
                // Only failures in folder preparation, thread creation or Start reach this catch;
                // exceptions thrown inside the thread body are not caught here.
                string msg = ex.Message;
                LogHelper.WriteLog(string.Format("异常错误：下载文件失败，详细信息:{0}", ex.Message), ex);
            }


        }




        /// <summary>
        /// Reads the thread count and retry count from system settings, asks the factory for a
        /// transfer object, and deletes any file already at savePath so the transfer starts clean.
        /// Any exception is logged and turned into null, which the caller treats as "abort".
        /// </summary>
        public IDownloadFile GetDownloadTemplateFileInf(string downLoadUrl,string savePath)
        {
            IDownloadFile _downloadFile = null;
            try
            {
                int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
                int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
                _downloadFile = FileTransferFactory.GetDownloadFileIntf(savePath, downLoadUrl, maxFileTransferThreadCount, exceptionRetryTimes);
                if (File.Exists(savePath))
                    File.Delete(savePath);
                return _downloadFile;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载文件失败,原因:", ex);
                return null;
            }
        }


        /// <summary>
        /// Sets the ref abort flag to stop the transfer, deletes the partial archive, and shows the
        /// failure message on the UI thread before pausing the raising thread for 500 ms. If this
        /// handling itself throws, the progress panel is hidden.
        /// </summary>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                abort = true;
                if (!string.IsNullOrEmpty(DownFileFullName) && File.Exists(DownFileFullName))
                {
                    File.Delete(DownFileFullName);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    LogHelper.WriteLog("文件传输发生异常:" + exception.Message);
                    FrmMessage.ShowModal("文件下载失败，请选择其他文件！");
                }));
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                UpdateProgressBarInfo(false, 5, "下载文件发生异常事件时...");
                LogHelper.WriteLog("下载文件发生异常事件时,处理失败,原因:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Timing updates are received but ignored.
        /// </summary>
        void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {

        }

        /// <summary>
        /// The percentage is truncated to an int, so 57.9 shows as 57.
        /// </summary>
        void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            UpdateProgressBarInfo(true, (int)progressPercentage, "正在下载文件...");
        }

        /// <summary>
        /// Safe to call from the worker because everything runs through Invoke. The bar is updated
        /// only when the panel is being shown: values from 0 to 100 are set directly, anything
        /// above 100 is clamped to 99 (130 becomes 99), and negative values leave the bar
        /// unchanged.
        /// </summary>
        public void UpdateProgressBarInfo(bool isVisible, int progbarValue, string Msg)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    pnlLoading.Visible = isVisible;
                    if (pnlLoading.Visible)
                    {

                        if (progbarValue >= 0 && progbarValue <= 100) { progressBarDownLoad.Value = progbarValue; }
                        else if (progbarValue > 100) { progressBarDownLoad.Value = 99; }
                        lblUploadMessage.Text = Msg;
                        lblUploadMessage.Refresh();
                        pnlLoading.BringToFront();
                    }
                }));
            }
            catch (Exception ex)
            {
                // Invoke fails once the form's handle is gone; that failure is logged rather than
                // thrown back into the transfer.
                LogHelper.WriteLog("更新上传下载公告文件进度条信息异常，异常：" + ex.Message, ex);
            }
        }
        /// <summary>
        /// Runs the completion work on the UI thread: shows 100%, then unzips, opens and applies
        /// through DownFileOverOfBtDown. The finally block hides the panel whether or not that work
        /// succeeded. The responseData parameter is not used.
        /// </summary>
        void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    try
                    {
                        LogHelper.WriteLog("文件下载成功后,并开始进行相关处理【DateTime：" + DateTime.Now.ToString("yyyyMMdd HHmmss") + "】【fileName" + DownFileFullName + "】");
                        UpdateProgressBarInfo(true, 100, "下载文件完成...");
                        DownFileOverOfBtDown();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:" + ex.Message, ex);
                        FrmMessage.Show("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
                    }
                }
                finally
                {
                    UpdateProgressBarInfo(false, 100, "下载文件完成...");
                }
            }));
        }




        /// <summary>
        /// Order matters here: TemplateZipToFile must run before OpenTemplate, because it replaces
        /// TargetFilePath with the extracted Word file that OpenTemplate reads for platform items.
        /// A failure to delete the archive is logged only; the template is still opened and
        /// applied.
        /// </summary>
        public void DownFileOverOfBtDown()
        {
            string zipFile = DownFileFullName;
            string filePath = TargetFilePath + @"\";
            TemplateZipToFile(zipFile, filePath);
            if (File.Exists(zipFile))
            {
                try
                {
                    File.Delete(zipFile);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("删除当前下载后的压缩包ezb文件,异常file:" + zipFile, ex);
                }
            }
            OpenTemplate(NetDownRow, false);
            BeforeLeave();
            ApplyTemplate(NetDownRow);
        }

        /// <summary>
        /// Returns false only when the source file is missing or the destination is empty;
        /// exceptions are logged and the result is still returned.
        /// </summary>
        public bool TemplateZipToFile(string _sourceFile, string _desDir)
        {
            bool _result = true;
            try
            {
                if (string.IsNullOrEmpty(_sourceFile) || !File.Exists(_sourceFile) || string.IsNullOrEmpty(_desDir))
                {
                    _result = false;
                    return _result;
                }
                string dirPath = string.Empty;
                // If the destination names an existing file, that file's folder is used as the
                // target directory instead.
                if (File.Exists(_desDir))
                {
                    dirPath = Path.GetDirectoryName(_desDir);
                }
                else
                {
                    dirPath = _desDir;
                }

                // Any existing folder is removed recursively and then recreated empty, so the
                // extraction never mixes with files from an earlier run.
                if (Directory.Exists(dirPath))
                {
                    string[] strFiles = Directory.GetFiles(dirPath, "*.*", SearchOption.AllDirectories);
                    if (strFiles != null && strFiles.Length > 0)
                    {
                        Directory.Delete(dirPath, true);
                    }
                    else
                    {
                        Directory.Delete(dirPath, true);
                    }
                }

                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                UnZipFile _unzipFile = new UnZipFile();
                _unzipFile.UnZip(_sourceFile, _desDir);

                //解压完成后直接将生成的doc/ducx文件作为模板打开
                DirectoryInfo s_source = new DirectoryInfo(_desDir);
                // Looks at top-level files only; when several end in .doc or .docx, the last one
                // enumerated wins. If none is found, TargetFilePath keeps the folder path, and
                // OpenTemplate applies it only if that path carries a Word extension.
                foreach (FileInfo fileInfo in s_source.GetFiles())
                {
                    if (fileInfo.FullName.EndsWith(".doc") || fileInfo.FullName.EndsWith(".docx"))
                    {
                        TargetFilePath = fileInfo.FullName;
                    }
                }
            }
            catch(Exception ex)
            {
                string msg = ex.Message;
                LogHelper.WriteLog("公告类文件，数据解压发生异常,原因:" + msg, ex);
            }
            
                return _result;
        }
        /// <summary>
        /// 创建导航面板
        /// </summary>
        /// <param name="templatesPath"></param>
        /// <param name="isCreateType"></param>
        /// <returns></returns>
        private void CreateNavi(string templatesPath, bool isCreateType)
        {
            // Reloads after a rename or a new category pass true so the strip stays as it is. Each
            // breadcrumb's Name is a number equal to the strip's control count once that crumb is
            // added. The first crumb is "2" and sits after the home icon; the next arrow and label
            // are both "4", then both "6". navigateClick and LoadNavigation parse that number as
            // "keep this many controls".
            if (isCreateType)
                return;
            //如果当前导航不是起始导航，则添加一个>1符号导航
            if (!(flPnlPathNavi.Controls.Count < 1))
            {
                
                // Separator placed before every crumb except the root; it carries the same folder
                // path in its Tag as the crumb that follows it.
                Label lblArrow = new Label();
             
                lblArrow.Text = "";
                lblArrow.AutoSize = false;
                lblArrow.Image = Resources.BracketRightThin;
                lblArrow.Tag = templatesPath;
                // Count plus 2, which equals the count once this arrow and its label have both
                // been added: 2 controls become 4.
                lblArrow.Name = (flPnlPathNavi.Controls.Count + 2).ToString();
                lblArrow.Size = new Size(24, flPnlPathNavi.Height);
                lblArrow.BackgroundImageLayout = ImageLayout.Center;
                lblArrow.TabIndex = flPnlPathNavi.Controls.Count;
                flPnlPathNavi.Controls.Add(lblArrow);
                lblArrow.Show();

            }
            Label lblNavigation = new Label();
            lblNavigation.Padding = new Padding(0, 10, 0, 0);
            lblNavigation.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            lblNavigation.TextAlign = ContentAlignment.MiddleCenter;
            lblNavigation.ForeColor = Color.Black;
            lblNavigation.AutoSize = true;
            lblNavigation.Text = System.IO.Path.GetFileNameWithoutExtension(templatesPath);
            lblNavigation.AutoSize = true;
            lblNavigation.BackgroundImageLayout = ImageLayout.Center;
            lblNavigation.Tag = templatesPath;
            // The root label gets "2" (0 + 2, to account for the home icon). Later labels get
            // count + 1, which, right after their arrow is added, again equals the final count.
            if (flPnlPathNavi.Controls.Count < 2)
                lblNavigation.Name = (flPnlPathNavi.Controls.Count + 2).ToString();
            else
                lblNavigation.Name = (flPnlPathNavi.Controls.Count + 1).ToString();
            lblNavigation.Size = new Size(80, 30);
            lblNavigation.TabIndex = flPnlPathNavi.Controls.Count;
            // Only the root crumb has Name "2": its text becomes the fixed root title, and a
            // home-icon label with a null Tag is inserted before it.
            if (lblNavigation.Name == "2")
            {
                lblNavigation.Text = "我的模板";
                Label lblRootItem = new Label();
                lblRootItem.Text = "";
                lblRootItem.Name = "rootItem";
                lblRootItem.AutoSize = false;
                lblRootItem.Size = new Size(24, flPnlPathNavi.Height);
                lblRootItem.BackgroundImage = Resources.Home;
                lblRootItem.BackgroundImageLayout = ImageLayout.Center;
                flPnlPathNavi.Controls.Add(lblRootItem);
            }

            lblNavigation.Click += navigateClick;
            lblNavigation.Cursor = Cursors.Hand;
            lblNavigation.Show();
            flPnlPathNavi.Controls.Add(lblNavigation);
            // Recolors after every addition so that only the newest crumb is black.
            SetNaviForeColor();
            flPnlPathNavi.Refresh();

        }

        /// <summary>
        /// 设置导航的文本颜色
        /// </summary>
        private void SetNaviForeColor()
        {
            // Beyond the root pair, the crumb whose Name equals the control count (the last one)
            // is black and all earlier ones are RoyalBlue, marking them as clickable. With a count
            // of 4, label "2" is blue and label "4" is black; with only the root pair, everything
            // is black.
            if (flPnlPathNavi.Controls.Count > 2)
            {
                foreach (Control csl in flPnlPathNavi.Controls)
                {

                    if (csl.Name != flPnlPathNavi.Controls.Count.ToString())
                        csl.ForeColor = Color.RoyalBlue;
                    else
                        csl.ForeColor = Color.Black;
                }
            }
            else
            {
                foreach (Control csl in flPnlPathNavi.Controls)
                {
                    csl.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// 打开模板，isCreate为true时，
        /// 若用户选择的是‘打开’则将用户选中的模板直接作为当前公告文件模板打开
        /// 若用户选择的是‘新建’则加载当前目录下的模板信息，
        /// </summary>
        /// <param name="templateInfo"></param>
        /// <param name="isCreate"></param>
        /// <returns></returns>
        private bool OpenTemplate(TemplateInfo templateInfo,  bool isCreate)
        {
            // A null item shows a prompt and returns false. A folder with isCreate true becomes
            // the shown directory and is loaded; with isCreate false nothing happens. A file is
            // checked and passed to ApplyTemplate(string), and the manager's current file and
            // template change only when that returns true.
            bool b = false;
            if (templateInfo == null)
            {
                MessageBox.Show("您需要选择模板才能继续操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return b;
            }
            if (templateInfo.Type == "dir")
            {
                if (isCreate)
                {
                    string sDestPath = SettingConfig.SystemConfigManager().GetWorkPath() + @"\" + Consts.TemplateCategory_FolderName;
                    string strGeneralFileName = templateInfo.Name;
                    _currentTemplateDirectory = templateInfo.TemplatePath;
                    LoadTemplates(templateInfo.TemplatePath, false);
                }
            }
            else
            {
                string templateFilePath = string.Empty;
                if (!_isNetWorkTemplate)
                {
                    // Local items use their own path; platform items use the Word file extracted
                    // from the download.
                    templateFilePath = templateInfo.TemplatePath;
                }
                else {
                    templateFilePath = TargetFilePath;
                }
                
                // Any path containing "~" anywhere, in a folder name as well as a file name, is
                // silently skipped and returns false.
                if (!templateFilePath.Contains("~"))
                {
                    string ext = Path.GetExtension(templateFilePath).ToLower();
                    // The extension is lowercased first, so ".DOCX" is accepted here even though
                    // GetTemplateList's case-sensitive test would not list such a file.
                    if (ext == ".doc" || ext == ".docx" || ext == ".dot" || ext == ".dotx")
                    {
                        
                        selectTemplateFileName = templateFilePath;
                        b = ApplyTemplate(templateFilePath);
                        if (b)
                        {
                            FrmMainControl.Manager.CurrentTemplateFile = templateFilePath;
                            FrmMainControl.Manager.CurrentTemplate = templateInfo;
                        }
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// 获得模板列表
        /// </summary>
        /// <param name="templatesPath"></param>
        /// <returns></returns>
        private List<TemplateInfo> GetTemplateList(string templatesPath)
        {
            // Classifies each entry. Non-hidden folders become "dir", non-hidden files ending
            // exactly in ".doc" or ".docx" become "file", and everything else is "other" and
            // dropped. "Bid.DOCX" is therefore not listed, and a folder named "My.Templates" gets
            // the display name "My", because its extension is stripped like a file's.
            string type;

            if (!string.IsNullOrEmpty(Consts.GeneralFileType))
            {
                string templatePath = SettingConfig.SystemConfigManager().GetWorkPath() + @"\" + Consts.TemplateCategory_FolderName;
                string strGeneralFileName = Consts.GeneralFileType;
            }

            type = "";

            List<TemplateInfo> itemList = new List<TemplateInfo>();
            string[] strDirs;     //保存取得的所有文件或文件夹的路径 

            // Throws when the folder is missing; LoadTemplates logs that failure.
            strDirs = Directory.GetFileSystemEntries(templatesPath);

            foreach (string item in strDirs)
            {
                if (Directory.Exists(item))
                {
                    DirectoryInfo folderAtt = new DirectoryInfo(item);
                    if ((folderAtt.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    {
                        continue;
                    }
                    type = "dir";
                }
                else if (System.IO.File.Exists(item))
                {
                    if (item.EndsWith(".doc") || item.EndsWith(".docx"))
                    {
                        FileInfo fileAtt = new FileInfo(item);
                        if ((fileAtt.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                        {
                            continue;
                        }
                        type = "file";
                    }
                    else
                    {
                        type = "other";
                    }
                }
                else
                {
                    type = "other";
                }
                TemplateInfo templateInfo = new TemplateInfo();
                templateInfo.Name = Path.GetFileNameWithoutExtension(item);
                templateInfo.Type = type;
                templateInfo.TemplatePath = item;
                if (type != "other")
                    itemList.Add(templateInfo);
            }
            return itemList;
        }

        /// <summary>
        /// Draws one centered line inside rect and trims overflow with an ellipsis. Null or empty
        /// text draws nothing, and a null font falls back to a 9-point font.
        /// </summary>
        private void DrawString(string drawString, System.Drawing.Rectangle rect, PaintEventArgs e, System.Drawing.Font drawFont)
        {
            if (string.IsNullOrEmpty(drawString)) { return; }
            using (StringFormat sf = new StringFormat())
            {
                sf.FormatFlags = StringFormatFlags.NoWrap;
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                if (drawFont == null) { drawFont = new Font("宋体", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))); }
                using (System.Drawing.Brush brush = new SolidBrush(Color.Black))
                {
                    e.Graphics.DrawString(drawString, drawFont, brush, rect, sf);
                }
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            // Same entry point as RefreshData: trims the breadcrumbs to the root and reloads the
            // root template folder.
            RefreshTemplate();
        }

        /// <summary>
        /// 切换前的自动确认动作以保证数据完整。
        /// </summary>
        public void BeforeLeave()
        {
            // When the manager already holds a template, this returns early if nothing is selected
            // or if the selection's path is the folder containing the manager's template path.
            // Otherwise a missing selection, or a category with no current file, gets a warning. A
            // selected folder is reopened with isCreate false, and a selected file needs nothing
            // further here.
            bool isOpen = false;
            if (FrmMainControl.Manager.CurrentTemplate != null)
            {
                string filePath = Path.GetDirectoryName(FrmMainControl.Manager.CurrentTemplate.TemplatePath);
                if (currentTemplateInfo != null)
                {
                    if (currentTemplateInfo.TemplatePath.Equals(filePath))
                        return;
                }
                else
                {
                    return;
                }
            }
            if (currentTemplateInfo == null || ((currentTemplateInfo.Type == "sort" || currentTemplateInfo.Type=="netSort")&& string.IsNullOrEmpty(FrmMainControl.Manager.CurrentTemplateFile)))
            {
                string message = string.Format("无法进入下一步{0}您需要选中模板然后再进入下一步", Environment.NewLine);
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Directory.Exists(currentTemplateInfo.TemplatePath))
            {
                isOpen = OpenTemplate(currentTemplateInfo, false);
            }
            else
            {
            }
        }

        /// <summary>
        /// 刷新角色模版（供外部进入模块时调用）
        /// </summary>
        public void RefreshData()
        {
            // Called when the page is re-entered; it rebuilds from the root folder, so any earlier
            // drill-down is lost.
            LoadData();
        }

        /// <summary>
        /// 导入模板
        /// </summary>
        /// <param name="fileName"></param>
        public void ImportTemplate(string fileName)
        {
            // Imports into the folder of the last label in the strip, which is the newest crumb
            // because each crumb is added after its arrow, and appends a backslash if the folder
            // lacks one. The existence check swaps the extension, so importing Bid.doc while
            // Bid.docx exists also prompts, and confirming deletes both variants before copying.
            Label lastNavi = GetLastPanelExNaviPanel();
            string targetDir = "";
            if (lastNavi.Tag.ToString().EndsWith("\\"))
            {
                targetDir = lastNavi.Tag.ToString();
            }
            else
            {
                targetDir = lastNavi.Tag.ToString() + @"\";
            }
            string shortFileName = Path.GetFileNameWithoutExtension(fileName);
            string newFileName = Path.GetFileName(fileName);
            string newFilePath = targetDir + newFileName;

            string extendName = Path.GetExtension(newFileName);
            if (File.Exists(newFilePath.Replace(extendName, ".docx")) || File.Exists(newFilePath.Replace(extendName, ".doc")))
            {
                if (FrmMessage.Show("名称为 " + newFileName.Replace(extendName, "") + "的模板已经存在，是否覆盖？", FrmMessageType.YesNo) == DialogResult.Yes)
                {
                    if (File.Exists(newFilePath.Replace(extendName, ".docx")))
                    {
                        File.Delete(newFilePath.Replace(extendName, ".docx"));
                    }
                    if (File.Exists(newFilePath.Replace(extendName, ".doc")))
                    {
                        File.Delete(newFilePath.Replace(extendName, ".doc"));
                    }
                    File.Copy(fileName, newFilePath, true);
                }
                else
                {
                    return;
                }
            }
            else
            {
                File.Copy(fileName, newFilePath, true);
            }
            // Reloads the same folder without adding a crumb, after removing every bookmark from
            // the copied file; the error text is collected but not shown.
            IsAddNavigation = false;
            string errMessage = string.Empty;
            AsposeWordEx.DeleteAllBookmarks(newFilePath, ref errMessage);
            LoadTemplates(targetDir,false);

            if (File.Exists(newFilePath))
            {
                FrmMessage.Show("已为您成功导入模板：" + newFileName);
            }
        }

        /// <summary>
        /// 导出模板
        /// </summary>
        public void ExportTemplate()
        {
            // Refuses when nothing is selected or the type is "sort" (case-insensitive). A file
            // item is exported as itself; for a folder the first top-level .doc or .docx is used.
            // The suggested name is the item name plus that extension, so folder Bid containing
            // main.docx suggests "Bid.docx". Cancelling the dialog returns "", which ends the
            // export, and an existing target is overwritten.
            if (currentTemplateInfo == null || currentTemplateInfo.Type.Equals("sort", StringComparison.CurrentCultureIgnoreCase))
            {
                string message = string.Format("无法导出模板{0}您需要先选中一个模板", Environment.NewLine);
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            TemplateInfo exportInfo = currentTemplateInfo;
            string defaultName = exportInfo.Name;
            string dirPath = exportInfo.TemplatePath + @"\";
            string exportFileFullName = string.Empty;

            string[] files = File.Exists(exportInfo.TemplatePath) ? new string[] { exportInfo.TemplatePath } : Directory.GetFiles(dirPath);
            foreach (string file in files)
            {
                string fileExt = Path.GetExtension(file).ToLower();
                if (fileExt == ".doc" || fileExt == ".docx")
                {
                    exportFileFullName = file;
                    defaultName += Path.GetExtension(file);
                    break;
                }
            }




            if (string.IsNullOrEmpty(exportFileFullName))
            {
                MessageBox.Show("未找到可导出的模板文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string saveFile = SaveFileDiaLog(defaultName);
            if (string.IsNullOrEmpty(saveFile))
            {
                return;
            }
            File.Copy(exportFileFullName, saveFile, true);
            if (File.Exists(saveFile))
            {
                string message = string.Format("成功导出模板文件{0}{0}{1}{0}{0}是否为您打开目录?", Environment.NewLine, Path.GetFileName(saveFile));
                DialogResult dr = MessageBox.Show(message, "导出成功", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dr == DialogResult.Yes)
                {
                    FrmMainControl.Manager.OpenFolderAndSelectFile(saveFile);
                }
            }
        }

        /// <summary>
        /// 导入打开文件
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public string OpenFileDiaLog(string title)
        {
            // Starts on the desktop with Word-only filters; returns "" when cancelled, which the
            // import button checks.
            string filePath = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = title;
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog.Filter = "所有文档(*.doc;*.docx)|*.doc;*.docx|Word 文档(97-2003)|*.doc|Word 文档(2007-2010)|*.docx";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                filePath = openFileDialog.FileName;

            }
            return filePath;
        }

        /// <summary>
        /// 导出文档另存为
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string SaveFileDiaLog(string fileName)
        {
            // Returns the chosen path, or "" when the user cancels.
            string filePath = "";
            string title = "导出为";
            string initalPath = string.Empty;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = title;
            saveFileDialog.FileName = fileName;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                filePath = saveFileDialog.FileName;
            }
            return filePath;
        }
        /// <summary>
        /// 获得位于流布局最后位置的PanelEx 主要用于获得当前导航
        /// </summary>
        /// <returns></returns>
        public Label GetLastPanelExNaviPanel()
        {
            // The arrows and the home icon are Labels too, but because each crumb is added after
            // its arrow, the last Label is always a crumb. Returns null when the strip is empty.
            Label lastNavi = null;
            foreach (Control cl in flPnlPathNavi.Controls)
            {
                if (cl is Label)
                {
                    lastNavi = (Label)cl;
                }

            }

            return lastNavi;
        }
        /// <summary>
        /// 删除模板
        /// </summary>
        public void DeleteTemplate()
        {
            // Refuses when nothing is selected, when the item is the one in use, or when its type
            // marks it as a platform item. A file is deleted after a confirmation; a folder is
            // deleted recursively after a separate confirmation. Declining either prompt returns
            // without reloading.
            if (currentTemplateInfo == null)
            {
                string message = string.Format("无法删除模板{0}您需要先选中一个模板", Environment.NewLine);
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (currentTemplateInfo != null)
            {

                if (IsCurrentUsedTemplate(currentTemplateInfo))
                {
                    FrmMessage.Show("当前模板正在被使用，无法删除！");
                    return;
                }

                if (currentTemplateInfo.Type == "netTemplate" || currentTemplateInfo.Type == "netSort" || currentTemplateInfo.Type.StartsWith("template_"))
                {
                    FrmMessage.Show("您当前选中的为网络模板，无法删除！");
                    return;
                }

                string filePath = currentTemplateInfo.TemplatePath;
                if (File.Exists(filePath))
                {
                    DialogResult dr= FrmMessage.Show("确定删除此模板？", FrmMessageType.YesNo);
                    if (dr == DialogResult.Yes)
                        File.Delete(filePath);
                    else
                        return;
                }
                else if (Directory.Exists(filePath))
                {
                    DialogResult dr = FrmMessage.Show("确定删除此类型下所有模板？", FrmMessageType.YesNo);
                    if (dr == DialogResult.Yes)
                        Directory.Delete(filePath, true);
                    else
                        return;
                }

                // The list is cleared and later reloaded from the deleted item's parent folder;
                // IsAddNavigation is false so that no crumb is appended.
                IsAddNavigation = false;
                this.flowLayoutPanel1.Controls.Clear();
                //判断文件是在同一个父文件夹下，是则加载文件夹列表，否则加载被删除前的文件夹列表
                filePath = Path.GetDirectoryName(filePath);
                foreach (Control item in this.flPnlPathNavi.Controls)//获取当前的文件路径
                {
                    if (item is Label)
                    {
                        if(item.Tag==null)
                        {
                            break;
                        }
                        string itemDir = item.Tag.ToString();
                        if (!filePath.EndsWith("\\"))
                        {
                            filePath += "\\";
                        }
                        if (!item.Tag.ToString().EndsWith("\\"))
                        {
                            itemDir += "\\";
                        }
                        if (itemDir == filePath)
                        {
                            LoadNavigation((item as PanelEx).Name);
                            break;
                        }
                    }
                }
                LoadTemplates(filePath, false);
            }
        }

        /// <summary>
        /// Trims the strip to the first n controls, where n is the parsed name, using the same
        /// numbering as CreateNavi. With 6 controls, "2" leaves only the home icon and the root
        /// crumb. An equal or larger n removes nothing, and a non-numeric name throws
        /// FormatException.
        /// </summary>
        public void LoadNavigation(string naviName)
        {

            if (flPnlPathNavi.Controls.Count.ToString() == naviName) { }
            else
            {
                int index = int.Parse(naviName);

                if (index < flPnlPathNavi.Controls.Count)
                {
                    for (int i = index; i < flPnlPathNavi.Controls.Count; i++)
                    {
                        flPnlPathNavi.Controls.RemoveAt(index);
                        i--;
                    }
                    IsAddNavigation = false;
                }

            }
        }

        /// <summary>
        /// Returns the page to the root folder: the strip is trimmed to the root pair and the root
        /// template path is loaded.
        /// </summary>
        public void RefreshTemplate()
        {
            foreach (Control item in this.flPnlPathNavi.Controls)
            {
                if (item is PanelEx)
                {
                    IsAddNavigation = false;
                }
            }
            // On the first load the strip is empty, so nothing is trimmed; IsAddNavigation is
            // still true from its initializer, so LoadTemplates creates the root crumb.
            LoadNavigation("2");
            LoadTemplates(Consts.TemplatePath, false);
        }

        /// <summary>
        /// 获取指定路径下模板的模板文件
        /// </summary>
        /// <param name="templatePath"></param>
        /// <returns></returns>
        private string GetTemplateFilePath(string templatePath)
        {
            // Appends a backslash to the path. For a folder, it returns the last top-level .doc,
            // .docx, .dot or .dotx file (extension compared in lowercase), or "" when there is
            // none; for anything else it returns the path plus the backslash. So D:\T\Bid becomes
            // D:\T\Bid\Bid.docx, while D:\T\x.docx becomes D:\T\x.docx\.
            string filePath = string.Empty;
            string path = templatePath + @"\";//模板文件夹 
            if (Directory.Exists(path))//判断是否是文件夹，模板文件夹
            {
                string[] files = Directory.GetFiles(path);
                foreach (string file in files)
                {
                    string fileExt = Path.GetExtension(file).ToLower();
                    if (fileExt == ".doc" || fileExt == ".docx" || fileExt == ".dot" || fileExt == ".dotx")
                    {
                        filePath = file;
                    }
                }
            }
            else
                filePath = path;
         
            return filePath;
        }

        /// <summary>
        /// 获得最近操作的文件的信息列表
        /// </summary>
        /// <returns></returns>
        public List<RecentFileInfo> GetRecentFileInfoList()
        {
            // Reads the list from the application's resource data folder under the XML root
            // "RecentFiles"; when the file is missing an empty list is returned.
            List<RecentFileInfo> recentFileInfoList = new List<RecentFileInfo>();
            string dir = Application.GetFullResDataPath("WELRITEC.GeneralFileMaker");
            string _FilePath = Path.Combine(dir, Consts.RecentFileName);
            if (File.Exists(_FilePath))
            {
                recentFileInfoList = XmlSerializerHelper.DeserializerFromFile<List<RecentFileInfo>>(_FilePath, "RecentFiles");
            }
            return recentFileInfoList;
        }
        /// <summary>
        /// 设置最近操作文本的信息，供后台调用
        /// </summary>
        /// <param name="fullFileName"></param>
        public void SetRecentFileInfo(string fullFileName)
        {
            // Stamps the access time as local "yyyy-MM-dd HH:mm:ss" and stores only the file name
            // and the full path.
            RecentFileInfo fileInfo = new RecentFileInfo();
            string fileName = Path.GetFileName(fullFileName);
            fileInfo.Name = fileName;
            fileInfo.FullName = fullFileName;
            fileInfo.LastAccessTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            SetRecentFileInfo(fileInfo);
        }

        /// <summary>
        /// 保存最近操作的文件：同一文件只留最后一次，已不存在的文件不再保存
        /// </summary>
        private void SetRecentFileInfo(RecentFileInfo recentFileInfo)
        {
            // Creates the folder if it is missing, removes any entry with the same full path
            // (case-sensitive), and appends the new one so the newest sits last. Entries whose
            // files no longer exist are then dropped before the list is rewritten; the list has no
            // size limit.
            string dir = Application.GetFullResDataPath("WELRITEC.GeneralFileMaker");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            string filePath = Path.Combine(dir, Consts.RecentFileName);
            List<RecentFileInfo> recentFiles = GetRecentFileInfoList();
            recentFiles.RemoveAll(x => x.FullName == recentFileInfo.FullName);
            recentFiles.Add(recentFileInfo);
            recentFiles = recentFiles.FindAll(x => File.Exists(x.FullName));
            XmlSerializerHelper.SerializerToFile(recentFiles, "RecentFiles", filePath);
        }

        /// <summary>
        /// Raised by ApplyTemplate(TemplateInfo) after BeforeLeave, both for local files and for
        /// downloaded platform templates.
        /// </summary>
        public event UseTemplateEvent OnApplyTemplate;
        /// <summary>
        /// 应用模版
        /// </summary>
        /// <param name="templateInfo"></param>
        public void ApplyTemplate(TemplateInfo templateInfo)
        {
            // Without subscribers, applying a template does nothing beyond the state already set
            // by OpenTemplate.
            if (OnApplyTemplate != null)
            {
                OnApplyTemplate(templateInfo);
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        public event EventHandler ReturnEvent;

        /// <summary>
        /// 返回事件
        /// </summary>
        public void DoReturnEvent()
        {
            // Raised only by the back button, which SetUIToReSelTemplate makes visible.
            if (ReturnEvent != null)
            {
                ReturnEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// 导航的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navigateClick(object sender, EventArgs e)
        {
            // Clicking the root crumb makes the local list visible. Clicking the last crumb does
            // nothing. Clicking an earlier crumb keeps the first n controls: with 6 controls,
            // clicking "4" removes the last arrow and label, leaving 4. That crumb's folder is
            // then shown without appending a new crumb.
            Label navigation = sender as Label;
            if (navigation.Name == "2")
            {
                flowLayoutPanel1.Visible = true;
            }
            if (flPnlPathNavi.Controls.Count.ToString() == navigation.Name) { }
            else
            {
                int index = int.Parse(navigation.Name);

                if (index < flPnlPathNavi.Controls.Count)
                {
                    for (int i = index; i < flPnlPathNavi.Controls.Count; i++)
                    {
                        if (flPnlPathNavi.Controls.Count != 2)
                        {
                            flPnlPathNavi.Controls.RemoveAt(index);
                            i--;
                        }
                    }
                    IsAddNavigation = false;
                }
                SetNaviForeColor();//加载完毕后重新设定颜色
                this._currentTemplateDirectory = navigation.Tag.ToString();
                LoadTemplates(this._currentTemplateDirectory, false);
            }
        }

        /// <summary>
        /// Decides whether to ask before replacing the template and returns true once the file has
        /// been accepted. The MD5 of the current file and of the selected file are compared, and
        /// DocProps.xml in the edit folder may override the current name and skip the check.
        /// Declining clears the highlights, resets the selection to the manager's template and
        /// returns false; a missing file also returns false.
        /// </summary>
        private bool ApplyTemplate(string fileFullName)
        {
            bool b = false;
            if (File.Exists(fileFullName))
            {
                // The current template's name without extension, used only in the prompt text.
                string curName = Path.GetFileName(FrmMainControl.Manager.CurrentTemplateFile.ToString());
                if (!string.IsNullOrEmpty(curName))
                    curName = curName.Replace(Path.GetExtension(curName), "");
                string mdcur = "";
                if (File.Exists(FrmMainControl.Manager.CurrentTemplateFile))
                    mdcur = FileUtil.CretaeMD5(FrmMainControl.Manager.CurrentTemplateFile);
                string mdsel = "";
                if (File.Exists(fileFullName))
                    mdsel = FileUtil.CretaeMD5(fileFullName);


                // Built with the extension stored by the previous successful apply: with ".docx"
                // stored, this is GeneralFile.docx in the edit folder.
                string destminFile = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.BiddingFileNameExt);
                bool existMinFile = File.Exists(destminFile);
                //第二次进入重新选择模板时 当前模板与已下载项目的模板一致进行跳过
                bool checkTemplate = true;

                if (Consts.IsHadDownloadBiddingFile)
                {
                    string xmlpath = Path.Combine(Consts.EditPath, "DocProps.xml");
                    // After a download, the template recorded in DocProps.xml becomes the name
                    // shown in the prompt, and its stored MD5 decides whether the prompt can be
                    // skipped.
                    DocProps docPropsOld = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<DocProps>(xmlpath);
                    curName = docPropsOld.Template;
                    //md5 一致 跳过后面的判断
                    if (docPropsOld.TemplateMD5 == mdsel)
                    {
                        checkTemplate = false;
                    }
                }

                // && binds tighter than ||, and & evaluates both sides. The prompt appears when
                // the current file lies outside the edit folder, the edit-folder file exists and
                // the two MD5s differ; it also appears when a download happened and its stored MD5
                // differs from the selection.
                if ((!FrmMainControl.Manager.CurrentTemplateFile.Contains(Consts.EditPath) & existMinFile)
                    && mdcur != mdsel
                    || (Consts.IsHadDownloadBiddingFile & checkTemplate))
                {
                    DialogResult dr = DialogResult.No;
                    string message = string.Empty;
                    if (!string.IsNullOrEmpty(curName))
                    {
                         message = "是否将模板 [" + curName + "] 替换成模板 [" + currentTemplateInfo.Name + "]？";
                    }
                    else
                    {
                        message = "是否将模板替换成 [" + currentTemplateInfo.Name + "]？";
                    }
                    dr = MessageBox.Show(message, "选择", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dr == DialogResult.No)
                    {
                        foreach (Control c in flowLayoutPanel1.Controls)
                        {
                            c.BackgroundImage = null;
                        }
                        if (FrmMainControl.Manager.CurrentTemplate != null)
                        {
                            currentTemplateInfo = FrmMainControl.Manager.CurrentTemplate;
                        }
                        return b;
                    }
                    else
                    {
                        // Accepting marks the document as changed and needing edits, so the host
                        // treats the data as stale after the switch.
                        FrmMainControl.Manager.CurrentEditStatus = EditStatus.UnEdit;
                        FrmMainControl.Manager.IsDocFileChanged = true;
                        FrmMainControl.Manager.IsNeedToEdited = true;
                        Consts.IsChangedDataItems = true;
                        Consts.IsHadDownloadBiddingFile = false;//在重新选择完项目之后不再跳过下载模板
                        if (!_isNetWorkTemplate) 
                        SetRecentFileInfo(fileFullName);
                        FrmMainControl.Manager.CurrentTemplate = currentTemplateInfo;
                    }
                }
                else
                {
                    if (!_isNetWorkTemplate) 
                    SetRecentFileInfo(fileFullName);
                }
                // Stored for the next call, which builds the edit-folder file name from it as on
                // the line above.
                string fileKzm = Path.GetExtension(fileFullName);
                Consts.BiddingFileNameExt = fileKzm;
                b = true;
            }
            return b;
        }

        /// <summary>
        /// Panel-based variant of tile selection. It highlights first and shows the context menu
        /// only on a single right click; a double right click selects without opening the menu.
        /// </summary>
        private void pnlTemp_MouseClick(object sender, MouseEventArgs e)
        {
            Panel ctrl = sender as Panel;
            currentTemplateInfo = (TemplateInfo)ctrl.Tag;
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                c.BackgroundImage = null;
            }
            ctrl.BackgroundImage = Resources.TemplateSelectedGray;
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                contextMenuStrip1.Show(MousePosition);
            }
        }

        /// <summary>
        /// Same rule as the tile focus-loss handler: the selected panel stays highlighted, and
        /// others are cleared unless an open is in progress.
        /// </summary>
        private void pnlTemp_MouseLeave(object sender, EventArgs e)
        {
            Panel ctrl = sender as Panel;
            if (((TemplateInfo)ctrl.Tag) != currentTemplateInfo)
            {
                if (!isDoubleClick)
                {
                    ctrl.BackgroundImage = null;
                }
            }
            else
            {
                ctrl.BackgroundImage = Resources.TemplateSelectedGray;
            }
        }

        private void pnlTemp_MouseEnter(object sender, EventArgs e)
        {
            Panel ctrl = sender as Panel;
            ctrl.BackgroundImage = Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// Restores the highlight on mouse-up when this panel holds the selected item.
        /// </summary>
        private void pnlTemp_MouseUp(object sender, MouseEventArgs e)
        {
            Panel ctrl = sender as Panel;
            if (currentTemplateInfo == ctrl.Tag)
            {
                ctrl.BackgroundImage = Resources.TemplateSelectedGray;
            }
        }

        /// <summary>
        /// Draws the icon horizontally centered, 10 px from the top (a 120-px panel with a 64-px
        /// icon puts it at x = 28). The name goes in a 20-px strip 26 px above the bottom edge,
        /// with 3 px margins on each side. The panel in use also gets the gray backdrop.
        /// </summary>
        private void pnlTemp_Paint(object sender, PaintEventArgs e)
        {
            Panel pnl = sender as Panel;
            pnl.SuspendLayout();

            TemplateInfo templateInfo = (TemplateInfo)pnl.Tag;
            Image backFirImage;
            if (templateInfo.Type == "dir" || templateInfo.Type == "netSort")
            {
                backFirImage = Resources.folderPic;
            }
            else if (IsCurrentUsedTemplate(templateInfo))
            {
                pnl.BackgroundImage = Resources.TemplateSelectedGray;
                backFirImage = Resources.templatenew;

            }
            else
            {
                backFirImage = Resources.templatenew;
            }
            Point point1 = new Point();
            point1.X = (pnl.Width - backFirImage.Width) / 2;
            point1.Y = 10;
            e.Graphics.DrawImage(backFirImage, point1);

            string controlToolTip = "未命名模板";
            if (!controlToolTip.Equals(templateInfo.Name))
            {
                controlToolTip = templateInfo.Name;
            }
            Rectangle rectangl = new Rectangle(3, pnl.Height - 26, pnl.Width - 6, 20);
            using (Font font = new Font("微软雅黑", 14.0f, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                DrawString(controlToolTip, rectangl, e, font);
            }
            pnl.ResumeLayout();
        }

        #region 右健菜单单击事件
        /// <summary>
        /// Same path as the delete button, acting on the item selected by the right click.
        /// </summary>
        private void delTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteTemplate();
        }

        /// <summary>
        /// The base name is the text before the first dot of the last path segment, so
        /// "Bid.v2.docx" pre-fills "Bid". The new path stays in the same parent folder, and a file
        /// keeps its extension: D:\T\Bid.docx renamed to "Plan" becomes D:\T\Plan.docx. An existing
        /// folder or template with that name is refused. The reload passes isCreateType true so the
        /// breadcrumbs stay unchanged.
        /// </summary>
        private void tsmiChangeName_Click(object sender, EventArgs e)
        {
            TemplateInfo templateInfo = currentTemplateInfo;
            string oldPath = templateInfo.TemplatePath;
            string dirPath = Path.GetDirectoryName(oldPath);
            string fileName = oldPath.Substring(dirPath.Length + 1, oldPath.Length - (dirPath.Length + 1));
            if (fileName.Contains("."))
            {
                fileName = fileName.Split('.')[0];
            }
            FrmCreateBiddingTempType frmeCreateType = new FrmCreateBiddingTempType(false, fileName);
            if (frmeCreateType.ShowDialog() == DialogResult.OK)
            {
                string createDir = "";
                if (dirPath.EndsWith("\\"))
                {
                    createDir = dirPath + frmeCreateType.TypeName;
                }
                else
                {
                    createDir = dirPath + Path.DirectorySeparatorChar + frmeCreateType.TypeName;
                }
                // The same name means there is nothing to move.
                if (createDir == oldPath) return;
                if (Directory.Exists(createDir))
                {
                    FrmMessage.Show("已经存在此分类。");
                }
                else if (File.Exists(createDir) || (File.Exists(oldPath) && createDir + Path.GetExtension(oldPath) != oldPath && File.Exists(createDir + Path.GetExtension(oldPath))))
                {
                    FrmMessage.Show("已经存在此模版。");
                }
                else
                {
                    if (Directory.Exists(oldPath))
                    {
                        Directory.Move(oldPath, createDir);
                    }
                    else if (File.Exists(oldPath))
                    {
                        string ext = Path.GetExtension(oldPath);
                        File.Move(oldPath, createDir + ext);
                    }
                    else
                    {
                        FrmMessage.Show("修改名称失败。");
                        return;
                    }
                    // Reloads the parent folder of the renamed item, which is normally the folder
                    // already shown.
                    LoadTemplates(dirPath, true);
                }
            }
        }

        #endregion


        /// <summary>
        /// Creates the new category inside the folder currently shown and refuses if a folder or
        /// file already has that name. It then reloads the same folder with isCreateType true, so
        /// no breadcrumb is added.
        /// </summary>
        private void btnNewBiddingTempType_Click(object sender, EventArgs e)
        {
            string curPath = this._currentTemplateDirectory;
            FrmCreateBiddingTempType frmeCreateType = new FrmCreateBiddingTempType(true, "");
            if (frmeCreateType.ShowDialog() == DialogResult.OK)
            {
                string createDir = "";
                if (curPath.EndsWith("\\"))
                {
                    createDir = curPath + frmeCreateType.TypeName;
                }
                else
                {
                    createDir = curPath + Path.DirectorySeparatorChar + frmeCreateType.TypeName;
                }
                if (createDir == curPath) return;
                if (Directory.Exists(createDir))
                {
                    FrmMessage.Show("已经存在此分类。");
                }
                else if (File.Exists(createDir))
                {
                    FrmMessage.Show("已经存在此模版。");
                }
                else
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(createDir);
                    dirInfo.Create();
                    LoadTemplates(curPath, true);
                }
            }
        }

        /// <summary>
        /// Focus moves to the parent first. An empty path, which is what the dialog returns on
        /// cancel, imports nothing.
        /// </summary>
        private void btnImportTemplate_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Focus();
            string strfilaPath = OpenFileDiaLog("选择要导入的模板文件");
            if (strfilaPath.Trim().Length > 0)
            {
                ImportTemplate(strfilaPath);
            }
        }

        private void btnExportTemplate_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Focus();
            ExportTemplate();
        }

        private void btnDelTemplate_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Focus();
            DeleteTemplate();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Focus();
            DoReturnEvent();
        }

        /// <summary>
        /// 删除指定文件夹下的所有文件
        /// </summary>
        /// <param name="filePath"></param>
        private void DeleteGeneralFiles(string filePath)
        {
            // Deletes only the top-level files and leaves subfolders. The first failure is logged
            // and stops the remaining deletions.
            try
            {
                if (Directory.Exists(filePath))
                {
                    DirectoryInfo dInfo = new DirectoryInfo(filePath);
                    FileInfo[] fileArray = dInfo.GetFiles();
                    foreach (FileInfo fInfo in fileArray)
                    {
                        File.Delete(fInfo.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void FrmSelTemplate_Load(object sender, EventArgs e)
        {
            // The platform tab starts visually unselected; the local list is brought in front by
            // the call below.
            lblNetworkTemplate.ForeColor = Color.Black;
            pnlBottomNetworkTemplate.Visible = false;
            // Mono stacks the lists' windows as they are made (the platform list over the local one) each time the
            // page is embedded again, and raises Load after it: moving both restacks them, the local list in front.
            this.flpNetworkTemplate.BringToFront();
            this.flowLayoutPanel1.BringToFront();
            // Any value other than "false" (compared case-insensitively) keeps the platform tab
            // available.
            string showNetTemp = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsNetTemplate");
            if (showNetTemp.ToLower().Equals("false"))
            {
                pnlNetworkTemplate.Visible = false;
            }
        }

        /// <summary>
        /// Shows the local view: marks its tab, shows the breadcrumbs and the local list, hides the
        /// category bar, and shows the buttons that only apply to local templates.
        /// </summary>
        private void lblLocalTemplate_Click(object sender, EventArgs e)
        {
            lblLocalTemplate.ForeColor = Color.RoyalBlue;
            pnlBottomLocalTemplate.Visible = true;
            lblNetworkTemplate.ForeColor = Color.Black;
            pnlBottomNetworkTemplate.Visible = false;
            pnlNavigation.Visible = true;
            this.flowLayoutPanel1.BringToFront();
            pnlNetworkTemplateType.Visible = false;
            btnNewBiddingTempType.Visible = true;
            btnImportTemplate.Visible = true;
            btnDelTamplate.Visible = true;
        }

        /// <summary>
        /// Shows the platform view: marks its tab, hides the breadcrumbs, shows the category bar
        /// and the platform list, and hides the local-only buttons.
        /// </summary>
        private void lblNetworkTemplate_Click(object sender, EventArgs e)
        {
            lblLocalTemplate.ForeColor = Color.Black;
            pnlBottomLocalTemplate.Visible = false;
            lblNetworkTemplate.ForeColor = Color.RoyalBlue;
            pnlBottomNetworkTemplate.Visible = true;
            pnlNavigation.Visible = false;
            this.flpNetworkTemplate.BringToFront();
            pnlNetworkTemplateType.Visible = true;
            btnNewBiddingTempType.Visible = false;
            btnImportTemplate.Visible = false;
            btnDelTamplate.Visible = false;

            // The list is cleared at the start of every fetch, so an empty result also triggers a
            // fresh fetch of the first category on the next switch.
            if (flpNetworkTemplate.Controls.Count == 0)
            {
                lblProject_Click(null, null);
            }
        }

        /// <summary>
        /// Each category tab marks itself, unmarks the other two, and refetches the platform list
        /// with its own code: "A" here, "B" and "C" below.
        /// </summary>
        private void lblProject_Click(object sender, EventArgs e)
        {
            lblProject.ForeColor = Color.RoyalBlue;
            pnlProject.Visible = true;
            lblGoods.ForeColor = Color.Black;
            pnlGoods.Visible = false;
            lblService.ForeColor = Color.Black;
            pnlService.Visible = false;
            GetNetworkTemplate("A");
        }

        private void lblGoods_Click(object sender, EventArgs e)
        {
            lblProject.ForeColor = Color.Black;
            pnlProject.Visible = false;
            lblGoods.ForeColor = Color.RoyalBlue;
            pnlGoods.Visible = true;
            lblService.ForeColor = Color.Black;
            pnlService.Visible = false;
            GetNetworkTemplate("B");
        }

        private void lblService_Click(object sender, EventArgs e)
        {
            lblProject.ForeColor = Color.Black;
            pnlProject.Visible = false;
            lblGoods.ForeColor = Color.Black;
            pnlGoods.Visible = false;
            lblService.ForeColor = Color.RoyalBlue;
            pnlService.Visible = true;
            GetNetworkTemplate("C");
        }

        /// <summary>
        /// Shows the loading panel and clears the list, then fetches on a background thread that
        /// does not keep the process alive. The bulletin-type dictionary maps the current file type
        /// to "template_" plus its value; fileType stays empty if no key matches. Tiles are built
        /// back on the UI thread, with TemplatePath holding the download URL and Type the platform
        /// type that routes double-clicks to a download.
        /// </summary>
        private void GetNetworkTemplate(string professionalCode)
        {
            pnlLoading.Visible = true;
            pnlLoading.BringToFront();
            flpNetworkTemplate.Controls.Clear();
            new Thread(() =>
            {
                string fileType = string.Empty;
                string resultCode = string.Empty;
                string errorMsg = string.Empty;
                //将结果转换成已有结构集合，以便生成操作。
                List<TemplateInfo> fileListNet = new List<TemplateInfo>();
                foreach (KeyValuePair<string, string> dic in FrmMainControl.Manager.DicBulletinType)
                {
                    if (dic.Key == Consts.GeneralFileType)
                    {
                        fileType = "template_" + dic.Value;
                        break;
                    }
                }
                //拿文件类型+专业分类+
                List<GetTemplateLibraryListVo> netWorkTemplateList = FrmMainControl.Manager.GetTemplateLibraryList(
                    professionalCode, fileType, 1, 1000, out resultCode, ref errorMsg);
                this.Invoke(new MethodInvoker(() =>
                {
                    // A null result means the query failed; it is logged and the user is told. An
                    // empty list gets its own message after the panel is hidden.
                    if (netWorkTemplateList == null)
                    {
                        LogHelper.WriteLog("查询平台素材列表异常，" + errorMsg);
                        this.Invoke(new MethodInvoker(() =>
                        {
                            MessageBox.Show("查询平台模板文件异常");
                        }));
                    }
                    else
                    {
                        if (netWorkTemplateList.Count > 0)
                        {
                            foreach (var row in netWorkTemplateList)
                            {
                                fileListNet.Add(new TemplateInfo()
                                {
                                    Name = row.TemplateName,
                                    TemplatePath = row.TemplateDownUrl,
                                    Type = row.TemplateType
                                });
                            }
                            for (int i = 0; i < fileListNet.Count; i++)
                            {
                                CreateNetworkTemplateControl(fileListNet, i);
                            }

                        }
                    }
                    pnlLoading.Visible = false;
                    if(netWorkTemplateList != null && netWorkTemplateList.Count == 0)
                    {
                        MessageBox.Show("未查询到模板文件");
                    }
                }));
            })
            {
                IsBackground = true
            }.Start();
        }

        /// <summary>
        /// 为平台模板生成控件
        /// </summary>
        /// <param name="templateList"></param>
        /// <param name="i"></param>
        private void CreateNetworkTemplateControl(List<TemplateInfo> templateList, int i)
        {
            // Same image choice and handlers as the local tiles, except that selection goes to
            // ctrNetworkTempItem_Selected. A failure for one row is logged with its name and does
            // not stop the tiles that follow.
            TemplateInfo templateInfo = templateList[i];
            try
            {
                Bitmap backFirImage;
                Bitmap backImage;
                string controlToolTip = "未命名模板";
                if (templateInfo.Type == "dir" || templateInfo.Type == "netSort")
                {
                    backFirImage = Resources.folderPic2;
                    backImage = null;
                }
                else if (IsCurrentUsedTemplate(templateInfo))
                {
                    backImage = Resources.TemplateSelectedGray;
                    backFirImage = Resources.templatenew;
                }
                else
                {
                    backFirImage = Resources.templatenew;
                    backImage = null;
                }
                if (!controlToolTip.Equals(templateInfo.Name))
                {
                    controlToolTip = templateInfo.Name;
                }
                CtrlTemplateItem newCrlTemplate = new CtrlTemplateItem(backImage, backFirImage, templateInfo);
                newCrlTemplate.OpenTemp += ctrTempItem_OpenTemp;
                newCrlTemplate.LosesFocus += ctrTempItem_LosesFocus;
                newCrlTemplate.GetFocus += ctrTempItem_GetFocus;
                newCrlTemplate.Selected += new MouseEventHandler(ctrNetworkTempItem_Selected);
                newCrlTemplate.GetCurrentTempInfo += new MouseEventHandler(ctrTempItem_GetCurrentTempInfo);
                newCrlTemplate.TabIndex = i;
                toolTip1.SetToolTip(newCrlTemplate, controlToolTip);
                flpNetworkTemplate.Controls.Add(newCrlTemplate);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("生成{0}模板控件异常，",templateInfo.Name), ex);
            }

           
        }

        /// <summary>
        /// Records the selection and keeps only this tile highlighted within the platform list.
        /// Unlike the local handler, it never opens the context menu, so rename and delete are not
        /// offered here.
        /// </summary>
        private void ctrNetworkTempItem_Selected(object sender, MouseEventArgs e)
        {
            Control ctrl = sender as Control;
            currentTemplateInfo = (TemplateInfo)ctrl.Tag;
            foreach (Control c in flpNetworkTemplate.Controls)
            {
                c.BackgroundImage = null;
            }
            ctrl.BackgroundImage = Resources.TemplateSelectedGray;
        }
    }
}
