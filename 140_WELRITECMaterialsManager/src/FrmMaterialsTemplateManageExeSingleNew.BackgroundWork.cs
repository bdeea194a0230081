using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManageExeSingleNew : Form
    {
        /// <summary>
        /// 调用Comm.Library.FileTransfer.FileUpLoad，进行电子标书上传程序
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="_fileType"></param>
        public void TemplateUploadBiddingFile(string fileName, string _fileType)
        {
            // Retry count, thread count and service URL come from the system configuration and are
            // passed to the transfer factory below.
            int fileTranRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxFileTranThreadCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            string fileTranServiceUrl = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // A new relation id is made for each call, formatted as 32 hex digits without hyphens.
            // It is kept in a field because fileUpload_FileTranOver sends this same id to the
            // confirm call, so starting a second upload before the first completes replaces the id
            // the first one will confirm with.
            fileRelationIdUpload = System.Guid.NewGuid().ToString("N");
            fileTemplateTypeUpload = _fileType;
            // Only the bare file name, without its directory, is kept for the confirm call in the
            // completion handler.
            cofirmFileName = System.IO.Path.GetFileName(fileName);

            // The query carries the user credentials, the file type and the relation id. tenderNo,
            // stageType, orgCode and tenderNoNumber are sent as empty values, and the extension is
            // fixed to ezb.
            fileTranServiceUrl +=
                string.Format("?userName={0}&accessToken={1}&password={2}&fileType={3}&fileRelationId={4}&tenderNo={5}&stageType={6}&orgCode={7}&tenderNoNumber={8}&fileExt=ezb", Common.Consts.UserName, Common.Consts.AccessToken, Common.Consts.Password, _fileType, fileRelationIdUpload, "", "", "", "");

            // Only the part before '?' is logged, so the query string with the user name, token
            // and password is not written to the log.
            Comm.Library.LogHelper.WriteLog("数据上传时URL：" + fileTranServiceUrl.Split('?')[0] + ";【dateTime:" + DateTime.Now.ToString("yyyyMMdd HHmmss") + "】");

            // The factory receives the local file, the full URL with query, the thread limit and
            // the retry count; the transfer does not start until UploadFile is called.
            Comm.Library.FileTransfer.IUploadFile fileUpload = Comm.Library.FileTransfer.FileTransferFactory.GetFileUploadIntf(fileName, fileTranServiceUrl, maxFileTranThreadCount, fileTranRetryTimes, "");

            // Each handler is removed before it is added, so it stays attached at most once to
            // this object even if the object already carried it. The progress and time handlers
            // are the ones named for download and are shared with that path.
            fileUpload.ProgressChanged -= new Comm.Library.FileTransfer.ProgressChangedEventHandler(fileDownload_FileProgress);
            fileUpload.FileTranOver -= new Comm.Library.FileTransfer.FileTranOver(fileUpload_FileTranOver);
            fileUpload.FileTransferException -= new Comm.Library.FileTransfer.FileTransferException(fileUpload_FileTransferException);
            fileUpload.OnTimeChanged -= new Comm.Library.FileTransfer.OnTimeChangedEventHandler(fileDownload_OnTimeChanged);

            fileUpload.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(fileDownload_FileProgress);
            fileUpload.FileTranOver += new Comm.Library.FileTransfer.FileTranOver(fileUpload_FileTranOver);
            fileUpload.FileTransferException += new Comm.Library.FileTransfer.FileTransferException(fileUpload_FileTransferException);
            fileUpload.OnTimeChanged += new Comm.Library.FileTransfer.OnTimeChangedEventHandler(fileDownload_OnTimeChanged);
            //启动上传
            fileUpload.UploadFile();
        }

        /// <summary>
        /// 上传过程中出现异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        void fileUpload_FileTransferException(object sender, System.Exception exception, ref bool abort)
        {

            // Any failure while marshalling to the UI thread lands in the catch below, which logs
            // it and still re-enables the buttons.
            try
            {
                // All control updates and the message box go into one delegate so they run on the
                // form's thread, whatever thread raises this event.
                System.Windows.Forms.MethodInvoker mi = new System.Windows.Forms.MethodInvoker(() =>
                {

                    // The progress bar goes back to its base value of 5 and the upload panel is
                    // hidden before the error is shown.
                    this.progressBarDownLoad.Value = 5;
                    this.panelUpload.Visible = false;

                    string errorTip = "上传范本文件错误！" + exception.Message;
                    WELRITEC.FrmMessageBox.FrmMessage.Show(errorTip);
                    Comm.Library.LogHelper.WriteLog("上传范本", exception);

                    // The temporary archive is deleted when the upload fails, so it is not left in
                    // TempRar; an empty path or a missing file is skipped.
                    if (!string.IsNullOrEmpty(rarUpFile) && System.IO.File.Exists(rarUpFile))
                    {
                        System.IO.File.Delete(rarUpFile);
                    }

                    UpdateProgressBarInfo(false, 5, "...");

                    Comm.Library.LogHelper.WriteLog(">>>当前进度：异常，上传范本文件错误" + exception.Message, exception);
                });

                // Invoke blocks until the delegate has run on the UI thread, so the abort flag
                // below is set only after the cleanup has finished.
                this.Invoke(mi);

                // The flag is passed by ref, so setting it hands the decision to stop the transfer
                // back to the code that raised the event.
                abort = true;
                SetBtnIsEnable(true);
            }
            catch (System.Exception ex)
            {
                // If Invoke itself throws, abort keeps the value the caller passed in.
                Comm.Library.LogHelper.WriteLog("文件上传失败，原因：" + ex.Message, ex);
                SetBtnIsEnable(true);
            }
        }



        /// <summary>
        /// 文件范本上传完成后，执行的操作
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="fileName">当前上传的文件</param>
        /// <param name="url">当前上传的服务器地址</param>
        /// <param name="responseData">当前服务器返回的相应数据</param>
        void fileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // BeginInvoke queues the delegate and returns at once, so this catch only sees errors
            // raised while queueing; errors inside the delegate are raised later on the UI thread.
            try
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // The temporary archive is removed before the server confirmation, so it is
                    // gone even if the confirmation below fails.
                    if (!string.IsNullOrEmpty(rarUpFile) && System.IO.File.Exists(rarUpFile))
                    {
                        //上传成功后存储的临时文件删除
                        System.IO.File.Delete(rarUpFile);
                    }

                    Comm.Library.LogHelper.WriteLog("范本模板上传成功：;【dateTime:" + DateTime.Now.ToString("yyyyMMdd HHmmss") + "】");

                    string errorMsg = string.Empty;
                    // The confirm call uses the file type, bare file name and relation id saved by
                    // TemplateUploadBiddingFile. If another upload has started since then, these
                    // are that upload's values.
                    bool confirmNetResult = Controllers.MaterialsTemplateController.Manager.ConfirmTmplateLibraryResultComplete(fileTemplateTypeUpload, cofirmFileName, fileRelationIdUpload, out errorMsg);

                    // Only a confirmed upload goes on to change local state. On failure, the
                    // server's error text is logged and the method returns before the local XML or
                    // list status is touched.
                    if (confirmNetResult)
                    {
                        Comm.Library.LogHelper.WriteLog(">>>当前进度：上传完成事件，确认范本上传完成接口调用成功");
                    }
                    else
                    {
                        string errMsgLocal = ">>>当前进度：上传完成事件，确认范本上传完成接口调用失败";
                        Comm.Library.LogHelper.WriteLog(errMsgLocal + errorMsg);
                        UpdateProgressBarInfo(false, 5, errMsgLocal);
                        WELRITEC.FrmMessageBox.FrmMessage.Show(errMsgLocal);
                        return;
                    }




                    // The progress bar moves to 90 while the local status is updated.
                    UpdateProgressBarInfo(true, 90, "更新本地范本信息状态...");

                    // When no row is held, the local updates are skipped and only the grid refresh
                    // and success message run.
                    if (this.UpDownRow != null)
                    {
                        // The row's TemplateName is passed as the second lookup argument of
                        // getCurrentTC to find its category.
                        string tempCode = UpDownRow.TemplateName.ToString();
                        MaterialsManager.Models.TemplateCategory dt = getCurrentTC("", tempCode, "");

                        // The local info XML is marked as uploaded first; if that fails, the
                        // method stops before the list status is changed, so the two never
                        // disagree in the other direction.
                        if (!UpdateInfoXmlIsHaveUploadStatus(dt, UpDownRow, "true"))
                        {
                            string errMsg = ("范本模板上传成功，更新本地范本信息xml时异常");
                            Comm.Library.LogHelper.WriteLog(errMsg);
                            UpdateProgressBarInfo(false, 5, errMsg);
                            WELRITEC.FrmMessageBox.FrmMessage.Show(errMsg);
                            return;
                        }

                        // The item's list status is set to "2", the value backgroundWorker1_DoWork
                        // tests to skip items on a later upload run.
                        if (!Controllers.MaterialsTemplateController.Manager.UpdateMaterialItemListStatusByUploadOrDown(dt, UpDownRow.id, "2", true))
                        {
                            string errMsg = ("范本模板上传成功，更新本地范本信息列表时异常");
                            Comm.Library.LogHelper.WriteLog(errMsg);
                            UpdateProgressBarInfo(false, 5, errMsg);
                            WELRITEC.FrmMessageBox.FrmMessage.Show(errMsg);
                            return;
                        }
                    }

                    string msg = "范本模板上传成功";

                    // The grid query is re-run with the page the user is on, so the view stays on
                    // that page after the upload.
                    int currentPageNumber = this.ctrlPage1.CurrentPageNumber;
                    BtQueryClickMessageShow(true, 1, currentPageNumber, 90);

                    Comm.Library.LogHelper.WriteLog(">>>当前进度：范本模板上传成功");

                    WELRITEC.FrmMessageBox.FrmMessage.Show(("上传成功"));


                    // The buttons are re-enabled after the grid refresh and the success message.
                    SetBtnIsEnable(true);
                }));
            }
            catch (System.Exception ex)
            {
                // This catch only covers the queueing step above, so its message text reflects
                // that context rather than anything done inside the delegate.
                Comm.Library.LogHelper.WriteLog("范本模板上传成功，UI界面刷新异常，异常:" + ex.Message, ex);
                UpdateProgressBarInfo(false, 5, "范本文件上传成功，原始数据删除异常");
                SetBtnIsEnable(true);
            }
        }

        /// <summary>
        /// Paints a dotted border on whichever panel raises the event, using the panel's own size.
        /// </summary>
        private void pnlTig_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Panel pl = (Panel)sender;
                // The pen uses the system ControlDark color with a dot pattern.
                Pen p = new Pen(SystemColors.ControlDark);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawLine(p, 0, 0, 0, pl.Height);//左线
                e.Graphics.DrawLine(p, 0, 0, pl.Width, 0);//上线
                // The bottom and right lines use Height - 1 and Width - 1, because a coordinate
                // equal to Width or Height falls one pixel outside the panel's drawable area.
                e.Graphics.DrawLine(p, pl.Width - 1, pl.Height - 1, 0, pl.Height - 1);//下线
                e.Graphics.DrawLine(p, pl.Width - 1, pl.Height - 1, pl.Width - 1, 0);//右线
            }
            catch (System.Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(" 给提示添加虚线边框时异常，异常：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Marking every key press as handled discards typed characters, so the industry combo's
        /// text changes only through list selection.
        /// </summary>
        private void cmbIndustryType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// 定时刷新token值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick starts a new background thread, so the network call never blocks the UI
            // thread that runs the timer.
            try
            {
                string lInfo = string.Empty;
                // lInfo is captured by the lambda; the out argument writes into that captured
                // variable on the worker thread.
                Thread th = new Thread(new ThreadStart(() =>
                {
                    // Only a successful refresh is logged; a false result is ignored and the next
                    // tick tries again.
                    bool rs = Controllers.MaterialsTemplateController.Manager.RefreshAccessToken(out lInfo);
                    if (rs)
                    {
                        Comm.Library.LogHelper.WriteLog("定时刷新token值" + lInfo);
                    }
                }));
                // Background threads do not keep the process alive, so a refresh in flight does
                // not delay application exit.
                th.IsBackground = true;
                th.Start();
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("定时刷新token异常,异常：" + ex.Message, ex);
            }
        }

        private void labelControl3_Click(object sender, EventArgs e)
        {
            // The field is cleared before the lookup, so a null result cannot leave an earlier row
            // in place for the worker.
            UpDownRow = null;
            UpDownRow = GetCurrentSelectedRow();
            if (UpDownRow == null)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show("未获取上传对应的当前选中行");
                return;
            }
            else
            {
                string UploadDilogMsg = "是否上传 " + UpDownRow.TemplateName + " ?";
                // Anything other than OK cancels before any worker is created.
                if (FrmMessage.Show(UploadDilogMsg, "提示", WELRITEC.BaseLibrary.FrmMessageType.OKCancel) != DialogResult.OK)
                {
                    return;
                }

                // A new worker is created for each click. RunWorkerAsync runs
                // backgroundWorker1_DoWork on a thread-pool thread while the UI stays responsive.
                System.ComponentModel.BackgroundWorker bgThread = new System.ComponentModel.BackgroundWorker();
                bgThread.WorkerReportsProgress = true;
                bgThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
                bgThread.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);
                bgThread.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Packs and uploads every not-yet-uploaded item of the selected row's category, one after
        /// another, through the external SingleFileUpload.exe. For each item it builds an archive
        /// under TempRar, generating a PDF first. Folder items have their files copied into a
        /// staging folder; document items are zipped together with a freshly built info XML. A
        /// missing source file or a PDF failure ends the whole run, while an archive that fails to
        /// appear only skips to the next item.
        /// </summary>
        public void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Console.ReadLine();

            // The category comes from the row's TemplateName, the same lookup the completion
            // handler uses.
            if (this.UpDownRow != null)
            {
                string tempCode = UpDownRow.TemplateName.ToString();

                WELRITEC.MaterialsManager.Models.TemplateCategory dt = getCurrentTC("", tempCode, "");

                List<WELRITEC.MaterialsManager.Models.TemplateCategory> templateCategoryList = new List<MaterialsManager.Models.TemplateCategory>();
                templateCategoryList.Add(dt);
                // All items of that category are loaded, not just the selected row, so one click
                // can upload several templates.
                List<MaterialsManager.Models.TemplateCategoryItem> templateCategoryItemAllList = Controllers.MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCategoryList);
                // An empty or null item list shows a message and ends without touching the
                // progress bar.
                if (templateCategoryItemAllList == null || templateCategoryItemAllList.Count <= 0)
                {
                    WELRITEC.FrmMessageBox.FrmMessage.Show("获取最新配置文件信息为空");
                    return;
                }
                else
                {
                    WELRITEC.MaterialsManager.Models.TemplateCategoryItem rowOne = null;

                    for (int i = 0; i < templateCategoryItemAllList.Count; i++)
                    {
                        try
                        {
                            rowOne = templateCategoryItemAllList[i];
                            // Items whose status contains "2" are skipped; the upload completion
                            // handler writes that value after a confirmed upload. The check is
                            // Contains, so any status text holding the digit 2 is skipped.
                            if (!string.IsNullOrEmpty(rowOne.status) && rowOne.status.ToLower().Contains("2"))
                            {
                                continue;
                            }

                            // The shared UpDownRow field is moved to the current item. The upload
                            // arguments below read it, and after the loop it holds the last item
                            // processed.
                            UpDownRow = rowOne as WELRITEC.MaterialsManager.Models.TemplateCategoryItem;

                            string intStanceDir = Controllers.MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(dt);

                            string rowTableId = rowOne.id.ToString();     //为了创建唯一的文件夹存储每一行中的每一个范本文件
                            // The archive path is the item id plus a yyyyMMdd_HHmmss stamp, e.g.
                            // id 17 gives <instance dir>\TempRar\17_<stamp>.ezb. dirName below is
                            // the shared TempRar folder, so uniqueness comes from the file name,
                            // not from the folder.
                            string rowBidTemplateDir = string.Format("{0}\\TempRar\\{1}_{2}.ezb", intStanceDir, rowTableId, DateTime.Now.ToString("yyyyMMdd_HHmmss"));//为了创建唯一的文件夹存储每一行中的每一个范本文件

                            string dirName = Path.GetDirectoryName(rowBidTemplateDir);

                            // The whole TempRar folder is deleted and recreated for each item, so
                            // each item starts from an empty folder and archives left from earlier
                            // items are removed too.
                            if (Directory.Exists(dirName))
                            {
                                Directory.Delete(dirName, true);
                            }

                            if (!Directory.Exists(dirName))
                            {
                                Directory.CreateDirectory(dirName);
                            }

                            bool IsHaveUpload = false;
                            // A row counts as previously uploaded when its isHaveUpload text
                            // contains "true", compared case-insensitively. This flag decides
                            // whether the version is bumped below.
                            if (!string.IsNullOrEmpty(UpDownRow.isHaveUpload) && UpDownRow.isHaveUpload.ToLower().Contains("true"))
                            {
                                IsHaveUpload = true;
                            }

                            //创建缓存文件夹，并进行文件拷贝，并生成对应目录下的PDF文件，后将创建的临时文件夹压缩完成后拷贝到模板管理的目录下
                            string rowTempalteUploadCachedir = string.Format("{0}\\{1}", intStanceDir, rowOne.filePath);

                            string pdfFileFullName = string.Empty;//对应生成的PDF文件所在目录
                            string versionInfoXmlFullName = string.Empty;//对应范本版本文件所在目录


                            // The PDF flag handed to CheckOrCreatePDFFile is the inverse of the
                            // "upload PDF" checkbox.
                            bool createPdfIsOk = ((!ckbUploadPDF.Checked));

                            // On success this returns the PDF path and the version-info XML path
                            // through out parameters; on failure the XML path is logged with the
                            // message.
                            bool checkPdfFileIsExistsOrCreate =
                                Controllers.MaterialsTemplateController.Manager.CheckOrCreatePDFFile(dt.code,
                                                                                   rowTempalteUploadCachedir,
                                                                                   createPdfIsOk,
                                                                                   out pdfFileFullName,
                                                                                   out versionInfoXmlFullName);
                            // This return leaves the whole method, so items after this one are not
                            // uploaded either.
                            if (!checkPdfFileIsExistsOrCreate)
                            {
                                string promptMsgInfo = "上传时生成对应PDF文件失败";
                                WELRITEC.FrmMessageBox.FrmMessage.Show(promptMsgInfo);
                                Comm.Library.LogHelper.WriteLog(promptMsgInfo + versionInfoXmlFullName);
                                return;
                            }




                            // The folder branch needs both a FileType containing "folder" and an
                            // existing source directory. Otherwise the document branch or the
                            // not-found branch is chosen.
                            if (dt.FileType.ToLower().Contains("folder") && Directory.Exists(rowTempalteUploadCachedir))
                            {
                                // The staging folder is TempRar\Temp; it collects the copied files
                                // and the PDF before zipping.
                                string tempFolder = dirName + System.IO.Path.DirectorySeparatorChar + "Temp";//创建一个中间文件夹用于存储合并后的临时数据，包括：临时选择文件和PDF文件

                                try
                                {
                                    string infoFileName = string.Empty;//范本文件版本信息路径，用于做隐藏

                                    //文件夹上传操作,拷贝开标文件夹中的File目录下的内容
                                    string[] filesList = Directory.GetFiles(rowTempalteUploadCachedir, "*.*", SearchOption.AllDirectories);
                                    // An empty source folder copies nothing, so tempFolder is
                                    // never created and the else branch below reports the failure.
                                    if (filesList != null && filesList.Length > 0)
                                    {
                                        for (int j = 0; j < filesList.Length; j++)
                                        {
                                            string filepath = filesList[j];
                                            string fileName = Path.GetFileName(filepath);
                                            // Entries whose names contain "~$" are not copied into
                                            // the package.
                                            if (string.IsNullOrEmpty(fileName) || fileName.Contains("~$"))
                                            {
                                                continue;
                                            }
                                            // Replacing the source root with tempFolder keeps the
                                            // relative layout, e.g. <source>\a\b.doc becomes
                                            // <tempFolder>\a\b.doc. Subfolders are created just
                                            // before the copy.
                                            string destNewFilePath = filepath.Replace(rowTempalteUploadCachedir, tempFolder);

                                            string dirPath = Path.GetDirectoryName(destNewFilePath);
                                            if (!Directory.Exists(dirPath))
                                            {
                                                Directory.CreateDirectory(dirPath);
                                            }
                                            //复制文件
                                            File.Copy(filepath, destNewFilePath, true); //多了一个target就是指更新文件

                                            if (IsHaveUpload)
                                            {
                                                #region 获取当前范本文件路径
                                                // For a previously uploaded item, the copied
                                                // SingleFileBaseInfo.xml is remembered so its
                                                // version can be raised. If several paths match, the
                                                // last one wins.
                                                if (destNewFilePath.Contains("SingleFileBaseInfo.xml"))
                                                {
                                                    infoFileName = destNewFilePath;
                                                }
                                                #endregion
                                            }
                                        }
                                        // The version is raised in the staged copy, not in the
                                        // source folder, and only when that copy exists.
                                        if (IsHaveUpload && !string.IsNullOrEmpty(infoFileName) && File.Exists(infoFileName))
                                        {
                                            Controllers.MaterialsTemplateController.Manager.UpdateUploadTemplateInfoXmlVersion(infoFileName);
                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    // A copy error is logged and processing continues, so whatever
                                    // was staged before the error is still zipped.
                                    Comm.Library.LogHelper.WriteLog("导出时，创建缓存文件夹异常：" + ex.Message, ex);
                                }

                                // Without a staging folder there is nothing to pack; the progress
                                // bar is reset and the run ends for all remaining items.
                                if (Directory.Exists(tempFolder))
                                {
                                    // The zip is first written next to the target with a .rar
                                    // extension, e.g. 17_<stamp>.ezb becomes 17_<stamp>.rar.
                                    string tempZip = System.IO.Path.ChangeExtension(rowBidTemplateDir, "rar");
                                    // The PDF goes to the root of the staging folder under its own
                                    // file name, if it exists.
                                    string destPdfFileName = System.IO.Path.Combine(tempFolder, System.IO.Path.GetFileName(pdfFileFullName));
                                    if (System.IO.File.Exists(pdfFileFullName))
                                    {
                                        System.IO.File.Copy(pdfFileFullName, destPdfFileName, true);
                                    }
                                    Comm.Library.Zip.ZipFile.ZipFileDirectory(tempFolder, tempZip);

                                    // The staging folder is removed only after the zip exists. The
                                    // zip is then copied to the .ezb name and deleted, so only the
                                    // .ezb archive remains.
                                    if (System.IO.File.Exists(tempZip))
                                    {
                                        Directory.Delete(tempFolder, true);
                                        System.IO.File.Copy(tempZip, rowBidTemplateDir, true);
                                        System.IO.File.Delete(tempZip);
                                    }
                                }
                                else
                                {
                                    this.UpdateProgressBarInfo(false, 5, "获取范本文件失败...");
                                    WELRITEC.FrmMessageBox.FrmMessage.Show(("获取范本文件失败"));
                                    return;
                                }
                            }
                            else if (dt.FileType.ToLower().Contains("doc") && System.IO.File.Exists(rowTempalteUploadCachedir))
                            {
                                //需要生成配置文件
                                //获取当前文件的配置文件：

                                WELRITEC.MaterialsManager.AddFormBaseinfo fb = new MaterialsManager.AddFormBaseinfo();
                                // The info object is filled from the grid item so
                                // CreateNewTemplateInfoXml can write an info XML that travels with
                                // the document.
                                fb.guidID = rowOne.id;
                                fb.fileName = rowOne.name;
                                fb.FilePath = rowOne.filePath;
                                fb.templateType = rowOne.TemplateName;
                                fb.templateTypeCode = rowOne.TemplateCode;
                                fb.industryType = rowOne.industryName;
                                fb.industryTypeCode = rowOne.industryCode;
                                fb.professionalType.id = rowOne.professionalCode;
                                fb.professionalType.purcatacategory_name = rowOne.professionalName;
                                // A never-uploaded item keeps its versionID; a previously uploaded
                                // one gets GetUploadVersion's result, trimmed.
                                fb.version = (!IsHaveUpload) ? (rowOne.versionID) : (Controllers.MaterialsTemplateController.Manager.GetUploadVersion(rowOne.versionID).Trim());
                                fb.desc = rowOne.introduction;
                                fb.status = rowOne.status;
                                fb.biddingDocStruVisble = rowOne.isBiddingDocStruVisble;

                                string newcreateXml = Controllers.MaterialsTemplateController.Manager.CreateNewTemplateInfoXml(fb);

                                List<string> listRarFiles = new List<string>();
                                listRarFiles.Add(rowTempalteUploadCachedir);
                                // The archive always holds the document; the info XML is added
                                // only if it was written. If it was not, the user is asked whether
                                // to continue without it.
                                if (System.IO.File.Exists(newcreateXml))
                                {
                                    listRarFiles.Add(newcreateXml);
                                }
                                else
                                {
                                    //开始执行导出功能哦按成的前端重新压缩打包，压缩成功则执行导出功能，若压缩失败则提示用户导出失败功能

                                    this.UpdateProgressBarInfo(false, 15, "开始压缩上传范本文件...");

                                    string tp = "范本文件导出时，创建对应的信息文件失败，是否继续导出？";

                                    // Cancelling here ends the whole run, not just this item.
                                    if (WELRITEC.FrmMessageBox.FrmMessage.Show(tp, "提示", WELRITEC.BaseLibrary.FrmMessageType.OKCancel) != DialogResult.OK)
                                    {
                                        return;
                                    }

                                    this.UpdateProgressBarInfo(true, 16, "开始压缩上传范本文件...");
                                }
                                Comm.Library.Zip.ZipFile tfe = new Comm.Library.Zip.ZipFile();
                                // As in the folder branch, the zip is written as .rar, copied to
                                // the .ezb path and then deleted.
                                string zipTempRarFileName = System.IO.Path.ChangeExtension(rowBidTemplateDir, "rar");

                                // The PDF is added last and only if it exists, so a missing PDF
                                // does not stop the zip.
                                if (System.IO.File.Exists(pdfFileFullName))
                                    listRarFiles.Add(pdfFileFullName);

                                tfe.ZipFiles(listRarFiles, zipTempRarFileName);

                                if (System.IO.File.Exists(zipTempRarFileName))
                                {
                                    System.IO.File.Copy(zipTempRarFileName, rowBidTemplateDir, true);
                                    System.IO.File.Delete(zipTempRarFileName);
                                }

                            }
                            else
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.Show(("未找到对应的范本文件"));
                                return;
                            }


                            // rarUpFile is reset before the check, so the failure handlers never
                            // delete an archive from an earlier item. It is set only when the .ezb
                            // archive exists.
                            rarUpFile = string.Empty;

                            if (File.Exists(rowBidTemplateDir))
                            {
                                rarUpFile = rowBidTemplateDir;
                            }
                            else
                            {
                                // A missing archive shows a message and moves on to the next item,
                                // unlike the earlier failures, which end the run.
                                WELRITEC.FrmMessageBox.FrmMessage.Show(("范本文件压缩失败"));
                                continue;
                            }


                            rowBidTemplateDir = rarUpFile;
                            if (File.Exists(rowBidTemplateDir))
                            {
                                // Progress is i * 95 / count, shifted up by 5 when it lies between
                                // 1 and 94. With 4 items: i = 0 gives 0, i = 1 gives 23 + 5 = 28,
                                // i = 2 gives 47 + 5 = 52, and i = 3 gives 71 + 5 = 76.
                                int upacheHPtemp = (int)((double)i * (double)95 /
                                            (double)templateCategoryItemAllList.Count);
                                if (upacheHPtemp > 0 && upacheHPtemp < 95)
                                {
                                    upacheHPtemp = upacheHPtemp + 5;
                                }
                                else if (upacheHPtemp > 95)
                                {
                                    upacheHPtemp = 96;
                                }
                                else if (upacheHPtemp < 0)
                                {
                                    upacheHPtemp = 5;
                                }
                                this.UpdateProgressBarInfo(true, upacheHPtemp, string.Format("{0}正在上传...", rowOne.name));

                                // The file type sent to the uploader is "template_" plus the
                                // category id.
                                string tempType = string.Format("template_{0}", dt.id);
                                Comm.Library.LogHelper.WriteLog("范本上传开始：" + rowOne.name);
                                // The arguments use a query-string layout: credentials, the
                                // archive path as fileName, the type, the template file service
                                // URL, and the current row's id and TemplateName.
                                string upArgs = string.Format("userName={0}&accessToken={1}&fileName={2}&fileType={3}&url={4}&UpDownRowID={5}&UpDownRowTemplateName={6}&password={7}",
                                         MaterialsManager.Common.Consts.UserName, MaterialsManager.Common.Consts.AccessToken, rarUpFile, tempType, BaseLibrary.SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl(), UpDownRow.id, UpDownRow.TemplateName, Common.Consts.Password);
                                try
                                {
                                    string appSubPath = MaterialsManager.Common.Consts.TemplateManage_welritecScglUploadpath;
                                    string exeFilePath = Path.Combine(appSubPath, "SingleFileUpload.exe");
                                    // WaitForExit makes the uploads run one at a time, so the next
                                    // item's clearing of TempRar does not start while the uploader
                                    // is still reading the archive.
                                    Process process = new Process();
                                    ProcessStartInfo startInfo = new ProcessStartInfo(exeFilePath, upArgs);
                                    process.StartInfo = startInfo;
                                    process.StartInfo.UseShellExecute = false;
                                    process.Start();
                                    process.WaitForExit();
                                    Comm.Library.LogHelper.WriteLog("范本上传结束：" + rowOne.name);
                                    this.UpdateProgressBarInfo(true, upacheHPtemp, string.Format("{0}上传成功...", rowOne.name));
                                }
                                catch (Exception ex)
                                {
                                    // A launch error updates the progress text and shows a message
                                    // box, then the loop continues with the next item.
                                    this.UpdateProgressBarInfo(true, upacheHPtemp, string.Format("{0}上传失败...", rowOne.name));

                                    System.Windows.Forms.MessageBox.Show("启动应用程序时出错！原因：" + ex.Message);
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Any other error for this item is logged, and the loop goes on to the
                            // next item.
                            Comm.Library.LogHelper.WriteLog("范本上传失败" + ex.Message, ex);
                        }
                    }
                    // After the loop, the progress bar returns to its base value of 5 with a
                    // completion message.
                    this.UpdateProgressBarInfo(false, 5, "上传完成...");
                }
            }
        }

        public void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        private void PnlHeader_MouseDown_1(object sender, MouseEventArgs e)
        {
            // Mouse capture is released before the message is sent to this form's own handle.
            ReleaseCapture();

            SendMessage(Handle, 274, 61458, 0);
        }


        private void labelControl4_Click(object sender, EventArgs e)
        {
            // The field is cleared before the lookup, so a null result cannot leave an earlier row
            // in place for the download worker.
            downLoadRow = null;
            downLoadRow = GetNetCurrentSelectedRow();
            if (downLoadRow == null)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show("未获取下载对应的当前选中行");
                return;
            }
            else
            {
                // The confirmation names the selected row's template, but the worker downloads
                // every matching template of the same category.
                string UploadDilogMsg = "是否下载 " + downLoadRow.templateName + " 同类型的素材?";
                if (FrmMessage.Show(UploadDilogMsg, "提示", WELRITEC.BaseLibrary.FrmMessageType.OKCancel) != DialogResult.OK)
                {
                    return;
                }

                System.ComponentModel.BackgroundWorker bgThread = new System.ComponentModel.BackgroundWorker();
                bgThread.WorkerReportsProgress = true;
                bgThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
                // The same empty ProgressChanged handler is attached; the work runs in
                // backgroundWorker1_DoWorkDown on a thread-pool thread.
                bgThread.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWorkDown);
                bgThread.RunWorkerAsync();
            }
        }


        /// <summary>
        /// 下载网络版模板文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void backgroundWorker1_DoWorkDown(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Console.ReadLine();

            if (this.downLoadRow != null)
            {
                // Here the category is found by the row's templateType passed as the first
                // getCurrentTC argument, unlike the upload path, which passes a name as the
                // second.
                string tempCode = downLoadRow.templateType.ToString();

                WELRITEC.MaterialsManager.Models.TemplateCategory dt = getCurrentTC(tempCode, "", "");

                string errorMsg = string.Empty;
                string queryMsg = string.Empty;

                // A null category ends the download silently, with no message and no progress
                // change.
                if (dt != null)
                {
                    string tempType = string.Format("template_{0}", dt.id);

                    // One request for page 1 with a page size of 1000; templates beyond the first
                    // 1000 are not fetched.
                    int qPageSize = 1000;
                    int qPageNo = 1;

                    string templateName = string.Empty;
                    // The search box's placeholder text is treated as empty, so it is not sent as
                    // a name filter.
                    if (!string.IsNullOrEmpty(this.txtQueryName.Text) && !this.txtQueryName.Text.Trim().Equals("请输入文件名称"))
                    {
                        templateName = this.txtQueryName.Text.Trim();
                    }

                    string templateTableType = "";
                    // The table-type filter applies only while its panel is visible. Text
                    // containing 工程 maps to A, 货物 to B, 服务 to C, and anything else to an empty
                    // filter.
                    if (this.pnlBorder_tableType.Visible)
                    {
                        if (!string.IsNullOrEmpty(this.cmbIndustryType.Text))
                        {
                            string tempValue = this.cmbIndustryType.Text.Trim();
                            if (tempValue.Contains("工程"))
                                templateTableType = "A";
                            else if (tempValue.Contains("货物"))
                                templateTableType = "B";
                            else if (tempValue.Contains("服务"))
                                templateTableType = "C";
                            else
                                templateTableType = "";
                        }
                        else
                        {
                            templateTableType = "";
                        }
                    }
                    else
                    {
                        templateTableType = "";
                    }


                    List<WELRITEC.MaterialsManagerService.TemplateInfo> tListTemplate = Controllers.MaterialsTemplateController.Manager.GetNetGridData("", tempType, templateName, templateTableType, qPageNo, qPageSize, out errorMsg, ref queryMsg);

                    // A null or empty result ends without the final progress update.
                    if (tListTemplate != null && tListTemplate.Count > 0)
                    {

                        List<WELRITEC.MaterialsManager.Models.TemplateCategory> templateCategoryList = new List<MaterialsManager.Models.TemplateCategory>() { dt };

                        List<MaterialsManager.Models.TemplateCategoryItem> templateCategoryItemAllList = Controllers.MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCategoryList);


                        string intStanceDir = Controllers.MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(dt);

                        string downTempDir = intStanceDir + System.IO.Path.DirectorySeparatorChar;


                        for (int i = 0; i < tListTemplate.Count; i++)
                        {
                            string templateFileUrl = string.Empty;

                            string templateAuditSate = tListTemplate[i].auditState;

                            // Templates with a non-empty audit state other than "01" are logged
                            // and skipped; an empty audit state is allowed through.
                            if (!string.IsNullOrEmpty(templateAuditSate) && !templateAuditSate.Equals("01"))
                            {
                                Comm.Library.LogHelper.WriteLog(tListTemplate[i].templateName + "非审核通过状态，不能进行下载");
                                continue;
                            }

                            // Templates without a download URL are logged and skipped.
                            templateFileUrl = tListTemplate[i].templateDownUrl.Trim();

                            if (string.IsNullOrEmpty(templateFileUrl))
                            {
                                Comm.Library.LogHelper.WriteLog(tListTemplate[i].templateName + "下载地址为空，不能进行下载");
                                continue;
                            }

                            string netTempId = tListTemplate[i].templateId.ToString().Trim();
                            // Each download is saved as <instance
                            // dir>\DownTemp\<templateId>_<yyyyMMdd_HHmmss>.ezb. Unlike TempRar on
                            // upload, this folder is only created when missing, never cleared.
                            string netDownTemplateDir = downTempDir + "DownTemp" + System.IO.Path.DirectorySeparatorChar +
                                string.Format("{0}_{1}.ezb", netTempId, DateTime.Now.ToString("yyyyMMdd_HHmmss"));

                            // DownFileFullName is shared form state; after the loop it holds the
                            // path of the last template attempted.
                            DownFileFullName = netDownTemplateDir;

                            //为了创建唯一的文件夹存储每一行中的每一个文件
                            string dirName = Path.GetDirectoryName(netDownTemplateDir);

                            if (!Directory.Exists(dirName))
                            {
                                Directory.CreateDirectory(dirName);
                            }

                            string typeImg = string.Format("template_{0}", dt.id);

                            Comm.Library.LogHelper.WriteLog("范本下载开始：" + tListTemplate[i].templateName);

                            // The save path, type, URL and credentials are passed in the same
                            // query-string style the upload uses.
                            string upArgs = string.Format("TemplateType={0}&savePath={1}&fileType={2}&url={3}&accessToken={4}&userName={5}&password={6}",
                                                      tListTemplate[i].templateType, netDownTemplateDir, typeImg, templateFileUrl, Common.Consts.AccessToken, Common.Consts.UserName, Common.Consts.Password);


                            // The ExeFileType=downLoad prefix is the only argument that separates
                            // this call from the upload call to the same executable.
                            upArgs = "ExeFileType=downLoad&" + upArgs;
                            // The progress value follows the same formula as the upload loop, e.g.
                            // 10 templates with i = 4 gives 38 + 5 = 43.
                            int upacheHPtemp = (int)((double)i * (double)95 / (double)tListTemplate.Count);
                            if (upacheHPtemp > 0 && upacheHPtemp < 95)
                            {
                                upacheHPtemp = upacheHPtemp + 5;
                            }
                            else if (upacheHPtemp > 95)
                            {
                                upacheHPtemp = 96;
                            }
                            else if (upacheHPtemp < 0)
                            {
                                upacheHPtemp = 5;
                            }
                            UpdateProgressBarInfo(true, upacheHPtemp, string.Format("{0}正在下载...", tListTemplate[i].templateName));

                            try
                            {
                                string appSubPath = MaterialsManager.Common.Consts.TemplateManage_welritecScglUploadpath;
                                string exeFilePath = Path.Combine(appSubPath, "SingleFileUpload.exe");

                                Process process = new Process();
                                ProcessStartInfo startInfo = new ProcessStartInfo(exeFilePath, upArgs);
                                process.StartInfo = startInfo;
                                process.StartInfo.UseShellExecute = false;
                                process.Start();
                                // Waiting for each process to exit keeps downloads sequential, so
                                // the progress text matches the template being fetched.
                                process.WaitForExit();
                                Comm.Library.LogHelper.WriteLog("范本下载结束：" + tListTemplate[i].templateName);
                                this.UpdateProgressBarInfo(true, upacheHPtemp, string.Format("{0}下载成功...", tListTemplate[i].templateName));
                            }
                            catch (Exception ex)
                            {

                                // A launch failure is logged with the template name, and the loop
                                // continues with the next template.
                                Comm.Library.LogHelper.WriteLog(tListTemplate[i].templateName + ",启动应用程序时出错！原因：" + ex.Message, ex);
                                this.UpdateProgressBarInfo(true, upacheHPtemp, string.Format("{0}下载失败...", tListTemplate[i].templateName));
                            }
                        }
                        // After the loop, the bar returns to its base value of 5 with a completion
                        // message.
                        this.UpdateProgressBarInfo(false, 5, "下载完成...");
                    }
                }
            }
        }

        private void olvOnlineCacheList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            try
            {
                // Clicks outside a row, or on a row with no bound object, are ignored.
                if (e.Item == null || e.Item.RowObject == null)
                    return;

                // Button actions run only in local-file mode; clicks in network mode do nothing
                // here.
                if (currentFileManageType == FileManageType.LocalFile)
                {
                    MaterialsManager.Models.TemplateCategoryItem row = e.Item.RowObject as MaterialsManager.Models.TemplateCategoryItem;

                    if (e.HitTest.UserData != null)
                    {
                        // The hit-test UserData is cast to TemplateOperTypes. Edit, modify and
                        // check each call their own handler, and other values are ignored.
                        switch ((TemplateOperTypes)e.HitTest.UserData)
                        {
                            case TemplateOperTypes.edit:
                                repositoryItemButtonEdit1_Click(row);
                                break;
                            case TemplateOperTypes.modify:
                                repositoryItemButtonEdit2_Click(row);
                                break;
                            case TemplateOperTypes.check:
                                this.CheckTemplateContent(row);
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void olvOnlineCacheList_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            try
            {
                // A hit on one of the three operation areas shows a hand cursor and calls SetTig
                // for that operation; any other hit restores the default cursor.
                if (e.HitTest.UserData != null)
                {
                    switch ((TemplateOperTypes)e.HitTest.UserData)
                    {
                        case TemplateOperTypes.edit:
                            ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
                            SetTig(TemplateOperTypes.edit);
                            break;
                        case TemplateOperTypes.modify:
                            ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
                            SetTig(TemplateOperTypes.modify);
                            break;
                        case TemplateOperTypes.check:
                            ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
                            SetTig(TemplateOperTypes.check);
                            break;
                        default:
                            ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Default;
                            // The tooltip controller is disposed whenever the pointer leaves an
                            // operation area.
                            this.toolTipController1.Dispose();
                            break;
                    }
                }
                else
                {
                    ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Default;
                    this.toolTipController1.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        public void SetTig(TemplateOperTypes templateOperType)
        {
            try
            {
            }
            catch (System.Exception ex)
            {
                toolTipController1.Dispose();
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Updates the pager on the UI thread through a synchronous Invoke. The default totalCount
        /// "-1" leaves the record and page counts unchanged, and a pageNo below 0 leaves the
        /// current page unchanged.
        /// </summary>
        public void updateCtrlPageData(string totalCount = "-1", int pageNo = -1)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    // The page size is read from the per-page combo. Non-numeric text throws here,
                    // and the catch below logs it, skipping the rest of the update.
                    ctrlPage1.PageSize = Convert.ToInt32(this.cmbEveryOne.Text);
                    if (pageNo >= 0)
                    {
                        ctrlPage1.CurrentPageNumber = pageNo;
                    }
                    int tot = 0;
                    // Text that does not parse leaves tot at 0, which sets the record count to 0
                    // and the page count to 1.
                    int.TryParse(totalCount.Trim(), out tot);
                    if (tot >= 0)
                    {
                        ctrlPage1.RecordCount = tot;
                        // The page count is rounded up, e.g. 45 records with a page size of 20
                        // gives 2.25, so 3 pages; 0 records gives 0, which is raised to 1.
                        int pageCount = (int)Math.Ceiling((double)tot / this.ctrlPage1.PageSize);
                        if (pageCount > 0)
                        {
                            ctrlPage1.PageCount = pageCount;
                        }
                        else
                        {
                            ctrlPage1.PageCount = 1;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog("界面上分页设置时异常，异常：" + ex.Message, ex);
                }
            }));

        }
        /// <summary>
        /// When the pager turns a page, this reloads data for the page it now shows.
        /// </summary>
        private void ctrlPage1_EventTurnPage()
        {
            int currentPageNumber = this.ctrlPage1.CurrentPageNumber;
            CtrlPageToPageData(currentPageNumber);
        }

        /// <summary>
        /// 分页时将对应的分页获取到的数据显示到界面上
        /// </summary>
        /// <param name="currentPageNumber">当前页码</param>
        private void CtrlPageToPageData(int currentPageNumber)
        {
            try
            {
                int pageNo = currentPageNumber;

                // Local mode rebinds the local grid to the requested page; network mode re-runs
                // the server query with that page number.
                if (currentFileManageType == FileManageType.LocalFile)
                {
                    ToPageBindGrid(pageNo);
                }
                else if (currentFileManageType == FileManageType.NetWorkFile)
                {
                    BtQueryClickMessageShow(true, pageNo, 1, 0);
                }
            }
            catch (System.Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("分页—下一页功能 对当前的页码数据进行判断验证,输入的数据不正确", ex);
            }
        }

        private void tsmFeedback_Click(object sender, EventArgs e)
        {
            try
            {
                // The feedback tool is looked up in the application's startup root folder.
                string procssPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath2(), "WELRITEC.ProblemFeedback.exe");

                // A missing executable is logged and reported with a modal message instead of
                // letting Process.Start throw.
                if (!System.IO.File.Exists(procssPath))
                {
                    Comm.Library.LogHelper.WriteLog("启动反馈工具失败：" + procssPath);
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("未找到反馈工具：" + procssPath);
                    return;
                }

                Process.Start(procssPath);
            }
            catch (System.Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("启动反馈工具失败" + ex.Message, ex);
            }
        }
    }
}
