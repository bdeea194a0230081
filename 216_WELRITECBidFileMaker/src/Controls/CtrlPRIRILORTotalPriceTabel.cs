/*
 * Loads two SourceGrid tables from table-shaped XML files: gridMulPrice holds the price list and
 * gridTotal holds the grand-total rows. The constructor must run ImportDataMulPrice before
 * ImportTotalPriceData, because the second reads the column indexes and row lists the first caches
 * to decide whether the total cell is computed or typed in by hand. Each cell edit reaches
 * OnValueChanged, which sets Consts.MulPriceGridChanged and, for gridMulPrice, calls
 * ReCalcTotalPrice. SaveData runs only when that flag is set; it writes both XML files, splices
 * them into the price HTML, converts the HTML to PDF and writes BidPrice.xml, which the Load
 * handler reads back for the saved currency.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Virtual;
using SourceGrid.Cells.Views;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using PDF.Interface;
using Comm.Controls;
using SourceGrid;
using RangeRegion = SourceGrid.RangeRegion;
using Cell = SourceGrid.Cells.Cell;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using System.Drawing;
using DevAge.Drawing;
using WELRITEC.BidFileMaker.Common;
using Comm.Library.AsposeHelper;
using System.Text;
using Base.HtmlToPdf;
using WELRITEC.BidFileMaker.Model;
using System.Text.RegularExpressions;
using WELRITEC.BaseModel;
using WELRITEC.Res;
using WELRITEC.BaseLibrary.OfficeHelper;

namespace WELRITEC.BidFileMaker.Controls
{
	/// <summary>
	/// 总报价表(项)
	/// </summary>
	public partial class CtrlPRIRILORTotalPriceTabel : UserControl,IController
	{
        /// <summary>
        /// Raised by comBoxCurrency_SelectedIndexChanged after lblUnit has been rewritten. Its
        /// arguments are the combo box text (the currency name) and the selected value (the
        /// currency code).
        /// </summary>
        public event CurrencySelectedChanged CurrencySelectedChangedEvent;

        #region 变量
        private List<int> autoAddColumnsIndex;

        private List<int> imageColumnsIndex;

        /// <summary>
        /// 可编辑的列索引列表
        /// </summary>
        private List<int> editColsIndex;

        /// <summary>
        /// 报价清单表格的标题行
        /// </summary>
        private List<int> titleRowsIndex1;

        /// <summary>
        /// 总报价表格的标题行
        /// </summary>
        private List<int> titleRowsIndex2;

        /// <summary>
        /// 名称所在列
        /// </summary>
        private int _nameColIndex;

        /// <summary>
        /// 总报价项对象
        /// </summary>
        private MulPriceFileItem _mulPriceFileItem = null;
        /// <summary>
        /// 表格总报价单位
        /// </summary>
        private string _totalPriceUnit = null;
        /// <summary>
        /// 报价单位和总报价单位是否相同
        /// </summary>
        private bool _unitIsSame = true;
        /// <summary>
        /// 总报价表格总报价所在行号
        /// </summary>
        private int _totalRowIndex = -1;
        /// <summary>
        ///序号所在列
        /// </summary>
        private int _numberColIndex = -1;

        /// <summary>
        /// 单价所在列
        /// </summary>
        private int _singlePriceColIndex = -1;

        /// <summary>
        /// 总价所在列
        /// </summary>
        private int _priceColIndex = -1;

        /// <summary>
        /// 把几个计算项设置为隐藏，不关联到界面，需要获取什么数据直接采集
        /// </summary>
        private int _isCountColIndex = -1;

        /// <summary>
        /// Grid column whose header colType equals _editColStr. It is found while reading header
        /// row 0, and DelNoUsedCol then removes that column from gridMulPrice. It stays -1 when no
        /// header carries that colType.
        /// </summary>
        private int _isEditColIndex = -1;

        /// <summary>
        /// Grid column whose header colType equals _detailsColStr. Like _isEditColIndex, it is
        /// found in the header row, removed again by DelNoUsedCol, and left at -1 when absent.
        /// </summary>
        private int _detailsColIndex = -1;

        /// <summary>
        /// 记录是计算报价的行
        /// </summary>
        List<int> isCountRowIndexList = new List<int>();

        /// <summary>
        /// 不能编辑的行索引列表
        /// </summary>
        List<int> isCanNotEditRowIndexList = new List<int>();

        /// <summary>
        /// 记录明细表表ID和对应的行索引
        /// </summary>
        private Dictionary<string, int> dicTableIdAndRowIndex = new Dictionary<string, int>();

        /// <summary>
        /// 总报价项数据文件
        /// </summary>
        private string _mulPriceFileItemPath = "";

        /// <summary>
        /// 明细报价Xml文件
        /// </summary>
        private string _mulPriceXmlPath = "";

        /// <summary>
        /// 报价总价的xml文件路径
        /// </summary>
        private string _totalPriceXml = "";

        /// <summary>
        /// 表头行类型
        /// </summary>
        private string _headerTypeStr = "header";

        /// <summary>
        /// 数据行类型
        /// </summary>
        private string _dataTypeStr = "data";

        /// <summary>
        /// 总报价列类型
        /// </summary>
        private string _totalPriceTypeStr = "totalPrice";

        /// <summary>
        ///序号列类型
        /// </summary>
        private string _numberColStr = "number";

        /// <summary>
        /// 单价列类型
        /// </summary>
        private string _singlePriceColStr = "singlePrice";

        /// <summary>
        /// 总价列类型
        /// </summary>
        private string _priceColStr = "price";

        /// <summary>
        /// 计算列类型
        /// </summary>
        private string _isCountColStr = "isCount";

        /// <summary>
        /// Header colType value that marks the column stored in _isEditColIndex. The row-level flag
        /// in the XML is read under the literal attribute name "isCanEdit", not through this field.
        /// </summary>
        private string _editColStr = "isCanEdit";

        /// <summary>
        /// Header colType value that marks the column stored in _detailsColIndex.
        /// </summary>
        private string _detailsColStr = "details";

        /// <summary>
        /// 总报价单位字符串
        /// </summary>
        private string _TotalcurrencyUnit = "元";

        /// <summary>
        /// 表格类型标志
        /// </summary>
        private string _tableType = "01";

        /// <summary>
        /// 判断是否改变文件
        /// </summary>
        public bool _isValueChanged = false;

        #endregion

        #region 构造函数
        /// <summary>
        /// Builds only the designer layout. No XML is read, so _mulPriceFileItem stays null and
        /// both grids stay empty until another path fills them.
        /// </summary>
        public CtrlPRIRILORTotalPriceTabel()
		{
            InitializeComponent(); 
		}

        /// <summary>
        /// itemPath is the serialized MulPriceFileItem, mulPriceXmlPath is the price-list table and
        /// totalPriceXml is the total table. With tableType "01", totals add only rows flagged
        /// isCount and ChangePrice works. With "02", every data row counts and ChangeSinglePrice
        /// works.
        /// </summary>
        public CtrlPRIRILORTotalPriceTabel(string itemPath, string mulPriceXmlPath, string totalPriceXml, string tableType)
        {
            InitializeComponent();
            _mulPriceFileItemPath = itemPath;
            _mulPriceXmlPath = mulPriceXmlPath;
            _totalPriceXml = totalPriceXml;
            _tableType = tableType;
           
            // The deserialized item supplies the labels below, and later the Unit string that
            // ReCalcTotalPrice, gridTotal_MouseClick and TotalGridXmlToPriceXml use to tell yuan
            // from 万元.
            _mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(itemPath);

            lblName.Text = _mulPriceFileItem.Name;
            lblTitle.Text = _mulPriceFileItem.Title;
            lblUnit.Text = _mulPriceFileItem.Unit;
            rtxtMemo.Text = _mulPriceFileItem.Instruction;

            // lblTitle is AutoSize, so its Right edge follows the title text just assigned. The
            // hidden company-name box is moved to start exactly there, keeping its own top.
            txtCompanyName.Location = new Point(lblTitle.Right, txtCompanyName.Top);
            txtCompanyName.Text = _mulPriceFileItem.TitleValue;

            // When the list file is missing, the user is told and the constructor stops. Neither
            // grid is filled, and the change flag and instruction text are left as they were.
            if (!File.Exists(_mulPriceXmlPath))
            {
                FrmMessage.ShowModal("缺失报价清单文件！");
                return;
            }

            // An empty _totalPriceXml passes this check. Only a non-empty path to a file that does
            // not exist stops construction here.
            if (!string.IsNullOrEmpty(_totalPriceXml) && !File.Exists(_totalPriceXml))
            {
                FrmMessage.ShowModal("缺失报价文件！");
                return;
            }

            // This order is required. ImportDataMulPrice fills _priceColIndex and
            // isCountRowIndexList, and ImportTotalPriceData reads both when it decides whether the
            // total cell is read-only (computed) or opens the manual-entry dialog on click.
            this.ImportDataMulPrice(_mulPriceXmlPath);
            this.ImportTotalPriceData(_totalPriceXml);

            // Whatever the loading steps left in the global change flag is dropped, so a freshly
            // opened table does not count as edited.
            Consts.MulPriceGridChanged = false;

            // 报价PDF文件不存在时标记为需要重新生成
            string pdfPath = Path.Combine(Consts.BidEditPath, Consts.BidPriceFileItem.FileId + ".pdf");
            // If the bid's price PDF (FileId + ".pdf" in BidEditPath) does not exist yet, the flag
            // is set so the next SaveData regenerates it even without edits.
            if (!File.Exists(pdfPath))
            {
                Consts.MulPriceGridChanged = true;
            }

            // The instruction label is localized by key, and the designer text is passed as the
            // fallback when the key has no value.
            lblInstruction.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlPRIRILORTotalPriceTabel_lblInstruction", lblInstruction.Text);
        }

        /// <summary>
        /// 读取报价总价数据
        /// </summary>
        /// <param name="filePath"></param>
        public void ImportTotalPriceData(string filePath)
        {
            // This check sits outside the try, so a missing file throws to the caller. Parse or
            // layout failures inside the try are only logged, and the grid is left half-built.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                // With a null resolver, DTDs and external entities referenced by the file are not
                // fetched while it loads.
                doc.XmlResolver = null;
                doc.Load(filePath);
                bool isDelNoUseRow = false;
                int oldRowCount = doc.DocumentElement.ChildNodes.Count;
                // Rows whose first td has empty text are dropped. The loop walks backwards so
                // RemoveChild does not shift rows not yet visited, and oldRowCount ends as the
                // number of rows kept, which sizes the grid.
                for (int i = doc.DocumentElement.ChildNodes.Count - 1; i >= 0; i--)
                {
                    XmlNode node = doc.DocumentElement.ChildNodes[i];
                    if (node.ChildNodes.Count > 0)
                    {
                        if (string.IsNullOrEmpty(node.ChildNodes[0].InnerText))
                        {
                            oldRowCount--;
                            doc.DocumentElement.RemoveChild(node);
                            isDelNoUseRow = true;
                        }
                    }
                }
                if (isDelNoUseRow)
                {
                    // The corrected rowCount attribute is changed only in the in-memory document.
                    // The file on disk is rewritten only by ExportTotalXML.
                    doc.DocumentElement.SetAttribute("rowCount", oldRowCount.ToString());
                }
                

                #region 读取表格
                gridTotal.BackColor = Color.White;
                gridTotal.BorderStyle = BorderStyle.FixedSingle;
                gridTotal.SelectionMode = SourceGrid.GridSelectionMode.Row;
                // The columnCount attribute is required. A missing or non-numeric value throws and
                // ends the import through the catch below.
                int columncount = Convert.ToInt32(doc.DocumentElement.GetAttribute("columnCount"));//列数
                gridTotal.Redim(oldRowCount, columncount);//重置行、列数
                gridTotal.EnableSort = false;
                // Registers this control as a SourceGrid controller, so the IController methods at
                // the end of the class receive this grid's cell events.
                gridTotal.Controller.AddController(this);

                // This sets the library-wide default selection controller, not a per-grid setting,
                // so right clicks also select cells in every grid that uses the default.
                MouseSelection.Default.MouseButtons = MouseButtons.Left|MouseButtons.Right;
                // Rebuilt on every import, so repeated imports do not carry over title rows.
                // ExportTotalXML uses it to decide which rows get width and header attributes.
                titleRowsIndex2 = new List<int>();
                #region 遍历数据表
                //设置标题文本行
                for (int i = 0; i < oldRowCount; i++)
                {
                    bool isTitle = false;
                    if (doc.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null)
                    {
                        isTitle = bool.Parse(doc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);//是否标题行
                    }
                    // The height attribute must parse as an integer even though the row is then
                    // forced to 40 pixels whatever it says.
                    int height = int.Parse(doc.DocumentElement.ChildNodes[i].Attributes["height"].Value);//行高

                    gridTotal.Rows[i].Height = 40;
                    XmlNode pNode = doc.DocumentElement.ChildNodes[i];//当前行
                    // realCol counts td elements read in this row, while j counts grid columns. A
                    // td with colspan 2 covers two columns but advances realCol once, so later tds
                    // line up with the right columns.
                    int realCol = 0;
                    for (int j = 0; j < columncount; j++)
                    {
                        // A non-null cell here means an earlier SetSpan in this row, or a rowspan
                        // from a row above, already covers this position, so no td is consumed for
                        // it.
                        if (gridTotal[i, j] != null)
                            continue;

                        {
                            if (isTitle)//是标题行
                            {
                                if (!titleRowsIndex2.Contains(i))
                                {
                                    titleRowsIndex2.Add(i);
                                }
                            }
                            int rowspan = Convert.ToInt32(pNode.ChildNodes[realCol].Attributes["rowspan"].Value);
                            int colspan = Convert.ToInt32(pNode.ChildNodes[realCol].Attributes["colspan"].Value);
                            string text = pNode.ChildNodes[realCol].InnerText;

                            Cell cell = null;
                            if (isTitle)
                            {
                                // Title rows use ColumnHeader cells and other rows plain Cell.
                                // Both get a text editor below.
                                cell = new ColumnHeader();
                            }
                            else
                                cell = new Cell();
                            gridTotal[i, j] = cell;
                            SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                            // Only row 0 carries column metadata. Each cell there gets a
                            // GridHeaderAttribute tag with defaults for missing attributes, and
                            // ExportTotalXML copies the tag back into the title tds.
                            if (i < 1)
                            {
                                GridHeaderAttribute head = new GridHeaderAttribute();
                                head.IsNeedFill = pNode.ChildNodes[realCol].Attributes["isNeedFill"] != null ? pNode.ChildNodes[realCol].Attributes["isNeedFill"].Value : "true";
                                head.Type = pNode.ChildNodes[realCol].Attributes["type"] != null ? pNode.ChildNodes[realCol].Attributes["type"].Value : "string";
                                head.IsMust = pNode.ChildNodes[realCol].Attributes["isMust"] != null ? pNode.ChildNodes[realCol].Attributes["isMust"].Value : "false";
                                head.ColType = pNode.ChildNodes[realCol].Attributes["colType"] != null ? pNode.ChildNodes[realCol].Attributes["colType"].Value : "normal";
                                head.ColHeaderAlignment = pNode.ChildNodes[realCol].Attributes["colHeaderAlignment"] != null ? pNode.ChildNodes[realCol].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                                head.ContentAlignment = pNode.ChildNodes[realCol].Attributes["contentAlignment"] != null ? pNode.ChildNodes[realCol].Attributes["contentAlignment"].Value : "alignmentCenter";
                                head.SubjectTableID = pNode.ChildNodes[realCol].Attributes["subjectTableID"] != null ? pNode.ChildNodes[realCol].Attributes["subjectTableID"].Value : "";
                                head.IsCount = pNode.ChildNodes[realCol].Attributes["isCount"] != null ? pNode.ChildNodes[realCol].Attributes["isCount"].Value : "";
                                head.IsCanEditRow = pNode.ChildNodes[realCol].Attributes["isCanEdit"] != null ? pNode.ChildNodes[realCol].Attributes["isCanEdit"].Value : "";
                                gridTotal[i, j].Tag = head;
                                if (head.ColHeaderAlignment == "alignmentLeft")
                                {
                                    view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                                }
                                else if (head.ColHeaderAlignment == "alignmentRight")
                                {
                                    view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                                }

                            }
                            // Every column after the first is left-aligned, which overrides the
                            // header alignment just chosen for row 0.
                            if (j != 0)//从第2列开始
                            {
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            if (isTitle)//设置标题列宽度按百分比
                            {
                                // The width attribute is a percentage. For "25%" on an 891-pixel
                                // grid: (int)(891 * 25) = 22275, / 100 = 222, minus 1 gives a
                                // 221-pixel column.
                                float width = Convert.ToSingle(pNode.ChildNodes[realCol].Attributes["width"].Value.Replace("%", ""));
                                gridTotal[i, j].Column.Width = (int)(gridTotal.Width * width) / 100 - 1;
                            }

                            TextBox boxEdit = new TextBox(typeof(string));

                            cell.Editor = boxEdit;
                            cell.Value = text;
                            cell.SetSpan(rowspan, colspan);
                            view.WordWrap = true;
                            cell.View = view;

                            string cellType = "";
                            if (pNode.ChildNodes[realCol] != null && pNode.ChildNodes[realCol].Attributes["cellType"] != null)
                            {
                                cellType = pNode.ChildNodes[realCol].Attributes["cellType"].Value;
                            }

                            string rowType = "";
                            if (doc.DocumentElement.ChildNodes[i].Attributes["rowType"] != null)
                            {
                                rowType = doc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                            }
                            // In gridTotal only column 1, the value column, can be edited by
                            // typing. Labels in column 0 and any other columns are read-only.
                            if (j == 1)
                            {
                                cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                            }
                            else
                            {
                                cell.Editor.EditableMode = EditableMode.None;
                            }

                            // A row with a rowType attribute keeps it on its cells. Without one,
                            // row 0 becomes "header" and other rows "data". ExportTotalXML reads
                            // the type back from column 0.
                            if (!string.IsNullOrEmpty(rowType))
                            {
                                cell.RowType = rowType;

                                if (rowType == _totalPriceTypeStr)
                                {
                                    // The unit is parsed from the total row's label cell in column
                                    // 0, which this pass has already created because columns are
                                    // filled left to right.
                                    string titleStrUnit = (gridTotal[i, 0]).ToString();
                                    _totalPriceUnit = PriceInfoHelper.ParseUnitFromStrStaticFunc(titleStrUnit);
                                    if (!string.IsNullOrEmpty(_totalPriceUnit))
                                    {
                                        // The units count as different when exactly one of the
                                        // total label and the price-list unit mentions 万元.
                                        // Example: total label in 元 with list unit "单位：万元" gives
                                        // false. With no parsed unit, _unitIsSame keeps its
                                        // previous value.
                                        if (_totalPriceUnit.Contains("万元") && !_mulPriceFileItem.Unit.ToString().Contains("万元"))
                                        {
                                            _unitIsSame = false;
                                        }
                                        else if (!_totalPriceUnit.Contains("万元") && _mulPriceFileItem.Unit.ToString().Contains("万元"))
                                        {
                                            _unitIsSame = false;
                                        }
                                        else
                                        {
                                            _unitIsSame = true;
                                        }
                                    }
                                    cell.View.BackColor = Color.SkyBlue;
                                    // Both ReCalcTotalPrice and ChangedTotalPriceUnit write to
                                    // column 1 of the row stored here. When no row has rowType
                                    // totalPrice it stays -1 and ReCalcTotalPrice skips the total.
                                    _totalRowIndex = i;
                                    // With mismatched units no automatic total is written, so a
                                    // click on the total cell opens FrmWriteTotalPrice. Removing
                                    // the handler before adding it keeps one subscription however
                                    // many total rows or imports there are.
                                    if (!_unitIsSame)
                                    {
                                        this.gridTotal.MouseClick -= gridTotal_MouseClick;
                                        this.gridTotal.MouseClick += gridTotal_MouseClick;
                                    }
                                    else
                                    {
                                        // The total is computed when a price column exists and
                                        // either some list rows are flagged isCount or the table
                                        // type is "02". The cell is then made read-only. Otherwise
                                        // the manual dialog is wired up instead.
                                        if (_priceColIndex != -1 && ((isCountRowIndexList != null && isCountRowIndexList.Count > 0) || _tableType == "02"))
                                        {
                                            cell.Editor.EditableMode = EditableMode.None;
                                        }
                                        else
                                        {
                                            this.gridTotal.MouseClick -= gridTotal_MouseClick;
                                            this.gridTotal.MouseClick += gridTotal_MouseClick;
                                        }
                                    }
                                    (boxEdit.Control as System.Windows.Forms.TextBox).Multiline = true;
                                }
                            }
                            else if (i == 0)
                            {
                                cell.RowType = _headerTypeStr;
                            }
                            else
                            {
                                cell.RowType = _dataTypeStr;
                            }

                            realCol++;
                        }
                    }

                }
                #endregion

                // Brings gridTotal to the front of its panel's z-order. Layout is still decided by
                // the docking set in the designer.
                gridTotal.BringToFront();
                #endregion

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the constructor goes on to clear the change
                // flag even if the total table loaded only partly.
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 把采购清单的Grid和总报价的Grid分开
        /// </summary>
        /// <param name="filePath"></param>
        public void ImportDataMulPrice(string filePath)
        {
            if (!File.Exists(filePath))
            {
                // As in ImportTotalPriceData, a missing file throws before the try. Errors inside
                // the try are logged and then rethrown to the caller.
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // These lists are recreated per import. isCountRowIndexList,
                // isCanNotEditRowIndexList and dicTableIdAndRowIndex are not cleared, so a second
                // import on the same instance adds to them.
                autoAddColumnsIndex = new List<int>();
                imageColumnsIndex = new List<int>();
                editColsIndex = new List<int>();
                titleRowsIndex1 = new List<int>();

                doc.Load(filePath);
                // The grid width is set to the bottom panel's width minus its 15-pixel left and
                // right padding, e.g. 921 − 30 = 891, so the percentage column widths below have a
                // basis before layout runs.
                gridMulPrice.Width = pnlSelItemBottom.Width - 15 * 2;
                #region 读取表格
                gridMulPrice.BackColor = Color.White;
                gridMulPrice.BorderStyle = BorderStyle.FixedSingle;
                gridMulPrice.SelectionMode = SourceGrid.GridSelectionMode.Row;
                // Unlike the total table, no rows are stripped here. Empty rows are removed after
                // the grid is built, by DeleteEmptyRow, which also keeps the cached row indexes in
                // step.
                int rowcount = doc.DocumentElement.ChildNodes.Count;//行数
                int columncount = Convert.ToInt32(doc.DocumentElement.GetAttribute("columnCount"));//列数
                gridMulPrice.Redim(rowcount, columncount);//重置行、列数
                gridMulPrice.EnableSort = false;
                gridMulPrice.Controller.AddController(this);

                // editCols is the same list object as editColsIndex, so columns added here are
                // what InserRowMethod and ShiftColIndexes later see.
                List<int> editCols = this.editColsIndex;

                #region 遍历数据表
                //设置标题文本行
                for (int i = 0; i < rowcount; i++)
                {
                    bool isTitle = false;
                    if (doc.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null)
                    {
                        isTitle = bool.Parse(doc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);//是否标题行
                    }
                    int height = int.Parse(doc.DocumentElement.ChildNodes[i].Attributes["height"].Value);//行高

                    gridMulPrice.Rows[i].Height = 40;
                    XmlNode pNode = doc.DocumentElement.ChildNodes[i];//当前行
                    int realCol = 0;
                    for (int j = 0; j < columncount; j++)
                    {
                        if (gridMulPrice[i, j] != null)
                            continue;
                        {
                            if (isTitle)//是标题行
                            {
                                // In a title row, every column whose td has isNeedFill "true" (any
                                // case) becomes an editable column. The attribute is read without
                                // a null check, so title tds must carry it.
                                if(pNode.ChildNodes[realCol].Attributes["isNeedFill"].Value.ToString().ToLower() =="true" && !editCols.Contains(j))
                                    editCols.Add(j);
                                if (!titleRowsIndex1.Contains(i))
                                {
                                    titleRowsIndex1.Add(i);
                                }
                            }
                            int rowspan = Convert.ToInt32(pNode.ChildNodes[realCol].Attributes["rowspan"].Value);
                            int colspan = Convert.ToInt32(pNode.ChildNodes[realCol].Attributes["colspan"].Value);
                            string text = pNode.ChildNodes[realCol].InnerText;

                            Cell cell = null;
                            // The price list always uses plain Cell objects, title rows included.
                            // The header look comes only from the view settings.
                            cell = new Cell();
                            gridMulPrice[i, j] = cell;
                            SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                            string rowType = "";
                            // The fallback "header"/"data" row types are set only when reading the
                            // attribute throws. When rowType is simply missing, RowType stays
                            // unset and SaveGridXML later writes "header" only for row 0.
                            try
                            {
                                if (doc.DocumentElement.ChildNodes[i].Attributes["rowType"] != null)
                                {
                                    rowType = doc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                                    if (!string.IsNullOrEmpty(rowType))
                                    {
                                        cell.RowType = rowType;
                                        if (rowType == _totalPriceTypeStr)
                                        {
                                            // Rows of type totalPrice in the list are tinted light
                                            // green. ReCalcTotalPrice still treats them like any
                                            // other row.
                                            view.BackColor = Color.LightGreen;
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                if (i == 0)
                                {
                                    cell.RowType = "header";
                                }
                                else
                                {
                                    cell.RowType = "data";
                                }
                            }
                            // Maps each subjectTableID to the first row that carries it, so
                            // ChangePrice can find the row for a detail table. Later rows with the
                            // same id are ignored. The check runs for every column, and
                            // ContainsKey keeps it to one entry.
                            if(doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"]!=null
                                && doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value!="")
                            {
                                if(!this.dicTableIdAndRowIndex.ContainsKey(doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value))
                                {
                                    this.dicTableIdAndRowIndex.Add(doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value, i);
                                }
                            }
                            // A row whose isCount attribute is "true" (any case) joins the rows
                            // ReCalcTotalPrice adds into the grand total when the table type is
                            // "01".
                            if(doc.DocumentElement.ChildNodes[i].Attributes[_isCountColStr]!=null 
                                && doc.DocumentElement.ChildNodes[i].Attributes[_isCountColStr].Value!="")
                            {
                                if(!this.isCountRowIndexList.Contains(i))
                                {
                                    string isCount = doc.DocumentElement.ChildNodes[i].Attributes[_isCountColStr].Value;
                                    if(isCount.ToLower()=="true")
                                    {
                                        this.isCountRowIndexList.Add(i);
                                    }
                                }
                            }
                            // Rows with isCanEdit "false" go into isCanNotEditRowIndexList, which
                            // overrides column editability below and is written back as
                            // isCanEdit="false" by SaveGridXML.
                            if (doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"] != null
                               && doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value != "")
                            {
                                if (!this.isCountRowIndexList.Contains(i))
                                {
                                    string isCount = doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value;
                                    if (isCount.ToLower() == "false")
                                    {
                                        this.isCanNotEditRowIndexList.Add(i);
                                    }
                                }
                            }

                            if (doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"] != null
                               && doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value != "")
                            {
                                if (!isCanNotEditRowIndexList.Contains(i))
                                {
                                    string isCount = doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value;
                                    if (isCount.ToLower() == "false")
                                    {
                                        this.isCanNotEditRowIndexList.Add(i);
                                    }
                                }
                            }
                            // Row 0 holds the column metadata. Its GridHeaderAttribute tag is what
                            // InserRowMethod, ConverFromExcelToGrid and SaveGridXML read later.
                            // Missing colType defaults to "string" here, where the total table
                            // uses "normal".
                            if (i < 1)
                            {
                                GridHeaderAttribute head = new GridHeaderAttribute();
                                head.IsNeedFill = pNode.ChildNodes[realCol].Attributes["isNeedFill"] != null ? pNode.ChildNodes[realCol].Attributes["isNeedFill"].Value : "true";
                                head.Type = pNode.ChildNodes[realCol].Attributes["type"] != null ? pNode.ChildNodes[realCol].Attributes["type"].Value : "string";
                                head.ColType = pNode.ChildNodes[realCol].Attributes["colType"] != null ? pNode.ChildNodes[realCol].Attributes["colType"].Value : "string";
                                head.IsMust = pNode.ChildNodes[realCol].Attributes["isMust"] != null ? pNode.ChildNodes[realCol].Attributes["isMust"].Value : "false";
                                head.ColHeaderAlignment = pNode.ChildNodes[realCol].Attributes["colHeaderAlignment"] != null ? pNode.ChildNodes[realCol].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                                head.ContentAlignment = pNode.ChildNodes[realCol].Attributes["contentAlignment"] != null ? pNode.ChildNodes[realCol].Attributes["contentAlignment"].Value : "alignmentCenter";
                                head.SubjectTableID = pNode.ChildNodes[realCol].Attributes["subjectTableID"] != null? pNode.ChildNodes[realCol].Attributes["subjectTableID"].Value :"";
                                head.IsCount = pNode.ChildNodes[realCol].Attributes["isCount"] != null ? pNode.ChildNodes[realCol].Attributes["isCount"].Value : "";
                                head.IsCanEditRow = pNode.ChildNodes[realCol].Attributes["isCanEdit"] != null ? pNode.ChildNodes[realCol].Attributes["isCanEdit"].Value : "";
                                
                                gridMulPrice[i, j].Tag = head;
                                // colType picks the special columns. Only one index is kept per
                                // type, and a later column with the same colType wins. The name,
                                // price, number and singlePrice indexes drive ReCalcTotalPrice,
                                // and the others name the columns DelNoUsedCol removes.
                                if(head.ColType == "name")
                                {
                                    _nameColIndex = j;
                                }
                                else if(head.ColType == _priceColStr)
                                {
                                    this._priceColIndex = j;
                                }
                                else if (head.ColType == _numberColStr)
                                {
                                    this._numberColIndex = j;
                                }
                                else if (head.ColType == _singlePriceColStr)
                                {

                                    this._singlePriceColIndex = j;
                                }
                                else if (head.ColType == _isCountColStr)
                                {
                                    this._isCountColIndex = j;
                                }
                                else if(head.ColType  == _editColStr)
                                {
                                    this._isEditColIndex = j;
                                }
                                else if (head.ColType == _detailsColStr)
                                {
                                    this._detailsColIndex = j;
                                }
                                if (head.ColHeaderAlignment == "alignmentLeft")
                                {
                                    view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                                }
                                else if (head.ColHeaderAlignment == "alignmentRight")
                                {
                                    view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                                }
                            }
                            // Data rows take their horizontal alignment from the header's
                            // contentAlignment, while row 0 uses colHeaderAlignment. Anything
                            // other than left or right stays centered.
                            if (i != 0)//从第2行开始
                            {
                                if (gridMulPrice[0, j].Tag != null)
                                {
                                    GridHeaderAttribute head = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                                    if (head.ContentAlignment == "alignmentLeft")
                                    {
                                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                                    }
                                    else if (head.ContentAlignment == "alignmentRight")
                                    {
                                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                                    }
                                }

                                
                            }
                            if (isTitle)//设置标题列宽度按百分比
                            {
                                float width = Convert.ToSingle(pNode.ChildNodes[realCol].Attributes["width"].Value.Replace("%", ""));

                                // Same percentage rule as gridTotal but without the 1-pixel
                                // reduction: "25%" of 891 gives 22275 / 100 = 222 pixels.
                                // ResetGridSize later replaces these widths with equal shares.
                                gridMulPrice[i, j].Column.Width = (int)(gridMulPrice.Width * width) / 100;
                            }

                            TextBox boxEdit = new TextBox(typeof(string));
                            
                            cell.Editor = boxEdit;

                            // The column type is read from the first XML row at this row's td
                            // position realCol, which matches the grid column when both rows use
                            // the same column spans.
                            XmlNode node1 = doc.DocumentElement.ChildNodes[0];
                            string type = node1.ChildNodes[realCol].Attributes["type"] != null ? node1.ChildNodes[realCol].Attributes["type"].Value : "string";
                            // Numeric columns and the price, number and single-price columns get
                            // the key filter, so only digits, one dot and a leading minus can be
                            // typed.
                            if (type == "number" || this._priceColIndex == j || this._numberColIndex == j || this._singlePriceColIndex == j)
                            {
                                (boxEdit as EditorControlBase).KeyPress += boxEdit_KeyPress;
                            }
                            // A row marked not editable locks every cell in it. Otherwise a cell
                            // is editable only in an isNeedFill column and outside title rows.
                            if (isCanNotEditRowIndexList.Contains(i))
                            {
                                cell.Editor.EditableMode = EditableMode.None;
                            }
                            else {
                                if (editCols.Contains(j) && !isTitle)
                                {
                                    if(gridMulPrice[i, j] == null)
                                        cell.Editor.EditableMode = EditableMode.None;
                                    else
                                        cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                                }
                                else
                                {
                                    cell.Editor.EditableMode = EditableMode.None;
                                }
                            }
                            cell.Value = text;
                            cell.SetSpan(rowspan, colspan);
                            view.WordWrap = true;
                            cell.View = view;
                            string cellType = "";
                            if (pNode.ChildNodes[realCol] != null && pNode.ChildNodes[realCol].Attributes["cellType"] != null)
                            {
                                cellType = pNode.ChildNodes[realCol].Attributes["cellType"].Value;
                            }
                            
                            // A td without cellType is stored as "defaultCell". The save methods
                            // keep only the distinction between "totalPriceCell" and everything
                            // else.
                            if (!string.IsNullOrEmpty(cellType))
                            {
                                cell.CellType = cellType;
                            }
                            else
                            {
                                cell.CellType = "defaultCell";
                            }
                            

                            realCol++;
                        }
                    }

                }
                #endregion

                // Empty rows go first, then the hidden helper columns. Both steps move cached
                // indexes, so nothing may read them between these calls and the end of the import.
                DeleteEmptyRow(gridMulPrice);//删除空白行
                gridMulPrice.BringToFront();

                DelNoUsedCol();
                
                #endregion

                // Only this instance flag is cleared. The global Consts.MulPriceGridChanged is
                // handled by the constructor.
                this._isValueChanged = false;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message,ex);
                // Rethrown after logging, so a broken list file fails the constructor instead of
                // showing an empty grid.
                throw ex;
            }
        }

        /// <summary>
        /// Removes the helper columns (isCanEdit, isCount, details) from gridMulPrice once their
        /// data has been read. Any index still at -1 is left out of the list.
        /// </summary>
        private void DelNoUsedCol()
        {
            List<int> delCols = new List<int>();
            if(this._isEditColIndex > -1)
            {
                delCols.Add(this._isEditColIndex);
            }
            if(this._isCountColIndex > -1)
            {
                delCols.Add(this._isCountColIndex);
            }
            if(this._detailsColIndex > -1)
            {
                delCols.Add(this._detailsColIndex);
            }
            // The indexes are sorted so the loop below can delete from the highest down. Deleting
            // column 5 before column 2 keeps 2 pointing at the same column.
            if(delCols.Count > 1)
            {
                delCols.Sort();
            }
            for(int i = delCols.Count-1; i>= 0; i--)
            {
                DeleteCol(delCols[i]);
                ShiftColIndexes(delCols[i]);
            }
        }
        #endregion

        #region 删除空行
        /// <summary>
        /// 删除grid中的空行
        /// </summary>
        /// <param name="grid"></param>
        public void DeleteEmptyRow(Grid grid)
        {
            bool isHaveNoEmptyRow = false;
            // Scans from the last row up to row 1. Row 0, the header, is never checked. A row
            // counts as empty when every cell is null or has an empty string value.
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                bool isAllEmpty = true;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isAllEmpty = false;
                        isHaveNoEmptyRow = true;
                        break;
                    }
                }
                if (isAllEmpty)
                {
                    // When row 1 is empty and no non-empty row was found below it, the method
                    // stops and row 1 is kept. Example: rows 1–3 all empty removes rows 3 and 2
                    // and leaves one blank data row for typing.
                    if(i==1&&!isHaveNoEmptyRow)
                        return;
                    grid.Rows.Remove(i);
                    // Only gridMulPrice has cached row indexes (isCount, not-editable, title,
                    // subject table), so they are shifted only for that grid.
                    if (grid == gridMulPrice)
                        ShiftRowIndexes(i);
                }
            }
        }

        /// <summary>
        /// Drops the removed index and moves every larger index down by one. Example: [1, 3, 5]
        /// with 3 removed becomes [1, 4].
        /// </summary>
        private static void ShiftIndexList(List<int> list, int removedIndex)
        {
            list.Remove(removedIndex);
            for (int k = 0; k < list.Count; k++)
            {
                if (list[k] > removedIndex)
                    list[k]--;
            }
        }

        private void ShiftRowIndexes(int removedRow)
        {
            ShiftIndexList(isCountRowIndexList, removedRow);
            ShiftIndexList(isCanNotEditRowIndexList, removedRow);
            ShiftIndexList(titleRowsIndex1, removedRow);
            // The keys are copied first because entries are removed or rewritten inside the loop,
            // and changing a Dictionary while enumerating it directly throws. The removed row's id
            // is dropped and ids on later rows move up one.
            foreach (string key in new List<string>(dicTableIdAndRowIndex.Keys))
            {
                int row = dicTableIdAndRowIndex[key];
                if (row == removedRow)
                    dicTableIdAndRowIndex.Remove(key);
                else if (row > removedRow)
                    dicTableIdAndRowIndex[key] = row - 1;
            }
        }

        /// <summary>
        /// Moves the cached special-column indexes and editColsIndex down for columns right of
        /// removedCol. _isCountColIndex, _isEditColIndex and _detailsColIndex are not adjusted
        /// here.
        /// </summary>
        private void ShiftColIndexes(int removedCol)
        {
            if (_nameColIndex > removedCol) _nameColIndex--;
            if (_priceColIndex > removedCol) _priceColIndex--;
            if (_numberColIndex > removedCol) _numberColIndex--;
            if (_singlePriceColIndex > removedCol) _singlePriceColIndex--;
            ShiftIndexList(editColsIndex, removedCol);
        }
        #endregion

        #region 设置表格自适应大小
        /// <summary>
        /// 设置表格自适应大小
        /// </summary>
        private void ResetGridSize()
        {
            // Adds up the row heights of the list grid to size the total panel below it.
            int totalHeight = 0;
            int rowsCount = gridMulPrice.RowsCount;
            for (int i = 0; i < rowsCount; i++)
            {
                totalHeight += gridMulPrice.Rows[i].Height;
            }
            // panel1 holding gridTotal gets whatever height remains below the list rows, with at
            // least 120 pixels. Example: pnlGrid 333 high with four 40-pixel rows leaves 173, so
            // panel1 gets 173 − 50 = 123.
            if (pnlGrid.Height - totalHeight < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = pnlGrid.Height - totalHeight - 50;
            }

            for (int i = 0; i < gridMulPrice.RowsCount; i++)
            {
                for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                {
                    // Every column gets an equal share of the width minus 5 pixels, e.g. (891 − 5)
                    // / 4 = 221. This replaces the percentage widths set during import, and it
                    // runs on every resize of pnlGrid.
                    gridMulPrice[i, j].Column.Width = (gridMulPrice.Width - 5) / gridMulPrice.ColumnsCount;
                }
            }
        }
        /// <summary>
        /// Reapplies the percentage widths from the first XML row to gridTotal's columns after
        /// layout, using the same width × percent / 100 − 1 rule as ImportTotalPriceData. Errors
        /// after the existence check are only logged.
        /// </summary>
        public void ReSetTotalPriceSize(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                #region 读取表格
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                doc.Load(filePath);
                int columncount = Convert.ToInt32(doc.DocumentElement.GetAttribute("columnCount"));//列数

                #region 遍历数据表
                bool isTitle = false;
                if (doc.DocumentElement.ChildNodes[0].Attributes["isTitle"] != null)
                {
                    isTitle = bool.Parse(doc.DocumentElement.ChildNodes[0].Attributes["isTitle"].Value);//是否标题行
                }
                
                XmlNode pNode = doc.DocumentElement.ChildNodes[0];//当前行
                for (int j = 0; j < columncount; j++)
                {
                    // Cells already covered by a span are skipped here. The td is then taken as
                    // ChildNodes[j], so this lines up when the first row has one td per grid
                    // column.
                    if (gridTotal[0, j] == null)
                        continue;
                    
                    if (isTitle)//设置标题列宽度按百分比
                    {
                        float width = Convert.ToSingle(pNode.ChildNodes[j].Attributes["width"].Value.Replace("%", ""));

                        gridTotal[0, j].Column.Width = (int)(gridTotal.Width * width) / 100 - 1;
                    }

                }
                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
            finally
            {
            }
        }
        #endregion

        #region 插入行
        /// <summary>
        /// Inserts a blank row at position rowCount into gridMulPrice. ConverFromExcelToGrid always
        /// passes the current row count, so the row is appended.
        /// </summary>
        private void InserRowMethod(int rowCount)
        {
            gridMulPrice.Rows.Insert(rowCount);
            gridMulPrice.Rows[rowCount].Height = 30;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(_mulPriceXmlPath);
            #region 遍历数据表
            for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
            {
                int colspan = 1;//合并单元格列数
                int rowspan = 1;//合并单元格行数

                int tempri = rowCount;//rowCount起始
                int tempcj = j;

                object value = null;
                // When the new position falls inside a span after the insert, the spanning cell is
                // taken down. Its value, start position and spans are kept so a replacement can
                // cover the old area again.
                if (gridMulPrice[rowCount, j] != null)
                {
                    tempri = gridMulPrice[rowCount, j].Range.Start.Row;//rowCount起始
                    tempcj = gridMulPrice[rowCount, j].Range.Start.Column;

                    value = gridMulPrice[tempri, tempcj].Value;

                    colspan = gridMulPrice[tempri, tempcj].ColumnSpan;
                    int endRow = gridMulPrice[tempri, tempcj].Range.End.Row;
                    // The row span grows by one when the row just past the span's end has no cell,
                    // so the merged cell also covers the inserted row.
                    if ((endRow + 1 < gridMulPrice.RowsCount) && gridMulPrice[endRow + 1, tempcj] == null)
                        rowspan = gridMulPrice[tempri, tempcj].RowSpan + 1;
                    else
                        rowspan = gridMulPrice[tempri, tempcj].RowSpan;

                    // The old cell must be removed before the new one is placed at the same start
                    // position.
                    gridMulPrice[tempri, tempcj] = null;
                }
                Cell newCell = null;

                // Column 0 gets an inset dark-gray border through CreateCell, and the other
                // columns do not.
                if (j < 1)
                    newCell = CreateCell("", Color.White, true);
                else
                    newCell = CreateCell("", Color.White, false);

                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                view.WordWrap = true;//可换行
                if (gridMulPrice[0, j].Tag != null)
                {
                    GridHeaderAttribute head = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                    if (head.ContentAlignment == "alignmentLeft")
                    {
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if (head.ContentAlignment == "alignmentRight")
                    {
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    }
                }
                TextBox boxEdit = new TextBox(typeof(string));

                newCell.Editor = boxEdit;

                // Column types are read from the header cell of the grid column j.
                GridHeaderAttribute colHead = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                // Type and special-column checks come from the row-0 header tag, so an inserted
                // row filters keys the same way as rows loaded from XML.
                string type = colHead != null ? colHead.Type : "string";
                if (type == "number" || this._priceColIndex == j || this._numberColIndex == j || this._singlePriceColIndex == j)
                {
                    (boxEdit as EditorControlBase).KeyPress += boxEdit_KeyPress;
                }

                // Editability follows only the isNeedFill columns. Inserted rows never join
                // isCanNotEditRowIndexList.
                if (editColsIndex.Contains(j))
                {
                    newCell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                }
                else
                {
                    newCell.Editor.EditableMode = EditableMode.None;
                }

                newCell.View = view;
                if (value != null)
                    newCell.Value = value;
                gridMulPrice[tempri, tempcj] = newCell;
                // The span is set after the cell is placed at its start position, re-merging the
                // area the old cell covered.
                newCell.SetSpan(rowspan, colspan);
            }
            #endregion
        }
        /// <summary>
        /// Builds a plain text-editable cell with a 10-point 微软雅黑 font, centered and word-wrapped,
        /// in the given background color. isHeader only adds a 1-pixel inset dark-gray border.
        /// </summary>
        private Cell CreateCell(string text,Color color,bool isHeader)
        {
            Cell cell = new Cell();

            SourceGrid.Cells.Views.Cell view = null;

            view = new SourceGrid.Cells.Views.Cell();
            view.Font = new Font("微软雅黑", 10f);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader)
                view.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1,Color.DarkGray,Color.DarkGray);
            TextBox boxEdit = new TextBox(typeof(string));

            cell.Editor = boxEdit;
            view.WordWrap = true;//可换行
            view.BackColor = color;
            cell.View = view;
            cell.Value = text;

            return cell;
        }
        #endregion

        /// <summary>
        /// Pastes tab-separated text with CRLF line breaks, the layout spreadsheet copies use, into
        /// g. It starts at the first selected cell of gridMulPrice and adds rows when the text is
        /// longer than the room left.
        /// </summary>
        public void ConverFromExcelToGrid(string excelStr,SourceGrid.Grid g)
        {
            // RemoveEmptyEntries drops blank lines, and a text without "\r\n" becomes a single
            // line. Nothing happens when no lines remain.
            string[] allLine = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (allLine == null ||allLine.Length==0)
                return;
            List<string> data = new List<string>();
            // Collects the non-empty lines in reverse order, and Reverse restores the original
            // order.
            for (int j = allLine.Length - 1; j >= 0; j--)
            {
                if (!string.IsNullOrEmpty(allLine[j]))
                    data.Add(allLine[j]);
            }
            data.Reverse();
            
            if (data.Count == 0)
                return;
            // The start position comes from gridMulPrice's selection even when another grid is
            // passed as g. With no selection nothing is pasted. A selection starting on header row
            // 0 is treated as row 1.
            RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
            if (region.m_RangeCollection.Count == 0)
                return;

            //有未选择的情况，这时默认是从第2行 开始的
            int ri1 = region.m_RangeCollection[0].Start.Row == 0? 1 : region.m_RangeCollection[0].Start.Row;

            // Pasted fields go from the selected column to the right. Fields past the last column
            // are dropped.
            int cj1 = region.m_RangeCollection[0].Start.Column;

            // Rows are added when the lines exceed the rows left. Example: 3 lines, a grid of 4
            // rows and start row 2 give 4 − 2 = 2 < 3, so one row is appended before pasting.
            if (g.RowsCount - ri1 < data.Count)
            {
                //插入行
                int t = data.Count - (g.RowsCount - ri1);
                for (int i = 0; i < t; i++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count);
                }

                // The new rows change the list height, so the panel and column sizes are computed
                // again.
                ResetGridSize();
            }


            //读取列的类型，校验数字列

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
           
            doc.Load(this._mulPriceXmlPath);
            int errorIndex = -1;
            bool isError = false;
            for (int i = 0; i < data.Count; i++)
            {
                string rs = data[i];
                string[] d = rs.Split('\t');
                // Each line fills at most the columns left. Example: 5 columns, start column 2 and
                // 6 fields fill only 3 columns.
                int max = g.ColumnsCount - cj1 < d.Length ? g.ColumnsCount - cj1 : d.Length;
                for (int j = 0; j < max; j++)
                {
                    // Surrounding double quotes are trimmed from each field.
                    d[j] = d[j].Trim('"');
                    GridHeaderAttribute colHead = gridMulPrice[0, cj1 + j].Tag as GridHeaderAttribute;
                    string type = colHead != null ? colHead.Type : "string";
                    // In numeric and price-related columns, a field must parse as a number greater
                    // than zero. Otherwise that cell is skipped, keeps its old value, and the
                    // column is remembered for the message.
                    if (type == "number" || this._priceColIndex == cj1+j || this._numberColIndex == cj1 + j || this._singlePriceColIndex == cj1 + j)
                    {
                        string ss = d[j];
                        if (!string.IsNullOrEmpty(ss))
                        {
                            double temp = -1;
                            if (!double.TryParse(ss, out temp) || temp <= 0)
                            {
                                errorIndex = cj1+j;
                                isError = true;
                                continue;
                            }
                        }
                    }
                    // Setting Value on each cell goes through the SourceGrid value path, so the
                    // controller's OnValueChanged can also run per pasted cell. The explicit
                    // recalculation below covers the whole paste in any case.
                    g[ri1 + i, cj1 + j].Value = d[j];
                }
            }
            this.ReCalcTotalPrice(gridMulPrice);
            if(isError)
            {
                // errorIndex is zero-based, so the message shows it plus one. Only the last bad
                // column is reported, even if several fields were rejected.
                FrmMessage.ShowModal("第 " + (errorIndex = errorIndex + 1)+" 列必须是正数！");
            }
            return;
        }

        //修改报价行的数据
        public void ChangePrice(string tableId,string value)
        {
            // Writes a detail table's total into the price cell of the row mapped to tableId. It
            // applies only to type "01" tables with a price column, and unknown ids are ignored.
            if(this._priceColIndex!=-1 && _tableType =="01")
            {
                if(this.dicTableIdAndRowIndex.ContainsKey(tableId))
                {
                    int rowIndex = this.dicTableIdAndRowIndex[tableId];
                    this.gridMulPrice[rowIndex, this._priceColIndex].Value = value;
                }
            }
        }
        //修改立即报价行的数据
        public void ChangeSinglePrice( int index, string value)
        {
            // Writes a unit price into the given row for type "02" tables. The caller's row index
            // must count the current grid rows, after empty-row removal.
            if (this._singlePriceColIndex!=-1 && _tableType =="02")
            {
                this.gridMulPrice[index, this._singlePriceColIndex].Value = value;
            }
        }
        //重新计算报价总价
        public void ReCalcTotalPrice(Grid grid)
        {
            try
            {
                // Prices are written with up to two decimals, or six when the list unit is in 万元,
                // so values can still be given in yuan.
                string numFormat = "0.##";
                bool isWanYuan = false;
                string unit = "";
                // The unit is read only from text after a 3-character "单位：" or "单位:" prefix.
                // Without that prefix unit stays empty and the yuan format is used.
                string titleUnitStr = this._mulPriceFileItem.Unit.ToString().Trim();
                if(titleUnitStr.StartsWith("单位：") || titleUnitStr.StartsWith("单位:"))
                {
                    unit = titleUnitStr.Substring(3,titleUnitStr.Length-3);
                }

                if (unit.Contains("万元"))
                {
                    isWanYuan = true;
                    numFormat = "0.######";
                }

                // Line prices are recomputed only when the number, unit-price and price columns
                // all exist. Rows start at 1, after the header.
                if (this._numberColIndex != -1 && this._singlePriceColIndex != -1 && this._priceColIndex != -1)
                {
                    for (int i = 1; i < grid.RowsCount; i++)
                    {
                        if (grid[i, this._numberColIndex] != null && grid[i, this._numberColIndex].Value != null && grid[i, this._singlePriceColIndex] != null && grid[i, this._singlePriceColIndex].Value != null)
                        {
                            decimal num;
                            // A value that does not parse leaves num or singlePrice at 0, so text
                            // in those cells gives a price of 0.
                            decimal.TryParse(grid[i, this._numberColIndex].Value.ToString(), out num);

                            decimal singlePrice;
                            decimal.TryParse(grid[i, this._singlePriceColIndex].Value.ToString(), out singlePrice);
                            // Unit prices of 10^12 or more are reported, reset to 0 in the grid,
                            // and computed as 0.
                            if (singlePrice >= 1000000000000)
                            {
                                FrmMessage.ShowModal("单价超出最大范围！");
                                grid[i, this._singlePriceColIndex].Value = 0;
                                singlePrice = 0;
                            }
                            try
                            {
                                // The unit price is rounded to the display format first and the
                                // price uses the rounded value. Example: number 3 and unit price
                                // 12.5 give "12.5" and a price of 37.5.
                                string formatStr = singlePrice.ToString(numFormat);
                                grid[i, this._singlePriceColIndex].Value = formatStr;
                                decimal temp = 0;
                                decimal.TryParse(formatStr, out temp);
                                // A missing price cell is created on the spot, centered, before
                                // its value is set.
                                if (grid[i, this._priceColIndex] == null)
                                {
                                    grid[i, this._priceColIndex] = new Cell();
                                    grid[i, this._priceColIndex].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                    grid[i, this._priceColIndex].Value = (num * temp).ToString(numFormat);
                                }
                                else
                                    grid[i, this._priceColIndex].Value = (num * temp).ToString(numFormat);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("自动计算总报价(ReCalcTotalPrice)", ex);
                            }
                        }
                        else
                        {
                            // When the number or unit price is missing, any old line price is
                            // cleared, so stale prices do not enter the total.
                            if(grid[i,this._priceColIndex]!=null && grid[i,this._priceColIndex].Value != null)
                                grid[i, this._priceColIndex].Value = null;
                        }

                    }
                }

                // With mismatched units the total is typed by hand in FrmWriteTotalPrice, so
                // nothing below overwrites it.
                if (_unitIsSame)
                {

                    if (gridTotal != null && _totalRowIndex != -1 && this._priceColIndex != -1)
                    {
                        double totalPrice = 0;
                        for (int i = 1; i < grid.RowsCount; i++)
                        {
                            // For type "01" only isCount rows add up, and those indexes still
                            // match the grid because ShiftRowIndexes moved them when rows were
                            // removed. For type "02" every data row adds up.
                            if(isCountRowIndexList.Contains(i) || this._tableType == "02")
                            {
                                if(grid[i,this._priceColIndex].Value !=null)
                                {
                                    double tempPricee = 0;
                                    double.TryParse(grid[i,this._priceColIndex].Value.ToString(),out tempPricee);
                                    // Each price is rounded to the display format, written back,
                                    // and summed as the rounded value, so the total matches the
                                    // figures shown.
                                    string tempStr = tempPricee.ToString(numFormat);
                                    grid[i, this._priceColIndex].Value = tempStr;
                                    double newPrice = double.Parse(tempStr);
                                    totalPrice += newPrice;
                                }
                            }
                        }
                        // && binds tighter than ||, so this reads (total ≥ 0 and some isCount
                        // rows) or type "02". A type "02" table is always written, even with no
                        // isCount rows.
                        if (totalPrice >= 0 && isCountRowIndexList != null && isCountRowIndexList.Count >0 || this._tableType =="02")
                        {
                            if(isWanYuan)
                            {
                                // For 万元 the total is scaled to yuan for the limit and the
                                // uppercase form. Example: a sum of 1.5 gives 15000, shown as
                                // "小写：1.5万元" with the uppercase of 15000. At 10^12 yuan or more, a
                                // red warning replaces the value.
                                double tempValue = totalPrice * 10000;
                                if(tempValue >= 1000000000000)
                                {
                                    gridTotal[_totalRowIndex, 1].Value = "总报价超出最大范围";
                                    gridTotal[_totalRowIndex, 1].View.ForeColor = Color.Red;
                                    return;
                                }
                                else
                                {
                                    gridTotal[_totalRowIndex, 1].View.ForeColor = Color.Black;
                                }
                                // In currency mode only CNY gets the lowercase/uppercase two-line
                                // form. Other currencies show the plain number followed by
                                // _TotalcurrencyUnit, which the combo box handler derives from
                                // lblUnit.
                                if (Consts.IsCurrencySelect)
                                {
                                    if (comBoxCurrency.SelectedValue.ToString() == "CNY")
                                    {
                                        string upperTotalPrice = ConvertUpperPrice(tempValue.ToString());
                                        gridTotal[_totalRowIndex, 1].Value = "小写：" + totalPrice.ToString(numFormat) + "万元" + "\r\n" + "大写：" + upperTotalPrice;
                                    }
                                    else
                                    {
                                        gridTotal[_totalRowIndex, 1].Value = totalPrice.ToString(numFormat) + _TotalcurrencyUnit;
                                    }
                                }
                                else
                                {
                                    string upperTotalPrice = ConvertUpperPrice(tempValue.ToString());
                                    gridTotal[_totalRowIndex, 1].Value = "小写：" + totalPrice.ToString(numFormat) + "万元" + "\r\n" + "大写：" + upperTotalPrice;
                                }

                            }
                            else
                            {
                                // Yuan branch: the same 10^12 limit applies directly to the sum,
                                // and the uppercase form is built from the unscaled total.
                                if(totalPrice >= 1000000000000)
                                {
                                    gridTotal[_totalRowIndex, 1].Value = "总报价超出最大范围";
                                    gridTotal[_totalRowIndex, 1].View.ForeColor = Color.Red;
                                    return;
                                }
                                else
                                {
                                    gridTotal[_totalRowIndex, 1].View.ForeColor = Color.Black;
                                }
                                if (Consts.IsCurrencySelect)
                                {

                                    if (comBoxCurrency.SelectedValue.ToString() == "CNY")
                                    {
                                        string upperTotalPrice = ConvertUpperPrice(totalPrice.ToString());
                                        gridTotal[_totalRowIndex, 1].Value = "小写：" + totalPrice.ToString(numFormat) + "元" + "\r\n" + "大写：" + upperTotalPrice;
                                    }

                                    else
                                    {
                                        gridTotal[_totalRowIndex, 1].Value = totalPrice.ToString(numFormat) + _TotalcurrencyUnit;
                                    }
                                }
                                else
                                {
                                    string upperTotalPrice = ConvertUpperPrice(totalPrice.ToString());
                                    gridTotal[_totalRowIndex, 1].Value = "小写：" + totalPrice.ToString(numFormat) + "元" + "\r\n" + "大写：" + upperTotalPrice;
                                }

                            }
                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the recalculation is logged and swallowed, so an edit never
                // throws to the grid.
                LogHelper.WriteLog(ex.Message,ex);
            }

            return;
        }

        /// <summary>
        /// 转换成大写货币形式
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private static string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // Parses the decimal text and formats it with RMBConvert. On text that does not
                // parse, the error is logged and an empty string goes into the "大写：" part.
                decimal d = decimal.Parse(lowerPrice);
                return new RMBConvert().RMBMoney(d);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
                return string.Empty;
            }
        }
        //删除指定列
        private void DeleteCol(int colIndex)
        {
            // -1 means the column was never found, so nothing is removed.
            if (colIndex == -1)
                return;
            // Removing a column marks the document changed through Consts.IsChangedDoc.
            Consts.IsChangedDoc = true;
            // After the removal, every cached column index to the right moves down by one so it
            // keeps naming the same column.
            gridMulPrice.Columns.Remove(colIndex);
            if (_nameColIndex > colIndex) _nameColIndex--;
            if (_priceColIndex > colIndex) _priceColIndex--;
            if (_numberColIndex > colIndex) _numberColIndex--;
            if (_singlePriceColIndex > colIndex) _singlePriceColIndex--;
            editColsIndex.Remove(colIndex);
            for (int k = 0; k < editColsIndex.Count; k++)
            {
                if (editColsIndex[k] > colIndex) editColsIndex[k]--;
            }

        }


        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // Reacts only to clicks on the value cell (column 1) of the total row. It is
            // subscribed only when the total is not computed automatically.
            if(gridTotal.MouseCellPosition.Row == this._totalRowIndex && 
                gridTotal.MouseCellPosition.Column ==1)
            {
                string titleUnitStr = this._mulPriceFileItem.Unit.ToString().Trim();
                // With mismatched units, the dialog gets the unit parsed from the total label
                // instead of the list unit, and the "单位：" prefix is stripped in both cases.
                if (!_unitIsSame)
                {
                    titleUnitStr = this._totalPriceUnit;
                }

                if (titleUnitStr.StartsWith("单位：") || titleUnitStr.StartsWith("单位:"))
                {
                    titleUnitStr = titleUnitStr.Substring(3, titleUnitStr.Length - 3);
                }

                FrmWriteTotalPrice frmTotalPrice = new FrmWriteTotalPrice(titleUnitStr);
                DialogResult result = frmTotalPrice.ShowDialog(this);
                // The typed text replaces the total cell only on OK. The dialog is disposed either
                // way.
                if (result == DialogResult.OK)
                {
                    string totalPriceStr = frmTotalPrice.TotalPriceString;
                    gridTotal[_totalRowIndex, 1].Value = totalPriceStr;
                }
                frmTotalPrice.Dispose();

            }
        }

        #region 事件
        #region 输入框标签的输入效验
        private void boxEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace always passes, so filtered text can still be deleted.
            if (e.KeyChar == '\b') return;
            object tag = (((EditorBase)(TextBox)sender).GetEditedValue());

            string value = "";
            if (tag != null)
            {
                value = tag.ToString();
            }
            TextBox boxEdit = sender as TextBox;
            // A minus sign is accepted only with the caret at position 0 and no minus already
            // leading the value.
            if (e.KeyChar.Equals('-'))
            {
                if ((boxEdit.Control as System.Windows.Forms.TextBox).SelectionStart > 0)
                    e.Handled = true;
                if ((value).Length > 0)
                {
                    if (value[0] == '-')
                        e.Handled = true;
                }
            }
            else if (e.KeyChar.Equals('.'))
            {
                // A second decimal point is rejected. Example: typing "." into "12." is blocked.
                if ((value).Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsNumber(e.KeyChar))
                e.Handled = true;
        }
        #endregion

        #region 控件加载
        private void CtrlPRIRILORPriceTabel_Load(object sender, EventArgs e)
        {
            // In currency mode the list is bound first, and then the currency saved in
            // BidPrice.xml is restored by name. Binding and selecting pass through
            // comBoxCurrency_SelectedIndexChanged, which rewrites lblUnit, so the saved name is
            // applied last and decides. The change flag that the handler sets is put back after.
            if (Consts.IsCurrencySelect)
            {
                // Saved before binding, because binding and restoring the currency run
                // comBoxCurrency_SelectedIndexChanged, which sets the change flag.
                bool gridChanged = Consts.MulPriceGridChanged;
                this.InitializecbBox();
                string solutionPath = Consts.BidEditPath + "\\BidPrice.xml";
                BidPriceInfoList bidPriceInfoList =
                XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(solutionPath);
                if (bidPriceInfoList != null && bidPriceInfoList.BidPriceItems !=null && bidPriceInfoList.BidPriceItems.Count>0)
                {
                    if (bidPriceInfoList.BidPriceItems[0].PriceItem != null && !string.IsNullOrEmpty(bidPriceInfoList.BidPriceItems[0].PriceItem.CurrencyName))
                    {
                        comBoxCurrency.Text = bidPriceInfoList.BidPriceItems[0].PriceItem.CurrencyName;
                    }
                }
                Consts.MulPriceGridChanged = gridChanged;

                //控制lblUnit中的单位
                if (lblUnit.Text.StartsWith("单位：") || lblUnit.Text.StartsWith("单位:"))
                {
                    // After the saved currency is restored, the unit text after the 3-character
                    // prefix becomes the currency unit appended to non-CNY totals.
                    _TotalcurrencyUnit = lblUnit.Text.Substring(3, lblUnit.Text.Length - 3);
                }
            }
            else
            {
                // Without currency selection the picker is hidden, and the fixed unit label is
                // shown in red to stand out.
                comBoxCurrency.Visible = false;
                labCurrency.Visible = false;
                lblUnit.ForeColor = Color.Red;
            }

            //采购清单明细表
            ResetGridSize();
            //总报价表
            ReSetTotalPriceSize(this._totalPriceXml);
            // Clearing the clipboard here means the right-click paste menu in
            // gridMulPrice_MouseClick appears only after new text has been copied.
            Clipboard.Clear();
        }
        
        private void InitializecbBox()
        {
            // Display and value members are set before the data source, so SelectedValue yields
            // the currency code and Text the currency name.
            comBoxCurrency.DisplayMember = "CurrencyName";
            comBoxCurrency.ValueMember = "CurrencyCode";
            comBoxCurrency.DataSource = CurrencyType.getCurrencyTypeList();
            comBoxCurrency.SelectedIndex = 0;
        }

        private string getCurrencyNameByCode(string str)
        {
            // Looks up a currency in CurrencyType's list by code and returns its name, or null
            // when no entry matches or the name is null.
            CurrencyData currency = CurrencyType.getCurrencyTypeList().Find(x => x.CurrencyCode == str);
            if (currency != null && currency.CurrencyName != null)
            {
                return currency.CurrencyName;
            }
            return null;
        }

        private string getCurrencyUnitByCode(string str)
        {
            // Same lookup as getCurrencyNameByCode, returning the unit string, or null when the
            // code is unknown or has no unit.
            CurrencyData currency = CurrencyType.getCurrencyTypeList().Find(x => x.CurrencyCode == str);
            if (currency != null && currency.CurrencyUnit != null)
            {
                return currency.CurrencyUnit;
            }
            return null;
        }
        private void comBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs during data binding and when Text is set by name. A null SelectedValue
            // ends it without any change.
            if (comBoxCurrency.SelectedValue != null)
            {
                //含万的话单独处理格式
                if (lblUnit.Text.Contains("万"))
                {
                    // A 万 already in the unit label is kept in front of the new currency unit.
                    // Otherwise the label becomes "单位：" plus the unit, and the text after that
                    // 3-character prefix becomes _TotalcurrencyUnit.
                    lblUnit.Text = "单位：万" + getCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
                else {
                    lblUnit.Text = "单位：" + getCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
                //控制lblUnit中的单位
                _TotalcurrencyUnit = lblUnit.Text.Substring(3, lblUnit.Text.Length - 3);

                // Listeners get the display name and the currency code, so another control can
                // show the same currency through CurrencyChanged.
                if (CurrencySelectedChangedEvent != null)
                {
                    CurrencySelectedChangedEvent(comBoxCurrency.Text, comBoxCurrency.SelectedValue.ToString());
                }
                // The total cell is reformatted at once, and the change flag makes the next
                // SaveData rewrite the files with the new currency.
                ChangedTotalPriceUnit();
                Consts.MulPriceGridChanged = true;
            }
        }

        /// <summary>
        /// Selects a currency by display name. With a DropDownList box a matching name changes the
        /// selection, which runs comBoxCurrency_SelectedIndexChanged.
        /// </summary>
        public void CurrencyChanged(string CurrencyName,string CurrencyCode) {
            comBoxCurrency.Text = CurrencyName;
         }

        /// <summary>
        /// 改变总报价处的单位
        /// </summary>
        private void ChangedTotalPriceUnit()
        {
            // An empty total cell is left alone. Otherwise the number is pulled out of the current
            // text and rewritten with the new unit.
            if (gridTotal[_totalRowIndex, 1].Value != null && !String.IsNullOrEmpty(gridTotal[_totalRowIndex, 1].Value.ToString()))
            {
                string totalPriceOld = gridTotal[_totalRowIndex, 1].Value.ToString();
                // The class [^\d.\d] removes every character that is neither a digit nor a dot.
                // Example: "小写：1.5万元\r\n大写：…" becomes "1.5", provided the uppercase part holds no
                // digits.
                totalPriceOld = Regex.Replace(totalPriceOld, @"[^\d.\d]", "");
                // The stripped text is rewritten only when it is still a plain decimal shape, so
                // something like "1.2.3" keeps the old cell text.
                if (Regex.IsMatch(totalPriceOld, @"^[+-]?\d*[.]?\d*$"))
                {
                    if (comBoxCurrency.SelectedValue != null && comBoxCurrency.SelectedValue.ToString() == "CNY")
                    {
                        string upperSource = totalPriceOld;
                        decimal tenThousandValue;
                        // When the unit contains 万 and the number parses, the uppercase form is
                        // built from the value times 10000. Example: "1.5" gives 15000.
                        if (_TotalcurrencyUnit != null && _TotalcurrencyUnit.Contains("万") && decimal.TryParse(totalPriceOld, out tenThousandValue))
                        {
                            upperSource = (tenThousandValue * 10000).ToString();
                        }
                        string upperTotalPrice = ConvertUpperPrice(upperSource);
                        gridTotal[_totalRowIndex, 1].Value = "小写：" + totalPriceOld + _TotalcurrencyUnit + "\r\n" + "大写：" + upperTotalPrice;
                    }
                    else
                    {
                        gridTotal[_totalRowIndex, 1].Value = totalPriceOld + _TotalcurrencyUnit;
                    }
                }
            }

        }

        #endregion

        #region 解决粘贴问题
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click opens the paste menu only when the clipboard holds text.
            if (e.Button == MouseButtons.Right)
            {
                string fromchar = Clipboard.GetText();
                if (!string.IsNullOrEmpty(fromchar))
                {
                    // The menu position is the grid-relative click point shifted by 60 and 135
                    // pixels, then turned into screen coordinates through this control.
                    Point p = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(this.PointToScreen(p));
                }
            }
        }
        #endregion
        #region 保存数据
        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData()
        {
            try
            {
                
                // Focus moves to the top panel first, so an open cell editor loses focus before
                // the grids are read.
                pnlSelItemTop.Focus();
                
                // Nothing is written unless an edit, a currency change or a missing PDF set the
                // flag.
                if (Consts.MulPriceGridChanged)
                {
                    // The list XML is written first, and the HTML and PDF steps read it back from
                    // this path in BidEditPath.
                    string totalPriceGridXMLFilePath = Path.Combine(Consts.BidEditPath,Consts.BidPriceTableItemInfo.MulPriceGridXMLFileName);
                    //保存表格数据
                    this.SaveGridXML(totalPriceGridXMLFilePath);
                    //保存总报价表数据
                    string totalPriceXMLFilePath = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
                    // ExportTotalXML rethrows on failure. The catch below then shows the message,
                    // and the change flag stays set for a retry.
                    ExportTotalXML(totalPriceXMLFilePath);

                    // DoEvents lets pending window messages run before the PDF conversion.
                    System.Windows.Forms.Application.DoEvents();

                    //生成报价Pdf
                    ConvertMulGridHTMLToPDF();

                    //生成报价BidPrice.xml文件
                    TotalGridXmlToPriceXml();

                    // Only after every step has succeeded is the flag cleared and the PDF marked
                    // as having no watermark or signature. The global document flag is set so the
                    // change shows at the bid level.
                    Consts.MulPriceGridChanged = false;
                    Consts.BidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.BidPriceFileItem.IsHaveSignature = "false";
                    Consts.IsChangedDoc = true;
                }


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
                FrmMessage.ShowModal(ex.Message);
            }
            finally
            {
                // Invoke with an empty delegate runs on the control's thread and returns when it
                // has run. It does no other work.
                MethodInvoker invoker = () =>
                {
                };
                this.Invoke(invoker);
            }


            
        }
        
        /// <summary>
        /// 保存总报价表数据
        /// </summary>
        /// <param name="filePath"></param>
        public void ExportTotalXML(string filePath)
        {
            // The old file is replaced only once the new one is built. A failure is rethrown, so
            // SaveData reports it and keeps the changed flag.
            try
            {
                // gridTotal is checked for null before the document is built, so the file on disk
                // is left as it was.
                if (gridTotal == null)
                {
                    throw (new Exception("数据源不存在"));
                }
                XmlDocument doc = new XmlDocument();
                XmlElement table = doc.CreateElement("table");//创建表格
                table.SetAttribute("rowCount", gridTotal.RowsCount.ToString());
                table.SetAttribute("columnCount", gridTotal.ColumnsCount.ToString());
                table.SetAttribute("width", ((Control)gridTotal).Width.ToString());
                doc.AppendChild(table);
                // Every grid position already covered by a written span is recorded here. Later
                // positions inside a span are skipped, so each merged cell gives exactly one td.
                List<Point> leftTopPoints = new List<Point>();
                for (int i = 0; i < gridTotal.RowsCount; i++)//遍历行
                {
                    XmlElement tr = doc.CreateElement("tr");//行
                    // Heights are fixed at 50 for the first row and 27 for the rest. The live row
                    // heights are not saved.
                    if (i < 1)
                        tr.SetAttribute("height", "50");
                    else
                        tr.SetAttribute("height", "27");
                    for (int j = 0; j < gridTotal.ColumnsCount; j++)//遍历列
                    {
                        try
                        {
                            // A position covered by an earlier td is skipped. Example: a td with
                            // colspan 2 at (1, 0) marks (1, 1) as written.
                            if (leftTopPoints.Contains(new Point(i, j)))
                                continue;

                            {
                                SourceGrid.Cells.Cell c = (SourceGrid.Cells.Cell)gridTotal[i, j];

                                XmlElement td = doc.CreateElement("td");//列
                                td.InnerText = c.Value != null ? c.Value.ToString() : string.Empty; ;
                                td.SetAttribute("rowspan", c.RowSpan.ToString());
                                td.SetAttribute("colspan", c.ColumnSpan.ToString());
                                td.SetAttribute("realCol", (c.Column).Index.ToString());

                                if (c.CellType != null && c.CellType == "totalPriceCell")
                                {
                                    td.SetAttribute("cellType", "totalPriceCell");
                                }
                                else
                                {
                                    td.SetAttribute("cellType", "defaultCell");
                                }

                                if (titleRowsIndex2.Contains(i))
                                {
                                    // The saved width is the column's share of the grid in whole
                                    // percent. Example: 221 of 891 pixels is 24.8%, which
                                    // Convert.ToInt32 rounds to 25.
                                    int width = Convert.ToInt32((gridTotal[i, j].Column.Width / Convert.ToSingle(((Control)gridTotal).Width)) * 100);

                                    td.SetAttribute("width", width.ToString() + "%");
                                    td.SetAttribute("isEdit", "true");
                                    SourceGrid.Cells.Cell titletag = (SourceGrid.Cells.Cell)gridTotal[0, j];
                                    if (titletag.Tag != null)
                                    {
                                        GridHeaderAttribute gridHead = (GridHeaderAttribute)titletag.Tag;
                                        td.SetAttribute("isNeedFill", gridHead.IsNeedFill);
                                        td.SetAttribute("type", gridHead.Type);
                                        td.SetAttribute("isMust", gridHead.IsMust);
                                        td.SetAttribute("colType", gridHead.ColType);
                                        td.SetAttribute("colHeaderAlignment", gridHead.ColHeaderAlignment);
                                        td.SetAttribute("contentAlignment", gridHead.ContentAlignment);
                                    }
                                    else
                                    {
                                        td.SetAttribute("isEdit", "true");
                                        td.SetAttribute("isNeedFill", "true");
                                        td.SetAttribute("type", "string");
                                        // Without a header tag, title tds get fixed defaults so
                                        // ImportTotalPriceData can still read every attribute it
                                        // expects.
                                        td.SetAttribute("isMust", "false");td.SetAttribute("isEdit", "true");
                                        td.SetAttribute("colType", "normal");
                                        td.SetAttribute("colHeaderAlignment", "alignmentCenter");
                                        td.SetAttribute("contentAlignment", "alignmentCenter");
                                    }
                                }
                                tr.AppendChild(td);
                                // Marks every position the cell spans, starting from its top-left
                                // corner.
                                for (int ri = 0; ri < c.RowSpan; ri++)
                                {
                                    for (int cj = 0; cj < c.ColumnSpan; cj++)
                                    {
                                        leftTopPoints.Add(new Point(i + ri, j + cj));
                                    }
                                }
                            }
                           
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message,ex);
                            throw;
                        }
                    }
                    // The isTitle flag comes from titleRowsIndex2, and the row type from the
                    // column-0 cell, with "header" as fallback for row 0. This is the form
                    // ImportTotalPriceData reads back.
                    tr.SetAttribute("isTitle", titleRowsIndex2.Contains(i).ToString());

                    // Column 0 is never covered by a span from the left, so each row has a cell
                    // there whose RowType can be read.
                    SourceGrid.Cells.Cell taggg = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                    if (!string.IsNullOrEmpty(taggg.RowType))
                    {
                        tr.SetAttribute("rowType", taggg.RowType);
                    }
                    else if (i == 0)
                    {
                        tr.SetAttribute("rowType", _headerTypeStr);
                    }
                        table.AppendChild(tr);
                }
                // The new XML is written only after the whole table has been built, so a failure
                // above leaves the old file as it was.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                doc.Save(filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！",ex);
                throw;
            }
        }

        /// <summary>
        /// 保存表格数据
        /// </summary>
        /// <param name="filePath"></param>
        public void SaveGridXML(string filePath)
        {
            // Empty rows are removed before saving. This also shifts the cached row indexes used
            // below, so the flags written match the rows written.
            DeleteEmptyRow(gridMulPrice);
            try
            {
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }

                XmlDocument doc = new XmlDocument();
                XmlElement table = doc.CreateElement("table");//创建表格
                table.SetAttribute("rowCount", gridMulPrice.RowsCount.ToString());
                table.SetAttribute("columnCount", gridMulPrice.ColumnsCount.ToString());
                table.SetAttribute("width", ((Control)gridMulPrice).Width.ToString());
                doc.AppendChild(table);
                List<Point> leftTopPoints = new List<Point>();
                for (int i = 0; i < gridMulPrice.RowsCount; i++)//遍历行
                {
                    XmlElement tr = doc.CreateElement("tr");//行
                    if (i < 1)
                        tr.SetAttribute("height", "40");
                    else
                        tr.SetAttribute("height", "27");
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)//遍历列
                    {

                        if (leftTopPoints.Contains(new Point(i, j)))
                            continue;

                        SourceGrid.Cells.Cell c = (SourceGrid.Cells.Cell)gridMulPrice[i, j];

                        XmlElement td = doc.CreateElement("td");//列
                        td.InnerText = c.Value != null ? c.Value.ToString() : string.Empty;
                        td.SetAttribute("rowspan", c.RowSpan.ToString());
                        td.SetAttribute("colspan", c.ColumnSpan.ToString());
                        td.SetAttribute("realCol", (c.Column).Index.ToString());
                        // The row's subjectTableID is written back so a later import rebuilds
                        // dicTableIdAndRowIndex. Setting it once per cell repeats the same
                        // attribute value.
                        if(this.dicTableIdAndRowIndex.ContainsValue(i))
                        {
                            foreach(string key in dicTableIdAndRowIndex.Keys)
                            {
                                if(dicTableIdAndRowIndex[key].Equals(i))
                                {
                                    tr.SetAttribute("subjectTableID", key);
                                }
                            }
                        }
                        // The helper columns were removed at import, so the isCount and isCanEdit
                        // flags live on only as these row attributes, which ImportDataMulPrice
                        // reads again.
                        if(this.isCountRowIndexList.Contains(i))
                        {
                            tr.SetAttribute("isCount", "true");
                        }
                        else
                        {
                            tr.SetAttribute("isCount", "false");
                        }
                        if (this.isCanNotEditRowIndexList.Contains(i))
                        {
                            tr.SetAttribute("isCanEdit", "false");
                        }
                        else
                        {
                            tr.SetAttribute("isCanEdit", "true");
                        }

                        if (c.CellType != null && c.CellType == "totalPriceCell")
                        {
                            td.SetAttribute("cellType", "totalPriceCell");
                        }
                        else
                        {
                            td.SetAttribute("cellType", "defaultCell");
                        }

                        // Title rows keep their percentage width and header metadata, as in
                        // ExportTotalXML. The fallback here writes no alignment attributes.
                        if (titleRowsIndex1.Contains(i))
                        {
                            // The width is taken from the current column width, so after
                            // ResetGridSize has made columns equal, equal shares are what get
                            // saved.
                            int width = Convert.ToInt32((gridMulPrice[i, j].Column.Width / Convert.ToSingle(((Control)gridMulPrice).Width)) * 100);

                            td.SetAttribute("width", width.ToString() + "%");
                            td.SetAttribute("isEdit", "true");
                            SourceGrid.Cells.Cell titletag = (SourceGrid.Cells.Cell)gridMulPrice[0, j];
                            if (titletag.Tag != null)
                            {
                                GridHeaderAttribute gridHead = (GridHeaderAttribute)titletag.Tag;
                                td.SetAttribute("isNeedFill", gridHead.IsNeedFill);
                                td.SetAttribute("type", gridHead.Type);
                                td.SetAttribute("isMust", gridHead.IsMust);
                                td.SetAttribute("colType", gridHead.ColType);
                                td.SetAttribute("colHeaderAlignment", gridHead.ColHeaderAlignment);
                                td.SetAttribute("contentAlignment", gridHead.ContentAlignment);
                            }
                            else
                            {
                                td.SetAttribute("isEdit", "true");
                                td.SetAttribute("isNeedFill", "true");
                                td.SetAttribute("type", "string");
                                td.SetAttribute("isMust", "false");
                                td.SetAttribute("colType", "string");
                            }
                        }
                        tr.AppendChild(td);
                        for (int ri = 0; ri < c.RowSpan; ri++)
                        {
                            for (int cj = 0; cj < c.ColumnSpan; cj++)
                            {
                                leftTopPoints.Add(new Point(i + ri, j + cj));
                            }
                        }
                    }
                    tr.SetAttribute("isTitle", titleRowsIndex1.Contains(i).ToString());

                    // The row type comes from the column-0 cell. Rows without one are written with
                    // no rowType attribute, except row 0 as "header".
                    SourceGrid.Cells.Cell taggg = (SourceGrid.Cells.Cell)gridMulPrice[i, 0];
                    if (!string.IsNullOrEmpty(taggg.RowType))
                    {
                        tr.SetAttribute("rowType", taggg.RowType);
                    }else if (i == 0)
                    {
                        tr.SetAttribute("rowType", "header");
                    }

                    table.AppendChild(tr);
                }
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                doc.Save(filePath);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 把报价单的明细表格和总计表格转化成PDF
        /// 把两个表格的XML数据转成HTML然后和整体报价HTML格式的数据组合在一起
        /// </summary>
        public void ConvertMulGridHTMLToPDF()
        {
            // CloseDoc(0) is called on both PDF editors, when they exist, before the price PDF is
            // regenerated.
            if (Consts.PDFEditor != null) Consts.PDFEditor.CloseDoc(0);
            if (Consts.PDFEditorSign != null) Consts.PDFEditorSign.CloseDoc(0);

            string totalPriceGridXMLFilePath = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string mulPriceXMLFilePath = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.MulPriceGridXMLFileName);

            string totalPriceHtmlFilePath = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.PriceTableHtmlFileName);

            // The price HTML is read and rewritten in the encoding detected from its own bytes, so
            // the result keeps that encoding.
            Encoding ecoding = GetType(totalPriceHtmlFilePath);
            StreamReader reader = new StreamReader(totalPriceHtmlFilePath, ecoding);
            string strHtml = reader.ReadToEnd();
            reader.Close();

            //表格的开始
            int tableStart = strHtml.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            //表格的结束
            int tableEnd = strHtml.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);

            // Everything from the first "<table" to the end of the last "</table>" (8 characters)
            // is replaced. The page text before and after is kept, and the HTML must contain both
            // markers.
            string frontStr = strHtml.Substring(0, tableStart);
            string endStr = strHtml.Substring(tableEnd + 8, strHtml.Length - tableEnd - 8);

            // Both saved XML files become HTML tables. The list table is placed first, followed
            // directly by the total table.
            string mulPriceTableHtml = InsertTableToHTML(mulPriceXMLFilePath,ecoding);
            string totalPriceTableHtml = InsertTableToHTML(totalPriceGridXMLFilePath, ecoding);


            string reStr = frontStr + mulPriceTableHtml + totalPriceTableHtml + endStr;

            StreamWriter writer = new StreamWriter(totalPriceHtmlFilePath, false, ecoding);
            writer.Write(reStr);
            writer.Close();

            //报价子项HTML文件列表
            List<string> htmlPathList = new List<string>();
            // The main price HTML comes first, followed by every sub-item HTML file that exists.
            // They are merged into one PDF in that order.
            htmlPathList.Add(totalPriceHtmlFilePath);
            foreach (BidPriceTableItemInfo subItem in Consts.BidPriceTableItemInfo.SubjectSubItem)
            {
                string subItemFile = Path.Combine(Consts.BidEditPath, subItem.PriceTableHtmlFileName);
                if (System.IO.File.Exists(subItemFile))
                {
                    htmlPathList.Add(subItemFile);
                }
            }
            // The output PDF is the same FileId path the constructor checks to decide whether a
            // save is needed.
            string pdfPath = Path.Combine(Consts.BidEditPath, Consts.BidPriceFileItem.FileId + ".pdf");
            //html转成pdf
            if(AsposeHelper.AuthorizationLicense())
            {
                // Failures only show a message and do not throw, so SaveData still goes on to
                // clear the change flag.
                bool re = AsposeHelper.AppendHtmlDocAndConvertPDF(htmlPathList, pdfPath);
                if (!re)
                {
                    FrmMessage.ShowModal("Pdf报价文件生成失败！");
                }
            }
            else
            {
                FrmMessage.ShowModal("Pdf报价文件生成失败：无授权文件");
            }
        }

        /// <summary>
        /// 把表格的XML数据写入报价HTML文件
        /// </summary>
        public void ConvertMulGridFromXMLToHTML()
        {
            // Builds the same paths as ConvertMulGridHTMLToPDF but only rewrites the HTML,
            // appending sub-item pages into it instead of making a PDF.
            string totalPriceGridXMLFilePath = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string mulPriceXMLFilePath = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.MulPriceGridXMLFileName);
            string mulPriceHtmlFilePath = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.MulPriceGridHtmlFileName);

            string totalPriceHtmlFilePath = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.PriceTableHtmlFileName);

            List<string> subItemHtmlPath = new List<string>();
            foreach (BidPriceTableItemInfo subItem in Consts.BidPriceTableItemInfo.SubjectSubItem)
            {
                string htmlPath = Path.Combine(Consts.BidEditPath, subItem.PriceTableHtmlFileName);
                if (File.Exists(htmlPath))
                {
                    subItemHtmlPath.Add(htmlPath);
                }
            }

            // Only sub-item HTML files that exist are passed on. XmlInsertToHtml checks again
            // before reading each one.
            XmlInsertToHtml(totalPriceGridXMLFilePath, mulPriceXMLFilePath, totalPriceHtmlFilePath, subItemHtmlPath);
           
        }
        /// <summary>
        ///  写入总表格
        /// </summary>
        /// <param name="xmlTotalPath"></param>
        /// <param name="xmlPath"></param>
        /// <param name="htmlPath"></param>
        public void XmlInsertToHtml(string xmlTotalPath, string xmlPath, string htmlPath,List<string> subHtmlFileList)
        {
            // The target file's own encoding is detected and reused when it is written back.
            Encoding ecoding = GetType(htmlPath);

            StreamReader reader = new StreamReader(htmlPath, ecoding);
            string strHtml = reader.ReadToEnd();
            reader.Close();

            //表格的开始
            int tableStart = strHtml.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            //表格的结束
            int tableEnd = strHtml.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);

            string frontStr = strHtml.Substring(0, tableStart);
            string endStr = strHtml.Substring(tableEnd + 8, strHtml.Length - tableEnd - 8);

            string xmlHtml = InsertTableToHTML(xmlPath,ecoding);
            string xmlHtmlPriceName = InsertTableToHTML(xmlTotalPath, ecoding);

            
            // The same splice as in ConvertMulGridHTMLToPDF, with the list table first and then
            // the total table.
            string reStr = frontStr + xmlHtml + xmlHtmlPriceName+endStr;

            foreach (string item in subHtmlFileList)
            {
                if(System.IO.File.Exists(item))
                {
                    Encoding ecoding1 = GetType(item);
                    StreamReader reader1 = new StreamReader(item, ecoding1);
                    string strHtml1 = reader1.ReadToEnd();
                    reader1.Close();
                    // Each sub-item page is appended after an empty paragraph with a 100pt top
                    // margin, which separates the pages in the combined HTML.
                    reStr += "<p style='margin-top:100pt; margin-bottom:0pt; font-size:10pt'></p>";
                    reStr += strHtml1;
                }
            }

            StreamWriter writer = new StreamWriter(htmlPath, false, ecoding);
            writer.Write(reStr);
            writer.Close();
        }

        private string InsertTableToHTML(string xmlTableFile, Encoding ecoding)
        {
            // The saved table XML is read as UTF-8. For an HTML target in another encoding,
            // characters outside GB2312 are then replaced.
            StreamReader reader = new StreamReader(xmlTableFile, Encoding.UTF8);
            string mulPriceStr = reader.ReadToEnd();
            if(ecoding != Encoding.UTF8)
            {
                mulPriceStr = utf8_gb2312(mulPriceStr);
            }
            
            reader.Close();
            string tableStyle = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            // The saved XML uses table/tr/td names, so it serves as HTML. Everything before the
            // first "<tr", the XML declaration and the table element with its count attributes, is
            // replaced by a styled table tag, while the closing "</table>" stays.
            int fistStrIndex = mulPriceStr.IndexOf("<tr");
            mulPriceStr = tableStyle + mulPriceStr.Substring(fistStrIndex, mulPriceStr.Length - fistStrIndex);
            return mulPriceStr;
        }

        public string utf8_gb2312(string text)
        {
            // Round-trips the text through GB2312 bytes. Characters GB2312 cannot encode come back
            // as the encoding's replacement character.
            Encoding utf = Encoding.GetEncoding("utf-8");
            Encoding gb = Encoding.GetEncoding("gb2312");

            byte[] temp = utf.GetBytes(text);
            temp = Encoding.Convert(utf, gb, temp);
            return gb.GetString(temp);
        }
        

        /// <summary>
        /// 生成BidPrice.xml文件，并把整体报价HTML转成pdf文件
        /// </summary>
        private void CreateMulPricePdfAndSaveBidPriceXml()
        {
            // BidPrice.xml is written first, then the price HTML is converted through the
            // IHtmlToPdf interface instead of Aspose. All errors are logged and not rethrown.
            try
            {
                //生成报价BidPrice.xml文件
                this.TotalGridXmlToPriceXml();
                if (Consts.PDFEditor != null) Consts.PDFEditor.CloseDoc(0);
                if (Consts.PDFEditorSign != null) Consts.PDFEditorSign.CloseDoc(0);
                string pdfPath = Path.Combine(Consts.BidEditPath, Consts.BidPriceFileItem.FileId + ".pdf");

                string totalPriceHtmlFilePath = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.PriceTableHtmlFileName);
                // The converter object is obtained by reflection and disposed right after the
                // call. If ToPdf throws, the catch only logs, and Dispose is not reached.
                IHtmlToPdf htmlToPdf = HtmlToPdfReflection.GetHtmlToPdfInterface();
                string errorMsg = "";
                bool re = htmlToPdf.ToPdf(totalPriceHtmlFilePath, out errorMsg, pdfPath);
                htmlToPdf.Dispose();
                if (!re)
                {
                    FrmMessage.ShowModal("Pdf报价文件生成失败！");
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("生成报价文件失败", ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 生成BidPrice.xml文件
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                // BidPrice.xml always holds one BidPriceInfo. The total row fills its PriceItem,
                // and every other gridTotal row becomes an entry in PriceItems.
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPrice = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPrice);
                // PriceItem starts as null and stays null when gridTotal has no row of type
                // totalPrice. With several such rows, the last one wins.
                bidPrice.PriceItem = null;
                bidPrice.PriceDetailFileName = Consts.BidPriceTableItemInfo.MulPriceGridXMLFileName;


                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell c = (Cell)gridTotal[i, 0];
                    if (c.RowType == _totalPriceTypeStr)
                    {
                        PriceItem priceInItem = new PriceItem();
                        if (c.Value != null)
                        {
                            priceInItem.Name = c.Value.ToString();
                        }

                        Cell c1 = (Cell)gridTotal[i, 1];
                        if (c1.Value != null)
                        {
                            string tempValue = c1.Value.ToString().Trim();
                            string tempValue2 = c1.Value.ToString().Trim();
                            // For the two-line CNY form, the value is the text between the
                            // 3-character "小写：" prefix and "大写：". Example: "小写：1.5万元\r\n大写：…"
                            // gives "1.5万元". The full cell text goes to ContentValue.
                            if (tempValue.StartsWith("小写：") && tempValue.Contains("大写："))
                            {
                                int index = tempValue.IndexOf("大写：");
                                tempValue = tempValue.Substring(3, (index - 3)).Trim();

                                priceInItem.Value = tempValue;
                            }
                            else
                            {
                                priceInItem.Value = tempValue;
                            }

                            priceInItem.ContentValue = tempValue2;
                        }
                        string titleUnit = "";
                        // The unit follows the same choice as the manual dialog: the total label's
                        // unit when the units differ, otherwise the list unit, without the "单位："
                        // prefix.
                        if (!_unitIsSame)
                        {
                            titleUnit = _totalPriceUnit;
                        }
                        else
                        {
                            titleUnit = _mulPriceFileItem.Unit.ToString().Trim();
                        }
                        if (titleUnit.StartsWith("单位：") || titleUnit.StartsWith("单位:"))
                        {
                            titleUnit = titleUnit.Substring(3, titleUnit.Length - 3);
                        }
                        // Only digits and dots are kept from the value, e.g. "1.5万元" becomes
                        // "1.5".
                        string priceInItemValue = "";
                        if (!string.IsNullOrEmpty(Convert.ToString(priceInItem.Value)))
                        {
                            //正则 只保留数字和点
                            priceInItemValue = Regex.Replace(priceInItem.Value.ToString(), @"[^\d.\d]", "");
                        }
                        priceInItem.Unit = titleUnit;
                        // The currency code, unit and name are stored only in currency mode. The
                        // Load handler restores the currency from CurrencyName.
                        if (Consts.IsCurrencySelect)
                        {
                            priceInItem.CurrencyCode = comBoxCurrency.SelectedValue.ToString();
                            priceInItem.CurrencyUnit = _TotalcurrencyUnit;
                            priceInItem.CurrencyName = comBoxCurrency.Text;
                        }
                        if (!string.IsNullOrEmpty(Convert.ToString(priceInItem.Value)))
                        {
                            if (titleUnit.Contains("万元"))
                            {
                                //直接给值计算会报错
                                double tempValue = 0;
                                double.TryParse(priceInItemValue, out tempValue);
                                // Values in 万元 are stored in yuan: "1.5" becomes 15000. A number
                                // that does not parse is stored as "0".
                                priceInItem.Value = (tempValue * 10000).ToString();
                            }
                            else
                            {
                                priceInItem.Value = priceInItemValue;
                            }
                        }
                        bidPrice.PriceItem = priceInItem;
                    }
                    else
                    {
                        // The other rows keep their label and raw text unchanged in both Value and
                        // ContentValue.
                        PriceItem priceInItem = new PriceItem();
                        Cell c0 = (Cell)gridTotal[i, 0];
                        if (c0.Value != null)
                        {
                            priceInItem.Name = c0.Value.ToString();
                        }
                        Cell c1 = (Cell)gridTotal[i, 1];
                        if (c1.Value != null)
                        {
                            priceInItem.Value = c1.Value.ToString();
                            priceInItem.ContentValue = c1.Value.ToString();
                        }
                        bidPrice.PriceItems.Add(priceInItem);
                    }
                }
                // Written under the root element "bidPriceList" into BidEditPath.
                // CtrlPRIRILORPriceTabel_Load reads this same file to restore the currency.
                string savePath = Consts.BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile(bidPriceInfoList, "bidPriceList", savePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
                throw;
            }
        }

        private bool IsTotalPriceExceedBiddingBudget()
        {
            try
            {
                string solutionPath = Consts.BidEditPath + "\\BidPrice.xml";
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                string value = (string)bidPriceInfoList.BidPriceItems[0].PriceItem.Value;
                XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(solutionPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
            }
            return false;
        }

        #endregion
        #region 辅助
        //读取本地HTML文件的编码方式
        public static Encoding GetType(string FILE_NAME)
        {
            // Opens the file read-only and returns the encoding guessed from its bytes. The stream
            // is closed before returning.
            System.IO.FileStream fs = new System.IO.FileStream(FILE_NAME, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Encoding r = GetEncodingType(fs);
            fs.Close();
            return r;
        }
        /// <summary> 通过给定的文件流，判断文件的编码类型 </summary>
        /// <param name="fs">  文件流 </param>
        ///  <returns> 文件的编码类型 </returns>
        public static System.Text.Encoding GetEncodingType(System.IO.FileStream fs)
        {
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM 
            // Checked in order: valid UTF-8 or a UTF-8 BOM gives UTF8, FE FF 00 gives big-endian
            // UTF-16, FF FE gives little-endian UTF-16, and anything else falls back to
            // Encoding.Default.
            Encoding reVal = Encoding.Default;

            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            // The whole file is read into memory. A file of 2 GB or more does not fit in an int,
            // TryParse leaves i at 0, and nothing is read.
            int.TryParse(fs.Length.ToString(), out i);
            byte[] ss = r.ReadBytes(i);
            // IsUTF8Bytes is called first, so an empty file counts as UTF-8 through the
            // short-circuit and the BOM bytes are never indexed. Plain ASCII also counts as UTF-8.
            if (IsUTF8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if (ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
            {
                // Little-endian UTF-16 is checked only after the UTF-8 test, which a file starting
                // with FF FE fails because FF cannot start a UTF-8 sequence.
                reVal = Encoding.BigEndianUnicode;
            }
            else if (ss[0] == 0xFF && ss[1] == 0xFE)
            {
                reVal = Encoding.Unicode;
            }
            else
            {
                reVal = Encoding.Default;
            }
            r.Close();
            return reVal;
        }

        //判断是否是不带 BOM 的 UTF8 格式 
        private static bool IsUTF8Bytes(byte[] data)
        {
            // Counts how many bytes the current character still needs, including the current one.
            // 1 means a new character is expected.
            int charByteCounter = 1;　 //计算当前正分析的字符应还有的字节数 
            byte curByte; //当前分析的字节. 
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    // A lead byte's count is its number of leading 1 bits. For 0xE4 (11100100) the
                    // shifts give 0xC8 and 0x90 before bit 7 clears, so the counter reaches 3: a
                    // lead byte plus two continuation bytes.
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
                            // A single leading 1 (10xxxxxx) is a continuation byte with no lead
                            // byte before it, and more than six leading 1s is not a valid lead
                            // byte, so both cases reject the data.
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1 
                    if ((curByte & 0xC0) != 0x80)
                    {
                        // Each continuation byte must have the form 10xxxxxx. Any other byte means
                        // the data is not UTF-8.
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // If the data ends in the middle of a multi-byte sequence, this throws instead of
            // returning false, and the exception reaches GetType's caller.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
        #endregion
        #endregion
        #region IController 成员
        /// <summary>
        /// The SourceGrid callbacks below are shared by gridMulPrice and gridTotal, both registered
        /// through Controller.AddController(this). Returning true lets every cell receive focus.
        /// </summary>
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        /// <summary>
        /// A click hides any tooltip left from hovering, using the same code as a mouse leave.
        /// </summary>
        public void OnClick(CellContext sender, EventArgs e)
        {
            this.OnMouseLeave(sender, e);

        }

        /// <summary>
        /// This and the other empty callbacks below exist because the controller interface requires
        /// every event. They add no behavior.
        /// </summary>
        public void OnDoubleClick(CellContext sender, EventArgs e)
        {

        }

        public void OnDragDrop(CellContext sender, DragEventArgs e)
        {

        }

        public void OnDragEnter(CellContext sender, DragEventArgs e)
        {

        }

        public void OnDragLeave(CellContext sender, EventArgs e)
        {

        }

        public void OnDragOver(CellContext sender, DragEventArgs e)
        {

        }

        public void OnEditEnded(CellContext sender, EventArgs e)
        {
        }

        public void OnEditStarted(CellContext sender, EventArgs e)
        {

        }

        public void OnEditStarting(CellContext sender, CancelEventArgs e)
        {

        }

        public void OnFocusEntered(CellContext sender, EventArgs e)
        {

        }

        public void OnFocusEntering(CellContext sender, CancelEventArgs e)
        {

        }

        public void OnFocusLeaving(CellContext sender, CancelEventArgs e)
        {

        }

        public void OnFocusLeft(CellContext sender, EventArgs e)
        {

        }

        public void OnGiveFeedback(CellContext sender, GiveFeedbackEventArgs e)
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

        /// <summary>
        /// A tooltip with the full text is shown only for cells whose text does not fit. Empty
        /// cells clear the tooltip.
        /// </summary>
        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;
                Cell cel = sender.Cell as Cell;
                int colWidth = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size size = sender.Measure(new Size());
                // The measured text must be wider than twice the column width minus padding.
                // Example: a 100-pixel column gives (100 − 4) × 2 = 192, so text measured at 250
                // pixels gets the tooltip.
                if ((colWidth - 4) * 2 < size.Width)
                {
                    toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());//设置单元格上的ToolTip
                }
                else
                {
                    toolTip1.SetToolTip(sender.Grid, "");//保持单元格上面tooltip为空，消除上一个鼠标停留的tooltip
                    toolTip1.Hide(sender.Grid);
                }
            }
            else
            {
                toolTip1.SetToolTip(sender.Grid, "");//保持单元格上面tooltip为空，消除上一个鼠标停留的tooltip
                toolTip1.Hide(sender.Grid);
            }

        }

        /// <summary>
        /// Clearing the text and hiding the tooltip keeps a tooltip from an earlier cell from
        /// staying on the grid.
        /// </summary>
        public void OnMouseLeave(CellContext sender, EventArgs e)
        {
            toolTip1.SetToolTip(sender.Grid, "");//保持单元格上面tooltip为空，消除上一个鼠标停留的tooltip
            toolTip1.Hide(sender.Grid);
        }

        public void OnMouseMove(CellContext sender, MouseEventArgs e)
        {

        }

        public void OnMouseUp(CellContext sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Any value change in either grid marks the data for saving. Only gridMulPrice, matched by
        /// Name, triggers a recalculation.
        /// </summary>
        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            Consts.MulPriceGridChanged = true;
            Grid grid = sender.Grid as Grid;
            if(grid.Name =="gridMulPrice")
            {
                ReCalcTotalPrice(grid);
            }
        }

        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Each resize of the grid panel sets panel1's height and equal column widths again through
        /// ResetGridSize.
        /// </summary>
        private void pnlGrid_SizeChanged(object sender, EventArgs e)
        {
            this.ResetGridSize();
        }
    }
}
