/*
 * Lets the user pick a bulletin template from one of two tabs and exposes the chosen file path in
 * bulletinTemplatePath when the dialog closes with OK. The local tab reads an XML index to find a
 * folder and lists the Word files in it. The network tab fetches a list on a worker thread and
 * builds its item controls on the UI thread through Invoke. Both tabs fill their flow panels with
 * item controls wired to shared focus, selection and open handlers, which track the chosen
 * TemplateInfo in currentTemplateInfo. Opening a local item sets the path at once; opening a
 * network item downloads a package, unpacks it and closes the dialog from the download-complete
 * handler.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.GeneralFileService.Model;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManage.UserControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.Zip;
using Comm.Library.FileTransfer;
using Application = WELRITEC.BaseLibrary.Application;

using WELRITEC.FrmMessageBox;
namespace WELRITEC.ProjectManage.UserControls
{
    public partial class FrmSelectBulletinTemplates : FrmTemplate
    {
        /// <summary>
        /// 是否是网络模板
        /// </summary>
        private bool _isNetWorkTemplate = false;

        /// <summary>
        /// Full path of the .ezb package being downloaded; the transfer exception handler deletes
        /// it on failure and DownFileOverOfBtDown deletes it after extraction.
        /// </summary>
        private string DownFileFullName = string.Empty;

        /// <summary>
        /// 多线程下载时，平台模板文件下载创建的目录文件
        /// </summary>
        private string TargetFilePath = string.Empty;

        /// <summary>
        /// Template last selected or opened; the highlight handlers compare it with each item's Tag
        /// by reference, so it must be the same TemplateInfo instance the item control holds.
        /// </summary>
        private TemplateInfo currentTemplateInfo = null;

        /// <summary>
        /// 所选择的公告模板 模板文件路径
        /// </summary>
        public string bulletinTemplatePath;

        /// <summary>
        /// 临时存储当前操作项目等信息 平台模板项下载数据中包含的相关信息
        /// </summary>
        private TemplateInfo NetDownRow = null;

        public FrmSelectBulletinTemplates()
        {
            this.InitializeComponent();
            // Makes the local tab active and loaded when the dialog first appears; the handler
            // does not use its arguments, so null is passed.
            this.lblLocal_Click(null, null);
        }

        /// <summary>
        /// 初始化制作公告模板列表
        /// </summary>
        private void InitializeLocalTemplatesDisplay()
        {
            // Any exception, such as the XML failing to deserialize or the resolved folder not
            // existing, is shown in a message box instead of reaching the click handler.
            try
            {
                TemplateItemList templateItemList = new TemplateItemList();
                string templateItemPath =Application.GetGeneralFileMakerTemplatePath() + "\\Templates\\TemplateItems.xml";
                // Without the index file nothing is loaded and flpLocalTemplates keeps its
                // previous controls, because only LoadTemplates clears it.
                if (File.Exists(templateItemPath))
                {
                    templateItemList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<TemplateItemList>(templateItemPath, "templateItemList");
                    string path = string.Empty;
                    if (!string.IsNullOrEmpty(Constants.GeneralFileType))
                    {
                        // The first entry whose FileType equals the current GeneralFileType wins;
                        // e.g. TenderProjectTypeStr "A" and FilePath "B" resolve to <maker
                        // template path>\Templates\A\B.
                        foreach (var templateItem in templateItemList.ItemList)
                        {
                            if (templateItem.FileType == Constants.GeneralFileType)
                            {
                                path = Application.GetGeneralFileMakerTemplatePath() + "\\Templates\\" + templateItem.TenderProjectTypeStr + Path.DirectorySeparatorChar + templateItem.FilePath;
                                break;
                            }
                        }
                    }
                    // An empty path means GeneralFileType was empty or no entry matched, and the
                    // displayed list is left unchanged.
                    if (!string.IsNullOrEmpty(path))
                    {
                        this.LoadTemplates(path);
                    }
                }
            }
            catch (Exception exp)
            {
                FrmMessage.Show("初始化加载公告模板异常，" + exp.Message);
            }
        }

        /// <summary>
        /// 加载文件模板列表
        /// </summary>
        /// <param name="templatesPath"></param>
        private void LoadTemplates(string templatesPath)
        {
            // Because the folder is read before Clear, an exception from GetTemplateList leaves
            // the existing controls in place.
            List<TemplateInfo> tempList = this.GetTemplateList(templatesPath);
            flpLocalTemplates.Controls.Clear();
            this.CreateTemplateControl(tempList);
        }

        /// <summary>
        /// 加载文件模板列表
        /// </summary>
        /// <param name="templateList"></param>
        private void CreateTemplateControl(List<TemplateInfo> templateList)
        {
            // Every item gets the same default thumbnail and no preview; the handlers are shared
            // with the network tab except Selected, which here clears highlights in
            // flpLocalTemplates only.
            foreach (TemplateInfo item in templateList)
            {
                Bitmap thumbnail = Properties.Resources.templatenew;
                Bitmap previewPic = null;
                CtrlTemplateItem ctrTempItem = new CtrlTemplateItem(previewPic, thumbnail, item);
                ctrTempItem.OpenTemp += new MouseEventHandler(this.ctrTempItem_OpenTemp);
                ctrTempItem.LosesFocus += new EventHandler(this.ctrTempItem_LosesFocus);
                ctrTempItem.GetFocus += new EventHandler(this.ctrTempItem_GetFocus);
                ctrTempItem.Selected += new MouseEventHandler(this.ctrTempItem_Selected);
                ctrTempItem.GetCurrentTempInfo += new MouseEventHandler(this.ctrTempItem_GetCurrentTempInfo);
                flpLocalTemplates.Controls.Add(ctrTempItem);
            }
        }

        /// <summary>
        /// 获取公告模板列表
        /// </summary>
        /// <param name="templatesPath"></param>
        /// <returns></returns>
        private List<TemplateInfo> GetTemplateList(string templatesPath)
        {
            List<TemplateInfo> tempList = new List<TemplateInfo>();

            //遍历指定路径,读取符合条件的模板文件
            string[] fileOrDirNames = System.IO.Directory.GetFileSystemEntries(templatesPath);
            // Only direct children are examined; subdirectories fail the File.Exists check and are
            // not searched.
            foreach (string item in fileOrDirNames)
            {
                if (System.IO.File.Exists(item))
                {
                    // The suffix test is case-sensitive, so "x.DOCX" is not listed, while
                    // GetTemplateFilePath compares lower-cased extensions.
                    if (item.EndsWith(".doc") || item.EndsWith(".docx"))
                    {
                        FileInfo fileInfo = new FileInfo(item);
                        if ((fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)        //如果是临时文件，不读取
                        {
                            continue;
                        }
                        TemplateInfo treeInfo = new TemplateInfo();
                        treeInfo.Name = Path.GetFileNameWithoutExtension(item);
                        // Type "file" does not start with "template_", which is how
                        // ctrTempItem_OpenTemp treats these entries as local.
                        treeInfo.Type = "file";
                        treeInfo.TemplatePath = item;
                        tempList.Add(treeInfo);
                    }
                }
            }
            return tempList;
        }

        /// <summary>
        /// 异步初始化加载网络模板
        /// </summary>
        private void GetNetTemplates()
        {
            // The spinner appears and old network items are cleared on the UI thread before the
            // worker starts.
            this.picLoading.Visible = true;
            this.flpNetTemplates.Controls.Clear();
            Thread thread = new Thread(new ThreadStart(() =>
            {
                string tenderProjectType = string.Empty;
                string total = string.Empty;
                string errorMsg = string.Empty;
                List<TemplateInfo> fileListNet = new List<TemplateInfo>();
                // Maps the current GeneralFileType to a platform type key "template_" + value; if
                // no key matches, an empty string is sent.
                foreach (KeyValuePair<string, string> item in FrmMainControl.Manager.DicBulletinType)
                {
                    if (item.Key == Constants.GeneralFileType)
                    {
                        tenderProjectType = "template_" + item.Value;
                        break;
                    }
                }
                // Runs on the worker so the UI stays responsive; it passes the literal arguments 1
                // and 100, and the code treats a null result as failure and shows errorMsg.
                List<GetTemplateLibraryListVo> netWorkTemplateList = FrmMainControl.Manager.GetTemplateLibraryList("", tenderProjectType, 1, 100, out total, ref errorMsg);
                // Invoke blocks the worker until this delegate has run on the UI thread, where all
                // the controls are created and changed.
                this.Invoke(new MethodInvoker(() =>
                { 
                    this.flpNetTemplates.Controls.Clear();
                    // A null list shows an error and an empty list shows lblNull; that label is
                    // hidden again only by lblLocal_Click.
                    if (null == netWorkTemplateList)
                    {
                        FrmMessage.Show("查询模板文件异常，" + errorMsg);
                    }
                    else
                    {
                        if (netWorkTemplateList.Count > 0)
                        {
                            TemplateInfo templateInfo;
                            foreach (GetTemplateLibraryListVo item in netWorkTemplateList)
                            {
                                templateInfo = new TemplateInfo();
                                templateInfo.Name = item.TemplateName;
                                templateInfo.TemplatePath = item.TemplateDownUrl;
                                // The platform's TemplateType becomes Type, and OpenTemp treats
                                // the item as a network template only when it starts with
                                // "template_".
                                templateInfo.Type = item.TemplateType;
                                fileListNet.Add(templateInfo);
                            }

                            // Items are added by index so each control's TabIndex matches its
                            // position in the list.
                            for (int i = 0; i < fileListNet.Count; i++)
                            {
                                this.CreateNetworkTemplateControl(fileListNet, i);
                            }
                        }
                    }
                    this.picLoading.Visible = false;
                    if (null != netWorkTemplateList && netWorkTemplateList.Count == 0)
                    {
                        lblNull.Visible = true;
                    }
                }));
                
            }));
            // As a background thread it does not keep the process alive if the application exits
            // before the list arrives.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 加载网文模板列表
        /// </summary>
        /// <param name="templateList"></param>
        private void CreateNetworkTemplateControl(List<TemplateInfo> templateList, int i)
        {
            // Each item is built in its own try, so a failing control is logged and skipped while
            // the rest still appear.
            TemplateInfo item = templateList[i];
            try
            {
                Bitmap thumbnail = Properties.Resources.templatenew;
                Bitmap previewPic = null;
                CtrlTemplateItem ctrTempItem = new CtrlTemplateItem(previewPic, thumbnail, item);
                ctrTempItem.OpenTemp += new MouseEventHandler(this.ctrTempItem_OpenTemp);
                ctrTempItem.LosesFocus += new EventHandler(this.ctrTempItem_LosesFocus);
                ctrTempItem.GetFocus += new EventHandler(this.ctrTempItem_GetFocus);
                // Network items use ctrNetworkTempItem_Selected, which clears highlights in
                // flpNetTemplates instead of the local panel.
                ctrTempItem.Selected += new MouseEventHandler(this.ctrNetworkTempItem_Selected);
                ctrTempItem.GetCurrentTempInfo += new MouseEventHandler(this.ctrTempItem_GetCurrentTempInfo);
                ctrTempItem.TabIndex = i;
                flpNetTemplates.Controls.Add(ctrTempItem);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(string.Format("生成{0}模板控件异常，", item.Name), exp);
            }
        }

        #region（条件组织下载文件路径）

        /// <summary>
        /// 公告类 网络模板文件下载
        /// </summary>
        /// <param name="item"></param>
        private void GetNetWorkTemplatePath(TemplateInfo item)
        {
            // TargetFilePath becomes BulletinMaking\<safe name>_yyyyMMdd_HHmmss under the resource
            // temp path and the package is saved beside it with an .ezb suffix; e.g. "Notice"
            // gives ...\Notice_<stamp>.ezb, later unpacked into ...\Notice_<stamp>\.
            string applicationResTempPath = Path.Combine(Application.GetApplicationResTempPath(), "BulletinMaking");
            TargetFilePath = applicationResTempPath + Path.DirectorySeparatorChar + string.Format("{0}_{1}", ToFileNamePart(item.Name), DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            string savePath = string.Format("{0}.{1}", TargetFilePath, "ezb");
            // saveDir is the BulletinMaking folder itself, so earlier downloads and extracted
            // templates in it are deleted before the new download starts.
            string saveDir = Path.GetDirectoryName(savePath);
            if (Directory.Exists(saveDir))
            {
                Directory.Delete(saveDir,true);
            }
            Directory.CreateDirectory(saveDir);

            try
            {
                NetDownRow = item;
                this.DownFileFullName = savePath;
                // The loading panel is shown at 10 percent before the worker starts, so progress
                // is visible while the downloader is set up.
                this.lblUploadMessage.Text = "开始准备下载文件，请稍等...";
                this.progressBarDownLoad.Value = 10;
                this.pnlLoading.Visible = true;
                this.pnlLoading.BringToFront();
                Thread thread = new Thread(new ThreadStart(() =>
                {
                    LogHelper.WriteLog(string.Format("下载文件失败，url:{0};savePath:{1}", item.TemplatePath, savePath));
                    // The logged-in account's access token is appended to the download URL along
                    // with accessType=00.
                    IDownloadFile fileDownload1 = this.GetDownloadTemplateFileInf(item.TemplatePath + "&accessType=00&accessToken=" + Constants.MembershipApp.LoginAccount.AccessToken, savePath);
                    // A null downloader means setup failed; the panel is hidden with a message and
                    // the dialog stays open.
                    if (fileDownload1 == null)
                    {
                        this.UpdateProgressBarInfo(false, 0, "下载文件失败...");
                        return;
                    }
                    // Removing each handler before adding it keeps exactly one subscription per
                    // event on this downloader.
                    fileDownload1.ProgressChanged -= new ProgressChangedEventHandler(this.fileDownload_FileProgress);
                    fileDownload1.FileTranOver -= new FileTranOver(this.fileDownload_FileTranOver);
                    fileDownload1.FileTransferException -= new FileTransferException(this.fileDownload_FileTransferException);
                    fileDownload1.OnTimeChanged -= new OnTimeChangedEventHandler(this.fileDownload_OnTimeChanged);
                    fileDownload1.ProgressChanged += new ProgressChangedEventHandler(this.fileDownload_FileProgress);
                    fileDownload1.FileTranOver += new FileTranOver(this.fileDownload_FileTranOver);
                    fileDownload1.FileTransferException += new FileTransferException(this.fileDownload_FileTransferException);
                    fileDownload1.OnTimeChanged += new OnTimeChangedEventHandler(this.fileDownload_OnTimeChanged);
                    // From here progress, completion and errors arrive through the handlers below;
                    // completion closes the dialog with OK.
                    fileDownload1.DownFile();
                }));
                thread.Start();
            }
            catch (Exception ex)
            {
                string a = ex.Message;
                // Only failures while starting the worker reach this catch; exceptions thrown
                // inside the worker's delegate do not.
                LogHelper.WriteLog(string.Format("异常错误：下载文件失败，详细信息:{0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// 将模板名称转换为可用作单个文件名的文本
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string ToFileNamePart(string name)
        {
            // Null or empty names give an empty part, so the folder name starts with the
            // underscore and timestamp.
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            // Each character found in Path.GetInvalidFileNameChars is replaced with '_' in place;
            // e.g. "A/B:C" becomes "A_B_C" on Windows.
            char[] chars = name.ToCharArray();
            char[] invalidChars = Path.GetInvalidFileNameChars();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(invalidChars, chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }

        public IDownloadFile GetDownloadTemplateFileInf(string downLoadUrl, string savePath)
        {
            IDownloadFile downFileBT = null;
            try
            {
                // Thread count and retry count come from the system configuration and are passed
                // to the factory with the save path and URL.
                int maxThreadDownFileCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
                int downFileExInfoCount = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
                downFileBT = FileTransferFactory.GetDownloadFileIntf(savePath, downLoadUrl, maxThreadDownFileCount, downFileExInfoCount);
                // An existing file at savePath is removed so the transfer starts from an empty
                // target.
                if (File.Exists(savePath))
                    File.Delete(savePath);
                return downFileBT;
            }
            catch (Exception ex)
            {
                // Any exception is logged and null returned, which GetNetWorkTemplatePath reports
                // as a failed download.
                LogHelper.WriteLog("下载文件失败,原因:", ex);
                return null;
            }
        }

        /// <summary>
        /// Runs when the transfer reports an error: it sets abort to stop the transfer, removes the
        /// partial package, hides the loading panel and shows a modal message on the UI thread.
        /// </summary>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                abort = true;
                if (!string.IsNullOrEmpty(this.DownFileFullName) && System.IO.File.Exists(this.DownFileFullName))
                {
                    System.IO.File.Delete(this.DownFileFullName);
                }
                this.UpdateProgressBarInfo(false, 0, "文件传输发生异常...");
                this.Invoke(new MethodInvoker(() => FrmMessage.ShowModal("文件传输发生异常:" + exception.Message)));
                // Pauses whichever thread raised the event for 500 ms before control returns to
                // the downloader.
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                // If this cleanup throws, the panel is hidden with a different message and the
                // error is logged; the dialog stays open.
                this.UpdateProgressBarInfo(false, 5, "下载文件发生异常事件时...");
                LogHelper.WriteLog("下载文件发生异常事件时,处理失败,原因:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Timing updates are received but not displayed.
        /// </summary>
        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }

        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // The percentage is truncated to int, e.g. 42.7 becomes 42; values outside 0 to 100
            // are handled by UpdateProgressBarInfo.
            this.UpdateProgressBarInfo(true, (int)progressPercentage, "正在下载文件...");
        }

        /// <summary>
        /// 设置释放进度条（+更新提示信息）
        /// </summary>
        /// <param name="isVisible">True:显示/False:隐藏</param>
        /// <param name="progbarValue">进度条刻度值（0-100）范围</param>
        /// <param name="Msg">提示信息</param>
        public void UpdateProgressBarInfo(bool isVisible, int progbarValue, string Msg)
        {
            // Callable from any thread because all work goes through Invoke; when isVisible is
            // false only the panel is hidden and progbarValue and Msg are ignored.
            try
            {
                this.Invoke(new MethodInvoker(() =>
               {
                   this.pnlLoading.Visible = isVisible;
                   if (this.pnlLoading.Visible)
                   {
                       // In-range values are applied as given, values above 100 show 99 and
                       // negative values leave the bar unchanged; e.g. 150 shows 99 and -5 keeps
                       // the previous value.
                       if (progbarValue >= 0 && progbarValue <= 100)
                           this.progressBarDownLoad.Value = progbarValue;
                       else if (progbarValue > 100)
                           this.progressBarDownLoad.Value = 99;

                       this.lblUploadMessage.Text = Msg;
                       // Refresh repaints the label at once, and BringToFront keeps the panel
                       // above the template lists.
                       this.lblUploadMessage.Refresh();
                       this.pnlLoading.BringToFront();
                   }
               }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("更新上传下载公告文件进度条信息异常，异常：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs when the download finishes; the work is marshalled to the UI thread because it
        /// changes controls and closes the dialog.
        /// </summary>
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    LogHelper.WriteLog("文件下载成功后,并开始进行相关处理【DateTime：" + System.DateTime.Now.ToString("yyyyMMdd HHmmss") + "】【fileName" + DownFileFullName + "】");
                    // The nested Invoke inside UpdateProgressBarInfo runs directly, since this
                    // code is already on the UI thread.
                    this.UpdateProgressBarInfo(true, 100, "下载文件完成...");
                    this.DownFileOverOfBtDown();
                }
                catch (Exception exp)
                {
                    LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:" + exp.Message, exp);
                    FrmMessage.Show("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
                }
                finally
                {
                    // The finally hides the panel and sets DialogResult OK even if extraction
                    // failed, so the dialog closes with whatever bulletinTemplatePath holds.
                    this.UpdateProgressBarInfo(false, 100, "下载文件完成...");
                    this.DialogResult = DialogResult.OK;
                }
            }));
        }

        /// <summary>
        /// 当文件下载完成后，进行后续处理
        /// </summary>
        public void DownFileOverOfBtDown()
        {
            string _sourceFile = this.DownFileFullName;
            // The destination ends with a separator, e.g. ...\Notice_<stamp>\, the folder named
            // like the ...\Notice_<stamp>.ezb package; a failed delete of the package is only
            // logged.
            string _deskDir = TargetFilePath + Path.DirectorySeparatorChar;
            this.TemplateZipToFile(_sourceFile, _deskDir);
            if (File.Exists(_sourceFile))
            {
                try
                {
                    File.Delete(_sourceFile);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("删除当前下载后的压缩包ezb文件,异常file:" + _sourceFile, ex);
                }
            }
        }

        /// <summary>
        ///  解压下载后的文件数据
        /// </summary>
        /// <param name="_sourceFile">源文件</param>
        /// <param name="_desDir">目标文件路径</param>
        public bool TemplateZipToFile(string _sourceFile, string _desDir)
        {
            // Returns false only when an argument is empty or the source file is missing;
            // exceptions during extraction are logged and the result stays true.
            bool _returnValue = true;
            try
            {
                if (string.IsNullOrEmpty(_sourceFile) || !File.Exists(_sourceFile) || string.IsNullOrEmpty(_desDir))
                {
                    _returnValue = false;
                    return _returnValue;
                }
                string _dirPath = string.Empty;
                // If _desDir names an existing file, its parent folder is used; otherwise _desDir
                // itself is the folder.
                if (File.Exists(_desDir))
                {
                    _dirPath = Path.GetDirectoryName(_desDir);
                }
                else
                {
                    _dirPath = _desDir;
                }
                // An existing target folder is deleted recursively in both branches, whatever it
                // contains, so extraction starts from an empty folder.
                if (Directory.Exists(_dirPath))
                {
                    string[] _fileList = Directory.GetFiles(_dirPath, "*.*", SearchOption.AllDirectories);
                    if (null != _fileList && _fileList.Length > 0)
                    {
                        Directory.Delete(_dirPath, true);
                    }
                    else
                    {
                        Directory.Delete(_dirPath, true);
                    }
                }
                if (!Directory.Exists(_dirPath))
                {
                    Directory.CreateDirectory(_dirPath);
                }
                UnZipFile unZipFile = new UnZipFile();
                // The package path and destination are passed together in one array, source first.
                unZipFile.UnZip(new string[] { _sourceFile, _desDir });

                DirectoryInfo dir = new DirectoryInfo(_desDir);
                // Only top-level files are scanned; if several Word files exist the last one
                // listed wins, and if none match bulletinTemplatePath keeps its previous value.
                FileInfo[] files = dir.GetFiles();
                foreach (FileInfo file in files)
                {
                    if (file.FullName.EndsWith(".doc") || file.FullName.EndsWith(".docx"))
                    {
                        this.TargetFilePath = file.FullName;
                        this.bulletinTemplatePath = file.FullName;
                    }
                }
            }
            catch (Exception exp)
            {
                string a = exp.Message;
                LogHelper.WriteLog("公告类文件，数据解压发生异常,原因:" + a, exp);
            }
            return _returnValue;
        }
        #endregion

        /// <summary>
        /// 公告模板被选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrNetworkTempItem_Selected(object sender, MouseEventArgs e)
        {
            // Highlights the clicked network item and clears the highlight on every other item in
            // flpNetTemplates; the item's Tag is expected to be its TemplateInfo.
            Control control = sender as Control;
            currentTemplateInfo = ((TemplateInfo)control.Tag);
            foreach (Control item in flpNetTemplates.Controls)
            {
                item.BackgroundImage = null;
            }
            control.BackgroundImage = Properties.Resources.TemplateSelectedGray;
        }

        private void ctrTempItem_OpenTemp(object sender, MouseEventArgs e)
        {
            try
            {
                Control control = sender as Control;
                TemplateInfo templateInfo = (TemplateInfo)control.Tag;
                currentTemplateInfo = templateInfo;

                // Only a left click opens a template; other buttons skip straight to finally,
                // which closes the dialog.
                if (e.Button == MouseButtons.Left)
                {
                    // A null Type throws here and is reported by the catch below.
                    if (templateInfo.Type.StartsWith("template_"))
                    {
                        // _isNetWorkTemplate is read in finally to keep the dialog open until the
                        // download completes.
                        _isNetWorkTemplate = true;
                        this.GetNetWorkTemplatePath(templateInfo);
                    }
                    else
                    {
                        _isNetWorkTemplate = false;
                        // For local items TemplatePath is a file found by GetTemplateList, which
                        // GetTemplateFilePath returns unchanged since it is not a directory.
                        this.bulletinTemplatePath = this.GetTemplateFilePath(templateInfo.TemplatePath);//获取模板文件
                    }
                }
            }
            catch (Exception exp)
            {
                FrmMessage.Show("打开公告模板异常，" + exp.Message);
            }
            finally
            {
                // Set in finally, so the dialog closes with OK after any OpenTemp event, including
                // a non-left button or a caught exception, except a network template, which closes
                // once its download completes.
                if (!(e.Button == MouseButtons.Left && _isNetWorkTemplate))
                    DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 获取本地模板文件路径
        /// </summary>
        /// <param name="templatePath"></param>
        /// <returns></returns>
        private string GetTemplateFilePath(string templatePath)
        {
            // For a directory, the last top-level file with a .doc, .docx, .dot or .dotx extension
            // (compared lower-cased) is returned, or an empty string if none; any other input is
            // returned unchanged.
            string templateFilePath = string.Empty;
            string dirPath = templatePath;
            if (Directory.Exists(dirPath))
            {
                string[] files = Directory.GetFiles(dirPath);
                foreach (string file in files)
                {
                    string fileExtension = Path.GetExtension(file).ToLower();
                    if (fileExtension == ".doc" || fileExtension == ".docx" || fileExtension == ".dot" || fileExtension == ".dotx")
                    {
                        templateFilePath = file;
                    }
                }
            }
            else
                templateFilePath = dirPath;        
            return templateFilePath;
        }

        private void ctrTempItem_GetCurrentTempInfo(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            // Restores the highlight when this item's TemplateInfo is the current selection,
            // compared by reference.
            if (currentTemplateInfo == control.Tag)
            {
                control.BackgroundImage = Properties.Resources.TemplateSelectedGray;
            }
        }

        private void ctrTempItem_Selected(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            currentTemplateInfo = ((TemplateInfo)control.Tag);
            // Clears highlights in flpLocalTemplates only, then highlights the sender and records
            // its TemplateInfo.
            foreach (Control item in flpLocalTemplates.Controls)
            {
                item.BackgroundImage = null;
            }
            control.BackgroundImage = Properties.Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// 得到模板项焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrTempItem_GetFocus(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // Focus always highlights; ctrTempItem_LosesFocus removes it again unless the item is
            // the current selection.
            control.BackgroundImage = Properties.Resources.TemplateSelectedGray;
        }

        /// <summary>
        /// 失去模板项焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrTempItem_LosesFocus(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // Reference comparison: only the selected item keeps its highlight after focus leaves.
            if (((TemplateInfo)control.Tag) != currentTemplateInfo)
            {
                control.BackgroundImage = null;
            }
            else
            {
                control.BackgroundImage = Properties.Resources.TemplateSelectedGray;
            }
        }

        private void lblNet_MouseEnter(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            // A null Tag marks the inactive tab; only it changes colour on hover, so the active
            // tab stays blue. Both labels share these handlers.
            if (lbl.Tag == null)
                lbl.ForeColor = Constants.Const_Color_Blue;
        }

        private void lblNet_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl.Tag == null)
                lbl.ForeColor = Constants.Const_ForeColor_General;
        }

        private void lblLocal_Click(object sender, EventArgs e)
        {
            try
            {
                this.lblLocal.ForeColor = Constants.Const_Color_Blue;
                this.lblNet.ForeColor = Constants.Const_ForeColor_General;
                // Tag "Y" marks this tab as active so the hover handlers leave its colour alone.
                lblLocal.Tag = "Y";
                lblNet.Tag = null;

                flpLocalTemplates.Visible = true;
                flpNetTemplates.Visible = false;

                // The local list is reloaded on every click, and lblNull is hidden in case the
                // network tab left it showing.
                this.InitializeLocalTemplatesDisplay();
                this.lblNull.Visible = false;
            }
            catch (Exception) { }
        }

        private void lblNet_Click(object sender, EventArgs e)
        {
            try
            {
                this.lblNet.ForeColor = Constants.Const_Color_Blue;
                this.lblLocal.ForeColor = Constants.Const_ForeColor_General;
                lblNet.Tag = "Y";
                lblLocal.Tag = null;

                flpNetTemplates.Visible = true;
                flpLocalTemplates.Visible = false;
                // Each click on the network tab starts a fresh fetch on a new thread.
                this.GetNetTemplates();
            }
            catch (Exception) { }
        }
    }
}
