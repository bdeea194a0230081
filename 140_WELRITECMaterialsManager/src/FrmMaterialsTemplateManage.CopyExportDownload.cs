/*
 * Handles copying, exporting and network download of template entries on the template management
 * form, plus safe extraction of downloaded archives and the grid's status labels. Copy and export
 * take the focused grid row from GetCurrentSelectedRow, find its category with getCurrentTC, and
 * reload that category's item list through MaterialsTemplateController.Manager. They then match
 * the row by id and resolve the entry's filePath against the category's storage directory. Copy
 * writes a renamed duplicate plus a new list entry at the top of the list; export zips the folder
 * or document into a user-chosen file. Network download passes a URL and save path to a file
 * transfer whose events are routed to handlers on this form. TemplateZipToFile checks that every
 * archive entry stays inside the destination before clearing and extracting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManager.Controllers;
using Comm.Controls.Asynchronous;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using Comm.Library.Zip;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.XML;
using System.Security.AccessControl;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManage : XtraForm
    {
        /// <summary>
        /// 复制当前按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCopy_Click(object sender, EventArgs e)
        {
            // The handler is detached and then re-attached on both branches before any work
            // starts, so it stays subscribed once; only the btClickIsLeft result decides whether
            // the copy goes ahead.
            this.btCopy.Click -= new System.EventHandler(this.btCopy_Click);
            bool _IsMouseLeftClick = btClickIsLeft(e);
            if (_IsMouseLeftClick == false)
            {
                this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
                return;
            }
            else
            {
                this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
            }
            // The progress bar is shown before any lookup, and the finally block hides it again on
            // every exit, including the early returns and a silent exit when no entry matches.
            progressbar.LoadingInfo = "文件复制中...";
            progressbar.Visible = true;
            try
            {
                TemplateCategoryItem item = GetCurrentSelectedRow();
                if (item != null)
                {
                    // An entry with an empty id cannot be matched against the reloaded list, so
                    // the copy stops here with a message and a log line.
                    var guiId = !string.IsNullOrEmpty(item.id) ? item.id.ToString() : string.Empty;
                    if (string.IsNullOrEmpty(guiId))
                    {
                        FrmMessage.Show("没有查找到对应的数据文件");
                        LogHelper.WriteLog("没有查找到对应的数据文件，guiID为空");
                        return;
                    }
                    string templateName = !string.IsNullOrEmpty(item.TemplateName) ? item.TemplateName : string.Empty;
                    // The category is found by template name; it supplies the storage directory,
                    // the FileType that picks the folder or document path, and the list that is
                    // reloaded and later saved.
                    TemplateCategory tem = getCurrentTC(string.Empty, templateName, string.Empty);

                    //找到对应的Xml内容list
                    List<TemplateCategory> list = new List<TemplateCategory>();
                    list.Add(tem);
                    // The list is read again from the category's configuration rather than taken
                    // from the grid, so the copy works from the stored filePath and the numbering
                    // below sees every existing name.
                    List<TemplateCategoryItem> DocList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(list);
                    if (DocList == null || DocList.Count <= 0)
                    {
                        FrmMessage.Show("获取最新配置信息为空");
                        return;
                    }
                    // When no stored entry has the row's id, nothing is copied and the method ends
                    // without a message.
                    var twho = DocList.Find(delegate(TemplateCategoryItem var)
                    {
                        return var.id == guiId;
                    });
                    if (twho != null)
                    {
                        string FileName = twho.filePath;
                        // The "N" format gives 32 hex digits with no hyphens; the same value
                        // becomes the new entry's id and the name of the copied folder or file.
                        string newFileName = Guid.NewGuid().ToString("N");

                        //获取公标文件的存储路径
                        var TemplateDir_GBWJ = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(tem) + System.IO.Path.DirectorySeparatorChar;
                        var DownFile = TemplateDir_GBWJ + FileName;

                        // The copy is placed in the same storage directory as the source, under
                        // the new GUID name.
                        string localFile = string.Format("{0}\\{1}", TemplateDir_GBWJ, newFileName);
                        if (tem.FileType.ToLower().Contains("folder"))
                        {
                            // A folder template is duplicated as a whole directory tree.
                            MaterialsTemplateController.Manager.CopyFolder(DownFile, localFile);
                        }
                        else if (tem.FileType.Contains("doc"))
                        {
                            // A document copy keeps the source extension: with a source named
                            // "x.docx" the copy becomes the GUID followed by ".docx"; a name
                            // without a dot gives a copy with no extension. File.Copy overwrites
                            // any existing target.
                            string fm = System.IO.Path.GetFileName(DownFile);
                            if (fm.Contains("."))
                            {
                                localFile = localFile + fm.Substring(fm.LastIndexOf("."));
                            }
                            System.IO.File.Copy(DownFile, localFile, true);
                        }

                        // upItem is filled in one of two ways: the folder branch reads its
                        // metadata from the info file inside the copied folder, the document
                        // branch from the selected grid row.
                        TemplateCategoryItem upItem = new TemplateCategoryItem();
                        //如果为文件夹，则复制后新文件夹中包含配置文件，需要修改其中的节点值
                        if (tem.FileType.ToLower().Contains("folder") && System.IO.Directory.Exists(localFile))
                        {
                            // Every XML file under the copied folder is searched, at any depth,
                            // and the first path containing the fixed info file name is used.
                            var xmlFileList = Directory.GetFiles(localFile, "*.xml", SearchOption.AllDirectories).ToList();
                            var fixedFile = "SingleFileBaseInfo.xml";//固定文件名
                            var listTemp = xmlFileList.FindAll(delegate(string var)
                            {
                                return var.Contains(fixedFile);
                            });
                            if (listTemp != null && listTemp.Count > 0)
                            {
                                // The info file holds a list under the "templateList" root; only
                                // its first entry supplies the copied metadata.
                                var doc = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(listTemp[0], "templateList");
                                if (doc != null && doc.Count > 0)
                                {
                                    // itemList holds only the new entry; it replaces the contents
                                    // of the copied folder's info file, so the copy's own metadata
                                    // carries the new id and name.
                                    List<TemplateCategoryItem> itemList = new List<TemplateCategoryItem>();
                                    upItem.versionID = doc[0].versionID;
                                    upItem.id = newFileName;
                                    // Copies are named "<name>-副本", then "-副本(n)". Every existing
                                    // name containing that base counts; from the text after its
                                    // last occurrence the first run of digits is read, and n is the
                                    // highest number found plus one, or 1 when none is found. With
                                    // "A-副本" and "A-副本(2)" present, the new copy is "A-副本(3)";
                                    // with only "A-副本", it is "A-副本(1)".
                                    string strmatch = doc[0].name + "-副本";
                                    string ErrorMatch = string.Format("{0}{1}", strmatch, "-副本");
                                    // Contains is used rather than equality, so numbered copies
                                    // such as "A-副本(2)", and copies of copies, also count.
                                    var copyList = DocList.FindAll(delegate(TemplateCategoryItem var)
                                    {
                                        return var.name.Contains(strmatch);
                                    });
                                    if (copyList != null && copyList.Count > 0)
                                    {
                                        string curNum = string.Empty;
                                        int maxNum = 0;
                                        foreach (var tem1 in copyList)
                                        {
                                            TemplateCategoryItem tempItem1 = tem1;
                                            // The text after the last occurrence of the base is
                                            // searched for digits: for "A-副本(2)" it is "(2)",
                                            // giving 2.
                                            string tempName = tempItem1.name.Substring(tempItem1.name.LastIndexOf(strmatch) + strmatch.Length);
                                            Regex regex = new Regex(@"(?<序号>\d+)");
                                            Match matchname = regex.Match(tempName);
                                            if (matchname.Success)
                                            {
                                                int tempnum = Convert.ToInt32(matchname.Groups["序号"].Value.ToString());
                                                if (tempnum > maxNum)
                                                {
                                                    maxNum = tempnum;
                                                }
                                            }
                                        }
                                        // A maxNum of 0 means only the unnumbered copy exists, so
                                        // numbering starts at 1.
                                        if (maxNum == 0)
                                        {
                                            curNum = "1";
                                        }
                                        else
                                        {
                                            curNum = (maxNum + 1).ToString();
                                        }
                                        upItem.name = strmatch + string.Format("({0})", curNum);
                                    }
                                    else
                                    {
                                        upItem.name = strmatch;
                                    }
                                    // A folder copy has no extension, so its filePath is simply
                                    // the GUID folder name.
                                    upItem.filePath = upItem.id;
                                    // The creation time is stored as text in the "yyyyMMdd
                                    // HH:mm:ss" pattern.
                                    upItem.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                                    upItem.TemplateCode = doc[0].TemplateCode;
                                    upItem.TemplateName = doc[0].TemplateName;
                                    upItem.industryCode = doc[0].industryCode;
                                    upItem.industryName = doc[0].industryName;
                                    upItem.professionalCode = doc[0].professionalCode;
                                    upItem.professionalName = doc[0].professionalName;
                                    upItem.introduction = doc[0].introduction;
                                    // Status "1" is shown in the grid as "未上传" by
                                    // gridViewTemplateMain_CustomColumnDisplayText.
                                    upItem.status = "1";
                                    itemList.Add(upItem);
                                    // Writes the single-entry list back over the info file found
                                    // inside the copied folder.
                                    XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(itemList, "templateList", listTemp[0]);
                                }
                            }
                        }
                        else if (tem.FileType.ToLower().Contains("doc") && System.IO.File.Exists(localFile))
                        {
                            //doc，直接修改对应的变量值即可
                            upItem.versionID = item.versionID;
                            // For a document the version comes from the selected grid row, not
                            // from the stored entry twho.
                            upItem.id = newFileName;
                            // Same numbering rule as the folder branch, with the grid row's name
                            // as the base.
                            string strmatch = item.name + "-副本";
                            string ErrorMatch = string.Format("{0}{1}", strmatch, "-副本");
                            var copyList = DocList.FindAll(delegate(TemplateCategoryItem var)
                            {
                                return var.name.Contains(strmatch);
                            });
                            if (copyList != null && copyList.Count > 0)
                            {
                                string curNum = string.Empty;
                                int maxNum = 0;
                                foreach (var tem1 in copyList)
                                {
                                    TemplateCategoryItem tempItem1 = tem1;
                                    string tempName = tempItem1.name.Substring(tempItem1.name.LastIndexOf(strmatch) + strmatch.Length);
                                    Regex regex = new Regex(@"(?<序号>\d+)");
                                    Match matchname = regex.Match(tempName);
                                    if (matchname.Success)
                                    {
                                        int tempnum = Convert.ToInt32(matchname.Groups["序号"].Value.ToString());
                                        if (tempnum > maxNum)
                                        {
                                            maxNum = tempnum;
                                        }
                                    }
                                }
                                if (maxNum == 0)
                                {
                                    curNum = "1";
                                }
                                else
                                {
                                    curNum = (maxNum + 1).ToString();
                                }
                                upItem.name = strmatch + string.Format("({0})", curNum);
                            }
                            else
                            {
                                upItem.name = strmatch;
                            }
                            // The stored path is the copy's file name with its extension, for
                            // example the GUID followed by ".docx".
                            upItem.filePath = System.IO.Path.GetFileName(localFile);
                            upItem.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                            upItem.TemplateCode = item.TemplateCode;
                            upItem.TemplateName = item.TemplateName;
                            upItem.industryCode = item.industryCode;
                            upItem.industryName = item.industryName;
                            upItem.professionalCode = item.professionalCode;
                            upItem.professionalName = item.professionalName;
                            upItem.introduction = item.introduction;
                            upItem.status = "1";
                        }
                        else
                        {
                            // Reached when the copied folder or file is not found afterwards, or
                            // when FileType matches neither "folder" nor "doc".
                            FrmMessage.Show("复制范本文件异常，请重新进行复制");
                            LogHelper.WriteLog("复制范本文件异常,FileType:" + tem.FileType + ",Name:" + item.name + "GuidID" + guiId);
                            return;
                        }
                        // An empty id means the folder branch found no info file or read an empty
                        // list, so no entry is added to the configuration.
                        if (string.IsNullOrEmpty(upItem.id))
                        {
                            FrmMessage.Show("复制范本文件异常，请重新进行复制");
                            LogHelper.WriteLog("复制范本文件异常,信息文件缺失或为空,Name:" + item.name + "GuidID" + guiId);
                            return;
                        }
                        // The list is read once more and the new entry is inserted at index 0, so
                        // the copy is listed first; an empty reload saves nothing and shows no
                        // message.
                        var newList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(list);
                        if (newList.Count > 0)
                        {
                            newList.Insert(0, upItem);
                            // A successful save reruns the query with false so the grid picks up
                            // the new entry.
                            if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(tem, newList) == true)
                            {
                                BtQueryClickMessageShow(false);
                            }
                            else
                            {
                                FrmMessage.Show("文件更新配置文件异常");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during lookup, copy or save is logged and reported with the same
                // generic copy-failure message.
                LogHelper.WriteLog(string.Format("异常: ",ex.Message), ex);
                FrmMessage.Show("复制范本文件异常，请重新进行复制");
            }
            finally
            {
                progressbar.Visible = false;
            }
        }

        /// <summary>
        /// 导出功能按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLeadOut_Click(object sender, EventArgs e)
        {
            // Same detach and re-attach pattern as the copy handler, so the export handler stays
            // attached once.
            this.btLeadOut.Click -= new System.EventHandler(this.btLeadOut_Click);
            bool _IsMouseLeftClick = btClickIsLeft(e);
            if (_IsMouseLeftClick == false)
            {
                this.btLeadOut.Click += new System.EventHandler(this.btLeadOut_Click);
                return;
            }
            else
            {
                this.btLeadOut.Click += new System.EventHandler(this.btLeadOut_Click);
            }
            TemplateCategoryItem item = GetCurrentSelectedRow();
            if (item != null)
            {
                // Unlike the copy handler, id and TemplateName are read directly with no empty
                // check.
                string guiId = item.id.ToString();
                string templateName = item.TemplateName.ToString();

                TemplateCategory tem = getCurrentTC(string.Empty, templateName, string.Empty);
                List<TemplateCategory> list = new List<TemplateCategory>();
                // Without a category there is no storage directory or file type to work from, so
                // the export stops.
                if (tem == null)
                {
                    FrmMessage.Show("获取对应的模板类型信息为空");
                    return;
                }
                list.Add(tem);
                //找到对应的Xml内容list
                List<TemplateCategoryItem> DocList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(list);
                if (DocList == null || DocList.Count <= 0)
                {
                    FrmMessage.Show("获取最新配置信息为空");
                    return;
                }
                //Second:获取当前选择的范本文件在配置文件中的索引
                var twho = DocList.Find(delegate(TemplateCategoryItem var)
                {
                    return var.id == guiId;
                });
                if (twho != null)
                {
                    //文件统一放在文档的根目录中，不存在根目录中的文件不能下载
                    string FileName = twho.filePath;
                    //获取公标文件的存储路径
                    var newFileName = string.Empty;
                    // Only a zip filter is offered; cancelling hides the progress bar and ends the
                    // export before anything is written.
                    System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                    sfd.Filter = "压缩文件(*.zip)|*.zip";
                    sfd.FilterIndex = 2;
                    sfd.RestoreDirectory = true;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        newFileName = sfd.FileName;
                    }
                    else
                    {
                        progressbar.Visible = false;
                        return;
                    }
                    //====================================================================
                    progressbar.LoadingInfo = "文件导出中...";
                    progressbar.Visible = true;
                    // This instance is used only for the document branch; the folder branch uses
                    // the static ZipFileDirectory.
                    Comm.Library.Zip.ZipFile zf = new Comm.Library.Zip.ZipFile();
                    var DownTemplateDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(tem) + System.IO.Path.DirectorySeparatorChar;
                    //文件下载的路径为根目录加上下载对应的数据表中的路径地址
                    var downFile = DownTemplateDir + twho.filePath;
                    string zipFile = string.Format("{0}", newFileName);
                    if (tem.FileType.ToLower().Contains("folder") && System.IO.Directory.Exists(downFile))
                    {
                        //文件夹信息数据中需要删除以~$开头的文件内容
                        try
                        {
                            // A "Temp" staging folder under the storage directory is deleted and
                            // recreated, so files from an earlier export cannot end up in this
                            // archive.
                            var DownTemplateDir_Temp = DownTemplateDir + "Temp";
                            if (Directory.Exists(DownTemplateDir_Temp))
                            {
                                Directory.Delete(DownTemplateDir_Temp, true);
                            }
                            if (!Directory.Exists(DownTemplateDir_Temp))
                            {
                                Directory.CreateDirectory(DownTemplateDir_Temp);
                            }
                            // Every file at any depth is copied to staging unless its name
                            // contains "~$"; those names are left out of the archive.
                            var doc_FileList = Directory.GetFiles(downFile, "*.*", SearchOption.AllDirectories);
                            if (doc_FileList != null && doc_FileList.Length > 0)
                            {
                                for (int i = 0; i < doc_FileList.Length; i++)
                                {
                                    string tempFile = doc_FileList[i];
                                    string sName = System.IO.Path.GetFileName(tempFile);
                                    if (string.IsNullOrEmpty(sName) || sName.Contains("~$"))
                                    {
                                        continue;
                                    }
                                    // Replacing the source folder prefix with the staging path
                                    // keeps the subfolder layout: "…\\X\\sub\\a.doc" becomes
                                    // "…\\Temp\\sub\\a.doc", and any missing subfolder is created
                                    // first.
                                    var tempFileCopy = tempFile.Replace(downFile, DownTemplateDir_Temp);
                                    var destDir = Path.GetDirectoryName(tempFileCopy);
                                    if (!Directory.Exists(destDir))
                                    {
                                        Directory.CreateDirectory(destDir);
                                    }
                                    File.Copy(tempFile, tempFileCopy);
                                }
                                // The archive is built from staging only when the folder listed at
                                // least one file; an empty folder is zipped from its original
                                // location.
                                downFile = DownTemplateDir_Temp;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // A staging failure is only logged; if it happens before downFile is
                            // switched to staging, the original folder is zipped as it is.
                            LogHelper.WriteLog("导出时，创建缓存文件夹异常：" + ex.Message,ex);
                        }
                        try
                        {
                            // Compresses the whole directory tree into the chosen zip path; a
                            // failure hides the progress bar, shows a message and ends the export.
                            Comm.Library.Zip.ZipFile.ZipFileDirectory(downFile, zipFile);
                        }
                        catch (System.Exception ex)
                        {
                            LogHelper.WriteLog("导出时，压缩文件异常：" + ex.Message, ex);
                            progressbar.Visible = false;
                            FrmMessage.Show("文件导出失败");
                            return;
                        }
                    }
                    else if (tem.FileType.ToLower().Contains("doc") && System.IO.File.Exists(downFile))
                    {
                        // Makes sure the Temp folder exists for the document branch; it is not
                        // cleared here.
                        var DownTemplateDir_Temp = DownTemplateDir + "Temp";
                        if (!Directory.Exists(DownTemplateDir_Temp))
                        {
                            Directory.CreateDirectory(DownTemplateDir_Temp);
                        }
                        //为doc
                        AddFormBaseinfo tempAdd = new AddFormBaseinfo();
                        tempAdd.guidID = item.id;
                        tempAdd.fileName = item.name;
                        tempAdd.FilePath = item.filePath;
                        tempAdd.templateType = item.TemplateName;
                        tempAdd.templateTypeCode = item.TemplateCode;
                        tempAdd.industryType = item.industryName;
                        tempAdd.industryTypeCode = item.industryCode;
                        tempAdd.professionalType.id = item.professionalCode;
                        tempAdd.professionalType.purcatacategory_name = item.professionalName;
                        tempAdd.version = item.versionID;
                        tempAdd.desc = item.introduction;
                        tempAdd.status = item.status;
                        var tempName = MaterialsTemplateController.Manager.CreateNewTemplateInfoXml(tempAdd);
                        var zipList = new List<string>();
                        zipList.Add(downFile);
                        // When the info file was not produced, the progress bar is hidden while
                        // the user chooses between cancelling and exporting the document alone.
                        if (File.Exists(tempName))
                        {
                            zipList.Add(tempName);
                        }
                        else
                        {
                            progressbar.Visible = false;
                            var tempMsg = "范本文件导出时，创建对应的信息文件失败，是否继续导出？";
                            if (FrmMessage.Show(tempMsg, "提示", FrmMessageType.OKCancle) != DialogResult.OK)
                            {
                                return;
                            }
                            else
                            {
                                progressbar.Visible = true;
                            }
                        }
                        try
                        {
                            // Zips the document and, when present, its info file into the chosen
                            // archive path.
                            zf.ZipFiles(zipList, zipFile);
                        }
                        catch (System.Exception ex)
                        {
                            LogHelper.WriteLog("导出时，压缩文件异常：" + ex.Message, ex);
                            progressbar.Visible = false;
                            FrmMessage.Show("文件导出失败");
                            return;
                        }
                    }
                    else
                    {
                        // Reached when FileType matches neither branch or the stored folder or
                        // file is missing on disk.
                        progressbar.Visible = false;
                        FrmMessage.Show("未找到对应的范本文件夹");
                        return;
                    }
                    // The success message appears only when the archive file exists; otherwise the
                    // progress bar is hidden with no message.
                    if (System.IO.File.Exists(zipFile))
                    {
                        progressbar.Visible = false;
                        FrmMessage.Show("文件导出成功");
                    }
                    progressbar.Visible = false;
                }
            }
        }
        //获取文件列表，包含文件夹和文件
        private void GetDirAllFiles(string path, List<string> FileList)
        {
            // Files of each directory are appended, while each subdirectory is inserted at the
            // front before its own contents are walked. For a root holding a.txt and a folder S
            // holding b.txt, the list becomes [S, a.txt, b.txt]. An exception is logged and the
            // list keeps whatever was added before it.
            try
            {
                DirectoryInfo mydir = new DirectoryInfo(path);
                FileInfo[] fileArray = mydir.GetFiles();
                DirectoryInfo[] subDirectoryArray = mydir.GetDirectories();
                foreach (FileInfo file in fileArray)
                {
                    FileList.Add(file.FullName);
                }
                foreach (DirectoryInfo subDir in subDirectoryArray)
                {
                    FileList.Insert(0, subDir.FullName);
                    GetDirAllFiles(subDir.FullName, FileList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: ",ex.Message), ex);
            }               
        }
        /// <summary>
        /// 根据情况获取当前选择的行
        /// </summary>
        /// <returns></returns>
        private TemplateCategoryItem GetCurrentSelectedRow()
        {
            // Stays null when the grid has no focused row or the row is not a
            // TemplateCategoryItem; the explicit cast then throws, and the exception is caught and
            // logged.
            TemplateCategoryItem para = null;
            try
            {
                 // CloseEditor commits any cell still being edited, so the row object read below
                 // holds the edited values.
                 gridControlTemplateMain.FocusedView.CloseEditor();
                GridView view = (GridView)this.gridControlTemplateMain.MainView;
                int FocusRowHandle = view.FocusedRowHandle;
                para = (TemplateCategoryItem)view.GetRow(FocusRowHandle); 
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: ",ex.Message), ex);
            }
            return para;
        }
        /// <summary>
        /// 根据情况获取当前选择的行
        /// </summary>
        /// <returns></returns>
        private Template GetNetCurrentSelectedRow()
        {
            // Reads the same grid's focused row as a Template; returns null when no row is focused
            // or the row is of another type.
            Template para = null;
            try
            {
                // Commits any pending cell edit before the focused row is read.
                gridControlTemplateMain.FocusedView.CloseEditor();
                GridView view = (GridView)this.gridControlTemplateMain.MainView;
                int FocusRowHandle = view.FocusedRowHandle;
                para = (Template)view.GetRow(FocusRowHandle);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: ",ex.Message), ex);
                string mesg = ex.Message;
            }
            return para;
        }
        /// <summary>
        /// 表格中数据项显示控制逻辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewTemplateMain_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                // Indents the name columns by four spaces on screen only; the bound value is
                // unchanged.
                if (e.Column.Visible && ((e.Column.FieldName == "name" || e.Column.FieldName == "templateName")))
                {
                    if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                        e.DisplayText = "    " + e.Value.ToString();
                }
                //是否上传标志
                if (e.Column.Visible && e.Column.FieldName == "status")
                {
                    if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        // Upload status codes: "0" shows blank; an empty value or any code other
                        // than "0" to "4" shows "未上传".
                        switch (e.Value.ToString())
                        {
                            case "0":
                                e.DisplayText = "";
                                break;
                            case "1":
                                e.DisplayText = "未上传";
                                break;
                            case "2":
                                e.DisplayText = "已上传";
                                break;
                            case "3":
                                e.DisplayText = "未审核";
                                break;
                            case "4":
                                e.DisplayText = "已审核";
                                break;
                            default:
                                e.DisplayText = "未上传";
                                break;
                        }
                    }
                    else
                    {
                        e.DisplayText = "未上传";
                    }
                }
                //显示审核状态
                if (e.Column.Visible && e.Column.FieldName.ToUpper().Equals("AUDITSTATE"))
                {
                    // The field name is compared after ToUpper, so "auditState" or "AuditState"
                    // both match; an empty value or unknown code shows "待审核".
                    if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        //00-待审核;01-审核通过;02-废止 ;03-审核不通过
                        switch (e.Value.ToString())
                        {
                            case "00":
                                e.DisplayText = "待审核";
                                break;
                            case "01":
                                e.DisplayText = "审核通过";
                                break;
                            case "02":
                                e.DisplayText = "废止";
                                break;
                            case "03":
                                e.DisplayText = "审核不通过";
                                break;
                            default:
                                e.DisplayText = "待审核";
                                break;
                        }
                    }
                    else
                    {
                        e.DisplayText = "待审核";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: ", ex.Message), ex);
            }
        }

        private void btNetDownLoad_Click(object sender, EventArgs e)
        {
            // 防治多次点击触发 
            try
            {
                // The handler is detached and re-attached in both branches before the work starts,
                // so it stays subscribed once.
                this.btNetDownLoad.Click -= new System.EventHandler(this.btNetDownLoad_Click);
                bool _IsMouseLeftClick = btClickIsLeft(e);
                if (_IsMouseLeftClick == false)
                {
                    this.btNetDownLoad.Click += new System.EventHandler(this.btNetDownLoad_Click);
                    return;
                }
                else
                {
                    this.btNetDownLoad.Click += new System.EventHandler(this.btNetDownLoad_Click);
                }
                Template item = GetNetCurrentSelectedRow();
                if (item != null)
                {
                    string rowFileID = item.templateId.ToString();
                    string templateName = item.templateType;
                    // Only a non-empty audit state other than "01" blocks the download; a row with
                    // an empty audit state passes.
                    if (!string.IsNullOrEmpty(item.auditState) && !item.auditState.Equals("01"))
                    {
                        FrmMessage.Show("非审核状态文件不能进行下载");
                        return;
                    }
                    var msg = string.Format("是否对文件 {0} 进行下载？", item.templateName.ToString());
                    if (FrmMessage.Show(msg, "提示", FrmMessageType.OKCancle) != DialogResult.OK)
                    {
                        return;
                    }
                    //检索数据
                    List<TemplateCategory> list = new List<TemplateCategory>();
                    // The category is found by the row's templateType, passed as the first
                    // argument, and kept in DownTemplateType on the form; when none is found the
                    // list stays empty.
                    this.DownTemplateType = getCurrentTC(templateName, string.Empty, string.Empty);
                    if (this.DownTemplateType != null)
                    {
                        list.Add(this.DownTemplateType);
                    }
                    List<TemplateCategoryItem> twhoList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(list);
                    var tempDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(this.DownTemplateType) + System.IO.Path.DirectorySeparatorChar;
                    // The download only starts when a local entry with the same id already exists
                    // and the user confirms replacing it; when no such entry exists the method
                    // ends with no download and no message.
                    if (twhoList != null && twhoList.Count > 0)
                    {
                        var twho = twhoList.Find(s => s.id == rowFileID.ToString());
                        if (twho != null)
                        {
                            //本地存在此版本文件信息
                            var tempMsg = "范本文件" + string.Format("{0}", item.templateName) + "在本地文件存在相同的范本文件,是否下载该版本并进行替换? ";
                            if (FrmMessage.Show(tempMsg, "提示", FrmMessageType.OKCancle) == DialogResult.OK)//相同版本文件已存在
                            {
                                progressbar.LoadingInfo = "文件下载中...";
                                progressbar.Visible = true;
                                string url = string.Format("{0}", item.templateDownUrl);
                                // The archive is saved as the template id under a "DownTemp"
                                // folder in the category's storage directory.
                                string savePath = tempDir + "DownTemp" + Path.DirectorySeparatorChar + item.templateId + "";
                                // The row and the operation name are stored on the form before the
                                // transfer starts, so they remain available after this handler
                                // returns.
                                this.NetDownRow = item;
                                this.DownFunc = "下载";
                                NetFileDownFunc(url, savePath);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                else 
                {
                    FrmMessage.Show("没有选中的范本数据");
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged without a message to the user.
                progressbar.Visible = false;
                string msg = ex.Message;
                LogHelper.WriteLog(string.Format("异常: ", msg), ex);
            }
            finally
            {
                // Hides the progress bar as soon as this handler returns, right after
                // NetFileDownFunc has been called.
                progressbar.Visible = false;
            }
        }
        /// <summary>
        /// 下载或者上传的请求函数
        /// </summary>
        /// <param name="url"></param>
        /// <param name="savePath"></param>
        private void NetFileDownFunc(string url, string savePath)
        {
            // GetDownloadTemplateFileInf builds the transfer for url and savePath. Each handler is
            // removed before it is added, so it is attached once even when the same transfer
            // object is handed out again. DownFile then starts the transfer; an error while
            // creating or starting it is only logged, with no message to the user.
            try
            {
                //定义文件下载处理实例
                var fileDownload = TemplateHttpHelper.Manager.GetDownloadTemplateFileInf(url, savePath);
                //消除事件
                fileDownload.ProgressChanged -= new ProgressChangedEventHandler(fileDownload_FileProgress);
                fileDownload.FileTranOver -= new FileTranOver(fileDownload_FileTranOver);
                fileDownload.FileTransferException -= new FileTransferException(fileDownload_FileTransferException);
                fileDownload.OnTimeChanged -= new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);
                //
                fileDownload.ProgressChanged += new ProgressChangedEventHandler(fileDownload_FileProgress);
                fileDownload.FileTranOver += new FileTranOver(fileDownload_FileTranOver);
                fileDownload.FileTransferException += new FileTransferException(fileDownload_FileTransferException);
                fileDownload.OnTimeChanged += new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);
                //下载文件
                fileDownload.DownFile();//传入对应的Api即可
            }
            catch (Exception ex)
            {
                var tempMsg = ex.Message;
                LogHelper.WriteLog(string.Format("异常错误：下载范本文件失败，详细信息:{0}", ex.Message), ex);
            }
        }
        /// <summary>
        /// 下载文件解压
        /// </summary>
        /// <param name="_sourceFile">文件的原位置</param>
        /// <param name="_desDir">解压缩到的文件夹</param>
        /// <returns></returns>
        public bool TemplateZipToFile(string _sourceFile, string _desDir)
        {
            // Returns false when the source is missing, the destination is empty, an entry
            // would land outside the destination, or clearing or unzipping throws.
            bool isSuccess = true;
            try
            {
                //判断下载文件是否为空或者文件是否存在
                if (string.IsNullOrEmpty(_sourceFile) || !System.IO.File.Exists(_sourceFile) || string.IsNullOrEmpty(_desDir))
                {
                    //8.其他原因下载的文件不全
                    isSuccess = false;
                    return isSuccess;
                }
                //压缩包中的条目必须解压到目标文件夹之内
                if (!ZipEntriesStayInside(_sourceFile, _desDir))
                {
                    // This check runs before anything is deleted, so a rejected archive leaves the
                    // destination untouched.
                    LogHelper.WriteLog("范本文件导入时，压缩包中存在指向解压目录之外的条目:" + _sourceFile);
                    isSuccess = false;
                    return isSuccess;
                }
                // The folder cleared is the parent of _desDir as GetDirectoryName computes it:
                // "X\\Y\\Out" gives "X\\Y", while "X\\Out\\" with a trailing separator gives
                // "X\\Out".
                string dir = System.IO.Path.GetDirectoryName(_desDir);
                string[] files;
                //判断缓存存储的文件中是否还存在文件内容，如果存在，则进行删除
                if (Directory.Exists(dir) == true)//存在对应文件
                {
                    // That folder is deleted recursively only when it holds at least one file at
                    // any depth; a folder with only empty subfolders is kept.
                    files = Directory.GetFiles(dir, "*.*", System.IO.SearchOption.AllDirectories);
                    if (files != null && files.Length > 0)
                    {
                        Directory.Delete(dir, true);
                    }
                }
                //创建对应的路径
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                //解压
                Comm.Library.Zip.UnZipFile unZip = new UnZipFile();
                // UnZip takes the source archive and the destination folder as a two-element
                // array.
                unZip.UnZip(new string[] { _sourceFile, _desDir });
            }
            catch (System.Exception ex)
            {
                // An exception while clearing or unzipping is logged and the method returns false.
                isSuccess = false;
                var tempMsg = ex.Message;
                LogHelper.WriteLog("范本文件导入时，数据解压发生异常,原因:"+tempMsg,ex);
            }
            return isSuccess;
        }
        /// <summary>
        /// 判断压缩包中所有条目解压后的位置是否都在目标文件夹之内
        /// </summary>
        private static bool ZipEntriesStayInside(string zipPath, string baseDir)
        {
            // A trailing separator is added to the root so "out" cannot be matched by a sibling
            // such as "outside"; the comparison below ignores case.
            string sep = Path.DirectorySeparatorChar.ToString();
            string root = Path.GetFullPath(baseDir);
            if (!root.EndsWith(sep))
            {
                root += sep;
            }
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipPath))
            {
                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry entry in zip)
                {
                    // GetFullPath resolves ".." segments, so with root "D\\out\\" an entry
                    // "..\\x.txt" becomes "D\\x.txt" and fails the prefix test. Appending a
                    // separator to the target lets an entry that resolves to the root itself pass.
                    // An archive that cannot be opened throws, and TemplateZipToFile turns that
                    // into false.
                    string target = Path.GetFullPath(Path.Combine(root, entry.Name));
                    if (!(target + sep).StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #region ======================================处理文件请求下载完成后创建回调函数的事件传递控件=========================
        /// <summary>
        /// 下载文件出现异常信息时，处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                // Clears the in-progress flag and sets abort to true, telling the transfer to
                // stop; the error text is then logged and shown.
                _isDownLoading = false;
                abort = true;
                progressbar.Visible = false;
                LogHelper.WriteLog("范本文件传输发生异常:" + exception.Message);
                FrmMessage.Show(exception.Message.ToString());
                // Blocks the calling thread for three seconds after the message returns.
                System.Threading.Thread.Sleep(3000);
            }
            catch (Exception ex)
            {
                // If handling the error fails, the progress bar is still hidden and the failure is
                // logged.
                if (progressbar.Visible)
                {
                    progressbar.Visible = false;
                }
                LogHelper.WriteLog("下载范本文件发生异常事件时,处理失败,原因:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 文件上传完成后的回调事件函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void fileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Control.Invoke runs the delegate synchronously on the form's UI thread; its only
            // effect is clearing _isDownLoading in the finally block, and fileName, url and
            // responseData are not read.
            Invoke(new MethodInvoker(delegate
            {
                try
                {
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("文件上传传输完成后,执行其他操作失败,原因:" + ex.Message, ex);
                    FrmMessage.Show("上传文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
                }
                finally
                {
                    _isDownLoading = false;
                }
            }));
        }
        #endregion
    }
}
