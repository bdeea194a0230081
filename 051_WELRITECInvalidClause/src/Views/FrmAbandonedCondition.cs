/*
 * Shows, edits and stores a list of clause items for one edit path: the constructor stores the
 * path on Consts and loads an XML file under it into _abandonedConditionInfoList, which the list
 * view shows directly. Clicks on the toolbar labels move, add, modify or delete items in that
 * list, import another XML file from disk or from a chosen material template, or export the list
 * to a file the user picks. Every load goes through OpenInvalidClauseFile, which replaces the list
 * only when the file has items, so a missing or empty file leaves the current list on screen.
 * SaveData writes the list back to the same path that loading reads from.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.InvalidClause.Common;
using WELRITEC.InvalidClause.Controllers;
using WELRITEC.InvalidClause.Models;
using ObjectListViewEx;
using SkinForm.FormUI;
using WELRITEC.InvalidClause.Properties;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.InvalidClause.Views
{
    public partial class FrmAbandonedCondition : Form
    {
        /// <summary>
        /// Public flag with a default of true; nothing in this form reads or changes it.
        /// </summary>
        public bool IsFirstLoad = true;
        /// <summary>
        /// The list shown in the grid; the grid is bound to its ItemList, so edits to the list take
        /// effect on screen once the grid is refreshed. It stays null until a file with items is
        /// loaded or the first item is added.
        /// </summary>
        public AbandonedConditionInfoList _abandonedConditionInfoList;
        /// <summary>
        /// Passed only to the template chooser, together with _professionalTypeCode.
        /// </summary>
        private string _fileId = "";
        private string _professionalTypeCode = "";

        /// <summary>
        /// A second copy of the last loaded file, read again from disk by OpenInvalidClauseFile;
        /// nothing in this form edits it.
        /// </summary>
        public AbandonedConditionInfoList InitialAbandonedConditionInfoList;

        #region 构造函数

        /// <summary>
        /// InitializeComponent must run first, because InitializeOlvList uses the list view and
        /// hotItemStyle1 that it creates.
        /// </summary>
        public FrmAbandonedCondition(string initialPath, string fileId, string professionalTypeCode = "")
        {
            InitializeComponent();
            InitializeOlvList();
            // EditPath is set on the static Consts class, so it is shared with other code that
            // reads it. It has to be set before loading, because the file path is built from it.
            Consts.EditPath = initialPath;
            _fileId = fileId;
            _professionalTypeCode = professionalTypeCode;
            InitialInvalidClauseFile();
        }

        private void InitialInvalidClauseFile()
        {
            try
            {
                // Path is EditPath, the backslash constant, the chapter folder constant, another
                // backslash and the fixed name InvalidClause.xml; SaveData builds the same path.
                var fileName = Consts.EditPath + Consts.CONST_BACKSLASH + Consts.CONST_CHAPTER_FOLDER +
                               Consts.CONST_BACKSLASH + "InvalidClause.xml";
                //如果文件存在，则加载信息
                if (System.IO.File.Exists(fileName))
                {
                    // When the file is missing, nothing is loaded, and the grid and the
                    // empty-state panel keep their designer state.
                    OpenInvalidClauseFile(fileName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.Show("废标条款初始化加载失败，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Rereads the file on disk. If it is missing or has no items, the list already in memory
        /// stays, including unsaved edits.
        /// </summary>
        internal void RefreshData()
        {
            InitialInvalidClauseFile();
        }

        private void lblImportFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofdOpenFile = new OpenFileDialog();
                ofdOpenFile.Filter = "XML文件(*.xml)|*.xml";
                if (ofdOpenFile.ShowDialog() == DialogResult.OK)
                {
                    // The chosen name is stored in a static member, so the export dialog later
                    // suggests it as the file name.
                    AbandonedConditionInfoList.AbandonedConditionFileName = ofdOpenFile.FileName;
                    if (System.IO.File.Exists(AbandonedConditionInfoList.AbandonedConditionFileName))
                    {
                        // Compared by reference after the load. A new object means the file had
                        // items; the same object means OpenInvalidClauseFile kept the old list.
                        var previousList = _abandonedConditionInfoList;
                        OpenInvalidClauseFile(AbandonedConditionInfoList.AbandonedConditionFileName);
                        if (_abandonedConditionInfoList != previousList)
                            FrmMessage.Show("导入文件成功");
                        else
                            FrmMessage.Show("文件内容为空");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.Show("导入文件失败，原因：" + ex.Message);
            }
        }

        private void OpenInvalidClauseFile(string fileName)
        {
            // The field is replaced only when the file yields items, so callers compare it with
            // its earlier value to tell "imported" from "empty". When the file yields null or no
            // items, the field, the grid and pnlEmpty are left as they were.
            var loadedList =
                XmlSerializerHelper.DeserializerFromFile<AbandonedConditionInfoList>(fileName, "bidRegulations");
            // Requires both a result and at least one item, so a file whose root holds no items
            // counts the same as one that fails to give a list.
            if (loadedList != null && loadedList.ItemList.Count > 0)
            {
                _abandonedConditionInfoList = loadedList;
                // The list is formatted before the grid is bound, so the first display already
                // shows the formatted values.
                StructuralIndicatorsController.Manager.FormatAbandonedConditionList(_abandonedConditionInfoList.ItemList);
                StructuralIndicatorsController.Manager.EmbedControl(pnlExGrid, pnlExContext);
                olvAbandonedConditonList.SetObjects(_abandonedConditionInfoList.ItemList);
                pnlEmpty.Visible = false;
                // Read from the file a second time rather than taken from loadedList, so the
                // formatting above and later edits are not applied to this copy.
                InitialAbandonedConditionInfoList =
                    XmlSerializerHelper.DeserializerFromFile<AbandonedConditionInfoList>(fileName, "bidRegulations");
            }
        }

        /// <summary>
        /// Sets highlight colours from the skin's primary colour and builds the two columns the
        /// rows use. The designer sets HeaderStyle to None, so the column texts are not shown as
        /// headers.
        /// </summary>
        public void InitializeOlvList()
        {
            olvAbandonedConditonList.HighlightBackgroundColor = FrmSkin.StaticSkinPrimaryColor;
            olvAbandonedConditonList.UnfocusedHighlightBackgroundColor = FrmSkin.StaticSkinPrimaryColor;
            olvAbandonedConditonList.UnfocusedHighlightForegroundColor = Color.White;
            olvAbandonedConditonList.UseHotItem = true;
            olvAbandonedConditonList.HotItemStyle = hotItemStyle1;
            olvAbandonedConditonList.SelectAllOnControlA = true;
            #region ListView 隐藏默认表头

            OLVColumn indexCol = new OLVColumn();
            indexCol.Text = "序号";
            indexCol.AspectName = "Index";
            // Fixed width of 50 with 20 px of left padding; the content column fills the remaining
            // width.
            indexCol.Width = 50;
            indexCol.FillsFreeSpace = false;
            indexCol.Hyperlink = false;
            indexCol.CellPadding = new Rectangle(20, 0, 0, 0);
            indexCol.TextAlign = HorizontalAlignment.Left;
            indexCol.HeaderTextAlign = HorizontalAlignment.Left;
            olvAbandonedConditonList.Columns.Add(indexCol);

            OLVColumn nameCol = new OLVColumn();
            nameCol.Text = "废标内容";
            nameCol.AspectName = "FullContent";
            nameCol.FillsFreeSpace = true;
            nameCol.TextAlign = HorizontalAlignment.Left;
            nameCol.HeaderTextAlign = HorizontalAlignment.Left;
            olvAbandonedConditonList.Columns.Add(nameCol);
            #endregion
        }

        private void lblExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing to export until a list with at least one item exists.
                if (_abandonedConditionInfoList == null || _abandonedConditionInfoList.ItemList.Count == 0)
                {
                    FrmMessage.Show("您还没有导入废标条款文件，所以无法导出");
                    return;
                }

                SaveFileDialog sfdSave = new SaveFileDialog();
                sfdSave.InitialDirectory = @"C:\";
                sfdSave.Filter = "XML文件(*.xml)|*.xml";
                // Holds the last imported file name, or whatever the static member already
                // contains if nothing has been imported.
                sfdSave.FileName = AbandonedConditionInfoList.AbandonedConditionFileName;
                if (sfdSave.ShowDialog() == DialogResult.OK)
                {
                    string fileName = sfdSave.FileName;
                    // Writes the list as it is in memory, including moves, edits and deletes that
                    // have not been saved.
                    XmlSerializerHelper.SerializerToFile(_abandonedConditionInfoList, fileName);

                    string title = System.IO.Path.GetFileName(fileName);
                    string msg = string.Format("成功导出文件 [ {0} ] 是否为您打开目录？", title);
                    DialogResult r = FrmMessage.Show(msg, FrmMessageType.YesNo);
                    if (r == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("导出文件失败，原因：" + ex.Message);
                LogHelper.WriteLog(ex.Message);
            }
        }

        #endregion

        #region 操作方法

        /// <summary>
        /// Finds the selected row by comparing object references. It then exchanges Content, id and
        /// Name with the item above, while both objects keep their own Index. Example: with row 3
        /// (i = 2) selected, its text moves into the object at i = 1, which still shows Index 2,
        /// and the selection follows that object.
        /// </summary>
        private void lblUp_Click(object sender, EventArgs e)
        {
            // An empty grid returns without a message; a grid with rows but no selection shows a
            // prompt.
            if (olvAbandonedConditonList.Items.Count == 0) return;
            if (olvAbandonedConditonList.SelectedIndex == -1)
            {
                FrmMessage.Show("请选择任意废标条款项,再进行此操作");
            }
            else
            {
                for (int i = 0; i < _abandonedConditionInfoList.ItemList.Count; i++)
                {
                    if ((object)_abandonedConditionInfoList.ItemList[i] == olvAbandonedConditonList.SelectedObject)
                    {
                        // The first row cannot move up, so the click does nothing.
                        if (i == 0)
                        {
                            return;
                        }
                        // Copy of the moving item, so its values survive while the neighbour's
                        // values overwrite it. Only Content, id and Name are written back.
                        AbandonedConditionInfo abandonedConditionInfoTemp = new AbandonedConditionInfo()
                        {
                            Content = _abandonedConditionInfoList.ItemList[i].Content,
                            id = _abandonedConditionInfoList.ItemList[i].id,
                            Index = _abandonedConditionInfoList.ItemList[i].Index,
                            Name = _abandonedConditionInfoList.ItemList[i].Name,
                        };
                        _abandonedConditionInfoList.ItemList[i].Content =
                            _abandonedConditionInfoList.ItemList[i - 1].Content;
                        _abandonedConditionInfoList.ItemList[i].id = _abandonedConditionInfoList.ItemList[i - 1].id;
                        _abandonedConditionInfoList.ItemList[i].Name = _abandonedConditionInfoList.ItemList[i - 1].Name;

                        _abandonedConditionInfoList.ItemList[i - 1].Content = abandonedConditionInfoTemp.Content;
                        _abandonedConditionInfoList.ItemList[i - 1].id = abandonedConditionInfoTemp.id;
                        _abandonedConditionInfoList.ItemList[i - 1].Name = abandonedConditionInfoTemp.Name;

                        // The objects stay in place and only their fields change, so the rows are
                        // refreshed instead of rebound.
                        olvAbandonedConditonList.RefreshObjects(_abandonedConditionInfoList.ItemList);
                        olvAbandonedConditonList.SelectObject(_abandonedConditionInfoList.ItemList[i - 1]);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same field exchange as lblUp_Click, but with the item below. The last row (i = Count -
        /// 1) does nothing.
        /// </summary>
        private void lblDown_Click(object sender, EventArgs e)
        {
            if (olvAbandonedConditonList.Items.Count == 0) return;
            if (olvAbandonedConditonList.SelectedIndex == -1)
            {
                FrmMessage.Show("请选择任意废标条款项,再进行此操作");
            }
            else
            {
                for (int i = 0; i < _abandonedConditionInfoList.ItemList.Count; i++)
                {
                    if ((object)_abandonedConditionInfoList.ItemList[i] == olvAbandonedConditonList.SelectedObject)
                    {
                        if (i == _abandonedConditionInfoList.ItemList.Count - 1)
                        {
                            return;
                        }
                        AbandonedConditionInfo abandonedConditionInfoTemp = new AbandonedConditionInfo()
                        {
                            Content = _abandonedConditionInfoList.ItemList[i].Content,
                            id = _abandonedConditionInfoList.ItemList[i].id,
                            Index = _abandonedConditionInfoList.ItemList[i].Index,
                            Name = _abandonedConditionInfoList.ItemList[i].Name,
                        };
                        _abandonedConditionInfoList.ItemList[i].Content =
                            _abandonedConditionInfoList.ItemList[i + 1].Content;
                        _abandonedConditionInfoList.ItemList[i].id = _abandonedConditionInfoList.ItemList[i + 1].id;
                        _abandonedConditionInfoList.ItemList[i].Name = _abandonedConditionInfoList.ItemList[i + 1].Name;

                        _abandonedConditionInfoList.ItemList[i + 1].Content = abandonedConditionInfoTemp.Content;
                        _abandonedConditionInfoList.ItemList[i + 1].id = abandonedConditionInfoTemp.id;
                        _abandonedConditionInfoList.ItemList[i + 1].Name = abandonedConditionInfoTemp.Name;

                        olvAbandonedConditonList.RefreshObjects(_abandonedConditionInfoList.ItemList);
                        olvAbandonedConditonList.SelectObject(_abandonedConditionInfoList.ItemList[i + 1]);
                        return;
                    }
                }
            }
        }

        private void lblAdd_Click(object sender, EventArgs e)
        {
            // The editor gets a new empty item and the current list, which is null if nothing has
            // been loaded yet.
            FrmAddAbandonedItem frmAddItem = new FrmAddAbandonedItem(true, new AbandonedConditionInfo(),
                _abandonedConditionInfoList);
            if (frmAddItem.ShowDialog() == DialogResult.OK)
            {
                // A copy of the editor's item is added, not the editor's own object. Its Index is
                // replaced just below.
                AbandonedConditionInfo abandonedConditionInfoTemp = new AbandonedConditionInfo()
                {
                    Content = frmAddItem.AbandonedConditionInfoItem.Content,
                    id = frmAddItem.AbandonedConditionInfoItem.id,
                    Index = frmAddItem.AbandonedConditionInfoItem.Index,
                    Name = frmAddItem.AbandonedConditionInfoItem.Name,
                };
                if (_abandonedConditionInfoList != null)
                {
                    // Index is one more than the current count, e.g. four items give the new item
                    // Index 5.
                    abandonedConditionInfoTemp.Index = _abandonedConditionInfoList.ItemList.Count + 1;
                }
                else
                {
                    abandonedConditionInfoTemp.Index = 1;
                    // First item with no list: the grid is embedded the same way as after a load,
                    // and a new list is created to hold it.
                    StructuralIndicatorsController.Manager.EmbedControl(pnlExGrid, pnlExContext);
                    _abandonedConditionInfoList = new AbandonedConditionInfoList();
                }
                _abandonedConditionInfoList.ItemList.Add(abandonedConditionInfoTemp);
                // Rebinds rather than refreshes, because the grid may not have been bound to this
                // list yet.
                olvAbandonedConditonList.SetObjects(_abandonedConditionInfoList.ItemList);
                if (pnlEmpty.Visible) pnlEmpty.Visible = false;
            }
        }

        private void lblModify_Click(object sender, EventArgs e)
        {
            if (olvAbandonedConditonList.Items.Count == 0) return;
            if (olvAbandonedConditonList.SelectedIndex == -1)
            {
                FrmMessage.Show("请选择需要修改的项目");
            }
            else
            {
                // The selected object itself is passed to the editor, not a copy, and on OK only
                // that row is redrawn.
                AbandonedConditionInfo abandonedConditionInfo = (AbandonedConditionInfo)olvAbandonedConditonList.SelectedObject;

                FrmAddAbandonedItem frmAddItem = new FrmAddAbandonedItem(false, abandonedConditionInfo,_abandonedConditionInfoList);
                if (frmAddItem.ShowDialog() == DialogResult.OK)
                {
                    olvAbandonedConditonList.UpdateObject(abandonedConditionInfo);
                }
            }
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            if (olvAbandonedConditonList.Items.Count == 0) return;
            if (olvAbandonedConditonList.SelectedIndex == -1)
            {
                FrmMessage.Show("请选择需要删除的项目");
            }
            else
            {
                string msg = "是否删除该废标条款？";
                DialogResult dr = FrmMessage.Show(msg, "删除", FrmMessageType.YesNo);
                if (dr == DialogResult.Yes)
                {
                    var abandonedConditionInfo =
                        (AbandonedConditionInfo)olvAbandonedConditonList.SelectedObject;
                    // The position is taken before removal so the selection can stay at the same
                    // place afterwards.
                    int currentIndex = olvAbandonedConditonList.SelectedIndex;
                    _abandonedConditionInfoList.ItemList.Remove(abandonedConditionInfo);
                    // Applies the same list formatting used when a file is loaded to the remaining
                    // items, then rebinds the grid.
                    StructuralIndicatorsController.Manager.FormatAbandonedConditionList(
                        _abandonedConditionInfoList.ItemList);
                    olvAbandonedConditonList.SetObjects(_abandonedConditionInfoList.ItemList);
                    if (_abandonedConditionInfoList.ItemList.Count > 0)
                    {
                        // When the last row was removed, the count equals the old position, so the
                        // new last row is selected. Example: three items, delete at 2, count 2
                        // equals 2, select item 1. Deleting at 0 selects the item that moved into
                        // position 0.
                        if (_abandonedConditionInfoList.ItemList.Count == currentIndex)
                        {
                            olvAbandonedConditonList.SelectObject(_abandonedConditionInfoList.ItemList[currentIndex - 1]);
                        }
                        else
                        {
                            olvAbandonedConditonList.SelectObject(_abandonedConditionInfoList.ItemList[currentIndex]);
                        }
                        pnlEmpty.Visible = false;
                    }
                    else
                    {
                        // Removing the only item shows the empty-state panel again.
                        pnlEmpty.Visible = true;
                    }
                }
            }
        }

        #endregion

        private void lblImportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                string meterialFile ="";
                // The chooser is opened with the fixed key "InvalidClause", the file id and the
                // professional type code given to the constructor.
                MaterialsManager.TemplateChoiceForm form = new MaterialsManager.TemplateChoiceForm("InvalidClause",_fileId,
                _professionalTypeCode);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    meterialFile = form.MeterialFilePath;
                    // A cancelled or missing choice leaves the list unchanged and shows no
                    // message.
                    if (System.IO.File.Exists(meterialFile))
                    {
                        // Same reference check as the local import: a new list means the template
                        // had items.
                        var previousList = _abandonedConditionInfoList;
                        OpenInvalidClauseFile(meterialFile);
                        if (_abandonedConditionInfoList != previousList)
                            FrmMessage.Show("导入成功");
                        else
                            FrmMessage.Show("文件内容为空");
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("错误：", exception);
                FrmMessage.Show("导入失败，原因：" + exception.Message);
            }
        }

        /// <summary>
        /// 保存废标条款
        /// </summary>
        public void SaveData()
        {
            try
            {
                var fileName = Consts.EditPath + Consts.CONST_BACKSLASH + Consts.CONST_CHAPTER_FOLDER +
                               Consts.CONST_BACKSLASH + "InvalidClause.xml";
                // Writes to the same path the form loads from. Failures are logged and shown to
                // the user.
                XmlSerializerHelper.SerializerToFile(_abandonedConditionInfoList, fileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("错误：", ex);
                FrmMessage.Show("保存废标条款失败，原因：" + ex.Message);
            }
        }
        /// <summary>
        /// Opens Explorer with the exported file selected. The path is quoted so that a path
        /// containing spaces stays one argument.
        /// </summary>
        private void OpenFolderAndSelectFile(string fileFullName)
        {
            System.Diagnostics.ProcessStartInfo psInfo = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
            psInfo.Arguments = "/e,/select,\"" + fileFullName + "\"";
            System.Diagnostics.Process.Start(psInfo);
        }

    }
}
