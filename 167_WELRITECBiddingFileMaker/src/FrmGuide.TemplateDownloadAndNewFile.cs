/*
 * Leaves the guide form with a template ready to edit, by one of three routes: a downloaded
 * template archive, a local bidding file entered with project details, or a cached project
 * reopened from a paged grid. After a download finishes, the archive is unpacked into a category
 * folder chosen from Consts.StageType and currentChapterType. It is then moved into place, with a
 * backup in replace mode, recorded in the template list XML and copied into Consts.EditPath. The
 * steps share form fields such as DownFileFullName, NetDownHandle, _currentTemplateInfo and
 * _packCodesAndPackNames, and many static Consts values. Each successful route ends by setting
 * DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Comm.Controls;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.XML;
using DevExpress.XtraGrid.Views.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BiddingService.Model;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.PublicBiddingInfoService.Model;
using Html2Pdf;
using System.Windows.Forms;
using Application = WELRITEC.BaseLibrary.Application;
using RecentFileInfo = WELRITEC.GeneralFileMaker.Model.RecentFileInfo;
using PackInfo = WELRITEC.BiddingFileMaker.Model.PackInfo;
namespace WELRITEC.BiddingFileMaker
{
/// <summary>
/// 引导页面
/// 修改记录
/// </summary>
public partial class FrmGuide : Form
{
    #region 范本文件下载处理

    /// <summary>
    /// 获取下载范本的文件的请求对象
    /// </summary>
    /// <param name="downLoadUrl">下载文件的URL路径</param>
    /// <param name="savePath">本地保存路径</param>
    /// <returns>下载文件请求对象.</returns>
    public IDownloadFile GetDownloadTemplateFileInf(string downLoadUrl, string savePath)
    {
        IDownloadFile fileDownload = null;

        try{

            // Thread count and retry count come from system settings and go straight to the
            // factory; this method only builds the request object and does not start the transfer.
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            var fileTransferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

            fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downLoadUrl, maxFileTransferThreadCount,fileTransferExceptionRetryTimes);
            // Any file already at savePath is deleted after the request object is built, so the
            // path starts empty for this download.
            if (File.Exists(savePath))
                File.Delete(savePath);
            return fileDownload;
        }
        catch (Exception exp)
        {
            // Failures in reading settings, creating the request or deleting the old file are
            // logged and turn into a null return, so callers must check for null.
            LogHelper.WriteLog("下载文件失败,原因:", exp);
            return null;
        }
    }

    /// <summary>
    /// Handles the FileProgress event of the fileDownload control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="totalBytes">The total bytes.</param>
    /// <param name="transBytes">The trans bytes.</param>
    /// <param name="progressPercentage">The progress percentage.</param>
    /// <param name="speed">The speed.</param>
    private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
    {
    }

    /// <summary>
    /// Files the down load_ file tran over.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="fileName">The file name.</param>
    /// <param name="url">The URL.</param>
    /// <param name="responseData">The response data.</param>
    private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
    {
        // Invoke runs the follow-up on the form's thread, which it needs because the follow-up
        // shows messages, moves folders and sets DialogResult.
        this.Invoke(new MethodInvoker(() =>
        {
            try
            {
                LogHelper.WriteLog("文件下载成功后,并开始进行相关处理【DateTime：" + DateTime.Now.ToString("yyyyMMdd HHmmss") + "】" + "【fileName" + DownFileFullName + "】");

                // Both directDown and downReplace go to the same handler, which itself reads
                // NetDownHandle to decide whether to back up the old folder; any other value does
                // nothing.
                if (NetDownHandle == Common.Enums.afterDownHandle.directDown)
                {
                    DownFileOverOfBtDown(NetDownHandle);
                }
                else if (NetDownHandle == Common.Enums.afterDownHandle.downReplace)
                {
                    DownFileOverOfBtDown(NetDownHandle);
                }
            }
            catch (Exception exx)
            {
                // Errors caught here happen after the file has arrived, so the message tells the
                // user the download itself succeeded.
                LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:" + exx.Message, exx);
                FrmMessage.Show("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
            }
        }));
    }


    /// <summary>
    /// 当触发下载为更新或者下载更新事件后，在文件下载完成后的处理
    /// </summary>
    public void DownFileOverOfBtDown(Common.Enums.afterDownHandle currentNetDownHandle)
    {
        LogHelper.WriteLog("【范本库管理】>>>当前进度：下载范本文件完成，开始解压范本文件");
        // NetDownRow is only checked for null here; the steps below work from DownFileFullName
        // and, through getFilePathByCurrentInfos, from currentChapterType.
        if (NetDownRow == null)
        {
            FrmMessage.Show("文件配置信息获取异常");
            LogHelper.WriteLog("【范本库管理】>>>当前进度：下载范本文件完成，NetDownRow 对象获取失败 ");
            return;
        }


        // An empty name and a missing file both stop processing with the same message and leave
        // the local template folders untouched.
        if (string.IsNullOrEmpty(DownFileFullName))
        {
            FrmMessage.Show("下载文件文件查找失败");
            LogHelper.WriteLog("【范本库管理】下载范本文件完成，下载文件文件查找失败【DownFileFullName为空】");
            return;
        }
        if (!File.Exists(DownFileFullName))
        {
            FrmMessage.Show("下载文件文件查找失败");
            LogHelper.WriteLog("【范本库管理】>>>当前进度：下载范本文件完成，下载文件文件查找失败【DownFileFullName:" + DownFileFullName +
                               "】");
            return;

        }
        //本地保存该模板文件的目录，根据类型自动生成
        var localTemWftPath = getFilePathByCurrentInfos();

        // The archive is unpacked into an UnRarTemp folder under the category directory, e.g.
        // ...\招标文件\工程类\UnRarTemp\; TemplateZipToFile empties that folder first, so files from an
        // earlier download are not mixed in.
        string zipDownFile = DownFileFullName;
        string tempUnTarFile = localTemWftPath + @"\" + "UnRarTemp" + @"\";
        TemplateZipToFile(zipDownFile, tempUnTarFile);
        // The downloaded archive is deleted once extraction has been attempted; a failed delete is
        // only logged, since the later steps use the unpacked folder.
        if (File.Exists(zipDownFile))
        {
            try
            {
                File.Delete(zipDownFile);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("删除当前下载后的压缩包ezb文件,异常file:" + zipDownFile, exp);
            }
        }

        // The unpacked folder must contain template base info; its first item supplies the id and
        // the relative folder name the template is installed under.
        var addXmlItem = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(tempUnTarFile);
        if (addXmlItem == null || addXmlItem.Count <= 0)
        {
            string tip = "下载文件解压后，获取对应的范本信息异常";
            FrmMessage.Show(tip);
            LogHelper.WriteLog(tip + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
            return;
        }
        if (!Directory.Exists(localTemWftPath))
            Directory.CreateDirectory(localTemWftPath);
        var addItemId = addXmlItem[0].id;
        var addItemPartPath = addXmlItem[0].filePath;

        // filePath comes from the downloaded data, so the combined folder must lie strictly inside
        // the category directory before anything is deleted or moved there; an absolute or
        // ..-style filePath that escapes it stops the install.
        var oldMaterisDir = Path.Combine(localTemWftPath, addItemPartPath);
        if (!IsPathInsideDirectory(localTemWftPath, oldMaterisDir))
        {
            string tip = "下载文件解压后，范本信息中的目录无效";
            FrmMessage.Show(tip);
            LogHelper.WriteLog("【范本库管理】" + tip + "【filePath:" + addItemPartPath + "】");
            return;
        }
        // The backup sits beside the target with bak appended to its name, e.g. ...\工程类\T1 is
        // backed up as ...\工程类\T1bak.
        var oldMaterisDirBack = oldMaterisDir + "bak";
        /* 解压时如果状态是替换要进行备份*/
        if (NetDownHandle == Common.Enums.afterDownHandle.downReplace)
        {
            // In replace mode the existing folder is renamed to the backup, after removing an
            // older backup because Directory.Move fails when its target exists; a failure here
            // stops processing before the new files are moved in.
            try
            {
                if (Directory.Exists(oldMaterisDir))
                {
                    if (Directory.Exists(oldMaterisDirBack))
                        Directory.Delete(oldMaterisDirBack, true);
                    Directory.Move(oldMaterisDir, oldMaterisDirBack);
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("downReplace状态下，本地范本文件备份异常，file:" + exp.Message, exp);
                FrmMessage.Show("本地范本文件备份失败");
                return;
            }
        }
        // Directory.Move needs a target that does not exist, so any folder still here is removed.
        // In downReplace it has already been renamed to the backup.
        if (Directory.Exists(oldMaterisDir))
            Directory.Delete(oldMaterisDir, true);
        // Moving renames UnRarTemp itself into place, so no copy of the files stays in the temp
        // location.
        Directory.Move(tempUnTarFile, oldMaterisDir);
        // Base info is read again from the installed folder so that its stored filePath can be
        // rewritten to the new location.
        var addXmlItemMove = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(oldMaterisDir);
        if (addXmlItemMove != null && addXmlItemMove.Count > 0)
        {
            // Removing the NetTemplatePath prefix leaves the folder relative to the template root;
            // for a root R and folder R\招标文件\工程类\T1, filePath becomes \招标文件\工程类\T1.
            var filePath = oldMaterisDir.Replace(Consts.NetTemplatePath, "");
            addXmlItemMove[0].filePath = filePath;
            var isUpdateFileBaseInfoSuccess = MaterialsTemplateController.Manager.UpdateSingleFileBaseInfo(oldMaterisDir
                , addXmlItemMove);

            // When the base info cannot be saved, replace mode deletes the new folder and moves
            // the backup back; in direct-download mode the new folder stays installed.
            if (!isUpdateFileBaseInfoSuccess)
            {
                var tip = "更新范本的信息xml异常";
                FrmMessage.Show(tip);
                if (NetDownHandle == Common.Enums.afterDownHandle.downReplace)
                {
                    try
                    {
                        if (Directory.Exists(oldMaterisDir))
                        {
                            Directory.Delete(oldMaterisDir, true);
                        }
                        if (Directory.Exists(oldMaterisDirBack))
                        {
                            Directory.Move(oldMaterisDirBack, oldMaterisDir);
                        }
                    }
                    catch (Exception exp)
                    {
                        LogHelper.WriteLog("downReplace状态下，本地范本文件还原时异常，file:" + exp.Message, exp);
                    }
                }
                LogHelper.WriteLog("【范本库管理】" + tip + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                return;
            }

            if (true) //更新ezb文件列表页
            {
                // The template list is rewritten only when its file already exists and
                // deserializes to a list; otherwise the template is installed and opened but not
                // added to the list.
                var singleEzbFilePath = Consts.NetTemplatePath + Consts.FileNavigation_TemplateListXmlFileName;
                List<TemplateCategoryItem> templateCategoryItems = null;
                if (File.Exists(singleEzbFilePath))
                {
                    templateCategoryItems = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(singleEzbFilePath, "templateList");
                }
                //将当前的范本信息，添加或者修改至范本列表页信息到
                if (templateCategoryItems != null)
                {
                  // Entries match by non-empty id; an existing entry keeps its other fields and
                  // takes only the new filePath and versionID, while an unknown template is
                  // inserted at the top of the list.
                  TemplateCategoryItem cacheTc=  templateCategoryItems.Find(c =>!string.IsNullOrEmpty(c.id) && c.id.Equals(addXmlItemMove[0].id));
                    if (cacheTc != null)
                    {
                        cacheTc.filePath = addXmlItemMove[0].filePath;
                        cacheTc.versionID = addXmlItemMove[0].versionID;
                    }
                    else //当前ezb文件没有再左侧列表页找到，直接插入
                    {
                        templateCategoryItems.Insert(0, addXmlItemMove[0]);

                    }
                    try
                    {
                        if (File.Exists(singleEzbFilePath))
                        {
                            XmlSerializerHelper.SerializerToFile(templateCategoryItems, "templateList", singleEzbFilePath);
                        }

                    }
                    catch (Exception exp)
                    {
                        // A failed write is only logged; the template is still opened after this.
                        LogHelper.WriteLog(string.Format("异常错误：{0}下SingleFileBaseInfo.xml文件更新异常，详细信息{1}", singleEzbFilePath,exp.Message), exp);
                    }
                }
                 
            }

            //打开文件操作
            OpenNetFile(addXmlItemMove[0].name,oldMaterisDir);
        }
    }


    /// <summary>
    /// Resolves both paths to absolute form, which collapses .. segments, and appends a separator
    /// to the base so that siblings with a common prefix do not match: with base C:\a, C:\a\b
    /// passes, C:\ab fails, and C:\a itself fails because the path must be longer than the root.
    /// The comparison ignores case, an empty base means the current directory, and any path error
    /// returns false.
    /// </summary>
    private static bool IsPathInsideDirectory(string baseDir, string path)
    {
        try
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) && full.Length > root.Length;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Records the installed folder as the chosen template, typed with currentChapterType, and
    /// copies it into the edit area through LibraryTemplateProcessBeforeLeave; setting DialogResult
    /// to OK then ends a modally shown form with a positive result.
    /// </summary>
    public void OpenNetFile(string fileName, string filePath)
    {

        WELRITEC.ProjectManage.Model.TemplateInfo to = new WELRITEC.ProjectManage.Model.TemplateInfo();

        to.Name = fileName;
        to.Type = currentChapterType;
        to.TemplatePath = filePath;  //本地的文件路径的目录地址

        _currentTemplateInfo = to;
        LibraryTemplateProcessBeforeLeave();
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Handles the FileTransferException event of the fileDownload control.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="exception">The exception.</param>
    /// <param name="abort">Whether to abort the transfer.</param>
    private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
    {
        try{
            // abort is set first, so the transfer is told to stop even if the cleanup below
            // throws; the partial file at DownFileFullName is then removed.
            abort = true;
            if (!string.IsNullOrEmpty(DownFileFullName))
            {
                if (File.Exists(DownFileFullName))
                {
                    File.Delete(DownFileFullName);
                }
            }
            LogHelper.WriteLog("文件传输发生异常:" + exception.Message);
            FrmMessage.Show(exception.Message.ToString());
            Thread.Sleep(500);
        }
        catch (Exception exp)
        {
            LogHelper.WriteLog("下载文件发生异常事件时,处理失败,原因:" + exp.Message, exp);
        }
    }

    #endregion

    /// <summary>
    /// Files the down load_ on time changed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="totalBytes">The total bytes.</param>
    /// <param name="transBytes">The trans bytes.</param>
    /// <param name="speed">The speed.</param>
    private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
    {
    }
    /// <summary>
    /// Builds the category folder as NetTemplatePath\stage\kind. StageType 01 selects 招标文件, and any
    /// other value, empty included, selects 资格预审文件. Chapter type A, B or C in either case adds 工程类,
    /// 货物类 or 服务类; any other type adds no third level. For StageType 01 and type b the result is
    /// NetTemplatePath\招标文件\货物类. The folder is created if missing, and any exception, including one
    /// from a null currentChapterType, yields an empty string.
    /// </summary>
    public string getFilePathByCurrentInfos()
    {
        string localTemWftPath = string.Empty;
        try
        {

            localTemWftPath = Consts.NetTemplatePath;
            //判断是否是招标拆封
            if (!string.IsNullOrEmpty(Consts.StageType) && Consts.StageType == "01")
            {
                localTemWftPath += @"\" + "招标文件";
            }
            else
            {
                localTemWftPath += @"\" + "资格预审文件";
            }
            //根据工程类型 生成相应的目录地址

            switch (currentChapterType.ToUpper())
            {
                case "A":
                    localTemWftPath += @"\" + "工程类";
                    break;
                case "B":
                    localTemWftPath += @"\" + "货物类";
                    break;
                case "C":
                    localTemWftPath += @"\" + "服务类";
                    break;
            }
            if (!string.IsNullOrEmpty(localTemWftPath))
            {
                if (!Directory.Exists(localTemWftPath))
                {
                    Directory.CreateDirectory(localTemWftPath);
                }
            }
        }
        catch (Exception exp)
        {
            LogHelper.WriteLog("获取对应文件的目录失败", exp);
            localTemWftPath = string.Empty;

        }
        return localTemWftPath;
    }
    /// <summary>
    /// 把下载（获取更新或者下载更新的ezb 文件解压到指定的位置）
    /// </summary>
    public bool TemplateZipToFile(string _sourceFile, string _desDir)
    {
        // false is returned only for a missing source file or an empty argument; errors during
        // clearing or unzipping are logged in the catch below and are not reflected in the result.
        bool sucessfCopy = true;
        try
        {
            if (string.IsNullOrEmpty(_sourceFile) || !File.Exists(_sourceFile) || string.IsNullOrEmpty(_desDir))
            {
                sucessfCopy = false;
                return sucessfCopy;
            }
            string destDirPath = string.Empty;//目标目录
            // If _desDir names an existing file, its containing folder becomes the target;
            // otherwise _desDir itself is the target folder.
            if (File.Exists(_desDir))
            {
                destDirPath = Path.GetDirectoryName(_desDir);
            }
            else
                destDirPath = _desDir;
            // An existing target folder is deleted with all its contents whether or not it holds
            // files, and is then recreated empty.
            if (Directory.Exists(destDirPath))
            {
                string[] deleteFilePath = Directory.GetFiles(destDirPath, "*.*", SearchOption.AllDirectories);
                if (deleteFilePath != null && deleteFilePath.Length > 0)
                {
                    Directory.Delete(destDirPath, true);
                }
                else
                    Directory.Delete(destDirPath, true);
            }
            //如果不存在目标文件的目录，先创建新的目标目录
            if (!Directory.Exists(destDirPath))
            {
                Directory.CreateDirectory(destDirPath);
            }
            // The unzip call takes the archive and the destination as a two-element array, archive
            // first.
            Comm.Library.Zip.UnZipFile zipFile = new Comm.Library.Zip.UnZipFile();
            zipFile.UnZip(new string[] { _sourceFile, _desDir });
        }
        catch (Exception exp)
        {
            string error = exp.Message;
            LogHelper.WriteLog("【范本库管理】范本文件导入时，数据解压发生异常,原因:" + error, exp);

        }
        return sucessfCopy;
    }
    /// <summary>
    /// 进入下一步
    /// </summary>
    public void LibraryTemplateProcessBeforeLeave()
    {
        //未点击打开按钮
        if (FrmMainControl.Manager.CurrentTemplate != null)
        {
            // When a template is already current, choosing the same directory, or choosing
            // nothing, returns without copying again, so the edit area keeps its contents.
            string currentPath = Path.GetDirectoryName(FrmMainControl.Manager.CurrentTemplate.TemplatePath);
            if (_currentTemplateInfo != null)
            {
                if (_currentTemplateInfo.TemplatePath.Equals(currentPath))
                {
                    return;
                }
            }
            else
            {
                return;
            }
        }

        // Sort-type templates also need CurrentTemplateFile set before moving on; without it, as
        // without any selection, the user gets a warning and nothing is copied.
        if (_currentTemplateInfo == null || ((_currentTemplateInfo.Type == "sort" || _currentTemplateInfo.Type == "netSort")
                                             && string.IsNullOrEmpty(FrmMainControl.Manager.CurrentTemplateFile)))
        {

            string tip = string.Format("无法进入下一步{0}您需要选中模板然后再进入下一步", Environment.NewLine);
            MessageBox.Show(tip, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return;
        }

            // Nothing is copied when the chosen template folder does not exist on disk.
            if (Directory.Exists(_currentTemplateInfo.TemplatePath))
            {
                if (_currentTemplateInfo == null)
                {
                    MessageBox.Show("您需要选择模板才能继续操作。",
                        "提示",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                bool isSuccessCopied = false;

                try
                {
                    string localTempPath = _currentTemplateInfo.TemplatePath;
                    // The template folder is copied into Consts.EditPath, and only a successful
                    // copy makes it CurrentTemplate and turns on IsTemplateDocument, so a failed
                    // copy leaves the previous template current.
                    Factory.Manager.CreateFileAndPathHelper().CopyDirectory(localTempPath, Consts.EditPath);
                    isSuccessCopied = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                    isSuccessCopied = false;
                }

                if (isSuccessCopied)
                {
                    FrmMainControl.Manager.CurrentTemplate = _currentTemplateInfo;
                    Consts.IsTemplateDocument = true;
                }
            }
    }

    #region 新建文件的处理
    private void pnlPrjInfo_Paint(object sender, PaintEventArgs e)
    {

    }
    /// <summary>
    /// 应用模板
    /// 修改记录
    /// </summary>
    /// <param name="fileFullName">文件完整路径</param>
    /// <param name="serializeFlag">是否序列化标记</param>
    /// <returns>System.Boolean.</returns>
    private bool ApplyTemplate(string fileFullName, bool serializeFlag)
    {
        try
        {
            // Copies the bidding file into Consts.EditPath, replacing a file of the same name, and
            // unzips it there, so the edit area holds both the archive and its contents.
            bool result = false;
            if (File.Exists(fileFullName))
            {
                string fileName = Path.GetFileName(fileFullName);
                if (!Directory.Exists(Consts.EditPath))
                    Directory.CreateDirectory(Consts.EditPath);
                string fullName = Path.Combine(Consts.EditPath, fileName);
                if (File.Exists(fullName))
                {
                    File.Delete(fullName);
                }
                File.Copy(fileFullName, fullName);

                Comm.Library.Zip.UnZipFile zipFile = new Comm.Library.Zip.UnZipFile();
                string extractPath = Consts.EditPath + @"\";
                zipFile.UnZip(new string[] { fullName, extractPath });

                bool exists = File.Exists(fullName);
                // With serializeFlag set, a second copy goes into a per-user ImportFile folder
                // named after the last part of EditPath, and that copy, not the source, is added
                // to the recent-file list.
                if (serializeFlag)
                {
                    string importDir = Application.GetApplicationResTempPath() + @"\" + "WELRITEC.BiddingFileMaker" + @"\" + "ImportFile"
                          + @"\" + Consts.UserName + @"\" + Path.GetFileName(Consts.EditPath);

                    if (!Directory.Exists(importDir))
                        Directory.CreateDirectory(importDir);
                    // File.Copy overwrites here. An existing copy of the same name is replaced.
                    File.Copy(fileFullName, Path.Combine(importDir, fileName), true);
                    SetRecentFileInfo(Path.Combine(importDir, fileName));
                }

                // The applied file's extension becomes Consts.BiddingFileNameExt, which
                // OpenLocalTemplate compares extensions against.
                string fileExt = Path.GetExtension(fileFullName);
                Consts.BiddingFileNameExt = fileExt;

                result = true;
            }
            return result;
        }
        catch (Exception ex)
        {
            // A missing source returns false; any exception while copying, unzipping or recording
            // is logged and also returns false, possibly after some files were already copied.
            LogHelper.WriteLog(ex.Message);
            return false;
        }
    }

    private void SetRecentFileInfo(string fullFileName)
    {
        RecentFileInfo fileinfo = new RecentFileInfo();

        string fileName = Path.GetFileName(fullFileName);

        // Name is the file name with its extension text removed by Replace, e.g. Bid1.ezb gives
        // Bid1.
        fileinfo.Name = fileName.Replace(Path.GetExtension(fullFileName), "");
        fileinfo.FullName = fullFileName;
        fileinfo.LastAccessTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        //读取专业编码

        string singlePath = Path.Combine(Consts.EditPath, "SingleFileBaseInfo.xml");

        // The professional code comes from SingleFileBaseInfo.xml in the edit area: the first
        // child of the root element is scanned and the last professionalCode child wins; without
        // the file, the code stays unset.
        if (File.Exists(singlePath))
        {
            XmlDocument singleDoc = new XmlDocument();

            singleDoc.Load(singlePath);

            XmlNode rootNode = singleDoc.DocumentElement.ChildNodes[0];

            foreach (XmlNode node in rootNode.ChildNodes)
            {
                if (node.Name == "professionalCode")
                    fileinfo.ProfessionalCode = node.InnerText;
            }
        }
        SetRecentFileInfo(fileinfo);
    }

    /// <summary>
    /// Loads the per-user recent list, appends the new entry, keeps only the entries whose file
    /// still exists, and writes the list back under the RecentFiles root.
    /// </summary>
    private void SetRecentFileInfo(RecentFileInfo recentFileInfo)
    {
        List<RecentFileInfo> recentFiles = new List<RecentFileInfo>();

        string resDataPath = Application.GetFullResDataPath("WELRITEC.BiddingFileMaker");

        // The resource data folder is created if missing, while the list itself is read from and
        // written to the temp ImportFile path below.
        if (!Directory.Exists(resDataPath))
        {
            Directory.CreateDirectory(resDataPath);
        }

        string fullFile = Application.GetApplicationResTempPath() + @"\" + "WELRITEC.BiddingFileMaker" + @"\" + "ImportFile"
                          + @"\" + Consts.UserName + @"\" + Consts.RecentFileName;

        if (File.Exists(fullFile))
        {
            recentFiles = XmlSerializerHelper.DeserializerFromFile<List<RecentFileInfo>>(fullFile, "RecentFiles");
        }

        recentFiles.Add(recentFileInfo);

        #region 去掉不存在的文件

        List<RecentFileInfo> newRecentFiles = new List<RecentFileInfo>();
        // Each entry is checked on its own, so a path that throws is logged and dropped without
        // affecting the others.
        foreach (var fileInfo in recentFiles)
        {
            try
            {
                if (File.Exists(fileInfo.FullName))
                {
                    newRecentFiles.Add(fileInfo);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
        }

        #endregion

        XmlSerializerHelper.SerializerToFile(newRecentFiles, "RecentFiles", fullFile);
    }

    #endregion
    private void pnlPage_Paint(object sender, PaintEventArgs e)
    {

    }

    /// <summary>
    /// 设置项目信息控件值
    /// </summary>
    /// <param name="prjInfo">项目信息对象.</param>
    private void SetPrjInfoControls(ProjectInfo prjInfo)
    {

        // In online startup, unless the project type is Net, only the tender and pack codes are
        // filled from Consts and prjInfo is ignored; the other boxes keep their text.
        if (Consts.StartupType == "OnLine"&& _currentPrjType != PrjType.Net)
        {
            txtPrjCode.Text = Consts.TenderNo;
            txtPackCode.Text = Consts.PackCodes;
            return;
        }
        if (prjInfo == null)
            return;
        txtPrjCode.Text = prjInfo.projectCode;
        txtPrjName.Text = prjInfo.projectName;
        txtPackCode.Text = prjInfo.packCode;
        txtPackName.Text = prjInfo.packName;
        txtStructrueUnit.Text = prjInfo.unit;
        txtAgency.Text = prjInfo.agency;
    }

    /// <summary>
    /// 重置项目信息控件值
    /// </summary>
    private void ResetPrjInfoControls()
    {
        foreach (TextBox tb in GetPrjInfoControls())
        {
            tb.Text = "";
        }
    }

    /// <summary>
    /// 获取创建项目信息的控件集合
    /// </summary>
    /// <returns>创建项目信息的控件集合.</returns>
    private IEnumerable<TextBox> GetPrjInfoControls()
    {
        // This list decides which six boxes the reset and read-only helpers act on; a new project
        // field must be added here to be covered by them.
        return new List<TextBox>
       {
        txtPrjCode,
        txtPrjName,
        txtPackCode,
        txtPackName,
        txtStructrueUnit,
        txtAgency
       };
    }

    /// <summary>
    /// 更新项目信息
    /// </summary>
    /// <param name="prjInfo">项目信息对象</param>
    private void UpdatePrjInfoModel(ref ProjectInfo prjInfo)
    {
        // prjInfo is passed by ref, so a null variable in the caller receives the new object.
        if (prjInfo == null)
            prjInfo = new ProjectInfo();

        prjInfo.projectCode = txtPrjCode.Text;
        prjInfo.projectName = txtPrjName.Text;
        prjInfo.packCode = txtPackCode.Text;
        prjInfo.packName = txtPackName.Text;
        prjInfo.unit = txtStructrueUnit.Text;
        prjInfo.agency = txtAgency.Text;
    }

    /// <summary>
    /// 设置创建项目控件只读状态
    /// </summary>
    /// <param name="readOnly">只读.</param>
    private void SetPrjInfoControlsReadOnly(bool readOnly)
    {
        foreach (TextBox tb in GetPrjInfoControls())
        {
            tb.ReadOnly = readOnly;
            // BackColor is forced to white, so read-only boxes look the same as editable ones
            // instead of taking the grey background WinForms gives read-only text boxes.
            tb.BackColor = System.Drawing.Color.White;
        }
    }

    /// <summary>
    /// 检查录入
    /// </summary>
    /// <param name="textBox">文本输入框.</param>
    /// <returns>System.Boolean.</returns>
    private bool CheckInput(TextBox textBox)
    {
        if (string.IsNullOrEmpty(textBox.Text.Trim()))
        {
            // Tag supplies the field's display name for the message; whitespace-only input counts
            // as empty and is cleared before focus returns to the box.
            FrmMessage.Show(string.Format("请录入{0}", textBox.Tag.ToString()));
            textBox.Text = "";
            textBox.Focus();
            return false;
        }

        return true;
    }

    // 新增录入标段编号和标段名称的时候，必须进行比对录入数量是否一致
    /// <summary>
    /// 检查录入数量
    /// </summary>
    /// <returns>System.Boolean.</returns>
    private bool CheckPackCodeAndPackName()
    {
        // An empty field, a doubled comma or a trailing comma all produce an empty segment and are
        // rejected. Segments are trimmed only for this check, so the stored codes keep their
        // spaces: "01, 02" stores the second code as " 02".
        string[] strPackCodes = txtPackCode.Text.Trim().Split(',');
        foreach (string str in strPackCodes)
        {
            if (string.IsNullOrEmpty(str.Trim()))
            {
                FrmMessage.Show("录入的标段编号存在多余的','");
                txtPackCode.Focus();
                txtPackCode.SelectAll();
                return false;
            }
        }

        string[] strPackNames = txtPackName.Text.Trim().Split(',');

        foreach (string str in strPackNames)
        {
            if (string.IsNullOrEmpty(str.Trim()))
            {
                FrmMessage.Show("录入的标段名称存在多余的','");
                txtPackName.Focus();
                txtPackName.SelectAll();
                return false;
            }
        }

        // Codes and names pair by position: "01,02" with "一标段,二标段" gives 01→一标段 and 02→二标段. A
        // repeated code is rejected with a message.
        if (strPackCodes.Length != strPackNames.Length)
        {
            FrmMessage.Show("录入的标段编号和标段名称的数量不一致");
            return false;
        }

        // The dictionary is rebuilt on every check and is what OpenLocalTemplate reads, so this
        // check must pass before that method runs.
        _packCodesAndPackNames = new Dictionary<string, string>();

        for (int i = 0; i < strPackCodes.Length; i++)
        {
            if (_packCodesAndPackNames.ContainsKey(strPackCodes[i]))
            {
                FrmMessage.Show("录入的标段编号存在重复");
                txtPackCode.Focus();
                txtPackCode.SelectAll();
                return false;
            }
            _packCodesAndPackNames.Add(strPackCodes[i], strPackNames[i]);
        }

        return true;
    }


    /// <summary>
    /// 打开本地模板
    /// </summary>
    /// <param name="templatePath">模板文件路径.</param>
    /// <param name="serializeFlag">true:序列化,false:不需要序列化.</param>
    private void OpenLocalTemplate(string templatePath, bool serializeFlag)
    {
        // Tender values are copied from the text boxes into Consts, with fresh GUIDs for the
        // cached project id and the tender number.
        Consts.TenderNo = txtPrjCode.Text.Trim();
        Consts.TenderName = txtPrjName.Text.Trim();
        Consts.PackCodes = txtPackCode.Text.Trim();
        Consts.PackNames = txtPackName.Text.Trim();
        Consts.CacheProjectId = System.Guid.NewGuid().ToString("N");
        Consts.tenderProjectP = new TenderProjectP
                                    {
                                        StageType = "01",
                                        StageId = "",
                                        TenderNoNumber = System.Guid.NewGuid().ToString("N"),
                                        TenderName = txtPrjName.Text,
                                        TenderNo = txtPrjCode.Text
                                    };
        Consts.packList = new List<PackInfo>();

        //添加至标段列表
        int i = 1;
        // Each pair from _packCodesAndPackNames becomes a PackInfo with a new id and a PackNumber
        // counting up from 1; two packs get 1 and 2.
        foreach (var kv in _packCodesAndPackNames)
        {
            PackInfo pi = new PackInfo();
            pi.PackCode = kv.Key;
            pi.PackName = kv.Value;
            pi.PackId = Guid.NewGuid().ToString("N");
            pi.PackNumber = (i++).ToString();

            Consts.packList.Add(pi);
        }

        bool result = false;
        // The extension is lower-cased before comparison with Consts.BiddingFileNameExt; any other
        // extension leaves result false and the dialog open, even though Consts was already
        // updated above.
        string strExt = Path.GetExtension(templatePath).ToLower();
        //导入招标文件拆封章本地文件
        if (strExt == Consts.BiddingFileNameExt)
        {
            result = ApplyTemplate(templatePath, serializeFlag);
            if (result)
            {
                FrmMainControl.Manager.CurrentTemplateFile = templatePath;
                Consts.IsTemplateDocument = true;
                Consts.IsImprotEzbFile = true;
                //进入下一级
                DialogResult = DialogResult.OK;
            }
        }
    }

    #region 电子标书列表

    private void gridCachePrjList_Paint(object sender, PaintEventArgs e)
    {
        // Draws a one-pixel light-gray solid border on all four sides of the grid's client area.
        System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, gridCachePrjList.ClientRectangle, System.Drawing.Color.LightGray, 1, ButtonBorderStyle.Solid,
        System.Drawing.Color.LightGray, 1, ButtonBorderStyle.Solid, System.Drawing.Color.LightGray, 1, ButtonBorderStyle.Solid, System.Drawing.Color.LightGray, 1, ButtonBorderStyle.Solid);
    }

    private void btnOpenCacheProject_Click(object sender, EventArgs e)
    {
        var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridCachePrjList.MainView;
        int rowHandle = gridView.FocusedRowHandle;

        // Rows are taken from the filtered list one page at a time: page 3 with a page size of 20
        // skips 40 rows and takes 20, and the focused row handle indexes into that slice.
        var list = _filteredCacheProjectList.Skip((ctrlPage.CurrentPageNumber - 1) * ctrlPage.PageSize).Take(ctrlPage.PageSize).ToList();

        if (list.Count > 0 && list[rowHandle] != null)
        {
            var model = list[rowHandle];

            if (model != null) //组装相应的数据
            {
                // Tender data comes from the current Consts values, not from the selected row;
                // only the edit path below is taken from the row.
                Consts.tenderProjectP = new TenderProjectP
                {

                    StageType = Consts.StageType,
                    StageId = Consts.StageIds,
                    TenderNoNumber = Consts.TenderNoNumber,
                    TenderName = Consts.TenderName,
                    TenderNo = Consts.TenderNo
                };
                Consts.packList = new List<PackInfo>();
                // Pack codes and names are split on commas and paired by position, numbered from 1
                // as in OpenLocalTemplate.
                string[] packCodeArray = Consts.PackCodes.Split(',');
                string[] packNameArray = Consts.PackNames.Split(',');
                int i = 1;
                for (int j = 0; j < packCodeArray.Length; j++)
                {
                    PackInfo pi = new PackInfo();
                    pi.PackCode = packCodeArray[j];
                    pi.PackName = packNameArray[j];
                    pi.PackId = Guid.NewGuid().ToString("N");
                    pi.PackNumber = (i++).ToString();


                    Consts.packList.Add(pi);
                }

                // The selected project's file path becomes the edit path before the dialog closes
                // with OK.
                Consts.EditPath = model.FileFullPath; //文件的完整路径

                this.DialogResult = DialogResult.OK;
            }
        }
    }

    #endregion
}
}
