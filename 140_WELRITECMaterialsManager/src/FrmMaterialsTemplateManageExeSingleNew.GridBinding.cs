/*
 * Drives the template-file grid of this form: editing one template's metadata, marking a template
 * as used, colouring rows, finding template categories, and querying local or network template
 * lists with paging. Edits and use marks are written to up to three places in a fixed order: the
 * per-file info kept in the template's own directory, then the category-wide item list, then the
 * in-memory objects the grid shows. Several methods share form state. listTemplateType caches the
 * categories and is reloaded by GetListByTemplateCate. dtALL holds the filtered local result,
 * which ToPageBindGrid and DataTableToPage cut into pages sized by cmbEveryOne. A query runs from
 * btQuery_Click to BtQueryClickMessageShow, then either to BindDataToGrid (loading through
 * GetGridViewDataByFileMangeType and GetListByTemplateCate) or to AsyncBindDataToGridNetWork,
 * which fetches on a thread pool thread.
 */
using Comm.Controls;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManageExeSingleNew : Form
    {
        //绑定表格操作 modify at 2014-07-15
        private void repositoryItemButtonEdit2_Click(TemplateCategoryItem row)
        {
            // Edits one grid row's template metadata. It finds the row's category by TemplateCode,
            // reloads that category's items to get the stored copy by id, and opens the edit
            // dialog on that copy. It then writes the edited fields in order: first the per-file
            // info in the template's folder (folder-type categories only), then the category-wide
            // item list, and last the grid row object itself. A null row, an empty id or an id
            // missing after the reload ends the method before anything is written.
            if (row != null)
            {
                // An id that is null or empty yields an empty rowid and stops the edit here,
                // because every later lookup matches items by id.
                string rowid = !string.IsNullOrEmpty(row.id) ? row.id.ToString() : string.Empty;
                if (string.IsNullOrEmpty(rowid))
                {
                    LogHelper.WriteLog("范本文件的GuidID为空");
                    FrmMessage.Show("找不到对应的范本文件");
                    return;
                }
                string rowTemplateName = row.TemplateName.ToString();

                // getCurrentTC gets an empty id and an empty name, so only its third branch,
                // matching on code, can run. tc is null when listTemplateType is null, empty or
                // lacks this code.
                TemplateCategory tc = getCurrentTC("", "", row.TemplateCode);
                List<TemplateCategory> templateCateList = new List<TemplateCategory>();
                templateCateList.Add(tc);

                // The dialog receives an item from this freshly loaded list, not the grid row
                // object. The row itself changes only after the category list save further down
                // succeeds.
                List<TemplateCategoryItem> listItem = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCateList);
                if (listItem != null && listItem.Count > 0)
                {
                    TemplateCategoryItem currentItem = listItem.Find(c => !string.IsNullOrEmpty(c.id) && c.id.Equals(rowid));

                    if (currentItem != null)
                    {
                        this.toolTipController1.Dispose();

                        // The edited values are read back from EditItem only when the dialog
                        // returns OK. Any other result leaves every stored and displayed value
                        // unchanged.
                        FrmMaterialsTemplateAdd frmTemplateAdd = new FrmMaterialsTemplateAdd(true, currentItem);

                        string sourceFilePath = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(tc), currentItem.filePath);
                        if (frmTemplateAdd.ShowDialog() == DialogResult.OK)
                        {
                            TemplateCategoryItem _editNewItem = frmTemplateAdd.EditItem;
                            // The timestamp is an eight-digit date, a space and a 24-hour time
                            // with seconds. This one string is copied to the stored item, the
                            // per-file info and the grid row, so all three carry the same value.
                            _editNewItem.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");

                            UpdateProgressBarInfo(true, 10, "数据更新中...");

                            // The category cache is reloaded only when it is null or empty.
                            // Otherwise the list cached by earlier calls is searched.
                            if (listTemplateType == null || !(listTemplateType.Count > 0))
                            {
                                listTemplateType = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();
                            }

                            // The category is matched by the edited item's TemplateCode. Without
                            // it neither the folder path nor the category list file can be
                            // addressed, so the edit stops with a message.
                            TemplateCategory currentTemplateCategory = listTemplateType.Find(c => !string.IsNullOrEmpty(c.code) && c.code == _editNewItem.TemplateCode);
                            if (currentTemplateCategory == null)
                            {
                                UpdateProgressBarInfo(false, 15, "数据更新中...");
                                FrmMessage.Show("获取当前模板类型异常");
                                LogHelper.WriteLog("修改项目信息时，获取当前模板类型异常");
                                return;
                            }
                            UpdateProgressBarInfo(true, 25, "数据更新中...");
                            //获取对应模板类型对应所有文件
                            List<TemplateCategoryItem> listAllData = GetListByTemplateCate(_editNewItem.TemplateName);
                            // GetListByTemplateCate reloads listTemplateType again and returns the
                            // items of visible categories whose Name equals the edited
                            // TemplateName. A null or empty result means there is no list to save
                            // into.
                            if (listAllData == null || !(listAllData.Count > 0))
                            {
                                UpdateProgressBarInfo(false, 15, "数据更新中...");
                                FrmMessage.Show("获取对应模板最新数据异常");
                                LogHelper.WriteLog("修改项目信息时，获取对应模板最新数据异常");
                                return;
                            }
                            UpdateProgressBarInfo(true, 35, "数据更新中...");
                            //找出对应的需要修改的范本文件，并修改
                            TemplateCategoryItem needUpdateItem = listAllData.Find(c => !string.IsNullOrEmpty(c.id) && c.id.Equals(_editNewItem.id));
                            // When the edited id is not in the reloaded list, none of the writes
                            // below happen, and only the closing progress call at the end of this
                            // block runs.
                            if (needUpdateItem != null)
                            {
                                // Copies each edited field onto the stored item inside
                                // listAllData, which is the list saved to the category file
                                // further down. status is set to "1" whatever value the dialog
                                // returned.
                                needUpdateItem.name = _editNewItem.name;

                                needUpdateItem.industryName = _editNewItem.industryName;
                                needUpdateItem.industryCode = _editNewItem.industryCode;
                                needUpdateItem.professionalName = _editNewItem.professionalName;
                                needUpdateItem.professionalCode = _editNewItem.professionalCode;

                                needUpdateItem.bidOpenListSubType = _editNewItem.bidOpenListSubType;
                                needUpdateItem.bidOpenListSubTypeName = _editNewItem.bidOpenListSubTypeName;

                                needUpdateItem.versionID = _editNewItem.versionID;

                                needUpdateItem.introduction = _editNewItem.introduction;

                                needUpdateItem.isBiddingDocStruVisble = _editNewItem.isBiddingDocStruVisble;

                                needUpdateItem.status = "1";

                                needUpdateItem.createDate = _editNewItem.createDate;

                                needUpdateItem.templateProfessionalName = _editNewItem.templateProfessionalName;
                                needUpdateItem.templateProfessionalCode = _editNewItem.templateProfessionalCode;

                                UpdateProgressBarInfo(true, 45, "数据更新中...");

                                //更新单个文件中的配置信息
                                if (currentTemplateCategory.FileType.ToLower().Equals("folder"))
                                {
                                    // Only categories whose FileType is "folder", in any letter
                                    // case, take this step. The template is then a directory
                                    // holding its own info list, and the first entry of that list
                                    // gets the same fields as the stored item.
                                    try
                                    {

                                        // The directory is the category's instance directory
                                        // joined to the item's relative filePath with a backslash.
                                        string sourceFilePath1 = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(currentTemplateCategory), needUpdateItem.filePath);
                                        if (Directory.Exists(sourceFilePath1))
                                        {
                                            // Only element 0 of the per-file list is edited. A
                                            // null or empty list skips this write, and the flow
                                            // goes on to save the category list.
                                            List<TemplateCategoryItem> dataList1 = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(sourceFilePath1);
                                            if (dataList1 != null && dataList1.Count > 0)
                                            {
                                                dataList1[0].name = _editNewItem.name;

                                                dataList1[0].industryName = _editNewItem.industryName;
                                                dataList1[0].industryCode = _editNewItem.industryCode;
                                                dataList1[0].professionalName = _editNewItem.professionalName;
                                                dataList1[0].professionalCode = _editNewItem.professionalCode;

                                                dataList1[0].templateProfessionalCode = _editNewItem.templateProfessionalCode;
                                                dataList1[0].templateProfessionalName = _editNewItem.templateProfessionalName;
                                                dataList1[0].bidOpenListSubType = _editNewItem.bidOpenListSubType;
                                                dataList1[0].bidOpenListSubTypeName = _editNewItem.bidOpenListSubTypeName;

                                                dataList1[0].versionID = _editNewItem.versionID;

                                                dataList1[0].isBiddingDocStruVisble = _editNewItem.isBiddingDocStruVisble;

                                                dataList1[0].introduction = _editNewItem.introduction;

                                                dataList1[0].status = "1";

                                                dataList1[0].createDate = _editNewItem.createDate;

                                                UpdateProgressBarInfo(true, 55, "数据更新中...");

                                                //单个文件的配置文件的信息
                                                if (!MaterialsTemplateController.Manager.UpdateSingleFileBaseInfo(sourceFilePath1, dataList1))
                                                {
                                                    // A false result returns before the category list
                                                    // and the grid row are touched. The stored item in
                                                    // listAllData already holds the new values in
                                                    // memory, but they are not saved.
                                                    UpdateProgressBarInfo(false, 15, "数据更新中...");
                                                    FrmMessage.Show("更新范本文件中的信息发生异常，请重新操作");
                                                    LogHelper.WriteLog("更新范本文件中的信息发生异常 异常(SingleFileBaseInfo.xml)");
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A missing directory shows a message but does not
                                            // return, so the category list is still saved and the
                                            // grid row still updated below.
                                            UpdateProgressBarInfo(false, 15, "数据更新中...");
                                            LogHelper.WriteLog("没有找到范本文件对应的文件目录");
                                            FrmMessage.Show("没有找到范本文件对应的文件目录");
                                        }
                                    }
                                    catch (Exception ex1)
                                    {
                                        // Any exception from reading or writing the per-file info
                                        // ends the whole edit before the category list is saved.
                                        string ms1 = ex1.Message;
                                        UpdateProgressBarInfo(false, 15, "数据更新中...");
                                        FrmMessage.Show("修改范本文件中的信息，请重新操作");
                                        LogHelper.WriteLog("修改范本文件中的信息 异常(SingleFileBaseInfo.xml)" + ex1.Message, ex1);
                                        return;
                                    }
                                }



                                // Reached by non-folder categories directly, and by folder
                                // categories whose per-file step did not return.
                                UpdateProgressBarInfo(true, 55, "数据更新中...");

                                //更新总的配置文件
                                if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(currentTemplateCategory, listAllData))
                                {

                                    #region 目前使用的Grid数据源同步修改 at 2014-07-25
                                    // The grid row is changed only after the category list write
                                    // returned true. It gets the same fields as the stored item,
                                    // so the visible row matches the saved list without rebinding
                                    // the grid.
                                    row.name = _editNewItem.name;

                                    row.industryName = _editNewItem.industryName;
                                    row.industryCode = _editNewItem.industryCode;
                                    row.professionalName = _editNewItem.professionalName;
                                    row.professionalCode = _editNewItem.professionalCode;

                                    row.bidOpenListSubType = _editNewItem.bidOpenListSubType;
                                    row.bidOpenListSubTypeName = _editNewItem.bidOpenListSubTypeName;

                                    row.versionID = _editNewItem.versionID;

                                    row.introduction = _editNewItem.introduction;

                                    row.isBiddingDocStruVisble = _editNewItem.isBiddingDocStruVisble;

                                    row.status = "1";

                                    row.createDate = _editNewItem.createDate;

                                    row.templateProfessionalName = _editNewItem.templateProfessionalName;
                                    row.templateProfessionalCode = _editNewItem.templateProfessionalCode;
                                    #endregion
                                }
                                else
                                {
                                    // When the category list save fails, the grid row keeps its
                                    // old values. For a folder template, the per-file info may
                                    // already hold the new ones by this point.
                                    UpdateProgressBarInfo(false, 65, "数据更新中...");
                                    FrmMessage.Show("更新配置文件异常");
                                    return;
                                }
                            }
                            // Closes the progress display on the success path, and also when no
                            // stored item matched the edited id.
                            UpdateProgressBarInfo(false, 15, "数据更新中...");
                        }
                    }
                }
            }
        }

        //绑定使用的操作 modify at 2014-07-15
        private void repositoryItemButtonUse_Click(TemplateCategoryItem templateItem, TemplateOperTypes templateOperTypes)
        {
            // Marks one template as used. isUse is set on every entry with the same id in the
            // category's full list, in the template's own per-file info list and in the grid
            // source dtALL. A null templateItem skips all of this and only reaches the completion
            // progress call.
            try
            {
                if (templateItem != null)
                {
                    UpdateProgressBarInfo(true, 5, "数据更新中...");
                    string bid_file_type = string.Empty;
                    if (!string.IsNullOrEmpty(this.cmbTemplateTypeText)
                        && !this.cmbTemplateTypeText.Equals("模板类型"))
                    {
                        bid_file_type = this.cmbTemplateTypeText;
                    }
                    // An empty or null id stops here with a message, because every isUse update
                    // below matches entries by id.
                    string rowid = !string.IsNullOrEmpty(templateItem.id) ? templateItem.id.ToString() : string.Empty;
                    if (string.IsNullOrEmpty(rowid))
                    {
                        LogHelper.WriteLog("范本文件的GuidID为空");
                        FrmMessage.Show("找不到对应的范本文件");
                        return;
                    }
                    // This call replaces listTemplateType with a freshly loaded list, so the Find
                    // on the next line searches the reloaded categories. It returns null when no
                    // visible category has this name; FindAll on that null then throws and the
                    // catch below reports it.
                    List<TemplateCategoryItem> listAllData = GetListByTemplateCate(templateItem.TemplateName);
                    // Matches the category by the item's TemplateCode. The category supplies the
                    // directory root for the per-file path and the target of the category list
                    // save.
                    TemplateCategory currentTemplateCategory = listTemplateType.Find(c => !string.IsNullOrEmpty(c.code) && c.code == templateItem.TemplateCode);


                    //更新数据源汇总的列表状态#1 2014-07-13
                    listAllData.FindAll(p => p.id == templateItem.id).ForEach(p => p.isUse = true);


                    //更新单个文件中的配置信息
                    string sourceFilePath1 = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(currentTemplateCategory), templateItem.filePath);
                    // Reads the template's own info list from its directory. Entries with the
                    // item's id get isUse set in that list before it is written back.
                    List<TemplateCategoryItem> dataList = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(sourceFilePath1);

                    //更新数据源的中每个元素的状态 #2 2014-07-13
                    dataList.FindAll(p => p.id == templateItem.id).ForEach(p => p.isUse = true);

                    //更新保存的xml文件#1
                    if (MaterialsTemplateController.Manager.UpdateSingleFileBaseInfo(sourceFilePath1, dataList))
                    {
                        // The category list is saved only after the per-file save returns true. So
                        // the category list records isUse only for a template whose own info was
                        // written first.
                        MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(currentTemplateCategory, listAllData);
                    }


                    // The grid source keeps the filtered and paged view the user was looking at;
                    // only the matching entries in it are marked as used.
                    if (dtALL != null)
                    {
                        dtALL.FindAll(p => p.id == templateItem.id).ForEach(p => p.isUse = true);
                    }


                }

                // Reached both after a completed update and when templateItem is null.
                UpdateProgressBarInfo(false, 10, "数据更新完成...");
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including a null list from a loader, ends up
                // here: it is logged with its message and reported to the user.
                UpdateProgressBarInfo(false, 15, "数据更新中...");
                LogHelper.WriteLog("更新范本文件使用状态异常:" + ex.Message, ex);
                FrmMessage.Show("更新范本文件使用状态异常，请重新操作");
            }
        }

        /// <summary>
        /// Styles one list-view row from its RowObject. If the object is a TemplateCategoryItem
        /// with status "3", the row gets image 0 and a light green background; any other item only
        /// gets image 0. The loop body reads only data, not the loop variable, so it has the same
        /// effect however many entries dtALL has. With dtALL empty nothing is set, and with dtALL
        /// null the exception is logged.
        /// </summary>
        private void LoadImage(ObjectListViewEx.OLVListItem x)
        {
            try
            {
                TemplateCategoryItem data = x.RowObject as TemplateCategoryItem;
                if (data != null)
                {
                    foreach (TemplateCategoryItem item in dtALL)
                    {

                        x.ImageIndex = 0;

                        // The row colour depends on whether this row's item has status "3".
                        if (data.status == "3")
                        {
                            x.ImageIndex = 0;
                            x.BackColor = System.Drawing.Color.FromArgb(153, 255, 153);//修改完成，云未更新
                        }



                    }
                }
            }
            catch (Exception ee)
            {
                // Failures while styling a row are only logged, not shown to the user.
                LogHelper.WriteLog("异常", ee);
            }
        }

        //获取当前选中项的数据行
        private TemplateCategoryItem GetCurrentSelectedRow()
        {
            // Returns the selected row's object as a TemplateCategoryItem. When reading or casting
            // it throws, for example an InvalidCastException for another object type, the
            // exception is logged and null is returned, so callers must check for null.
            TemplateCategoryItem p1 = null;
            try
            {
                p1 = (TemplateCategoryItem)this.olvLocalList.SelectedItem.RowObject;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: ", ex.Message), ex);
            }
            return p1;
        }

        //根据Id或Name或code检索出对应的模板分类
        public TemplateCategory getCurrentTC(string _TCid, string _TCname, string _TCCode)
        {
            // Looks up a category in the cached listTemplateType using the first non-empty
            // argument, checked in the order id, name, code. Once an earlier argument is
            // non-empty, the later ones are ignored. The result is null when the cache is null or
            // empty, when nothing matches, or when a comparison throws on an entry whose field is
            // null; that exception is logged.
            TemplateCategory result = null;
            string id;
            try
            {
                if (listTemplateType != null && listTemplateType.Count > 0)
                {
                    if (!string.IsNullOrEmpty(_TCid))
                    {
                        // A key such as "template_12" becomes "12" before matching. That is the
                        // inverse of the "template_" plus id key built in
                        // AsyncBindDataToGridNetWork. Replace removes every occurrence, and Trim
                        // removes surrounding spaces.
                        id = "template_";
                        if (_TCid.Contains(id))
                        {
                            _TCid = _TCid.Replace(id, "").Trim();
                        }
                        // Matching is exact and case-sensitive. Find returns the first entry with
                        // that id, or null.
                        result = listTemplateType.Find(c => c.id.Equals(_TCid));
                    }
                    else if (!string.IsNullOrEmpty(_TCname))
                    {
                        result = listTemplateType.Find(c => c.Name.Equals(_TCname));
                    }
                    else if (!string.IsNullOrEmpty(_TCCode))
                    {
                        result = listTemplateType.Find(c => c.code.Equals(_TCCode));
                    }
                }
            }
            catch (Exception ex)
            {
                string m = ex.Message;
                LogHelper.WriteLog(string.Format("获取对象的模板分类 异常: ", m), ex);
            }
            return result;
        }


        //根据TC获取数据集合
        private List<TemplateCategoryItem> GetListByTemplateCate(string strCom)
        {
            // Always reloads listTemplateType from the controller, so it refreshes the cache that
            // the other methods read. It then keeps only categories whose isShow reads "true" in
            // any letter case. An empty strCom keeps every visible category; otherwise only those
            // whose Name equals strCom exactly are kept. Returns null when no categories load or
            // none pass the filter; otherwise returns the controller's items for the kept
            // categories.
            UpdateProgressBarInfo(true, 20, "数据查询中...");
            List<TemplateCategoryItem> listResult = null;

            listTemplateType = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();

            if (listTemplateType != null && listTemplateType.Count > 0)
            {
                List<TemplateCategory> listInCategoryNameForGET = null;
                if (string.IsNullOrEmpty(strCom))
                {
                    listInCategoryNameForGET = listTemplateType.FindAll(c => c.isShow.ToUpper().Equals("TRUE"));
                }
                else
                {
                    listInCategoryNameForGET = listTemplateType.FindAll(c => c.isShow.ToUpper().Equals("TRUE") && c.Name.Equals(strCom));
                }
                if (listInCategoryNameForGET != null && listInCategoryNameForGET.Count > 0)
                {
                    listResult = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(listInCategoryNameForGET);
                }
            }

            return listResult;
        }

        //分页统一接口
        private void BtQueryClickMessageShow(bool isShowMessage, int netCurrentPageNo, int localCurrentPageNo, int processBarLoacal = 0)
        {
            // Reads the name and industry filters from the controls, then dispatches on
            // currentFileManageType. Local files are filtered and paged in memory by
            // BindDataToGrid; network files go to AsyncBindDataToGridNetWork with a page number.
            // Progress values are offset by processBarLoacal: an offset of 0 reports 5 and then 8.
            // With any other currentFileManageType, only the progress close and button re-enable
            // at the end run.
            UpdateProgressBarInfo(true, (processBarLoacal + 5), "数据查询中...");
            string fileNameFilter = string.Empty, projectTypeFilter = string.Empty;
            //获取文件名称
            if (!string.IsNullOrEmpty(txtQueryName.Text) && !txtQueryName.Text.Trim().Equals("请输入文件名称"))
            {
                fileNameFilter = txtQueryName.Text.Trim();
            }
            //获取专业类型
            if (pnlBorder_tableType.Visible && !string.IsNullOrEmpty(cmbIndustryType.Text))
            {
                // The industry filter is read only while pnlBorder_tableType is visible. The
                // chosen text maps to A, B or C by the first of three keywords it contains, tested
                // in that order; any other text means no filter. BindDataToGrid compares this
                // letter with the first character of each item's professionalCode.
                string itemIndusType = cmbIndustryType.Text.Trim();
                if (itemIndusType.Contains("工程"))
                    projectTypeFilter = "A";
                else if (itemIndusType.Contains("货物"))
                    projectTypeFilter = "B";
                else if (itemIndusType.Contains("服务"))
                    projectTypeFilter = "C";
                else
                    projectTypeFilter = "";
            }
            else
                projectTypeFilter = "";
            UpdateProgressBarInfo(true, (processBarLoacal + 8), "数据查询中...");
            switch (currentFileManageType)
            {
                case FileManageType.LocalFile:
                    SetGridColumnVisible(currentFileManageType, false);
                    BindDataToGrid(currentFileManageType, fileNameFilter, isShowMessage, localCurrentPageNo, (processBarLoacal + 8), projectTypeFilter);
                    break;
                case FileManageType.NetWorkFile:
                    // Page numbers below 2, including 0 and negative values, are sent as page 1.
                    int netPageCurrentIndex = 1;
                    if (netCurrentPageNo > 1)
                    {
                        netPageCurrentIndex = netCurrentPageNo;
                    }
                    // This returns as soon as the network work is queued, so the progress close
                    // and SetBtnIsEnable below run before any network data arrives.
                    AsyncBindDataToGridNetWork(null, fileNameFilter, isShowMessage, netPageCurrentIndex, (processBarLoacal + 8), projectTypeFilter);
                    break;
            }
            this.UpdateProgressBarInfo(false, (processBarLoacal + 8), "数据查询中...");
            SetBtnIsEnable(true);
        }

        /// <summary>
        /// 本地数据绑定
        /// </summary>
        /// <param name="fmType">文件管理类型</param>
        /// <param name="FileNameFilter">文件名称过滤字段</param>
        /// <param name="isShowMessage">是否显示提示信息</param>
        /// <param name="localCurrentPageNo">当前页码</param>
        /// <param name="processBarLoacal">进度条显示进度数值</param>
        /// <param name="IndustryTypeFilter">工程类别过滤字段</param>
        private void BindDataToGrid(FileManageType fmType, string FileNameFilter, bool isShowMessage, int localCurrentPageNo, int processBarLoacal = 0, string IndustryTypeFilter = "")
        {
            // Loads the full item list for the source type and narrows it, first by industry
            // letter and then by name substring. The result is stored in dtALL, and the requested
            // page is bound through ToPageBindGrid. NetWorkFile yields a null source here, so it
            // always takes the empty path.
            try
            {
                UpdateProgressBarInfo(true, (processBarLoacal + 10), "数据查询中...");

                List<TemplateCategoryItem> allDataSource = null;
                allDataSource = GetGridViewDataByFileMangeType(fmType);

                UpdateProgressBarInfo(true, (processBarLoacal + 30), "数据查询中...");
                // An empty source clears the view, clears dtALL and sets the pager to 0 items on
                // page 1. Clearing dtALL keeps later paging from slicing the previous query's
                // rows.
                if (allDataSource == null || !(allDataSource.Count > 0))
                {
                    #region 异常
                    SetOLVViewClearByType(currentFileManageType);
                    if (dtALL != null)
                    {
                        dtALL.Clear();
                    }
                    updateCtrlPageData("0", 1);
                    return;
                    #endregion
                }

                #region 字段过滤
                UpdateProgressBarInfo(true, (processBarLoacal + 50), "数据查询中...");
                // The industry test uppercases the first character of professionalCode and checks
                // it against the filter letter. For example, a code starting with "b" passes
                // filter "B". With the one-letter filters built in BtQueryClickMessageShow this is
                // an equality test, and items with an empty code never pass.
                if (!string.IsNullOrEmpty(IndustryTypeFilter))
                {
                    //检索文件专业类型
                    dtALL = allDataSource.Where(c => !string.IsNullOrEmpty(c.professionalCode) && c.professionalCode.ToString().Substring(0, 1).ToUpper().Contains(IndustryTypeFilter.ToUpper())).ToList<TemplateCategoryItem>();

                    if (!string.IsNullOrEmpty(FileNameFilter))
                    {
                        //检索文件名称
                        dtALL = dtALL.FindAll(c => !string.IsNullOrEmpty(c.name) && c.name.Contains(FileNameFilter));
                    }
                    else
                    {
                        dtALL = dtALL;
                    }
                }
                else
                {
                    // Name matching is a case-sensitive substring test. Whenever a name filter is
                    // set, items with an empty name are dropped.
                    if (!string.IsNullOrEmpty(FileNameFilter))
                    {
                        //检索文件名称
                        dtALL = allDataSource.Where(c => !string.IsNullOrEmpty(c.name) && c.name.Contains(FileNameFilter)).ToList<TemplateCategoryItem>();
                    }
                    else
                    {
                        // With no filter, dtALL refers to the same list object the loader
                        // returned, not a copy.
                        dtALL = allDataSource;
                    }
                }
                #endregion

                //绑定数据集并分页
                SetOLVViewClearByType(currentFileManageType);
                if (dtALL != null && dtALL.Count > 0)
                {
                    UpdateProgressBarInfo(true, (processBarLoacal + 70), "数据查询中...");
                    // Page numbers below 2 bind page 1. A page past the end gives an empty slice,
                    // and ToPageBindGrid then resets the pager to 0 items on page 1.
                    if (localCurrentPageNo > 1)
                    {
                        ToPageBindGrid(localCurrentPageNo);
                    }
                    else
                        ToPageBindGrid(1);
                }
                else
                {
                    UpdateProgressBarInfo(true, (processBarLoacal + 70), "数据查询中...");
                    if (dtALL != null)
                    {
                        dtALL.Clear();
                    }
                    updateCtrlPageData("0", 1);
                }
            }
            catch (Exception ee)
            {
                // Errors are logged and the progress display is closed. The view keeps whatever
                // state it reached before the failure.
                UpdateProgressBarInfo(false, 5, "数据查询中...");
                LogHelper.WriteLog("数据绑定异常:" + ee.Message, ee);
            }
        }

        /// <summary>
        /// 网络数据绑定
        /// </summary>
        /// <param name="callBack">执行成功后的回调</param>
        /// <param name="FileNameFilter">文件名称过滤字段</param>
        /// <param name="isShowMessage">是否显示提示信息</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="processBarLoacal">进度条显示进度数值</param>
        /// <param name="IndustryTypeFilter">工程类别过滤字段</param>
        private void AsyncBindDataToGridNetWork(Action<bool, string> callBack, string FileNameFilter, bool isShowMessage, int pageNo, int processBarLoacal = 0, string IndustryTypeFilter = "")
        {

            // Finds the category whose code equals currentTypeCode, then queues a work item. That
            // work item asks the web controller for one page of the category, keyed as "template_"
            // plus the category id, and binds the result through ReAsyncBindNetGridView. The
            // method returns once the work is queued; results, errors and most callBack calls
            // happen later, inside the completion handler given to PerformAction. The callback,
            // when given, receives true and an empty string on error, no-category and completed
            // paths alike, so its arguments do not tell success from failure.
            try
            {
                if (listTemplateType == null || !(listTemplateType.Count > 0))
                {
                    listTemplateType = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();
                }
                TemplateCategory currentTC = null;
                // An empty currentTypeCode leaves currentTC null and takes the no-category branch
                // below.
                if (!string.IsNullOrEmpty(currentTypeCode))
                {
                    currentTC = listTemplateType.Find(c => c.code.Equals(currentTypeCode));
                }
                string totalCount = string.Empty;
                string errorMessage = string.Empty;
                if (currentTC != null)
                {
                    string templateCate = string.Format("template_{0}", currentTC.id);
                    // The page size is parsed from cmbEveryOne before anything is queued. Empty or
                    // non-numeric text throws here and lands in the outer catch.
                    int pageSize = Convert.ToInt32(this.cmbEveryOne.Text);
                    List<TemplateCategoryItem> netList = null;

                    // totalCount, errorMessage and netList are captured by the lambdas, so values
                    // written by the background action are visible to the completion handler.
                    System.Threading.ThreadPool.QueueUserWorkItem(state =>
                    {
                        string ctMark_error = string.Empty;
                        int ctIndex = 1;
                        YQTrackUtilCore.AsyncInvoke.AsnycActionInvoker execAction = new YQTrackUtilCore.AsyncInvoke.AsnycActionInvoker();
                        execAction.PerformAction(
                             (actionHandle) =>
                             {
                                 // The web call fills totalCount and the error text through out
                                 // parameters. The rows to display are read afterwards with
                                 // GetBidTemplateListByWeb.
                                 BidTemplatesController.Manager.GetMaterialFileListByWeb(templateCate, pageSize, pageNo, out totalCount, out ctMark_error);
                             },
                             (handleResult) =>
                             {
                                 int resultTotalCount = 0;
                                 if (!string.IsNullOrEmpty(ctMark_error))
                                 {
                                     ErrorLogger.Log(ctMark_error);
                                 }

                                 #region 获取网络数据失败
                                 // Any non-empty error text takes this branch: it is logged,
                                 // shown, the callback is invoked, and the handler returns. The
                                 // success branch below runs only when the error text is empty.
                                 if (!string.IsNullOrEmpty(ctMark_error))
                                 {
                                     errorMessage = string.IsNullOrEmpty(ctMark_error) ? "获取数据出错，请稍后重试" : ctMark_error;

                                     if (netList != null && netList.Count > 0)
                                     {
                                         ctrlTableServer.ReloadData(netList, Convert.ToInt32(totalCount), ctIndex);
                                         if (callBack != null) callBack.Invoke(true, "");
                                         FrmMessage.Show(errorMessage);
                                     }
                                     else
                                     {
                                         if (callBack != null) callBack.Invoke(true, "");
                                         CommonNoListMethod.ExceptionErrorFunc(netList, modelTemplate, errorMessage);
                                     }
                                     ErrorLogger.Log("获取数据出错");

                                     return;
                                 }
                                 #endregion

                                 #region 获取网络数据成功
                                 if (string.IsNullOrEmpty(ctMark_error))
                                 {
                                     int deleteItemNetCount = 0;

                                     // deleteItemNetCount is filled by this call and decides which
                                     // of the two binding branches below runs.
                                     netList = BidTemplatesController.Manager.GetBidTemplateListByWeb(string.Empty, ref deleteItemNetCount, isNeedCheck: true);
                                     // A total that is not an integer counts as 0 items.
                                     if (!int.TryParse(totalCount, out resultTotalCount))
                                     {
                                         resultTotalCount = 0;
                                     }
                                     // Page size text that is not an integer falls back to 20.
                                     if (!int.TryParse(cmbEveryOne.Text, out netOnePageCount))
                                     {
                                         netOnePageCount = 20;
                                     }
                                     // netOnePageCount is then reduced by deleteItemNetCount. For
                                     // example, 20 per page with a count of 3 leaves 17.
                                     netOnePageCount = netOnePageCount - deleteItemNetCount;
                                     #region 根据每页条数进行再次二次处理
                                     // With a positive deleteItemNetCount, the total given to the
                                     // grid is recomputed from netList.Count instead of the
                                     // server's total. Otherwise resultTotalCount, parsed from the
                                     // server's total, is used.
                                     if (deleteItemNetCount > 0)
                                     {
                                         execAction.PerformAction((handleAction) =>
                                         {
                                             netList.AddRange(new List<TemplateCategoryItem>());
                                             totalCount = netList.Count.ToString();
                                         },
                                         (handleActionResult) =>
                                         {
                                             #region 得到数据集合进行数据处理
                                             try
                                             {
                                                 //更新xml的最后更新时间
                                                 controllerStand.SetNetBidTemplateLastUpdateTime(DateTime.Now);
                                                 totalCount = netList.Count.ToString();

                                                 // Binds under the category code with the page size
                                                 // text, the total and the page number passed in. The
                                                 // first two binding steps in each branch are the
                                                 // same apart from the total.
                                                 ReAsyncBindNetGridView(currentTC.code, "StandardModel", netList, cmbEveryOne.Text, Convert.ToInt32(totalCount), pageNo);

                                                 // The grid's Tag keeps the "template_" key of the
                                                 // category whose data it now shows.
                                                 ctrlTableServer.Tag = templateCate;
                                                 if (callBack != null) callBack.Invoke(true, "");
                                             }
                                             catch (Exception ex)
                                             {
                                                 // A failure while binding is only logged; callBack
                                                 // is not invoked on this path.
                                                 ErrorLogger.Log("获取数据出错" + ex.Message);
                                                 return;
                                             }
                                             #endregion
                                         });
                                     }
                                     else
                                     {
                                         #region 得到数据集合进行数据处理
                                         try
                                         {
                                             //更新xml的最后更新时间
                                             controllerStand.SetNetBidTemplateLastUpdateTime(DateTime.Now);

                                             ReAsyncBindNetGridView(currentTC.code, "StandardModel", netList, cmbEveryOne.Text, resultTotalCount, pageNo);

                                             ctrlTableServer.Tag = templateCate;
                                             if (callBack != null) callBack.Invoke(true, "");
                                         }
                                         catch (Exception ex)
                                         {
                                             ErrorLogger.Log("获取数据出错" + ex.Message);
                                             return;
                                         }
                                         #endregion
                                     }
                                     #endregion
                                 }
                                 #endregion
                             });
                    });
                }
                else
                {
                    // Without a category matching currentTypeCode, nothing is queued. The error is
                    // logged, the callback is invoked and a message is shown.
                    string errMsg = "获取当前模板类型异常";
                    LogHelper.WriteLog(errMsg);
                    if (callBack != null) callBack.Invoke(true, "");
                    FrmMessage.Show(errMsg);
                    return;
                }

            }
            catch (Exception ee)
            {
                // Also catches a page size that failed to parse. It is logged and the callback is
                // invoked, but no message is shown.
                LogHelper.WriteLog("数据绑定异常:" + ee.Message, ee);
                if (callBack != null) callBack.Invoke(true, "");
            }
        }

        /// <summary>
        /// Cuts dtALL into the requested page, using the page size from cmbEveryOne. When the slice
        /// has rows, the view and the pager are cleared and refilled. Non-numeric page size text
        /// throws and is only logged.
        /// </summary>
        private void ToPageBindGrid(int currentPage)
        {
            try
            {
                //获取每页多少页
                int pageSize = Convert.ToInt32(this.cmbEveryOne.Text);

                //获取数据集第一站
                List<TemplateCategoryItem> dataSource = DataTableToPage(dtALL, pageSize, currentPage);
                if (dataSource != null && dataSource.Count > 0)
                {
                    // Invoke runs these calls on the thread that owns the form and waits for them
                    // to finish. Called from that thread, it runs them directly.
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        SetOLVViewClearByType(currentFileManageType);
                        updateCtrlPageData(dtALL.Count.ToString(), currentPage);
                        SetOLVViewDataSourceByType(currentFileManageType, dataSource, null);
                    }));
                }
                else
                {
                    // An empty slice, such as page 5 of 30 items at 10 per page, resets the pager
                    // to 0 items on page 1 and does not touch the view.
                    updateCtrlPageData("0", 1);
                }

            }
            catch (Exception ex)
            {
                string m = ex.Message;
                LogHelper.WriteLog("本地文件-获取当前页码的数据，并绑定：" + m, ex);
            }


        }

        /// <summary>
        /// 对源数据类型对象列表进行分页
        /// </summary>
        /// <param name="dtALL">数据对象</param>
        /// <param name="EveryOne">每页数</param>
        /// <param name="Page">当前页数</param>
        /// <returns></returns>
        private List<TemplateCategoryItem> DataTableToPage(List<TemplateCategoryItem> dtALL, int EveryOne, int Page)
        {
            // Returns the rows with index from EveryOne*(Page-1) inclusive to EveryOne*Page
            // exclusive. For example, EveryOne 20 and Page 3 keep indexes 40 to 59; with 45 rows
            // that is indexes 40 to 44. Before slicing, the pager is set to the total count and
            // Page, or to 0 items on page 1 when the list is empty. The parameter named dtALL
            // hides the field of the same name here. A null list throws inside the try, is logged,
            // and yields an empty list.
            List<TemplateCategoryItem> newDataThirdPageQuery = new List<TemplateCategoryItem>();
            try
            {
                if (dtALL.Count > 0)
                {
                    this.updateCtrlPageData(dtALL.Count.ToString(), Page);

                    // Page 0 or below gives a window ending at 0 or earlier, so no row is copied.
                    int iBeginRows = EveryOne * (Page - 1);
                    int iEndRows = EveryOne * Page;

                    for (int i = 0; i < dtALL.Count; i++)
                    {
                        if (i >= iBeginRows && i < iEndRows)
                        {
                            newDataThirdPageQuery.Add(dtALL[i]);

                        }
                    }
                }
                else
                {
                    // The empty-list pager update here comes before ToPageBindGrid's own reset, so
                    // both set 0 items on page 1.
                    this.updateCtrlPageData("0", 1);
                }
            }
            catch (Exception ex)
            {
                string m = ex.Message;
                LogHelper.WriteLog(string.Format("对总数据，根据分页获取分页内的数据集异常: ", m));
            }
            return newDataThirdPageQuery;
        }

        /// <summary>
        /// 根据文件来源类型检索数据对象
        /// </summary>
        /// <param name="fmType">文件来源类型</param>
        /// <returns></returns>
        private List<TemplateCategoryItem> GetGridViewDataByFileMangeType(FileManageType fmType)
        {
            // For LocalFile, reads the selected template type text, treating empty text and the
            // combo's placeholder text as no type. It returns the items of visible categories with
            // that name, or of all visible categories when no type is chosen.
            UpdateProgressBarInfo(true, 15, "数据查询中...");
            List<TemplateCategoryItem> retData = null;
            switch (fmType)
            {
                case FileManageType.LocalFile:
                    string bid_file_type = string.Empty;
                    if (!string.IsNullOrEmpty(this.cmbTemplateTypeText)
                        && !this.cmbTemplateTypeText.Equals("模板类型"))
                    {
                        bid_file_type = this.cmbTemplateTypeText;
                    }

                    retData = GetListByTemplateCate(bid_file_type);
                    break;
                // NetWorkFile leaves retData null, and any unlisted value does the same.
                // BindDataToGrid treats that as an empty result.
                case FileManageType.NetWorkFile:
                    break;
            }
            return retData;
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btQuery_Click(object sender, EventArgs e)
        {
            // The handler is detached and reattached around the button check. Both paths reattach
            // it exactly once, so the subscription count is the same after the click as before it.
            this.btQuery.Click -= new System.EventHandler(this.btQuery_Click);
            if (!btClickIsLeft(e))
            {
                this.btQuery.Click += new System.EventHandler(this.btQuery_Click);
                return;
            }
            this.btQuery.Click += new System.EventHandler(this.btQuery_Click);

            // Buttons are disabled while page 1 of the current list type is queried with messages
            // on. BtQueryClickMessageShow also re-enables them at its own end.
            SetBtnIsEnable(false);
            this.BtQueryClickMessageShow(true, 1, 1, 0);
            SetBtnIsEnable(true);
        }


        private bool btClickIsLeft(EventArgs e)
        {
            // Defaults to true, so any button other than the right one counts as a left click, the
            // middle button included. An exception makes it return false.
            bool is_left = true;
            try
            {
                // Only a mouse click gives MouseEventArgs. Keyboard activation or PerformClick
                // raises plain EventArgs, which counts as left so the query still runs.
                MouseEventArgs e2 = e as MouseEventArgs;

                // The cast gives null for plain EventArgs, and the null check lets that case keep
                // the default.
                if (e2 != null && e2.Button == MouseButtons.Right)
                {
                    is_left = false;
                }
            }
            catch (Exception ex)
            {
                string m = ex.Message;
                LogHelper.WriteLog(string.Format("验证点击事件是否为左键 异常: ", m), ex);
                is_left = false;
            }
            return is_left;
        }


    }
}
