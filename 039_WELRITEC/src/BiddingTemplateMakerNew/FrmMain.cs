/*
 * Main window of a bid-template editor, built from three areas: a left chapter navigation list, a
 * middle area, and a right tree of data items. The chapter list is read from an XML file under
 * RootPath. The middle area hosts either an embedded Word editor (exOffice1) or a child form,
 * depending on the chapter. The constructor builds the controls and sets RootPath. Load then reads
 * the chapters, stacks one NavigationUserControl per chapter, opens the first chapter's file and
 * fills the data-item tree from FrmMainControl's base items. Clicking a leaf data item or using
 * the context menu inserts a bookmark for it, records it in _currentDocumentDataItemList and calls
 * AddDataItemToVariable. Toolbar and menu handlers add fixed-name location bookmarks through
 * AddBookMark and recolour the related menu items. Chapter add, move, modify and delete edit
 * ChapterLists, rebuild the navigation panel and rewrite the XML file.
 */
#region

using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using Microsoft.Office.Interop.Word;
using ObjectListViewEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SkinForm;
using SkinForm.FormUI;
using SkinForm.Utils;
using Comm.Library;
using Comm.Library.XML;
using Comm.Controls;
using Comm.Controls.Office;
using Comm.Controls.OfficeCustomProperty;
using WELRITEC.BiddingTemplateMakerNew.Controls;
using WELRITEC.StructuralIndicators.Views;
using WELRITEC.TenderStructure;
using WELRITEC.MaterialsManager.Controllers;

using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManagerForChoice;
using WELRITEC.BiddingTemplateMaker.Model;
using WELRITEC.BiddingTemplateMaker;
using WELRITEC.BiddingTemplateMaker.Controls;

using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using Chapter = WELRITEC.BiddingTemplateMaker.Model.ChapterItem;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
#endregion

namespace WELRITEC.BiddingTemplateMakerNew
{
    public partial class FrmMain : FrmSkin
    {
        #region 拟制文档

        /// <summary>
        /// Static, so every FrmMain instance shares it. The default points under the startup path,
        /// but the constructor overwrites it with its argument before Load reads it.
        /// </summary>
        private static string RootPath = Path.Combine(BaseLibrary.Application.GetApplicationStarupPath(), "Data\\TemplateFiles");

        #endregion

        #region 字段

        /// <summary>
        /// The control characters handed to Trim on selected Word text in tsmiAddVariable_Click and
        /// the leaf branch of dataItemTreeListView_CellClick.
        /// </summary>
        private readonly char[] _trimChar = { '\a', '\b', '\r', '\f', '\n', '\t', '\v' };
        /// <summary>
        /// Data items that have been bookmarked into the open document. LoadImage paints a row sky
        /// blue when its id is in this list. The open handlers clear it, and
        /// DeleteCurrentDocumentDataItemList removes entries by id.
        /// </summary>
        private DataItemList _currentDocumentDataItemList;
        /// <summary>
        /// Scratch value filled by DeleteCurrentDocumentDataItemList with the removed item's value,
        /// and read straight afterwards by DeleteDataItem.
        /// </summary>
        private string _dataItemValue = "";
        /// <summary>
        /// Holds the list most recently deserialized by tsImportMenuItem_Click. It is merged into
        /// _sourceDataItemList and the current document list.
        /// </summary>
        private DataItemList _importDataItemList;

        /// <summary>
        /// Full set of data items taken from the FrmMainControl manager. The tree never shows it
        /// directly, only the grouped list built from it. Additions and deletions are pushed back
        /// with SetBaseDataItems.
        /// </summary>
        private DataItemList _sourceDataItemList;

        /// <summary>
        /// Row object last picked in the tree, set by SelectDataItemTreeListViewNode and the menu
        /// handlers. It can be a group node. HasConditionFound reads its members without a null
        /// check, so it must be set before any add-bookmark path runs.
        /// </summary>
        private DataItem _currentDataItem;
        /// <summary>
        /// Names of tree nodes the user has expanded, kept by dataItemTreeListView_CellClick.
        /// LoadAgain re-expands matching nodes after it rebuilds the tree. Matching is by name, so
        /// two groups with the same name are treated as one.
        /// </summary>
        private ArrayList _arraylist = new ArrayList();
        private Selection _selection = null; //选中区域

        private string chapterId;

        /// <summary>
        /// 当前数据类型类型
        /// </summary>
        private string _strType = null;

        /// <summary>
        /// 右侧数据项区域宽度
        /// </summary>
        int panDataItemWidth;

        /// <summary>
        /// 章节类
        /// </summary>
        List<Chapter> ChapterLists = new List<Chapter>();

        #endregion

        #region 构造函数

        public FrmMain(string initialEditPath)
        {
            // InitializeComponent must run first: every later call touches designer-created
            // controls.
            InitializeComponent();
            // Sets Visible on toolbar items, so it has to follow InitializeComponent.
            InitializeCustomComponent();

            // Created before Load assigns the RowFormatter, because LoadImage iterates this list
            // on every row it formats.
            _currentDocumentDataItemList = new DataItemList();
            InitDataItemTreeListView();
            InitEvent();

            // Assigned last. Load is the first reader, through GetChapterData and
            // InitializeNavigationAndExOffice.
            RootPath = initialEditPath;
        }


        #endregion

        #region 窗体加载

        /// <summary>
        /// Builds the whole working state in a fixed order. Sizes are computed first, then the
        /// chapter navigation and the first document, then the tree delegates and data, and finally
        /// the Word event hooks and menu colours.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Runs before any navigation control or document is created, so they are laid out
            // against the resized panels.
            InitializeControlSize();
            ChapterList item = new ChapterList();
            // GetChapterData returns an empty list when the XML file is missing or unreadable, so
            // the loop below can run zero times. The instance created on the previous line is
            // simply replaced.
            item = GetChapterData(RootPath);
            ChapterLists = item.ItemList;
            NavigationUserControl control;
            // Chapter i is placed at y = i × control height, so list order is also screen order.
            for (int i = 0; i < ChapterLists.Count; i++)
            {
                control = new NavigationUserControl();
                SetNavigationControl(ChapterLists[i], control, RootPath, i);
            }
            // Casts pnlNavigationBottom.Controls[0]. With no chapters that access throws; the
            // exception is logged inside the method and no document is opened.
            InitializeNavigationAndExOffice();
            InitDocument();

            // LoadImage runs for every row that is formatted, so bookmarked items are highlighted
            // whenever rows redraw.
            dataItemTreeListView.RowFormatter = (x =>
            {
                LoadImage(x);
            });

            // A node can expand only when it is a DataItem whose DataItemList has at least one
            // entry. Leaves and non-DataItem rows report false.
            dataItemTreeListView.CanExpandGetter = x =>
             {
                 var data = x as DataItem;
                 if (data == null) return false;
                 else if (data.DataItemList != null &&
                          data.DataItemList.Count > 0)
                     return true;

                 return false;
             };
            // Returns null for leaves, consistent with CanExpandGetter, so the tree never asks for
            // children of a node it reported as not expandable.
            dataItemTreeListView.ChildrenGetter = x =>
             {
                 var data = x as DataItem;
                 if (data == null) return null;
                 var list = data.DataItemList;
                 if (list != null && list.Count > 0)
                     return list;
                 return null;
             };

            // The tree shows the grouped form of the source list, while _sourceDataItemList keeps
            // the flat form used for id lookups.
            _sourceDataItemList = FrmMainControl.FrmMainControlManager().GetBaseDataItems();

            var groupedItems = FrmMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);

            dataItemTreeListView.SetObjects(groupedItems);

            // Runs on every completed open, so bookmarks inserted by this form are visible in each
            // document loaded later.
            exOffice1.OnWordOpenCompleted += delegate
            {
                exOffice1.ActiveWindow.View.ShowBookmarks = true;
            };

            exOffice1.OnSelectionChange += exOffice1_OnSelectionChange;
            // Runs last, after InitializeNavigationAndExOffice has had the chance to open a
            // document. With no document it returns without a message box.
            InitialSetMenuBackColor();
        }
        #endregion

        #region 初始加载

        private void InitializeCustomComponent()
        {
            // Each button is toggled together with the separator before it, so a hidden button
            // leaves no separator behind.
            if (PlatformFactory.Manager.ProjectBasicInfoInstance.IsShowBusinessRequires)
            {
                toolStripSeparator3.Visible = true;
                tsbBusinessRequires.Visible = true;
            }
            else
            {
                toolStripSeparator3.Visible = false;
                tsbBusinessRequires.Visible = false;
            }
            if (PlatformFactory.Manager.ProjectBasicInfoInstance.IsShowTechnologyStandard)
            {
                toolStripSeparator2.Visible = true;
                tsbTechnologyStandard.Visible = true;
            }
            else
            {
                toolStripSeparator2.Visible = false;
                tsbTechnologyStandard.Visible = false;
            }
        }

        /// <summary>
        /// One-time setup of colours, the operator column and its renderer for the data-item tree.
        /// Errors are logged and not rethrown, so construction continues.
        /// </summary>
        private void InitDataItemTreeListView()
        {
            try
            {
                // The skin's primary colour is used for both focused and unfocused highlight, so
                // the selected row looks the same when the tree loses focus.
                dataItemTreeListView.HighlightBackgroundColor = FrmSkin.StaticSkinPrimaryColor;
                dataItemTreeListView.UnfocusedHighlightBackgroundColor = FrmSkin.StaticSkinPrimaryColor;
                dataItemTreeListView.UnfocusedHighlightForegroundColor = Color.White;

                dataItemTreeListView.HierarchicalCheckboxes = true;
                dataItemTreeListView.HideSelection = false;
                dataItemTreeListView.CheckBoxes = false;
                // Column value for the renderer. A group node (one or more children) gives 0, the
                // selected leaf gives 2 and any other leaf gives 1. The cast and the Count access
                // assume every row is a DataItem with a non-null DataItemList.
                olvOperator.AspectGetter = x =>
                {
                    if (x != null)
                    {
                        var data = (DataItem)x;
                        if (data.DataItemList.Count > 0)
                            return 0;
                    }
                    return dataItemTreeListView.SelectedObject == x ? 2 : 1;
                };

                // Maps value 1 to the grey plus icon and 2 to the white one. Value 0 has no entry,
                // so group rows get no icon. A leaf switches to the white icon when it becomes the
                // selected row.
                frBiddingFileTreeOperator.Add(1, "plusGray", "");
                frBiddingFileTreeOperator.Add(2, "plusWhite", "");
                olvOperator.Renderer = frBiddingFileTreeOperator;

                dataItemTreeListView.TreeColumnRenderer.IsShowLines = false;

                dataItemTreeListView.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Hooks the delete and edit buttons of the floating ctrlEditDataItem1 control. Delete goes
        /// to tsDelete_Click, which removes the bookmark at the cursor.
        /// </summary>
        private void InitEvent()
        {
            try
            {
                ctrlEditDataItem1.tsDelete.Click += tsDelete_Click;
                ctrlEditDataItem1.tsEdit.Click += tsEdit_Click;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 设置菜单颜色
        /// </summary>
        private void SetMenuBackColor()
        {
            // HasDocument shows a message box when nothing is open, so every caller of this method
            // can trigger that message. When the document has no bookmarks at all, the colours set
            // for an earlier document are left unchanged.
            if (HasDocument())
            {
                var doc = exOffice1.ActiveDocument;
                if (doc.Bookmarks.Count > 0)
                {
                    // Three items trigger the same bookmark (see the designer wiring), so all
                    // three share one colour.
                    if (doc.Bookmarks.Exists("gxebdItem_evaluationLocation"))
                    {
                        tsbEvaluationFactorsTable.BackColor = Color.YellowGreen;
                        tsmiAddEvaluationFactors.BackColor = Color.YellowGreen;
                        toolStripMenuItem8.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsbEvaluationFactorsTable.BackColor = SystemColors.Control;
                        tsmiAddEvaluationFactors.BackColor = SystemColors.Control;
                        toolStripMenuItem8.BackColor = SystemColors.Control;
                    }

                    // Colours the two menu entries for the price-table location bookmark.
                    if (doc.Bookmarks.Exists("gxebdItem_bidPriceLocation"))
                    {
                        tsmiPriceLocationBK.BackColor = Color.YellowGreen;
                        tsmiPriceStartBK.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsmiPriceLocationBK.BackColor = SystemColors.Control;
                        tsmiPriceStartBK.BackColor = SystemColors.Control;
                    }

                    // Same bookmark as above, applied to the toolbar button.
                    if (doc.Bookmarks.Exists("gxebdItem_bidPriceLocation"))
                    {
                        tsbPriceBK.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsbPriceBK.BackColor = SystemColors.Control;
                    }

                    // Location bookmark for the bid-file structure, shared by two menu entries and
                    // one toolbar button.
                    if (exOffice1.ActiveDocument.Bookmarks.Exists("gxebdItem_submitDocStruct"))
                    {
                        tsmiBidStructureLocationBK.BackColor = Color.YellowGreen;
                        tsmiBidStructureStartBK.BackColor = Color.YellowGreen;
                        tsbBidStructureLocationBK.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsmiBidStructureLocationBK.BackColor = SystemColors.Control;
                        tsmiBidStructureStartBK.BackColor = SystemColors.Control;
                        tsbBidStructureLocationBK.BackColor = SystemColors.Control;
                    }
                    // Bookmark for the inserted tender-structure table.
                    if (exOffice1.ActiveDocument.Bookmarks.Exists("gxebdItem_tenderStruct"))
                    {
                        tsmiBidStructure.BackColor = Color.YellowGreen;
                        tsmiBidStructureBK.BackColor = Color.YellowGreen;
                        tsbBidStructure.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsmiBidStructure.BackColor = SystemColors.Control;
                        tsmiBidStructureBK.BackColor = SystemColors.Control;
                        tsbBidStructure.BackColor = SystemColors.Control;
                    }

                    // The three assignments target the same item, so the effect is a single colour
                    // change.
                    if (exOffice1.ActiveDocument.Bookmarks.Exists("gxebdItem_businessrequire"))
                    {
                        tsbBusinessRequires.BackColor = Color.YellowGreen;
                        tsbBusinessRequires.BackColor = Color.YellowGreen;
                        tsbBusinessRequires.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsbBusinessRequires.BackColor = SystemColors.Control;
                        tsbBusinessRequires.BackColor = SystemColors.Control;
                        tsbBusinessRequires.BackColor = SystemColors.Control;
                    }
                    // Same pattern for the technical-standards location bookmark.
                    if (exOffice1.ActiveDocument.Bookmarks.Exists("gxebdItem_technologystandard"))
                    {
                        tsbTechnologyStandard.BackColor = Color.YellowGreen;
                        tsbTechnologyStandard.BackColor = Color.YellowGreen;
                        tsbTechnologyStandard.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsbTechnologyStandard.BackColor = SystemColors.Control;
                        tsbTechnologyStandard.BackColor = SystemColors.Control;
                        tsbTechnologyStandard.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree after the add or edit dialog closes with OK. It reinstalls the
        /// delegates, refetches the base items, updates the tree objects and re-expands the groups
        /// remembered in _arraylist.
        /// </summary>
        public void LoadAgain()
        {
            try
            {
                var renderer = new FlagRendererEx();

                dataItemTreeListView.RowFormatter = (x =>
                {
                    LoadImage(x);
                });
                dataItemTreeListView.CanExpandGetter = x =>
                {
                    var data = x as DataItem;
                    if (data == null) return false;
                    else if (data.DataItemList != null &&
                             data.DataItemList.Count > 0)
                    {
                        bool temp = dataItemTreeListView.IsExpanded(data);
                        return true;
                    }

                    return false;
                };
                dataItemTreeListView.ChildrenGetter = x =>
                {
                    var data = x as DataItem;
                    if (data == null) return null;
                    var list = data.DataItemList;
                    if (data.DataItemList != null && data.DataItemList.Count > 0)
                    {
                        return data.DataItemList;
                    }
                    return null;
                };

                renderer.Add(1, "addImage", null);


                // Refetched from the manager, replacing the reference, so the tree reflects
                // whatever the manager holds after the dialog ran.
                _sourceDataItemList = FrmMainControl.FrmMainControlManager().GetBaseDataItems();

                var list = FrmMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);
                // Has its own try so a failed object update is logged separately and the
                // re-expansion below still runs.
                try
                {
                    dataItemTreeListView.UpdatingObjectsInfo(list, false);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("更新数据项节点信息出错", ex);
                }


                // For each remembered name, every entry in the grouped list with that name is
                // expanded. Example: _arraylist = ["A"] and groups A and B gives Expand(A) only.
                // Only the entries of the grouped list itself are compared.
                if (_arraylist != null)
                {
                    for (int i = 0; i < _arraylist.Count; i++)
                    {
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (list[j].DataItemName == _arraylist[i].ToString())
                                this.dataItemTreeListView.Expand(list[j]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Row formatter. When the row's item id is in _currentDocumentDataItemList, the row gets
        /// image 0 and a sky-blue background. With an empty document list nothing is changed, and
        /// unmatched rows keep their default background.
        /// </summary>
        private void LoadImage(OLVListItem x)
        {
            var data = x.RowObject as DataItem;
            if (data != null)
            {
                foreach (DataItem item in _currentDocumentDataItemList.ItemList)
                {
                    x.ImageIndex = 0;

                    if (item.DataItemId == data.DataItemId)
                    {
                        x.ImageIndex = 0;
                        x.BackColor = Color.SkyBlue;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Saves in a fixed order. Data items are written to document variables first so they land
        /// in the saved file. When the document has a path, it is closed, the file gets a
        /// ProviderName custom property and it is reopened in a fresh Word application. An empty
        /// path leaves the document open and unstamped.
        /// </summary>
        private void SaveDocument()
        {
            if (!HasDocument()) return;

            AddDataItemToVariable();

            exOffice1.Save();
            var path = exOffice1.DocPath;
            if (!string.IsNullOrEmpty(path))
            {
                // Closed before AddCustomProperty because the property is written to the file at
                // path rather than through the open document.
                exOffice1.Close();

                var appName = SettingConfig.SystemConfigManager().GetAppSettingsAppName();
                if (!string.IsNullOrEmpty(appName))
                {
                    if (!OfficeHelper.AddCustomProperty(path, "ProviderName", appName))
                    {
                        LogHelper.WriteLog($">>>保存属性{"ProviderName"}失败");
                    }
                }

                // A new Word application is created before reopening, because the previous
                // document was closed above.
                exOffice1.NewWordApplication();
                exOffice1.Open(path);
            }
        }

        /// <summary>
        /// 改变原数据源
        /// </summary>
        /// <param name="dataItemList"></param>
        private void AddToSourceDataItemList(DataItemList dataItemList)
        {
            // Merges by DataItemId. An item whose id is not yet in _sourceDataItemList is appended
            // with its value cleared, and the manager is updated after each append; ids already
            // present are skipped. Example: source ids {a,b} and import {b,c} append only c. The
            // flag is reset after every imported item.
            try
            {
                bool flag = false;
                foreach (var itemNew in dataItemList.ItemList)
                {
                    foreach (var item in _sourceDataItemList.ItemList)
                    {
                        if (itemNew.DataItemId == item.DataItemId)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        itemNew.DataItemValue = "";
                        _sourceDataItemList.ItemList.Add(itemNew);
                        FrmMainControl.FrmMainControlManager()
                                       .SetBaseDataItems(_sourceDataItemList);
                    }
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Maps the Chinese type labels to type keywords. Example: "整数" gives "int". Any other
        /// label, including null, gives "".
        /// </summary>
        private string GetType(string typeStr)
        {
            switch (typeStr)
            {
                case "字符串":
                    return "string";

                case "整数":
                    return "int";

                case "浮点数":
                    return "float";

                case "时间日期":
                    return "datetime";

                case "下拉":
                    return "dropdownlist";

                case "编辑":
                    return "edit";

                case "日历":
                    return "dateTimePicker";

                case "多行文本":
                    return "stringArea";
            }

            return "";
        }

        /// <summary>
        /// Removes the selected item from the document list and then its bookmarks from the Word
        /// document. The success message follows the bookmark call without checking a result.
        /// </summary>
        private void DeleteDataItem()
        {
            if (!HasDocument()) return;
            if (_currentDataItem == null)
            {
                MessageBox.Show("没有选中数据项！");
            }
            else
            {
                // Must run before the bookmark call: it sets _dataItemValue, which is passed on as
                // the value to restore. If the id is not in the current list, _dataItemValue stays
                // empty.
                _dataItemValue = "";
                DeleteCurrentDocumentDataItemList(_currentDataItem.DataItemId);
                FrmForWordMainControl.FrmMainControlManager()
                               .DelDataItemBookmark(exOffice1.ActiveDocument,
                                                   _currentDataItem.DataItemId,
                                                   _dataItemValue);
                MessageBox.Show("删除数据项成功！");
            }
        }

        /// <summary>
        /// Removes the first entry with the given id and saves its value in _dataItemValue. The
        /// break is required: removing from the list inside foreach would make the next iteration
        /// throw. An unknown id leaves both the list and _dataItemValue unchanged.
        /// </summary>
        private void DeleteCurrentDocumentDataItemList(string dataItemId)
        {
            try
            {
                foreach (var item in _currentDocumentDataItemList.ItemList)
                {
                    if (item.DataItemId == dataItemId)
                    {
                        _dataItemValue = item.DataItemValue;
                        _currentDocumentDataItemList.ItemList.Remove(item);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        #region 右键菜单事件

        /// <summary>
        /// An expandable (group) node enables only "add data item". A leaf disables that entry and
        /// enables the variable, replace, edit and delete entries. The menu opens at the given
        /// screen coordinates and still passes through contextDataItem_Opening.
        /// </summary>
        public void ShowContextDataItemByNodeLevel(bool isFirstLevel, int pointX, int pointY)
        {
            if (isFirstLevel)
            {
                this.tsAddDataItemMenu.Enabled = true;
                this.tsmiAddVariable.Enabled = false;
                this.tsAllReplaceDataItem.Enabled = false;
                tsEditDataItem.Enabled = false;
                tsDeleteDataItem.Enabled = false;
                tsDelDataItem.Enabled = false;
                tsDeleteWordObject.Enabled = false;
            }
            else
            {
                this.tsAddDataItemMenu.Enabled = false;
                this.tsDelDataItem.Enabled = true;
                this.tsmiAddVariable.Enabled = true;
                this.tsAllReplaceDataItem.Enabled = true;
                tsEditDataItem.Enabled = true;
                tsDeleteDataItem.Enabled = true;
                tsDeleteWordObject.Enabled = true;
            }
            contextDataItem.Show(pointX, pointY);
        }

        /// <summary>
        /// Every caller that bails out through this check also shows the empty-document message to
        /// the user.
        /// </summary>
        private bool HasDocument()
        {
            if (exOffice1.ActiveDocument == null)
            {
                MessageBox.Show(@"文档不能为空!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks run in this order: document, item type, data type, edit type, id. Only the first
        /// failure is reported. _currentDataItem must be non-null on entry.
        /// </summary>
        private bool HasConditionFound()
        {
            if (!HasDocument()) return false;
            if (_currentDataItem.DataItemType == null)
            {
                FrmMessage.Show("数据项类型不能为空，必须选择其中一个类型!");
                return false;
            }
            if (_currentDataItem.DataType == null)
            {
                FrmMessage.Show("数据项数据类型不能为空，必须选择其中一个类型!");
                return false;
            }
            if (_currentDataItem.EditType == null)
            {
                FrmMessage.Show("数据项编辑类型不能为空，必须选择其中一个类型!");
                return false;
            }
            if (string.IsNullOrEmpty(_currentDataItem.DataItemId))
            {
                FrmMessage.Show("数据项Id不能为空!");
                return false;
            }
            return true;
        }

        #endregion
        #region 打开
        /// <summary>
        /// 根据DataItemListView选择当前数据项
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SelectDataItemTreeListViewNode(int rowIndex)
        {
            // An index with no row returns early, so _currentDataItem keeps its previous value.
            // Non-DataItem rows are ignored in the same way.
            if (dataItemTreeListView.GetItem(rowIndex) == null) return;
            var item = dataItemTreeListView.GetItem(rowIndex).RowObject;
            if (item != null)
            {
                if (item is DataItem)
                    _currentDataItem = item as DataItem;
            }
        }

        /// <summary>
        /// Opens any file the user picks in the embedded editor. After a successful open, the
        /// document list is cleared so highlights from the previous document do not carry over;
        /// then InitDocument runs and the menus are recoloured.
        /// </summary>
        private void tsOpenMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (HasDocument()) exOffice1.Close();

                exOffice1.Open(dialog.FileName);
                if (HasDocument())
                {
                    _currentDocumentDataItemList.ItemList.Clear();
                    InitDocument();
                    SetMenuBackColor();
                }
            }
        }

        /// <summary>
        /// Save-as. The format follows the extension, checked case-insensitively: a name ending in
        /// ".doc" (for example "a.DOC") uses the Word 97 format, anything else uses the default
        /// format. FilterIndex 2 preselects .docx.
        /// </summary>
        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            var sdialog = new SaveFileDialog();
            sdialog.Filter = @"Word 97-2003 文档 (*.doc)|*.doc|Word 文档 (*.docx)|*.docx";
            sdialog.FilterIndex = 2;
            sdialog.RestoreDirectory = true;
            if (sdialog.ShowDialog() == DialogResult.OK)
            {
                Microsoft.Office.Interop.Word.Document doc = exOffice1.ActiveDocument;

                object fileName = sdialog.FileName;

                object fileFormat;
                if (fileName.ToString().EndsWith(".doc", StringComparison.OrdinalIgnoreCase))
                {
                    fileFormat = WdSaveFormat.wdFormatDocument97;
                }
                else
                {
                    fileFormat = WdSaveFormat.wdFormatDocumentDefault;
                }

                object missValue = Type.Missing;
                // Only the file name and format are given; the other fourteen optional parameters
                // are passed as Type.Missing.
                doc.SaveAs(ref fileName,
                            ref fileFormat,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue);
                // Runs the normal save path on the newly named document, which writes variables,
                // stamps the property and reopens the file.
                SaveDocument();
            }
        }

        /// <summary>
        /// Imports data items from an XML file whose root element is "dataItemList". A null or
        /// empty result stops with a message. Otherwise the items are merged into the source list
        /// and the document list, and the tree is rebuilt from the regrouped source.
        /// </summary>
        private void tsImportMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;

            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LogHelper.WriteLog(">>>当前进度：导入数据项开始！");
                if (File.Exists(dialog.FileName))
                {
                    _importDataItemList = XmlSerializerHelper.DeserializerFromFile<DataItemList>(dialog.FileName, "dataItemList");

                    if (_importDataItemList == null || _importDataItemList.ItemList.Count == 0)
                    {
                        MessageBox.Show("导入的数据项个数为零！");
                        return;
                    }
                    AddToSourceDataItemList(_importDataItemList);
                    AddCurrentDataItemList(_importDataItemList);

                    var list = FrmMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);
                    dataItemTreeListView.SetObjects(list);
                    MessageBox.Show("导入数据项成功！");
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：数据项文件不存在！");
                    MessageBox.Show("数据项文件不存在！");
                }

                LogHelper.WriteLog(">>>当前进度：导入数据项结束！");
            }
        }

        /// <summary>
        /// Writes data items to document variables without saving the file.
        /// </summary>
        private void tsSaveValues_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            AddDataItemToVariable();
        }

        private void tsSaveDocMenuItem_Click(object sender, EventArgs e)
        {
            // Recolouring happens before the save, so the colours reflect the bookmarks present
            // before saving.
            SetMenuBackColor();
            SaveDocument();
        }
        #endregion
        #region 开标一览表插入
        /// <summary>
        /// 插入初步评审表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiCreateFirstTable_Click(object sender, EventArgs e)
        {
            // Copies a table from the template file at the relative path into the active document
            // under the given bookmark name. Any exception is shown to the user rather than
            // logged.
            try
            {
                if (HasDocument())
                {
                    FrmMainControl.FrmMainControlManager().InsertTable("Data\\TableTemplates\\初步评审表格.doc", "gxebd_accord_horizontal_1", exOffice1.ActiveDocument);
                    SetMenuBackColor();
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        /// <summary>
        /// 插入详细审查情况表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiRecheckTable_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HasDocument()) return;

                string message="";
                // Same pattern as most handlers below: AddBookMark gets the document, a fixed
                // bookmark name, display text and three flags. Its bool result is not used. The
                // out message is shown only when it is non-empty.
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebd_score_horizontal_1","",false,false,false,out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }
        /// <summary>
        /// 开标一览表位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPriceStartLocationBK_Click(object sender, EventArgs e)
        {
            // Shared by the toolbar price button and two menu entries (see the designer wiring).
            // All of them add gxebdItem_bidPriceLocation and recolour the menus.
            try
            {
                if (HasDocument())
                {
                    string message="";
                    var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_bidPriceLocation","",false,false,false,out message);
                    SetMenuBackColor();
                    if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        /// <summary>
        /// 添加开标一览表，横向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAddPriceHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                if (HasDocument())
                {
                    // Both orientation names are passed with the horizontal template. This handler
                    // does not recolour the menus.
                    string[] bookmarks = { "gxebdItem_price_Horizontal", "gxebdItem_price_Vertical" };
                    FrmMainControl.FrmMainControlManager().InsertTable("Data\\TableTemplates\\横向开标一览表.docx", "gxebdItem_price_Horizontal", bookmarks, exOffice1.ActiveDocument);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }
        /// <summary>
        /// 添加开标一览表，竖向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAddPriceVertical_Click(object sender, EventArgs e)
        {
            try
            {
                if (HasDocument())
                {
                    // Passes only the vertical name and recolours the menus afterwards.
                    string[] bookmarks = { "gxebdItem_price_Vertical" };
                    FrmMainControl.FrmMainControlManager().InsertTable("Data\\TableTemplates\\竖向开标一览表.docx", "gxebdItem_price_Vertical", bookmarks, exOffice1.ActiveDocument);
                    SetMenuBackColor();
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }
        #endregion
        #region 投标文件构成
        /// <summary>
        /// 投标文件构成-定位书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiLocationMenuItem_Click(object sender, EventArgs e)
        {
            // Shared by the hidden toolbar button and two menu entries. Adds
            // gxebdItem_submitDocStruct, which SetMenuBackColor checks for all three items.
            if (!HasDocument()) return;

            string message="";
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_submitDocStruct","",false,false,false,out message);
            SetMenuBackColor();
            if (!string.IsNullOrEmpty(message))
                FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
        }

        /// <summary>
        /// 生成投标文件构成表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsGenerateBidMenuItem_Click(object sender, EventArgs e)
        {
            // The menus are recoloured before InsertTenderStruct runs, so the
            // gxebdItem_tenderStruct colour reflects the state before this insertion.
            if (!HasDocument()) return;
            SetMenuBackColor();
            FrmMainControl.FrmMainControlManager().InsertTenderStruct(exOffice1.ActiveDocument);
        }

        /// <summary>
        /// 投标文件构成-表格书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsTenderStructBK1_Click(object sender, EventArgs e)
        {
            // Adds gxebdItem_tenderStruct without recolouring the menus.
            if (!HasDocument()) return;

            string message="";
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_tenderStruct","",false,false,false,out message);
            if (!string.IsNullOrEmpty(message))
                FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
        }
        #endregion
        #region  编辑

        /// <summary>
        /// 下一标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiNextTitle_Click(object sender, EventArgs e)
        {
            // No HasDocument check, so ActiveDocument is passed through even when nothing is open.
            FrmMainControl.FrmMainControlManager().GotoNextHeading(exOffice1.ActiveDocument);
        }
        /// <summary>
        /// 清除空白标题行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiClearHeaderRow_Click(object sender, EventArgs e)
        {
            // Same as above: the active document is passed without a prior check.
            FrmMainControl.FrmMainControlManager().ClearNullHeading(exOffice1.ActiveDocument);
        }
        /// <summary>
        /// 插入包编号书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPackCode_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            string message="";
            // The name contains "gxebd_", so tsDelete_Click later removes it through the data-item
            // branch. That branch takes the text between the first and last underscore, "pack_1",
            // as the id.
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"gxebd_pack_1_code","包件编号",false,true,false,out message);
            if (!string.IsNullOrEmpty(message))
                FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
        }

        /// <summary>
        /// 插入包名称书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPackName_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            string message="";
            // Same pattern with the pack-name bookmark and its display text.
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"gxebd_pack_1_name","包件名称",false,true,false,out message);
            if (!string.IsNullOrEmpty(message))
                FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
        }
        /// <summary>
        /// 包信息一览表书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPackTableBK_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            string message="";
            // The name has no "gxebd_" prefix, so tsDelete_Click removes it through the plain
            // DelBookMark call.
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"PackInfoTable_Bookmark","包（标段）信息一览表",false,true,false,out message);
            if (!string.IsNullOrEmpty(message))
                FrmMessage.Show(message,"信息提示",FrmMessageType.Information);

        }
        /// <summary>
        /// 评标情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAccordBK_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            string message="";
            // Fixed-name bookmark with empty text and all flags false; the menus are not
            // recoloured.
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"gxebd_accord_horizontal_1","",false,false,false,out message);
            if (!string.IsNullOrEmpty(message))
                FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
        }
        /// <summary>
        /// 项目评标书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiScoreBK_Click(object sender, EventArgs e)
        {
             if (!HasDocument()) return;
            string message="";
            // Same pattern with the score bookmark name.
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"gxebd_score_horizontal_1","",false,false,false,out message);
            if (!string.IsNullOrEmpty(message))
                FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
        }
        /// <summary>
        /// 设置开标一览表位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBidPriceStartLocation_Click(object sender, EventArgs e)
        {
            if (HasDocument())
            {
                string message="";
                // Adds the same bookmark as tsmiPriceStartLocationBK_Click.
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"gxebdItem_bidPriceLocation","",false,false,false,out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }
        }
        /// <summary>
        /// 设置开标一览表大小写及报价范围金额书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBidPriceBK_Click(object sender, EventArgs e)
        {

            if (HasDocument())
            {
                string message="";
                // The array lists the lowercase, uppercase and editable-prefix names handed to the
                // AddBookMark overload together with the bookmark being added.
                string[] retChks = new string[] { "gxebdprice_lowercase", "gxebdprice_uppercase", "gxebdprice_editable_" };
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"gxebdprice_lowercase",retChks,"",false,false,false,out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }
        }
        /// <summary>
        /// 设置开标一览表中文大写书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBidPriceCapitalBK_Click(object sender, EventArgs e)
        {
            
            if (HasDocument())
            {
                string message="";
                // Same name array as the lowercase handler, but the bookmark added is the
                // uppercase one.
                string[] retChks = new string[] { "gxebdprice_lowercase", "gxebdprice_uppercase", "gxebdprice_editable_" };
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"gxebdprice_uppercase",retChks,"",false,false,false,out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }
        }
        /// <summary>
        /// 设置开标一览表填空书签（要求投标人报价时必须填写，可采用表格形式，保证大小写一致）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBidPriceEditBK_Click(object sender, EventArgs e)
        {
            // Reached from both the toolbar fill-in button and the price fill-in menu entry. Adds
            // gxebdItem_unprotect, passing true as the second flag.
            if (HasDocument())
            {
                string message="";
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"gxebdItem_unprotect","",false,true,false,out message);
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }
        }

        /// <summary>
        /// Same bookmark and flags as tsmiBidPriceEditBK_Click, wired to the bookmark menu's
        /// fill-in entry.
        /// </summary>
        private void tsmiEditBookMark_Click(object sender, System.EventArgs e)
        {
            if (HasDocument())
            {
                string message="";
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(this.exOffice1.ActiveDocument,"gxebdItem_unprotect","",false,true,false,out message);
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }

        }


        #endregion
        #region 右键菜单事件

        #region 数据项管理
        /// <summary>
        /// Opens the add dialog in create mode with the source list and no item. OK triggers
        /// LoadAgain. The context menu enables this entry only for group rows; the selected row is
        /// stored in _currentDataItem but not passed to the dialog.
        /// </summary>
        private void tsAddDataItemMenu_Click(object sender, EventArgs e)
        {
            try
            {
                var i = dataItemTreeListView.SelectedIndex;
                if (dataItemTreeListView.GetItem(i) == null) return;
                var item = dataItemTreeListView.GetItem(i).RowObject;
                if (item != null)
                {
                    if (item is DataItem)
                    {
                        _currentDataItem = item as DataItem;

                        FrmDataItemOperator operaterForm = new FrmDataItemOperator(true, "增加数据项", _sourceDataItemList, null);
                        if (operaterForm.ShowDialog() == DialogResult.OK)
                        {
                            LoadAgain();                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 编辑数据项菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsEditDataItem_Click(object sender, EventArgs e)
        {
            // Same lookup as the add handler, but the dialog opens in edit mode with the selected
            // item.
            try
            {
                var i = dataItemTreeListView.SelectedIndex;
                if (dataItemTreeListView.GetItem(i) == null) return;
                var item = dataItemTreeListView.GetItem(i).RowObject;
                if (item != null)
                {
                    if (item is DataItem)
                    {
                        _currentDataItem = item as DataItem;

                        FrmDataItemOperator operaterForm = new FrmDataItemOperator(false, "编辑数据项", _sourceDataItemList, _currentDataItem);
                        if (operaterForm.ShowDialog() == DialogResult.OK)
                        {
                            LoadAgain();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Deletes only items whose DataItemSystem is null or "false"; system items get a message.
        /// The match is found by id in the flat source list, removed from the tree and the source,
        /// and the grouped list is rebuilt. The selection moves one row up (row 5 becomes 4), then
        /// the list is persisted. The break is needed because the list was modified inside foreach.
        /// </summary>
        private void tsDelDataItem_Click(object sender, EventArgs e)
        {
            try
            {
                var i = dataItemTreeListView.SelectedIndex;
                if (dataItemTreeListView.GetItem(i) == null) return;
                var item = dataItemTreeListView.GetItem(i).RowObject;
                if (item != null)
                {
                    if (item is DataItem)
                    {
                        _currentDataItem = item as DataItem;
                        if (_currentDataItem.DataItemSystem == null ||
                            _currentDataItem.DataItemSystem.Equals("false"))//不是系统带的
                        {
                            foreach (var listitem in _sourceDataItemList.ItemList)
                            {
                                if (_currentDataItem.DataItemId ==
                                listitem.DataItemId)
                                {
                                    dataItemTreeListView.RemoveObject(item);
                                    _sourceDataItemList.ItemList.Remove(listitem);
                                    var list =
                                        FrmMainControl.FrmMainControlManager().
                                                       CreateGroupDataItemList(
                                                           _sourceDataItemList);
                                    dataItemTreeListView.SetObjects(list);
                                    dataItemTreeListView.SelectedIndex = i - 1;
                                    FrmMainControl.FrmMainControlManager()
                                                   .SetBaseDataItems(
                                                       _sourceDataItemList);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            FrmMessage.Show("无法删除系统数据项");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        #endregion
        #region 删除书签
        /// <summary>
        /// Deletes the bookmark at the cursor position. Names without "gxebd_" are deleted
        /// directly. Other names are deleted together with the data item BookMarkToDataItem finds
        /// for them. When that succeeds and no similar bookmark is left, the item id is cut out of
        /// the name and removed from the document list. The floating edit control is hidden in
        /// either case.
        /// </summary>
        private void tsDelete_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            var strMarkerName = FrmForWordMainControl.FrmMainControlManager()
                                              .GetBookMarkFromPosition(exOffice1.ActiveDocument);
            if (string.IsNullOrEmpty(strMarkerName))
            {
                MessageBox.Show("未在此位置找到书签");
            }
            else
            {
                bool temp = false;
                if (!strMarkerName.Contains("gxebd_"))
                    temp = FrmMainControl.FrmMainControlManager()
                                         .DelBookMark(exOffice1.ActiveDocument,
                                             strMarkerName);
                else
                {
                    temp = FrmMainControl.FrmMainControlManager()
                                 .DelBookMark(exOffice1.ActiveDocument,
                                             strMarkerName,
                                     FrmMainControl.FrmMainControlManager()
                                                   .BookMarkToDataItem(
                                                       strMarkerName,
                                                       _currentDocumentDataItemList));
                    if (temp) //删除成功
                    {
                        if (FrmForWordMainControl.FrmMainControlManager()
                                           .GetSimilarBookMark(
                                               exOffice1.ActiveDocument,
                                               strMarkerName) <= 0)
                        {
                            // The id is the text between the first and last underscore. Example:
                            // "gxebd_pack_1_code" gives indexStart 6 and last underscore at 12, so
                            // len 6 and id "pack_1".
                            int indexStart = strMarkerName.IndexOf("_") + 1;
                            int len = strMarkerName.LastIndexOf("_") - indexStart;
                            string dataItemId = strMarkerName.Substring(indexStart,
                                                                        len);
                            DeleteCurrentDocumentDataItemList(dataItemId);
                        }
                    }
                }

                if (temp) MessageBox.Show("删除书签成功！");
                else MessageBox.Show("删除书签失败！");

                ctrlEditDataItem1.Visible = false;
            }
        }
        #endregion
        #region 替换批注
        /// <summary>
        /// 添加变量到文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAddVariable_Click(object sender, EventArgs e)
        {
            // Validates the current item and reads the filtered selection text. It then adds a
            // bookmark named by the item id with its name as text, all three flags true.
            if (!HasConditionFound()) return;
            Microsoft.Office.Interop.Word.Document doc = exOffice1.ActiveDocument;
            //增加替换内容判断
            string strSelection = ExOffice.FilterSpecialCharacters(doc.Application.Selection.Range.Text);
            if (string.IsNullOrEmpty(strSelection))
                strSelection = "";

            strSelection.Trim(_trimChar);
            string message = "";
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(doc,
                                                               _currentDataItem.DataItemId,_currentDataItem.DataItemName, true,true,true, out message);
            if (!string.IsNullOrEmpty(message))
                FrmMessage.Show(message);
            // On success, the item is added to the document list if its id is not there yet (the
            // loop scans the whole list), variables are written and the LoadImage formatter is
            // assigned again.
            if (b)
            {
                bool doMark = false;
                for (int i = 0; i < _currentDocumentDataItemList.ItemList.Count; i++)
                {
                    if (_currentDataItem.DataItemId == _currentDocumentDataItemList.ItemList[i].DataItemId)
                        doMark = true;
                }
                if (!doMark)
                    _currentDocumentDataItemList.ItemList.Add(_currentDataItem);
                AddDataItemToVariable();

                dataItemTreeListView.RowFormatter = (x =>
                {
                    LoadImage(x);
                });
            }

        }
        /// <summary>
        /// 全部替换添加批注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsAllReplaceDataItem_Click(object sender, EventArgs e)
        {
            // Replaces every occurrence of the selected text with bookmarked variables of the
            // current item. The scroll position is captured first and passed on to
            // ReplaceAllAndAddBKMark.
            if (!HasConditionFound()) return;
            var pos = exOffice1.ActiveDocument.ActiveWindow.ActivePane.VerticalPercentScrolled;//定位到滚动条相应的位置
            // Trim on a null Range.Text throws; the catch turns that into the "replacement content
            // cannot be empty" message and aborts.
            try
            {
                if (string.IsNullOrEmpty(ExOffice.FilterSpecialCharacters(exOffice1.Application.Selection.Range.Text.Trim())))
                {
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                FrmMessage.Show("替换内容不能为空", "提示", FrmMessageType.Information);
                return;
            }
            string strContent = exOffice1.Application.Selection.Range.Text;
            // Refuses selections that contain the item's own name; the log line states that adding
            // bookmarks would then loop endlessly.
            if (strContent.Contains(_currentDataItem.DataItemName))//用全部替换添加未做此类检测，故不能用全部替换添加。
            {
                FrmMessage.Show("不能用全部替换添加书签", "提示", FrmMessageType.Information);
                LogHelper.WriteLog(">>>当前进度：因为查找的内容含有数据项名称，添加书签会造成死循环！");
                return;
            }
            string rawContent = "";
            rawContent = strContent;
            // Underscores become spaces only for the emptiness test, so a selection like "___"
            // counts as empty. rawContent keeps the original text for the search.
            strContent = strContent.Replace('_', ' ');
            strContent = strContent.Trim();//去除空格
            if (string.IsNullOrEmpty(strContent))
            {
                FrmMessage.Show("不能替换空文本", "提示", FrmMessageType.Information);
            }
            else
            {
                // Text longer than 255 UTF-8 bytes is cut to at most 255 bytes. The cut moves back
                // over continuation bytes (10xxxxxx) so no character is split. Example: 100
                // three-byte Chinese characters are 300 bytes; byte 255 starts character 85, so
                // cut stays 255 and 85 characters are kept.
                byte[] bs = System.Text.Encoding.UTF8.GetBytes(rawContent);
                int len = bs.Length;
                string rawCont = "";
                if (len > 255)
                {
                    byte[] bsr = System.Text.Encoding.UTF8.GetBytes(rawContent);
                    int cut = 255;
                    while (cut > 0 && (bsr[cut] & 0xC0) == 0x80)
                        cut--;
                    rawCont = System.Text.Encoding.UTF8.GetString(bsr, 0, cut);
                }
                else
                {
                    rawCont = rawContent;
                }
                //替换并添加书签
                int iReplacements = 0;
                // Returns the number of replacements; 0 is reported as failure. Otherwise the item
                // is recorded in the document list the same way as in tsmiAddVariable_Click, and
                // the count is shown.
                iReplacements = FrmMainControl.FrmMainControlManager()
                                      .ReplaceAllAndAddBKMark(rawCont, _currentDataItem, exOffice1.ActiveDocument, pos);

                if (iReplacements == 0)
                    FrmMessage.Show("全部替换失败");

                else
                {
                    bool doMark = false;
                    for (int i = 0; i < _currentDocumentDataItemList.ItemList.Count; i++)
                    {
                        if (_currentDataItem.DataItemId == _currentDocumentDataItemList.ItemList[i].DataItemId)
                            doMark = true;
                    }
                    if (!doMark)
                        _currentDocumentDataItemList.ItemList.Add(_currentDataItem);
                    AddDataItemToVariable();
                    dataItemTreeListView.RowFormatter = (x =>
                    {
                        LoadImage(x);
                    });
                    FrmMessage.Show("成功替换了" + iReplacements + "个变量");
                }

            }
        }
        #endregion

        /// <summary>
        /// Both this handler and the next run DeleteDataItem and then hide the floating edit
        /// control.
        /// </summary>
        private void tsDeleteDataItem_Click(object sender, EventArgs e)
        {
            DeleteDataItem();
            ctrlEditDataItem1.Visible = false;
        }

        private void tsDeleteWordObject_Click(object sender, EventArgs e)
        {
            DeleteDataItem();
            ctrlEditDataItem1.Visible = false;
        }

        #endregion

        private void exOffice1_OnSelectionChange(Selection sel)
        {
        }

        /// <summary>
        /// 关闭保存文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBidTemplateMakerMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves whatever the middle area shows. A visible Word editor is saved and closed.
            // Otherwise each hosted form is saved: FrmBase through SaveFormData, any other form is
            // cast to FrmTenderStruct. Closing is never cancelled.
            try
            {
                if (exOffice1.Visible)
                {
                    exOffice1.Save();
                    exOffice1.Close();
                }
                else
                {
                    if (pnlMiddle.Visible)
                    {
                        foreach (System.Windows.Forms.Form form in pnlMiddle.Controls)
                        {
                            if (form is FrmBase)
                            {
                                FrmBase control = (FrmBase)form;
                                control.SaveFormData();
                            }
                            else
                            {
                                FrmTenderStruct control = (FrmTenderStruct)form;
                                control.SaveTenderStruct();
                            }
                        }
                    }
                }
                // Called both here and in the catch block, so the base info for RootPath is
                // updated even when saving throws.
                MaterialsTemplateController.Manager.updateSingleFileBaseInfoToBiddingMaker(RootPath, true);
            }
            catch (Exception ex)
            {
                MaterialsTemplateController.Manager.updateSingleFileBaseInfoToBiddingMaker(RootPath, true);
                LogHelper.WriteLog(ex.Message);
            }
        }

        #region 右键菜单操作时对树的操作

        private void contextDataItem_Opening(object sender, CancelEventArgs e)
        {
            // No selected row cancels the menu, so right-clicking empty space, or any path that
            // calls Show without a selection, shows nothing.
            e.Cancel = dataItemTreeListView.SelectedItem == null;
        }
        #endregion

        #region 变量右键菜单

        /// <summary>
        /// An expandable node counts as first level. The row is selected before the menu opens, so
        /// _currentDataItem matches the row the menu items act on. The menu appears at the cursor's
        /// screen position.
        /// </summary>
        private void dataItemTreeListView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            int x = MousePosition.X;
            int y = MousePosition.Y;
            DataItem firstLevelNode = (DataItem)e.HitTest.RowObject;
            bool isFirstLevel = true;
            if (!this.dataItemTreeListView.CanExpand(firstLevelNode))
            {
                isFirstLevel = false;
            }
            SelectDataItemTreeListViewNode(e.RowIndex);
            ShowContextDataItemByNodeLevel(isFirstLevel, x, y);
        }
        #endregion

        /// <summary>
        /// Runs before every save of the embedded document. Menus are recoloured and data items
        /// written to variables so they are part of the saved file; cancel false lets the save go
        /// ahead.
        /// </summary>
        private void exOffice1_OnBeforeDocumentSaved(object sender, AxDSOFramer._DFramerCtlEvents_BeforeDocumentSavedEvent e)
        {
            if (!HasDocument())
            { return; }

            SetMenuBackColor();
            AddDataItemToVariable();
            e.cancel = false;
        }

        /// <summary>
        /// Handles one click on a tree cell. It records whether the node is now expanded, selects
        /// it, and for a leaf clicked outside column 0 (the plus icon column) inserts a bookmark.
        /// The handler is detached during the work, and reattaching in finally guarantees it
        /// returns even on early return or exception.
        /// </summary>
        private void dataItemTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            dataItemTreeListView.CellClick -= dataItemTreeListView_CellClick;//为了避免CellClick 事件执行两次
            try
            {
                int x = MousePosition.X;
                int y = MousePosition.Y;
                DataItem secondOrThirdLevelNode = (DataItem)e.HitTest.RowObject;
                // Expanded nodes are added to _arraylist once; collapsed nodes with children are
                // removed. This list is what LoadAgain uses to restore expansion.
                if (this.dataItemTreeListView.IsExpanded(secondOrThirdLevelNode))
                {
                    if (!_arraylist.Contains(secondOrThirdLevelNode.DataItemName))
                        _arraylist.Add(secondOrThirdLevelNode.DataItemName);
                }
                else
                {
                    if (_arraylist != null && secondOrThirdLevelNode != null && secondOrThirdLevelNode.DataItemList!=null)
                    {
                        if(secondOrThirdLevelNode.DataItemList.Count != 0)
                            _arraylist.Remove(secondOrThirdLevelNode.DataItemName);
                    }
                        
                }
                // Must run before the insertion below, which reads _currentDataItem and expects it
                // to be the clicked row.
                SelectDataItemTreeListViewNode(e.RowIndex);
                if (secondOrThirdLevelNode == null)
                    return;
                int num = secondOrThirdLevelNode.DataItemList.Count;
                if (((DataItem)e.Model).DataItemList != null)
                {
                    if (((DataItem)e.Model).DataItemList.Count == 0)
                    {
                        // Clicks on the name column only select the row; only the icon column
                        // inserts a variable.
                        if (e.ColumnIndex == 0) return;
                        if (!HasConditionFound()) return;

                        var doc =
                                exOffice1.ActiveDocument;

                        //增加替换内容判断
                        string strSelection = ExOffice.FilterSpecialCharacters(doc.Application.Selection.Range.Text);
                        if (string.IsNullOrEmpty(strSelection))
                            strSelection = "";

                        strSelection.Trim(_trimChar);
                        string message = "";
                        // Same insertion as tsmiAddVariable_Click. A failed AddBookMark returns
                        // before the document list is touched.
                        var b=FrmMainControl.FrmMainControlManager()
                                    .AddBookMark(doc, _currentDataItem.DataItemId, _currentDataItem.DataItemName, true, true, true, out message);
                        if (!string.IsNullOrEmpty(message))
                            FrmMessage.Show(message);
                        if (!b) return;
                        bool doMark = false;
                        for (int i = 0; i < _currentDocumentDataItemList.ItemList.Count; i++)
                        {
                            if (secondOrThirdLevelNode.DataItemId == _currentDocumentDataItemList.ItemList[i].DataItemId)
                                doMark = true;
                        }
                        if (!doMark)
                            _currentDocumentDataItemList.ItemList.Add(secondOrThirdLevelNode);
                        AddDataItemToVariable();
                        dataItemTreeListView.RowFormatter = (row =>
                        {
                            LoadImage(row);
                        });
                    }
                    // Remembers the type of the last clicked item with a non-null child list.
                    if (((DataItem)e.Model).DataItemType != _strType)
                        _strType = ((DataItem)e.Model).DataItemType;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加数据项失败。", ex);
            }
            finally
            {
                this.dataItemTreeListView.CellClick += dataItemTreeListView_CellClick;//为了避免CellClick 事件执行两次
            }
        }

        /// <summary>
        /// Keeps _currentDataItem in step with keyboard and mouse selection changes.
        /// </summary>
        private void dataItemTreeListView_SelectionChanged(object sender, EventArgs e)
        {
            SelectDataItemTreeListViewNode(dataItemTreeListView.SelectedIndex);
        }

        #region 投标文件构成表
        /// <summary>
        /// 插入分项报价清单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSubquoteForm_Click(object sender, EventArgs e)
        {
            try
            {
                if (HasDocument())
                {
                    // Inserts the itemised price table template with an empty bookmark name.
                    FrmMainControl.FrmMainControlManager().InsertTable("Data\\TableTemplates\\分项报价表.docx", "", exOffice1.ActiveDocument);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        /// <summary>
        /// 添加分项投标报价表格式正文规范
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsAddItemTenderOfferTableBookmark1_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
            {
                MessageBox.Show("文档为空，不能添加书签");
                return;
            }

            // The initial text is never shown: an out argument is always assigned by AddBookMark
            // before it returns. The box displays whatever it set, even when empty.
            string message="分项报价表正文书签";
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_itemTenderOffer_Copy","",false,false,false,out message);
            MessageBox.Show(message);

        }
        /// <summary>
        /// 添加分项投标报价表格式投标文档中规范
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsAddItemTenderOfferTableBookmark2_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
            {
                MessageBox.Show("文档为空，不能添加书签");
                return;
            }

            // Same as above: the initial text is overwritten by the out parameter.
            string message="分项报价表投标文档书签";
            var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_itemTenderOffer","",false,false,false,out message);
            MessageBox.Show(message);
        }
        #endregion

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCheckData_Click(object sender, EventArgs e)
        {
            // Opens the modal check dialog for the active document. ActiveDocument is read before
            // HasDocument, but the dialog is created only when a document exists.
            Microsoft.Office.Interop.Word.Document doc = exOffice1.ActiveDocument;
            if (HasDocument())
            {
                FrmCheckData dlg = new FrmCheckData(doc);
                dlg.ShowDialog();
            }
        }
        /// <summary>
        /// 评审指标位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEvaluationFactorsTable_Click(object sender, EventArgs e)
        {
            // Shared by the toolbar button and two menu entries. Adds
            // gxebdItem_evaluationLocation, which SetMenuBackColor checks for all three items.
            try
            {
                if (!HasDocument()) return;
                string message="";
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_evaluationLocation","",false,false,false,out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }
        /// <summary>
        /// 开标一览表报价位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPriceStartLocationBK_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (!HasDocument()) return;
                string message="";
                // Adds gxebdItem_bidPrice. SetMenuBackColor does not check this name, so the
                // recolouring here only reflects the other bookmarks.
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_bidPrice","",false,false,false,out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        private void dataItemTreeListView_CellOver(object sender, CellOverEventArgs e)
        {
        }

        private void dataItemTreeListView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Uses the row's own text as the tooltip, so truncated names can be read in full.
            e.Text = e.Item.Text;
        }
        #region 打开
        /// <summary>
        /// 技术规格位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTechnologyStandard_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HasDocument()) return;
                string message="";
                // Adds the technical-standards location bookmark; this toolbar item is shown only
                // when the project enables it in InitializeCustomComponent.
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_technologystandard","",false,false,false,out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);



            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }
        /// <summary>
        /// 商务要求位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbBusinessRequires_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HasDocument()) return;
                string message="";
                // Same pattern for the business-requirements bookmark, also controlled by a
                // project flag.
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_businessrequire","",false,false,false,out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);

            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same steps as tsOpenMenuItem_Click, wired to the toolbar open button.
        /// </summary>
        private void tsbOpenDocMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (HasDocument()) exOffice1.Close();

                exOffice1.Open(dialog.FileName);
                if (HasDocument())
                {
                    _currentDocumentDataItemList.ItemList.Clear();
                    InitDocument();
                    SetMenuBackColor();
                }
            }
        }

        private void tsbHelpDocMenuItem_Click(object sender, EventArgs e)
        {
            // Looks for help.pdf next to the executable and hands it to the shell's default
            // viewer; a missing file does nothing.
            string filepath = Path.Combine(System.Windows.Forms.Application.StartupPath, "help.pdf");
            if (File.Exists(filepath))
            {
                Process.Start(filepath);
            }
        }

        /// <summary>
        /// Same steps as tsmiSaveAs_Click, wired to the toolbar save-as button.
        /// </summary>
        private void tsbSaveAsDocMenuItem_Click(object sender, EventArgs e)
        {
            var sdialog = new SaveFileDialog();
            sdialog.Filter = @"Word 97-2003 文档 (*.doc)|*.doc|Word 文档 (*.docx)|*.docx";
            sdialog.FilterIndex = 2;
            sdialog.RestoreDirectory = true;
            if (sdialog.ShowDialog() == DialogResult.OK)
            {
                Microsoft.Office.Interop.Word.Document doc = exOffice1.ActiveDocument;

                object fileName = sdialog.FileName;

                object fileFormat;
                if (fileName.ToString().EndsWith(".doc", StringComparison.OrdinalIgnoreCase))
                {
                    fileFormat = WdSaveFormat.wdFormatDocument97;
                }
                else
                {
                    fileFormat = WdSaveFormat.wdFormatDocumentDefault;
                }

                object missValue = Type.Missing;
                doc.SaveAs(ref fileName,
                            ref fileFormat,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue,
                            ref missValue);
                SaveDocument();
            }
        }
        #endregion
        #region 开评标两表
        /// <summary>
        /// 评标方法位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEvaluationMethod_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HasDocument()) return;
                string message="";
                // Adds gxebdItem_evalMethod. This and the next two names are not among those
                // SetMenuBackColor checks.
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_evalMethod","",false,false,false,out message);
                
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }
        /// <summary>
        /// 评标情况位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEvaluationConditon_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HasDocument()) return;
                string message="";
                // Wired to tsbEvaluationResult; adds gxebdItem_evalResult.
                var b=FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,"gxebdItem_evalResult","",false,false,false,out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message,"信息提示",FrmMessageType.Information);
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        /// <summary>
        /// 评标委员会位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEvaluationMember_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HasDocument()) return;
                string message = "";
              // Adds gxebdItem_evalMember.
              bool  b = FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_evalMember", "", false, false, false, out message);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(message))
                    FrmMessage.Show(message, "信息提示", FrmMessageType.Information);
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }
        #endregion

        #region 章节导航

        /// <summary>
        /// 按工作区大小调整各区域尺寸
        /// </summary>
        private void InitializeControlSize()
        {
            // The form is sized to the desktop working area before panel2's size is read.
            this.Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
            int totalWidth = panel2.Width;
            int totalHeight = panel2.Height;
            // Document width is total minus both side panels minus 12. Example: panel2 width 1920,
            // navigation 235, data panel 238 gives 1435.
            int documentWidth = totalWidth - pnlNavigationBottom.Width - panDataItem.Width - 12;

            pnlNavigationBottom.Size = new Size(pnlNavigationBottom.Width, totalHeight - pnlNavigationTop.Height);
            pnlMiddle.Size = new Size(totalWidth - pnlNavigationBottom.Width, totalHeight);
            pnlImport.Size = new Size(documentWidth, pnlImport.Height);
            pnlEmptyDocumentInfo.Size = new Size(documentWidth, totalHeight - pnlImport.Height);
            exOffice1.Size = new Size(documentWidth, totalHeight - pnlImport.Height);
            panAddDataItemMethod.Size = new Size(panDataItem.Width, panAddDataItemMethod.Height);
            panDataItem.Size = new Size(panDataItem.Width, totalHeight);
            // Cached so SetRightTagControlVisible can compute widths from it even while the data
            // panel is hidden.
            panDataItemWidth = panDataItem.Width;
            dataItemTreeListView.Size = new Size(panDataItem.Width, totalHeight - panAddDataItemMethod.Height);
        }

        /// <summary>
        /// Fills one navigation control from a chapter and adds it to the panel at y = height ×
        /// idx. The image path is joined to rootPath. If loading the image throws, the exception is
        /// logged and the control is never added, since Add comes last.
        /// </summary>
        private void SetNavigationControl(Chapter chapter, NavigationUserControl control, string rootPath, int idx)
        {
            try
            {
                control.Id = chapter.id;
                control.Title = chapter.title;
                control.name = chapter.name;
                if (!string.IsNullOrEmpty(chapter.imagePath))
                {
                    control.Image = new Bitmap(rootPath + Consts.CONST_BACKSLASH + chapter.imagePath);
                }
                control.FilePath = chapter.filePath;
                control.Location = new Point(0, control.Height * idx);
                control.MouseClick += NavigationMouseClick;
                pnlNavigationBottom.Controls.Add(control);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void SetLeftNavigationVisible(bool isVisibleFlag)
        {
            pnlNavigationTop.Visible = isVisibleFlag;
            pnlNavigationBottom.Visible = isVisibleFlag;
        }

        /// <summary>
        /// Hiding the data panel widens the import bar. Example with 1920/235/238: visible gives
        /// 1920 − 235 − 238 − 12 = 1435, hidden gives 1920 − 235 − 6 = 1679.
        /// </summary>
        private void SetRightTagControlVisible(bool isVisibleFlag)
        {
            panAddDataItemMethod.Visible = isVisibleFlag;
            panDataItem.Visible = isVisibleFlag;
            dataItemTreeListView.Visible = isVisibleFlag;

            int importWidth = isVisibleFlag
                ? panel2.Width - pnlNavigationBottom.Width - panDataItemWidth - 12
                : panel2.Width - pnlNavigationBottom.Width - 6;
            pnlImport.Size = new Size(importWidth, pnlImport.Height);
        }

        private void LoadChapterForm(string chapterName)
        {
        }

        /// <summary>
        /// 保存中间区域中已加载的窗体数据
        /// </summary>
        private void SaveMiddleForms()
        {
            // Every hosted control is cast to Form; FrmBase saves form data and anything else is
            // treated as FrmTenderStruct.
            foreach (object item in pnlMiddle.Controls)
            {
                var form = (System.Windows.Forms.Form)item;
                if (form is FrmBase)
                {
                    ((FrmBase)form).SaveFormData();
                }
                else
                {
                    ((FrmTenderStruct)form).SaveTenderStruct();
                }
            }
        }

        /// <summary>
        /// Switches the middle area to the clicked chapter. The evaluation and tender chapters host
        /// a form, with Word saved and closed first. The technical-standards chapter opens its file
        /// or shows the empty-document info. Other chapters open their file in Word. Only the left
        /// button acts.
        /// </summary>
        private void NavigationMouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left) return;

                var control = sender as NavigationUserControl;
                // The highlight moves before any early return below, so the clicked chapter
                // becomes the selection seen by GetChapterIndex even when nothing is reloaded.
                SetNavigationBackColor(control);

                if (control.name == Consts.CONST_BIDEVALUATION)
                {
                    if (exOffice1.Visible)
                    {
                        exOffice1.Save();
                        exOffice1.Close();
                    }
                    if (!pnlMiddle.Visible)
                    {
                        SetControlVisible(false, true, false);
                    }
                    else
                    {
                        foreach (object item in pnlMiddle.Controls)
                        {
                            var form = (System.Windows.Forms.Form)item;
                            // Clicking the evaluation chapter while an FrmBase is already hosted
                            // returns here, so the form is not rebuilt. A hosted tender form is
                            // saved before being replaced.
                            if (form is FrmBase) return;
                            ((FrmTenderStruct)form).SaveTenderStruct();
                        }
                    }
                    if (panDataItem.Visible)
                    {
                        SetRightTagControlVisible(false);
                    }
                    var frmBase = new FrmBase(RootPath, Consts.fileID);
                    LoadExternalForm(frmBase, "");
                }
                else if (control.name == Consts.CONST_TENDERDOCUMENT)
                {
                    if (exOffice1.Visible)
                    {
                        exOffice1.Save();
                        exOffice1.Close();
                    }
                    if (!pnlMiddle.Visible)
                    {
                        SetControlVisible(false, true, false);
                    }
                    else
                    {
                        foreach (object item in pnlMiddle.Controls)
                        {
                            var form = (System.Windows.Forms.Form)item;
                            // Mirror of the evaluation branch: returns when the hosted form is not
                            // FrmBase, that is when the tender form is already shown.
                            if (!(form is FrmBase)) return;
                            ((FrmBase)form).SaveFormData();
                        }
                    }
                    if (panDataItem.Visible)
                    {
                        SetRightTagControlVisible(false);
                    }
                    string chapterName = ChapterLists.Find(x => x.id == control.Id).name;
                    var frmTenderStruct = new FrmTenderStruct(RootPath, Consts.IsPrequalification, Consts.fileID);
                    // Passing the chapter name makes LoadExternalForm resize the tender form's
                    // tree.
                    LoadExternalForm(frmTenderStruct, control.name);
                }
                else if (control.name == Consts.CONST_TECHNICAlSTANDARDS)
                {
                    string filePath = RootPath + Consts.CONST_BACKSLASH + ChapterLists.Find(x => x.id == control.Id).filePath;
                    if (pnlMiddle.Visible)
                    {
                        SaveMiddleForms();
                    }
                    else if (exOffice1.Visible)
                    {
                        exOffice1.Save();
                        exOffice1.Close();
                    }

                    // A missing file shows the empty-document info and hides the data panel, so
                    // the import labels are the way to create this chapter.
                    if (File.Exists(filePath))
                    {
                        SetControlVisible(true, false, false);
                        exOffice1.Open(filePath);
                    }
                    else
                    {
                        SetControlVisible(false, false, true);
                        SetRightTagControlVisible(false);
                        return;
                    }
                    if (!panDataItem.Visible)
                    {
                        SetRightTagControlVisible(true);
                    }
                }
                else
                {
                    string filePath = RootPath + Consts.CONST_BACKSLASH + ChapterLists.Find(x => x.id == control.Id).filePath;
                    // When Word is already showing, the current document is saved and the new file
                    // opened without the visibility switch.
                    if (exOffice1.Visible)
                    {
                        exOffice1.Save();
                        exOffice1.Open(filePath);
                    }
                    else
                    {
                        if (pnlMiddle.Visible)
                        {
                            SaveMiddleForms();
                        }
                        SetControlVisible(true, false, false);
                        exOffice1.Open(filePath);
                    }
                    if (!panDataItem.Visible)
                    {
                        SetRightTagControlVisible(true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Highlights the first navigation control by colouring its children: the child named
        /// "pnlLeft" gets the left colour and the rest the right colour. It then shows Word and
        /// opens that chapter's file.
        /// </summary>
        private void InitializeNavigationAndExOffice()
        {
            try
            {
                var firstControl = (NavigationUserControl)pnlNavigationBottom.Controls[0];
                foreach (System.Windows.Forms.Control child in firstControl.Controls)
                {
                    child.BackColor = child.Name == "pnlLeft"
                        ? Consts.CONST_NAVIGATION_BACKCOLOR_LEFT
                        : Consts.CONST_NAVIGATION_BACKCOLOR_RIGHT;
                }
                SetControlVisible(true, false, false);
                exOffice1.Open(RootPath + Consts.CONST_BACKSLASH + firstControl.FilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 初始设置菜单颜色
        /// </summary>
        private void InitialSetMenuBackColor()
        {
            // Uses IsLoadDocument instead of HasDocument, so startup without a document shows no
            // message. It applies the same bookmark-to-item mapping as SetMenuBackColor and
            // likewise leaves colours alone when there are no bookmarks.
            try
            {
                if (!IsLoadDocument()) return;
                var bookmarks = exOffice1.ActiveDocument.Bookmarks;
                if (bookmarks.Count <= 0) return;

                SetMarkedBackColor(bookmarks.Exists("gxebdItem_evaluationLocation"), tsbEvaluationFactorsTable, tsmiAddEvaluationFactors, toolStripMenuItem8);
                SetMarkedBackColor(bookmarks.Exists("gxebdItem_bidPriceLocation"), tsmiPriceLocationBK, tsmiPriceStartBK);
                SetMarkedBackColor(bookmarks.Exists("gxebdItem_bidPriceLocation"), tsbPriceBK);
                SetMarkedBackColor(bookmarks.Exists("gxebdItem_submitDocStruct"), tsmiBidStructureLocationBK, tsmiBidStructureStartBK, tsbBidStructureLocationBK);
                SetMarkedBackColor(bookmarks.Exists("gxebdItem_tenderStruct"), tsmiBidStructure, tsmiBidStructureBK, tsbBidStructure);
                SetMarkedBackColor(bookmarks.Exists("gxebdItem_businessrequire"), tsbBusinessRequires);
                SetMarkedBackColor(bookmarks.Exists("gxebdItem_technologystandard"), tsbTechnologyStandard);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Every given item gets YellowGreen when the bookmark exists and the control colour
        /// otherwise.
        /// </summary>
        private static void SetMarkedBackColor(bool marked, params ToolStripItem[] items)
        {
            foreach (var item in items)
            {
                item.BackColor = marked ? Color.YellowGreen : SystemColors.Control;
            }
        }

        private bool IsLoadDocument()
        {
            return exOffice1.ActiveDocument != null;
        }

        /// <summary>
        /// Replaces the hosted form. The old controls are copied to a list and the collection
        /// cleared before disposal, so disposing never walks the live collection. The new form is
        /// embedded as a borderless, non-top-level child filling pnlMiddle.
        /// </summary>
        private void LoadExternalForm(System.Windows.Forms.Form externalForm, string formName = "")
        {
            var oldForms = pnlMiddle.Controls.Cast<System.Windows.Forms.Control>().ToList();
            pnlMiddle.Controls.Clear();
            foreach (var oldForm in oldForms)
            {
                oldForm.Dispose();
            }
            externalForm.TopLevel = false;
            externalForm.Parent = pnlMiddle;
            externalForm.FormBorderStyle = FormBorderStyle.None;
            externalForm.Dock = DockStyle.Fill;
            externalForm.Show();

            // Only the tender-document name triggers the resize; callers passing "" skip it.
            if (formName != Consts.CONST_TENDERDOCUMENT) return;

            foreach (System.Windows.Forms.Control body in externalForm.Controls)
            {
                if (body.Name != "pnlExBody") continue;
                foreach (System.Windows.Forms.Control child in body.Controls)
                {
                    if (child.Name == "olvListTree")
                    {
                        // The tree named "olvListTree" inside "pnlExBody" is set to the body width
                        // minus 8 and the full body height.
                        child.Size = new Size(body.Width - 8, body.Height);
                    }
                }
            }
        }

        /// <summary>
        /// Switches which of Word, the hosted form and the empty-document label is visible; the
        /// import bar is shown whenever the form panel is hidden. When the label shows, the info
        /// area reaches the right edge (minus 6); otherwise it stops before the data panel (minus
        /// its width and 12).
        /// </summary>
        private void SetControlVisible(bool exOfficeVisible, bool panelVisible, bool labelVisible)
        {
            exOffice1.Visible = exOfficeVisible;
            pnlMiddle.Visible = panelVisible;
            pnlImport.Visible = !panelVisible;
            lblEmptyDocumentInfo.Visible = labelVisible;

            int emptyInfoWidth = labelVisible
                ? panel2.Width - pnlNavigationBottom.Width - 6
                : panel2.Width - pnlNavigationBottom.Width - panDataItem.Width - 12;
            pnlEmptyDocumentInfo.Size = new Size(emptyInfoWidth, pnlEmptyDocumentInfo.Height);
        }

        /// <summary>
        /// Reads the navigation XML (root "chapterList") from the template folder. A missing file
        /// or any read error gives an empty ChapterList instead of null.
        /// </summary>
        public ChapterList GetChapterData(string templateFilePath)
        {
            try
            {
                string navigationFile = templateFilePath + Consts.CONST_BACKSLASH + Consts.CONST_NAVIGATION_XML;
                if (!File.Exists(navigationFile))
                {
                    return new ChapterList();
                }
                return XmlSerializerHelper.DeserializerFromFile<ChapterList>(navigationFile, "chapterList");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new ChapterList();
            }
        }

        /// <summary>
        /// 从文件导入当前章节
        /// </summary>
        private void lblImportFromFile_MouseClick(object sender, MouseEventArgs e)
        {
            // Copies a user-chosen .doc or .docx over the selected chapter's file and opens it.
            // With no selected chapter the id stays empty and nothing happens.
            if (e.Button != MouseButtons.Left) return;
            try
            {
                string id = "";
                string title = "";
                string fileName = "";
                GetNavigationInfo(ref id, ref title, ref fileName);
                if (string.IsNullOrEmpty(id)) return;

                openFileDialog1.FileName = string.Empty;
                openFileDialog1.Filter = "模板文件|*.doc;*.docx";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string sourceFile = openFileDialog1.FileName;
                    SetControlVisible(true, false, false);
                    string targetFile = RootPath + Consts.CONST_BACKSLASH + Consts.CONST_CHAPTER_FOLDER + Consts.CONST_BACKSLASH + fileName;
                    // Word is closed before File.Copy overwrites the chapter file, since that file
                    // can be the one open in the editor.
                    exOffice1.Close();
                    File.Copy(sourceFile, targetFile, true);
                    // The data panel comes back when the empty-document panel is visible, matching
                    // the switch from the empty view to an open document.
                    if (pnlEmptyDocumentInfo.Visible)
                    {
                        SetRightTagControlVisible(true);
                    }
                    exOffice1.Open(targetFile);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 从素材库导入当前章节
        /// </summary>
        private void lblImportTemplate_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            try
            {
                string id = "";
                string title = "";
                string fileName = "";
                string materialFilePath = "";
                GetNavigationInfo(ref id, ref title, ref fileName);
                if (string.IsNullOrEmpty(id)) return;

                // Only the announcement, bidder-instructions, contract and technical-standards
                // chapters may import from the material library; others get a message.
                string chapterName = ChapterLists.Find(x => x.id == id).name;
                if (chapterName == Consts.CONST_BIDANNOUNCEMENT ||
                    chapterName == Consts.CONST_BIDDERSINSTRUCTIONS ||
                    chapterName == Consts.CONST_CONTRACT ||
                    chapterName == Consts.CONST_TECHNICAlSTANDARDS)
                {
                    var choiceForm = new TemplateChoiceForm(chapterName, Consts.fileID);
                    if (choiceForm.ShowDialog() == DialogResult.OK)
                    {
                        materialFilePath = choiceForm.MeterialFilePath;
                    }
                    // The choice form is disposed either way. An empty or missing material path
                    // leaves the chapter untouched.
                    choiceForm.Dispose();
                    if (materialFilePath != "" && File.Exists(materialFilePath))
                    {
                        SetControlVisible(true, false, false);
                        string targetFile = RootPath + Consts.CONST_BACKSLASH + Consts.CONST_CHAPTER_FOLDER + Consts.CONST_BACKSLASH + fileName;
                        exOffice1.Close();
                        File.Copy(materialFilePath, targetFile, true);
                        if (pnlEmptyDocumentInfo.Visible)
                        {
                            SetRightTagControlVisible(true);
                        }
                        exOffice1.Open(targetFile);
                    }
                }
                else
                {
                    FrmMessage.Show(string.Format("章节{0}不允许导入模板素材！", title));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private System.Windows.Forms.Form GetExternalForm()
        {
            // Returns the first hosted control as a Form; it throws when the middle panel is
            // empty.
            return (System.Windows.Forms.Form)pnlMiddle.Controls[0];
        }

        /// <summary>
        /// 获取当前选中章节的信息
        /// </summary>
        private void GetNavigationInfo(ref string id, ref string title, ref string fileName)
        {
            // The selected chapter is the one whose label colour equals the highlight colour set
            // by SetNavigationBackColor or SetNavigationViews. The loop does not break, so the
            // last match wins. With no match, the outputs keep the values the caller passed in.
            try
            {
                foreach (System.Windows.Forms.Control item in pnlNavigationBottom.Controls)
                {
                    var navigation = (NavigationUserControl)item;
                    if (navigation.LabelBackColor == Consts.CONST_NAVIGATION_BACKCOLOR_RIGHT)
                    {
                        id = navigation.Id;
                        title = navigation.Title;
                        fileName = ChapterLists.Find(x => x.id == navigation.Id).fileName;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// The label sits on top of the rounded panel, so hover on either recolours both and the
        /// button stays one colour.
        /// </summary>
        private void lblNewFile_MouseEnter(object sender, EventArgs e)
        {
            SetNewChapterColor(Color.Blue);
        }

        private void lblNewFile_MouseLeave(object sender, EventArgs e)
        {
            SetNewChapterColor(Color.RoyalBlue);
        }

        private void pnlNewFile_MouseEnter(object sender, EventArgs e)
        {
            SetNewChapterColor(Color.Blue);
        }

        private void pnlNewFile_MouseLeave(object sender, EventArgs e)
        {
            SetNewChapterColor(Color.RoyalBlue);
        }

        private void SetNewChapterColor(Color color)
        {
            lblNewFile.BackColor = color;
            pnlNewFile.BackColor = color;
        }

        /// <summary>
        /// 新建章节
        /// </summary>
        private void ExecNewChapter(MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left) return;

                Chapter chapter = GetNewChapter();
                if (string.IsNullOrEmpty(chapter.id)) return;

                int index = GetChapterIndex();
                if (index < 0) return;

                ChapterLists.Insert(Math.Min(index + 1, ChapterLists.Count), chapter);
                SetNavigationViews(ChapterLists, index);
                SaveNavigationFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void lblNewFile_MouseClick(object sender, MouseEventArgs e)
        {
            ExecNewChapter(e);
        }

        private void pnlNewFile_MouseClick(object sender, MouseEventArgs e)
        {
            ExecNewChapter(e);
        }

        /// <summary>
        /// Writes the whole ChapterLists to the navigation XML under RootPath; failures are only
        /// logged.
        /// </summary>
        private void SaveNavigationFile()
        {
            try
            {
                string navigationFile = RootPath + Consts.CONST_BACKSLASH + Consts.CONST_NAVIGATION_XML;
                XmlSerializerHelper.SerializerToFile<List<Chapter>>(ChapterLists, "chapterList", navigationFile);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// The dialog's chapter is returned however it closed; callers decide by checking its id or
        /// title.
        /// </summary>
        private Chapter GetNewChapter()
        {
            var frmAddChapter = new FrmAddNavigation(RootPath, Consts.templateTypeCode, new Chapter());
            frmAddChapter.ShowDialog();
            return frmAddChapter.chapter;
        }

        /// <summary>
        /// 当前选中章节的序号，无选中时返回章节个数，出错返回-1
        /// </summary>
        private int GetChapterIndex()
        {
            try
            {
                // Panel order equals ChapterLists order because SetNavigationViews adds controls
                // in list order, so the panel index is also the list index.
                for (int i = 0; i < pnlNavigationBottom.Controls.Count; i++)
                {
                    var navigation = (NavigationUserControl)pnlNavigationBottom.Controls[i];
                    if (navigation.LabelBackColor == Consts.CONST_NAVIGATION_BACKCOLOR_RIGHT)
                    {
                        return i;
                    }
                }
                return pnlNavigationBottom.Controls.Count;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Sets the highlight colours on the control with the same Id and resets all others. The
        /// label colour doubles as the selection marker read by GetNavigationInfo and
        /// GetChapterIndex.
        /// </summary>
        private void SetNavigationBackColor(NavigationUserControl navigationUserControl)
        {
            try
            {
                foreach (System.Windows.Forms.Control item in pnlNavigationBottom.Controls)
                {
                    var navigation = (NavigationUserControl)item;
                    if (navigation.Id == navigationUserControl.Id)
                    {
                        navigation.LabelBackColor = Consts.CONST_NAVIGATION_BACKCOLOR_RIGHT;
                        navigation.PanelBackColor = Consts.CONST_NAVIGATION_BACKCOLOR_RIGHT;
                        navigation.PanelLeftColor = Consts.CONST_NAVIGATION_BACKCOLOR_LEFT;
                    }
                    else
                    {
                        navigation.LabelBackColor = SystemColors.ButtonHighlight;
                        navigation.PanelBackColor = SystemColors.ButtonHighlight;
                        navigation.PanelLeftColor = SystemColors.ButtonHighlight;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void SetNavigationViews(List<Chapter> chapterLists, int index)
        {
            // Each old control's image is taken before the control is disposed, so the bitmap
            // created in SetNavigationControl can be released afterwards.
            var oldNavigations = pnlNavigationBottom.Controls.Cast<System.Windows.Forms.Control>().ToList();
            pnlNavigationBottom.Controls.Clear();
            foreach (var oldNavigation in oldNavigations)
            {
                var oldImage = (oldNavigation as NavigationUserControl)?.Image;
                oldNavigation.Dispose();
                oldImage?.Dispose();
            }
            for (int i = 0; i < chapterLists.Count; i++)
            {
                var navigation = new NavigationUserControl();
                SetNavigationControl(chapterLists[i], navigation, RootPath, i);
                // Only the control at index is highlighted; an index equal to the count highlights
                // none.
                if (i == index)
                {
                    navigation.LabelBackColor = Consts.CONST_NAVIGATION_BACKCOLOR_RIGHT;
                    navigation.PanelBackColor = Consts.CONST_NAVIGATION_BACKCOLOR_RIGHT;
                    navigation.PanelLeftColor = Consts.CONST_NAVIGATION_BACKCOLOR_LEFT;
                }
            }
        }

        /// <summary>
        /// Opens the chapter shown after a deletion, choosing by chapter kind like
        /// NavigationMouseClick. Nothing is saved first, because the delete handler has already
        /// closed Word. Forms are loaded with an empty name, so the tender tree is not resized.
        /// </summary>
        private void LoadNavigationFileAfterDelete(Chapter chapter)
        {
            try
            {
                string chapterName = chapter.name;
                if (chapterName == Consts.CONST_BIDEVALUATION)
                {
                    SetControlVisible(false, true, false);
                    LoadExternalForm(new FrmBase(RootPath, Consts.fileID), "");
                }
                else if (chapterName == Consts.CONST_TENDERDOCUMENT)
                {
                    SetControlVisible(false, true, false);
                    LoadExternalForm(new FrmTenderStruct(RootPath, Consts.IsPrequalification, Consts.fileID), "");
                }
                else if (chapterName == Consts.CONST_TECHNICAlSTANDARDS)
                {
                    string filePath = RootPath + Consts.CONST_BACKSLASH + chapter.filePath;
                    if (File.Exists(filePath))
                    {
                        SetControlVisible(true, false, false);
                        exOffice1.Open(filePath);
                    }
                    else
                    {
                        SetControlVisible(false, false, true);
                    }
                }
                else
                {
                    string filePath = RootPath + Consts.CONST_BACKSLASH + chapter.filePath;
                    SetControlVisible(true, false, false);
                    // For ordinary chapters Word is made visible even when the file is missing; it
                    // opens only if the file exists.
                    if (File.Exists(filePath))
                    {
                        exOffice1.Open(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 章节上移
        /// </summary>
        private void lblUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Swaps the selected chapter with the one above it, saves and rebuilds with the
                // moved chapter highlighted. Example: index 3 swaps with 2 and highlights 2. The
                // first chapter (index 0) is left in place.
                int index = GetChapterIndex();
                if (index > 0)
                {
                    Chapter current = ChapterLists[index];
                    ChapterLists[index] = ChapterLists[index - 1];
                    ChapterLists[index - 1] = current;
                    SaveNavigationFile();
                    SetNavigationViews(ChapterLists, index - 1);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 章节下移
        /// </summary>
        private void lblDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Swaps with the next chapter when one exists. Example with 4 chapters: index 2
                // swaps with 3 and highlights 3; index 3 does nothing.
                int index = GetChapterIndex();
                if (index < ChapterLists.Count - 1)
                {
                    Chapter current = ChapterLists[index];
                    ChapterLists[index] = ChapterLists[index + 1];
                    ChapterLists[index + 1] = current;
                    SaveNavigationFile();
                    SetNavigationViews(ChapterLists, index + 1);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 修改章节
        /// </summary>
        private void lblModify_Click(object sender, EventArgs e)
        {
            try
            {
                string selectedId = "";
                string title = "";
                string fileName = "";
                GetNavigationInfo(ref selectedId, ref title, ref fileName);

                Chapter chapter = ChapterLists.Find(x => x.id == selectedId);
                if (chapter == null) return;

                // Only chapters whose CanEditor equals the editable constant may be changed.
                if (chapter.CanEditor == Consts.CONST_NAVIGATION_CANEDIT)
                {
                    // The same chapter object is passed to the dialog and kept as oldChapter, so
                    // its filePath is read before the list entry is replaced.
                    var frmAddChapter = new FrmAddNavigation(RootPath, Consts.templateTypeCode, ChapterLists.Find(x => x.id == selectedId));
                    Chapter oldChapter = ChapterLists.Find(x => x.id == selectedId);
                    frmAddChapter.ShowDialog();
                    // Applies changes only when the dialog was not cancelled and returned a
                    // non-empty title.
                    if (!frmAddChapter.isCancelFlag && frmAddChapter.chapter.title != "")
                    {
                        int index = GetChapterIndex();
                        var navigation = (NavigationUserControl)pnlNavigationBottom.Controls[index];
                        if (navigation.Title != frmAddChapter.chapter.title)
                        {
                            navigation.Title = frmAddChapter.chapter.title;
                        }
                        navigation.FilePath = frmAddChapter.chapter.filePath;
                        // Word is closed before the old file is deleted, so the file being removed
                        // is not held open; the chapter's new path is opened afterwards.
                        exOffice1.Close();
                        File.Delete(RootPath + Consts.CONST_BACKSLASH + oldChapter.filePath);
                        exOffice1.Open(RootPath + Consts.CONST_BACKSLASH + navigation.FilePath);
                        // The edited chapter replaces the old entry at the same index, keeping the
                        // list aligned with the navigation controls before the XML is rewritten.
                        ChapterLists.RemoveAt(index);
                        ChapterLists.Insert(index, frmAddChapter.chapter);
                        SaveNavigationFile();
                    }
                    frmAddChapter.Dispose();
                }
                else
                {
                    FrmMessage.Show("当前章节不允许修改");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 删除章节
        /// </summary>
        private void lblDelete_Click(object sender, EventArgs e)
        {
            // Any exception in this handler is logged and answered with the same message used for
            // non-editable chapters.
            try
            {
                string selectedId = "";
                string title = "";
                string fileName = "";
                GetNavigationInfo(ref selectedId, ref title, ref fileName);

                Chapter chapter = ChapterLists.Find(x => x.id == selectedId);
                if (chapter == null) return;

                if (chapter.CanEditor == Consts.CONST_NAVIGATION_CANEDIT)
                {
                    var frmConfirm = new FrmSaveTemplateFile();
                    frmConfirm.Title = "删除";
                    frmConfirm.Message = string.Format("确定要删除章节【{0}】?", title);
                    frmConfirm.ShowDialog();
                    // IsSaveFlag set by the confirmation dialog means the user confirmed the
                    // delete.
                    if (frmConfirm.IsSaveFlag)
                    {
                        int index = 0;
                        for (int i = 0; i < ChapterLists.Count; i++)
                        {
                            if (chapter.id == ChapterLists[i].id)
                            {
                                index = i;
                            }
                        }
                        ChapterLists.Remove(chapter);
                        SaveNavigationFile();
                        exOffice1.Close();
                        File.Delete(RootPath + Consts.CONST_BACKSLASH + chapter.filePath);

                        // Removing the last chapter wraps the view to the first; otherwise the
                        // chapter that moved into the freed slot is shown. Example: 5 chapters,
                        // deleting index 4 leaves Count 4 and shows 0; deleting index 2 shows the
                        // former index 3.
                        int showIndex = index == ChapterLists.Count ? 0 : index;
                        SetNavigationViews(ChapterLists, showIndex);
                        LoadNavigationFileAfterDelete(ChapterLists[showIndex]);
                    }
                    frmConfirm.Dispose();
                }
                else
                {
                    FrmMessage.Show("当前章节不允许删除");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.Show("当前章节不允许删除");
            }
        }

        private void KillWordProcess()
        {
            // Kills every process named WINWORD on the machine, not only the one hosted by
            // exOffice1.
            foreach (Process process in Process.GetProcessesByName("WINWORD"))
            {
                process.Kill();
            }
        }

        #endregion
    }
}
