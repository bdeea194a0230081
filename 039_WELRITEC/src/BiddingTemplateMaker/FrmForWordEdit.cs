/*
 * Hosts a Word document in an embedded Office control and lets the user tag parts of it with
 * bookmarks tied to data items, which are listed in a tree beside the document. The tree is filled
 * from the base data item list held by FrmForWordMainControl and grouped into parent rows with
 * child items. Clicks and menu actions on a child item add bookmarks at the current selection and
 * record the item in _currentDocumentDataItemList, which row formatting uses to highlight items
 * already placed. Most document edits go through FrmForWordMainControl.FrmMainControlManager(),
 * and the save paths call AddDataItemToVariable before saving. An import copies the chosen file
 * into a Temp folder beside Consts.templatePath, and closing with save copies that file back over
 * the template path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxDSOFramer;
using Comm.Controls;
using Comm.Controls.Office;
using Comm.Controls.OfficeCustomProperty;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.BiddingTemplateMakerNew.Controls;
using WELRITEC.MaterialsManager;
using Microsoft.Office.Interop.Word;
using ObjectListViewEx;
using Application = System.Windows.Forms.Application;
using Consts = WELRITEC.BiddingTemplateMakerNew.Consts;
using Control = System.Windows.Forms.Control;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Timer = System.Windows.Forms.Timer;
using TreeView = System.Windows.Forms.TreeView;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.BiddingTemplateMaker
{
    /// <summary>
    ///     文件编辑 主界面
    /// </summary>
    public partial class FrmForWordEdit : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// 当前文档数据项集合
        /// </summary>
        private DataItemList _currentDocumentDataItemList;

        /// <summary>
        /// 当前导入的数据项集合
        /// </summary>
        private DataItemList _importDataItemList;

        /// <summary>
        /// 现有数据项集合
        /// </summary>
        private DataItemList _sourceDataItemList;

        /// <summary>
        /// 当前选择的数据项
        /// </summary>
        private DataItem _currentDataItem;

        /// <summary>
        /// Control characters (bell, backspace, carriage return, form feed, newline, tab and
        /// vertical tab) passed to Trim on text read from the Word selection.
        /// </summary>
        private readonly char[] _trimChar = new[] { '\a', '\b', '\r', '\f', '\n', '\t', '\v' };
        /// <summary>
        /// Value of the data item last removed by DeleteCurrentDocumentDataItemList. DeleteDataItem
        /// resets it to empty before the lookup, so it stays empty when no item with that id is in
        /// the current document list.
        /// </summary>
        private string _dataItemValue = "";
        /// <summary>
        /// Names of group rows the user has expanded. The cell click handler maintains this list so
        /// that LoadAgain can expand the same groups after it rebuilds the tree.
        /// </summary>
        private ArrayList _arraylist = new ArrayList();
        /// <summary>
        /// Last Word selection reported by the selection change event.
        /// </summary>
        private Selection _selection = null;
        /// <summary>
        /// Data item type of the last row handled in the cell click handler.
        /// </summary>
        private string _strType = null;
        /// <summary>
        /// Path of the template to open on load. The parameterless constructor sets it to
        /// Consts.templatePath.
        /// </summary>
        private string TenderStructFilePath;
        /// <summary>
        /// 模板标题
        /// </summary>
        private string TenderStructName;

        /// <summary>
        /// A plain new FrmForWordEdit() binds to this constructor rather than to the one with
        /// optional parameters, because C# prefers the overload that needs no default arguments.
        /// TenderStructName stays empty, so the load handler builds the window title from
        /// Consts.templateType.
        /// </summary>
        public FrmForWordEdit()
        {
            // InitializeComponent must run before the following steps, which configure the
            // controls it creates.
            InitializeComponent();

            // A failure during setup is logged, and the form still opens with whatever had been
            // configured up to that point.
            try
            {
                _currentDocumentDataItemList = new DataItemList();

                InitDataItemTreeListView();

                InitEvent();
                TenderStructFilePath = Consts.templatePath;
                TenderStructName = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }
        }

        /// <summary>
        /// When tenderStructFilePath is empty, the load handler falls back to Consts.templatePath.
        /// When tenderStructName is non-empty, it becomes the window title on its own.
        /// </summary>
        public FrmForWordEdit(string tenderStructFilePath = "", string tenderStructName = "")
        {
            InitializeComponent();

            try
            {
                _currentDocumentDataItemList = new DataItemList();
                //初始化左侧数据项列表
                InitDataItemTreeListView();
                //初始化事件
                InitEvent();
                TenderStructFilePath = tenderStructFilePath;
                //tenderStructName：当前编辑模板的名称（判断是否作为标题）
                TenderStructName = tenderStructName;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }
        }

        /// <summary>
        ///     Word打开前，关闭应用进行。
        /// </summary>
        private void OpenFileBeforeCheck()
        {
            // Ends the first running process whose name, compared in upper case, is WINWORD, then
            // stops looking, so at most one process is ended per call. Any exception, for example
            // from reading a process name or ending the process, is caught and discarded.
            try
            {
                Process[] pp = Process.GetProcesses();
                //遍历活动进程
                foreach (Process p in pp)
                {
                    if (p.ProcessName.ToUpper().Equals("WINWORD"))
                    {
                        p.Kill();
                        break;
                    }
                }
            }
            catch (Exception e1)
            {
                string str = e1.Message;
            }
        }

        /// <summary>
        /// Opens a document, then sets up the tree and the Word events. The document chosen is, in
        /// order: TenderStructFilePath if it is non-empty; otherwise Consts.templatePath if that
        /// file exists; otherwise a fresh copy of Data\BaseTemplate.docx from the startup folder.
        /// Any exception reaches the catch at the end and is logged, which also skips every later
        /// step, such as InitDocument and filling the tree.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Sizes the header and the tree inside the right panel before anything else runs.
            InitializeControlSize();
            try
            {
                //TenderStructFilePath是要打开的模板路径
                if (!string.IsNullOrEmpty(TenderStructFilePath))
                {
                    // A given template name becomes the title on its own, preceded by a space;
                    // otherwise the title is built from Consts.templateType.
                    if (!string.IsNullOrEmpty(TenderStructName))
                    {
                        Text = string.Format(" {0}", TenderStructName);
                    }
                    else
                    {
                        Text = string.Format(" {0}模板制作工具", Consts.templateType);
                    }

                    // In every branch of this method, OpenFileBeforeCheck runs before the control
                    // opens a file.
                    OpenFileBeforeCheck();
                    if (File.Exists(TenderStructFilePath))
                    {
                        //打开文件
                        exOffice1.Open(TenderStructFilePath);
                    }
                    else
                    {
                        // A missing requested file returns here, before InitDocument runs and
                        // before the tree receives any objects, so the tree stays empty.
                        FrmMessage.Show("文件 " + TenderStructFilePath + " 不存在", "提示");
                        return;
                    }
                }
                else
                {
                    if (File.Exists(Consts.templatePath))
                    {
                        Text = string.Format(" {0}模板制作工具", Consts.templateType);
                        OpenFileBeforeCheck();
                        // Errors from opening the template are swallowed here, so loading goes on
                        // to InitDocument even when the open failed.
                        try
                        {
                            //打开文件
                            exOffice1.Open(Consts.templatePath.Trim());
                        }
                        catch (Exception e1)
                        {
                            string r = e1.Message;
                        }
                    }
                    else
                    {
                        // The user is told the file was not found, and a copy of the base template
                        // is opened instead.
                        FrmMessage.Show("未找到对应的文件，请确认对应的文件是否存在");
                        OpenFileBeforeCheck();


                        // Data\BaseTemplate.docx under the startup folder is copied, with
                        // overwrite, to Data\Temp\BaseTemplate.docx, and the copy is opened rather
                        // than the file under Data. If the source file does not exist, File.Copy
                        // throws and the outer catch ends the load.
                        string tempPath = Application.StartupPath + "\\Data\\BaseTemplate.docx";
                        // Path.GetDirectoryName of the base path gives the Data folder, so the
                        // copy goes to a Temp folder inside it.
                        string directoryName = Path.GetDirectoryName(tempPath) + Path.DirectorySeparatorChar + "Temp";
                        if (!Directory.Exists(directoryName))
                        {
                            Directory.CreateDirectory(directoryName);
                        }

                        string destPath = directoryName + Path.DirectorySeparatorChar + "BaseTemplate.docx";
                        File.Copy(tempPath, destPath, true);
                        if (File.Exists(destPath))
                        {
                            exOffice1.Open(destPath);
                        }
                    }
                }
                


                // InitDocument runs after the open so that it works on the document just loaded.
                InitDocument();

                // Every row drawn passes through LoadImage, which highlights items already used in
                // the current document.
                dataItemTreeListView.RowFormatter = new RowFormatterDelegate(x =>
                {
                    LoadImage(x);
                });

                // A row can expand only when it is a DataItem with at least one child. Null rows,
                // rows that are not DataItems and childless rows cannot expand.
                dataItemTreeListView.CanExpandGetter = x =>
                {
                    DataItem di = x as DataItem;
                    if (di == null)
                        return false;
                    if (di.DataItemList != null && di.DataItemList.Count > 0)
                        return true;
                    else return false;
                };
                // Returns the child list for group rows and null for leaves, matching
                // CanExpandGetter.
                dataItemTreeListView.ChildrenGetter = delegate(object x)
                {
                    DataItem di = x as DataItem;
                    if (di == null)
                        return null;
                    List<DataItem> dataItemList = di.DataItemList;

                    if (dataItemList != null && dataItemList.Count > 0)
                        return dataItemList;
                    else return null;
                };

                // The base items are fetched from the shared manager and turned into group rows.
                // The flat list is kept in _sourceDataItemList because add, edit, delete and
                // import all work on it and then rebuild the grouped view from it.
                _sourceDataItemList = FrmForWordMainControl.FrmMainControlManager().GetBaseDataItems();
                List<DataItem> dataItemList2 =
                    FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);


                dataItemTreeListView.SetObjects(dataItemList2);

                // Each time Word finishes opening a document, bookmark display is switched on so
                // that placed bookmarks are visible while editing.
                exOffice1.OnWordOpenCompleted += (s, ev) =>
                {
                    //显示文档书签
                    exOffice1.ActiveWindow.View.ShowBookmarks = true;
                };
                // Selection changes drive the floating edit control handled in
                // exOffice1_OnSelectionChange.
                exOffice1.OnSelectionChange += exOffice1_OnSelectionChange;
                // Colors the bookmark menu items for the document that was just opened.
                SetMenuBackColor();
            }
            catch (Exception e1)
            {
                LogHelper.WriteLog("异常", e1);
            }
        }
        /// <summary>
        /// 初始化控件大小
        /// </summary>
        private void InitializeControlSize()
        {
            // Fits the header and the tree into panDataItem with a 2 pixel left margin and a 1
            // pixel gap under the header. With the designer sizes (panel 230 by 670, header 34
            // high), the header becomes 228 by 34 at (2,0) and the tree 228 by 635 at (2,35).
            panAddDataItemMethod.Size = new Size(panDataItem.Size.Width - 2, panAddDataItemMethod.Height);
            panAddDataItemMethod.Location = new Point(2, 0);

            dataItemTreeListView.Size = new Size(panDataItem.Size.Width - 2,
                panDataItem.Height - panAddDataItemMethod.Height - 1);
            dataItemTreeListView.Location = new Point(2,
                panAddDataItemMethod.Location.Y + panAddDataItemMethod.Height + 1);
        }

        /// <summary>
        ///     初始化左侧数据项列表
        /// </summary>
        private void InitDataItemTreeListView()
        {
            try
            {
                // Highlight colors follow the skin's primary color with white text, so a selected
                // row looks the same whether or not the tree has focus.
                dataItemTreeListView.HighlightBackgroundColor = StaticSkinPrimaryColor;
                dataItemTreeListView.UnfocusedHighlightBackgroundColor = StaticSkinPrimaryColor;
                dataItemTreeListView.UnfocusedHighlightForegroundColor = Color.White;
                dataItemTreeListView.HierarchicalCheckboxes = true;
                dataItemTreeListView.HideSelection = false;

                // Hierarchical checkboxes are turned on above, but checkboxes themselves stay off,
                // so no check boxes are drawn.
                dataItemTreeListView.CheckBoxes = false;
                // Chooses the image key for the second column. A row with children gets 0, which
                // matches neither key registered below. The selected leaf gets 2 (plusWhite) and
                // every other leaf gets 1 (plusGray), so the plus stays visible against the
                // highlighted row.
                olvOperator.AspectGetter = x =>
                {
                    if (x != null)
                    {
                        DataItem _DataItem = (DataItem)x;
                        if (_DataItem.DataItemList.Count > 0)
                            return 0;
                    }
                    return dataItemTreeListView.SelectedObject == x ? 2 : 1;
                };
                // Keys 1 and 2 map to images named in imgListOption, which the designer assigns as
                // this renderer's image list.
                frBiddingFileTreeOperator.Add(1, "plusGray", "");
                frBiddingFileTreeOperator.Add(2, "plusWhite", "");
                olvOperator.Renderer = frBiddingFileTreeOperator;

                dataItemTreeListView.TreeColumnRenderer.IsShowLines = false;
                // Selects the first row. At this point the tree has no objects yet, because they
                // are set in the load handler.
                dataItemTreeListView.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }
        }

        /// <summary>
        ///     加载事件
        /// </summary>
        private void InitEvent()
        {
            try
            {
                // The delete button of the floating ctrlEditDataItem1 removes the bookmark at the
                // cursor through tsDelete_Click; its edit button goes to tsEdit_Click.
                ctrlEditDataItem1.tsDelete.Click += tsDelete_Click;
                ctrlEditDataItem1.tsEdit.Click += tsEdit_Click;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }
        }

        /// <summary>
        /// Paints each bookmark menu item YellowGreen when its bookmark already exists in the
        /// active document, and the default control color when it does not. Each bookmark drives a
        /// pair of items, one in the edit menu and one in the bookmark menu. HasDocument shows its
        /// message when no document is open, so calling this without a document shows that message.
        /// When the document has no bookmarks at all, the colors are left as they are.
        /// </summary>
        private void SetMenuBackColor()
        {
            if (HasDocument())
            {
                Document activeDocument = exOffice1.ActiveDocument;

                if (activeDocument.Bookmarks.Count > 0)
                {
                    if (activeDocument.Bookmarks.Exists("gxebdItem_evaluationLocation"))
                    {
                        tsmiAddEvaluationFactors.BackColor = Color.YellowGreen;
                        toolStripMenuItem8.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsmiAddEvaluationFactors.BackColor = SystemColors.Control;
                        toolStripMenuItem8.BackColor = SystemColors.Control;
                    }
                    if (activeDocument.Bookmarks.Exists("gxebdItem_bidPriceLocation"))
                    {
                        tsmiPriceLocationBK.BackColor = Color.YellowGreen;
                        tsmiPriceStartBK.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsmiPriceLocationBK.BackColor = SystemColors.Control;
                        tsmiPriceStartBK.BackColor = SystemColors.Control;
                    }
                    if (exOffice1.ActiveDocument.Bookmarks.Exists("gxebdItem_submitDocStruct"))
                    {
                        tsmiBidStructureLocationBK.BackColor = Color.YellowGreen;
                        tsmiBidStructureStartBK.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsmiBidStructureLocationBK.BackColor = SystemColors.Control;
                        tsmiBidStructureStartBK.BackColor = SystemColors.Control;
                    }
                    if (exOffice1.ActiveDocument.Bookmarks.Exists("gxebdItem_tenderStruct"))
                    {
                        tsmiBidStructure.BackColor = Color.YellowGreen;
                        tsmiBidStructureBK.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsmiBidStructure.BackColor = SystemColors.Control;
                        tsmiBidStructureBK.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        ///     重新加载数据项界面
        /// </summary>
        public void LoadAgain()
        {
            // Rebuilds the tree after a data item was added or edited. The base items are fetched
            // again, regrouped and passed to UpdatingObjectsInfo, and then the groups named in
            // _arraylist are expanded again so the user's open groups stay open. A failure in the
            // update is logged on its own, so the re-expansion still runs.
            try
            {
                FlagRendererEx flagRenderer = new FlagRendererEx();

                dataItemTreeListView.RowFormatter = new RowFormatterDelegate(x =>
                {
                    LoadImage(x);
                });
                dataItemTreeListView.CanExpandGetter = x =>
                {
                    DataItem di = x as DataItem;
                    if (di == null)
                        return false;
                    if (di.DataItemList != null && di.DataItemList.Count > 0)
                    {
                        bool istrue = dataItemTreeListView.IsExpanded(di);
                        return true;
                    }
                    else return false;
                };
                dataItemTreeListView.ChildrenGetter = delegate (object x)
                {
                    DataItem di = x as DataItem;
                    if (di == null)
                        return null;
                    List<DataItem> dataItemList = di.DataItemList;

                    if (di.DataItemList != null && di.DataItemList.Count > 0)
                        return di.DataItemList;
                    else return null;
                };

                flagRenderer.Add(1, "addImage", null);

                _sourceDataItemList = FrmForWordMainControl.FrmMainControlManager().GetBaseDataItems();
                List<DataItem> dataItemList2 =
                    FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);
                try
                {
                    dataItemTreeListView.UpdatingObjectsInfo(dataItemList2, false);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("更新数据项节点信息出错", ex);
                }
                // Matching is by name against the top-level rows only: each remembered name
                // expands every group whose DataItemName equals it.
                if (_arraylist != null)
                    for (int i = 0; i < _arraylist.Count; i++)
                    {
                        for (int m = 0; m < dataItemList2.Count; m++)
                        {
                            if (dataItemList2[m].DataItemName == _arraylist[i].ToString())
                                dataItemTreeListView.Expand(dataItemList2[m]);
                        }
                    }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }
        }

        /// <summary>
        /// Row formatter that marks a row SkyBlue when its DataItemId appears in
        /// _currentDocumentDataItemList. The comparison is by id, not by reference, so a row object
        /// from a rebuilt tree still matches. When the current document list is empty, the loop
        /// does not run and the row is left unchanged.
        /// </summary>
        private void LoadImage(OLVListItem x)
        {
            DataItem dataItem = x.RowObject as DataItem;
            if (dataItem != null)
            {
                foreach (DataItem dftDataItem in _currentDocumentDataItemList.ItemList)
                {
                    x.ImageIndex = 0;
                    if (dftDataItem.DataItemId == dataItem.DataItemId)
                    {
                        x.ImageIndex = 0;
                        x.BackColor = Color.SkyBlue;
                    }
                }
            }
        }

        /// <summary>
        ///     保存当前文档
        /// </summary>
        private void SaveDocument()
        {
            // Returns early, after HasDocument's message, when no document is open.
            if (!HasDocument()) return;

            // Data item variables are written before the save so that the save includes them.
            AddDataItemToVariable();
            exOffice1.Save();

            //保存自定义属性ProviderName
            string path = exOffice1.DocPath;
            if (!string.IsNullOrEmpty(path))
            {
                // The document is closed before OfficeHelper writes the ProviderName custom
                // property into the file at path. It is then reopened in a new Word application,
                // so editing continues on the file that holds the property. An empty DocPath skips
                // all of this and leaves the document open.
                exOffice1.Close();

                string AppName = SettingConfig.SystemConfigManager().GetAppSettingsAppName();
                // Nothing is written when the configured application name is empty, and a failed
                // write is only logged.
                if (!string.IsNullOrEmpty(AppName))
                {
                    if (!OfficeHelper.AddCustomProperty(path, "ProviderName", AppName))
                    {
                        LogHelper.WriteLog(">>>保存属性" + "ProviderName" + "失败");
                    }
                }
                exOffice1.NewWordApplication();
                exOffice1.Open(path.Trim());
            }
        }

        /// <summary>
        ///     添加到数据项列表
        /// </summary>
        /// <param name="dataItemList">数据项列表</param>
        private void AddToSourceDataItemList(DataItemList dataItemList)
        {
            // Adds each item whose DataItemId is not yet in _sourceDataItemList, with its value
            // cleared, and saves the whole list back through SetBaseDataItems after each addition.
            // Added items join the list being searched, so items with the same id in the input are
            // added only once. Example: source ids {A} and input ids {A, B, B} add a single B.
            try
            {
                bool isHas = false;
                foreach (DataItem item in dataItemList.ItemList)
                {
                    foreach (DataItem sItem in _sourceDataItemList.ItemList)
                    {
                        if (item.DataItemId == sItem.DataItemId)
                        {
                            isHas = true;
                            break;
                        }
                    }

                    if (!isHas)
                    {
                        item.DataItemValue = "";
                        _sourceDataItemList.ItemList.Add(item);
                        FrmForWordMainControl.FrmMainControlManager().SetBaseDataItems(_sourceDataItemList);
                    }
                    // isHas is reset before the next input item is checked.
                    isHas = false;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }
        }

        /// <summary>
        ///     删除数据项
        /// </summary>
        private void DeleteDataItem()
        {
            // Both the no-document case and the no-selection case stop with a message before
            // anything changes.
            if (!HasDocument()) return;
            if (_currentDataItem == null)
            {
                MessageBox.Show("没有选中数据项！");
                return;
            }
            // The order matters here. DeleteCurrentDocumentDataItemList sets _dataItemValue to the
            // removed item's value, and that value is then passed to the manager, which deletes
            // the item's bookmarks from the document. If the item is not in the list, the value
            // passed is empty.
            _dataItemValue = "";
            DeleteCurrentDocumentDataItemList(_currentDataItem.DataItemId);
            FrmForWordMainControl.FrmMainControlManager()
                .DelDataItemBookmark(exOffice1.ActiveDocument, _currentDataItem.DataItemId, _dataItemValue);
            MessageBox.Show("删除数据项成功！");
        }

        /// <summary>
        ///     删除当前文档数据项
        /// </summary>
        /// <param name="dataItemId">数据项编号</param>
        private void DeleteCurrentDocumentDataItemList(string dataItemId)
        {
            try
            {
                foreach (DataItem item in _currentDocumentDataItemList.ItemList)
                {
                    if (item.DataItemId == dataItemId)
                    {
                        _dataItemValue = item.DataItemValue;
                        _currentDocumentDataItemList.ItemList.Remove(item);
                        // Only the first item with that id is removed. Leaving the loop right
                        // after Remove is needed, because continuing a foreach over a list that
                        // Remove has changed throws.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }
        }

        /// <summary>
        ///     显示右键菜单
        /// </summary>
        /// <param name="isFirstLevel"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        public void ShowContextDataItemByNodeLevel(bool isFirstLevel, int pointX, int pointY)
        {
            // Group rows enable only adding a data item. Leaf rows disable adding and enable every
            // other action. The menu is then shown at the given screen point.
            if (isFirstLevel)
            {
                tsAddDataItemMenu.Enabled = true;
                tsmiAddVariable.Enabled = false;
                tsAllReplaceDataItem.Enabled = false;
                tsEditDataItem.Enabled = false;
                tsDeleteDataItem.Enabled = false;
                tsDelDataItem.Enabled = false;
                tsDeleteWordObject.Enabled = false;
            }
            else
            {
                tsAddDataItemMenu.Enabled = false;
                tsDelDataItem.Enabled = true;
                tsmiAddVariable.Enabled = true;
                tsAllReplaceDataItem.Enabled = true;
                tsEditDataItem.Enabled = true;
                tsDeleteDataItem.Enabled = true;
                tsDeleteWordObject.Enabled = true;
            }

            contextDataItem.Show(pointX, pointY);
        }

        /// <summary>
        ///     检查是否含有文档
        /// </summary>
        /// <returns></returns>
        private bool HasDocument()
        {
            // Every guard that calls this shows the message box when the control has no active
            // document, so callers can return without showing a message of their own.
            if (exOffice1.ActiveDocument == null)
            {
                MessageBox.Show("文档不能为空!");
                return false;
            }
            return true;
        }

        /// <summary>
        ///     判断当前数据项集合
        /// </summary>
        /// <returns></returns>
        private bool HasConditionFound()
        {
            // Checks, in order, the document and then the current item's type, data type, edit
            // type and id, stopping with a message at the first one missing. It reads
            // _currentDataItem, which the selection and click handlers set.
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

        /// <summary>
        ///     选择数据项节点
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SelectDataItemTreeListViewNode(int rowIndex)
        {
            // Sets _currentDataItem to the row object at rowIndex when that object is a DataItem.
            // A missing row, or a row holding another kind of object, leaves the previous current
            // item in place.
            if (dataItemTreeListView.GetItem(rowIndex) == null)
                return;
            object s = dataItemTreeListView.GetItem(rowIndex).RowObject;

            if (s != null)
            {
                if (s is DataItem)
                    _currentDataItem = s as DataItem;
            }
        }

        #region 工具栏按钮

        /// <summary>
        ///     打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsOpenMenuItem_Click(object sender, EventArgs e)
        {
            // After a file is chosen, any open document is closed and the new one opened. The
            // current document list is cleared before InitDocument, so items from the previous
            // document are not carried over. When nothing was open, the HasDocument check before
            // closing shows its message, and opening still continues.
            OpenFileDialog fileDialog = new OpenFileDialog();
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                if (HasDocument())
                    exOffice1.Close();

                //打开文档
                exOffice1.Open(fileDialog.FileName);
                if (HasDocument())
                {
                    _currentDocumentDataItemList.ItemList.Clear();
                    //初始化当前文档的数据项
                    InitDocument();
                    SetMenuBackColor();
                }
            }
        }

        /// <summary>
        ///    另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            SaveFileDialog fileDialog = new SaveFileDialog();
            // A filter index of 2 preselects the docx entry.
            fileDialog.Filter = "Word 97-2003 文档 (*.doc)|*.doc|Word 文档 (*.docx)|*.docx";
            fileDialog.FilterIndex = 2;
            fileDialog.RestoreDirectory = true;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Document doc = exOffice1.ActiveDocument;
                object fileName = fileDialog.FileName;
                object missing = Type.Missing;
                object saveFileFormat = null;
                // A ".doc" name in any letter case selects the Word 97 format. Any other name is
                // saved in the default format.
                if (fileName.ToString().EndsWith(".doc", StringComparison.OrdinalIgnoreCase))
                {
                    saveFileFormat = WdSaveFormat.wdFormatDocument97;
                }
                else
                {
                    saveFileFormat = WdSaveFormat.wdFormatDocumentDefault;
                }
                // SaveAs writes the new file in the chosen format. SaveDocument then writes the
                // variables, saves again and reopens the document at exOffice1.DocPath.
                doc.SaveAs(ref fileName, ref saveFileFormat, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                SaveDocument();
            }
        }

        /// <summary>
        ///     导入数据项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsImportMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            OpenFileDialog fileDialog = new OpenFileDialog();
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                LogHelper.WriteLog(">>>当前进度：导入数据项开始！");
                if (File.Exists(fileDialog.FileName))
                {
                    // Reads a DataItemList from the chosen XML file, passing the name
                    // dataItemList. A null result or an empty list stops with a message.
                    _importDataItemList =
                        XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileDialog.FileName,
                            "dataItemList");
                    if (_importDataItemList == null || _importDataItemList.ItemList.Count == 0)
                    {
                        MessageBox.Show("导入的数据项个数为零！");
                        return;
                    }
                    // New items go into the base list, deduplicated by id, and into the current
                    // document list. The tree is then rebuilt from the base list so the imported
                    // items appear.
                    AddToSourceDataItemList(_importDataItemList);
                    AddCurrentDataItemList(_importDataItemList);
                    List<DataItem> dataItemList =
                        FrmForWordMainControl.FrmMainControlManager()
                            .CreateGroupDataItemList(_sourceDataItemList);
                    dataItemTreeListView.SetObjects(dataItemList);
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
        ///     保存数据项变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSaveValues_Click(object sender, EventArgs e)
        {
            // Writes the data item variables without saving the document.
            if (!HasDocument()) return;
            AddDataItemToVariable();
        }

        /// <summary>
        ///     保存文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSaveDocMenuItem_Click(object sender, EventArgs e)
        {
            SetMenuBackColor();
            SaveDocument();
        }

        /// <summary>
        ///     开标一览表定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPriceStartLocationBK_Click(object sender, EventArgs e)
        {
            // Used by both price location items. It adds the gxebdItem_bidPriceLocation bookmark
            // and then recolors the menus so that both items turn YellowGreen. Any message text
            // from AddBookMark is shown, and exceptions are shown as messages rather than logged.
            try
            {
                if (!HasDocument()) return;
                string txt = "";
                bool isTrue = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_bidPriceLocation", "",
                    false, false, false, out txt);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(txt))
                    FrmMessage.Show(txt, "信息提示");
            }
            catch (Exception e1)
            {
                FrmMessage.Show(e1.Message);
            }
        }

        /// <summary>
        ///     投标文件结构定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiLocationMenuItem_Click(object sender, EventArgs e)
        {
            // Shared by both bid structure location items. The gxebdItem_submitDocStruct bookmark
            // it adds is the one SetMenuBackColor checks for them.
            if (!HasDocument()) return;
            string txt = "";
            bool isTrue = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_submitDocStruct", "", false,
                false,
                false, out txt);
            SetMenuBackColor();
            if (!string.IsNullOrEmpty(txt))
                FrmMessage.Show(txt, "信息提示");
        }

        /// <summary>
        ///     生成一个投标文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsGenerateBidMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            // Menu colors are refreshed before the structure table is inserted, so they reflect
            // the bookmarks present before this insertion.
            SetMenuBackColor();
            FrmForWordMainControl.FrmMainControlManager().InsertTenderStruct(exOffice1.ActiveDocument);
        }

        /// <summary>
        ///     生成投标文件结构书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsTenderStructBK1_Click(object sender, EventArgs e)
        {
            // Adds gxebdItem_tenderStruct, the bookmark that SetMenuBackColor uses for the two
            // structure table items.
            if (!HasDocument()) return;
            string txt = "";
            FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_tenderStruct", "", false, false,
                false,
                out txt);
            if (!string.IsNullOrEmpty(txt))
                FrmMessage.Show(txt, "信息提示");
        }

        /// <summary>
        ///     下一个标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiNextTitle_Click(object sender, EventArgs e)
        {
            FrmForWordMainControl.FrmMainControlManager().GotoNextHeading(exOffice1.ActiveDocument);
        }

        /// <summary>
        ///     清除空的标题行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiClearHeaderRow_Click(object sender, EventArgs e)
        {
            FrmForWordMainControl.FrmMainControlManager().ClearNullHeading(exOffice1.ActiveDocument);
        }

        /// <summary>
        ///     包编号书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPackCode_Click(object sender, EventArgs e)
        {
            // Each pack bookmark uses a fixed name and the text passed after it. Any message text
            // from the manager is shown.
            if (!HasDocument()) return;
            string txt = "";
            FrmForWordMainControl.FrmMainControlManager()
                .AddBookMark(exOffice1.ActiveDocument, "gxebd_pack_1_code", "包件编号", false, true,
                    false, out txt);
            if (!string.IsNullOrEmpty(txt))
                FrmMessage.Show(txt, "信息提示");
        }

        /// <summary>
        ///     包名称书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPackName_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            string txt = "";
            FrmForWordMainControl.FrmMainControlManager()
                .AddBookMark(exOffice1.ActiveDocument, "gxebd_pack_1_name", "包件名称", false, true,
                    false, out txt);
            if (!string.IsNullOrEmpty(txt))
                FrmMessage.Show(txt, "信息提示");
        }

        /// <summary>
        ///     包信息一览表书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPackTableBK_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            string txt = "";
            FrmForWordMainControl.FrmMainControlManager()
                .AddBookMark(exOffice1.ActiveDocument, "PackInfoTable_Bookmark", "包（标段）信息一览表", false, true,
                    false, out txt);
            if (!string.IsNullOrEmpty(txt))
                FrmMessage.Show(txt, "信息提示");
        }

        /// <summary>
        ///     评审分数表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiScoreBK_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            string txt = "";
            FrmForWordMainControl.FrmMainControlManager()
                .AddBookMark(exOffice1.ActiveDocument, "gxebd_score_horizontal_1", "", false, false,
                    false, out txt);
            if (!string.IsNullOrEmpty(txt))
                FrmMessage.Show(txt, "信息提示");
        }

        /// <summary>
        /// 添加报价输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBidPriceEditBK_Click(object sender, EventArgs e)
        {
            if (HasDocument())
            {
                string txt = "";
                // This item and the fill-in bookmark item both add a bookmark under the same name,
                // gxebdItem_unprotect.
                bool isTrue = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_unprotect", "",
                    false, true, false, out txt);
                if (!string.IsNullOrEmpty(txt))
                    FrmMessage.Show(txt, "信息提示");
            }
        }

        /// <summary>
        /// 为格式填空增加书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEditBookMark_Click(object sender, EventArgs e)
        {
            if (HasDocument())
            {
                string txt = "";
                bool isTrue = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_unprotect", "",
                    false, true, false, out txt);
                if (!string.IsNullOrEmpty(txt))
                    FrmMessage.Show(txt, "信息提示");
            }
        }



        #endregion

        #region 数据项操作

        /// <summary>
        ///     添加数据项 调用类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsAddDataItemMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the data item dialog in add mode on _sourceDataItemList with no item, and
                // rebuilds the tree through LoadAgain when the dialog returns OK. The selected row
                // only has to be a DataItem; it becomes the current item.
                int index = dataItemTreeListView.SelectedIndex;
                if (dataItemTreeListView.GetItem(index) == null)
                    return;
                object s = dataItemTreeListView.GetItem(index).RowObject;
                if (s != null)
                {
                    if (s is DataItem)
                    {
                        _currentDataItem = s as DataItem;
                        FrmDataItemOperator fDataItemOperator = new FrmDataItemOperator(true, "增加数据项",
                            _sourceDataItemList, null);
                        if (fDataItemOperator.ShowDialog() == DialogResult.OK)
                        {
                            LoadAgain();
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                LogHelper.WriteLog("异常", e1);
            }
        }

        /// <summary>
        ///     编辑数据项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsEditDataItem_Click(object sender, EventArgs e)
        {
            try
            {
                int index = dataItemTreeListView.SelectedIndex;
                if (dataItemTreeListView.GetItem(index) == null)
                    return;
                object s = dataItemTreeListView.GetItem(index).RowObject;
                if (s != null)
                {
                    if (s is DataItem)
                    {
                        _currentDataItem = s as DataItem;
                        // Edit mode passes the selected item to the dialog, and the tree is
                        // rebuilt through LoadAgain when the dialog returns OK.
                        FrmDataItemOperator fDataItemOperator = new FrmDataItemOperator(false, "编辑数据项",
                            _sourceDataItemList, _currentDataItem);
                        if (fDataItemOperator.ShowDialog() == DialogResult.OK)
                        {
                            LoadAgain();
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                LogHelper.WriteLog("异常", e1);
            }
        }

        /// <summary>
        ///     删除数据项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDelDataItem_Click(object sender, EventArgs e)
        {
            try
            {
                int index = dataItemTreeListView.SelectedIndex;
                if (dataItemTreeListView.GetItem(index) == null)
                    return;
                object s = dataItemTreeListView.GetItem(index).RowObject;

                if (s != null)
                {
                    if (s is DataItem)
                    {
                        _currentDataItem = s as DataItem;
                        // Only items whose DataItemSystem is null or exactly the string false can
                        // be deleted. Any other value counts as a system item and is refused with
                        // a message.
                        if (_currentDataItem.DataItemSystem == null || _currentDataItem.DataItemSystem.Equals("false"))
                        {
                            foreach (DataItem dataItem in _sourceDataItemList.ItemList)
                            {
                                if (_currentDataItem.DataItemId == dataItem.DataItemId)
                                {
                                    dataItemTreeListView.RemoveObject(s);
                                    _sourceDataItemList.ItemList.Remove(dataItem);
                                    List<DataItem> dataItemList = FrmForWordMainControl.FrmMainControlManager()
                                        .CreateGroupDataItemList(_sourceDataItemList);
                                    dataItemTreeListView.SetObjects(dataItemList);
                                    // The tree is rebuilt from the shortened list, and the
                                    // selection is set to index - 1, which is -1 when the first
                                    // row was deleted.
                                    dataItemTreeListView.SelectedIndex = index - 1;

                                    FrmForWordMainControl.FrmMainControlManager().SetBaseDataItems(_sourceDataItemList);
                                    // Leaving the loop right after Remove stops enumeration of the
                                    // changed list, which would otherwise throw.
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
            catch (Exception e1)
            {
                LogHelper.WriteLog("异常", e1);
            }
        }

        /// <summary>
        /// 删除当前位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDelete_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            // Finds the bookmark at the cursor position. Bookmarks whose names lack gxebd_ are
            // deleted as plain bookmarks; the others are deleted together with the data item that
            // the manager maps the name to.
            string wordBookmark =
                FrmForWordMainControl.FrmMainControlManager().GetBookMarkFromPosition(exOffice1.ActiveDocument);
            if (string.IsNullOrEmpty(wordBookmark))
            {
                MessageBox.Show("未在此位置找到书签");
                return;
            }
            bool ret = false;
            if (!wordBookmark.Contains("gxebd_"))
            {
                ret = FrmForWordMainControl.FrmMainControlManager().DelBookMark(exOffice1.ActiveDocument, wordBookmark);
            }
            else
            {
                ret = FrmForWordMainControl.FrmMainControlManager().DelBookMark(exOffice1.ActiveDocument, wordBookmark,
                    FrmForWordMainControl.FrmMainControlManager().BookMarkToDataItem(wordBookmark,
                        _currentDocumentDataItemList));
                if (ret)
                {
                    // When no bookmark for the same item is left, the item id is cut from the name
                    // between the first and the last underscore and removed from the current
                    // document list. Example: gxebd_item01_2 gives start 6 and length 12 - 6 = 6,
                    // so the id is item01.
                    int itemCount = FrmForWordMainControl.FrmMainControlManager().GetSimilarBookMark(exOffice1.ActiveDocument,
                        wordBookmark);
                    if (itemCount <= 0)
                    {
                        int start = wordBookmark.IndexOf("_") + 1;
                        int end = wordBookmark.LastIndexOf("_") - start;
                        string dataItemId = wordBookmark.Substring(start, end);
                        DeleteCurrentDocumentDataItemList(dataItemId);
                    }
                }
            }

            if (ret)
                MessageBox.Show("删除书签成功！");
            else MessageBox.Show("删除书签失败！");

            // The floating edit control is hidden whether or not the deletion worked.
            ctrlEditDataItem1.Visible = false;
        }

        /// <summary>
        ///     添加变量到文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAddVariable_Click(object sender, EventArgs e)
        {
            // Requires an open document and a complete current item.
            if (!HasConditionFound()) return;
            Document document = exOffice1.ActiveDocument;
            string selectText = ExOffice.FilterSpecialCharacters(document.Application.Selection.Range.Text);
            if (string.IsNullOrEmpty(selectText))
                selectText = "";
            selectText.Trim(_trimChar);
            string txt = "";
            // Bookmarks the current selection with the item's id and name. Any message from the
            // manager is shown, and a false result stops before the document list changes.
            bool ret = FrmForWordMainControl.FrmMainControlManager().AddBookMark(document, _currentDataItem.DataItemId,
                _currentDataItem.DataItemName, true, true, true, out txt);
            if (!string.IsNullOrEmpty(txt))
                FrmMessage.Show(txt);
            if (!ret)
                return;

            // The item joins the current document list only if no entry with its id is there yet,
            // so repeated insertions keep a single entry.
            bool isHas = false;
            for (int i = 0; i < _currentDocumentDataItemList.ItemList.Count; i++)
            {
                if (_currentDataItem.DataItemId == _currentDocumentDataItemList.ItemList[i].DataItemId)
                    isHas = true;
            }
            if (!isHas)
                _currentDocumentDataItemList.ItemList.Add(_currentDataItem);
            // Variables are rewritten, and RowFormatter is assigned again so rows are formatted
            // against the updated list and the item's row turns SkyBlue.
            AddDataItemToVariable();
            dataItemTreeListView.RowFormatter = new RowFormatterDelegate(x =>
            {
                LoadImage(x);
            });
        }

        /// <summary>
        ///     将书签的内容全部替换掉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsAllReplaceDataItem_Click(object sender, EventArgs e)
        {
            int v;
            if (!HasConditionFound()) return;

            // The current vertical scroll percentage is captured and passed on to
            // ReplaceAllAndAddBKMark.
            v = exOffice1.ActiveDocument.ActiveWindow.ActivePane.VerticalPercentScrolled;

            // Only an exception from reading or trimming the selection text has an effect here: it
            // is logged, the user is told the text cannot be empty, and the method returns.
            try
            {
                if (string.IsNullOrEmpty(
                    ExOffice.FilterSpecialCharacters(exOffice1.Application.Selection.Range.Text.Trim())))
                    ;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                FrmMessage.Show("替换内容不能为空", "提示");
                return;
            }

            // desText is read again from the selection without filtering, and this raw text is
            // what the name check and the later search use.
            string desText = exOffice1.Application.Selection.Range.Text;

            // A selection that contains the item's own name is refused, because replacing all
            // occurrences would then find text it has just inserted.
            if (desText.Contains(_currentDataItem.DataItemName))
            {
                FrmMessage.Show("不能用全部替换添加书签", "提示");
                LogHelper.WriteLog(">>>当前进度：因为查找的内容含有数据项名称，添加书签会造成死循环！");
                return;
            }
            //将word中的名字替换一下:替换名称中不能有_
            string tempValue = "";
            tempValue = desText;
            // Underscores become spaces and the result is trimmed only to test for empty text. The
            // search uses tempValue, the selection as read.
            desText = desText.Replace('_', ' ').Trim();

            if (string.IsNullOrEmpty(desText))
            {
                FrmMessage.Show("不能替换空文本", "提示");
                return;
            }

            //书签字节是有限的，增加长度判断
            byte[] btBkFind = System.Text.Encoding.UTF8.GetBytes(tempValue);
            // Search text longer than 255 UTF-8 bytes is cut to at most 255 bytes. The loop steps
            // back while the byte at the cut is a continuation byte (10xxxxxx), so the cut lands
            // on a character start and no character is split. Example: one ASCII letter followed
            // by 86 three-byte characters is 259 bytes. Byte 255 is a third byte, 254 a second
            // byte and 253 a first byte, so 253 bytes are kept: the letter and 84 characters.
            int byLength = btBkFind.Length;
            string tempBK = "";
            if (byLength > 255)
            {
                byte[] arrByte = System.Text.Encoding.UTF8.GetBytes(tempValue);
                int cut = 255;
                while (cut > 0 && (arrByte[cut] & 0xC0) == 0x80)
                    cut--;
                tempBK = System.Text.Encoding.UTF8.GetString(arrByte, 0, cut);
            }
            else
            {
                tempBK = tempValue;
            }

            int k = 0;
            // k is the number of replacements the manager made. Zero is reported as a failure and
            // leaves the document list unchanged.
            k = FrmForWordMainControl.FrmMainControlManager().ReplaceAllAndAddBKMark(tempBK, _currentDataItem,
                exOffice1.ActiveDocument, v);

            if (k == 0) FrmMessage.Show("全部替换失败");
            else
            {
                // Same once-per-id addition and row refresh as in tsmiAddVariable_Click, followed
                // by a message giving the count.
                bool isHas = false;
                for (int i = 0; i < _currentDocumentDataItemList.ItemList.Count; i++)
                {
                    if (_currentDataItem.DataItemId == _currentDocumentDataItemList.ItemList[i].DataItemId)
                        isHas = true;
                }
                if (!isHas)
                    _currentDocumentDataItemList.ItemList.Add(_currentDataItem);

                AddDataItemToVariable();

                dataItemTreeListView.RowFormatter = new RowFormatterDelegate(x =>
                {
                    LoadImage(x);
                });
                FrmMessage.Show("成功替换了" + k + "个变量");
            }
        }

        /// <summary>
        ///     删除数据项变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDeleteDataItem_Click(object sender, EventArgs e)
        {
            // Both delete menu items run the same DeleteDataItem and then hide the floating edit
            // control.
            DeleteDataItem();
            ctrlEditDataItem1.Visible = false;
        }

        /// <summary>
        ///     删除文档中此数据项所有变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDeleteWordObject_Click(object sender, EventArgs e)
        {
            // Same steps as tsDeleteDataItem_Click.
            DeleteDataItem();
            ctrlEditDataItem1.Visible = false;
        }

        #endregion

        /// <summary>
        ///     编辑选择区域改变事件
        /// </summary>
        /// <param name="sel"></param>
        private void exOffice1_OnSelectionChange(Selection sel)
        {
            try
            {
                // Stores the selection, then shows ctrlEditDataItem1 at the mouse position in form
                // coordinates when InitCtrlEdit returns true for the selection and that point
                // passes the edge test below; otherwise the control is hidden. Exceptions are
                // caught and discarded.
                _selection = sel;

                Point p1 = Control.MousePosition;
                Point p2 = PointToClient(p1);
                bool isShow = InitCtrlEdit(sel);

                if (isShow)
                {
                    Point p = exOffice1.Location;
                    // Only the right and bottom edges are compared. Example: with the Office
                    // control at (3,44) and sized 1127 by 626, a point at (500,300) passes because
                    // 1130 > 500 and 670 > 300.
                    if ((p.X + exOffice1.Width > p2.X) && (p.Y + exOffice1.Height > p2.Y))
                    {
                        ctrlEditDataItem1.Location = p2;
                        ctrlEditDataItem1.Visible = isShow;
                    }
                    else
                    {
                        ctrlEditDataItem1.Visible = false;
                    }
                }
                else
                {
                    ctrlEditDataItem1.Visible = isShow;
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
        }

        /// <summary>
        ///     窗体关闭前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBidTemplateMakerMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks through FrmSaveTemplateFile whether to save. On save, the variables are
            // written, the document is saved and closed, and ProviderName is written into the file
            // as in SaveDocument, but the document is not reopened. Then, if the edited file came
            // from an import and still exists, it is copied over Consts.templatePath. Without
            // save, the document is just closed, and any exception is logged.
            try
            {
                FrmSaveTemplateFile frmSaveTemplate = new FrmSaveTemplateFile();
                frmSaveTemplate.ShowDialog();
                if (frmSaveTemplate.IsSaveFlag)
                {
                    if (!HasDocument())
                    {
                        exOffice1.Close();
                        return;
                    }

                    //保存数据项
                    AddDataItemToVariable();
                    //保存
                    exOffice1.Save();

                    //保存自定义属性ProviderName
                    string path = exOffice1.DocPath;
                    if (!string.IsNullOrEmpty(path))
                    {
                        exOffice1.Close();

                        string AppName = SettingConfig.SystemConfigManager().GetAppSettingsAppName();
                        if (!string.IsNullOrEmpty(AppName))
                        {
                            if (!OfficeHelper.AddCustomProperty(path, "ProviderName", AppName))
                            {
                                LogHelper.WriteLog(">>>保存属性" + "ProviderName" + "失败");
                            }
                        }
                    }

                    // Close runs again here, which also covers an empty DocPath, where the block
                    // above did not close the document.
                    exOffice1.Close();
                    if (currentFileIsImport && File.Exists(currentImportFile))
                    {
                        File.Copy(currentImportFile, Consts.templatePath, true);
                    }
                }
                else
                {
                    exOffice1.Close();
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
                LogHelper.WriteLog(a);
            }
        }

        private void contextDataItem_Opening(object sender, CancelEventArgs e)
        {
            // The data item menu does not open when no row is selected.
            e.Cancel = dataItemTreeListView.SelectedItem == null;
        }

        /// <summary>
        ///     treeListView右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataItemTreeListView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            // Screen coordinates of the mouse are captured to place the menu. A row that can
            // expand is treated as a group row, and any other row enables the item actions. The
            // clicked row becomes the current item before the menu is shown.
            int cPonitX = MousePosition.X;
            int cPonitY = MousePosition.Y;
            DataItem dataItem = e.HitTest.RowObject as DataItem;

            bool isFirstLevel = true;
            if (!dataItemTreeListView.CanExpand(dataItem))
            {
                isFirstLevel = false;
            }
            SelectDataItemTreeListViewNode(e.RowIndex);
            ShowContextDataItemByNodeLevel(isFirstLevel, cPonitX, cPonitY);
        }

        /// <summary>
        ///     保存文档前保存变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exOffice1_OnBeforeDocumentSaved(object sender, _DFramerCtlEvents_BeforeDocumentSavedEvent e)
        {
            // Runs on each save started from the Office control. It recolors the menus, writes the
            // data item variables so they are saved with the document, and lets the save go on by
            // setting cancel to false. With no document it returns after the message, leaving
            // cancel as it came.
            if (!HasDocument()) return;

            SetMenuBackColor();
            AddDataItemToVariable();
            e.cancel = false;
        }

        private void dataItemTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            // The handler detaches itself while it runs and reattaches in finally, so a CellClick
            // raised during its work is not handled a second time. Reattachment also happens on
            // early returns and on exceptions.
            dataItemTreeListView.CellClick -= dataItemTreeListView_CellClick;

            /*  当选择数据项时，增加书签
             * */
            try
            {
                int cPonitX = MousePosition.X;
                int cPonitY = MousePosition.Y;
                DataItem dataItem = e.HitTest.RowObject as DataItem;

                // Records the names of expanded groups and drops collapsed ones, so LoadAgain can
                // restore the open groups.
                if (dataItemTreeListView.IsExpanded(dataItem))
                {
                    if (!_arraylist.Contains(dataItem.DataItemName))
                        _arraylist.Add(dataItem.DataItemName);
                }
                else
                {
                    if (_arraylist != null && dataItem != null && dataItem.DataItemList != null)
                    {
                        if (dataItem.DataItemList.Count != 0)
                            _arraylist.Remove(dataItem.DataItemName);
                    }
                }


                // The clicked row becomes the current item before the checks below read it.
                SelectDataItemTreeListViewNode(e.RowIndex);
                if (dataItem == null)
                    return;
                int count = dataItem.DataItemList.Count;
                DataItem model = (DataItem)e.Model;
                if (model.DataItemList != null)
                {
                    // Only a leaf row gets a bookmark, and only when the click is on the second
                    // column, which shows the plus image; a click on the name column just selects
                    // the row. The insertion then follows tsmiAddVariable_Click, except that the
                    // clicked row object is what joins the current document list.
                    if (model.DataItemList.Count == 0) //数据项才能插入书签
                    {
                        if (e.ColumnIndex == 0)
                            return;

                        if (!HasConditionFound()) return;
                        Document document = exOffice1.ActiveDocument;
                        string selectText = ExOffice.FilterSpecialCharacters(document.Application.Selection.Range.Text);
                        if (string.IsNullOrEmpty(selectText))
                            selectText = "";
                        selectText.Trim(_trimChar);
                        string txt = "";

                        bool ret = FrmForWordMainControl.FrmMainControlManager()
                            .AddBookMark(document, _currentDataItem.DataItemId,
                                _currentDataItem.DataItemName, true, true, true, out txt);
                        if (!string.IsNullOrEmpty(txt))
                            FrmMessage.Show(txt);
                        if (!ret)
                            return;

                        bool isHas = false;
                        for (int i = 0; i < _currentDocumentDataItemList.ItemList.Count; i++)
                        {
                            if (dataItem.DataItemId == _currentDocumentDataItemList.ItemList[i].DataItemId)
                                isHas = true;
                        }
                        if (!isHas)
                            _currentDocumentDataItemList.ItemList.Add(dataItem);
                        AddDataItemToVariable();
                        dataItemTreeListView.RowFormatter = new RowFormatterDelegate(x =>
                        {
                            LoadImage(x);
                        });
                    }

                    // The clicked row's type is kept in _strType for group rows and leaf rows
                    // alike.
                    if (model.DataItemType != _strType)
                        _strType = model.DataItemType;
                }
            }
            catch (Exception e1)
            {
                LogHelper.WriteLog("添加数据项失败。", e1);
            }
            finally
            {
                dataItemTreeListView.CellClick += dataItemTreeListView_CellClick;
            }
        }

        private void dataItemTreeListView_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps _currentDataItem in step with every selection change of the tree.
            SelectDataItemTreeListViewNode(dataItemTreeListView.SelectedIndex);
        }



        /// <summary>
        /// 评审插入的变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEvaluationFactorsTable_Click(object sender, EventArgs e)
        {
            // Shared by both evaluation location items. It adds gxebdItem_evaluationLocation and
            // recolors the menus so both items show that the bookmark exists.
            try
            {
                if (!HasDocument()) return;

                string txt = "";
                bool isTrue = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_evaluationLocation", "",
                    false, false, false, out txt);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(txt))
                    FrmMessage.Show(txt, "信息提示");
            }
            catch (Exception e1)
            {
                FrmMessage.Show(e1.Message);
            }
        }

        #region 暂时未用到的gxebd-工具

        /// <summary>
        /// Adds gxebdItem_bidPrice. SetMenuBackColor checks no bookmark of that name, so the price
        /// menu colors stay tied to gxebdItem_bidPriceLocation.
        /// </summary>
        private void tsmiPriceStartLocationBK_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (!HasDocument()) return;
                string txt = "";
                bool isTrue = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_bidPrice", "",
                    false, false, false, out txt);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(txt))
                    FrmMessage.Show(txt, "信息提示");
            }
            catch (Exception e1)
            {
                FrmMessage.Show(e1.Message);
            }
        }

        #endregion

        /// <summary>
        ///     鼠标停留在节点上显示完整名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataItemTreeListView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // The tooltip shows the full row text, which the narrow panel may cut off.
            e.Text = e.Item.Text;
        }

        /// <summary>
        ///     导入模板素材
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkImportTemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Works only when Consts.templatePath is set, because importFileFunc builds its
                // target path from it. A material file chosen in TemplateChoiceForm is imported if
                // it exists, and the dialog is disposed afterwards.
                if (!string.IsNullOrEmpty(Consts.templatePath))
                {
                    TemplateChoiceForm choiceFrm = new TemplateChoiceForm(Consts.templateTypeCode,
                        Consts.fileID);
                    if (choiceFrm.ShowDialog() == DialogResult.OK)
                    {
                        string currentDocPath = choiceFrm.MeterialFilePath;

                        if (File.Exists(currentDocPath))
                        {
                            importFileFunc(currentDocPath);
                        }
                    }
                    choiceFrm.Dispose();
                }
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog(ee.Message);
            }
        }
        /// <summary>
        /// Set by importFileFunc once the imported copy exists and has been opened. When saving,
        /// the closing handler then copies currentImportFile over Consts.templatePath.
        /// </summary>
        public bool currentFileIsImport = false;
        /// <summary>
        /// Path of the imported copy in the Temp folder beside the template.
        /// </summary>
        public string currentImportFile = string.Empty;

        /// <summary>
        ///     选择 文件 ，导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkImportFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a left click starts the import.
            if (e.Button == MouseButtons.Left)

            {
                try
                {
                    if (!string.IsNullOrEmpty(Consts.templatePath))
                    {
                        // The file name is cleared so the dialog opens with an empty name, and the
                        // filter limits the choice to doc and docx files.
                        openFileDialog1.FileName = string.Empty;
                        openFileDialog1.Filter = "模板文件|*.doc;*.docx";
                        if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            string filePath = openFileDialog1.FileName;
                            if (File.Exists(filePath))
                            {
                                importFileFunc(filePath);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // A failure clears the import flag, so closing the form does not copy a file
                    // over the template.
                    currentFileIsImport = false;
                    LogHelper.WriteLog(ex.Message);
                }
            }
        }
        /// <summary>
        /// Closes the current document, copies the chosen file into a Temp folder beside
        /// Consts.templatePath under the template's own file name, overwriting any earlier copy,
        /// and opens that copy. Example: a template at dir\t.docx and a chosen file x.docx give
        /// dir\Temp\t.docx holding the contents of x.docx. The chosen file is only read for the
        /// copy; it is never opened.
        /// </summary>
        private void importFileFunc(string str)
        {
            string currentDocPath = str;

            exOffice1.Close();

            string saveTemplatePath = Path.GetDirectoryName(Consts.templatePath) +
                                      Path.DirectorySeparatorChar + "Temp";
            if (!Directory.Exists(saveTemplatePath))
            {
                Directory.CreateDirectory(saveTemplatePath);
            }
            currentImportFile = saveTemplatePath + Path.DirectorySeparatorChar + Path.GetFileName(Consts.templatePath);
            File.Copy(currentDocPath, currentImportFile, true);
            // The import flag is set only after the copy is confirmed to exist.
            if (File.Exists(currentImportFile))
            {
                currentFileIsImport = true;
                exOffice1.Open(currentImportFile.Trim());
            }
        }
    }
}
