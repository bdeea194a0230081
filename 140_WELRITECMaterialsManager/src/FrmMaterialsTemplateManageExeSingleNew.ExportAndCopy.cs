/*
 * Exports the selected template entry to an archive, unpacks an archive into a target folder, and
 * duplicates a template entry under a new GUID name, together with the list panel's border
 * painting and search and page-size handlers. Export and copy follow the same path: take the
 * grid's selected row, find its TemplateCategory by template name, reload the item list from
 * MaterialsTemplateController.Manager, match the row by id, and locate its data under the
 * category's TemplateManage_GBWJInstanceDir folder. Each then branches on whether the category's
 * FileType contains "folder" or "doc". Copy ends by inserting the new item at the front of the
 * reloaded list, saving it and re-running the query. Both operations show the shared progressbar
 * while they work and hide it on their exit paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManager.Controllers;

using System.Reflection.Emit;

using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Controls;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.Res;
using WELRITEC.FrmMessageBox;


namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManageExeSingleNew : Form
    {
        #region 导出文件操作
        /// <summary>
        /// 导出范本文件
        /// 将适用于当前程序标准版本的范本类型文件导出为压缩文件，包括：范本文件夹、范本单文件、网络版获取的数据，单独的文件均当做范本文件夹进行操作。
        /// 导出需要保存文件夹信息和文件名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLeadOut_Click(object sender, EventArgs e)
        {
            // The handler is detached and attached again around the btClickIsLeft check. It ends
            // attached on both paths, and the export runs only when btClickIsLeft accepts the
            // click.
            this.btLeadOut.Click -= btLeadOut_Click;
            if (!btClickIsLeft(e)) { this.btLeadOut.Click += btLeadOut_Click; return; }
            this.btLeadOut.Click += btLeadOut_Click;

            // A null selection skips the whole export and falls through to the prompt in the final
            // else.
            TemplateCategoryItem seledItemt = this.GetCurrentSelectedRow();

            if (seledItemt != null)
            {
                string guidID = seledItemt.id.ToString();
                string templateName = seledItemt.TemplateName.ToString();
                // The category is looked up by template name alone; the other two arguments are
                // passed as empty strings.
                TemplateCategory templateCategory = getCurrentTC("", templateName, "");
                List<TemplateCategory> tmcItems = new List<TemplateCategory>();
                if (templateCategory == null)
                {
                    FrmMessage.Show("获取对应的模板类型信息为空"); return;
                }
                tmcItems.Add(templateCategory);
                // The item list is reloaded from the controller instead of being read from the
                // grid, so the export works from the current configuration. The selected row only
                // supplies the id to match.
                List<TemplateCategoryItem> materialItemList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(tmcItems);
                if (materialItemList == null || materialItemList.Count <= 0)
                {
                    FrmMessage.Show("获取最新配置信息为空"); LogHelper.WriteLog("获取最新配置信息为空【】"); return;
                }
                // Entries with a null or empty id are never matched. If no entry has the row's id,
                // the handler ends without a message.
                TemplateCategoryItem ItemE = materialItemList.Find(c => ((!string.IsNullOrEmpty(c.id)) && (c.id.Equals(guidID))));
                if (ItemE != null)
                {
                    string saveFile = string.Empty;
                    SaveFileDialog saveDialog = new SaveFileDialog();
                    #region 根据文件保存类型，获取对应类型的过滤条件，进行过滤。
                    // The filter depends on ExeStartType: "multi" offers EFL, "single" offers ESL,
                    // and an empty value also offers ESL. Any other value leaves Filter unset.
                    if (!string.IsNullOrEmpty(ExeStartType))
                    {
                        switch (ExeStartType.ToLower())
                        {
                            case "multi":
                                saveDialog.Filter = string.Format("范本文件(*.{0})|*.{1}", "EFL".ToUpper(), "EFL".ToLower());
                                break;
                            case "single":
                                saveDialog.Filter = string.Format("素材文件(*.{0})|*.{1}", "ESL".ToUpper(), "ESL".ToLower());
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        saveDialog.Filter = string.Format("素材文件(*.{0})|*.{1}", "ESL".ToUpper(), "ESL".ToLower());
                    }
                    #endregion
                    saveDialog.FileName = !string.IsNullOrEmpty(seledItemt.name) ? seledItemt.name : "";
                    saveDialog.FilterIndex = 2;
                    saveDialog.RestoreDirectory = true;
                    saveDialog.Title = "导出";
                    // Cancelling the dialog hides the progress bar and ends the export before
                    // anything is written.
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        saveFile = saveDialog.FileName;
                    }
                    else
                    {
                        this.progressbar.Visible = false;
                        return;
                    }

                    this.progressbar.LoadingInfo = "文件导出中...";
                    this.progressbar.Visible = true;

                    Comm.Library.Zip.ZipFile zipFile = new Comm.Library.Zip.ZipFile();
                    // The source is the category's instance folder plus ItemE.filePath. For
                    // example, a folder "<dir>" and filePath "abc" give "<dir>\abc".
                    string tDateDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(templateCategory);
                    string destPath, zipFilePath, _TempFileDir;
                    destPath = string.Format(@"{0}{1}", tDateDir, Path.DirectorySeparatorChar);
                    zipFilePath = destPath + ItemE.filePath;

                    // Passing null returns the root template folder, whose Temp subfolder holds
                    // the staged archive below.
                    string TemplateWareHourseRootDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(null);
                    _TempFileDir = string.Format(@"{0}{1}", TemplateWareHourseRootDir, Path.DirectorySeparatorChar);

                    //首先假设导出目标为素材或者范本库，要特殊处理
                    bool isResetTargetPath = false;
                    string FilePath = string.Format(@"{0}", saveFile);
                    // When the chosen extension contains EFL or ESL, the archive is first written
                    // to "<root>\Temp\<chosen name>.rar" and afterwards copied over the chosen
                    // file. If preparing that staging path throws, the error is logged, FilePath
                    // stays the chosen file and isResetTargetPath stays false, so the archive is
                    // written directly.
                    if (Path.GetExtension(saveFile).ToUpper().Contains("EFL") ||
                        Path.GetExtension(saveFile).ToUpper().Contains("ESL"))
                    {
                        try
                        {
                            //缓冲文件
                            string _tagetRarPath = _TempFileDir + @"Temp" + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(saveFile) + ".rar";

                            if (!Directory.Exists(Path.GetDirectoryName(_tagetRarPath))) Directory.CreateDirectory(Path.GetDirectoryName(_tagetRarPath));
                            // An old staged file with the same name is deleted so the zip step
                            // writes a fresh file.
                            if (File.Exists(_tagetRarPath)) File.Delete(_tagetRarPath);
                            FilePath = _tagetRarPath;
                            isResetTargetPath = true;
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(" 删除压缩文件目录中的缓存文件异常，异常：" + ex.Message, ex);
                        }
                    }

                    //范本文件夹导出
                    if (templateCategory.FileType.ToLower().Contains("folder") && Directory.Exists(zipFilePath))
                    {
                        //2018.10.20 版本更新： 做数据文件导出时，先复制为缓存文件夹文件，后对缓存文件夹文件进行压缩操作。
                        try
                        {
                            // "<dir>\Temp" is deleted and recreated on every folder export, so
                            // files from an earlier export never end up in this archive.
                            string _cachedFilePath = destPath + @"Temp";
                            if (Directory.Exists(_cachedFilePath))
                                Directory.Delete(_cachedFilePath, true);

                            if (!Directory.Exists(_cachedFilePath))
                                Directory.CreateDirectory(_cachedFilePath);

                            // All files at every depth are listed. Directories that contain no
                            // files are not reproduced in the cache.
                            string[] _filenames = Directory.GetFiles(zipFilePath, "*.*", SearchOption.AllDirectories);

                            if (_filenames != null && _filenames.Length != 0)
                            {
                                for (int i = 0; i < _filenames.Length; i++)
                                {
                                    string tempPath = _filenames[i];
                                    //对文件属性的判断
                                    string _filename = Path.GetFileName(tempPath);
                                    //不包含临时文件，“~$”
                                    if (string.IsNullOrEmpty(_filename) || _filename.Contains("~$"))
                                        continue;

                                    // The cache path mirrors the source by string replacement of
                                    // the source root. For example, "<dir>\abc\sub\a.docx" becomes
                                    // "<dir>\Temp\sub\a.docx".
                                    string _actualPath = tempPath.Replace(zipFilePath, _cachedFilePath);

                                    string _actualDir = Path.GetDirectoryName(_actualPath);
                                    if (!Directory.Exists(_actualDir))
                                    {
                                        Directory.CreateDirectory(_actualDir);
                                    }
                                    File.Copy(tempPath, _actualPath, true);
                                }

                                // The zip source is switched to the cache only when at least one
                                // file was found. With an empty folder, or an exception earlier in
                                // this block, the original folder is zipped instead.
                                zipFilePath = _cachedFilePath;//Assign dirctory which copyed. 
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("导出时，创建缓存文件夹异常：" + ex.Message, ex);
                        }

                        try
                        {
                            // The static helper compresses the whole folder into FilePath, which
                            // is either the staged .rar or the chosen file.
                            Comm.Library.Zip.ZipFile.ZipFileDirectory(zipFilePath, FilePath);


                            // With staging, the archive is copied over the chosen file,
                            // overwriting it, and the staged copy is then removed.
                            if (isResetTargetPath)
                            {
                                File.Copy(FilePath, saveDialog.FileName, true);
                                File.Delete(FilePath);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A compression or copy failure is logged, the progress bar is hidden,
                            // a failure message is shown, and the handler returns.
                            LogHelper.WriteLog("导出时，压缩文件异常：" + ex.Message, ex);
                            this.progressbar.Visible = false;
                            FrmMessage.Show("文件导出失败");
                            return;
                        }
                    }
                    else if (templateCategory.FileType.ToLower().Contains("doc") && File.Exists(zipFilePath))
                    {
                        string _cachedFilePath = destPath + @"Temp" ;
                        if (!Directory.Exists(_cachedFilePath))
                            Directory.CreateDirectory(_cachedFilePath);

                        // The info object is filled from the grid row rather than from the
                        // reloaded ItemE. CreateNewTemplateInfoXml returns the path of the info
                        // file that is zipped next to the document.
                        AddFormBaseinfo Wordinfo = new AddFormBaseinfo();
                        Wordinfo.guidID = seledItemt.id;
                        Wordinfo.fileName = seledItemt.name;
                        Wordinfo.FilePath = seledItemt.filePath;
                        Wordinfo.templateType = seledItemt.TemplateName;
                        Wordinfo.templateTypeCode = seledItemt.TemplateCode;
                        Wordinfo.industryType = seledItemt.industryName;
                        Wordinfo.industryTypeCode = seledItemt.industryCode;
                        // These assignments write into professionalType and
                        // templateProfessionalType, so both must be non-null after AddFormBaseinfo
                        // is constructed.
                        Wordinfo.professionalType.id = seledItemt.professionalCode;
                        Wordinfo.professionalType.purcatacategory_name = seledItemt.professionalName;
                        Wordinfo.bidOpenListSubType = seledItemt.bidOpenListSubType;
                        Wordinfo.bidOpenListSubTypeName = seledItemt.bidOpenListSubTypeName;
                        Wordinfo.version = seledItemt.versionID;
                        Wordinfo.desc = seledItemt.introduction;
                        Wordinfo.isHaveUpload = seledItemt.isHaveUpload;
                        Wordinfo.status = seledItemt.status;
                        Wordinfo.biddingDocStruVisble = seledItemt.isBiddingDocStruVisble;
                        Wordinfo.templateProfessionalType.id = seledItemt.templateProfessionalCode;
                        Wordinfo.templateProfessionalType.purcatacategory_name = seledItemt.templateProfessionalName;
                       
                        string newWordFilePath = MaterialsTemplateController.Manager.CreateNewTemplateInfoXml(Wordinfo);


                        List<string> files = new List<string>();
                        files.Add(zipFilePath);

                        // The document is always zipped. The info file is added only if the
                        // returned path exists on disk.
                        if (File.Exists(newWordFilePath))
                        {
                            files.Add(newWordFilePath);
                        }
                        else
                        {
                            // The progress bar is hidden while the user is asked whether to go on.
                            // Any answer other than OK ends the export, and OK archives the
                            // document alone.
                            this.progressbar.Visible = false;
                            string showInfo = "范本文件导出时，创建对应的信息文件失败，是否继续导出？";
                            if (FrmMessage.Show(showInfo, "提示", FrmMessageType.ConfirmCancel) != DialogResult.OK)
                            {
                                return;
                            }

                            this.progressbar.Visible = true;
                        }

                        try
                        {
                            // Unlike the folder branch, this uses the instance ZipFiles to pack an
                            // explicit list of files.
                            zipFile.ZipFiles(files, FilePath);


                            if (isResetTargetPath)
                            {
                                File.Copy(FilePath, saveDialog.FileName, true);
                                File.Delete(FilePath);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("导出时，压缩文件异常：" + ex.Message, ex);
                            this.progressbar.Visible = false;
                            FrmMessage.Show("文件导出失败");
                            return;
                        }


                    }
                    else
                    {
                        // Reached when FileType contains neither "folder" nor "doc", or when the
                        // expected folder or file is missing.
                        this.progressbar.Visible = false;
                        FrmMessage.Show("未找到对应的范本文件夹");
                        return;
                    }


                    // Success is reported only if the chosen file exists afterwards. The progress
                    // bar is hidden in either case.
                    if (File.Exists(saveDialog.FileName))
                    {
                        this.progressbar.Visible = false;
                        FrmMessage.Show("文件导出成功");
                    }
                    this.progressbar.Visible = false;
                }
            }
            else
            {
                this.progressbar.Visible = false;
                // The prompt includes the raw ExeStartType text.
                string showInfo = string.Format("请选择需要导出的{0}", this.ExeStartType);
                FrmMessage.Show(showInfo);
            }

        }


        /// <summary>
        /// 解压缩文件到目标位置
        /// </summary>
        /// <param name="_sourceFile"></param>
        /// <param name="_desDir"></param>
        /// <returns></returns>
        public bool TemplateZipToFile(string _sourceFile, string _desDir) 
        {
            // Starts as true and becomes false when the inputs are rejected or any step throws.
            bool result = true;
            try
            {
                // Nothing is done, and false is returned, unless the source file exists and a
                // destination is given. An exception is logged and returns false.
                if (!string.IsNullOrEmpty(_sourceFile) && File.Exists(_sourceFile) && !string.IsNullOrEmpty(_desDir))
                {
                    string _desDefaultDir = string.Empty; 
                    //目标为文件时取其所在目录
                    if (File.Exists(_desDir))
                    {
                        _desDefaultDir = Path.GetDirectoryName(_desDir);
                    }
                    else //是目录
                    {
                        _desDefaultDir = _desDir;
                    }

                    // Both inner branches delete recursively, so the target folder is wiped
                    // whether or not it holds files, and is then recreated empty.
                    if (Directory.Exists(_desDefaultDir))
                    {
                        string[] fileNames = Directory.GetFiles(_desDefaultDir, "*.*", SearchOption.AllDirectories);
                        if (fileNames != null && fileNames.Length != 0)
                        {
                            Directory.Delete(_desDefaultDir, true);
                        }
                        else {
                            Directory.Delete(_desDefaultDir, true);
                        }
                    }
                    //初始化对应目录
                    if (!Directory.Exists(_desDefaultDir)) Directory.CreateDirectory(_desDefaultDir);

                    //进行解压缩
                    Comm.Library.Zip.UnZipFile unZipFile = new Comm.Library.Zip.UnZipFile();
                    // UnZip takes a two-element array of source archive and destination. The
                    // original _desDir is passed, not the resolved folder.
                    string[] filepath = { _sourceFile, _desDir };
                    unZipFile.UnZip(filepath);
                }
                else { result = false; }
            }
            catch (Exception ex)
            {
                // Exceptions from deleting, creating or unzipping are caught here, so callers see
                // only the false result and the log entry.
                result = false;
                string exMsg = ex.Message;
                 LogHelper.WriteLog("范本文件导入时，数据解压发生异常,原因:" + exMsg, ex);
            }
            return result;
        }
        #endregion

        #region 全局工具条按钮
        /// <summary>
        /// 模板复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCopy_Click(object sender, EventArgs e)
        {
            // This uses the same detach and reattach pattern as the export button: the copy runs
            // only when btClickIsLeft accepts the click, and the handler ends attached.
            this.btCopy.Click -= btCopy_Click;
            if (!btClickIsLeft(e)) { this.btCopy.Click += btCopy_Click; return; }
            this.btCopy.Click += btCopy_Click;
            // The finally block hides the progress bar on every exit, including the early returns
            // inside the try. The calls that hide it before a return are therefore repeated work.
            try
            {
                TemplateCategoryItem SelectedRowDataTC = this.GetCurrentSelectedRow();

                if (SelectedRowDataTC != null)
                {
                    UpdateProgressBarInfo(true, 5, "文件复制中...");
                    // A missing id stops the copy because the id is the only key used to find the
                    // entry in the reloaded list.
                    string guidID = !string.IsNullOrEmpty(SelectedRowDataTC.id) ? SelectedRowDataTC.id.ToString() : string.Empty;
                    if (string.IsNullOrEmpty(guidID))
                    {
                        UpdateProgressBarInfo(false, 5, "文件复制中...");
                        FrmMessage.Show("没有查找到对应的数据文件"); LogHelper.WriteLog("没有查找到对应的数据文件，guiID为空"); return;
                    }
                    string templateName = !string.IsNullOrEmpty(SelectedRowDataTC.TemplateName) ? SelectedRowDataTC.TemplateName.ToString() : string.Empty;
                    TemplateCategory templateCategory = getCurrentTC("", templateName, "");
                    List<TemplateCategory> tmcItems = new List<TemplateCategory>();
                    tmcItems.Add(templateCategory);
                    // The list is reloaded so that copy numbering below counts every entry that
                    // currently exists in the category.
                    List<TemplateCategoryItem> materialItemList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(tmcItems);
                    if (materialItemList == null || materialItemList.Count <= 0) 
                    {
                        UpdateProgressBarInfo(false, 5, "文件复制中...");
                        FrmMessage.Show("获取最新配置信息为空"); LogHelper.WriteLog("获取最新配置信息为空[_materialItemList 为空]"); return;
                    }
                    // When no entry matches, the try block ends with no message and the finally
                    // hides the progress bar.
                    TemplateCategoryItem ItemE = materialItemList.Find(c => ((!string.IsNullOrEmpty(c.id)) && (c.id.Equals(guidID))));

                    if (ItemE != null)
                    {
                        //缓存名称
                        string PathName = ItemE.filePath;
                        // The "N" format is 32 hex digits without hyphens. The same value becomes
                        // the new item's id and its folder or file name.
                        string newCodePath = Guid.NewGuid().ToString("N");

                        string tDateDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(templateCategory);
                        string destPath, souPath, desPath;
                        destPath = string.Format(@"{0}{1}", tDateDir, Path.DirectorySeparatorChar);
                        souPath = destPath + PathName;
                        // The copy sits next to the source inside the same category folder, named
                        // by the new GUID.
                        desPath = string.Format(@"{0}\{1}", destPath, newCodePath);
                        //判断文件类型，根据文件类型来操作
                        if (templateCategory.FileType.ToLower().Contains("folder"))//范本文件夹复制
                        {
                            // A folder template is copied whole by the controller's CopyFolder
                            // into the GUID-named folder.
                            MaterialsTemplateController.Manager.CopyFolder(souPath, desPath);
                        }
                        else if (templateCategory.FileType.ToLower().Contains("doc"))//范本文件复制
                        {
                            string filename = Path.GetFileName(souPath);

                            // The extension after the last dot is kept, so "a.b.docx" copies to
                            // "<guid>.docx". A name with no dot gets no extension.
                            if (filename.Contains(".")) desPath = desPath + filename.Substring(filename.LastIndexOf("."));

                            // The third argument lets File.Copy overwrite an existing file at the
                            // GUID name.
                            File.Copy(souPath, desPath,true);
                        }

                        TemplateCategoryItem newAaddItem = new TemplateCategoryItem();
                        //根据文件类型获取信息
                        if (templateCategory.FileType.ToLower().Contains("folder") && Directory.Exists(desPath))
                        {
                            // Every .xml file in the copied folder is scanned. The first one whose
                            // name contains "SingleFileBaseInfo.xml" is treated as the info file.
                            List<string> dirPathCollec = Directory.GetFiles(desPath, "*.xml", SearchOption.AllDirectories).ToList();
 
                            string fixedFile = "SingleFileBaseInfo.xml";
                            List<string> dirFileCollec = dirPathCollec.FindAll(c =>
                                        ((!string.IsNullOrEmpty(c)) && Path.GetFileName(c).Contains(fixedFile)));
                          
                            if (dirFileCollec != null && dirFileCollec.Count > 0)
                            {
                                // The info file is read with root element "templateList". A null
                                // or empty result is reported as a damaged file and the copy stops
                                // before the list is updated.
                                List<TemplateCategoryItem> infoItemsColle = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(dirFileCollec[0], "templateList");
                                if (infoItemsColle == null || infoItemsColle.Count <= 0) { FrmMessage.ShowModal("该文件已损坏，请选择其他文件复制！"); return; }
                                if (infoItemsColle != null && infoItemsColle.Count > 0)
                                {
                                    //该处用于准备编写Code数据集合 ，导出用。
                                    List<TemplateCategoryItem> tempStorage = new List<TemplateCategoryItem>();

                                    newAaddItem.versionID = infoItemsColle[0].versionID;
                                    newAaddItem.id = newCodePath;
                                    // For folders, the base name comes from the info file's first
                                    // entry, not from the grid row.
                                    string oldName = infoItemsColle[0].name;
                                    string portName = "-副本";
                                    // strmatch is the name with "-副本" appended. ErrorMatch has the
                                    // suffix twice, so copies of copies are left out of the
                                    // numbering.
                                    string strmatch = oldName + portName;
                                    string ErrorMatch = string.Format("{0}{1}", strmatch, portName);
                                    //已经存在的副本物料数据集（集合中数据）
                                    List<TemplateCategoryItem> LikeCollection = materialItemList.FindAll(c =>
                                        (!string.IsNullOrEmpty(c.name)) && c.name.Contains(strmatch) && (!c.name.Contains(ErrorMatch)));
                                    //查询与当前名称相近数据进行数量赋值
                                    if (LikeCollection != null && LikeCollection.Count > 0)
                                    {
                                        string cpCount = string.Empty;
                                        int MasterValu = 0;
                                        foreach (var likeItem in LikeCollection)
                                        {
                                            // The text after the last strmatch is searched for a
                                            // "(n)" counter. For example, "A-副本(3)" leaves "(3)",
                                            // which gives 3.
                                            string strCM = likeItem.name.Substring(likeItem.name.LastIndexOf(strmatch) + strmatch.Length);
                                            try
                                            {
                                                if (strCM.Contains("(") && strCM.Contains(")"))
                                                {
                                                    int indexLS = strCM.IndexOf("(");
                                                    int indexRS = strCM.IndexOf(")");
                                                    if (indexRS > indexLS)
                                                    {
                                                        string countSig = strCM.Substring(indexLS + 1, indexRS - indexLS - 1);
                                                        // A non-numeric counter makes Convert.ToInt32 throw.
                                                        // That entry is logged and skipped while the other
                                                        // candidates are still counted.
                                                        int sigVal = Convert.ToInt32(countSig);
                                                        if (sigVal > MasterValu) MasterValu = sigVal;
                                                    }
                                                }
                                            }
                                            catch (Exception ex) { LogHelper.WriteLog(ex.Message, ex); }
                                        }

                                        // The new counter is the largest counter found plus one.
                                        // With only "A-副本" present the maximum stays 0 and the
                                        // name becomes "A-副本(1)"; with "A-副本(1)" and "A-副本(3)" it
                                        // becomes "A-副本(4)". With no candidates the name is plain
                                        // "A-副本".
                                        if (MasterValu == 0) { cpCount = "1"; }
                                        else { cpCount = (MasterValu + 1).ToString(); }
                                        newAaddItem.name = strmatch + string.Format("({0})", cpCount);
                                    }
                                    else
                                    { newAaddItem.name = strmatch; }

                                    // A folder copy is stored under its GUID, so filePath equals
                                    // the new id.
                                    newAaddItem.filePath = newAaddItem.id;

                                    // The pattern gives an eight-digit year-month-day, a space,
                                    // then 24-hour time with seconds.
                                    newAaddItem.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                                    newAaddItem.TemplateCode = infoItemsColle[0].TemplateCode;
                                    newAaddItem.TemplateName = infoItemsColle[0].TemplateName;
                                    newAaddItem.industryCode = infoItemsColle[0].industryCode;
                                    newAaddItem.industryName = infoItemsColle[0].industryName;
                                    newAaddItem.professionalCode = infoItemsColle[0].professionalCode;
                                    newAaddItem.professionalName = infoItemsColle[0].professionalName;        
                                    newAaddItem.templateProfessionalCode = infoItemsColle[0].templateProfessionalCode;
                                    newAaddItem.templateProfessionalName = infoItemsColle[0].templateProfessionalName;
                                    newAaddItem.bidOpenListSubType = infoItemsColle[0].bidOpenListSubType;
                                    newAaddItem.bidOpenListSubTypeName = infoItemsColle[0].bidOpenListSubTypeName;
                                    newAaddItem.introduction = infoItemsColle[0].introduction;
                                    newAaddItem.isBiddingDocStruVisble = infoItemsColle[0].isBiddingDocStruVisble;
                                    newAaddItem.defaultFileName = infoItemsColle[0].defaultFileName;
                                    // Status "1" and isHaveUpload "false" are set directly instead
                                    // of being taken from the source entry.
                                    newAaddItem.status = "1";   //复制不继承更新状态
                                    newAaddItem.isHaveUpload = "false"; //复制不继承上传状态
                                    tempStorage.Add(newAaddItem);


                                    // The copied folder's info file is overwritten with a
                                    // one-entry list, so the copy's own metadata carries the new
                                    // id and name.
                                    XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(tempStorage, "templateList", dirFileCollec[0]);
                                }

                            }
                            else {
                                // A copied folder without an info file is reported as damaged and
                                // the copy stops.
                                FrmMessage.ShowModal("该文件已损坏，请选择其他文件复制！"); return;
                            }
                        }
                        else if (templateCategory.FileType.ToLower().Contains("doc") && File.Exists(desPath))
                        {
                            newAaddItem.versionID = SelectedRowDataTC.versionID;
                            newAaddItem.id = newCodePath;
                            string oldName = SelectedRowDataTC.name;
                            string portName = "-副本";
                            // This numbering is the same as in the folder branch above.
                            string strmatch = oldName + portName;
                            string ErrorMatch = string.Format("{0}{1}", strmatch, portName);
                            //已经存在的副本物料数据集（集合中数据）
                            List<TemplateCategoryItem> LikeCollection = materialItemList.FindAll(c =>
                                (!string.IsNullOrEmpty(c.name)) && c.name.Contains(strmatch) && (!c.name.Contains(ErrorMatch)));
                            //查询与当前名称相近数据进行数量赋值
                            if (LikeCollection != null && LikeCollection.Count > 0)
                            {
                                string cpCount = string.Empty;
                                int MasterValu = 0;
                                foreach (var likeItem in LikeCollection)
                                {
                                    string strCM = likeItem.name.Substring(likeItem.name.LastIndexOf(strmatch) + strmatch.Length);
                                    try
                                    {
                                        if (strCM.Contains("(") && strCM.Contains(")"))
                                        {
                                            int indexLS = strCM.IndexOf("(");
                                            int indexRS = strCM.IndexOf(")");
                                            if (indexRS > indexLS)
                                            {
                                                string countSig = strCM.Substring(indexLS + 1, indexRS - indexLS - 1);
                                                int sigVal = Convert.ToInt32(countSig);
                                                if (sigVal > MasterValu) MasterValu = sigVal;
                                            }
                                        }
                                    }
                                    catch (Exception ex) { LogHelper.WriteLog(ex.Message, ex); }
                                }

                                if (MasterValu == 0){ cpCount = "1"; }
                                else {  cpCount = (MasterValu + 1).ToString(); }
                                newAaddItem.name = strmatch + string.Format("({0})", cpCount);
                            }
                            else
                            { newAaddItem.name = strmatch; }

                            // A doc copy is stored under its GUID plus the kept extension, for
                            // example "<guid>.docx".
                            newAaddItem.filePath = Path.GetFileName(desPath);

                            newAaddItem.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                            newAaddItem.TemplateCode = SelectedRowDataTC.TemplateCode;
                            newAaddItem.TemplateName = SelectedRowDataTC.TemplateName;
                            newAaddItem.industryCode = SelectedRowDataTC.industryCode;
                            newAaddItem.industryName = SelectedRowDataTC.industryName;
                            newAaddItem.professionalCode = SelectedRowDataTC.professionalCode;
                            newAaddItem.professionalName = SelectedRowDataTC.professionalName;
                            newAaddItem.templateProfessionalCode = SelectedRowDataTC.templateProfessionalCode;
                            newAaddItem.templateProfessionalName = SelectedRowDataTC.templateProfessionalName;
                            newAaddItem.bidOpenListSubType = SelectedRowDataTC.bidOpenListSubType;
                            newAaddItem.bidOpenListSubTypeName = SelectedRowDataTC.bidOpenListSubTypeName;
                            newAaddItem.introduction = SelectedRowDataTC.introduction;
                            newAaddItem.isBiddingDocStruVisble = SelectedRowDataTC.isBiddingDocStruVisble;

                            newAaddItem.isHaveUpload = "false"; //复制不继承上传状态
                            newAaddItem.status = "1";   //复制不继承更新状态

                        }
                        else { FrmMessage.Show("该文件已损坏，请选择其他文件复制！"); LogHelper.WriteLog("复制范本文件异常,FileType:" + templateCategory.FileType + ",Name:" + SelectedRowDataTC.name + "GuidID" + guidID); return; }

                        // The list is read once more and the new entry is placed at index 0. If
                        // the list comes back empty, nothing is saved and no message is shown.
                        List<TemplateCategoryItem> newItems = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(tmcItems);
                        if (newItems.Count > 0)
                        {
                            newItems.Insert(0, newAaddItem);

                            // The whole list is written back for the category. Only when the save
                            // succeeds does the query run again to refresh the grid.
                            if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(templateCategory, newItems))
                            {
                                BtQueryClickMessageShow(false, 1, 1, 0);
                            }
                            else { FrmMessage.Show("文件更新配置文件异常"); }

                        }

                    }
                }
                else
                {
                    string showInfo = string.Format("请选择需要复制的{0}", this.ExeStartType);
                    FrmMessage.Show(showInfo);
                }
            }
            catch (Exception ex) { LogHelper.WriteLog(string.Format("异常: {0}", ex.Message), ex); }
            finally { UpdateProgressBarInfo(false, 5, "文件复制中..."); }
        }

        #endregion


        #region 辅助控件绘制
        private void pnlSearchName_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The sender is treated as a Panel, and a one-pixel ChapterBorderColor border is
                // drawn on all four sides. Drawing errors are logged, not thrown.
                var pnl = sender as Panel; Color clr = ChapterBorderColor;
                ControlPaint.DrawBorder(e.Graphics, pnl.ClientRectangle, clr, 1, ButtonBorderStyle.Solid,//左边  
                                                                                     clr, 1, ButtonBorderStyle.Solid,//上边  
                                                                                     clr, 1, ButtonBorderStyle.Solid,//右边  
                                                                                     clr, 1, ButtonBorderStyle.Solid);//底边  
            }
            catch (Exception ex){ LogHelper.WriteLog(ex.Message, ex); }
        }
        private void pnlBorder_tableType_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // This matches the border above except that the right edge is drawn Transparent.
                var pnl = sender as Panel; Color clr = ChapterBorderColor;
                ControlPaint.DrawBorder(e.Graphics, pnl.ClientRectangle, clr, 1, ButtonBorderStyle.Solid,//左边  
                                                                                     clr, 1, ButtonBorderStyle.Solid,//上边  
                                                                                     Color.Transparent, 1, ButtonBorderStyle.Solid,//右边  
                                                                                     clr, 1, ButtonBorderStyle.Solid);//底边  
            }
            catch (Exception ex) { LogHelper.WriteLog(ex.Message, ex); }
        }
        private void pnlTemplateALLList_Paint(object sender, PaintEventArgs e)
        {
            // The left edge has width 0 and so is not drawn. The right edge uses
            // ChapterBorderColor, and the top and bottom use this fixed RGB color.
            Color clr = System.Drawing.Color.FromArgb(161, 178, 211);
            ControlPaint.DrawBorder(e.Graphics, this.pnlTemplateALLList.ClientRectangle, clr, 0, ButtonBorderStyle.Solid, clr, 1, ButtonBorderStyle.Solid, ChapterBorderColor, 1, ButtonBorderStyle.Solid, clr, 1, ButtonBorderStyle.Solid);
        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // This draws on pnl_MaiDataFram's bounds whatever the sender is, with a one-pixel
            // ChapterBorderColor on every side.
            Color clr = ChapterBorderColor;
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.pnl_MaiDataFram.ClientRectangle, clr, 1, System.Windows.Forms.ButtonBorderStyle.Solid, clr, 1, System.Windows.Forms.ButtonBorderStyle.Solid, clr, 1, System.Windows.Forms.ButtonBorderStyle.Solid, clr, 1, System.Windows.Forms.ButtonBorderStyle.Solid);
        }

        private void FrmMaterialsTemplateManageExe_ClientSizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Centres ctrlPage1 horizontally inside panel2 and keeps its Y position. For
                // example, a panel width of 800 and a pager width of 300 give x = 250.
                int pnlWitdh = this.panel2.Width;
                int ctrPageWitdh = this.ctrlPage1.Width;
                ctrlPage1.Location = new System.Drawing.Point((pnlWitdh - ctrPageWitdh) / 2, ctrlPage1.Location.Y);
            }
            catch (Exception ex) { LogHelper.WriteLog(string.Format("异常: {0}", ex.Message), ex); }
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {
            // Only the right edge uses the blue-grey color. The left edge has width 0, and the top
            // and bottom are white.
            Color clr = System.Drawing.Color.FromArgb(161, 178, 211);
            ControlPaint.DrawBorder(e.Graphics, this.pnlLeftFrame.ClientRectangle, Color.White, 0, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, clr, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid);
        }

        private void pnlFenye_Paint(object sender, PaintEventArgs e)
        {
            // Only the top edge uses ChapterBorderColor. The other edges are drawn white.
            Color clr = ChapterBorderColor;
            ControlPaint.DrawBorder(e.Graphics, this.pnlFenye.ClientRectangle, Color.White, 1, ButtonBorderStyle.Solid, clr, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 查询文本框内鼠标控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQueryName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The first key press clears the placeholder text and switches to black. KeyPress
            // fires before the character is applied, so a Backspace (char 8) with one character
            // left means the box is about to empty, and the placeholder is put back.
            if ((sender as TextBox).Text == "请输入文件名称") { (sender as TextBox).Text = string.Empty; (sender as TextBox).ForeColor = Color.Black; }
            if (e.KeyChar == 8 && (sender as TextBox).Text.Length == 1)
            {
                (sender as TextBox).Text = "请输入文件名称";
                (sender as TextBox).ForeColor = Color.LightGray;
            }
        }
        private void txtQueryName_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl or Enter runs the query. btQuery_Click is called with null sender and args, so it must
            // not rely on them.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Return)
            {
                try { btQuery_Click(null, null); }
                catch (Exception ex) { LogHelper.WriteLog("异常：" + ex.Message, ex); }
            }
        }

        private void txtQueryName_MouseHover(object sender, EventArgs e)
        {
            // Hovering clears the placeholder and moves focus to the query button.
            if ((sender as TextBox).Text == "请输入文件名称")
            {
                this.btQuery.Focus();
                (sender as TextBox).Text = string.Empty;
                (sender as TextBox).ForeColor = Color.Black;
            }
        }

        private void txtQueryName_MouseLeave(object sender, EventArgs e)
        {
            // Leaving an empty box puts the grey placeholder back.
            if ((sender as TextBox).Text == string.Empty)
            {
                (sender as TextBox).Focus();
                (sender as TextBox).Text = "请输入文件名称";
                (sender as TextBox).ForeColor = Color.LightGray;
            }
        }

        //对分页显示行数cmb做的限制操作(不允许进行键盘输入)
        private void cmbEveryOne_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key as handled blocks typing, so the page size changes only through
            // list selection.
            e.Handled = true;
        }
        //对分页显示行数cmb发生索引改变后的相应操作
        private void cmbEveryOne_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric entry makes Convert.ToInt32 throw, and the catch below logs it.
                int pageSize = Convert.ToInt32(this.cmbEveryOne.Text);
                // For local files the pager is reset to page 1 with the cached row count and the
                // grid is rebound. An empty or null cache resets the pager with "1" and binds
                // nothing.
                if (this.currentFileManageType == FileManageType.LocalFile)
                {
                    if (this.dtALL != null && dtALL.Count > 0)
                    {
                        updateCtrlPageData(this.dtALL.Count.ToString(), 1);
                        ToPageBindGrid(1);
                    }
                    else { updateCtrlPageData("1", 1); }

                }
                else if (this.currentFileManageType == FileManageType.NetWorkFile)
                {
                    // For network files the pager is reset with "-1" as the count and page 1, and
                    // the query runs again through BtQueryClickMessageShow.
                    updateCtrlPageData("-1", 1);
                    BtQueryClickMessageShow(true, 1, 1, 0);
                }
            }
            catch (Exception ex) { LogHelper.WriteLog("每页显示行数下拉框索引变化事件执行异常，异常:" + ex.Message, ex); }
        }
        #endregion

    }

}
