/*
 * Deletes, imports and uploads template files for the template management form, working from
 * category item lists held by MaterialsTemplateController.Manager. Delete reloads the selected
 * item's category list and removes the item. It saves the list, then removes the item's file or
 * folder under the instance directory. Import unpacks a chosen archive into an ImportTemp folder
 * under the instance root and reads the first entry of SingleFileBaseInfo.xml. It copies or moves
 * the content into the category's location, then saves the list with that entry at the front.
 * Upload zips the item's folder into a Temp folder and passes the zip to
 * TemplateUploadBiddingFile, which builds and starts an uploader from configuration.
 * IsPathWithinDirectory checks the computed targets before files are deleted, copied or moved.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.Membership;
using WELRITEC.MaterialsManager.Controllers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Comm.Controls.Asynchronous;
using System.Diagnostics.CodeAnalysis;
using WELRITEC.MaterialsManager.Models;
using System.Linq.Expressions;
using Comm.Controls;
using Comm.Library;
using Comm.Library.Zip;
using Comm.Library.XML;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 范本管理界面
    /// </summary>
    public partial class FrmMaterialsTemplateManage : XtraForm
    {
        /// <summary>
        /// 删除范本文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDelete_Click(object sender, EventArgs e)
        {
            // The handler detaches itself and then re-attaches on both paths, so the button stays
            // wired. When btClickIsLeft rejects the event args, it returns without doing anything.
            btDelete.Click -= btDelete_Click;
            if (!btClickIsLeft(e))
            {
                btDelete.Click += btDelete_Click;
                return;
            }
            btDelete.Click += btDelete_Click;

            try
            {
                // With no selected row, control skips to the branch below, which only logs, and
                // only when the form is in LocalFile mode.
                TemplateCategoryItem itemCategory = this.GetCurrentSelectedRow();
                if (itemCategory != null)
                {
                    // A blank name becomes a single space, so the confirmation text still reads as
                    // a sentence.
                    string itemCategoryName = !string.IsNullOrEmpty(itemCategory.name) ? itemCategory.name.ToString().TrimStart() : " ";
                    string tipMsg = "是否删除 " + itemCategoryName + " 的范本文件?";
                    if (FrmMessage.Show(tipMsg, "提示", FrmMessageType.OKCancel) == DialogResult.OK)
                    {
                        progressbar.LoadingInfo = "文件删除中...";
                        progressbar.Visible = true;

                        // An item without an id cannot be matched in the stored list, so the
                        // delete stops here before any list or file is touched.
                        string id = !string.IsNullOrEmpty(itemCategory.id) ? itemCategory.id.ToString() : string.Empty;
                        if (string.IsNullOrEmpty(id))
                        {
                            progressbar.Visible = false;
                            FrmMessage.Show("异常文件，不能进行删除，请联系管理员");
                            LogHelper.WriteLog("删除文件时异常，找不到对应的文件GuidID(为空)");
                            return;
                        }

                        // The category is resolved by TemplateCode. The stored item list is then
                        // reloaded from that category instead of using the grid row, so the
                        // removal and the save act on the persisted data.
                        string currentTempCode = itemCategory.TemplateCode.ToString();
                        TemplateCategory tc = this.getCurrentTC("", "", currentTempCode);
                        List<TemplateCategory> templateCategorList = new List<TemplateCategory>();
                        templateCategorList.Add(tc);

                        List<TemplateCategoryItem> sourceList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCategorList);
                        if (sourceList != null && sourceList.Count > 0)
                        {
                            // The match trims both ids and ignores case, so " A1" in the list
                            // matches a row id of "a1". If nothing matches, the method ends
                            // silently; only the progress bar is hidden.
                            TemplateCategoryItem waitRemoveItem = sourceList.Find(T => T.id.Trim().ToLower() == id.Trim().ToLower());
                            if (waitRemoveItem != null)
                            {
                                bool isOk = true;
                                sourceList.Remove(waitRemoveItem);
                                // The list is written first. If the save fails, isOk stays false,
                                // the file on disk is kept and no message is shown.
                                if (!MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(tc, sourceList))
                                {
                                    isOk = false;
                                }
                                if (isOk)
                                {
                                    // FileType decides the storage form. "doc" means a single file
                                    // at the item's filePath under the instance directory.
                                    // "folder" means a directory named after the item id. The
                                    // "doc" test runs first, so a FileType containing both words
                                    // is treated as a file.
                                    if (tc.FileType.ToLower().Contains("doc"))
                                    {
                                        // The target is the instance directory joined to the row's
                                        // filePath. If it resolves outside that directory, for
                                        // example through a "..\" segment, the check fails and the
                                        // file is left in place without notice.
                                        string faultWaitDeletePath = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(tc), itemCategory.filePath);
                                        if (IsPathWithinDirectory(MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(tc), faultWaitDeletePath) && System.IO.File.Exists(faultWaitDeletePath))
                                        {
                                            System.IO.File.Delete(faultWaitDeletePath);
                                        }
                                    }
                                    else if (tc.FileType.ToLower().Contains("folder"))
                                    {
                                        // Folder-type items live in a directory named by the item
                                        // id, so the id, not filePath, forms the path.
                                        string faultWaitDeletePath = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(tc), waitRemoveItem.id);
                                        if (IsPathWithinDirectory(MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(tc), faultWaitDeletePath) && System.IO.Directory.Exists(faultWaitDeletePath))
                                        {
                                            // The second argument deletes the directory together
                                            // with everything inside it.
                                            System.IO.Directory.Delete(faultWaitDeletePath, true);
                                        }
                                    }

                                    // This runs only after a successful save, before the progress
                                    // bar is hidden and completion is reported.
                                    BtQueryClickMessageShow(false);
                                    progressbar.Visible = false;
                                    FrmMessage.Show("删除完成");
                                }
                            }
                        }
                    }
                }
                else if (currentFileManageType == FileManageType.LocalFile)
                {
                    // This branch is reached only when no row is selected, so it just records that
                    // the form is out of sync.
                    progressbar.Visible = false;
                    LogHelper.WriteLog("FrmMaterialsTemplateManage btDelete_Click 方法，界面刷新错误，导致功能不正确");
                }
                // Covers the paths that fall through without their own exit, such as an unmatched
                // id or a failed save.
                progressbar.Visible = false;
            }
            catch (Exception ex)
            {
                // Any exception is only logged; the user gets no message.
                progressbar.Visible = false;
                string errorMsg = ex.Message;
                LogHelper.WriteLog(string.Format("异常: {0}", errorMsg), ex);
            }
        }


        /// <summary>
        /// 导入范本文件 实现文件导入的逻辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLeadIn_Click(object sender, EventArgs e)
        {
            // Same self-detach and re-attach guard as the delete handler.
            btLeadIn.Click -= btLeadIn_Click;
            if (!btClickIsLeft(e))
            {
                btLeadIn.Click += btLeadIn_Click;
                return;
            }
            btLeadIn.Click += btLeadIn_Click;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The dialog filter offers only zip files, but the extension test below also accepts
            // ".rar".
            openFileDialog.Filter = "压缩文件(*.zip)|*.zip";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                progressbar.LoadingInfo = "文件导入中...";
                progressbar.Visible = true;

                // SafeFileName has no directory part and is used only to take the extension. The
                // upper-cased extension is compared with the list, so "Pack.Zip" gives ".ZIP" and
                // passes.
                string FileName = openFileDialog.SafeFileName;
                string[] fileTypes = new string[] { ".RAR", ".ZIP" };
                string fileExtension = System.IO.Path.GetExtension(FileName);
                bool isOk = false;
                foreach (string fileType in fileTypes)
                {
                    if (fileType.Equals(fileExtension.ToUpper()))
                    {
                        isOk = true;
                        break;
                    }
                }
                if (!isOk)
                {
                    progressbar.Visible = false;
                    FrmMessage.Show("输入文件格式不符合范本规范要求格式");
                    return;
                }

                string filePath = openFileDialog.FileName;
                if (System.IO.File.Exists(filePath))
                {
                    // Passing null asks for the instance root rather than a category folder. If
                    // the root is "D:\GBWJ", the scratch folder is "D:\GBWJ\ImportTemp\" with a
                    // trailing separator, so later names can be appended directly.
                    string gbwjPath = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(null);
                    string gbwjPathOfCurrent = gbwjPath + System.IO.Path.DirectorySeparatorChar;
                    string tempDir = gbwjPathOfCurrent + "ImportTemp" + System.IO.Path.DirectorySeparatorChar;

                    try
                    {
                        // Leftovers from an earlier import are removed so they cannot mix with the
                        // new archive. A failure here is only logged and the import continues.
                        if (System.IO.Directory.Exists(tempDir))
                        {
                            System.IO.Directory.Delete(tempDir, true);
                        }
                        if (!System.IO.Directory.Exists(tempDir))
                        {
                            System.IO.Directory.CreateDirectory(tempDir);
                        }
                    }
                    catch (Exception ex)
                    {
                        string errorMsg = ex.Message;
                        LogHelper.WriteLog(string.Format("文件解压 删除上一次的缓存 异常: {0}", errorMsg), ex);
                    }

                    // Extracts the archive into the scratch folder; a false result stops the
                    // import.
                    if (!TemplateZipToFile(filePath, tempDir))
                    {
                        FrmMessage.Show("文件解压失败");
                        progressbar.Visible = false;
                        return;
                    }

                    // Starts as an anonymous type with empty strings. The reassignment below must
                    // use the same property names and types in the same order to be allowed.
                    var externalSignature = new { xmlID = string.Empty, xmlVersion = string.Empty };

                    // The metadata file must sit at the top of the extracted content. Only its
                    // first entry is used, and it names the category, id, version and path of the
                    // imported item.
                    string filePathSingleFileBase = System.IO.Path.Combine(tempDir, "SingleFileBaseInfo.xml");
                    if (System.IO.File.Exists(filePathSingleFileBase))
                    {
                        // An empty or unreadable list ends the import without a message; the
                        // progress bar is hidden at the end of the method.
                        var templateInfoList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(filePathSingleFileBase, "templateList");
                        if (templateInfoList != null && templateInfoList.Count > 0)
                        {
                            externalSignature = new { xmlID = templateInfoList[0].id, xmlVersion = templateInfoList[0].versionID };

                            List<TemplateCategory> templateCategorList = new List<TemplateCategory>();
                            // The category comes from the imported TemplateCode. A code with no
                            // matching category aborts before any file is copied.
                            TemplateCategory currentMaterialTemplateCatogory = getCurrentTC("", "", templateInfoList[0].TemplateCode);
                            if (currentMaterialTemplateCatogory != null)
                            {
                                templateCategorList.Add(currentMaterialTemplateCatogory);
                            }
                            else
                            {
                                progressbar.Visible = false;
                                FrmMessage.Show("获取模板类型异常");
                                return;
                            }

                            // If the category currently has no items, or the imported id or
                            // version is empty, nothing is copied and no message is shown.
                            List<TemplateCategoryItem> sourceList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCategorList);
                            if (sourceList != null && sourceList.Count > 0)
                            {
                                if (!string.IsNullOrEmpty(externalSignature.xmlID) && !string.IsNullOrEmpty(externalSignature.xmlVersion))
                                {
                                    try
                                    {
                                    // A duplicate needs both id and version to match. Stored
                                    // values are trimmed and lowered, imported ones only lowered.
                                    // Stored "A1"/"1" against imported "a1"/"2" is not a match, so
                                    // the item goes through the add branch. It still replaces the
                                    // old list entry later, because that step compares ids only.
                                    var findItem = sourceList.FindAll(
                                        T =>
                                            (T.id.Trim().ToLower() == externalSignature.xmlID.ToLower()) &&
                                            T.versionID.Trim().ToLower() == externalSignature.xmlVersion.ToLower());

                                    // 找到相同的范本文件
                                    if (findItem != null && findItem.Count > 0)
                                    {
                                        // Only the first matching entry is used for the name in
                                        // the prompt and for the paths below.
                                        string tipMsg = string.Format("范本库中 {0} 中存在相同范本，是否对范本进行替换？", findItem[0].TemplateName);
                                        if (FrmMessage.Show(tipMsg, "提示", FrmMessageType.YesNo) == DialogResult.Yes)
                                        {
                                            string ollPath = tempDir;
                                            string newPath = gbwjPathOfCurrent;
                                            // If the instance root already contains the category's
                                            // filepath, the item name is appended directly.
                                            // Otherwise the category folder is inserted first,
                                            // e.g. root "D:\GBWJ\" and filepath "Bid" give
                                            // "D:\GBWJ\Bid\" plus the item path. Only the first
                                            // case picks the id for folder-type items.
                                            if (newPath.Contains(currentMaterialTemplateCatogory.filepath))
                                                newPath += currentMaterialTemplateCatogory.FileType.ToLower().Contains("doc") ? findItem[0].filePath : findItem[0].id;
                                            else
                                            {
                                                newPath += currentMaterialTemplateCatogory.filepath + System.IO.Path.DirectorySeparatorChar + findItem[0].filePath;
                                            }

                                            // The target must resolve inside the instance root
                                            // before anything is deleted or overwritten.
                                            if (!IsPathWithinDirectory(gbwjPathOfCurrent, newPath))
                                            {
                                                progressbar.Visible = false;
                                                FrmMessage.Show("范本文件路径异常");
                                                return;
                                            }

                                            if (currentMaterialTemplateCatogory.FileType.ToLower().Contains("doc"))
                                            {
                                                // The source file is looked up under the scratch
                                                // folder with the stored item's filePath, not the
                                                // imported one.
                                                ollPath += findItem[0].filePath;
                                                if (!IsPathWithinDirectory(tempDir, ollPath))
                                                {
                                                    progressbar.Visible = false;
                                                    FrmMessage.Show("范本文件路径异常");
                                                    return;
                                                }
                                                if (System.IO.File.Exists(newPath))
                                                {
                                                    // File.Copy is called without overwrite, so an
                                                    // existing target has to be deleted first or the
                                                    // copy throws.
                                                    System.IO.File.Delete(newPath);
                                                }
                                                System.IO.File.Copy(ollPath, newPath);

                                                if (!System.IO.File.Exists(newPath))
                                                {
                                                    FrmMessage.Show("范本文件替换时异常，请重新进行保存");
                                                    progressbar.Visible = false;
                                                    return;
                                                }
                                            }
                                            else if (currentMaterialTemplateCatogory.FileType.ToLower().Contains("folder"))
                                            {
                                                // Directory.Move fails if the target exists, hence
                                                // the delete. The whole scratch folder is moved, so
                                                // ImportTemp becomes the item folder and is gone
                                                // afterwards.
                                                if (System.IO.Directory.Exists(newPath))
                                                {
                                                    System.IO.Directory.Delete(newPath, true);
                                                }
                                                System.IO.Directory.Move(ollPath, newPath);

                                                if (!System.IO.Directory.Exists(newPath))
                                                {
                                                    FrmMessage.Show("范本文件替换时异常，请重新进行保存");
                                                    progressbar.Visible = false;
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Declining the replacement ends the import with
                                            // nothing written.
                                            progressbar.Visible = false;
                                            return;
                                        }
                                    }
                                    // 未找到相同的范本文件
                                    else
                                    {
                                        string ollPath = tempDir;
                                        string newPath = gbwjPathOfCurrent;
                                        // Same path rule as the replace branch, but the imported
                                        // entry's filePath is used for both file and folder types.
                                        if (newPath.Contains(currentMaterialTemplateCatogory.filepath))
                                            newPath += templateInfoList[0].filePath;
                                        else
                                            newPath += currentMaterialTemplateCatogory.filepath + System.IO.Path.DirectorySeparatorChar + templateInfoList[0].filePath;

                                        if (!IsPathWithinDirectory(gbwjPathOfCurrent, newPath))
                                        {
                                            progressbar.Visible = false;
                                            FrmMessage.Show("范本文件路径异常");
                                            return;
                                        }

                                        if (currentMaterialTemplateCatogory.FileType.ToLower().Contains("doc"))
                                        {
                                            // Source file inside the scratch folder, checked so a
                                            // crafted filePath cannot reach outside it.
                                            string ollPathFile = ollPath + templateInfoList[0].filePath;
                                            if (!IsPathWithinDirectory(tempDir, ollPathFile))
                                            {
                                                progressbar.Visible = false;
                                                FrmMessage.Show("范本文件路径异常");
                                                return;
                                            }
                                            if (System.IO.File.Exists(ollPathFile))
                                            {
                                                // This copy overwrites an existing target.
                                                System.IO.File.Copy(ollPathFile, newPath, true);

                                                // After the copy, the files under the scratch folder
                                                // are deleted; the empty subfolders remain. A
                                                // failure is only logged, since the import itself
                                                // has succeeded.
                                                string[] tempArrayDelFiles = System.IO.Directory.GetFiles(ollPath, "*.*", SearchOption.AllDirectories);
                                                try
                                                {
                                                    foreach (string delFile in tempArrayDelFiles)
                                                    {
                                                        if (!string.IsNullOrEmpty(delFile) && System.IO.File.Exists(delFile))
                                                        {
                                                            System.IO.File.Delete(delFile);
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
                                                progressbar.Visible = false;
                                                FrmMessage.Show("导入文件解压后，未找到与之匹配的文件");
                                                return;
                                            }
                                        }
                                        else if (currentMaterialTemplateCatogory.FileType.ToLower().Contains("folder"))
                                        {
                                            // As in the replace branch, any existing target folder
                                            // is removed so the move can succeed, and the scratch
                                            // folder itself becomes the item folder.
                                            if (System.IO.Directory.Exists(newPath))
                                            {
                                                System.IO.Directory.Delete(newPath, true);
                                            }

                                            System.IO.Directory.Move(ollPath, newPath);
                                        }
                                    }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A file operation error stops the import before the list
                                        // is saved, so the stored list never names content that
                                        // failed to arrive.
                                        progressbar.Visible = false;
                                        LogHelper.WriteLog(string.Format("范本文件导入 异常: {0}", ex.Message), ex);
                                        FrmMessage.Show("范本文件导入异常");
                                        return;
                                    }

                                    // The new entry copies the descriptive fields of the first
                                    // metadata entry. createDate takes the current time as an
                                    // eight-digit day followed by hours, minutes and seconds.
                                    TemplateCategoryItem newItem = new TemplateCategoryItem();
                                    newItem.id = templateInfoList[0].id;
                                    newItem.name = templateInfoList[0].name;
                                    newItem.filePath = templateInfoList[0].filePath;
                                    newItem.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                                    newItem.industryCode = templateInfoList[0].industryCode;
                                    newItem.industryName = templateInfoList[0].industryName;
                                    newItem.TemplateCode = templateInfoList[0].TemplateCode;
                                    newItem.TemplateName = templateInfoList[0].TemplateName;
                                    newItem.professionalCode = templateInfoList[0].professionalCode;
                                    newItem.professionalName = templateInfoList[0].professionalName;
                                    newItem.versionID = templateInfoList[0].versionID;
                                    newItem.introduction = templateInfoList[0].introduction;

                                    // Any stored entry with the same id is dropped regardless of
                                    // version, so the list keeps one entry per id.
                                    var waitFindOldItem = sourceList.Find(T => T.id.Trim().ToLower() == newItem.id.Trim().ToLower());
                                    if (waitFindOldItem != null)
                                    {
                                        sourceList.Remove(waitFindOldItem);
                                    }

                                    // The imported item is placed at index 0, ahead of the
                                    // existing entries.
                                    sourceList.Insert(0, newItem);

                                    // Saving the list is the last step. The files are already in
                                    // place if this fails, and only the configuration error
                                    // message is shown.
                                    if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(currentMaterialTemplateCatogory, sourceList))
                                    {
                                        BtQueryClickMessageShow(false);
                                        progressbar.Visible = false;
                                        FrmMessage.Show("范本文件导入完成");
                                    }
                                    else
                                    {
                                        progressbar.Visible = false;
                                        FrmMessage.Show("范本文件更新配置文件异常");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        progressbar.Visible = false;
                        FrmMessage.Show("导入的范本文件解压后，未找到对应的配置xml文件常");
                        return;
                    }
                }
            }

            // Hides the progress bar on paths that fall through without their own exit, such as a
            // missing selected file or empty lists.
            if (progressbar.Visible) progressbar.Visible = false;
        }

        /// <summary>
        /// 上传到服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Same self-detach and re-attach guard, here inside the try block. A null id or
                // TemplateName later in the method throws and ends in the catch, which only logs.
                this.btUpload.Click -= new EventHandler(this.btUpload_Click);
                if (!btClickIsLeft(e))
                {
                    this.btUpload.Click += new EventHandler(this.btUpload_Click);
                    return;
                }
                this.btUpload.Click += new EventHandler(this.btUpload_Click);

                TemplateCategoryItem itemCategory = this.GetCurrentSelectedRow();
                if (itemCategory != null)
                {
                    var id = itemCategory.id.ToString();
                    string name = itemCategory.TemplateName.ToString();
                    // Unlike delete and import, the category is resolved by TemplateName, passed
                    // as the second argument.
                    TemplateCategory tc = this.getCurrentTC("", name, "");
                    List<TemplateCategory> templateCategorList = new List<TemplateCategory>();
                    templateCategorList.Add(tc);

                    // An empty fresh list stops the upload before the progress bar is shown.
                    List<TemplateCategoryItem> sourceList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCategorList);
                    if (sourceList == null || sourceList.Count <= 0)
                    {
                        FrmMessage.Show("获取最新配置信息为空");
                        return;
                    }

                    //文件路径
                    string gbwjPath = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(tc);
                    // The item's content is expected in a folder named by its id under the
                    // category instance directory.
                    string currentPath = string.Format("{0}\\{1}", gbwjPath, id);

                    // The edit check runs only when RunningInstance returns a process. The item's
                    // own metadata is read, and an isEdit value of "true" in any letter case
                    // blocks the upload. Missing metadata also blocks it. Without a process,
                    // neither check runs.
                    System.Diagnostics.Process ps = MaterialsTemplateController.Manager.RunningInstance();
                    if (ps != null)
                    {
                        List<Models.TemplateCategoryItem> singleFileBaseInfo = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(currentPath);
                        if (singleFileBaseInfo != null && singleFileBaseInfo.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(singleFileBaseInfo[0].isEdit) && singleFileBaseInfo[0].isEdit.ToLower().Equals("true"))
                            {
                                FrmMessage.Show("范本文件正在编辑,不能进行上传");
                                return;
                            }
                        }
                        else
                        {
                            FrmMessage.Show("范本文件上传时获取文件路径信息失败");
                            return;
                        }
                    }

                    string tipMsg = "是否上传 " + itemCategory.name + " 的范本文件?";
                    if (FrmMessage.Show(tipMsg, "提示", FrmMessageType.OKCancel) == DialogResult.OK)
                    {
                        progressbar.LoadingInfo = "文件上传中...";
                        progressbar.Visible = true;
                        // The item must still be present in the freshly loaded list. If it is
                        // missing, nothing is zipped and only the progress bar is hidden.
                        TemplateCategoryItem currentItem = sourceList.Find(T => T.id.Trim().ToLower() == id.Trim().ToLower());
                        if (currentItem != null)
                        {
                            Comm.Library.Zip.ZipFile zf = new Comm.Library.Zip.ZipFile();
                            // With instance directory "D:\GBWJ\Bid" and id "A1", the archive is
                            // written to "D:\GBWJ\Bid\Temp\A1.zip".
                            string currentTempDir = string.Format("{0}\\Temp", gbwjPath);
                            string tempZipFile = string.Format("{0}\\{1}.zip", currentTempDir, currentItem.id);

                            if (System.IO.Directory.Exists(currentPath))
                            {
                                if (!System.IO.Directory.Exists(currentTempDir))
                                {
                                    System.IO.Directory.CreateDirectory(currentTempDir);
                                }

                                // The whole item folder is packed into the temporary archive.
                                Comm.Library.Zip.ZipFile.ZipFileDirectory(currentPath, tempZipFile);
                            }
                            else
                            {
                                progressbar.Visible = false;
                                FrmMessage.Show("未找到对应的文件夹");
                                return;
                            }

                            if (System.IO.File.Exists(tempZipFile))
                            {
                                // The archive is deleted as soon as TemplateUploadBiddingFile
                                // returns.
                                this.TemplateUploadBiddingFile(tempZipFile);

                                //删除临时文件
                                if (System.IO.File.Exists(tempZipFile))
                                {
                                    System.IO.File.Delete(tempZipFile);
                                }
                            }
                        }
                        progressbar.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only, with no message to the user.
                string errorMsg = ex.Message;
                progressbar.Visible = false;
                LogHelper.WriteLog(string.Format("异常: {0}", errorMsg), ex);
            }
        }

        /// <summary>
        /// 上传单一文件
        /// </summary>
        /// <param name="fileName">文件全路径</param>
        public void TemplateUploadBiddingFile(string fileName)
        {
            // Retry count, thread count and service URL are read from system configuration on each
            // call and passed to the uploader factory along with an empty final argument.
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            string uploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();

            Comm.Library.FileTransfer.IUploadFile uploader = Comm.Library.FileTransfer.FileTransferFactory.GetFileUploadIntf(
                fileName,
                uploadUrl,
                threadCount,
                retryTimes,
                "");

            // Each handler is removed before it is added, so it is attached only once to the
            // uploader. Progress, error and time events go to handlers shared with downloads;
            // completion has its own upload handler.
            uploader.ProgressChanged -= new Comm.Library.FileTransfer.ProgressChangedEventHandler(fileDownload_FileProgress);
            uploader.FileTranOver -= new Comm.Library.FileTransfer.FileTranOver(fileUpload_FileTranOver);
            uploader.FileTransferException -= new Comm.Library.FileTransfer.FileTransferException(fileDownload_FileTransferException);
            uploader.OnTimeChanged -= new Comm.Library.FileTransfer.OnTimeChangedEventHandler(fileDownload_OnTimeChanged);

            uploader.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(fileDownload_FileProgress);
            uploader.FileTranOver += new Comm.Library.FileTransfer.FileTranOver(fileUpload_FileTranOver);
            uploader.FileTransferException += new Comm.Library.FileTransfer.FileTransferException(fileDownload_FileTransferException);
            uploader.OnTimeChanged += new Comm.Library.FileTransfer.OnTimeChangedEventHandler(fileDownload_OnTimeChanged);
            // Starts the transfer once the handlers are in place.
            uploader.UploadFile();
        }

        /// <summary>
        /// 判断路径是否位于指定目录之下
        /// </summary>
        private static bool IsPathWithinDirectory(string baseDir, string path)
        {
            // An empty baseDir means the current directory. Trailing separators are trimmed and
            // one is added back, so "D:\GBWJ" does not accept "D:\GBWJ2\a.doc". GetFullPath
            // resolves "..", so "D:\GBWJ\..\Other\a.doc" becomes "D:\Other\a.doc" and is rejected.
            // The base itself, "D:\GBWJ", is also rejected because it lacks the trailing
            // separator. The comparison ignores case, and a null path makes GetFullPath throw.
            string fullBase = System.IO.Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string fullPath = System.IO.Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

    }
}
