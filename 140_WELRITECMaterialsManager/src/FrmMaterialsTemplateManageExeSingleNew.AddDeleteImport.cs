/*
 * Adds, deletes and imports template (范本) entries while keeping two things in step: the files or
 * folders under the folder returned by TemplateManage_GBWJInstanceDir, and the item list for each
 * template type saved through UpdateMaterialItemListToToLocalFile. Adding copies a base file or
 * folder under a new guidID name, and then NewAddXmlInfo puts a matching TemplateCategoryItem at
 * the head of that type's list. Deleting saves the list without the selected item first and only
 * then removes its file or folder. Importing unpacks an archive into an ImportTemp folder and
 * reads SingleFileBaseInfo.xml. It then settles clashes of name and id, moves the content into
 * place and saves the updated list. Progress is reported through progressbar or
 * UpdateProgressBarInfo, results through FrmMessage, and exceptions are logged.
 */
using Comm.Controls.Asynchronous;
using ICSharpCode.SharpZipLib.Zip;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.TenderStructure;
using WELRITEC.TableLibManager.Views.Manage;
using Comm.Library;
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using WELRITEC.BaseLibrary;
using Aspose.Words;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManageExeSingleNew : Form
    {
        /// <summary>
        /// 新增范本文件
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached and then attached again on both paths, so after this
                // block it is subscribed once again whether or not the click goes on to be
                // processed.
                btFileAdd.Click -= new EventHandler(btAdd_Click);
                // When btClickIsLeft rejects the event, the handler returns at once without
                // opening the dialog or touching any file.
                if (!btClickIsLeft(e))
                {
                    btFileAdd.Click += new EventHandler(btAdd_Click);
                    return;
                }
                btFileAdd.Click += new EventHandler(btAdd_Click);

                // The dialog is built with false and currentTypeCode. On OK its _baseinfo carries
                // the guidID, the category and the names that every later step reads.
                FrmMaterialsTemplateAdd frmddd = new FrmMaterialsTemplateAdd(false, currentTypeCode);
                if (frmddd.ShowDialog() == DialogResult.OK)
                {
                    progressbar.LoadingInfo = "范本文件新建中...";
                    progressbar.Visible = true;
                    string xmlFile = string.Empty;
                    string dirOrfilePath = string.Empty;
                            // FileType is compared case-insensitively. Only exactly "folder" takes
                            // the directory branch; any other value is handled as a single file
                            // copied from a base template file.
                            if (frmddd._baseinfo.TemplateCateg.FileType.ToLower().Equals("folder"))
                            {
                                #region 文件夹（此方式暂时只对资格条件模板使用）
                                // A fresh info XML is generated for the new entry. The branch goes
                                // on only if the returned path exists as a file; otherwise it
                                // hides the bar, reports the failure and stops.
                                xmlFile = MaterialsTemplateController.Manager.CreateNewTemplateInfoXml(frmddd._baseinfo);
                                if (File.Exists(xmlFile))
                                {  
                                    // For folder categories TemplateManage_TemplateDir must name
                                    // an existing base directory, which is copied as a whole into
                                    // the new entry's folder.
                                    string templateDir = MaterialsTemplateController.Manager.TemplateManage_TemplateDir(frmddd._baseinfo);
                                    if (!Directory.Exists(templateDir))
                                    {
                                        progressbar.Visible = false;
                                        FrmMessage.Show("创建新范本的模板不存在" + templateDir);
                                        return;
                                    }
                                    // dir is this category's instance folder; each folder entry of
                                    // the type sits inside it in a subfolder named by its guidID.
                                    string dir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(frmddd._baseinfo.TemplateCateg);
                                    //文件夹要创建插入目标路径
                                    if (!File.Exists(dir + Path.DirectorySeparatorChar + "templateList.xml"))
                                    {
                                        string parent = templateDir;
                                        string parentTemp = Path.GetDirectoryName(parent);
                                        // When the type's instance folder or its templateList.xml
                                        // does not exist yet (导出 makes only DownTemp), it is
                                        // seeded from EmptyTemplateTypeFolder, a sibling of the
                                        // base template folder. For a template folder C:\Cfg\Tpl\A
                                        // this copies C:\Cfg\Tpl\EmptyTemplateTypeFolder.
                                        string newdir = parentTemp + Path.DirectorySeparatorChar + "EmptyTemplateTypeFolder";
                                        MaterialsTemplateController.Manager.CopyFolder(newdir, dir);
                                    }
                                    // The new folder is named by guidID alone. That is also the
                                    // filePath NewAddXmlInfo stores for folder entries and the
                                    // name btDelete_Click rebuilds when removing one. For example,
                                    // dir C:\G\Qual with guidID abc gives C:\G\Qual\abc.
                                    string targetPath = string.Format("{0}\\{1}", dir, frmddd._baseinfo.guidID);
                                    MaterialsTemplateController.Manager.CopyFolder(templateDir, targetPath);
                                    //保存新导入文件的目录
                                    if (Directory.Exists(targetPath))
                                    {
                                        // currentTemplateDir is set only when the copy produced
                                        // the folder; the existence check below relies on it to
                                        // detect a failed copy.
                                        frmddd._baseinfo.currentTemplateDir= targetPath;
                                        // destDirXml is where the generated XML ends up: inside
                                        // the new folder, under the generated file's own name. A
                                        // file of that name copied from the base folder may
                                        // already be there.
                                        string destDirXml = string.Format("{0}\\{1}", targetPath, Path.GetFileName(xmlFile));
                                        //从模板文件扒号配置文件，中获取默认文件名称
                                        if (!string.IsNullOrEmpty(frmddd._baseinfo.TemplateCateg.isGetSingleXmlFileName) && "true".Equals(frmddd._baseinfo.TemplateCateg.isGetSingleXmlFileName.ToLower()))
                                        {
                                            // This must run before the delete below. It reads
                                            // defaultFileName from the copied XML at destDirXml
                                            // and writes it into the generated xmlFile, so
                                            // deleting first would lose the value.
                                            GetDefaultFileNameByTemplateXml(xmlFile, destDirXml);
                                        }      
                                        if (File.Exists(destDirXml))
                                        {
                                            // File.Move does not overwrite, so an existing file at
                                            // destDirXml is removed first. The generated XML then
                                            // takes the place of the copy that came from the base
                                            // folder.
                                            File.Delete(destDirXml);
                                        }                                        
                                        File.Move(xmlFile, destDirXml);
                                    }
                                    // If the copy failed, currentTemplateDir still holds whatever
                                    // the dialog set, so existence is checked again before the
                                    // entry is registered.
                                    dirOrfilePath = frmddd._baseinfo.currentTemplateDir;
                                    if (!Directory.Exists(dirOrfilePath))
                                    {
                                        progressbar.Visible = false;
                                        string error = "未找到生成的最新范本文件，请确认文件是否存在 ";
                                        FrmMessage.Show(error);
                                        return;
                                    }
                                }
                                else
                                {
                                    progressbar.Visible = false;
                                    FrmMessage.Show("创建新范本时异常");
                                    return;
                                }
                                #endregion
                            }
                            else
                            {
                                #region 文件新建
                                // In the file branch TemplateManage_TemplateDir gives the path of
                                // a single base file rather than a directory, and that file must
                                // exist.
                                string fileNameTemplate = MaterialsTemplateController.Manager.TemplateManage_TemplateDir(frmddd._baseinfo);
                                if (!File.Exists(fileNameTemplate))
                                {
                                    progressbar.Visible = false;
                                    FrmMessage.Show("创建新范本的模板不存在 " + fileNameTemplate);
                                    return;
                                }

                                // The extension is everything from the last dot of the full path,
                                // e.g. C:\T\base.docx gives .docx, so guidID abc yields abc.docx.
                                // A path with no dot makes Substring throw, and the outer catch
                                // only logs it.
                                string ex = fileNameTemplate.Substring(fileNameTemplate.LastIndexOf("."));
                                string fileNameTar = string.Format("{0}{1}", frmddd._baseinfo.guidID, ex);
                                string path = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(frmddd._baseinfo.TemplateCateg), fileNameTar);

                                // parentDir is the category's instance folder. A missing
                                // templateList.xml there means the empty skeleton is copied in
                                // before the new file.
                                string parentDir = Path.GetDirectoryName(path);
                                if (!File.Exists(parentDir + Path.DirectorySeparatorChar + "templateList.xml"))
                                {
                                    //系统拷贝
                                    string parent = MaterialsTemplateController.Manager.GetTemplateConfigDir();
                                    // Unlike the folder branch, here the skeleton is looked up
                                    // directly under GetTemplateConfigDir, not beside the base
                                    // template.
                                    string parentTemp = parent;

                                    string newdir = parentTemp + Path.DirectorySeparatorChar + "EmptyTemplateTypeFolder";
                                    MaterialsTemplateController.Manager.CopyFolder(newdir, parentDir);
                                }

                                // Overwrite is allowed, so an existing file with the same guid
                                // name is replaced.
                                File.Copy(fileNameTemplate, path, true);
                                if(File.Exists(path))
                                {
                                    dirOrfilePath = path;
                                    // Only the bare file name, e.g. abc.docx, is kept.
                                    // NewAddXmlInfo stores it as filePath, and btDelete_Click
                                    // joins it back to the instance folder when deleting.
                                    frmddd._baseinfo.FilePath = Path.GetFileName(dirOrfilePath);
                                }
                                else
                                {
                                    progressbar.Visible = false;
                                    FrmMessage.Show("创建新范本时异常");
                                    return;
                                }
                                #endregion
                            }
                  
                    //写入基本信息XML 
                    NewAddXmlInfo(frmddd._baseinfo);
               
                    // Reached after NewAddXmlInfo, which itself hides the bar and returns early if
                    // the template type cannot be found.
                    progressbar.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the add flow is only logged; the progress bar is not hidden
                // here and no message is shown.
                LogHelper.WriteLog("新增时异常，异常：" + ex.Message, ex);
            }
        }
        /// <summary>
        /// 从模板文件夹里，获取配置xml配置文件，并获取默认的文件名称
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <param name="destDirXml"></param>
        private static void GetDefaultFileNameByTemplateXml(string xmlFile, string destDirXml)
        {
            // Only the first entry of each templateList document is used. If the copied XML is
            // missing, empty or unreadable, nothing is changed, and errors are logged rather than
            // thrown to btAdd_Click.
            try
            {
                if (File.Exists(destDirXml))
                {
                    // destDirXml is the copy inside the new folder that came from the base
                    // template folder, so its defaultFileName is the one the base template
                    // carries.
                    List<TemplateCategoryItem> listInfo = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(destDirXml, "templateList"); 
                    if(listInfo!=null && listInfo.Count>0)
                    {
                        var defaultFileName = listInfo[0].defaultFileName;
                        List<TemplateCategoryItem> list = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(xmlFile, "templateList");
                        if (list!=null&& list.Count>0)
                        {
                            // For example, a base entry with defaultFileName X sets X on the
                            // generated entry, which is then written back to xmlFile in place.
                            list[0].defaultFileName = defaultFileName;
                            XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(list, "templateList", xmlFile);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
            }
         
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        private static bool IsPathInsideDir(string baseDir, string path)
        {
            // Null or empty input on either side counts as outside.
            if (string.IsNullOrEmpty(baseDir) || string.IsNullOrEmpty(path))
            {
                return false;
            }
            // The base is normalised to end with exactly one separator, so C:\T\Imp and C:\T\Imp\
            // both become C:\T\Imp\. A sibling such as C:\T\Imp2\a then fails the prefix test.
            string fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            // GetFullPath resolves .. segments before the prefix test, so C:\T\Imp\..\x becomes
            // C:\T\x and fails. The length test rejects the base folder itself, and letter case is
            // ignored.
            return fullPath.Length > fullBase.Length && fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 打开基础表单(单文件类型)
        /// </summary>
        /// <param name="strPara">表单参数</param>
        private static void startGeneralTableForm(object strPara)
        {
            // The parameter arrives as object and is passed to FrmGeneralTableManager in its
            // string form; the form is shown modally, so this call blocks until it closes.
            FrmGeneralTableManager frm = new FrmGeneralTableManager(strPara.ToString());
            frm.ShowDialog();
        }

        /// <summary>
        /// 新增范本文件信息（配置文档）
        /// </summary>
        public void NewAddXmlInfo(object _obj)
        {
            // The argument must be an AddFormBaseinfo; any other type makes this cast throw.
            AddFormBaseinfo newBase = (AddFormBaseinfo)_obj;

            //根据模板类型获取当前模板类型下所有国标文件
            List<TemplateCategoryItem> listItems = GetListByTemplateCate(newBase.templateType);

            // The new entry takes guidID as its id, the same value btAdd_Click used to name the
            // copied file or folder.
            TemplateCategoryItem newItem = new TemplateCategoryItem();
            newItem.id = newBase.guidID;
            // listTemplateType is loaded from the controller on first use when empty, then
            // searched by the type code chosen in the dialog.
            if (listTemplateType == null || listTemplateType.Count == 0)
            { 
                listTemplateType=MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();
            }
            TemplateCategory obju = listTemplateType.Find(c => c.code == newBase.templateTypeCode);
            // With no matching type the entry is neither added nor saved.
            if (null == obju)
            {
                progressbar.Visible = false;
                FrmMessage.Show("获取本地模板类型异常");
                return;
            }

            // FileType is compared upper-cased: exactly FOLDER, or any value containing DOC, such
            // as doc or docx. Other types fall to the last branch, which stores the same fields as
            // the DOC branch.
            if (obju.FileType.ToUpper().Equals("FOLDER"))
            {
                string file = newBase.fileName;
                // For folders only the part after the last backslash of fileName is kept as the
                // name, e.g. D:\a\Plan gives Plan. filePath is the id because the folder itself is
                // named by the id.
                newItem.name = file.Substring(file.LastIndexOf("\\") + 1);
                newItem.filePath = newItem.id;
            }
            else if (obju.FileType.ToUpper().Contains("DOC"))
            {
                newItem.name = newBase.fileName;
                newItem.filePath = string.Format("{0}", newBase.FilePath);
            }
            else
            {
                newItem.name = newBase.fileName;
                newItem.filePath = newBase.FilePath;
            }
            // createDate is the local time as a yyyyMMdd HH:mm:ss string.
            newItem.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
            newItem.TemplateName = newBase.templateType;
            newItem.TemplateCode = newBase.templateTypeCode;
            newItem.industryName = newBase.industryType;
            newItem.industryCode = newBase.industryTypeCode;
            // professionalType and templateProfessionalType must both be set; a null one throws
            // here before anything is saved.
            newItem.professionalName = newBase.professionalType.purcatacategory_name;
            newItem.professionalCode = newBase.professionalType.id;
            newItem.templateProfessionalName = newBase.templateProfessionalType.purcatacategory_name;
            newItem.templateProfessionalCode = newBase.templateProfessionalType.id;
            //开标一览表子类型的数据保存
            newItem.bidOpenListSubType = newBase.bidOpenListSubType;
            newItem.bidOpenListSubTypeName = newBase.bidOpenListSubTypeName;
            //文件保存时候，增加版本号
            newItem.versionID = string.IsNullOrEmpty(newBase.version) ? "1.0" : newBase.version;
            newItem.introduction = newBase.desc;
            newItem.isBiddingDocStruVisble = newBase.biddingDocStruVisble;
            newItem.isTenderDocStruture = newBase.tenderingDocStruVisble;
            // A new entry starts with status 1 and isHaveUpload false.
            newItem.status = "1";
            newItem.isHaveUpload = "false"; //表示新增的文件没有上传过
            //根据模板类型切换数据展示
            listItems.Insert(0, newItem);
            if (obju != null)
            {
                // The whole list for the type is written back. On success the view is reloaded
                // through BtQueryClickMessageShow; on failure only a message is shown, and the
                // file or folder already created stays in place.
                if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(obju, listItems))
                {
                    BtQueryClickMessageShow(false, 1, 1, 0);  
                }
                else 
                {
                    FrmMessage.Show("更新配置文件异常");
                }
            }
        }

        /// <summary>
        /// 删除范本文件
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            // As in btAdd_Click, the handler is detached and attached again so it stays subscribed
            // once, and a click rejected by btClickIsLeft does nothing.
            btDelete.Click -= new EventHandler(btDelete_Click);
            if (!btClickIsLeft(e))
            {
                btDelete.Click += new EventHandler(btDelete_Click);
                return;
            }
            btDelete.Click += new EventHandler(btDelete_Click);
            try
            {
                // A null selection skips to the else-if below without asking anything.
                TemplateCategoryItem selectItem = GetCurrentSelectedRow();
                if (selectItem != null)
                {
                    // A missing name becomes a single space for the prompt; otherwise leading
                    // blanks are trimmed.
                    string fileName = !string.IsNullOrEmpty(selectItem.name) ? selectItem.name.ToString().TrimStart() : " "; //判断文件名是否为空
                    // Names longer than 40 characters are shortened for the prompt to the first 15
                    // and the last 16 characters around "...". A 50-character name, for example,
                    // shows as 34 characters.
                    if (!string.IsNullOrEmpty(fileName) && fileName.Length > 40)
                    {
                        fileName = string.Format("{0}...{1}", fileName.Substring(0, 15), fileName.Substring(fileName.Length - 16));
                    }
                    string deleMessage = "是否删除" + fileName + "?";
                    if (FrmMessage.Show(deleMessage, "提示", FrmMessageType.OKCancel) == DialogResult.OK)
                    {
                        progressbar.LoadingInfo = "文件删除中...";
                        progressbar.Visible = true;

                        // The id is the key used to find the stored entry and, for folder types,
                        // the name of the folder to delete.
                        string RowId = !string.IsNullOrEmpty(selectItem.id) ? selectItem.id.ToString() : string.Empty;
                        if (string.IsNullOrEmpty(RowId))
                        {
                            progressbar.Visible = false;
                            FrmMessage.Show("删除失败，请选择需要删除文件，重新进行删除操作");
                            LogHelper.WriteLog("删除文件时异常，找不到对应的文件GuidID(为空)");
                            return;
                        }

                        // The type code comes from the selected row, so that row's own type list
                        // is edited. A null TemplateCode throws here and the catch below hides the
                        // bar and logs it.
                        string currentTemplateTypeCode = selectItem.TemplateCode.ToString();

                        TemplateCategory obj = getCurrentTC("", "", currentTemplateTypeCode);
                        List<TemplateCategory> clist = new List<TemplateCategory>();
                        clist.Add(obj);
                        //根据模板类型获取对应的单机模板下的所有文件
                        List<TemplateCategoryItem> tempItems = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(clist);
                        // An empty or missing list is treated as already deleted: the view is
                        // refreshed and the completion message is shown, with no file touched.
                        if (tempItems != null && tempItems.Count > 0)
                        {
                            // Only the first entry with the same id is removed. Find calls
                            // c.id.Equals, so an entry with a null id throws during the search.
                            TemplateCategoryItem deleteItem = tempItems.Find(c => c.id.Equals(RowId));
                            if (deleteItem != null)
                            {
                                bool doFinsh = true;
                                tempItems.Remove(deleteItem);
                                // The list is saved before any file is touched. If saving fails,
                                // doFinsh stays false and the file or folder is kept, with no
                                // message shown.
                                if (!MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(obj, tempItems))
                                {
                                    doFinsh = false;
                                }

                                if (doFinsh)
                                {
                                    //删除范本文件
                                      
                                    if (obj.FileType.ToLower().Contains("doc"))
                                    {
                                        // Document types delete InstanceDir\filePath using the
                                        // selected row's filePath, e.g. C:\G\Doc\abc.docx; a
                                        // missing file is skipped.
                                        string filedir = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(obj), selectItem.filePath);
                                        if (File.Exists(filedir))
                                        {
                                            File.Delete(filedir);
                                        }
                                    }
                                    else if (obj.FileType.ToLower().Contains("folder"))
                                    {
                                        // Folder types delete the folder named by the stored id,
                                        // together with all its contents.
                                        string dirPath = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(obj), deleteItem.id);
                                        if (Directory.Exists(dirPath))
                                        {
                                            Directory.Delete(dirPath, true);
                                        }
                                    }


                                    // After removal the view is reloaded, the bar hidden and the
                                    // user told the deletion is complete.
                                    BtQueryClickMessageShow(false, 1, 1, 0);
                                    progressbar.Visible = false;
                                    FrmMessage.Show("删除完成");
                                }
                            }
                        }
                        else
                        {
                             BtQueryClickMessageShow(false, 1, 1, 0);
                             progressbar.Visible = false;
                             FrmMessage.Show("删除完成");
                        }
                    }
                }
                else if (currentFileManageType == FileManageType.LocalFile)
                {
                    progressbar.Visible = false;
                    string error = string.Format("请选择需要删除的{0}", ExeStartType);
                    FrmMessage.Show(error);
                }
                // Hides the bar on every path that reaches here, including a missing deleteItem or
                // a failed save.
                progressbar.Visible = false;
            }
            catch (Exception ex)
            {
                progressbar.Visible = false;
                var exceptionmessage = ex.Message;
                LogHelper.WriteLog(string.Format("异常: {0}", exceptionmessage), ex);
            }
        }
        /// <summary>
        /// 导入文件
        /// </summary>
        private void btLeadIn_Click(object sender, EventArgs e)
        { 
            try
            {
                // The same detach-and-reattach pattern as the other buttons; a click rejected by
                // btClickIsLeft opens no dialog.
                btLeadIn.Click -= new EventHandler(btLeadIn_Click);
                if (!btClickIsLeft(e))
                {
                    btLeadIn.Click += new EventHandler(btLeadIn_Click);
                    return;
                }
                btLeadIn.Click += new EventHandler(btLeadIn_Click);

                #region 导入文件
                OpenFileDialog fileDialog = new OpenFileDialog();
                // The filter follows ExeStartType: multi offers .efl files, single or an empty
                // ExeStartType offers .esl, and any other value leaves the dialog unfiltered.
                if (!string.IsNullOrEmpty(ExeStartType))
                {
                    string strType = string.Empty;
                    switch (ExeStartType.ToLower())
                    {
                        case "multi":
                            fileDialog.Filter = string.Format("范本文件(*.{0})|*.{1}", "EFL".ToUpper(), "EFL".ToLower()); ;
                            break;
                        case "single":
                            fileDialog.Filter = string.Format("素材文件(*.{0})|*.{1}", "ESL".ToUpper(), "ESL".ToLower());
                            break;
                    }
                }
                else
                {
                    fileDialog.Filter = string.Format("素材文件(*.{0})|*.{1}", "ESL".ToUpper(), "ESL".ToLower());
                }
                fileDialog.Title = "导入";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    UpdateProgressBarInfo(true, 5, "文件导入中...");

                    // SafeFileName is the chosen name without its folder; it is used only for the
                    // extension check.
                    var safeFileName = fileDialog.SafeFileName; 
                    string esl = string.Format(".{0}","ESL".ToUpper()), efl= string.Format(".{0}", "EFL".ToUpper()); 
                    // Accepted extensions, upper case: .EZB, .RAR, .ZIP, .ESL and .EFL.
                    string[] strarr = {".EZB", ".RAR", ".ZIP", esl, efl};
                    // The extension is everything from the last dot on, e.g. plan.esl gives .esl.
                    // A name without a dot throws here, and the outer catch handles it.
                    string safefile = safeFileName.Substring(safeFileName.LastIndexOf('.'));
                    bool isRight = false;                    
                    foreach (string strstuff in strarr)
                    {
                        // An entry counts as a match when it contains the upper-cased extension,
                        // so .esl becomes .ESL and matches the ESL entry.
                        if (strstuff.Contains(safefile.ToUpper()))
                        {
                            isRight = true;
                            break;                          
                        }
                    }
                    if (!isRight)
                    {
                        UpdateProgressBarInfo(false, 5, "文件导入中...");
                        FrmMessage.Show("输入文件格式不符合范本规范要求格式");
                        return;
                    }

                    string fileName = fileDialog.FileName;
                    bool isIsIsrar = false;
                    if (File.Exists(fileName))
                    {
                        // Called with null, TemplateManage_GBWJInstanceDir gives the common folder
                        // under which the Temp and ImportTemp working folders and every import
                        // destination are built.
                        string gbwjComDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(null);
                        string dir = gbwjComDir+Path.DirectorySeparatorChar;
                        // EZB, ESL and EFL files are copied to Temp\<name>.rar before unpacking,
                        // e.g. C:\G\Temp\plan.rar for plan.esl. RAR and ZIP files are unpacked
                        // from where they are.
                        if (Path.GetExtension(fileName).ToUpper().Contains("EZB") || Path.GetExtension(fileName).ToUpper().Contains("ESL".ToUpper())|| Path.GetExtension(fileName).ToUpper().Contains("EFL".ToUpper()))
                        {
                            #region ezb格式更换为rar 格式
                            try
                            {
                                string dirRar = dir + "Temp" + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(fileName) + ".rar";
                                if (!Directory.Exists(Path.GetDirectoryName(dirRar)))
                                {
                                    Directory.CreateDirectory(Path.GetDirectoryName(dirRar));
                                }
                                // A leftover copy with the same name from an earlier import is
                                // removed before copying.
                                if (File.Exists(dirRar))
                                {
                                    File.Delete(dirRar);
                                }
                                File.Copy(fileName, dirRar, true);
                                fileName = dirRar;
                                // isIsIsrar marks fileName as a temporary copy that may be deleted
                                // later. If the copy throws, it stays false and the user's
                                // original file is unpacked instead.
                                isIsIsrar = true;
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("导入文件转换rar时异常，异常：" + ex.Message, ex);
                            }
                            #endregion
                        }

                        // ImportTemp is deleted and recreated for each import, so when the delete
                        // succeeds, no files from an earlier import remain beside the new content.
                        // Errors here are only logged and the import goes on.
                        string dirPath = dir + "ImportTemp" + Path.DirectorySeparatorChar;
                        try
                        {
                            if (Directory.Exists(dirPath))
                            {
                                Directory.Delete(dirPath, true);
                            }
              
                            if (!Directory.Exists(dirPath))
                            {
                                Directory.CreateDirectory(dirPath);
                            }
                        }
                        catch (Exception ex)
                        {
                            var exceptionmessage = ex.Message;
                            LogHelper.WriteLog(string.Format("文件解压前，删除上一次的缓存时异常: {0}", exceptionmessage), ex);
                        }
                        //解压文件
                        bool isopen = TemplateZipToFile(fileName, dirPath);
                        // A false result from TemplateZipToFile ends the import with a message,
                        // leaving ImportTemp as it is.
                        if (!isopen)
                        {
                            UpdateProgressBarInfo(false, 5, "文件导入中...");
                            FrmMessage.Show("文件解压失败");
                            LogHelper.WriteLog(string.Format("文件解压失败，fileName：{0}", fileName));
                            return;
                        }
                        else
                        {
                            // After a successful unpack the temporary .rar is deleted at once; the
                            // user's original file is never deleted.
                            if (isIsIsrar && File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                        }
                        string xmlID = string.Empty;
                        string version = string.Empty;
                        string importedFileName = string.Empty;
                        // The archive must contain SingleFileBaseInfo.xml at the top of
                        // ImportTemp; without it the import stops with a message.
                        string singleFileXmlName = Path.Combine(dirPath, "SingleFileBaseInfo.xml");
                        //导入的范本文件内的SingleFileBaseInfo.XML文件丢失时，文件导入失败(并提示)
                        if (File.Exists(singleFileXmlName))
                        {
                            var listInfo = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(singleFileXmlName, "templateList"); //处理引导文件导入功能
                            // Only the first entry of the templateList is used; an empty list ends
                            // the import silently, apart from hiding the bar.
                            if (listInfo != null && listInfo.Count > 0)
                            {
                                //导引文件时，只要导引的文件名称与原有文件名称相同时，就提示导入文件已存在
                                listInfo[0].name = Path.GetFileNameWithoutExtension(fileDialog.FileName);
                                // The stored name is replaced by the chosen file's name without
                                // extension, e.g. Plan A.esl gives Plan A, and saved back. The
                                // clash checks below therefore compare against the file name on
                                // disk.
                                XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(listInfo, "templateList", singleFileXmlName);

                                xmlID = listInfo[0].id;
                                importedFileName = listInfo[0].name;
                                version = listInfo[0].versionID;

                                List<TemplateCategory> clist = new List<TemplateCategory>();
                                // The type is looked up from the imported entry's TemplateCode; an
                                // unknown code stops the import before anything is moved.
                                var templateCondition = getCurrentTC("", "", listInfo[0].TemplateCode);
                                if (templateCondition != null)
                                {
                                    clist.Add(templateCondition);
                                }
                                else
                                {
                                    UpdateProgressBarInfo(false, 5, "获取模板类型异常...");
                                    LogHelper.WriteLog(string.Format("获取模板类型为空,TemplateCode：{0}", listInfo[0].TemplateCode));
                                    FrmMessage.Show("获取模板类型异常");
                                    return;
                                }
                                // When the form has a type selected, its text must equal the
                                // imported TemplateName. An empty cmbTemplateTypeText skips this
                                // check, so any type may be imported.
                                if (!string.IsNullOrEmpty(cmbTemplateTypeText) && !listInfo[0].TemplateName.Equals(cmbTemplateTypeText))
                                {
                                    UpdateProgressBarInfo(false, 5, "文件导入中...");
                                    string mess = string.Format("导入的范本和当前的模板类型不一致,当前模板类型：{0}，导入文件的模板类型：{1}", cmbTemplateTypeText, listInfo[0].TemplateName);
                                    LogHelper.WriteLog(mess);
                                    FrmMessage.Show("导入的范本和当前的模板类型不一致");
                                    return;
                                }
                                List<TemplateCategoryItem> templateItemListByTemplateType = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(clist);
                                // The import continues only with a readable list for the type and
                                // a non-empty name; otherwise nothing is moved or saved.
                                if (templateItemListByTemplateType != null && !string.IsNullOrEmpty(importedFileName))
                                {
                                    List<TemplateCategoryItem> searchTemplateItemsByName = null;
                                    TemplateCategoryItem templateItem;
                                    if (templateItemListByTemplateType.Count > 0)
                                    {
                                        // Same name and same id keeps the matches for the replace
                                        // prompt. Same name with a different id is refused. No
                                        // name match but the same id gets a new id and goes to
                                        // plain import, and no match at all goes straight to plain
                                        // import.
                                        searchTemplateItemsByName = templateItemListByTemplateType.FindAll(c => c.name == importedFileName);
                                        if(searchTemplateItemsByName != null && searchTemplateItemsByName.Count > 0)
                                        {
                                            searchTemplateItemsByName = searchTemplateItemsByName.FindAll(c => c.id == xmlID);
                                            if (searchTemplateItemsByName == null ||searchTemplateItemsByName.Count == 0)
                                            {
                                                FrmMessage.Show("文件库中存在与导入文件相同名称的文件，不允许导入！");
                                                UpdateProgressBarInfo(false, 5, "文件库中存在与导入文件相同名称的文件...");
                                                return;
                                            }
                                        }
                                        else //解决用户反馈导入范本文件时，范本文件库中已经存在相同ID的范本文件时候，再将需要导入的范本文件通过移动文件导入到范本文件夹
                                        {//导入前的时候，一定要修改 替换文件的 ID
                                            var searchTemplateItemsById = templateItemListByTemplateType.FindAll(c => c.id == xmlID);
                                            if (searchTemplateItemsById != null && searchTemplateItemsById.Count > 0)
                                            {
                                                //将已经解压的文件ID 修改为别的ID ，并进行替换
                                                listInfo[0].id = Guid.NewGuid().ToString("N");
                                                // sourcePath is the extracted file under its old
                                                // filePath; it must lie inside ImportTemp before
                                                // anything is renamed.
                                                string sourcePath = Path.Combine(dirPath, listInfo[0].filePath);
                                                if (!IsPathInsideDir(dirPath, sourcePath))
                                                {
                                                    UpdateProgressBarInfo(false, 5, "导入文件解压后，未找到与之匹配的文件...");
                                                    FrmMessage.Show("导入文件解压后，未找到与之匹配的文件");
                                                    return;
                                                }
                                                // The extension is kept and the base name becomes
                                                // the new id, e.g. old.docx becomes <id>.docx, where
                                                // <id> is 32 hex digits with no hyphens.
                                                listInfo[0].filePath = listInfo[0].id + Path.GetExtension(listInfo[0].filePath);
                                                string targetPath = Path.Combine(dirPath, listInfo[0].filePath);
                                                // Only a plain file is moved; when sourcePath is not
                                                // a file, nothing is moved and only the entry in the
                                                // XML changes.
                                                if (File.Exists(sourcePath))                //文件
                                                {
                                                    File.Copy(sourcePath, targetPath, true);
                                                    File.Delete(sourcePath);
                                                }
                                                //重新更新文件ID后，需要将文件ID更新至配置文件SingleFileBaseInfo
                                                XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(listInfo, "templateList", singleFileXmlName);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With an empty library, searchTemplateItemsByName is
                                        // empty and the import takes the no-clash branch.
                                        searchTemplateItemsByName = new List<TemplateCategoryItem>();
                                    }
                                    //范本库中存在要导入的范本文件(范本文件名称相同) ， 提示
                                    if (searchTemplateItemsByName != null && searchTemplateItemsByName.Count > 0)
                                    {
                                        // At this point every remaining match has both the same
                                        // name and the same id as the imported entry.
                                        UpdateProgressBarInfo(false, -1, "获取模板类型异常...");
                                        string mess = string.Format("范本库[{0}]中存在相同范本，是否替换？", searchTemplateItemsByName[0].TemplateName);
                                        // Answering No leaves the library untouched and keeps the
                                        // unpacked files in ImportTemp until the next import
                                        // clears it.
                                        if (FrmMessage.Show(mess, "提示", FrmMessageType.YesNo) == DialogResult.Yes)
                                        {
                                            //文件替换
                                            string _dir = dirPath;
                                            // If dir already contains the type's filepath, the
                                            // existing id is appended; otherwise filepath\existing
                                            // filePath is appended. For example, dir C:\G\ with
                                            // filepath Doc and filePath abc.docx gives
                                            // C:\G\Doc\abc.docx.
                                            string dirPathTemp = dir;
                                            if (dirPathTemp.Contains(templateCondition.filepath))
                                            {
                                                dirPathTemp += searchTemplateItemsByName[0].id;         
                                            }
                                            else
                                            {
                                                dirPathTemp += templateCondition.filepath + Path.DirectorySeparatorChar + searchTemplateItemsByName[0].filePath;
                                            }
                                            // For documents, the file in ImportTemp named by the
                                            // existing entry's filePath replaces the old file, and
                                            // the target must exist after the copy.
                                            if (templateCondition.FileType.ToLower().Contains("doc"))
                                            {
                                                _dir += searchTemplateItemsByName[0].filePath;
                                                if (File.Exists(dirPathTemp))
                                                {
                                                    File.Delete(dirPathTemp);
                                                }
                                                File.Copy(_dir, dirPathTemp, true);
                                                if (!File.Exists(dirPathTemp))
                                                {
                                                    UpdateProgressBarInfo(false, 5, "范本文件替换时异常，请重新进行保存...");
                                                    FrmMessage.Show("范本文件替换时异常，请重新进行保存");
                                                    return;
                                                }
                                            }
                                            else if (templateCondition.FileType.ToLower().Contains("folder"))
                                            {
                                                // For folders the old folder is deleted and the
                                                // whole ImportTemp folder is moved into its place,
                                                // so ImportTemp no longer exists until the next
                                                // import recreates it.
                                                if (Directory.Exists(dirPathTemp))
                                                {
                                                    Directory.Delete(dirPathTemp, true);
                                                }
                                                Directory.Move(_dir, dirPathTemp);
                                                if (!Directory.Exists(dirPathTemp))
                                                {
                                                    UpdateProgressBarInfo(false, 5, "范本文件替换时异常，请重新进行保存...");
                                                    FrmMessage.Show("范本文件替换时异常，请重新进行保存");
                                                    return;
                                                }
                                            }                                         
                                        }
                                        else
                                        {
                                            UpdateProgressBarInfo(false, 5, "获取模板类型异常...");
                                            return;
                                        }
                                    }
                                    else //无重名直接导入
                                    {
                                        // 解决导入文件选择 文件类型 增加 模板文件 的判断的问题
                                        string _dir = dirPath;
                                        // The target is dir plus the type's filepath, unless dir
                                        // already contains it, followed by filePath from the XML.
                                        // Both the target and the source in ImportTemp must stay
                                        // inside their own folders.
                                        string dirTemp = dir;
                                        if (!dirTemp.Contains(templateCondition.filepath))
                                            dirTemp += templateCondition.filepath + Path.DirectorySeparatorChar;
                                        string dirTempBase = dirTemp;
                                        dirTemp += listInfo[0].filePath;
                                        if (!IsPathInsideDir(dirTempBase, dirTemp) || !IsPathInsideDir(_dir, _dir + listInfo[0].filePath))
                                        {
                                            UpdateProgressBarInfo(false, 5, "导入文件解压后，未找到与之匹配的文件...");
                                            FrmMessage.Show("导入文件解压后，未找到与之匹配的文件");
                                            return;
                                        }
                                        // The target's parent folder is created if needed before
                                        // the copy or move.
                                        string dirTempFatherPath = Path.GetDirectoryName(dirTemp);
                                        if (!Directory.Exists(dirTempFatherPath))
                                            Directory.CreateDirectory(dirTempFatherPath);
                                        if (templateCondition.FileType.ToLower().Contains("doc"))
                                        {
                                            var dirTempOld = _dir + listInfo[0].filePath;//配置文件里面存储的是旧的名称
                                            if (File.Exists(dirTempOld))
                                            {
                                                // The copy overwrites an existing target. Afterwards
                                                // every file under ImportTemp is deleted, though its
                                                // folders are left, and a failure there is only
                                                // logged.
                                                File.Copy(dirTempOld, dirTemp, true);
                                                //将temp中的文件全部删除
                                                string[] Files = Directory.GetFiles(_dir, "*.*", SearchOption.AllDirectories);
                                                try
                                                {
                                                    foreach (string file in Files)
                                                    {
                                                        if (!string.IsNullOrEmpty(file) && File.Exists(file))
                                                        {
                                                            File.Delete(file);
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    LogHelper.WriteLog(string.Format("删除缓存文件 异常: {0}", ex.Message), ex);
                                                }
                                            }
                                            else
                                            {
                                                UpdateProgressBarInfo(false, 5, "导入文件解压后，未找到与之匹配的文件...");
                                                FrmMessage.Show("导入文件解压后，未找到与之匹配的文件");
                                                return;
                                            }
                                        }
                                        else if (templateCondition.FileType.ToLower().Contains("folder"))
                                        {
                                            // For folders an existing target is removed and
                                            // ImportTemp is moved to it as a whole, so the
                                            // unpacked content becomes the entry's folder.
                                            if (Directory.Exists(dirTemp))   Directory.Delete(dirTemp, true);
                                            string _dirParent = Path.GetDirectoryName(dirTemp);
                                            if (!Directory.Exists(_dirParent))  Directory.CreateDirectory(_dirParent);
                                            Directory.Move(_dir, dirTemp);
                                        }
                                    }

                                   
                                    // The stored entry is rebuilt field by field from the imported
                                    // XML. createDate is reset to now, while status and
                                    // isTenderDocStruture are not copied.
                                    TemplateCategoryItem newItem = new TemplateCategoryItem();
                                    newItem.id = listInfo[0].id;
                                    newItem.name = listInfo[0].name;
                                    newItem.filePath = listInfo[0].filePath;
                                    newItem.defaultFileName = listInfo[0].defaultFileName;
                                    newItem.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                                    newItem.industryCode = listInfo[0].industryCode;
                                    newItem.industryName = listInfo[0].industryName;
                                    newItem.TemplateCode = listInfo[0].TemplateCode;
                                    newItem.TemplateName = listInfo[0].TemplateName;
                                    newItem.professionalCode = listInfo[0].professionalCode;
                                    newItem.professionalName = listInfo[0].professionalName;
                                    newItem.templateProfessionalCode = listInfo[0].templateProfessionalCode; //模板专业编号
                                    newItem.templateProfessionalName = listInfo[0].templateProfessionalName; //模板专业名称
                                    newItem.bidOpenListSubType = listInfo[0].bidOpenListSubType; //开标一览表子类型标识
                                    newItem.bidOpenListSubTypeName = listInfo[0].bidOpenListSubTypeName; //开标一览表子类型名称
                                    //文件导入的时候，增加版本控制功能【前提下，倒入的文件，产生的文件xml里面，也应该含有版本信息】
                                    newItem.versionID = listInfo[0].versionID;
                                    newItem.introduction = listInfo[0].introduction;
                                    newItem.isBiddingDocStruVisble = listInfo[0].isBiddingDocStruVisble;
                                    newItem.isHaveUpload = listInfo[0].isHaveUpload;
                                    // An entry with the same id is removed before insertion, so a
                                    // replaced entry appears once, at the head of the list.
                                    templateItem = templateItemListByTemplateType.Find(c=> c.id.Equals(newItem.id));
                                    if(templateItem != null)
                                        templateItemListByTemplateType.Remove(templateItem);
                                    templateItemListByTemplateType.Insert(0, newItem);
                                    // The list is saved to the type's config. The files were
                                    // already moved, so a failed save leaves them in place and
                                    // only shows a message.
                                    if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(templateCondition, templateItemListByTemplateType))
                                    {
                                        BtQueryClickMessageShow(false, 1, 1, 70);
                                        //导入文件完成后并保存到范本文件库时，删除碎片文件
                                        if (isIsIsrar)
                                        {
                                            // When isIsIsrar is set, the temporary .rar was
                                            // already deleted after unpacking; File.Delete does
                                            // not throw for a missing file.
                                            File.Delete(fileName);
                                        }
                                        UpdateProgressBarInfo(false, 5, "范本导入完成...");
                                        FrmMessage.Show("范本导入完成");
                                    }
                                    else
                                    {
                                        UpdateProgressBarInfo(false, -1, "范本更新配置文件异常...");
                                        FrmMessage.Show("范本更新配置文件异常");
                                    }
                                }
                            }
                        }
                        else
                        {
                            UpdateProgressBarInfo(false, -1, "导入的范本文件解压后，未找到对应的配置xml文件常...");
                            FrmMessage.Show("导入的范本文件解压后，未找到对应的配置xml文件常");
                            return;
                        }
                    }
                }
                // Also reached when the dialog is cancelled or the chosen file no longer exists,
                // so the bar is hidden in each of those cases.
                UpdateProgressBarInfo(false, 5, "文件导入中...");
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception stops the import where it happened. Files already moved stay where
                // they are, and the error is only logged.
                UpdateProgressBarInfo(false, 5, "文件导入中...");
                LogHelper.WriteLog("导入范本文件时异常，异常：" + ex.Message, ex);
            }
        }
    }
}
