/*
 * Adds and edits entries in the template manager form. btAdd_Click collects details through
 * FrmMaterialsTemplateAdd and copies a template folder or file into the category's instance
 * directory under the new entry's guid. It then starts the template tool, either in-process or as
 * an external executable depending on configuration, and NewAddXmlInfo records the entry at the
 * head of the category's list file. repositoryItemButtonEdit1_Click reopens a stored entry in the
 * tool, and repositoryItemButtonEdit2_Click rewrites its descriptive fields in the list file and,
 * for folder categories, in the folder's own info file. These methods share the listTemplateType
 * cache, which getCurrentTC searches and two of them load on demand, and the progressbar, shown
 * while they work and hidden when they stop.
 */
namespace WELRITEC.MaterialsManager
{
    using Comm.Controls.Asynchronous;
    using Comm.Library;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList.Nodes;
    using WELRITEC.BaseLibrary;
    using WELRITEC.FrmMessageBox;
    using WELRITEC.MaterialsManager.Controllers;
    using WELRITEC.MaterialsManager.Models;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmMaterialsTemplateManage : XtraForm
    {
        /// <summary>
        /// Turns the add dialog's AddFormBaseinfo into a TemplateCategoryItem and saves it at the
        /// front of its category's list file. The argument must be an AddFormBaseinfo or the cast
        /// throws. btAdd_Click calls it only after its copy step succeeded, so filePath here points
        /// at what that method made: the guid-named folder for folder categories, or the
        /// guid-plus-extension file name it put in FilePath. On success the progressbar is left for
        /// the caller to hide.
        /// </summary>
        public void NewAddXmlInfo(object _obj)
        {
            AddFormBaseinfo newBase = (AddFormBaseinfo) _obj;
            // Fetched before the category lookup; the new item is inserted into this list and the
            // whole list is then written back.
            List<TemplateCategoryItem> currentListBy = this.GetListByTemplateCate(newBase.templateType);
            TemplateCategoryItem addToList = new TemplateCategoryItem();
            addToList.id = newBase.guidID;
            // The category cache is loaded only when it is null or empty, so a non-empty cache is
            // never refreshed here.
            if ((this.listTemplateType == null) || (this.listTemplateType.Count <= 0))
            {
                this.listTemplateType = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();
            }
            // Matches by display name, exactly and case-sensitively, because templateType carries
            // the category name rather than its code.
            TemplateCategory currentTC = this.listTemplateType.Find(m => m.Name.Equals(newBase.templateType));
            // Without a matching category nothing is saved; the progressbar is hidden and a
            // message is shown.
            if (currentTC == null)
            {
                this.progressbar.Visible = false;
                FrmMessage.Show("获取本地模板类型异常");
            }
            else
            {
                // The FileType test ignores case. Folder entries keep only the text after the last
                // backslash of fileName as the display name, e.g. a path ending in \Plan gives
                // "Plan", while a name with no backslash stays whole because LastIndexOf returns
                // -1 and the start index becomes 0. filePath is the guid itself, the folder name
                // btAdd_Click created under the instance directory.
                if (currentTC.FileType.ToUpper().Equals("FOLDER"))
                {
                    string fileName = newBase.fileName;
                    addToList.name = fileName.Substring(fileName.LastIndexOf(@"\") + 1);
                    addToList.filePath = addToList.id;
                }
                else if (currentTC.FileType.ToUpper().Contains("DOC"))
                {
                    addToList.name = newBase.fileName;
                    addToList.filePath = string.Format("{0}", newBase.FilePath);
                }
                else
                {
                    addToList.name = newBase.fileName;
                    addToList.filePath = newBase.FilePath;
                }
                // Creation time is stored as text: an eight-digit year-month-day, a space, then
                // the 24-hour time.
                addToList.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                addToList.TemplateName = newBase.templateType;
                addToList.TemplateCode = newBase.templateTypeCode;
                addToList.industryName = newBase.industryType;
                addToList.industryCode = newBase.industryTypeCode;
                addToList.professionalName = newBase.professionalType.purcatacategory_name;
                addToList.professionalCode = newBase.professionalType.id;
                // A null or empty version falls back to "1.0".
                addToList.versionID = string.IsNullOrEmpty(newBase.version) ? "1.0" : newBase.version;
                addToList.introduction = newBase.desc;
                addToList.status = "1";
                // Inserted at index 0 so the newest entry comes first in the saved list.
                currentListBy.Insert(0, addToList);
                if (currentTC != null)
                {
                    // Writes the full list for this category. On success
                    // BtQueryClickMessageShow(false) is called; on failure a message is shown and
                    // the progressbar is left for the caller to hide.
                    if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(currentTC, currentListBy))
                    {
                        this.BtQueryClickMessageShow(false);
                    }
                    else
                    {
                        FrmMessage.Show("更新配置文件异常");
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a category in the cached listTemplateType by exactly one key: the id when it is
        /// non-empty, else the name, else the code. A later key is never tried when an earlier one
        /// is given but matches nothing, e.g. ("x", "Bid", "") searches ids only. Returns null when
        /// the cache is null or empty, since unlike NewAddXmlInfo it does not load it, and also
        /// when a lookup throws, for instance on an element whose compared field is null; the
        /// exception is logged.
        /// </summary>
        public TemplateCategory getCurrentTC(string _TCid, string _TCname, string _TCCode)
        {
            TemplateCategory c = null;
            try
            {
                if ((this.listTemplateType != null) && (this.listTemplateType.Count > 0))
                {
                    if (!string.IsNullOrEmpty(_TCid))
                    {
                        c = this.listTemplateType.Find(m => m.id.Equals(_TCid));
                    }
                    else if (!string.IsNullOrEmpty(_TCname))
                    {
                        c = this.listTemplateType.Find(m => m.Name.Equals(_TCname));
                    }
                    else if (!string.IsNullOrEmpty(_TCCode))
                    {
                        c = this.listTemplateType.Find(m => m.code.Equals(_TCCode));
                    }
                }
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                LogHelper.WriteLog(string.Format("获取对象的模板分类 异常: {0}", message), exception);
            }
            return c;
        }

        /// <summary>
        /// Only a right-button MouseEventArgs counts as not left, so middle clicks pass. A plain
        /// EventArgs, as raised when the button is activated from the keyboard, counts as left.
        /// </summary>
        private bool btClickIsLeft(EventArgs e)
        {
            bool flag = true;
            try
            {
                MouseEventArgs args = e as MouseEventArgs;
                if (args != null && args.Button == MouseButtons.Right)
                {
                    flag = false;
                }
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                LogHelper.WriteLog(string.Format("验证点击事件是否为左键 异常: {0}", message), exception);
                // An exception makes the click count as not left, so the caller ignores it.
                flag = false;
            }
            return flag;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // The handler is detached here and attached again on both branches below, so
            // btFileAdd.Click carries as many subscriptions of this handler after the click as
            // before it.
            this.btFileAdd.Click -= new EventHandler(this.btAdd_Click);
            if (!this.btClickIsLeft(e))
            {
                this.btFileAdd.Click += new EventHandler(this.btAdd_Click);
            }
            else
            {
                this.btFileAdd.Click += new EventHandler(this.btAdd_Click);
                // The dialog receives the code of the category whose name is shown in
                // cmbTemplateType, or null through the null-conditional access when getCurrentTC
                // finds none.
                FrmMaterialsTemplateAdd add = new FrmMaterialsTemplateAdd(false, this.getCurrentTC("", this.cmbTemplateType.Text, "")?.code);
                if (add.ShowDialog() == DialogResult.OK)
                {
                    // The progressbar is shown only after the dialog returns OK; each early return
                    // below hides it again.
                    this.progressbar.LoadingInfo = "范本文件新建中...";
                    this.progressbar.Visible = true;
                    // strPara ends up as the path handed to the template tool: the new instance
                    // folder for folder categories, or the full path of the copied file otherwise.
                    string currentDir = string.Empty;
                    string strPara = string.Empty;
                    // Lower-cased comparison, so "Folder" and "FOLDER" both take the folder
                    // branch.
                    if (add._baseinfo.TemplateCateg.FileType.ToLower().Equals("folder"))
                    {
                        // CreateNewTemplateInfoXml returns the path of a generated XML file; the
                        // branch goes on only if that file exists.
                        currentDir = MaterialsTemplateController.Manager.CreateNewTemplateInfoXml(add._baseinfo);
                        if (File.Exists(currentDir))
                        {
                            // The source template is chosen by category and professional id, and
                            // here it must be an existing directory.
                            string strTemplateDirName = MaterialsTemplateController.Manager.TemplateManage_TemplateDir(add._baseinfo.TemplateCateg, add._baseinfo.professionalType.id);
                            if (!Directory.Exists(strTemplateDirName))
                            {
                                this.progressbar.Visible = false;
                                FrmMessage.Show("创建新范本的模板不存在" + strTemplateDirName);
                                return;
                            }
                            else
                            {
                                // When the category's instance directory is missing, it is first
                                // created by copying EmptyTemplateTypeFolder, looked up in the
                                // same parent directory as the template directory.
                                string destFileName = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(add._baseinfo.TemplateCateg);
                                if (!Directory.Exists(destFileName))
                                {
                                    string templateDirPath = strTemplateDirName;
                                    string emptyFolder = Path.GetDirectoryName(templateDirPath) + Path.DirectorySeparatorChar + "EmptyTemplateTypeFolder";
                                    MaterialsTemplateController.Manager.CopyFolder(emptyFolder, destFileName);
                                }
                                // The template folder is copied into a subfolder of the instance
                                // directory named by the guid. NewAddXmlInfo later stores that
                                // guid as filePath, and the edit handlers rebuild this same path
                                // from the instance directory and filePath.
                                string sourceFile = string.Format("{0}\\{1}", destFileName, add._baseinfo.guidID);
                                MaterialsTemplateController.Manager.CopyFolder(strTemplateDirName, sourceFile);
                                // The generated XML file is moved into the new folder, under its
                                // own file name, only if the copy produced the folder; otherwise
                                // currentTemplateDir keeps its earlier value and the existence
                                // check below decides.
                                if (Directory.Exists(sourceFile))
                                {
                                    add._baseinfo.currentTemplateDir = sourceFile;
                                    string destFileName2 = string.Format("{0}\\{1}", sourceFile, Path.GetFileName(currentDir));
                                    System.IO.File.Move(currentDir, destFileName2);
                                }
                                strPara = add._baseinfo.currentTemplateDir;
                                if (!Directory.Exists(strPara))
                                {
                                    this.progressbar.Visible = false;
                                    string message = "未找到生成的最新范本文件，请确认文件是否存在 ";
                                    FrmMessage.Show(message);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            this.progressbar.Visible = false;
                            FrmMessage.Show("创建新范本时异常");
                            return;
                        }
                    }
                    else
                    {
                        // For non-folder categories TemplateManage_TemplateDir yields a single
                        // template file, so it is checked with File.Exists rather than
                        // Directory.Exists.
                        string path = MaterialsTemplateController.Manager.TemplateManage_TemplateDir(add._baseinfo.TemplateCateg, add._baseinfo.professionalType.id);
                        if (!File.Exists(path))
                        {
                            this.progressbar.Visible = false;
                            FrmMessage.Show("创建新范本的模板不存在 " + path);
                            return;
                        }
                        else
                        {
                            // The extension is taken from the last dot in the path and includes
                            // the dot, e.g. a template ending in .docx gives a new file named the
                            // guid followed by .docx.
                            string extension = path.Substring(path.LastIndexOf("."));
                            string sourceFileName2 = string.Format("{0}{1}", add._baseinfo.guidID, extension);
                            string instanceFilePath = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(add._baseinfo.TemplateCateg), sourceFileName2);
                            string directoryName = Path.GetDirectoryName(instanceFilePath);
                            // A missing instance directory is seeded from EmptyTemplateTypeFolder
                            // beside the template file, as in the folder branch.
                            if (!Directory.Exists(directoryName))
                            {
                                string templatePath = path;
                                string emptyFolderPath = Path.GetDirectoryName(templatePath) + Path.DirectorySeparatorChar + "EmptyTemplateTypeFolder";
                                MaterialsTemplateController.Manager.CopyFolder(emptyFolderPath, directoryName);
                            }
                            // Overwrite is allowed, so an existing file with the same guid name is
                            // replaced.
                            File.Copy(path, instanceFilePath, true);
                            if (File.Exists(instanceFilePath))
                            {
                                strPara = instanceFilePath;
                                // Only the file name is kept in FilePath; NewAddXmlInfo stores it
                                // as filePath and the edit handlers prefix it with the instance
                                // directory.
                                add._baseinfo.FilePath = Path.GetFileName(strPara);
                            }
                            else
                            {
                                this.progressbar.Visible = false;
                                FrmMessage.Show("创建新范本时异常");
                                return;
                            }
                        }
                    }
                    try
                    {
                        // Arguments are built from the new path, the category name and code, four
                        // empty strings and the guid. An empty result skips the launch, but the
                        // entry is still recorded by NewAddXmlInfo below.
                        string toolParameters = MaterialsTemplateController.Manager.GetTemplateToolParaStr(strPara,
                            add._baseinfo.templateType, add._baseinfo.templateTypeCode, string.Empty,String.Empty,string.Empty,string.Empty,add._baseinfo.guidID);
                        if (!string.IsNullOrEmpty(toolParameters))
                        {
                            List<WelritecScglConfigItem> configList = MaterialsTemplateController.Manager.GetConfigList();
                            // A null or empty config list also skips the launch without stopping
                            // the save below.
                            if ((configList != null) && (configList.Count > 0))
                            {
                                // The isexeordll key and its value are matched ignoring case:
                                // "dll" starts the tool through StartBidMaker, "exe" starts an
                                // external process, and any other value, including a missing key,
                                // stops before the entry is recorded.
                                WelritecScglConfigItem item = configList.Find(delegate(WelritecScglConfigItem c)
                                {
                                    return (!string.IsNullOrEmpty(c.key) && c.key.ToLower().Equals("isexeordll"));
                                });
                                if ((item != null) && (!string.IsNullOrEmpty(item.value) && item.value.ToLower().Equals("dll")))
                                {
                                    MaterialsTemplateController.Manager.StartBidMaker(toolParameters);
                                }
                                else if ((item != null) && (!string.IsNullOrEmpty(item.value) && item.value.ToLower().Equals("exe")))
                                {
                                    try
                                    {
                                        // The exefilepath value is resolved through
                                        // GetConfigPathByCombine; when the key is missing or the
                                        // resolved file does not exist, nothing is started and the
                                        // flow still goes on to record the entry.
                                        WelritecScglConfigItem configItem = configList.Find(delegate(WelritecScglConfigItem c)
                                        {
                                            return (!string.IsNullOrEmpty(c.key) && c.key.ToLower().Equals("exefilepath"));
                                        });
                                        if ((configItem != null) && (!string.IsNullOrEmpty(configItem.value)))
                                        {
                                            string exeFilePath = MaterialsTemplateController.Manager.GetConfigPathByCombine(configItem.value.ToString());
                                            if (File.Exists(exeFilePath))
                                            {
                                                // Process.Start returns without waiting for the tool
                                                // to exit, so the entry is recorded while the
                                                // external tool may still be running.
                                                System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = exeFilePath, Arguments = toolParameters });
                                            }
                                        }
                                    }
                                    catch (Exception exception3)
                                    {
                                        // A failure to start the process is only logged, with no
                                        // message box, and the entry is not recorded; files copied
                                        // above are left where they are.
                                        string errorMessage = exception3.Message;
                                        this.progressbar.Visible = false;
                                        LogHelper.WriteLog("启动范本制作工具异常，信息:" + errorMessage, exception3);
                                        return;
                                    }
                                }
                                else
                                {
                                    // With an unrecognised launch type the copied files stay on
                                    // disk and no list entry is written.
                                    this.progressbar.Visible = false;
                                    FrmMessage.Show("配置文件中的范本制作工具启动类型获取异常");
                                    LogHelper.WriteLog("配置文件中的范本制作工具启动类型获取异常,");
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception exception5)
                    {
                        // Any other exception while building the arguments or starting the tool is
                        // logged and ends the add without recording the entry.
                        string errorMessage = exception5.Message;
                        this.progressbar.Visible = false;
                        LogHelper.WriteLog("范本制作工具执行异常:" + errorMessage, exception5);
                        return;
                    }
                    // Passed as object and cast back to AddFormBaseinfo inside NewAddXmlInfo; this
                    // is where the new entry reaches the list file.
                    this.NewAddXmlInfo(add._baseinfo);
                    this.progressbar.Visible = false;
                }
            }
        }

        /// <summary>
        /// 获取范本目录下的XML配置文件
        /// </summary>
        public void GetDirXmlFile(string _templateTypeCode, ref string strPara)
        {
            try
            {
                // The type code is compared lower-cased; biddingfile, and any code the switch does
                // not list, leave strPara unchanged. A null code throws into the catch below and
                // is logged.
                if (!_templateTypeCode.ToLower().Equals("biddingfile"))
                {
                    string fileKeyword = null;
                    // Maps the type code to the keyword searched for in file names; tenderdocument
                    // looks for tenderstruct rather than its own name.
                    switch (_templateTypeCode.ToLower())
                    {
                        case "evaluationindex":
                            fileKeyword = "evaluationindex";
                            break;
                        case "invalidclause":
                            fileKeyword = "invalidclause";
                            break;
                        case "tenderdocument":
                            fileKeyword = "tenderstruct";
                            break;
                    }
                    if (fileKeyword != null)
                    {
                        // strPara must name a directory here. All subfolders are searched, and a
                        // missing directory throws into the catch below, leaving strPara
                        // unchanged.
                        string[] filesInDir = Directory.GetFiles(strPara, "*.xml", SearchOption.AllDirectories);
                        if ((filesInDir != null) && (filesInDir.Length > 0))
                        {
                            // Case-insensitive match on the file name only, e.g. code
                            // TenderDocument with a file TenderStruct.xml in a subfolder replaces
                            // strPara with that file's full path; with several matches the first
                            // in the order Directory.GetFiles returned wins.
                            List<string> list = filesInDir.Where<string>(c => Path.GetFileName(c).ToLower().Contains(fileKeyword)).ToList<string>();
                            if ((list != null) && (list.Count > 0))
                            {
                                strPara = list[0];
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                LogHelper.WriteLog(string.Format("对于文件类的类型，启动制作工具 异常: {0}", message), exception);
            }
        }

        /// <summary>
        /// Opens the selected entry in the template tool. While RunningInstance returns a process
        /// it only shows a message and starts nothing.
        /// </summary>
        private void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
            Process process = MaterialsTemplateController.Manager.RunningInstance();
            if (process != null)
            {
                FrmMessage.Show("范本制作工具已启动并正在编辑");
            }
            else
            {
                // A null row ends the handler without any message.
                TemplateCategoryItem currentRow = this.GetCurrentSelectedRow();
                if (currentRow != null)
                {
                    string rowid = (!string.IsNullOrEmpty(currentRow.id)) ? currentRow.id.ToString() : string.Empty;
                    if (string.IsNullOrEmpty(rowid))
                    {
                        LogHelper.WriteLog("范本文件的GuidID为空");
                        FrmMessage.Show("找不到对应的范本文件");
                    }
                    else
                    {
                        string templateTypeName = currentRow.TemplateName.ToString();
                        // The category is resolved by its code only, from the cached list;
                        // getCurrentTC gives null when that cache is empty.
                        TemplateCategory category = this.getCurrentTC("", "", currentRow.TemplateCode);

                        List<TemplateCategory> templateTypeSource = new List<TemplateCategory>();
                        templateTypeSource.Add(category);
                        // The entry is reloaded from the category's stored list rather than taken
                        // from the grid row, and is matched by id below.
                        List<TemplateCategoryItem> source = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateTypeSource);
                        if ((source != null) && (source.Count > 0))
                        {
                            TemplateCategoryItem item = source.Find(m => m.id.Equals(rowid));
                            if (item != null)
                            {
                                // For folder categories filePath is the guid folder and for others
                                // the guid file name, so this yields the folder or the full file
                                // path that btAdd_Click created.
                                string templateFilePath = string.Format("{0}\\{1}",
                                    MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(category), item.filePath);
                                this.progressbar.LoadingInfo = "启动编辑...";
                                this.progressbar.Visible = true;
                                try
                                {
                                    // Same argument layout as in btAdd_Click, with the row's id in
                                    // the guid position.
                                    string toolParameters = MaterialsTemplateController.Manager.GetTemplateToolParaStr(templateFilePath,
                                        currentRow.TemplateName, currentRow.TemplateCode, string.Empty, string.Empty, string.Empty, string.Empty, currentRow.id);
                                    if (!string.IsNullOrEmpty(toolParameters))
                                    {
                                        List<WelritecScglConfigItem> configList = MaterialsTemplateController.Manager.GetConfigList();
                                        if ((configList != null) && (configList.Count > 0))
                                        {
                                            WelritecScglConfigItem item2 = configList.Find(delegate(WelritecScglConfigItem c)
                                            {
                                                return (!string.IsNullOrEmpty(c.key) && c.key.ToLower().Equals("isexeordll"));
                                            });
                                            // Launch selection repeats btAdd_Click: dll through
                                            // StartBidMaker, exe through the exefilepath setting,
                                            // or stop on any other value.
                                            if ((item2 != null) && (!string.IsNullOrEmpty(item2.value) && item2.value.ToLower().Equals("dll")))
                                            {
                                                MaterialsTemplateController.Manager.StartBidMaker(toolParameters);
                                            }
                                            else if ((item2 != null) && (!string.IsNullOrEmpty(item2.value) && item2.value.ToLower().Equals("exe")))
                                            {
                                                try
                                                {
                                                    WelritecScglConfigItem item3 = configList.Find(delegate(WelritecScglConfigItem c)
                                                    {
                                                        return (!string.IsNullOrEmpty(c.key) && c.key.ToLower().Equals("exefilepath"));
                                                    });
                                                    if ((item3 != null) && (!string.IsNullOrEmpty(item3.value)))
                                                    {
                                                        string fileName = MaterialsTemplateController.Manager.GetConfigPathByCombine(item3.value.ToString());
                                                        if (File.Exists(fileName))
                                                        {
                                                            System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = fileName, Arguments = toolParameters });
                                                        }
                                                    }
                                                }
                                                catch (Exception exception7)
                                                {
                                                    string errorMessage = exception7.Message;
                                                    this.progressbar.Visible = false;
                                                    LogHelper.WriteLog("启动范本制作工具异常，信息:" + errorMessage, exception7);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                this.progressbar.Visible = false;
                                                FrmMessage.Show("配置文件中的范本制作工具启动类型获取异常");
                                                LogHelper.WriteLog("配置文件中的范本制作工具启动类型获取异常,");
                                                return;
                                            }
                                        }
                                        // Reached after either launch path whenever the argument
                                        // string is non-empty, including when the config list is
                                        // empty or the executable was not found, but not after the
                                        // stop for an unknown type or a caught exception.
                                        MaterialsTemplateController.Manager.setSingleFileBaseInfoToEdit(templateFilePath);
                                    }
                                }
                                catch (Exception exception3) {
                                    // Exceptions from building the arguments, the dll launch or
                                    // setSingleFileBaseInfoToEdit end here; they are logged
                                    // without a message box.
                                    string errorMessage = exception3.Message;
                                    LogHelper.WriteLog("范本制作工具执行异常:" + errorMessage, exception3);
                                    this.progressbar.Visible = false;
                                    return;
                                }
                                this.progressbar.Visible = false;
                            }
                            else
                            {
                                // Reached when the stored list has no entry with this id; the next
                                // else covers a null or empty list.
                                string message = "未找到对应的文件，请确认对应的文件是否存在";
                                this.progressbar.Visible = false;
                                FrmMessage.Show(message);
                            }
                        }
                        else
                        {
                            string msg = "未找到对应的文件，请确认对应的文件是否存在 ";
                            this.progressbar.Visible = false;
                            FrmMessage.Show(msg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits the descriptive fields of the selected entry through FrmMaterialsTemplateAdd
        /// opened in edit mode, then saves them to the category's list file and, for folder
        /// categories, also to the info file inside the entry's folder. Selection, id checks and
        /// the refusal while the tool is running follow repositoryItemButtonEdit1_Click.
        /// </summary>
        private void repositoryItemButtonEdit2_Click(object sender, EventArgs e)
        {
            Process process = MaterialsTemplateController.Manager.RunningInstance();
            if (process != null)
            {
                FrmMessage.Show("范本制作工具已启动并正在编辑");
            }
            else
            {
                TemplateCategoryItem currentRow = this.GetCurrentSelectedRow();
                if (currentRow != null)
                {
                    string rowid = (!string.IsNullOrEmpty(currentRow.id)) ? currentRow.id.ToString() : string.Empty;
                    if (string.IsNullOrEmpty(rowid))
                    {
                        LogHelper.WriteLog("范本文件的GuidID为空");
                        FrmMessage.Show("找不到对应的范本文件");
                    }
                    else
                    {
                        string templateTypeName = currentRow.TemplateName.ToString();

                        TemplateCategory category = this.getCurrentTC("", "", currentRow.TemplateCode);

                        List<TemplateCategory> templateTypeSource = new List<TemplateCategory>();
                        templateTypeSource.Add(category);
                        List<TemplateCategoryItem> source = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateTypeSource);
                        if ((source != null) && (source.Count > 0))
                        {
                            TemplateCategoryItem item = source.Find(m => m.id.Equals(rowid));
                            if (item != null)
                            {
                                FrmMaterialsTemplateAdd add = new FrmMaterialsTemplateAdd(true, item);	//载入编辑数据
                                string templateFilePath = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(category), item.filePath);
                                if (add.ShowDialog() == DialogResult.OK)
                                {
                                    this.progressbar.LoadingInfo = "数据更新中...";
                                    this.progressbar.Visible = true;
                                    // Loads the cache when empty, as NewAddXmlInfo does, then
                                    // matches the edited item's category by name, whereas the
                                    // lookup above used the code.
                                    if ((this.listTemplateType == null) || (this.listTemplateType.Count <= 0))
                                    {
                                        this.listTemplateType = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();
                                    }
                                    TemplateCategory currentTC = this.listTemplateType.Find(m => m.Name.Equals(add.EditItem.TemplateName));
                                    if (currentTC == null)
                                    {
                                        this.progressbar.Visible = false;
                                        FrmMessage.Show("获取当前模板类型异常");
                                        LogHelper.WriteLog("修改项目信息时，获取当前模板类型异常");
                                        return;
                                    }
                                    // A fresh copy of the category's list; it is changed in place
                                    // and written back whole.
                                    List<TemplateCategoryItem> oldItemList = this.GetListByTemplateCate(add.EditItem.TemplateName);
                                    if ((oldItemList == null) || (oldItemList.Count <= 0))
                                    {
                                        this.progressbar.Visible = false;
                                        FrmMessage.Show("获取对应模板最新数据异常");
                                        LogHelper.WriteLog("修改项目信息时，获取对应模板最新数据异常");
                                        return;
                                    }
                                    // If the id is no longer in the list, nothing is written and
                                    // only the progressbar is hidden further down.
                                    TemplateCategoryItem r = oldItemList.Find(m => m.id.Equals(add.EditItem.id));
                                    if (r != null)
                                    {
                                        // Only these six fields are copied; name, file path,
                                        // status, creation date and the template category fields
                                        // keep their stored values.
                                        r.industryName = add.EditItem.industryName;
                                        r.industryCode = add.EditItem.industryCode;
                                        r.professionalName = add.EditItem.professionalName;
                                        r.professionalCode = add.EditItem.professionalCode;
                                        r.versionID = add.EditItem.versionID;
                                        r.introduction = add.EditItem.introduction;
                                        // Folder entries also carry their own info file in the
                                        // guid folder. It is updated before the list file, so if
                                        // that step fails or throws the list file is left
                                        // untouched.
                                        if (currentTC.FileType.ToLower().Equals("folder"))
                                        {
                                            try
                                            {
                                                string dir = string.Format("{0}\\{1}",
                                                    MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(currentTC), r.filePath);
                                                if (Directory.Exists(dir))
                                                {
                                                    List<TemplateCategoryItem> itemList = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(dir);
                                                    if ((itemList != null) && (itemList.Count > 0))
                                                    {
                                                        // Only the first entry read from the folder gets the
                                                        // new values before the folder info is written back.
                                                        itemList[0].industryName = add.EditItem.industryName;
                                                        itemList[0].industryCode = add.EditItem.industryCode;
                                                        itemList[0].professionalName = add.EditItem.professionalName;
                                                        itemList[0].professionalCode = add.EditItem.professionalCode;
                                                        itemList[0].versionID = add.EditItem.versionID;
                                                        itemList[0].introduction = add.EditItem.introduction;
                                                        if (!MaterialsTemplateController.Manager.UpdateSingleFileBaseInfo(dir, itemList))
                                                        {
                                                            this.progressbar.Visible = false;
                                                            FrmMessage.Show("更新范本文件中的信息发生异常，请重新操作");
                                                            LogHelper.WriteLog("更新范本文件中的信息发生异常 异常(SingleFileBaseInfo.xml)");
                                                            return;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A missing folder is reported but does not stop the
                                                    // update: the list file below is still written.
                                                    FrmMessage.Show("没有找到范本文件对应的文件目录");
                                                    LogHelper.WriteLog("没有找到范本文件对应的文件目录");
                                                    this.progressbar.Visible = false;
                                                }
                                            }
                                            catch (Exception exception2)
                                            {
                                                string errorMessage = exception2.Message;
                                                this.progressbar.Visible = false;
                                                FrmMessage.Show("修改范本文件中的信息，请重新操作");
                                                LogHelper.WriteLog("修改范本文件中的信息 异常(SingleFileBaseInfo.xml)" + exception2.Message, exception2);
                                                return;
                                            }
                                        }
                                        // Writes the whole list including the changed entry; on
                                        // success BtQueryClickMessageShow(false) is called.
                                        if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(currentTC, oldItemList))
                                        {
                                            this.BtQueryClickMessageShow(false);
                                        }
                                        else
                                        {
                                            this.progressbar.Visible = false;
                                            FrmMessage.Show("更新配置文件异常");
                                            return;
                                        }
                                    }
                                    this.progressbar.Visible = false;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
