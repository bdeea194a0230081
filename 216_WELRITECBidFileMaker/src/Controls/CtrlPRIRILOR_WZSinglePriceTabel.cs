/*
 * Builds an editable price grid from a table XML file, recomputes each row's unit price whenever a
 * cell value changes, and writes the grid back out as XML and into the table of an HTML page. The
 * constructor reads a MulPriceFileItem for the title, unit and memo text, then ImportDataMulPrice
 * fills the SourceGrid cells and records which columns play price roles, taken from the colType
 * attributes of row 0. Those column indexes drive ReCalcTotalPrice, GetPriceList, the numeric key
 * filter and paste validation. The control registers itself as the grid's IController, so
 * OnValueChanged recalculates and raises SinglePriceChangedEvent per row and
 * SinglePriceChangedEvent2 once. SaveData writes the grid with SaveGridXML and then splices that
 * XML into the price-table HTML, after detecting the HTML file's encoding.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using SourceGrid.Cells.Controllers;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using Comm.Library;
using Comm.Controls;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BidFileMaker.Controls;
using WELRITEC.BidFileMaker.Model;
using TextBox = SourceGrid.Cells.Editors.TextBox;


namespace WELRITEC.BidFileMaker.Controls
{
    /// <summary>
    /// 单一报价表编辑器
     /// </summary>
    public partial class CtrlPRIRILOR_WZSinglePriceTabel : UserControl, IController
    {

        #region 公共事件
        /// <summary>
        /// 单一价格表发生变化事件执行方式    行  ， 金额
        /// </summary>
        public event SinglepriceChangeDelegate SinglePriceChangedEvent;
        /// <summary>
        /// 单一价格表发生变化事件（带行参数）执行方式    行  ， 金额
        /// </summary>
        public event SinglepriceChangeDelegate2 SinglePriceChangedEvent2;
        
        /// <summary>
        /// 选择币种
        /// </summary>
        public event WELRITEC.BidFileMaker.Controls.CurrencySelectedChanged CurrencySelectedChangedEvent;

        #endregion

        #region 局部变量

     

        /// <summary>
        /// Recreated empty at the start of every ImportDataMulPrice call, together with the three
        /// lists below.
        /// </summary>
        private List<int> autoAddColumnsIndex; 
        private List<int> imageColumnsIndex;
        /// <summary>
        /// Columns whose title-row td has isNeedFill="true"; only data cells in these columns get
        /// an editor that opens on F2, double click or single click, both on import and in
        /// InserRowMethod.
        /// </summary>
        private List<int> editColsIndex;
        /// <summary>
        /// Rows whose tr carried isTitle="true"; SaveGridXML writes width percentages and the row-0
        /// column attributes only for these rows, and it writes isTitle from membership in this
        /// list.
        /// </summary>
        private List<int> titleRowsIndex;

        #endregion

        #region 公共属性


        /// <summary>
        /// 对应MulPriceFileItem.xml
        /// </summary>
        MulPriceFileItem _mulPriceFileItem=null;

        #endregion

        #region 私有属性

        /// <summary>
        /// Each role index stays -1 until a row-0 header cell with the matching colType sets it;
        /// ReCalcTotalPrice tests these -1 values to choose which formula applies.
        /// </summary>
        int _totalRowIndex = -1;
        int _numberColIndex = -1; //序号 编号列索引
        int _singlePriceColIndex = -1;
        int _priceColIndex = -1;
        int _basePriceColIndex = -1;
        int _floatPercentColIndex = -1;
        int _nameColIndex = -1; //说明列索引
        /// <summary>
        /// Unlike the single-valued indexes, several columns can have colType additionalPrice;
        /// every one is added into the unit price in the formula without a markup column.
        /// </summary>
        List<int> _additionalPriceColIndexList = new List<int>(); //附加价格（如 模块2 or 选件）
        /// <summary>
        /// Rebuilt by GetPriceList after every recalculation; it holds only the non-blank unit
        /// prices, so its positions shift relative to grid rows whenever a row's unit price cell is
        /// blank.
        /// </summary>
        public List<double> _PriceList = null;
        public double TotalPrice = 0d;

        /// <summary>
        /// Path of the MulPriceFileItem XML that supplies the title, unit and instruction text.
        /// </summary>
        string _mulPriceFileItemPath = "";
        /// <summary>
        /// Path of the table XML; besides the first import, InserRowMethod and
        /// ConverFromExcelToGrid reload it to read the header row's type attributes.
        /// </summary>
        string _mulPriceXmlPath = "";
        /// <summary>
        /// These strings are compared with the rowType attribute of tr elements and the colType
        /// attribute of header td elements in the table XML.
        /// </summary>
        string _headerTypeStr = "header";
        string _dataTypeStr = "data";
        string _totalPriceTypeStr = "totalPrice";
        string _numberColStr = "number";
        string _singlePriceColStr = "singlePrice";
        string _priceColStr = "price";
        string _basePriceColStr = "basePrice";
        string _floatPercentColStr = "floatPrice";
        string _additionalPriceColStr = "additionalPrice";
        /// <summary>
        /// Set by cell edits and row operations; SaveData writes files only while this is true and
        /// clears it after a successful save.
        /// </summary>
        public bool _isValueChanged = false;
        /// <summary>
        /// True only while ImportDataMulPrice is building cells, so OnValueChanged ignores the
        /// value assignments made during loading.
        /// </summary>
        private bool isLoadingGrid = false;


        /// <summary>
        /// Supplies the file names used by SaveData and ConvertMulGridFromXMLToHTML and the table
        /// type tested in ReCalcTotalPrice; the parameterless constructor leaves it null.
        /// </summary>
        public BidPriceTableItemInfo _btInfo = null;

        #endregion

        /// <summary>
        /// Builds only the layout; no table is loaded and _mulPriceFileItem and _btInfo stay null.
        /// </summary>
        public CtrlPRIRILOR_WZSinglePriceTabel()
        {
            InitializeComponent();
        }

       
        /// <summary>
        /// itemPath points at the MulPriceFileItem XML and mulPriceXmlPath at the table XML; the
        /// labels are filled before the table file is checked, so a missing table still shows its
        /// title, unit and memo.
        /// </summary>
        public CtrlPRIRILOR_WZSinglePriceTabel(BidPriceTableItemInfo btInfo, 
            string itemPath, string mulPriceXmlPath)
        {
            InitializeComponent();

            _mulPriceFileItemPath = itemPath;
            _mulPriceXmlPath = mulPriceXmlPath;
            _btInfo = btInfo;

            // Name, Unit and Instruction from this object replace the designer's default texts;
            // Unit is read again by ReCalcTotalPrice to choose the rounding.
            _mulPriceFileItem = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(itemPath);
            lblName.Text = _mulPriceFileItem.Name;
            lblUnit.Text = _mulPriceFileItem.Unit;
            rtxtMemo.Text = _mulPriceFileItem.Instruction;


            // A missing table file shows a modal message and ends the constructor early, leaving
            // the grid empty and skipping the localized instruction text.
            if (!File.Exists(_mulPriceXmlPath))
            {
                FrmMessage.ShowModal("缺失报价清单文件！");
                return;
            }
            ImportDataMulPrice(_mulPriceXmlPath);
            // Cleared after the import so a freshly loaded table does not count as an unsaved
            // change.
            Consts.MulPriceGridChanged = false;

            // The language helper returns the text stored under this key, with the second argument
            // as the fallback.
            lblInstruction.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlPRIRILOR_WZSinglePriceTabel_lblInstruction","     填表说明：");
         
        }

        
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="filePath"></param>
        public void ImportDataMulPrice(string filePath)
        {
            // A missing file throws at once, before isLoadingGrid is set and before any list or
            // column index is reset.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                // Must be set before any cell value is assigned; the finally block clears it even
                // when the import fails.
                this.isLoadingGrid = true;

                XmlDocument xmlDoc = new XmlDocument();
                autoAddColumnsIndex = new List<int>();
                imageColumnsIndex = new List<int>();
                editColsIndex = new List<int>();
                titleRowsIndex = new List<int>();
                xmlDoc.Load(filePath);
                // Column widths for title rows are divided from this width below; the bottom panel
                // and the grid panel both have 15-pixel left and right padding.
                this.gridMulPrice.Width = this.pnlSelItemBottom.Width - 30;
             
                this.gridMulPrice.BackColor = Color.White;
                this.gridMulPrice.BorderStyle = BorderStyle.FixedSingle;
                this.gridMulPrice.SelectionMode = GridSelectionMode.Cell;
                // Each child of the root element is one tr and becomes one grid row; columnCount
                // must be present, because an empty attribute value makes Convert.ToInt32 throw
                // and the import fails.
                int rCount = xmlDoc.DocumentElement.ChildNodes.Count;
                int cCount = Convert.ToInt32(xmlDoc.DocumentElement.GetAttribute("columnCount"));
                this.gridMulPrice.Redim(rCount, cCount);
               
                this.gridMulPrice.EnableSort = false;

                // Registers this control's IController methods on the grid, so mouse, click and
                // value-change callbacks below reach this instance.
                this.gridMulPrice.Controller.AddController(this);
                List<int> editCols = editColsIndex;
                for (int i = 0; i < rCount; i++)
                {
                    bool isTitle = false;
                    // isTitle is optional and defaults to false; when present it must parse as a
                    // Boolean, so the "True" and "False" written by SaveGridXML round-trip.
                    if (xmlDoc.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null)
                    {
                        isTitle = Boolean.Parse(xmlDoc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);
                    }
                    // The height attribute is required: a tr without it makes this line throw and
                    // aborts the whole import.
                    int height = int.Parse(xmlDoc.DocumentElement.ChildNodes[i].Attributes["height"].Value);
                   
                   
                    // Every loaded row gets height 40 whatever the XML says.
                    this.gridMulPrice.Rows[i].Height = 40 ;

                    //设置列头样式
                    XmlNode rowNode = xmlDoc.DocumentElement.ChildNodes[i];
                    // nodeIndex walks the td children separately from the column j, because a span
                    // set on an earlier cell occupies grid positions that have no td of their own.
                    // Example: if td 0 of a row has colspan 2, position j=1 is already filled, the
                    // loop skips it without consuming a td, and td 1 lands at j=2.
                    int nodeIndex = 0;
                    for (int j = 0; j < cCount; j++)
                    {

                        if (this.gridMulPrice[i, j] != null)
                        {
                            continue;
                        }

                        //需要填
                        if (isTitle)
                        {
                            // In title rows isNeedFill is required on every td; its value marks
                            // the column as a fill-in column for the data rows.
                            if (rowNode.ChildNodes[nodeIndex].Attributes["isNeedFill"].Value.ToString().ToLower() == "true")
                                if (!editCols.Contains(j))
                                    editCols.Add(j);
                            if (!titleRowsIndex.Contains(i))
                            {
                                titleRowsIndex.Add(i);
                            }
                        }
                      

                        //Cell properties and model
                        int rowSpan = System.Convert.ToInt32(rowNode.ChildNodes[nodeIndex].Attributes["rowspan"].Value);
                        // Read before the cell exists but applied only after value and editor are
                        // set, further down.
                        int colSpan = System.Convert.ToInt32(rowNode.ChildNodes[nodeIndex].Attributes["colspan"].Value);
                        string valText = rowNode.ChildNodes[nodeIndex].InnerText;

                        Cell cell = null;
                        cell = new Cell();
                        // The cell is placed in the grid first so the later lookups of
                        // gridMulPrice[i, j] and the span setting operate on it.
                        this.gridMulPrice[i, j] = cell;
                        SourceGrid.Cells.Views.Cell cellView = new SourceGrid.Cells.Views.Cell();
                        cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                        //以xml中的rowType为准
                        //set rowType
                        try
                        {
                            // rowType is read from the tr and copied onto every cell of the row;
                            // SaveGridXML later reads it back from the column-0 cell. Rows of the
                            // total-price type are tinted light green.
                            if (xmlDoc.DocumentElement.ChildNodes[i].Attributes["rowType"] !=null)
                            {
                                string rowType = xmlDoc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                                if (!string.IsNullOrEmpty(rowType))
                                {
                                    cell.RowType = rowType;
                                    //合计栏
                                    if (rowType == _totalPriceTypeStr)
                                    {
                                        cellView.BackColor = System.Drawing.Color.LightGreen;
                                    }
                                }
                            }
                            
                        }
                        catch (Exception )
                        {
                            // This fallback runs only when reading the attribute throws; a tr that
                            // simply lacks rowType keeps the cell's default RowType.
                            if (i == 0)
                            {
                                cell.RowType = _headerTypeStr;
                            }
                            else
                            {
                                cell.RowType = _dataTypeStr;
                            }
                        }
                        //set GridHeaderAttribute

                        if (i < 1)
                        {
                            // Only row 0 gets a GridHeaderAttribute; each missing attribute takes
                            // the default shown. Data rows, inserted rows and SaveGridXML all read
                            // column settings from this Tag on row 0.
                            GridHeaderAttribute colHeaderTag = new GridHeaderAttribute();
                            colHeaderTag.IsNeedFill = rowNode.ChildNodes[nodeIndex].Attributes["isNeedFill"] != null ? rowNode.ChildNodes[nodeIndex].Attributes["isNeedFill"].Value : "true";
                            colHeaderTag.Type = rowNode.ChildNodes[nodeIndex].Attributes["type"] != null ? rowNode.ChildNodes[nodeIndex].Attributes["type"].Value : "string";
                            colHeaderTag.ColType = rowNode.ChildNodes[nodeIndex].Attributes["colType"] != null ? rowNode.ChildNodes[nodeIndex].Attributes["colType"].Value : "string";
                            colHeaderTag.IsMust = rowNode.ChildNodes[nodeIndex].Attributes["isMust"] != null ? rowNode.ChildNodes[nodeIndex].Attributes["isMust"].Value : "false";
                            colHeaderTag.ColHeaderAlignment = rowNode.ChildNodes[nodeIndex].Attributes["colHeaderAlignment"] != null ? rowNode.ChildNodes[nodeIndex].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                            colHeaderTag.ContentAlignment = rowNode.ChildNodes[nodeIndex].Attributes["contentAlignment"] != null ? rowNode.ChildNodes[nodeIndex].Attributes["contentAlignment"].Value : "alignmentCenter";
                            colHeaderTag.SubjectTableID = rowNode.ChildNodes[nodeIndex].Attributes["subjectTableID"] != null ? rowNode.ChildNodes[nodeIndex].Attributes["subjectTableID"].Value : "";
                            colHeaderTag.IsCount = rowNode.ChildNodes[nodeIndex].Attributes["isCount"] != null ? rowNode.ChildNodes[nodeIndex].Attributes["isCount"].Value : "";
                            this.gridMulPrice[i, j].Tag = colHeaderTag;
                          

                            //设置为单价列的index
                            if (colHeaderTag.ColType == "name")
                            {
                                // Each recognized colType records its column; if two header cells
                                // share a single-valued colType, the later column wins.
                                _nameColIndex = j;
                            }
                            else if (colHeaderTag.ColType == _priceColStr)
                            {
                                _priceColIndex = j;
                            }
                            else if (colHeaderTag.ColType == _numberColStr)
                            {
                                _numberColIndex = j;
                            }
                            else if (colHeaderTag.ColType == _singlePriceColStr)
                            {
                                _singlePriceColIndex = j;
                            }
                            else if (colHeaderTag.ColType == _additionalPriceColStr)
                            {
                                //可有多个附加产品价格列
                                if (!_additionalPriceColIndexList.Contains(j))
                                {
                                    _additionalPriceColIndexList.Add(j);
                                }
                            }
                            else if (colHeaderTag.ColType == _basePriceColStr)
                            {
                                _basePriceColIndex = j;
                            }
                            else if (colHeaderTag.ColType == _floatPercentColStr)
                            {
                                _floatPercentColIndex = j;
                            }
                            //alignmentLeft, alignmentCenter, alignmentRight
                            if (colHeaderTag.ColHeaderAlignment == "alignmentLeft")
                            {
                                cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            else if (colHeaderTag.ColHeaderAlignment == "alignmentRight")
                            {
                                cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                            }
                        }

                        // Data and title rows take their alignment from the contentAlignment
                        // stored on row 0 of the same column, so they never read their own td for
                        // it.
                        if (i != 0)
                        {
                            if (this.gridMulPrice[0, j].Tag != null)
                            {
                                GridHeaderAttribute colDataTag = (this.gridMulPrice[0, j].Tag as GridHeaderAttribute);
                                //alignmentLeft, alignmentCenter, alignmentRight
                                if (colDataTag.ContentAlignment == "alignmentLeft")
                                {
                                    cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                                }
                                else if (colDataTag.ContentAlignment == "alignmentRight")
                                {
                                    cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                                }
                            }
                        }

                        // Example: with the grid 891 pixels wide and 6 columns, each column
                        // becomes 891 / 6 = 148 pixels by integer division, leaving 3 pixels
                        // unused.
                        if (isTitle)
                        {
                            this.gridMulPrice[i, j].Column.Width = (this.gridMulPrice.Width) / cCount;
                        }


                        //editor type and validation
                        TextBox boxEdit = new TextBox(typeof(string));
                        // Every cell gets a string text editor; numeric columns additionally get
                        // the keystroke filter attached below.
                        cell.Editor = boxEdit;

                        //number validation
                        XmlNode hearderRowNode = xmlDoc.DocumentElement.ChildNodes[0];
                        // The header type is looked up in row 0 at the same td position as the
                        // current cell.
                        string headerColType = hearderRowNode.ChildNodes[nodeIndex].Attributes["type"] != null ? hearderRowNode.ChildNodes[nodeIndex].Attributes["type"].Value : "string";
                        //若是数值
                        if (headerColType == "number"
                            //单价
                            || _priceColIndex == j || _numberColIndex == j || _singlePriceColIndex == j
                            || _floatPercentColIndex == j || _basePriceColIndex == j
                            || _additionalPriceColIndexList.Contains(j)
                            )
                        {
                            // A column counts as numeric when its header type is number or it
                            // holds any price role, including every additional-price column.
                            boxEdit.KeyPress += new KeyPressEventHandler(boxEdit_KeyPress);
                        }
                        // Only data cells in fill-in columns become editable; title rows and all
                        // other columns stay read-only.
                        if (editCols.Contains(j) && !isTitle)
                        {
                            if (this.gridMulPrice[i, j] == null)
                            {
                                cell.Editor.EditableMode = EditableMode.None;
                            }
                            else
                            {
                                cell.Editor.EditableMode = EditableMode.F2Key | EditableMode.DoubleClick | EditableMode.SingleClick;
                            }

                        }
                        else
                        {
                            cell.Editor.EditableMode = EditableMode.None;
                        }

                        // SetSpan after placement makes the covered positions non-null, which is
                        // what the skip at the top of the column loop depends on.
                        cell.Value = valText;
                        cell.SetSpan(rowSpan, colSpan);
                        cellView.WordWrap = true;
                        cell.View = cellView;

                        //column type

                        string colType = "";
                        // A td without a cellType attribute gets defaultCell; SaveGridXML writes
                        // back only totalPriceCell, turning every other value into defaultCell.
                        if (rowNode.ChildNodes[nodeIndex] != null &&
                            rowNode.ChildNodes[nodeIndex].Attributes["cellType"] != null)
                        {
                            colType = rowNode.ChildNodes[nodeIndex].Attributes["cellType"].Value;
                        }
                        if (!string.IsNullOrEmpty(colType))
                        {
                            cell.CellType = colType;
                        }
                        else
                        {
                            cell.CellType = "defaultCell";
                        }
                      
                        nodeIndex++;
                    }
                }
                // Trailing and in-between blank data rows from the template are removed here, then
                // the change flag is reset so loading does not count as an edit.
                DeleteEmptyRow(this.gridMulPrice);
                this.gridMulPrice.BringToFront();
                _isValueChanged = false;


            }
            catch (Exception ex)
            {
                // The error is logged and thrown on to the caller; the finally block still clears
                // isLoadingGrid.
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
            finally
            {
                this.isLoadingGrid = false;
            }
        }

        /// <summary>
        /// 删除空行
        /// </summary>
        /// <param name="grid"></param>
        public void DeleteEmptyRow(Grid grid)
        {
            //至少有一数据行
            bool hasDataRow = false;
            // Walks from the last row up to row 1, so row 0 (the header) is never examined or
            // removed.
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                // Despite its name, needDelete ends up true when the row has a non-empty value,
                // and such a row is kept.
                bool needDelete = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null && grid[i, j].Value != null
                        && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        needDelete = true;
                        hasDataRow = true;
                        break;
                    }
                }
                // A row without any non-empty value is removed, except that when no row below it
                // held data and it is row 1, the method stops and keeps it. Example: rows 1..3 all
                // blank → rows 3 and 2 go and row 1 stays; row 1 blank and row 2 filled → row 1 is
                // removed.
                if (!needDelete)
                {
                    if (i == 1 && !hasDataRow)
                    {
                        return;
                    }
                    grid.Rows.Remove(i);
                }
            }
        }

        /// <summary>
        /// 重置Grid的size属性
        /// </summary>
        private void ResetGridSize()
        {
            // Every column gets the same width, (grid width − 2) / column count; example: 891
            // pixels and 6 columns give 889 / 6 = 148. This runs on load, on grid panel resize and
            // after rows are added, deleted or pasted.
            for (int i = 0; i < this.gridMulPrice.RowsCount; i++)
            {
                for (int j = 0; j < this.gridMulPrice.ColumnsCount; j++)
                {
                    this.gridMulPrice[i, j].Column.Width = (this.gridMulPrice.Width - 2) / this.gridMulPrice.ColumnsCount;
                }
            }
        }


        /// <summary>
        /// 插入一行
        /// </summary>
        /// <param name="rowCount">第几行</param>
        private void InserRowMethod(int rowCount)
        {
            // The new row is inserted before running the column loop, so positions in row rowCount
            // may now be covered by a span that crossed the insertion point.
            this.gridMulPrice.Rows.Insert(rowCount);
            this.gridMulPrice.Rows[rowCount].Height = 30;

            XmlDocument xmlDoc = new XmlDocument();
            // The table XML is reloaded only to read the header row's type attribute for each
            // column.
            xmlDoc.Load(_mulPriceXmlPath);

            for (int j = 0; j < this.gridMulPrice.ColumnsCount; j++)
            {
                int colSpan = 1;
                int rowSpan = 1;
                int realRow = rowCount;
                int realCol = j;
                object val = null;
                // When the new position is covered by an existing spanning cell, that cell is
                // taken out and rebuilt at its start position with the same value and column span;
                // its row span grows by one when the position just below its current end is empty,
                // otherwise it stays the same.
                if (this.gridMulPrice[rowCount, j] != null)
                {
                    realRow = this.gridMulPrice[rowCount, j].Range.Start.Row;
                    realCol = this.gridMulPrice[rowCount, j].Range.Start.Column;
                    val = this.gridMulPrice[realRow, realCol].Value;
                    colSpan = this.gridMulPrice[realRow, realCol].ColumnSpan;

                    int next = this.gridMulPrice[realRow, realCol].Range.End.Row;
                    if (next + 1 < this.gridMulPrice.RowsCount && this.gridMulPrice[next + 1, realCol] == null)
                        rowSpan = this.gridMulPrice[realRow, realCol].RowSpan + 1;
                    else
                        rowSpan = this.gridMulPrice[realRow, realCol].RowSpan;

                    this.gridMulPrice[realRow, realCol] = null;
                }

                Cell cell = null;
                // Column 0 gets the header-style inset border from CreateCell; all other columns
                // get the plain view.
                if (j < 1)
                    cell = CreateCell("", Color.White, true);
                else
                    cell = CreateCell("", Color.White, false);

                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                view.WordWrap = true;
                if (this.gridMulPrice[0, j].Tag != null)
                {
                    GridHeaderAttribute colDataTag = (this.gridMulPrice[0, j].Tag as GridHeaderAttribute);
                    //alignmentLeft, alignmentCenter, alignmentRight
                    if (colDataTag.ContentAlignment == "alignmentLeft")
                    {
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if (colDataTag.ContentAlignment == "alignmentRight")
                    {
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    }
                }

                //number validation
                TextBox boxEdit = new TextBox(typeof(string));
                cell.Editor = boxEdit;

                XmlNode hearderRowNode = xmlDoc.DocumentElement.ChildNodes[0];
                // Here the header type is indexed by the column j directly, unlike the import,
                // which indexes by td position.
                string headerColType = hearderRowNode.ChildNodes[j].Attributes["type"] != null ? hearderRowNode.ChildNodes[j].Attributes["type"].Value : "string";
                //若是数值
                if (headerColType == "number"
                    //单价
                    || _priceColIndex == j || _numberColIndex == j || _singlePriceColIndex == j
                    || _floatPercentColIndex == j || _basePriceColIndex == j
                    || _additionalPriceColIndexList.Contains(j)
                    )
                {

                    boxEdit.KeyPress += new KeyPressEventHandler(boxEdit_KeyPress);
                }
                //缺省值
                if (editColsIndex.Contains(j))
                {
                    cell.Editor.EditableMode = EditableMode.F2Key | EditableMode.DoubleClick | EditableMode.SingleClick;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }

                cell.View = view;
                if (val != null)
                    cell.Value = val;

                // The rebuilt or new cell goes back at the span's start (or at the new position
                // when nothing covered it) before its span is applied.
                this.gridMulPrice[realRow, realCol] = cell;
                cell.SetSpan(rowSpan, colSpan);

            }


        }

        /// <summary>
        /// 单元格样式
        /// </summary>
        /// <param name="text"></param>
        /// <param name="color"></param>
        /// <param name="isHeader"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell CreateCell(string text, Color color, bool isHeader)
        {
            // Builds a centered, word-wrapped cell with a string editor; isHeader adds a dark-gray
            // inset border, and color becomes the background.
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell cellView = null;
            cellView = new SourceGrid.Cells.Views.Cell() { Font = new Font("微软雅黑", 10), TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter };
            if (isHeader)
                cellView.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
            TextBox edit = new TextBox(typeof(string));
            cell.Editor = edit;

           
            cellView.WordWrap = true;
            cellView.BackColor = color;

            cell.View = cellView;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// 将Excel的指定内容放到Grid中
        /// </summary>
        /// <param name="excelStr"></param>
        public void ConverFromExcelToGrid(string excelStr, Grid g)
        {
            //Excel中的每行数据
            string[] strs = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Splitting on CRLF with RemoveEmptyEntries already drops blank lines; the reverse
            // walk and Reverse below keep the remaining lines in their original order.
            if (strs == null || strs.Length == 0)
                return;
            List<string> ss = new List<string>();
            //去除空项数据
            for (int i = strs.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(strs[i]))
                {
                    ss.Add(strs[i]);
                }
            }
            ss.Reverse();
            //无数据返回
            if (ss.Count == 0)
                return;
            //选中的第一行行号
            RangeRegion region = this.gridMulPrice.Selection.GetSelectionRegion();
            if (region.m_RangeCollection.Count == 0)
                return;
            int startedRow = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
            int startedCol = region.m_RangeCollection[0].Start.Column;
            //行不够自动创建新行
            if ((g.RowsCount - startedRow) < ss.Count)
            {
                int needAddRow = ss.Count - (g.RowsCount - startedRow);
                for (int i = 0; i < needAddRow; i++)
                {
                    InserRowMethod(this.gridMulPrice.Rows.Count);
                }
                ResetGridSize();
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(_mulPriceXmlPath);
            //value是否合法
            int errCell = -1;
            bool isError = false;
            for (int i = 0; i < ss.Count; i++)
            {
                // Each line is split on tabs; values beyond the last grid column are dropped.
                // Example: 6 columns, start column 4 and a line of 5 values → lim = min(6 − 4, 5)
                // = 2, so only columns 4 and 5 are written.
                string[] valss = ss[i].Split('\t');
                //限制列
                int lim = g.ColumnsCount - startedCol < valss.Length ? g.ColumnsCount - startedCol : valss.Length;
                for (int j = 0; j < lim; j++)
                {
                  

                    // Surrounding double quotes are stripped before validation and assignment.
                    valss[j] = valss[j].Trim('"');
                    XmlNode hearderRowNode = xmlDoc.DocumentElement.ChildNodes[0];
                    string headerColType = hearderRowNode.ChildNodes[startedCol + j].Attributes["type"] != null ? hearderRowNode.ChildNodes[startedCol + j].Attributes["type"].Value : "string";   
                    //若是数值
                    if (headerColType ==  "number"
                        //单价
                        || _priceColIndex == startedCol + j || _numberColIndex == startedCol + j || _singlePriceColIndex == startedCol + j
                        || _floatPercentColIndex == startedCol + j || _basePriceColIndex == startedCol + j
                        || _additionalPriceColIndexList.Contains(startedCol + j)
                        )
                    {
                        // In numeric columns a non-empty value must parse as a double greater than
                        // zero; a rejected value leaves the cell unchanged and records its column,
                        // while empty values are written as they are.
                        string val = valss[j];
                        if (!string.IsNullOrEmpty(val))
                        {
                            double ty = -1;
                            if (!double.TryParse(val, out ty) || ty <= 0)
                            {
                                errCell = startedCol + j;
                                isError = true;
                                continue;
                            }
                        }
                    }
                    g[startedRow + i, startedCol + j].Value = valss[j];
                }
            }
            // One recalculation after the whole paste, then the error message; only the last
            // rejected column is reported, converted to 1-based. Example: errCell 3 shows column
            // 4.
            this.ReCalcTotalPrice(this.gridMulPrice);

            if (isError)
            {
                FrmMessage.ShowModal("第 " + (++errCell) + " 列必须是正数！");
            }


        }

        /// <summary>
        /// 重新计算总价
        /// </summary>
        public void ReCalcTotalPrice(Grid grid)
        {
            try
            {
                // Only the grid named gridMulPrice is recalculated; any other grid passes through
                // untouched.
                if (grid.Name == "gridMulPrice")
                {
                    string formatStr = "0.##";
                    string realUnitValue = "";
                    // The rounding pattern comes from the unit text of _mulPriceFileItem, not from
                    // lblUnit. Example: "单位：万元" → after the 3-character prefix "万元" remains → six
                    // decimals; "单位：万美元" does not contain "万元" → two decimals.
                    string unit = _mulPriceFileItem.Unit.ToString().Trim();
                    if (unit.StartsWith("单位：") || unit.StartsWith("单位:"))
                    {
                        realUnitValue = unit.Substring(3, unit.Length - 3);
                    }
                    //万元
                    if (realUnitValue.Contains("万元"))
                    {
                        formatStr = "0.######";
                    }

                    //单价列
                    if (_singlePriceColIndex != -1)
                    {
                        //有单价计算表
                        if (_basePriceColIndex != -1 && _floatPercentColIndex != -1)
                        {
                            for (int i = 1; i < grid.RowsCount; i++)
                            {
                                //单价
                                double xz1 = 0.0;
                                if (grid[i, _basePriceColIndex].Value != null && grid[i, _basePriceColIndex].Value.ToString().Trim() != "")
                                {
                                    // A value that fails to parse leaves 0; the rounded text is
                                    // written back into the base-price cell, so a blank-looking
                                    // result can become "0" only in the unit-price column, where
                                    // blank rows end up with "0".
                                    double.TryParse(grid[i, _basePriceColIndex].Value.ToString(), out xz1);
                                    //初始化，清除js返回的多余结果
                                    string temp = xz1.ToString(formatStr);
                                    xz1 = double.Parse(temp);
                                    grid[i, _basePriceColIndex].Value = temp;
                                }
                                float xz2 = 0.0f;
                                if (grid[i, _floatPercentColIndex].Value != null && grid[i, _floatPercentColIndex].Value.ToString().Trim() != "")
                                {
                                    // The markup is parsed as a float and stays 0 when blank or
                                    // unparsable.
                                    float.TryParse(grid[i, _floatPercentColIndex].Value.ToString(), out xz2);

                                }


                                //单价计算 
                                string TestSinglePrice = (xz1 * (1f + xz2)).ToString(formatStr);

                                double singlePrice = double.Parse(TestSinglePrice);

                                grid[i, _singlePriceColIndex].Value = TestSinglePrice;
                                // In this branch the per-row event fires for every row regardless
                                // of the table type.
                                if (SinglePriceChangedEvent != null)
                                {
                                    SinglePriceChangedEvent(i, singlePrice);
                                }
                            }
                        }
                        //无单价计算表      单价+多项附加费=单位总价
                        else
                        {
                            // Without a markup column the unit price is the base price (if that
                            // column exists) plus every non-blank additional-price column, each
                            // rounded and written back first. Example: base 10 and one addition
                            // 2.5 give "12.5".
                            for (int i = 1; i < grid.RowsCount; i++)
                            {
                                double singlePrice = 0;

                                if (_basePriceColIndex != -1)
                                {
                                    //单价列
                                    if (grid[i, _basePriceColIndex].Value != null && grid[i, _basePriceColIndex].Value.ToString().Trim() != "")
                                    {
                                        double.TryParse(grid[i, _basePriceColIndex].Value.ToString(), out singlePrice);
                                        //初始化，清除js返回的多余结果
                                        string temp = singlePrice.ToString(formatStr);
                                        singlePrice = double.Parse(temp);
                                        grid[i, _basePriceColIndex].Value = temp;
                                    }
                                }
                                //附加费
                                for (int j = 0; j < _additionalPriceColIndexList.Count; j++)
                                {
                                    if (grid[i, _additionalPriceColIndexList[j]].Value != null && grid[i, _additionalPriceColIndexList[j]].Value.ToString().Trim() != "")
                                    {
                                        double additionalValue = 0;
                                        double.TryParse(grid[i, _additionalPriceColIndexList[j]].Value.ToString(), out additionalValue);
                                        //初始化，清除js返回的多余结果
                                        string temp = additionalValue.ToString(formatStr);
                                        additionalValue = double.Parse(temp);
                                        grid[i, _additionalPriceColIndexList[j]].Value = temp;

                                        singlePrice += (double)additionalValue;
                                    }

                                }
                                string formatTotalValueStr = singlePrice.ToString(formatStr);
                                grid[i, _singlePriceColIndex].Value = formatTotalValueStr;

                                // For table type "11" the unit prices are still written into the
                                // grid, only the per-row event is skipped.
                                if (this._btInfo.SubjectItemPriceTableType != "11") //11 UPS 电池组价格
                                {
                                    if (SinglePriceChangedEvent != null)
                                    {
                                        SinglePriceChangedEvent(i, singlePrice);
                                    }
                                }


                            }
                        }

                    }
                    // SinglePriceChangedEvent2 fires once after all rows, even when no unit-price
                    // column exists.
                    if (SinglePriceChangedEvent2 != null)
                    {
                        if (SinglePriceChangedEvent2 != null)
                        {
                            SinglePriceChangedEvent2();
                        }
                    }

                    // GetPriceList runs inside this try, so a parse failure there is logged here
                    // like any other error; an exception mid-loop leaves earlier rows updated and
                    // skips the remaining events.
                    this.GetPriceList(grid);

                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
            }
        }


        public void GetPriceList(Grid grid)
        {
            _PriceList = new List<double>();
            for (int i = 1; i < grid.RowsCount; i++)
            {
                //单价
                object price = grid[i, _singlePriceColIndex].Value;
                if (price != null && price.ToString().Trim() != "")
                {
                    double p = Convert.ToDouble(price);
                    _PriceList.Add(p);
                }

            }
        }

        /// <summary>
        /// 设置提示文本
        /// </summary>
        /// <param name="visible"></param>
        /// <param name="tip"></param>
        public void SetTip(bool visible, string tip)
        {
            // lblTip starts hidden in the designer; callers show or hide it with new text.
            lblTip.Visible = visible;
            lblTip.Text = tip;
        }

        /// <summary>
        /// 将数转译为大写的货币单位
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private static string ConvertUpperPrice(string lowerPrice)
        {
            try
            {

                // Any parse or conversion failure is logged and turns into an empty string instead
                // of an exception.
                var num = decimal.Parse(lowerPrice);

                var result = new Comm.Library.RMBConvert().RMBMoney(num);

                return result;

            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }
     



        #region 数据操作

    
  
        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData()
        {
            try
            {
                // Focus moves to the top panel before the change flag is tested.
                this.pnlSelItemTop.Focus();
                if (_isValueChanged)
                {

                    // The grid XML is written first because ConvertMulGridFromXMLToHTML reads that
                    // same file back to build the HTML table; an exception shows a modal message
                    // and leaves _isValueChanged true, so a later call writes again.
                    string MulPriceGridXMLFilePath = System.IO.Path.Combine(Consts.BidEditPath, _btInfo.MulPriceGridXMLFileName);
                    SaveGridXML(MulPriceGridXMLFilePath);
                    ConvertMulGridFromXMLToHTML();
                    this._isValueChanged = false;
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(ex.Message);
            }
            finally
            {
            }


        }

     
        /// <summary>
        /// 保存Grid格式xml
        /// </summary>
        /// <param name="filePath"></param>
        public void SaveGridXML(string filePath)
        {
            //去除空行
            DeleteEmptyRow(this.gridMulPrice);

            if (File.Exists(filePath))
            {
                // The old file is deleted before the new one is built. Errors in this method are
                // logged and passed on to the caller.
                File.Delete(filePath);
            }

            try
            {
                if (this.gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement tableNode = xmlDoc.CreateElement("table");
                // The root element is named table and rows and cells tr and td, so the saved file
                // can be pasted into HTML by InsertTableToHTML with little change.
                tableNode.SetAttribute("rowCount", this.gridMulPrice.RowsCount.ToString());
                tableNode.SetAttribute("columnCount", this.gridMulPrice.ColumnsCount.ToString());
                tableNode.SetAttribute("width", this.gridMulPrice.Width.ToString());
                xmlDoc.AppendChild(tableNode);

                // Positions covered by an already written cell's span are collected here so each
                // merged cell produces exactly one td. Example: a cell at (1,0) with rowspan 2 and
                // colspan 2 adds (1,0), (1,1), (2,0) and (2,1), and those positions are skipped
                // later. X holds the row and Y the column.
                List<Point> containCellCoordinate = new List<Point>();
                for (int i = 0; i < this.gridMulPrice.RowsCount; i++)
                {
                    XmlElement rowNode = xmlDoc.CreateElement("tr");
                   
               
                    // Row 0 is saved with height 40 and every other row with 27; the import
                    // ignores these heights and uses 40 for all rows.
                    if (i<1)
                        rowNode.SetAttribute("height", "40");//多行单元格要设为统一高度
                    else
                        rowNode.SetAttribute("height", "27");

                    for (int j = 0; j < this.gridMulPrice.ColumnsCount; j++)
                    {
                        if (!containCellCoordinate.Contains(new Point(i, j)))
                        {

                            Cell savedCell = (Cell)this.gridMulPrice[i, j];
                            XmlElement tdNode = xmlDoc.CreateElement("td");
                            tdNode.InnerText = savedCell.Value != null ? savedCell.Value.ToString() : string.Empty;

                            tdNode.SetAttribute("rowspan", savedCell.RowSpan.ToString());
                            tdNode.SetAttribute("colspan", savedCell.ColumnSpan.ToString());
                            tdNode.SetAttribute("realCol", savedCell.Column.Index.ToString());

                            //set column type 
                            if (savedCell.CellType != null && savedCell.CellType == "totalPriceCell")
                            {
                                tdNode.SetAttribute("cellType", "totalPriceCell");
                            }
                            else
                            {
                                tdNode.SetAttribute("cellType", "defaultCell");
                            }
                            //如果是title 添加一些属性
                            if (titleRowsIndex.Contains(i))
                            {

                                // Title cells store their column width as a percentage of the grid
                                // width. Example: 148 / 891 × 100 = 16.6, rounded by
                                // Convert.ToInt32 to 17, giving "17%".
                                int prg = Convert.ToInt32((gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width)) * 100);
                                tdNode.SetAttribute("width", prg.ToString() + "%");
                                tdNode.SetAttribute("isEdit", "true");
                                // Title cells repeat the column settings held on row 0, including
                                // both alignment attributes.
                                Cell headerCell = (Cell)gridMulPrice[0, j];
                                if (headerCell.Tag != null)
                                {
                                    GridHeaderAttribute colHeaderAttr = (GridHeaderAttribute)headerCell.Tag;
                                    tdNode.SetAttribute("isNeedFill", colHeaderAttr.IsNeedFill);
                                    tdNode.SetAttribute("type", colHeaderAttr.Type);
                                    tdNode.SetAttribute("isMust", colHeaderAttr.IsMust);
                                    tdNode.SetAttribute("colType", colHeaderAttr.ColType);
                                    tdNode.SetAttribute("subjectTableID", colHeaderAttr.SubjectTableID);
                                    tdNode.SetAttribute("isCount", colHeaderAttr.IsCount);
                                    tdNode.SetAttribute("colHeaderAlignment", colHeaderAttr.ColHeaderAlignment);
                                    tdNode.SetAttribute("contentAlignment", colHeaderAttr.ContentAlignment);
                                }
                                else
                                {
                                    // Without a row-0 Tag the title cell gets fixed defaults and
                                    // no alignment attributes.
                                    tdNode.SetAttribute("isEdit", "true");
                                    tdNode.SetAttribute("isNeedFill", "true");
                                    tdNode.SetAttribute("type", "string");
                                    tdNode.SetAttribute("isMust", "false");
                                    tdNode.SetAttribute("colType", "string");
                                }

                            }

                            rowNode.AppendChild(tdNode);

                            for (int m = 0; m < savedCell.RowSpan; m++)
                            {
                                for (int n = 0; n < savedCell.ColumnSpan; n++)
                                {
                                    containCellCoordinate.Add(new Point(i + m, j + n));
                                }
                            }

                        }
                    }
                    // Boolean.ToString writes "True" or "False", which Boolean.Parse accepts on
                    // the next import.
                    rowNode.SetAttribute("isTitle", titleRowsIndex.Contains(i).ToString());

                    // The row type is taken from the column-0 cell only; when it is empty, row 0
                    // still gets the header type and other rows get no rowType attribute.
                    Cell firstCell = (Cell)this.gridMulPrice[i, 0];
                    if (!String.IsNullOrEmpty(firstCell.RowType))
                    {
                        rowNode.SetAttribute("rowType", firstCell.RowType);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            rowNode.SetAttribute("rowType", _headerTypeStr);
                        }
                    }

                    
                    tableNode.AppendChild(rowNode);

                }
                // The document is saved only after every row is built; errors are logged and
                // rethrown after the old file has already been deleted.
                xmlDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                throw;
            }
        }




       
        #endregion

        /// <summary>
        /// 价格清单中多报价控件转换成HTML
        /// </summary>
        public void ConvertMulGridFromXMLToHTML()
        {
            // All three names come from _btInfo and live under Consts.BidEditPath; the grid XML is
            // spliced into the price-table HTML file.
            string mulPriceGridXMLFilePath = System.IO.Path.Combine(Consts.BidEditPath, _btInfo.MulPriceGridXMLFileName);
            string mulPriceGridHTMLFilePath = System.IO.Path.Combine(Consts.BidEditPath, _btInfo.MulPriceGridHtmlFileName);
            string priceTableHtmlPath = System.IO.Path.Combine(Consts.BidEditPath, _btInfo.PriceTableHtmlFileName);
            XmlInsertToHtml(mulPriceGridXMLFilePath, priceTableHtmlPath);
        }

        /// <summary>
        /// 插入model xml表格到待处理页面
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="htmlPath"></param>
        public void XmlInsertToHtml(string xmlPath, string htmlPath)
        {
            // The HTML file is read and rewritten with the encoding detected from its bytes, so
            // its encoding is kept.
            Encoding ecoding = GetType(htmlPath);
            StreamReader fs = new StreamReader(htmlPath, ecoding);
            string htmlStr = fs.ReadToEnd();
            fs.Close();

            // Everything from the first "<table" to the end of the last "</table>" (8 characters)
            // is replaced, so several tables in the page collapse into one. A page without both
            // tags makes the Substring calls throw.
            int tableBegin = htmlStr.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int tableEnd = htmlStr.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string htmlStart = htmlStr.Substring(0, tableBegin);
            string htmlEnd = htmlStr.Substring(tableEnd + 8, htmlStr.Length - tableEnd - 8);

            string tableHtmlStr = InsertTableToHTML(xmlPath, ecoding);

            string resultStr = htmlStart + tableHtmlStr + htmlEnd;
            // The HTML file is overwritten in place.
            StreamWriter sw = new StreamWriter(htmlPath, false, ecoding);
            sw.Write(resultStr);
            sw.Close();

        }

        /// <summary>
        /// 将表格写入HTML模板
        /// </summary>
        /// <param name="xmlTableFile"></param>
        /// <param name="ecoding"></param>
        /// <returns></returns>
        private string InsertTableToHTML(string xmlTableFile, Encoding ecoding)
        {
            // The saved grid XML is read as UTF-8 and converted only when the page encoding is not
            // Encoding.UTF8.
            StreamReader sr = new StreamReader(xmlTableFile, Encoding.UTF8);
            string tableHtmlStr = sr.ReadToEnd();
            if (ecoding != Encoding.UTF8)
            {
                tableHtmlStr = utf8_gb2312(tableHtmlStr);
            }
            sr.Close();
            string tableStyle = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            // Everything before the first "<tr" (the XML declaration and the opening table element
            // with its row and column counts) is dropped and replaced by the styled table tag; the
            // XML's own closing table tag remains at the end.
            int trBegin = tableHtmlStr.IndexOf("<tr");
            tableHtmlStr = tableStyle + tableHtmlStr.Substring(trBegin, tableHtmlStr.Length - trBegin);
            return tableHtmlStr;
        }

        /// <summary>
        /// Encodes the text to UTF-8, converts those bytes to gb2312 and decodes them again, so the
        /// result is the same text except characters without a gb2312 mapping, which the default
        /// fallback replaces.
        /// </summary>
        public string utf8_gb2312(string text)
        {
            // 创建两个Encoding对象   
            Encoding utf8 = System.Text.Encoding.GetEncoding("utf-8");
            Encoding gb2312 = System.Text.Encoding.GetEncoding("gb2312");

            // 将字符串转换为utf-8字节数组   
            byte[] gb = utf8.GetBytes(text);

            // 执行编码转换操作
            gb = Encoding.Convert(utf8, gb2312, gb);

            // 返回转换编码后的字符串结果   
            return gb2312.GetString(gb);
        }

        /// <summary>  
        /// 给定文件的路径，读取文件的二进制数据，判断文件的编码类型  
        /// </summary>  
        /// <param name="FILE_NAME">文件路径</param>  
        /// <returns>文件的编码类型</returns>  
        public static System.Text.Encoding GetType(string FILE_NAME)
        {
            // The file is opened read-only and closed after detection.
            FileStream fs = new FileStream(FILE_NAME, FileMode.Open, FileAccess.Read);
            Encoding r = GetEncodingType(fs);
            fs.Close();
            return r;
        }

        /// <summary>  
        /// 通过给定的文件流，判断文件的编码类型  
        /// </summary>  
        /// <param name="fs">文件流</param>  
        /// <returns>文件的编码类型</returns>  
        public static System.Text.Encoding GetEncodingType(FileStream fs)
        {
            Byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            Byte[] UnicodeBIG = new Byte[] { 0xFE, 0xFF, 0x00 };
            Byte[] UTF8 = new Byte[] { 0xEF, 0xBB, 0xBF }; //带BOM 
            Encoding reVal = Encoding.Default;

            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            // The whole file is read into memory before the first bytes are tested.
            int.TryParse(fs.Length.ToString(), out i);
            Byte[] ss = r.ReadBytes(i);
            // The UTF-8 test runs first: any byte sequence that passes IsUTF8Bytes, including
            // plain ASCII and an empty file, yields UTF8 before the first three bytes are indexed.
            // A non-empty file shorter than three bytes that fails that test makes the byte
            // indexing throw.
            if (IsUTF8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = Encoding.UTF8;

            }
            else if (ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
            {
                reVal = Encoding.BigEndianUnicode;

            }
            else if (ss[0] == 0xFF && ss[1] == 0xFE)
            {
                reVal = Encoding.Unicode;

            }
            else
            {
                // Files matching no test fall back to the system default code page.
                reVal = Encoding.Default;
            }
            r.Close();
            return reVal;
        }
        /// <summary>
        /// charByteCounter holds the bytes still expected for the current character, counting the
        /// lead byte. Example: lead byte 0xE4 shifts left to 0xC8 and 0x90 before the top bit
        /// clears, so the counter reaches 3 and the next two bytes must each have 10 in their top
        /// two bits.
        /// </summary>
        private static bool IsUTF8Bytes(byte[] data)
        {
            int charByteCounter = 1; //计算当前正分析的字符应还有的字节数  
            byte curByte; //当前分析的字节.  
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        //判断当前  
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X  
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1  
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }

            }
            // Data that ends in the middle of a multi-byte sequence throws rather than returning
            // false, so GetEncodingType fails for such a file.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }


 

        #region event

        /// <summary>
        /// 价格编辑键输入检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boxEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            //允许删除按键
            if (e.KeyChar == 8)
            {
                return;
            }

            // The editor's current text is read before the key is applied, so the checks below see
            // the value without the new character.
            object cellValue = ((TextBox)sender).GetEditedValue();
            string currTextBoxValue = "";
            if (cellValue != null)
            {
                currTextBoxValue = cellValue.ToString();
            }

            TextBox box = sender as TextBox;
            //只允许第一位输入负号
            if (e.KeyChar.Equals('-'))
            {
                // A minus is rejected unless the caret is at position 0 and the text does not
                // already start with a minus.
                if (box.Control.SelectionStart > 0)
                {
                    e.Handled = true;
                }
                if (currTextBoxValue.Length > 0 && currTextBoxValue[0] == '-')
                {
                    e.Handled = true;
                }
            }



            //只能有一个小数点

            else if (e.KeyChar.Equals('.'))
            {

                if (currTextBoxValue.Contains("."))
                {
                    e.Handled = true;
                }

            }
            else if (!Char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }

        }

        private void CtrlPRIRILORPriceTabel_Load(object sender, EventArgs e)
        {
            //引入货币设置
            if (Consts.IsCurrencySelect)
            {
                // Setting SelectedIndex to 0 raises comBoxCurrency_SelectedIndexChanged, which
                // rewrites lblUnit, raises CurrencySelectedChangedEvent and sets
                // Consts.MulPriceGridChanged, which is put back once the saved currency is shown.
                bool gridChanged = Consts.MulPriceGridChanged;
                InitializecbBox();
                // The currency saved in BidPrice.xml comes from the first BidPriceItems entry
                // only; assigning its name to Text selects the matching item and raises the change
                // handler again.
                string PriceXmlPath = Consts.BidEditPath + "\\BidPrice.xml";
                BidPriceInfoList PriceInfoItem = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(PriceXmlPath);
                if (PriceInfoItem != null && PriceInfoItem.BidPriceItems != null && PriceInfoItem.BidPriceItems.Count > 0)
                {
                    if (PriceInfoItem.BidPriceItems[0].PriceItem != null)
                    {
                        if (!string.IsNullOrEmpty(PriceInfoItem.BidPriceItems[0].PriceItem.CurrencyName))
                        {
                            comBoxCurrency.Text = PriceInfoItem.BidPriceItems[0].PriceItem.CurrencyName;
                        }
                    }
              
                }
                Consts.MulPriceGridChanged = gridChanged;
            }
            else
            {
                // Without currency selection the unit label keeps the text from _mulPriceFileItem
                // and is shown in red instead.
                this.comBoxCurrency.Visible = false;
                this.labCurrency.Visible = false;
                this.lblUnit.ForeColor = Color.Red;
            }
            // Column widths are recalculated now that the control has its final size.
            ResetGridSize();
            Clipboard.Clear();
        }

        /// <summary>
        /// 币种选择
        /// </summary>
        private void InitializecbBox()
        {

            comBoxCurrency.DisplayMember = "CurrencyName";
            comBoxCurrency.ValueMember = "CurrencyCode";
            // Binding the list and selecting index 0 both happen before any saved currency is
            // applied in the Load handler.
            comBoxCurrency.DataSource = CurrencyType.getCurrencyTypeList();
            comBoxCurrency.SelectedIndex = 0;

        }

        /// <summary>
        /// 查找货币名称
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string getCurrencyNameByCode(string str)
        {

            // Returns the name of the first currency whose code matches, or null when none matches
            // or the name is null.
            var tempCurrencyData = CurrencyType.getCurrencyTypeList().Find(x => x.CurrencyCode == str);
            if (tempCurrencyData != null && tempCurrencyData.CurrencyName != null)
            {
                return tempCurrencyData.CurrencyName;
            }
            return null;

        }
        /// <summary>
        /// 查找货币单位
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string getCurrencyUnitByCode(string str)
        {
            // Returns the unit of the first currency whose code matches, or null when none matches
            // or the unit is null.
            var tempCurrencyData = CurrencyType.getCurrencyTypeList().Find(x => x.CurrencyCode == str);
            if (tempCurrencyData != null && tempCurrencyData.CurrencyUnit != null)
            {
                return tempCurrencyData.CurrencyUnit;
            }
            return null;
        }

        /// <summary>
        /// 货币选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comBoxCurrency.SelectedValue != null)
            {
                // The 万 prefix in the current label is kept. Example: "单位：万美元" becomes "单位：万"
                // followed by the selected currency's unit. ReCalcTotalPrice reads the unit from
                // _mulPriceFileItem, so changing currency does not change rounding.
                if (lblUnit.Text.Contains("万"))
                {
                    this.lblUnit.Text = "单位：万" + getCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
                else
                {
                    this.lblUnit.Text = "单位：" + getCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }

                if (CurrencySelectedChangedEvent != null)
                {
                    CurrencySelectedChangedEvent(comBoxCurrency.Text, comBoxCurrency.SelectedValue.ToString());
                }
                // Any successful currency selection counts as a change to the grid for the rest of
                // the program.
                Consts.MulPriceGridChanged = true;
            }
        }

        /// <summary>
        /// 获取选择的货币
        /// </summary>
        /// <param name="CurrencyName"></param>
        public void CurrencyChanged(string CurrencyName, string CurrencyCode)
        {
            // Setting Text on the drop-down list selects the item with that name, which runs
            // comBoxCurrency_SelectedIndexChanged when the selection changes.
            comBoxCurrency.Text = CurrencyName;
        }

        /// <summary>
        /// 行列添加-行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // Both change flags are set before the insertion point is known.
            _isValueChanged = true;
            Consts.MulPriceGridChanged = true;
            RangeRegion region = this.gridMulPrice.Selection.GetSelectionRegion();
            if (this.gridMulPrice.Selection != null && region.m_RangeCollection.Count > 0 )
            {
                // The new row goes directly below the end of the first selected range; with no
                // selection it is appended after the last row.
                int selectRowCoordinate = region.m_RangeCollection[0].End.Row + 1;
                if (selectRowCoordinate > 0)
                    InserRowMethod(selectRowCoordinate);
                else
                    InserRowMethod(this.gridMulPrice.Rows.Count);
            }
            else
            {

                InserRowMethod(this.gridMulPrice.Rows.Count);
            }
            ResetGridSize();

        }
        #endregion

        private void lblDelRow_Click(object sender, EventArgs e)
        {
            //行列删除-行
            if (this.gridMulPrice.Selection != null && this.gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                RangeRegion rangeRegion = this.gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0)
                    return;
                Consts.MulPriceGridChanged = true;
                int realRow = rangeRegion.m_RangeCollection[0].Start.Row;
                int realCol = rangeRegion.m_RangeCollection[0].Start.Column;
                int rows = rangeRegion.m_RangeCollection[0].RowsCount;
                // A selection starting on row 0 is trimmed to start at row 1. Example: rows 0..2
                // selected (3 rows) → rows = 3 − 1 = 2 and realRow = 1.
                if (realRow < 1)
                {
                    rows -= 1 - realRow;
                    realRow = 1;
                }

                bool isNotEmpty = false;
                // Only the first row to be deleted is checked for values before the confirmation
                // prompt.
                for (int i = 0; i < this.gridMulPrice.Columns.Count; i++)
                {
                    if (this.gridMulPrice[realRow, i].Value != null)
                    {
                        isNotEmpty = true;
                        break;
                    }
                }
                if (isNotEmpty)
                {
                    if (FrmMessage.Show("该行存在非空单元格，是否继续删除?", WELRITEC.BaseLibrary.FrmMessageType.YesNo)
                        == DialogResult.No)
                    {
                        return;
                    }
                }
                //合并带重新着色
                for (int i = 0; i < this.gridMulPrice.Columns.Count; i++)
                {
                    if (this.gridMulPrice[realRow, i] != null)
                    {
                        int rowSpan = this.gridMulPrice[realRow, i].RowSpan;
                        if (rowSpan > rows)
                        {
                            // A vertical span starting on the first deleted row and reaching past
                            // the deleted rows moves below them, shorter by their number. The new
                            // cell keeps the old value and cell type.
                            if (this.gridMulPrice[realRow, i].Range.Start.Row == realRow)
                            {
                                int colSpan = this.gridMulPrice[realRow, i].ColumnSpan;
                                Cell movedCell = (Cell)this.gridMulPrice[realRow, i];
                                object movedValue = movedCell.Value;
                                string movedCellType = movedCell.CellType;
                                this.gridMulPrice[realRow, i] = null;
                                this.gridMulPrice[realRow + rows, i] = new Cell();
                                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                TextBox boxEdit = new TextBox(typeof(string));
                                this.gridMulPrice[realRow + rows, i].Editor = boxEdit;
                                this.gridMulPrice[realRow + rows, i].View = view;
                                this.gridMulPrice[realRow + rows, i].RowSpan = rowSpan - rows;
                                this.gridMulPrice[realRow + rows, i].ColumnSpan = colSpan;
                                ((Cell)this.gridMulPrice[realRow + rows, i]).CellType = movedCellType;
                                this.gridMulPrice[realRow + rows, i].Value = movedValue;
                                this.gridMulPrice.InvalidateRange(rangeRegion.m_RangeCollection[0]);
                            }

                        }
                    }
                }

                // Rows are removed one at a time at the same index, since each removal shifts the
                // next one up.
                for (int i = 0; i < rows; i++)
                {
                    this.gridMulPrice.Rows.Remove(realRow);
                }
                ReCalcTotalPrice(this.gridMulPrice);
                _isValueChanged = true;
                ResetGridSize();
            }
        }
      
        /// <summary>
        /// Takes the clipboard text and hands it to ConverFromExcelToGrid, which writes from the
        /// current selection.
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            string strs = Clipboard.GetText();
            if (!string.IsNullOrEmpty(strs))
            {
                ConverFromExcelToGrid(strs, this.gridMulPrice);

            }
        }

        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {

        }

        #region IController Members
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }
        /// <summary>
        /// A click hides any tooltip shown by OnMouseEnter.
        /// </summary>
        public void OnClick(CellContext sender, EventArgs e)
        {
            OnMouseLeave(sender, e);
        }
        public void OnDoubleClick(CellContext sender, EventArgs e)
        {
        }
        public void OnDragDrop(CellContext sender, System.Windows.Forms.DragEventArgs e)
        {
        }
        public void OnDragEnter(CellContext sender, System.Windows.Forms.DragEventArgs e)
        {
        }
        public void OnDragLeave(CellContext sender, EventArgs e)
        {
        }
        public void OnDragOver(CellContext sender, System.Windows.Forms.DragEventArgs e)
        {
        }
        public void OnEditEnded(CellContext sender, EventArgs e)
        {
        }
        public void OnEditStarted(CellContext sender, EventArgs e)
        {
        }
        public void OnEditStarting(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        public void OnFocusEntered(CellContext sender, EventArgs e)
        {
        }
        public void OnFocusEntering(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        public void OnFocusLeaving(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        public void OnFocusLeft(CellContext sender, EventArgs e)
        {
        }
        public void OnGiveFeedback(CellContext sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
        }
        public void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
        }
        public void OnKeyPress(CellContext sender, KeyPressEventArgs e)
        {
        }
        public void OnKeyUp(CellContext sender, KeyEventArgs e)
        {
        }
        public void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
        }
        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                Grid s = sender.Grid as Grid;
                Cell cell = sender.Cell as Cell;
                // The width comes from the column where the cell's range starts.
                int cellWidth = s[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                
                Size textSize = sender.Measure(new Size(0, 0));
                // A tooltip with the full text appears only when the text's measured width exceeds
                // twice the cell width less 4. Example: a 148-pixel column gives (148 − 4) × 2 =
                // 288, so text measuring 300 pixels gets a tooltip.
                if ((cellWidth - 4 ) * 2 < textSize.Width)
                {
                    this.toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
                }
                else
                {
                    this.toolTip1.SetToolTip(sender.Grid, "");
                    this.toolTip1.Hide(sender.Grid);
                }
            }
            else
            {
                this.toolTip1.SetToolTip(sender.Grid, "");
                this.toolTip1.Hide(sender.Grid);
            }


        }
        public void OnMouseLeave(CellContext sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(sender.Grid, "");
            this.toolTip1.Hide(sender.Grid);
        }
        public void OnMouseMove(CellContext sender, MouseEventArgs e)
        {
        }
        public void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
        }
        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            // Changes made while the grid is being loaded are ignored; every other value change
            // marks both change flags and recalculates the unit prices of all rows.
            if (!isLoadingGrid)
            {
                Consts.MulPriceGridChanged = true;
                _isValueChanged = true;

                Grid g = (sender.Grid as Grid);
                if (g.Name == "gridMulPrice")
                {
                    ReCalcTotalPrice(g);
                }
            }
        }
        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }

        #endregion
     


      
  

        /// <summary>
        /// Column widths follow the grid panel's size whenever it changes.
        /// </summary>
        private void pnlGrid_SizeChanged(object sender, EventArgs e)
        {
            ResetGridSize();
        }

        private void lblInstruction_Click(object sender, EventArgs e)
        {

        }
      
    }


    #region 委托
    /// <summary>
    /// rowIndex is the grid row (1 or more, since row 0 is the header) and singleValue the unit
    /// price just written into that row.
    /// </summary>
    public delegate void SinglepriceChangeDelegate(int rowIndex, double singleValue);
    /// <summary>
    /// Raised once per recalculation, after all rows are processed.
    /// </summary>
    public delegate void SinglepriceChangeDelegate2();
    #endregion

}
