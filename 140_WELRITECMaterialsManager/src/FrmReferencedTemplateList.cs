/*
 * Lists, for each material in the left list, the templates under the given reference directories
 * that point to it, and copies the material's current files back into the templates the user
 * ticks. Selecting a material runs InitializeDataDisplay, which scans those templates on a
 * background thread and caches the matches per material in _templateCategoryItems. Tick state
 * lives in each item's IsSelected and is kept in step by olvRecords_ItemChecked and
 * chkAll_CheckedChanged. btnSure_Click reads the whole cache and copies files on a second thread.
 * _currentFileType decides which XML layout is read and which files are copied.
 */
using Aspose.Words;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.QualificationCondition.Model;
using WELRITEC.TenderStructure.Model;
using ObjectListViewEx;
using SkinForm.FormUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager
{
    public class FrmReferencedTemplateList : FrmSkin
    {
        /// <summary>
        /// Material currently selected on the left; its id is compared against chapter references
        /// while scanning, and each new selection replaces it.
        /// </summary>
        private TemplateCategoryItem _templateCategoryItem = null;
        /// <summary>
        /// Rows of the left material list, set once in the Load handler.
        /// </summary>
        private List<TemplateCategoryItem> _categoryList = null;
        /// <summary>
        /// Templates found by the most recent scan. Each scan starts with a new list, so a list
        /// already stored in _templateCategoryItems is not changed by a later scan.
        /// </summary>
        private List<TemplateCategoryItem> _referencedFiles = new List<TemplateCategoryItem>();
        /// <summary>
        /// 素材库根级目录
        /// </summary>
        private string _materialRootDirectory = string.Empty;
        private List<TemplateCategoryItem> _selectedTemplates = new List<TemplateCategoryItem>();
        /// <summary>
        /// Selects the scan and copy branch. PrequalificationFile takes the same path as
        /// BiddingFile, and anything else falls through to TenderDocument handling only when it
        /// equals TenderDocument.
        /// </summary>
        private FileType _currentFileType = FileType.TenderDocument;
        /// <summary>
        /// Cache from material to the templates that reference it. It is filled only by scans that
        /// found at least one template, and btnSure_Click reads every entry, not just the current
        /// material.
        /// </summary>
        private Dictionary<TemplateCategoryItem, List<TemplateCategoryItem>> _templateCategoryItems = new Dictionary<TemplateCategoryItem, List<TemplateCategoryItem>>();
        /// <summary>
        /// Directory names relative to Consts.MaterialsFile_SavePath; every scan and copy visits
        /// each of them in turn.
        /// </summary>
        private List<string> _referencedFileDirs = new List<string>();

        public FrmReferencedTemplateList(List<TemplateCategoryItem> categorylist, TemplateCategoryItem templateCategoryItem, string referencedFileDir)
        {
            InitializeComponent();
            // Columns must exist before the Load handler binds objects to either list.
            InitializeDataContainer();

            olvMaterialList.SelectedBackColor = BaseLibrary.Colors.SKIN_BG;
            olvMaterialList.UnfocusedSelectedBackColor = BaseLibrary.Colors.SKIN_BG;
            _categoryList = categorylist;
            _templateCategoryItem = templateCategoryItem;
            // The argument is a comma-separated list, for example "a,b" gives the two directories
            // "a" and "b"; an empty string gives one empty entry.
            _referencedFileDirs = referencedFileDir.Split(new char[] { ',' }).ToList();

            // The mode is chosen by searching the whole string for the enum names, BiddingFile
            // first. If neither name occurs, the field keeps its TenderDocument default, and
            // PrequalificationFile is never chosen here.
            if (referencedFileDir.Contains(FileType.BiddingFile.ToString()))
            {
                _currentFileType = FileType.BiddingFile;
            }
            else if (referencedFileDir.Contains(FileType.TenderDocument.ToString()))
            {
                _currentFileType = FileType.TenderDocument;
            }
        }

        private void InitializeDataContainer()
        {
            // Left list: a single column showing the material's name aspect.
            olvMaterialList.Columns.Add(MaterialsTemplateController.Manager.SetOLVColumn("素材", "name", true, 200, HorizontalAlignment.Left, this.headerFormatStyle));

            // Right list: a check column bound to IsSelected, so a row's tick comes from the item
            // object and stays with it when the list is rebound.
            OLVColumn column = new OLVColumn();
            column.Text = "选择";
            column.AspectName = "IsSelected";
            column.FillsFreeSpace = false;
            column.Width = 50;
            column.TextAlign = HorizontalAlignment.Center;
            column.CheckBoxes = true;
            column.HeaderFormatStyle = headerFormatStyle;
            olvRecords.Columns.Add(column);
            olvRecords.Columns.Add(MaterialsTemplateController.Manager.SetOLVColumn("文件名称", "name", true, 200, HorizontalAlignment.Left, this.headerFormatStyle));
        }

        private void FrmReferencedTemplateList_Load(object sender, EventArgs e)
        {
            // Selecting the first row is what triggers the first lookup, through
            // olvMaterialList_SelectedIndexChanged.
            olvMaterialList.SetObjects(_categoryList);
            olvMaterialList.SelectedIndex = 0;
        }

        /// <summary>
        /// Finds the templates that reference _templateCategoryItem under the current mode. The
        /// overlay is shown on the UI thread, the file work runs on a background thread, and every
        /// control change inside it is marshalled back with Invoke.
        /// </summary>
        private void InitializeDataDisplay()
        {
            this.pnlUpdating.Visible = true;
            this.lblUploadMessage.Text = "正在查询文件…";
            // A fresh list here keeps a list already cached for another material from receiving
            // this scan's results.
            _referencedFiles = new List<TemplateCategoryItem>();
            Thread thr = new Thread(() =>
            {
                try
                {
                    string typeFilePath = MaterialsTemplateController.Manager.getMaterialsTypeFilePath();
                    // Without the category definition file the thread returns before any lookup,
                    // so no references are listed.
                    if (!File.Exists(typeFilePath))
                        return;

                    List<TemplateCategory> templateCategorys = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<TemplateCategory>>(typeFilePath, "TemplateCategorys");
                    if (templateCategorys != null)
                    {
                        // The category whose code matches the material's TemplateCode supplies the
                        // library folder. btnSure_Click later builds the source file paths from
                        // this root.
                        TemplateCategory category = templateCategorys.Find(x => x.code == _templateCategoryItem.TemplateCode);
                        if (category != null)
                        {
                            _materialRootDirectory = category.filepath;
                        }
                    }

                    // Bidding and prequalification templates keep their references in
                    // FileNavigation.xml, one level of chapters.
                    if (_currentFileType == FileType.BiddingFile || _currentFileType == FileType.PrequalificationFile)
                    {
                        foreach (var referencedFileDir in _referencedFileDirs)
                        {
                            // For example, directory "d" gives MaterialsFile_SavePath + "d" +
                            // separator + "templateList.xml"; directories without this file are
                            // skipped.
                            string typeFilePath1 = Consts.MaterialsFile_SavePath + referencedFileDir + Path.DirectorySeparatorChar + "templateList.xml";
                            if (!File.Exists(typeFilePath1))
                                continue;

                            var tempList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(typeFilePath1, "templateList");
                            if (tempList != null && tempList.Count > 0)
                            {
                                if (tempList != null && tempList.Count > 0)
                                {
                                    foreach (TemplateCategoryItem tempItem in tempList)
                                    {
                                        bool isExist = false;
                                        // Each template has its own folder, named by its filePath,
                                        // under the reference directory.
                                        string navigationFileName = Consts.MaterialsFile_SavePath + referencedFileDir + Path.DirectorySeparatorChar + tempItem.filePath + Path.DirectorySeparatorChar + "FileNavigation.xml";
                                        if (File.Exists(navigationFileName))
                                        {
                                            ChapterList chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(navigationFileName, "chapterList");
                                            // A chapter counts as a reference when any of its
                                            // three id fields equals the material id. Empty ids
                                            // are skipped so that an empty material id cannot
                                            // match them.
                                            foreach (ChapterItem chapterItem in chapterList.ChapterItems)
                                            {
                                                if (!string.IsNullOrEmpty(chapterItem.MaterialsFileID) && chapterItem.MaterialsFileID == _templateCategoryItem.id)
                                                {
                                                    isExist = true;
                                                    break;
                                                }

                                                if (!string.IsNullOrEmpty(chapterItem.EvaluationIndexID) && chapterItem.EvaluationIndexID == _templateCategoryItem.id)
                                                {
                                                    isExist = true;
                                                    break;
                                                }

                                                if (!string.IsNullOrEmpty(chapterItem.BidOpeningListID) && chapterItem.BidOpeningListID == _templateCategoryItem.id)
                                                {
                                                    isExist = true;
                                                    break;
                                                }
                                            }
                                        }

                                        // A template is added at most once per directory because
                                        // the chapter loop stops at the first match.
                                        if (isExist)
                                        {
                                            _referencedFiles.Add(tempItem);
                                        }
                                    }
                                }
                            }
                        }
                        // Invoke blocks until the UI thread has rebound the list, so the list is
                        // shown before the caching step below.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            olvRecords.SetObjects(_referencedFiles);
                        }));
                    }
                    else if (_currentFileType == FileType.TenderDocument)
                    {
                        foreach (var referencedFileDir in _referencedFileDirs)
                        {
                            string typeFilePath1 = Consts.MaterialsFile_SavePath + referencedFileDir + Path.DirectorySeparatorChar + "templateList.xml";
                            if (File.Exists(typeFilePath1))
                            {
                                var tempList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(typeFilePath1, "templateList");
                                if (tempList != null)
                                {
                                    foreach (TemplateCategoryItem tempItem in tempList)
                                    {
                                        bool isExist = false;
                                        string chapterFilePath = Consts.MaterialsFile_SavePath + referencedFileDir + Path.DirectorySeparatorChar + tempItem.filePath + "\\Chapters\\TenderStruct.xml";
                                        ChapterList chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(chapterFilePath, "chapterList");
                                        if (chapterList != null)
                                        {
                                            foreach (ChapterItem chapterItem in chapterList.ChapterItems)
                                            {
                                                // Only second-level items are checked, and only
                                                // their MaterialsFileID; top-level chapters are
                                                // never compared.
                                                foreach (ChapterItem item in chapterItem.SubItemList)
                                                {
                                                    if (!string.IsNullOrEmpty(item.MaterialsFileID) && item.MaterialsFileID == _templateCategoryItem.id)
                                                    {
                                                        isExist = true;
                                                        break;
                                                    }
                                                }

                                                // Leaves the outer loop as soon as an inner match is
                                                // found, so each template is added at most once.
                                                if (isExist)
                                                {
                                                    break;
                                                }
                                            }

                                            if (isExist)
                                            {
                                                _referencedFiles.Add(tempItem);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        this.Invoke(new MethodInvoker(() =>
                        {
                            olvRecords.SetObjects(_referencedFiles);
                        }));
                    }

                    // Empty results are not cached, so choosing this material again runs the scan
                    // again.
                    if (_referencedFiles.Count > 0)
                    {
                        _templateCategoryItems.Add(_templateCategoryItem, _referencedFiles);
                    }

                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.pnlUpdating.Visible = false;
                    }));
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog("加载范本数据异常，", ex);
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.pnlUpdating.Visible = false;
                    }));
                }
            });
            // A background thread does not keep the process running after the form's application
            // exits.
            thr.IsBackground = true;
            thr.Start();
        }

        /// <summary>
        /// Shows one page of _referencedFiles. For example, page 2 with PageSize 10 skips 10 and
        /// takes the next 10, items 11 to 20. The field is then replaced with an empty list; the
        /// cached lists in _templateCategoryItems are not touched.
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            List<TemplateCategoryItem> temp = this._referencedFiles.Skip((ctrlPage.CurrentPageNumber - 1) * ctrlPage.PageSize).Take(ctrlPage.PageSize).ToList();
            this.olvRecords.SetObjects(temp);
            this._referencedFiles = new List<TemplateCategoryItem>();
        }

        /// <summary>
        /// Gathers every ticked template across all cached materials, grouped by material, then
        /// overwrites their files from the material library on a background thread while advancing
        /// the progress bar.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            var categoryItems = new List<TemplateCategoryItem>();
            var selectedCategoryItems = new Dictionary<TemplateCategoryItem, List<TemplateCategoryItem>>();
            // Only materials with at least one ticked template get an entry in
            // selectedCategoryItems, so the worker visits nothing else.
            foreach (var item in this._templateCategoryItems)
            {
                var isSelected = false;
                var templateCaregoryItems = new List<TemplateCategoryItem>();
                foreach (var childItem in item.Value)
                {
                    if (childItem.IsSelected)
                    {
                        categoryItems.Add(childItem);
                        templateCaregoryItems.Add(childItem);
                        isSelected = true;
                    }
                }

                if (isSelected)
                {
                    selectedCategoryItems.Add(item.Key, templateCaregoryItems);
                }
            }

            // With nothing ticked the user is told to choose files and no thread starts.
            if (categoryItems.Count == 0)
            {
                FrmMessage.Show("请选择待更新文件！");
                return;
            }

            // Integer step per template. For example, 4 ticked templates give 25, and the bar
            // reads 25, 50, 75, 100; 3 give 33, ending at 99. With more than 100 the step is 0.
            int unit = 100 / categoryItems.Count;
            this.pnlUpdating.Visible = true;
            this.lblUploadMessage.Text = "正在更新文件...";
            Thread thr = new Thread(() =>
            {
                try
                {
                int idx = 1;
                foreach (var item in selectedCategoryItems)
                {
                    TemplateCategoryItem templateCategory = item.Key;
                    List<TemplateCategoryItem> selectedChildCategory = item.Value;
                    foreach (var pitem in selectedChildCategory)
                    {
                        // Invoke runs synchronously, so the bar shows unit * idx before idx is
                        // incremented below.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.progressBar.Value = unit * idx;
                        }));
                        idx++;
                        if (_currentFileType == FileType.BiddingFile || _currentFileType == FileType.PrequalificationFile)
                        {
                            // Each ticked template is looked up under every reference directory,
                            // and only directories whose navigation file exists are updated.
                            foreach (var referencedFileDir in _referencedFileDirs)
                            {
                                string navigationFileName = Consts.MaterialsFile_SavePath + referencedFileDir + Path.DirectorySeparatorChar + pitem.filePath + Path.DirectorySeparatorChar + "FileNavigation.xml";
                                if (File.Exists(navigationFileName))
                                {
                                    ChapterList chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(navigationFileName, "chapterList");
                                    // Only the first matching chapter is handled because each
                                    // branch ends with break. The id field that matches decides
                                    // what is copied: the material file over the chapter's
                                    // FilePath, EvaluationFactors.xml, or BidPriceTableIndex.xml
                                    // together with the BidOpeningList folder.
                                    foreach (ChapterItem chapterItem in chapterList.ChapterItems)
                                    {
                                        if (!string.IsNullOrEmpty(chapterItem.MaterialsFileID) && chapterItem.MaterialsFileID == templateCategory.id)
                                        {
                                            // The source root is _materialRootDirectory, which the
                                            // most recent scan set for the material selected at
                                            // that time.
                                            var materialFileName1 = Consts.MaterialsFile_SavePath + this._materialRootDirectory + "\\" + templateCategory.filePath;
                                            var targetFiileName1 = Consts.MaterialsFile_SavePath + referencedFileDir + "\\" + pitem.filePath + "\\" + chapterItem.FilePath;
                                            // A missing source file is skipped without notice; an
                                            // existing target is overwritten because the overwrite
                                            // flag is true.
                                            if (File.Exists(materialFileName1))
                                                File.Copy(materialFileName1, targetFiileName1, true);
                                            break;
                                        }

                                        if (!string.IsNullOrEmpty(chapterItem.EvaluationIndexID) && chapterItem.EvaluationIndexID == templateCategory.id)
                                        {
                                            var materialFileName1 = Consts.MaterialsFile_SavePath + this._materialRootDirectory + "\\" + templateCategory.filePath + @"\EvaluationFactors.xml";
                                            var targetFiileName1 = Consts.MaterialsFile_SavePath + referencedFileDir + "\\" + pitem.filePath + @"\EvaluationFactors.xml";
                                            if (File.Exists(materialFileName1))
                                                File.Copy(materialFileName1, targetFiileName1, true);
                                            break;
                                        }

                                        if (!string.IsNullOrEmpty(chapterItem.BidOpeningListID) && chapterItem.BidOpeningListID == templateCategory.id)
                                        {
                                            var materialFileName1 = Consts.MaterialsFile_SavePath + this._materialRootDirectory + "\\" + templateCategory.filePath + @"\BidPriceTableIndex.xml";
                                            var targetFiileName1 = Consts.MaterialsFile_SavePath + referencedFileDir + "\\" + pitem.filePath + @"\BidPriceTableIndex.xml";
                                            if (File.Exists(materialFileName1))
                                                File.Copy(materialFileName1, targetFiileName1, true);
                                            // The bid opening list folder is copied as well, and
                                            // that helper reports its own errors without stopping
                                            // this loop.
                                            CopyBidOpeningListFile(Consts.MaterialsFile_SavePath + this._materialRootDirectory + "\\" + templateCategory.filePath + "\\BidOpeningList", Consts.MaterialsFile_SavePath + referencedFileDir + "\\" + pitem.filePath + "\\BidOpeningList");
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (_currentFileType == FileType.TenderDocument)
                        {
                            foreach (var referencedFileDir in _referencedFileDirs)
                            {
                                string chapterFilePath = Consts.MaterialsFile_SavePath + referencedFileDir + Path.DirectorySeparatorChar + pitem.filePath + "\\Chapters\\TenderStruct.xml";
                                var chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(chapterFilePath, "chapterList");
                                if (chapterList != null)
                                {
                                    foreach (ChapterItem chapterItem in chapterList.ChapterItems)
                                    {
                                        // Unlike the navigation branch there is no break, so every
                                        // matching sub-item in the structure receives a copy of
                                        // the material file.
                                        foreach (ChapterItem item1 in chapterItem.SubItemList)
                                        {
                                            if (!string.IsNullOrEmpty(item1.MaterialsFileID) && item1.MaterialsFileID == templateCategory.id)
                                            {
                                                var materialFileName1 = Consts.MaterialsFile_SavePath + this._materialRootDirectory + "\\" + templateCategory.filePath;
                                                var targetFiileName1 = Consts.MaterialsFile_SavePath + referencedFileDir + "\\" + pitem.filePath + "\\" + item1.FilePath;
                                                if (File.Exists(materialFileName1))
                                                    File.Copy(materialFileName1, targetFiileName1, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached only when every copy succeeded; an exception jumps to the catch, which
                // logs it, hides the overlay and shows the message.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.pnlUpdating.Visible = false;
                }));
                FrmMessage.Show("更新完成"); 
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("更新引用文件异常，", ex);
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.pnlUpdating.Visible = false;
                        FrmMessage.Show(ex.Message);
                    }));
                }
            });
            thr.IsBackground = true;
            thr.Start();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Flips IsSelected instead of reading the new check state, which assumes one event per
        /// real change. It then sets chkAll to show whether every template of the current material
        /// is ticked.
        /// </summary>
        private void olvRecords_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item != null)
            {
                TemplateCategoryItem templateCategoryItem = (e.Item as OLVListItem).RowObject as TemplateCategoryItem;
                templateCategoryItem.IsSelected = !templateCategoryItem.IsSelected;
                foreach (var item in this._templateCategoryItems)
                {
                    string id = item.Key.id;
                    int selectNum = 0;
                    if (id == this._templateCategoryItem.id)
                    {
                        List<TemplateCategoryItem> temps = item.Value;
                        foreach (TemplateCategoryItem pitem in temps)
                        {
                            if (pitem.IsSelected)
                            {
                                selectNum++;
                            }
                        }
                        // Setting chkAll raises chkAll_CheckedChanged. When one row is unticked,
                        // chkAll turns false, but that handler clears rows only if all are still
                        // ticked, so the other rows keep their ticks.
                        chkAll.Checked = selectNum == temps.Count;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the top-level files of materialPath into biddingFilePath; subfolders are not
        /// copied. Each target path is the source path with materialPath replaced by
        /// biddingFilePath, and errors are shown and logged rather than thrown.
        /// </summary>
        private void CopyBidOpeningListFile(string materialPath, string biddingFilePath)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(materialPath);
                FileInfo[] files = dir.GetFiles(); //材料库文件列表
                foreach (System.IO.FileInfo file in files)
                {
                    string mfileName = file.FullName;
                    string tfileName = mfileName.Replace(materialPath, biddingFilePath);
                    File.Copy(mfileName, tfileName, true);
                }
            }
            catch (Exception e)
            {
                FrmMessage.Show(e.Message);
                LogHelper.WriteLog("更新开标一览表至引用文件异常，", e);
            }
        }

        /// <summary>
        /// Switching to the bidding view highlights this label, resets the other two and rescans
        /// the current material; clicking the view already shown does nothing.
        /// </summary>
        private void lblBidding_Click(object sender, EventArgs e)
        {
            if(_currentFileType == FileType.BiddingFile)
                return;

            this.lblBidding.ForeColor = Color.Blue;
            this.lblBiddingPre.ForeColor = Color.Black;
            this.lblTenderStruct.ForeColor = Color.Black;
            this._currentFileType = FileType.BiddingFile;
            this.InitializeDataDisplay();
        }

        /// <summary>
        /// Same as lblBidding_Click, but for the prequalification view.
        /// </summary>
        private void lblBiddingPre_Click(object sender, EventArgs e)
        {
            if (_currentFileType == FileType.PrequalificationFile)
                return;

            this.lblBidding.ForeColor = Color.Black;
            this.lblBiddingPre.ForeColor = Color.Blue;
            this.lblTenderStruct.ForeColor = Color.Black;
            this._currentFileType = FileType.PrequalificationFile;
            this.InitializeDataDisplay();
        }

        /// <summary>
        /// Same as lblBidding_Click, but for the tender structure view.
        /// </summary>
        private void lblTenderStruct_Click(object sender, EventArgs e)
        {
            if (_currentFileType == FileType.TenderDocument)
                return;

            this.lblBidding.ForeColor = Color.Black;
            this.lblBiddingPre.ForeColor = Color.Black;
            this.lblTenderStruct.ForeColor = Color.Blue;
            this._currentFileType = FileType.TenderDocument;
            this.InitializeDataDisplay();
        }

        /// <summary>
        /// On a cache hit, the stored list is bound and chkAll reflects whether all of it is
        /// ticked; otherwise chkAll is cleared and a scan starts. When SelectedItem is null, the
        /// resulting exception is caught and ignored, and the previous material stays current.
        /// </summary>
        private void olvMaterialList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _templateCategoryItem = (olvMaterialList.SelectedItem.RowObject as TemplateCategoryItem);
                bool hasSome = false;
                foreach (var item in this._templateCategoryItems)
                {
                    string id = item.Key.id;
                    int selectNum = 0;
                    if (id == this._templateCategoryItem.id)
                    {
                        var summaryList = item.Value;
                        this.olvRecords.SetObjects(summaryList);
                        hasSome = true;
                        foreach (var child in summaryList)
                        {
                            if (child.IsSelected)
                            {
                                selectNum++;
                            }
                        }
                        chkAll.Checked = selectNum == summaryList.Count;
                        break;
                    }
                }

                if (!hasSome)
                {
                    // On a cache miss there is no entry for this material, so the CheckedChanged
                    // this raises changes no rows.
                    chkAll.Checked = false;
                    this.InitializeDataDisplay();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Checking ticks every template of the current material. Unchecking clears them only when
        /// all are ticked, which tells a user's uncheck apart from one caused by unticking a single
        /// row in olvRecords_ItemChecked.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (var item in this._templateCategoryItems)
                {
                    string id = item.Key.id;
                    if (id == this._templateCategoryItem.id)
                    {
                        var temps = item.Value;
                        if (chkAll.Checked)
                        {
                            foreach (var pitem in temps)
                            {
                                pitem.IsSelected = true;
                            }
                        }
                        else
                        {
                            int selectNum = temps.FindAll(x => x.IsSelected).Count;
                            if (selectNum == temps.Count)
                            {
                                foreach (var pitem in temps)
                                {
                                    pitem.IsSelected = false;
                                }
                            }
                        }
                        // The objects were changed directly, so the list is refreshed to redraw
                        // their check column.
                        olvRecords.RefreshObjects(temps);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components when disposing; the form's controls are released by the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: material list on the left; view labels, template list with update
        /// overlay, hidden pager, and buttons on the right.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlUpdating = new System.Windows.Forms.Panel();
            this.lblUploadMessage = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.olvRecords = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlPage = new WELRITEC.MaterialsManager.Controls.CtrlPage();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblTenderStruct = new System.Windows.Forms.Label();
            this.lblBiddingPre = new System.Windows.Forms.Label();
            this.lblBidding = new System.Windows.Forms.Label();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.olvMaterialList = new ObjectListViewEx.ObjectListView();
            this.panelEx1.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlUpdating.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvRecords)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvMaterialList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.pnlRight);
            this.panelEx1.Controls.Add(this.pnlLeft);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(798, 462);
            this.panelEx1.TabIndex = 0;
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlRight.Controls.Add(this.pnlMain);
            this.pnlRight.Controls.Add(this.pnlTail);
            this.pnlRight.Controls.Add(this.panelEx2);
            this.pnlRight.Controls.Add(this.panelEx3);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(208, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(590, 462);
            this.pnlRight.TabIndex = 6;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineWidth = 0F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.pnlUpdating);
            this.pnlMain.Controls.Add(this.olvRecords);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 36);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlMain.Size = new System.Drawing.Size(590, 348);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlUpdating
            // 
            this.pnlUpdating.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlUpdating.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpdating.Controls.Add(this.lblUploadMessage);
            this.pnlUpdating.Controls.Add(this.progressBar);
            this.pnlUpdating.Location = new System.Drawing.Point(59, 121);
            this.pnlUpdating.Name = "pnlUpdating";
            this.pnlUpdating.Size = new System.Drawing.Size(460, 120);
            this.pnlUpdating.TabIndex = 89;
            this.pnlUpdating.Visible = false;
            // 
            // lblUploadMessage
            // 
            this.lblUploadMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadMessage.AutoEllipsis = true;
            this.lblUploadMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadMessage.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadMessage.ForeColor = System.Drawing.Color.White;
            this.lblUploadMessage.Location = new System.Drawing.Point(21, 38);
            this.lblUploadMessage.Name = "lblUploadMessage";
            this.lblUploadMessage.Size = new System.Drawing.Size(412, 14);
            this.lblUploadMessage.TabIndex = 23;
            this.lblUploadMessage.Text = "正在更新文件...";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(24, 72);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(409, 10);
            this.progressBar.TabIndex = 22;
            // 
            // olvRecords
            // 
            this.olvRecords.AllowSelectNullItem = true;
            this.olvRecords.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.olvRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvRecords.CellEditUseWholeCell = false;
            this.olvRecords.CheckBoxes = true;
            this.olvRecords.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvRecords.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvRecords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvRecords.FullRowSelect = true;
            this.olvRecords.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvRecords.HeaderFormatStyle = this.headerFormatStyle;
            this.olvRecords.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvRecords.HideSelection = false;
            this.olvRecords.Location = new System.Drawing.Point(0, 1);
            this.olvRecords.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olvRecords.MultiSelect = false;
            this.olvRecords.Name = "olvRecords";
            this.olvRecords.RowHeight = 30;
            this.olvRecords.SelectedBackColor = System.Drawing.Color.White;
            this.olvRecords.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvRecords.ShowGroups = false;
            this.olvRecords.ShowSortIndicators = false;
            this.olvRecords.Size = new System.Drawing.Size(590, 346);
            this.olvRecords.TabIndex = 88;
            this.olvRecords.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.olvRecords.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvRecords.UseAlternatingBackColors = true;
            this.olvRecords.UseCompatibleStateImageBehavior = false;
            this.olvRecords.View = System.Windows.Forms.View.Details;
            this.olvRecords.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvRecords_ItemChecked);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlTail.Controls.Add(this.label1);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.Location = new System.Drawing.Point(0, 384);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(590, 38);
            this.pnlTail.TabIndex = 1;
            this.pnlTail.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(518, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 17);
            this.label1.TabIndex = 26;
            this.label1.Text = "10条/页";
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.Location = new System.Drawing.Point(84, 4);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(408, 30);
            this.ctrlPage.TabIndex = 25;
            this.ctrlPage.EventTurnPage += new WELRITEC.MaterialsManager.Controls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx2.Controls.Add(this.chkAll);
            this.panelEx2.Controls.Add(this.btnCancel);
            this.panelEx2.Controls.Add(this.btnSure);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 422);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(590, 40);
            this.panelEx2.TabIndex = 3;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(20, 10);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(54, 23);
            this.chkAll.TabIndex = 2;
            this.chkAll.Text = "全选";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnCancel.Location = new System.Drawing.Point(304, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnSure.Location = new System.Drawing.Point(223, 7);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 27);
            this.btnSure.TabIndex = 0;
            this.btnSure.Text = "更新";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx3.Controls.Add(this.lblTenderStruct);
            this.panelEx3.Controls.Add(this.lblBiddingPre);
            this.panelEx3.Controls.Add(this.lblBidding);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(590, 36);
            this.panelEx3.TabIndex = 4;
            this.panelEx3.Visible = false;
            // 
            // lblTenderStruct
            // 
            this.lblTenderStruct.AutoSize = true;
            this.lblTenderStruct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTenderStruct.ForeColor = System.Drawing.Color.Black;
            this.lblTenderStruct.Location = new System.Drawing.Point(83, 9);
            this.lblTenderStruct.Name = "lblTenderStruct";
            this.lblTenderStruct.Size = new System.Drawing.Size(87, 19);
            this.lblTenderStruct.TabIndex = 2;
            this.lblTenderStruct.Text = "投标文档结构";
            this.lblTenderStruct.Click += new System.EventHandler(this.lblTenderStruct_Click);
            // 
            // lblBiddingPre
            // 
            this.lblBiddingPre.AutoSize = true;
            this.lblBiddingPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBiddingPre.ForeColor = System.Drawing.Color.Black;
            this.lblBiddingPre.Location = new System.Drawing.Point(176, 9);
            this.lblBiddingPre.Name = "lblBiddingPre";
            this.lblBiddingPre.Size = new System.Drawing.Size(87, 19);
            this.lblBiddingPre.TabIndex = 1;
            this.lblBiddingPre.Text = "资格预审文件";
            this.lblBiddingPre.Visible = false;
            this.lblBiddingPre.Click += new System.EventHandler(this.lblBiddingPre_Click);
            // 
            // lblBidding
            // 
            this.lblBidding.AutoSize = true;
            this.lblBidding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBidding.ForeColor = System.Drawing.Color.Black;
            this.lblBidding.Location = new System.Drawing.Point(16, 9);
            this.lblBidding.Name = "lblBidding";
            this.lblBidding.Size = new System.Drawing.Size(61, 19);
            this.lblBidding.TabIndex = 0;
            this.lblBidding.Text = "范本文件";
            this.lblBidding.Click += new System.EventHandler(this.lblBidding_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlLeft.Controls.Add(this.olvMaterialList);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(1);
            this.pnlLeft.Size = new System.Drawing.Size(208, 462);
            this.pnlLeft.TabIndex = 5;
            // 
            // olvMaterialList
            // 
            this.olvMaterialList.AllowSelectNullItem = true;
            this.olvMaterialList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.olvMaterialList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvMaterialList.CellEditUseWholeCell = false;
            this.olvMaterialList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvMaterialList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvMaterialList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvMaterialList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvMaterialList.FullRowSelect = true;
            this.olvMaterialList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvMaterialList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvMaterialList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvMaterialList.HideSelection = false;
            this.olvMaterialList.Location = new System.Drawing.Point(1, 1);
            this.olvMaterialList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olvMaterialList.MultiSelect = false;
            this.olvMaterialList.Name = "olvMaterialList";
            this.olvMaterialList.RowHeight = 30;
            this.olvMaterialList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvMaterialList.SelectedForeColor = System.Drawing.Color.White;
            this.olvMaterialList.ShowGroups = false;
            this.olvMaterialList.ShowSortIndicators = false;
            this.olvMaterialList.Size = new System.Drawing.Size(206, 460);
            this.olvMaterialList.TabIndex = 89;
            this.olvMaterialList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.olvMaterialList.UnfocusedSelectedForeColor = System.Drawing.Color.White;
            this.olvMaterialList.UseAlternatingBackColors = true;
            this.olvMaterialList.UseCompatibleStateImageBehavior = false;
            this.olvMaterialList.View = System.Windows.Forms.View.Details;
            this.olvMaterialList.SelectedIndexChanged += new System.EventHandler(this.olvMaterialList_SelectedIndexChanged);
            // 
            // FrmReferencedTemplateList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 494);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReferencedTemplateList";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "引用文件列表";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmReferencedTemplateList_Load);
            this.panelEx1.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlUpdating.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvRecords)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.pnlTail.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvMaterialList)).EndInit();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlTail;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private ObjectListViewEx.ObjectListView olvRecords;
        /// <summary>
        /// Header style shared by both lists and by the columns added in InitializeDataContainer.
        /// </summary>
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Pager inside pnlTail, which the designer hides; its page turns read _referencedFiles.
        /// </summary>
        private WELRITEC.MaterialsManager.Controls.CtrlPage ctrlPage;
        /// <summary>
        /// Overlay used by both the scan and the update, shown before each thread starts and hidden
        /// through Invoke when it ends.
        /// </summary>
        private System.Windows.Forms.Panel pnlUpdating;
        private System.Windows.Forms.Label lblUploadMessage;
        private System.Windows.Forms.ProgressBar progressBar;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSure;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label lblTenderStruct;
        private System.Windows.Forms.Label lblBiddingPre;
        private System.Windows.Forms.Label lblBidding;
        private Comm.Controls.VCL.PanelEx pnlRight;
        private Comm.Controls.VCL.PanelEx pnlLeft;
        private ObjectListViewEx.ObjectListView olvMaterialList;
        /// <summary>
        /// Select-all box; its state always refers to the material selected on the left.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAll;
    }
}
