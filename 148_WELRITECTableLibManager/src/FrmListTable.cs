/*
 * Edits a table layout in a SourceGrid grid and writes it back to XML. The layout comes either
 * from a Grid.xml file under Consts.EditPath, which is first copied from the table type's base XML
 * when missing, or from a bookmark XML path passed to the second constructor. The user adds and
 * deletes rows and columns, and sets per-column attributes in the side panel: whether the bidder
 * may fill the column, whether it is required, the content alignment and the cell type. Each
 * column's attributes live as a SourceGridCloumn in the Tag of that column's row-0 cell. Clicking
 * the grid copies the Tags of the selected columns into the panel, and the panel handlers write
 * the panel back into those Tags through SaveGridData. On confirm, SaveGridDataXML builds a
 * SourceGridTable from the grid and serializes it to the bookmark path, or else to a temporary
 * file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SkinForm.FormUI;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.TableLibManager.Common;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library;
using WELRITEC.BidPriceLibrary.BusinessLogic;
using Microsoft.Win32;
using System.Xml;
using System.IO;
using Comm.Library.XML;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.TableLibManager.Enums;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.TableLibManager
{
    public partial class FrmListTable : FrmSkin
    {
        /// <summary>
        /// Column that cbxCellType_SelectedIndexChanged writes to: the start column of the first
        /// selected range, set by gridMulPrice_Click and by SaveGridData().
        /// </summary>
        private int currentCol = 0;

        /// <summary>
        /// Holds the cell-type list read in InitializeComponentStyle;
        /// cbxTableType_SelectedIndexChanged filters its first table by the tableName column.
        /// </summary>
        public DataSet dsCellType { get; set; }
        public DataSet dsTableType { get; set; }

        /// <summary>
        /// Written by lblName_TextChanged and gridMulPrice_Click to record which part of the form
        /// was edited last.
        /// </summary>
        private MulPriceEditType currentType = MulPriceEditType.Name;
        private GeneralTableSourceGridBuilder generalTableSourceGridBuilder = null;
        /// <summary>
        /// Distinct grid column indexes of the current selection, in first-seen order, rebuilt from
        /// the selection region by each handler that acts on the selection.
        /// </summary>
        private List<int> _gridSelectedColumnList = new List<int>();//列
        /// <summary>
        /// Tags of the selected columns' header cells. It can be shorter than
        /// _gridSelectedColumnList when some header cells carry no Tag.
        /// </summary>
        private List<SourceGridCloumn> _gridSelectedColumnAttributesList = new List<SourceGridCloumn>();
        /// <summary>
        /// While true, the alignment CheckedChanged handlers do nothing, so loading a column's
        /// alignment into the panel does not write it back to the grid.
        /// </summary>
        private bool _isLoadingColumnAttributes = false;
        /// <summary>
        /// RowType values given to new cells in InsertColumn(Range); a left neighbour of the header
        /// type makes the new cell a ColumnHeader.
        /// </summary>
        private string _headerTypeStr = "header";
        private string _dataTypeStr = "data";
        //xml保存路径
        private string _tableBookmarkXMLPath;
        //字典类型
        Dictionary<string, string> dicCellType = new Dictionary<string, string>();
        /// <summary>
        /// 简单框架
        /// </summary>
        public FrmListTable()
        {
            // Default entry: the table comes from Consts.EditPath and Consts.tableType. Any
            // exception is logged and swallowed, so the form can open with a half-built grid.
            try
            {
                InitializeComponent();
                this.Text = Consts.tableName;
                InitializeData();
                // The loader runs Finish on its thread method, the same routine btnFinish_Click
                // also calls directly.
                asynchUpdateMulPriceDoc.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(Finish);
                // For these two table types the title label stops reacting to clicks and shows the
                // default cursor, as in the bookmark constructor.
                if (Consts.tableType == "BusinessDeviationTable" || Consts.tableType == "TechnicalDeviationTable"
                    )
                {
                    lblName.Click -= lblName_Click;
                    lblName.Cursor = Cursors.Default;
                }
                // Resets the shared change flag so that only edits made in this form set it again
                // through SaveGridData.
                Consts.IsChangedMulPriceGrid = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(@"初始化异常", ex);
            }
        }

        /// <summary>
        /// Bookmark entry: the table is read from and saved to tableBookmarkXMLPath, and that path
        /// also makes the form keep its file on close. InitializeComponent runs outside the try, so
        /// a failure there reaches the caller.
        /// </summary>
        public FrmListTable(string tableName, string tableBookmarkXMLPath)
        {
            InitializeComponent();
            try
            {
                this.Text = tableName;
                Consts.tableName = tableName;
                // Assigning a name that differs from the designer text fires lblName_TextChanged,
                // which sets Consts.IsMulPriceEdited during construction.
                lblName.Text = tableName;
                lblName.Visible = true;
                // Centres the title horizontally in the top panel. This uses the label's current
                // AutoSize width, which already reflects the new text.
                lblName.Location = new System.Drawing.Point((this.pnlSelItemTop.Width - lblName.Width) / 2, lblName.Location.Y);
                _tableBookmarkXMLPath = tableBookmarkXMLPath;
                InitializeData_tableBookmark();
                asynchUpdateMulPriceDoc.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(Finish);
                lblName.Click -= lblName_Click;
                lblName.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(@"初始化异常", ex);
            }
        }
        /// <summary>
        /// Runs after construction, when InitializeComponentStyle has already filled cbxTableType.
        /// Selecting the stored table type here fires cbxTableType_SelectedIndexChanged, which
        /// loads the matching cell types into cbxCellType and dicCellType.
        /// </summary>
        private void FrmListTable_Load(object sender, EventArgs e)
        {
            if (this.generalTableSourceGridBuilder != null && this.generalTableSourceGridBuilder.sourceGridTable != null)
            {
                string forbidAddNewRow = generalTableSourceGridBuilder.sourceGridTable.ForbidAddNewRow;
                // Compares case-insensitively, so "True" and "TRUE" also tick the box. Any other
                // value clears it.
                if (string.Equals(forbidAddNewRow.ToLower(), "true"))
                {
                    cbForbidAddNewRow.Checked = true;
                }
                else
                {
                    cbForbidAddNewRow.Checked = false;
                }
                string strTableType = generalTableSourceGridBuilder.sourceGridTable.TableType;
                if (!string.IsNullOrEmpty(strTableType))
                {
                    cbxTableType.SelectedItem = strTableType;
                }
            }
        }

        /// <summary>
        /// 初始化列类型
        /// </summary>
        private void InitializeComponentStyle()
        {
            // Fills cbxTableType with a blank entry followed by each distinct tableName in the
            // cell-type list. The list is read from TableCellTypeList.xml under
            // Consts.MaterialsTemplatePath, or from a built-in document when that file is absent.
            // The DataSet is also stored in the dsCellType property, which the table-type handler
            // reads later.
            using (DataSet dsCellType = this.dsCellType = new DataSet())
            {
                cbxTableType.Items.Clear();
                string cellTypeXMLPath=Path.Combine(Consts.MaterialsTemplatePath, @"TableCellTypeList.xml");
                if (File.Exists(cellTypeXMLPath))
                {
                    dsCellType.ReadXml(cellTypeXMLPath);
                }
                else
                {
                    // Fallback list: five cell types, each with a name and a code, all sharing one
                    // tableName. This gives cbxTableType exactly one non-blank entry.
                    string strXML = "";
                    strXML += @"<?xml version=""1.0"" encoding=""utf-8""?>";
                    strXML += @"<Data>";
                    strXML += @"<type>";
                    strXML += @"<name>序号</name>";
                    strXML += @"<code>index</code>";
                    strXML += @"<tableName>类型</tableName>";
                    strXML += @"</type>";
                    strXML += @"<type>";
                    strXML += @"<name>名称</name>";
                    strXML += @"<code>name</code>";
                    strXML += @"<tableName>类型</tableName>";
                    strXML += @"</type>";
                    strXML += @"<type>";
                    strXML += @"<name>单位</name>";
                    strXML += @"<code>unit</code>";
                    strXML += @"<tableName>类型</tableName>";
                    strXML += @"</type>";
                    strXML += @"<type>";
                    strXML += @"<name>内容</name>";
                    strXML += @"<code>content</code>";
                    strXML += @"<tableName>类型</tableName>";
                    strXML += @"</type>";
                    strXML += @"<type>";
                    strXML += @"<name>备注</name>";
                    strXML += @"<code>memo</code>";
                    strXML += @"<tableName>类型</tableName>";
                    strXML += @"</type>";
                    strXML += @"</Data>";
                    XmlTextReader xmlReader = new XmlTextReader(new System.IO.StringReader(strXML));
                    // Skips whitespace nodes so that only element content reaches ReadXml.
                    xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                    dsCellType.ReadXml(xmlReader);
                }
                cbxTableType.Items.Add(@"");
                foreach (DataRowView dtRow in dsCellType.Tables[0].DefaultView)
                {
                    // Items.Contains keeps each table name once even though many type rows share
                    // it. For example, the fallback's five rows add a single entry.
                    if (!cbxTableType.Items.Contains(dtRow["tableName"].ToString()))
                    {
                        cbxTableType.Items.Add(dtRow["tableName"].ToString());
                    }
                }
                // Index 0 is the blank entry. Selecting it fires
                // cbxTableType_SelectedIndexChanged, which leaves cbxCellType holding only a blank
                // item until a real table type is chosen.
                cbxTableType.SelectedIndex = 0;
            }
        }
        #region 事件
        private void lblName_TextChanged(object sender, EventArgs e)
        {
            Consts.IsMulPriceEdited = true;
            currentType = MulPriceEditType.Name;
        }

        private void lblName_Click(object sender, EventArgs e)
        {
        }

        private void gridMulPrice_Validated(object sender, EventArgs e)
        {
            // Leaving the grid stores the panel's current settings into the Tags of every selected
            // column.
            SaveGridData();
        }


        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Checks each header cell in row 0. A blank or whitespace-only header asks the user
            // whether to go on. OK fills the header with a dash and the scan continues, while
            // Cancel stops before anything is saved.
            for (int i = 0; i < this.gridMulPrice.ColumnsCount; i++)
            {
                Cell cell = (Cell)gridMulPrice[0, i];
                if (cell.Value == null || string.IsNullOrEmpty(cell.Value.ToString().Trim()))
                {
                    if (FrmMessage.Show(string.Format("检测到第{0}列表头为空，是否继续保存?", i + 1), @"提示", FrmMessageType.OKCancel) == DialogResult.OK)
                    {
                        gridMulPrice[0, i].Value = @"—";
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // Shows the loading overlay above the grid before saving. Its text names the table
            // from the title label.
            this.asynchUpdateMulPriceDoc.IsShowButton = false;
            this.asynchUpdateMulPriceDoc.Visible = true;
            this.asynchUpdateMulPriceDoc.LoadingInfo = string.Format(@"正在更新{0}，请稍后…", this.lblName.Text);
            this.asynchUpdateMulPriceDoc.BringToFront();
            // Finish stores the panel into the selected columns and sets DialogResult to OK. The
            // XML below is still written inside this same handler.
            Finish();
            if (!string.IsNullOrEmpty(_tableBookmarkXMLPath))
            {
                SaveGridDataXML(_tableBookmarkXMLPath);
            }
            else
            {
                // With no bookmark path, the result goes to "<tableType>Grid_temp.xml" in
                // Consts.EditPath, which FrmGeneralTable_FormClosing deletes again when the form
                // closes.
                string strGridPath = Path.Combine(Consts.EditPath, Consts.tableType + "Grid_temp.xml");
                SaveGridDataXML(strGridPath);
            }
        }
        #endregion

        #region 列类型
        /// <summary>
        /// 框选存储选择的列
        /// </summary>
        /// <param name="m_RangeCollection">框选范围</param>
        /// <param name="gridColumnList">源列</param>
        void CreateSelectedColumnListForGridRange(RangeCollection m_RangeCollection, out List<int> gridColumnList)
        {
            // Flattens every selected range into distinct column indexes. For example, ranges over
            // columns 1–2 and 2–3 give [1, 2, 3], since column 2 is added only once.
            gridColumnList = new List<int>();
            foreach (Range r in m_RangeCollection)
            {
                for (int i = 0; i < r.ColumnsCount; i++)
                {
                    if (!gridColumnList.Contains(r.Start.Column + i))
                        gridColumnList.Add(r.Start.Column + i);
                }
            }
        }

        /// <summary>
        /// Shows the shared attributes of the selected columns in the panel. A value is shown only
        /// when all selected Tags agree. Mixed values clear the radio group. Must-fill is shown
        /// only when every column is fillable. When any selected column lacks a Tag, the panel
        /// falls back to fillable and centred.
        /// </summary>
        void SetAllAttributesForAllSelectedColumns(List<SourceGridCloumn> gridColumnAttributesList, List<int> gridSourceSelectedColumnList)
        {

            // Fewer Tags than columns means at least one header cell has no Tag
            // (GetGridColumnAttributes skips those), so the panel shows defaults instead of a
            // partial answer.
            if (gridColumnAttributesList == null || gridSourceSelectedColumnList == null || (gridColumnAttributesList.Count < gridSourceSelectedColumnList.Count))
            {
                rbIsNeedFill.Checked = true;
                rbCenterC.Checked = true;
            }
            else
            {
                // All fillable: the must-fill group becomes visible and reflects the columns'
                // IsMust values, with both radios cleared when they differ.
                if (gridColumnAttributesList.All(r => r.IsNeedFill == "true"))
                {
                    rbIsNeedFill.Checked = true;
                    gbIsMust.Visible = true;
                    if (gridColumnAttributesList.All(r => r.IsMust == "true"))
                    {
                        rbIsMustFill.Checked = true;
                    }
                    else if (gridColumnAttributesList.All(r => r.IsMust == "false"))
                    {
                        rbIsMustFillN.Checked = true;
                    }
                    else
                    {
                        rbIsMustFill.Checked = false;
                        rbIsMustFillN.Checked = false;
                    }
                }
                else if (gridColumnAttributesList.All(r => r.IsNeedFill == "false"))
                {
                    // All non-fillable: must-fill is forced to "no" and hidden, the same state
                    // rbIsNeedFillN_CheckedChanged produces.
                    rbIsNeedFillN.Checked = true;
                    rbIsMustFillN.Checked = true;
                    gbIsMust.Visible = false;
                }
                else
                {
                    rbIsNeedFill.Checked = false;
                    rbIsNeedFillN.Checked = false;
                    rbIsMustFill.Checked = false;
                    rbIsMustFillN.Checked = false;
                    gbIsMust.Visible = false;
                }


                // Setting Checked on an alignment radio fires its CheckedChanged handler, which
                // does nothing while _isLoadingColumnAttributes is set. The fill and must
                // radios are wired to Click instead, so setting them here saves nothing.
                _isLoadingColumnAttributes = true;
                // A value outside the three known alignment strings matches none of these cases
                // and clears all three radios.
                if (gridColumnAttributesList.All(r => r.ContentAlignment == "alignmentCenter"))
                    rbCenterC.Checked = true;
                else if (gridColumnAttributesList.All(r => r.ContentAlignment == "alignmentLeft"))
                    rbLeftC.Checked = true;
                else if (gridColumnAttributesList.All(r => r.ContentAlignment == "alignmentRight"))
                    rbRightC.Checked = true;
                else
                {
                    rbCenterC.Checked = false;
                    rbLeftC.Checked = false;
                    rbRightC.Checked = false;
                }
                _isLoadingColumnAttributes = false;
                // The type is only shown when every selected column has one. A single shared code
                // that is not a key of dicCellType shows as blank, and that dictionary only holds
                // the types of the currently selected table type.
                if (gridColumnAttributesList.All(r => !string.IsNullOrEmpty(r.ColType)))
                {
                    // Shows the type name only when exactly one distinct code is shared. For
                    // example, codes {name, name} show the name mapped to "name", while {name,
                    // unit} show blank.
                    var distinctTypes = gridColumnAttributesList.Select(r => r.ColType)?.Distinct()?.ToList() ?? new List<string>();
                    if (distinctTypes != null && distinctTypes.Count == 1)
                    {
                        string typeName;
                        this.cbxCellType.SelectedItem = dicCellType.TryGetValue(distinctTypes[0], out typeName) ? typeName : "";
                    }
                    else
                    {
                        this.cbxCellType.SelectedItem = "";
                    }
                }
            }
        }

        /// <summary>
        /// Adds the column's header-cell Tag to the list when present. Columns without a Tag add
        /// nothing, which is what makes the list shorter than the column list.
        /// </summary>
        void GetGridColumnAttributes(int colNum, ref List<SourceGridCloumn> gridColumnAttributesList)
        {
            Cell srcCell = (Cell)gridMulPrice[0, colNum];
            if (srcCell.Tag != null)
            {
                SourceGridCloumn gridColumn = (SourceGridCloumn)srcCell.Tag;
                gridColumnAttributesList.Add(gridColumn);
            }
        }

        /// <summary>
        /// Loads the selection's column attributes into the panel and titles the panel with each
        /// selected header's text, e.g. "列属性 [ A ] [ B ]" for two columns. Exceptions are only
        /// logged, so a failed refresh can leave the panel showing the previous selection.
        /// </summary>
        private void gridMulPrice_Click(object sender, EventArgs e)
        {
            try
            {
                currentType = MulPriceEditType.GridCol;
                RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
                // Clicking without a selection leaves currentCol, the selected lists and the panel
                // unchanged.
                if (rr.m_RangeCollection.Count == 0) return;
                Position pp = rr.m_RangeCollection[0].Start;
                currentCol = pp.Column;
                this._gridSelectedColumnAttributesList = new List<SourceGridCloumn>();
                CreateSelectedColumnListForGridRange(rr.m_RangeCollection, out this._gridSelectedColumnList);
                //判断列是否都满足
                this._gridSelectedColumnList.ForEach(r => GetGridColumnAttributes(r, ref _gridSelectedColumnAttributesList));
                SetAllAttributesForAllSelectedColumns(_gridSelectedColumnAttributesList, _gridSelectedColumnList);
                string colName = "列属性";
                foreach (int i in this._gridSelectedColumnList)
                {
                    if (gridMulPrice[0, i].Value != null)
                        colName = colName + " [ " + gridMulPrice[0, i].Value.ToString() + " ]";
                }
                lblColName.Text = colName;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }


        /// <summary>
        /// 添加行(大项)
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Inserts a new row right after the last row of the first selected range, or appends
            // one when nothing is selected. Since End.Row is never below 0, p is at least 1 and
            // the header row always stays at index 0.
            Consts.IsMulPriceEdited = true;
            RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && rr.m_RangeCollection.Count > 0)
            {
                int p = rr.m_RangeCollection[0].End.Row + 1;
                if (p > 0)
                {
                    InserRowMethod(gridMulPrice, p);
                }
                else
                {
                    InserRowMethod(gridMulPrice, gridMulPrice.Rows.Count);
                }
            }
            else
            {
                InserRowMethod(gridMulPrice, gridMulPrice.Rows.Count);
            }

        }
        /// <summary>
        /// 设置表格属性
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        private void InserRowMethod(SourceGrid.Grid grid, int rowIndex)
        {
            // Builds the row description passed to the file helper: level "1", height "30", and
            // one centred SourceGridCloumn per current grid column.
            SourceGridRow rowInfo = new SourceGridRow()
            {
                Level = "1",
                Height = "30",
            };
            for (int i = 0; i < grid.ColumnsCount; i++)
            {
                //添加初始化cell的属性
                SourceGridCloumn columnInfo = new SourceGridCloumn()
                {
                    ContentAlignment = "alignmentCenter"
                };
                //添加整行
                if (rowInfo.SourceGridColumns == null)
                {
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                }
                rowInfo.SourceGridColumns.Add(columnInfo);
            }
            GeneralTableSourceGridFileHelper.InserRowMethod(grid, rowIndex, rowInfo);
        }

        /// <summary>
        /// 删除行(大项)
        /// </summary>
        private void DeleteRow_Click(object sender, EventArgs e)
        {
            // Deletes only the first row of the first selected range. Row 0, the header row, is
            // refused. A row with any non-null cell value asks for confirmation before removal.
            try
            {
                RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && rr.m_RangeCollection.Count > 0)
                {
                    int i = rr.m_RangeCollection[0].Start.Row;
                    if (i == 0)
                    {
                        MessageBox.Show(@"禁止删除标题行");
                        return;
                    }
                    //如果当前行非空提示
                    bool needAlert = false;
                    // Any cell whose Value is not null counts, including an empty string left
                    // behind by editing.
                    for (int k = 0; k < gridMulPrice.Columns.Count; k++)
                    {
                        if (gridMulPrice[i, k].Value != null)
                        {
                            needAlert = true;
                            break;
                        }
                    }
                    if (needAlert)
                    {
                        if (FrmMessage.Show(@"该行存在非空单元格，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No) return;
                    }
                    //移除行对象从网格
                    gridMulPrice.Rows.Remove(i);
                    Consts.IsMulPriceEdited = true;
                    // After removal, the panel's attributes are written back into the
                    // still-selected columns.
                    SaveGridData();
                }
                else
                {
                    FrmMessage.ShowModal("请先选择需要删除的行");
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除行出错", ex);
                FrmMessage.Show("删除行出错，原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 添加列
        /// </summary>
        private void AddColumn_Click(object sender, EventArgs e)
        {
            // Inserts a column immediately to the right of the last column of the first selected
            // range. Without a selection nothing is inserted, but the edited flag has already been
            // set.
            Consts.IsMulPriceEdited = true;
            try
            {
                RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && rr.m_RangeCollection.Count > 0)
                {
                    int i = rr.m_RangeCollection[0].End.Column + 1;
                    GeneralTableSourceGridFileHelper.InsertColumn(gridMulPrice, i);
                }
                else
                {
                    FrmMessage.ShowModal("请先选择需要添加的列的位置");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加列出错", ex);
                FrmMessage.Show("添加列出错，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 删除列
        /// </summary>
        private void DeleteColumn_Click(object sender, EventArgs e)
        {
            // Deletes the start column of the first selected range. A grid with a single column is
            // refused. A named header asks for confirmation first, while an unnamed one is removed
            // without asking.
            try
            {
                if (this.gridMulPrice.ColumnsCount == 1)
                {
                    FrmMessage.Show("最后一列不能删除");
                    return;
                }
                Consts.IsMulPriceEdited = true;
                RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && rr.m_RangeCollection.Count > 0)
                {
                    int i = rr.m_RangeCollection[0].Start.Column;
                    if (gridMulPrice[0, i] != null && gridMulPrice[0, i].Value != null)
                    {
                        string s = "确定要删除列 [ " + gridMulPrice[0, i].Value.ToString() + " ] ?";
                        if (FrmMessage.Show(s, FrmMessageType.YesNo) == DialogResult.No) return;
                    }
                    //移除列对象从网格
                    gridMulPrice.Columns.Remove(i);
                    // After removal, index i holds the column that was to the right. If it exists
                    // and has a header, the panel is reloaded for the selection and titled with
                    // that column alone.
                    if (i < gridMulPrice.ColumnsCount && gridMulPrice[0, i] != null && gridMulPrice[0, i].Value != null)
                    {
                        gridMulPrice_Click(null, null);
                        lblColName.Text = "列属性 [ " + gridMulPrice[0, i].Value.ToString() + " ]";
                    }
                    else
                    {
                        this.lblColName.Text = "列属性";
                    }
                }
                else
                {
                    FrmMessage.Show("请先选择需要删除的列");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除列失败", ex);
                FrmMessage.Show("删除列失败，原因：" + ex.Message);
            }
        }
        #region 列类型单选按钮点击事件
        /// <summary>
        /// Wired to Click rather than CheckedChanged, so it only runs on user clicks. It ungreys
        /// the selected columns, saves "fillable" into their Tags and shows the must-fill group.
        /// </summary>
        private void rbIsNeedFill_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbIsNeedFill.Checked)
            {
                setCellEnable(true);
                SaveGridData();
                this.gbIsMust.Visible = true;
            }
        }

        /// <summary>
        /// Making columns non-fillable clears must-fill before SaveGridData runs, so the saved Tags
        /// carry IsMust "false". It also greys the columns and removes their required-mark image.
        /// </summary>
        private void rbIsNeedFillN_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbIsNeedFillN.Checked)
            {
                this.rbIsMustFill.Checked = false;
                gbIsMust.Visible = false;
                setCellEnable(false);
                SetCellMustFill(false);
                SaveGridData();
            }
        }

        /// <summary>
        /// 设置某一列是否可编辑文本框
        /// </summary>
        /// <param name="columnNum">要处理的列</param>
        /// <param name="isEnable">true为可编辑</param>
        private void setCellEnable(int columnNum, bool isEnable)
        {
            // Paints every row of the column, header included: white when fillable, grey (RGB
            // 192,192,192) when not. Null cells, which can occur under spans, are skipped.
            Consts.IsMulPriceEdited = true;
            for (int i = 0; i < gridMulPrice.Rows.Count; i++)
            {
                Cell cell = (Cell)gridMulPrice[i, columnNum];
                if (cell == null)
                {
                    continue;
                }
                //灰色
                if (isEnable)
                {
                    cell.View.BackColor = Color.White;
                }
                else
                {
                    cell.View.BackColor = Color.FromArgb(0xC0, 0xC0, 0xC0);
                }
            }
            this.gridMulPrice.Refresh();
        }

        /// <summary>
        /// 设置选择列是否可编辑文本框
        /// </summary>
        /// <param name="isEnable">true为可编辑</param>
        private void setCellEnable(bool isEnable)
        {
            // Applies setCellEnable(int, bool) to each distinct selected column. Nothing happens
            // when nothing is selected.
            Consts.IsMulPriceEdited = true;
            RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();

            if (rr.m_RangeCollection.Count == 0) return;
            this._gridSelectedColumnAttributesList = new List<SourceGridCloumn>();
            CreateSelectedColumnListForGridRange(rr.m_RangeCollection, out this._gridSelectedColumnList);
            foreach (int i in _gridSelectedColumnList)
            {
                //设置所有选择的列都赋上这样的属性
                setCellEnable(i, isEnable);
            }
            this.gridMulPrice.Refresh();
        }
        #endregion

        #region 对齐方式
        /// <summary>
        /// 设置某一列的对齐方式
        /// </summary>
        /// <param name="alignment">对齐方式</param>
        private void setCellAlignment(DevAge.Drawing.ContentAlignment alignment)
        {
            // Changes only the view alignment of data rows, from row 1 down. The header keeps its
            // own alignment, and the stored ContentAlignment changes only when SaveGridData runs
            // after this.
            Consts.IsMulPriceEdited = true;
            RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
            if (rr.m_RangeCollection.Count == 0) return;
            Position pp = rr.m_RangeCollection[0].Start;
            CreateSelectedColumnListForGridRange(rr.m_RangeCollection, out this._gridSelectedColumnList);
            foreach (int col in this._gridSelectedColumnList)
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    //改变每一行的某列对齐方式
                    Cell cell = (Cell)gridMulPrice[i, col];
                    // Each data cell is assumed to be a Cell with a View, so every row of the
                    // column must hold one.
                    cell.View.TextAlignment = alignment;
                }
            }
            this.gridMulPrice.Refresh();
        }

        private void rbLeftC_CheckedChanged(object sender, EventArgs e)
        {
            // The flag check keeps SetAllAttributesForAllSelectedColumns from re-applying and
            // re-saving alignment while it merely displays it.
            if (this.rbLeftC.Checked && !_isLoadingColumnAttributes)
            {
                setCellAlignment(DevAge.Drawing.ContentAlignment.MiddleLeft);
                SaveGridData();
            }
        }

        private void rbCenterC_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCenterC.Checked && !_isLoadingColumnAttributes)
            {
                setCellAlignment(DevAge.Drawing.ContentAlignment.MiddleCenter);
                SaveGridData();
            }
        }

        private void rbRightC_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbRightC.Checked && !_isLoadingColumnAttributes)
            {
                setCellAlignment(DevAge.Drawing.ContentAlignment.MiddleRight);
                SaveGridData();
            }
        }
        #endregion
        #endregion

        #region 保存操作
        /// <summary>
        /// Only the temporary grid file is deleted, and only in the default mode. A bookmark XML
        /// file is always kept.
        /// </summary>
        private void FrmGeneralTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (string.IsNullOrEmpty(_tableBookmarkXMLPath))
            {
                string strGridPath = Path.Combine(Consts.EditPath, Consts.tableType + "Grid_temp.xml");
                if (File.Exists(strGridPath))
                    File.Delete(strGridPath);
            }
        }

        /// <summary>
        /// Stores dataType on the header cell of the first selected range's start column. Other
        /// selected columns are not changed.
        /// </summary>
        private void SetColumnDataType(string dataType)
        {
            Consts.IsMulPriceEdited = true;
            //设置列数据类型
            RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
            if (rr.m_RangeCollection.Count == 0)
            {
                FrmMessage.Show("请先选择需要设定数据类型的列");
                return;
            }
            Position pp = rr.m_RangeCollection[0].Start;
            Cell cell = (Cell)gridMulPrice[0, pp.Column];
            cell.CellType = dataType;
            this.gridMulPrice.Refresh();
        }
        #endregion

        #region 初始化网格数据(从数据库中获取)


        public void InitializeData()
        {
            // Centres the title label in the top panel.
            this.lblName.Location = new System.Drawing.Point((this.pnlSelItemTop.Width - lblName.Width) / 2, lblName.Location.Y);
            string gridPath = Path.Combine(Consts.EditPath, Consts.tableType + @"Grid.xml");
            if (!File.Exists(gridPath))
            {
                string strPath = Path.Combine(Consts.EditPath, Consts.tableType + @".xml");
                // Creates the working Grid.xml by copying the base "<tableType>.xml". The edits
                // are then made on the copy, and the copy keeps them across sessions.
                System.IO.File.Copy(strPath, gridPath, true);
            }
            this.generalTableSourceGridBuilder = new GeneralTableSourceGridBuilder(gridPath);
            //利用导演类，构建网格
            SourceGridDirector.Construct(gridMulPrice, this.generalTableSourceGridBuilder);
            // Styling runs after the grid is built, since it indexes the grid's cells directly,
            // and before the combo boxes are filled.
            SetCellViewStyle();
            InitializeComponentStyle();
        }
        public void InitializeData_tableBookmark()
        {
            this.generalTableSourceGridBuilder = new GeneralTableSourceGridBuilder(_tableBookmarkXMLPath);
            // Laid out with the file's row and column objects as the rows' and cells' Tags
            // (SourceGridRow, SourceGridCloumn), which the column panel and the save read.
            new GeneralTableSourceGridFileHelper().RedimGrid(gridMulPrice, this.generalTableSourceGridBuilder.DataSourceAdapter());
            // Keeps row 0 as a fixed header row.
            gridMulPrice.FixedRows = 1;
            SetCellViewStyle();
            InitializeComponentStyle();
        }
        /// <summary>
        /// Takes per-column attributes from the first row of the loaded table. A column whose
        /// IsNeedFill is "false" is greyed in every row, and a required column gets the
        /// required-mark image on its header. It assumes the grid has at least as many columns as
        /// that row lists. Errors are logged only.
        /// </summary>
        public void SetCellViewStyle()
        {
            try
            {
                if (this.generalTableSourceGridBuilder.sourceGridTable != null && this.generalTableSourceGridBuilder.sourceGridTable.SourceGridRows.Count > 0)
                {
                    List<SourceGridCloumn> strJsons = this.generalTableSourceGridBuilder.sourceGridTable.SourceGridRows[0].SourceGridColumns;
                    for (int j = 0; j < strJsons.Count; j++)
                    {
                        for (int i = 0; i < gridMulPrice.Rows.Count; i++)
                        {
                            Cell cell = (Cell)gridMulPrice[i, j];
                            if (string.Equals(strJsons[j].IsNeedFill, "false"))
                            {
                                //灰色
                                cell.View.BackColor = Color.FromArgb(0xC0, 0xC0, 0xC0);
                            }
                            if (string.Equals(strJsons[j].IsMust, "true") && i == 0)
                            {
                                cell.Image = Properties.Resources.必填;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置单元格属性失败", ex);
            }
        }
        /// <summary>
        /// Fills every empty cell of the range with a word-wrapping, centred cell edited by a
        /// single-click text box, and sets the last column's width to 100.
        /// </summary>
        public void InsertColumn(Range range)
        {
            gridMulPrice.Columns[range.End.Column].Width = 100;
            for (int i = range.Start.Row; i <= range.End.Row; i++)
            {
                for (int k = range.Start.Column; k <= range.End.Column; k++)
                {
                    if (gridMulPrice[i, k] == null)
                    {
                        Cell cell = new Cell();
                        SourceGrid.Cells.Views.Cell cellView = new SourceGrid.Cells.Views.Cell();
                        cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        // Outside row 0, a new cell follows its left neighbour: it becomes a
                        // header with the neighbour's back colour when the neighbour is of header
                        // type, otherwise a white data cell, and it copies the neighbour's
                        // RowType.
                        if (i != 0 && gridMulPrice[i, k - 1] != null)
                        {
                            var c = gridMulPrice[i, k - 1] as Cell;
                            if (c.RowType == this._headerTypeStr)
                            {
                                cell = new SourceGrid.Cells.ColumnHeader();
                                cellView.BackColor = c.View.BackColor;
                            }
                            else
                            {
                                cellView.BackColor = Color.White;
                            }
                            cell.RowType = c.RowType;
                        }
                        else
                        {
                            // Without a usable left neighbour, the range's first row becomes a
                            // header cell and the other rows become data cells.
                            if (i == range.Start.Row)
                            {
                                cell = new SourceGrid.Cells.ColumnHeader();
                                //设置整个关键词列是Header行
                                cell.RowType = this._headerTypeStr;
                            }
                            else
                            {
                                //设置整个关键词列是Data行
                                cell.RowType = this._dataTypeStr;
                            }
                        }
                        gridMulPrice[i, k] = cell;
                        SourceGrid.Cells.Editors.TextBox editorCell = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                        cell.Editor = editorCell;
                        cell.Editor.EditableMode = SourceGrid.EditableMode.SingleClick;
                        cellView.WordWrap = true;
                        cell.View = cellView;
                    }
                }
            }
        }
        #endregion

        #region 更新网格数据库操作
        /// <summary>
        /// Called directly from btnFinish_Click and registered as the loader's thread method, so it
        /// marshals the DialogResult change to the UI thread with Invoke. On failure it reports the
        /// error, hides the overlay and sets DialogResult to Cancel.
        /// </summary>
        void Finish()
        {
            try
            {
                SaveGridData();
                this.Invoke(new MethodInvoker(() =>
                {
                    this.DialogResult = DialogResult.OK;
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format(@"更新{0}失败", Consts.tableName), ex);
                FrmMessage.Show(string.Format(@"更新{0}失败，原因：{1}", Consts.tableName, ex.Message));
                this.Invoke(new MethodInvoker(() =>
                {
                    this.asynchUpdateMulPriceDoc.Visible = false;
                }));
                this.DialogResult = DialogResult.Cancel; //直接退出
            }
        }


        #region 保存
        /// <summary>
        /// 保存当前编辑的第几列的列属性
        /// </summary>
        /// <param name="columnNum">列下标</param>
        private void SaveGridData(int columnNum)
        {
            // Builds a fresh attribute object from the panel and puts it in the column's header
            // Tag, replacing the previous one. With no alignment radio checked, ContentAlignment
            // is not set at all. The type code is the key of dicCellType whose name matches the
            // selected cell type; no match leaves it empty.
            SourceGridCloumn gridColumn = new SourceGridCloumn();
            gridColumn.IsNeedFill = this.rbIsNeedFill.Checked ? "true" : "false";
            gridColumn.IsMust = this.rbIsMustFill.Checked ? "true" : "false";
            gridColumn.ColHeaderAlignment = "alignmentCenter";
            if (this.rbLeftC.Checked)
                gridColumn.ContentAlignment = "alignmentLeft";
            else if (this.rbRightC.Checked)
                gridColumn.ContentAlignment = "alignmentRight";
            else if (this.rbCenterC.Checked)
                gridColumn.ContentAlignment = "alignmentCenter";
            gridColumn.ColType = string.Empty;
            foreach (KeyValuePair<string, string> kvp in dicCellType)
            {
                if (kvp.Value.Equals(this.cbxCellType.SelectedItem?.ToString()))
                {
                    gridColumn.ColType = kvp.Key.ToString();
                }
            }
            gridMulPrice[0, columnNum].Tag = gridColumn;
        }
        /// <summary>
        /// 映射列属性
        /// </summary>
        private void SaveGridData()
        {
            // Writes the panel's attributes into the header Tag of every distinct selected column,
            // and marks the grid as changed even when nothing is selected.
            Consts.IsChangedMulPriceGrid = true;
            RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
            if (rr.m_RangeCollection.Count > 0)
            {
                Position pp = rr.m_RangeCollection[0].Start;
                currentCol = pp.Column;
                this._gridSelectedColumnAttributesList = new List<SourceGridCloumn>();
                CreateSelectedColumnListForGridRange(rr.m_RangeCollection, out this._gridSelectedColumnList);
                //判断列是否都满足
                foreach (int col in _gridSelectedColumnList)
                {
                    SaveGridData(col);
                }
            }
        }
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="filePath">文件保存路径：模板中每个book生成一个xml文件。如果有模板则保存传入的模板路径</param>
        public void SaveGridDataXML(string filePath)
        {
            // Rebuilds a SourceGridTable from the live grid: counts, pixel width, the
            // forbid-new-row flag and the table type, then one SourceGridRow per grid row, reusing
            // row and cell Tags where present. Serialization errors are logged and reported, and
            // set DialogResult to Cancel.
            try
            {
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                //创建文档实例
                SourceGridTable sourceGridTable = new SourceGridTable();
                sourceGridTable.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridTable.RowCount = gridMulPrice.RowsCount;
                sourceGridTable.Width = gridMulPrice.Width;
                sourceGridTable.ForbidAddNewRow = this.cbForbidAddNewRow.Checked.ToString();
                // SelectedItem is expected to be non-null here. The blank entry chosen by
                // InitializeComponentStyle saves an empty table type.
                sourceGridTable.TableType = this.cbxTableType.SelectedItem.ToString();
                sourceGridTable.SourceGridRows = new List<SourceGridRow>();
                SourceGridRow titleRow = null;
                //生成表格型的表体网格
                for (int i = 0; i < gridMulPrice.Rows.Count; i++)
                {
                    // Reuses the row object that laid out the row so that its IsTitle, level and
                    // height are kept. Rows inserted without one get an empty SourceGridRow.
                    SourceGridRow sourceGridRow = (SourceGridRow)gridMulPrice.Rows[i].Tag;
                    if (sourceGridRow == null)
                    {
                        sourceGridRow = new SourceGridRow();
                    }
                    if (!string.IsNullOrEmpty(sourceGridRow.IsTitle) && sourceGridRow.IsTitle.ToLower() == @"true")
                    {
                        titleRow = sourceGridRow;
                    }
                    // Columns are rebuilt for every row, so the column list from the file is
                    // replaced by one entry per current grid column.
                    sourceGridRow.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        var currCell = (Cell)gridMulPrice[i, j];
                        var currColumn = (SourceGridCloumn)gridMulPrice[i, j].Tag;
                        if (currColumn == null)
                        {
                            currColumn = new SourceGridCloumn();
                        }
                        //每一行
                        currColumn.ContentValue = (currCell.Value != null) ? currCell.Value.ToString() : string.Empty;
                        currColumn.Rowspan = currCell.RowSpan.ToString();
                        currColumn.Colspan = currCell.ColumnSpan.ToString();
                        currColumn.RealCol = currCell.Column.Index.ToString();//需要加上原列数主要为了顺序问题。
                        // Width is saved as a whole percentage of the grid width, e.g. a 220-pixel
                        // column in an 880-pixel grid saves "25%". Convert.ToInt32 rounds a
                        // fraction of exactly .5 to the nearest even number.
                        var tempWidth = Convert.ToInt32((gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width)) * 100);
                        currColumn.Width = tempWidth.ToString() + @"%";
                        //默认值
                        var tempStyle = string.Empty;
                        var tempContentAlignment = string.Empty;
                        // Title rows use each column's header alignment and a grey background.
                        // Other rows take their alignment from the same column of the last title
                        // row seen, so a title row has to come before any data row.
                        if (!string.IsNullOrEmpty(sourceGridRow.IsTitle) && sourceGridRow.IsTitle.ToLower() == @"true")
                        {
                            tempContentAlignment = currColumn.ColHeaderAlignment;
                            tempStyle += @"background-color: #dedede;";
                        }
                        else
                        {
                            tempContentAlignment = titleRow.SourceGridColumns[j].ContentAlignment;
                            tempStyle += @"background-color: #ffffff;";
                        }
                        // Turns the alignment keyword into a CSS text-align rule. Empty or unknown
                        // values fall back to centre.
                        switch (tempContentAlignment)
                        {
                            case @"alignmentCenter":
                                tempStyle += @"text-align:center;";
                                break;
                            case @"alignmentLeft":
                                tempStyle += @"text-align:left;";
                                break;
                            case @"alignmentRight":
                                tempStyle += @"text-align:right;";
                                break;
                            default:
                                tempStyle += @"text-align:center;";
                                break;
                        }
                        currColumn.Style = tempStyle;
                        sourceGridRow.SourceGridColumns.Add(currColumn);
                    }
                    sourceGridTable.SourceGridRows.Add(sourceGridRow);
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridTable, filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(@"序列化保存表体xml文件出错", ex);
                FrmMessage.Show(string.Format(@"更新{0}失败，原因：{1}", Consts.tableName, ex.Message));
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Row 0 gets height 40 and isTitle "true", every other row height 27 and "false". The
        /// row's rowType attribute is copied from its first cell when set.
        /// </summary>
        private void SaveRowXMLElement(XmlElement rowNode, int i)
        {
            if (i == 0)
            {
                rowNode.SetAttribute(@"height", @"40");
                rowNode.SetAttribute(@"isTitle", @"true");
            }
            else
            {
                rowNode.SetAttribute(@"height", @"27");
                rowNode.SetAttribute(@"isTitle", @"false");
            }
            var curRow = (Cell)gridMulPrice[i, 0];
            if (!string.IsNullOrEmpty(curRow.RowType))
            {
                rowNode.SetAttribute(@"rowType", curRow.RowType);
            }

        }

        /// <summary>
        /// Writes a header column node: its width as an integer percentage of girdWidth, then the
        /// attributes from the row-0 Tag. A column without a Tag gets fixed defaults: fillable,
        /// centred and no type.
        /// </summary>
        private void SaveColumnHeaderXMLElement(XmlElement columnNode, int i, int k, int girdWidth)
        {
            var tempWidth = Convert.ToInt32(((double)gridMulPrice[i, k].Column.Width / girdWidth * 100));
            columnNode.SetAttribute(@"width", tempWidth.ToString() + @"%");
            var firstRowCell = (Cell)gridMulPrice[0, k];

            if (firstRowCell.Tag != null)
            {
                var currColumn = (SourceGridCloumn)firstRowCell.Tag;
                columnNode.SetAttribute(@"isNeedFill", currColumn.IsNeedFill);
                columnNode.SetAttribute(@"colHeaderAlignment", @"alignmentCenter");
                columnNode.SetAttribute(@"contentAlignment", currColumn.ContentAlignment);
                columnNode.SetAttribute(@"colType", currColumn.ColType);
                //根据勾选的方向设置对齐方式
                var tempStyle = string.Empty;
                switch (currColumn.ColHeaderAlignment)
                {
                    case @"alignmentCenter":
                        tempStyle = @"text-align:center;";
                        break;
                    case @"alignmentLeft":
                        tempStyle = @"text-align:left;";
                        break;
                    case @"alignmentRight":
                        tempStyle = @"text-align:right;";
                        break;
                    default:
                        tempStyle = @"text-align:center;";
                        break;
                }
                columnNode.SetAttribute(@"style", tempStyle);
            }
            else
            {
                columnNode.SetAttribute(@"isNeedFill", @"true");
                columnNode.SetAttribute(@"colHeaderAlignment", @"alignmentCenter");
                columnNode.SetAttribute(@"contentAlignment", @"alignmentCenter");
                columnNode.SetAttribute(@"colType", @"");
                columnNode.SetAttribute(@"style", @"text-align:center;");
            }
        }

        /// <summary>
        /// Writes only a style attribute for a data column, derived from its header Tag's content
        /// alignment. A column without a Tag gets no attribute.
        /// </summary>
        private void SaveColumnXMLElement(XmlElement columnNode, int i, int k)
        {
            var firstRowCell = (Cell)gridMulPrice[0, k];
            if (firstRowCell.Tag != null)
            {
                var currColumn = (SourceGridCloumn)firstRowCell.Tag;
                if (currColumn != null)
                {
                    //根据勾选的方向设置对齐方式
                    var tempStyle = string.Empty;
                    switch (currColumn.ContentAlignment)
                    {
                        case @"alignmentCenter":
                            tempStyle = @"text-align:center;";
                            break;
                        case @"alignmentLeft":
                            tempStyle = @"text-align:left;";
                            break;
                        case @"alignmentRight":
                            tempStyle = @"text-align:right;";
                            break;
                        default:
                            tempStyle = @"text-align:center;";
                            break;
                    }
                    columnNode.SetAttribute(@"style", tempStyle);
                }
            }
        }

        #endregion
        #endregion
        /// <summary>
        /// 根据xml导出excel
        /// </summary>
        private void lblExportTemplate_Click(object sender, EventArgs e)
        {
            //初始化Excel
            string strPath = MulPriceXmlToExcel.XmlToExcel(_tableBookmarkXMLPath);
            // Exports an Excel template from the bookmark XML path. When the returned file does
            // not exist the click does nothing more. Otherwise the user may open Explorer with
            // that file selected.
            if (!File.Exists(strPath))
            {
                return;
            }
            //提示是否打开文件位置
            DialogResult result = FrmMessage.Show(@"是否打开文件位置！", FrmMessageType.OKCancel);
            if (result == DialogResult.OK)
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(@"Explorer.exe");
                startInfo.Arguments = @"/e,/select," + strPath;
                System.Diagnostics.Process.Start(startInfo);
            }
        }

        private void lblImportData_Click(object sender, EventArgs e)
        {
            // Imports the chosen .xlsx or .xls file into the grid through SourceGridHelper.
            // Cancelling the dialog changes nothing.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = @"Excel文件|*.xlsx;*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                SourceGridHelper.ImportData(dialog.FileName, gridMulPrice, null);
            }
        }

        /// <summary>
        /// Applies the chosen type to currentCol only, and only when its header has a Tag. The type
        /// code is the dictionary key whose name matches, or empty when none does. A non-required
        /// column also gets the type's header image. Errors, such as a null selection after the
        /// list is cleared, are logged only.
        /// </summary>
        private void cbxCellType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cell cell = (Cell)gridMulPrice[0, currentCol];
                if (cell.Tag != null)
                {
                    var sourceGridCloumn = (SourceGridCloumn)cell.Tag;
                    sourceGridCloumn.ColType = string.Empty;
                    foreach (KeyValuePair<string, string> kvp in dicCellType)
                    {
                        if (kvp.Value.Equals(this.cbxCellType.SelectedItem.ToString()))
                        {
                            sourceGridCloumn.ColType = kvp.Key.ToString();
                            //非必填的情况下才会根据列类型添加图示
                            if (sourceGridCloumn.IsMust == @"false")
                            {
                                cell.Image = GeneralTableSourceGridFileHelper.CreateColumnView(sourceGridCloumn.ColType);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

        }

        /// <summary>
        /// Rebuilds cbxCellType and dicCellType from the cell-type rows whose tableName equals the
        /// selected table type, with a blank entry first. The blank table type leaves just that
        /// entry. Codes must be unique within one table type, since Dictionary.Add throws on a
        /// repeated key.
        /// </summary>
        private void cbxTableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxTableType.SelectedIndex > -1)
            {
                cbxCellType.Items.Clear();
                dicCellType.Clear();
                cbxCellType.Items.Add(@"");
                string typeName = cbxTableType.SelectedItem.ToString();
                if (!string.IsNullOrEmpty(typeName))
                {
                    foreach (DataRowView dtRow in this.dsCellType.Tables[0].DefaultView)
                    {
                        if (dtRow["tableName"].ToString() == typeName)
                        {
                            dicCellType.Add(dtRow["code"].ToString(), dtRow["name"].ToString());
                            cbxCellType.Items.Add(dtRow["name"].ToString());
                            this.gridMulPrice.Refresh();
                        }
                    }
                }
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves "required" into the selected columns' Tags, then marks their headers with the
        /// required image.
        /// </summary>
        private void rbIsMustFill_Click(object sender, EventArgs e)
        {
            if (rbIsMustFill.Checked)
            {
                SaveGridData();
                SetCellMustFill(true);
            }
        }
        /// <summary>
        /// 设置单列是否必填
        /// </summary>
        /// <param name="columnNum"></param>
        /// <param name="isMust"></param>
        private void SetCellMustFill(int columnNum, bool isMust)
        {
            // Sets or clears the required-mark image on the column's header cell only, and redraws
            // the grid.
            Consts.IsMulPriceEdited = true;
            var cell = (Cell)gridMulPrice[0, columnNum];
            if (isMust)
            {
                cell.Image = Properties.Resources.必填;
            }
            else
            {
                cell.Image = null;
            }
            this.gridMulPrice.Refresh();
        }

        /// <summary>
        /// 设置选择列是否必填
        /// </summary>
        /// <param name="isMust">true为必填</param>
        private void SetCellMustFill(bool isMust)
        {

            // Applies SetCellMustFill(int, bool) to each distinct selected column. Nothing happens
            // when nothing is selected.
            Consts.IsMulPriceEdited = true;
            RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();

            if (rr.m_RangeCollection.Count == 0) return;
            this._gridSelectedColumnAttributesList = new List<SourceGridCloumn>();
            CreateSelectedColumnListForGridRange(rr.m_RangeCollection, out this._gridSelectedColumnList);
            foreach (int i in _gridSelectedColumnList)
            {
                SetCellMustFill(i, isMust);
            }
        }

        private void rbIsMustFillN_Click(object sender, EventArgs e)
        {
            // Saves "not required" into the selected columns' Tags and removes their header
            // images.
            if (rbIsMustFillN.Checked)
            {
                SaveGridData();
                SetCellMustFill(false);
            }
        }


    }
}
