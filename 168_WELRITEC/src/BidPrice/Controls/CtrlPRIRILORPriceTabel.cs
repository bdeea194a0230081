/*
 * Builds a two-grid quote editor: an item price grid and a total-price grid, each built from an
 * XML table description, edited in place and written back to XML. The constructor reads the item
 * description, fills the header labels, then loads the item grid before the total grid, because
 * the total-row setup reads the price column index and the unit found during the item load. The
 * control registers itself as the controller of both grids, so cell edits arrive in
 * OnValueChanged. That handler recomputes each row's amount and the grand total, writes the total
 * into the total grid and raises TotalPriceChangedEvent. Rows can also be added, deleted, pasted
 * from tab-separated clipboard text or imported from the first sheet of an Excel workbook;
 * SaveData writes both grids, and XmlInsertToHtml splices the saved tables into an HTML file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using DevAge.Drawing;
using DevAge.Windows.Forms;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPrice.Model;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using NPOI.SS.UserModel;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using Point = System.Drawing.Point;
using Cell = SourceGrid.Cells.Cell;
using ColumnInfo = SourceGrid.ColumnInfo;
using ContentAlignment = DevAge.Drawing.ContentAlignment;
using Grid = SourceGrid.Grid;
using RowInfo = SourceGrid.RowInfo;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using BidPriceTableItemInfo = WELRITEC.PriceModels.BidPriceTableItemInfo;
using Application = System.Windows.Forms.Application;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BidPrice.Controls {
    public partial class CtrlPRIRILORPriceTabel: UserControl, IController {
        /// <summary>
        /// 多项总价的单价沿用分项报价表的货币单价
        /// </summary>
        bool unitIsSame = true;
        /// <summary>
        /// Unit text parsed from column 0 of the total row in SetTotalGridCellEditable. When the
        /// units differ, gridTotal_MouseClick passes it to the manual-entry dialog in place of the
        /// item table's unit.
        /// </summary>
        string totalPriceUnit = string.Empty;
        /// <summary>
        /// Set by comBoxCurrency_SelectedIndexChanged to the unit label text after its
        /// three-character prefix, for example "万元" from "单位：万元".
        /// </summary>
        string totalcurrencyUnit = "元";

        /// <summary>
        /// The total that was last reported through TotalPriceChangedEvent. A new total raises the
        /// event only when it differs from this value. In the 万元 branch of ReCalcTotalPrice it
        /// holds the total multiplied by 10000; in gridTotal_MouseClick it holds the number typed
        /// into the dialog.
        /// </summary>
        private double totalPrice = 0;

        /// <summary>
        /// Set by cell edits, row insertion and row deletion. SaveData writes the files only while
        /// it is true, and clears it after both files are written.
        /// </summary>
        public bool isValueChanged = false;

        /// <summary>
        /// True only while ImportDataMulPrice runs, so OnValueChanged ignores the Value assignments
        /// made while the cells are built and neither marks the grid dirty nor recalculates.
        /// </summary>
        private bool isLoadingGrid = false;

        /// <summary>
        /// Deserialized in the constructor. Its Name, Title, Unit, Instruction and TitleValue fill
        /// the labels, and its Unit string decides whether totals are scaled for 万元.
        /// </summary>
        private readonly MulPriceFileItem mulPriceFileItem;

        /// <summary>
        /// Path of the serialized item description that the constructor deserializes.
        /// </summary>
        private readonly string mulPriceFileItemPath = "";

        /// <summary>
        /// Path of the item table XML. InserRowMethod and ConverFromExcelToGrid reload it to read
        /// each column's "type" attribute from its first row.
        /// </summary>
        private readonly string mulPriceXmlPath = "";

        /// <summary>
        /// SaveData takes the output file names from it, and its PackId is sent with every
        /// TotalPriceChangedEvent.
        /// </summary>
        public readonly BidPriceTableItemInfo btInfo;

        /// <summary>
        /// Path of the total table XML. An empty value skips the constructor's existence check; the
        /// Load handler reads the file again to set column widths.
        /// </summary>
        private readonly string totalPriceXml = "";

        /// <summary>
        /// Raised with btInfo.PackId and the new total whenever a recomputed or hand-entered total
        /// differs from totalPrice.
        /// </summary>
        public event BidPriceHelper.TotalpriceChangeDelegate TotalPriceChangedEvent;

        #region 商务报价 索引

        /// <summary>
        /// Row type written for row 0 when a row carries no rowType of its own.
        /// </summary>
        private const string HEADER_TYPE_STR = "header";
        /// <summary>
        /// These four values are matched against the header's colType attribute in
        /// ImportDataMulPrice to find the name, quantity, unit-price and amount columns.
        /// </summary>
        private const string NAME_COL_STR = "name";
        private const string NUMBER_COL_STR = "number";
        private const string SINGLE_PRICE_COL_STR = "singlePrice";
        private const string PRICE_COL_STR = "price";

        /// <summary>
        /// rowType values in the total XML. The rows carrying them become the total rows whose
        /// column 1 receives the computed or typed total.
        /// </summary>
        private const string TOTAL_PRICE_TYPE_STR = "totalPrice";
        private const string NO_TAX_TOTAL_PRICE_STR = "noTaxTotalPrice";

        /// <summary>
        /// Row type given to total-grid cells in rows after the first that carry no rowType.
        /// </summary>
        private readonly string dataTypeStr = "data";
        /// <summary>
        /// Column holding the item name; it stays 0 when no header declares a "name" colType.
        /// </summary>
        private int nameColIndex = 0;

        /// <summary>
        /// Quantity column; -1 until a header with colType "number" is seen. ReCalcTotalPrice
        /// computes row amounts only when this, the unit-price and the amount index are all found.
        /// </summary>
        private int numberColIndex = -1;

        /// <summary>
        /// Unit-price column from colType "singlePrice", or -1.
        /// </summary>
        private int singlePriceColIndex = -1;

        /// <summary>
        /// Amount column from colType "price", or -1. A value of -1 also makes the total cell
        /// manually editable in SetTotalGridCellEditable and stops the automatic total.
        /// </summary>
        private int priceColIndex = -1;

        /// <summary>
        /// Excel row index where import starts. CheckImportFile sets it to the row after the
        /// matched header row.
        /// </summary>
        private int startRowIndex = 1;

        /// <summary>
        /// Recreated as an empty list at the start of each item-grid load.
        /// </summary>
        private List<int> autoAddColumnsIndex;

        /// <summary>
        /// Recreated as an empty list at the start of each item-grid load.
        /// </summary>
        private List<int> imageColumnsIndex;

        /// <summary>
        /// 与字体颜色 背景色无关  只是建议用户填写的 可写的  若需要可编辑 则会去掉背景色 字体颜色
        /// </summary>
        private List<int> editColsIndex;

        /// <summary>
        /// Rows of the item XML flagged isTitle. SaveGridXml writes width and header attributes
        /// only for these rows and sets each row's isTitle from this list.
        /// </summary>
        private List<int> dataTitleRowsIndex;

        /// <summary>
        /// Row of the total grid whose rowType is "totalPrice". It stays -1 when no row has that
        /// type, and then no automatic total is written.
        /// </summary>
        private int totalRowIndex = -1;
        /// <summary>
        /// Row of the total grid whose rowType is "noTaxTotalPrice"; it gets the same cell setup as
        /// the total row.
        /// </summary>
        private int noTaxTotalRowIndex = -1;
        /// <summary>
        /// Rows of the total XML flagged isTitle. ExportTotalXml writes width and header attributes
        /// for them.
        /// </summary>
        private List<int> totalTitleRowsIndex;

        #endregion

        /// <summary>
        /// Builds only the designer layout; no XML is read, the path fields stay empty and
        /// mulPriceFileItem stays null.
        /// </summary>
        public CtrlPRIRILORPriceTabel() {
            InitializeComponent();
        }


        /// <summary>
        /// Loads the item description and both grids, or ends the process when a table file is
        /// missing.
        /// </summary>
        public CtrlPRIRILORPriceTabel(BidPriceTableItemInfo btInfo, string itemPath, string mulPriceXmlPath, string totalPriceXml) {
            InitializeComponent();
            mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
            this.btInfo = btInfo;

            // Every label below and every later unit check read this deserialized object.
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(itemPath);

            lblName.Text = mulPriceFileItem.Name;
            lblTitle.Text = mulPriceFileItem.Title;
            lblUnit.Text = mulPriceFileItem.Unit;
            rtxtMemo.Text = mulPriceFileItem.Instruction;
            // The company-name box is moved to start at the right edge of the title label, so it
            // follows the title at whatever width the loaded title text gives it.
            txtCompanyName.Location = new Point(lblTitle.Right, txtCompanyName.Top);

            txtCompanyName.Text = mulPriceFileItem.TitleValue;
            // A missing table file shows a modal error with a code, writes a log line and ends the
            // whole process with exit code 0, so nothing after this point runs.
            if (!File.Exists(this.mulPriceXmlPath)) {
                FrmErrorMessage.ShowFileLoseErrorModal("BPZ003");
                LogHelper.WriteLog("缺失报价清单文件！ZDJT");
                Environment.Exit(0);
            } else if (!string.IsNullOrEmpty(this.totalPriceXml) && !File.Exists(this.totalPriceXml)) {
                FrmErrorMessage.ShowFileLoseErrorModal("BPZ004");
                LogHelper.WriteLog("缺失报价清单文件！ZDJT");
                Environment.Exit(0);
            } else {
                // The item grid must load first: SetTotalGridCellEditable, called during the total
                // load, tests priceColIndex, which is found only while the item grid loads.
                ImportDataMulPrice(this.mulPriceXmlPath);

                ImportTotalPriceData(this.totalPriceXml);
                // Loading sets cell values, so the change flags are cleared afterwards.
                Common.Consts.mulPriceGridChanged = false;
                isValueChanged = false;
            }
        }


        /// <summary>
        /// Replaces the instruction label text with the language helper's value for its key,
        /// keeping the current text as the fallback, then hands the toolbar panel to the helper by
        /// key.
        /// </summary>
        private void InitLangusgeUi() {
            lblInstruction.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlPRIRILORPriceTabel_lblInstruction",
                lblInstruction.Text);
            Common.Consts.GetLangHelperInstance().GetControls("FrmFinish_pnlToolStrip", pnlExOperator);
        }

        /// <summary>
        /// 初始化载入总报价表格文件
        /// </summary>
        /// <param name="filePath"></param>
        private void ImportTotalPriceData(string filePath) {
            // A missing file throws before the try block, so the constructor sees that exception;
            // failures while parsing are only logged, which leaves the total grid partly built.
            if (!File.Exists(filePath)) {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try {
                var xml = new XmlDocument();
                xml.Load(filePath);

                var needRenewxml = false;
                var rows = xml.DocumentElement.ChildNodes.Count;
                // Rows are walked from the end so that removing a child does not shift rows not
                // yet visited. A row whose first cell has empty text is dropped and the row count
                // lowered. For example, with 5 rows of which 2 start empty, the grid is sized to 3
                // rows.
                for (var i = xml.DocumentElement.ChildNodes.Count - 1; i >= 0; i--) {
                    var tmpNode = xml.DocumentElement.ChildNodes[i];

                    if (tmpNode.ChildNodes.Count > 0 && string.IsNullOrEmpty(tmpNode.ChildNodes[0].InnerText)) {
                        rows--;
                        xml.DocumentElement.RemoveChild(tmpNode);
                        needRenewxml = true;
                    }
                }
                // Only the in-memory document gets the new rowCount; the file on disk is not
                // rewritten here.
                if (needRenewxml) {
                    xml.DocumentElement.SetAttribute("rowCount", rows.ToString());
                }



                gridTotal.BackColor = Color.White;
                gridTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                gridTotal.SelectionMode = GridSelectionMode.Row;

                // 得到column数量
                var columns = Convert.ToInt32(xml.DocumentElement.GetAttribute("columnCount"));
                // 初始化网格
                gridTotal.Redim(rows, columns);

                gridTotal.EnableSort = false;
                // Registering the control as a controller routes this grid's cell events to the
                // IController methods at the end of the class.
                gridTotal.Controller.AddController(this);

                totalTitleRowsIndex = new List<int>();

                MouseSelection.Default.MouseButtons = MouseButtons.Left | MouseButtons.Right;//设置右键点击 可以选中单元格
                for (var r = 0; r < rows; r++) {
                    var isTitle = false;//是否为：标题 (header)
                    if (xml.DocumentElement.ChildNodes[r].Attributes["isTitle"] != null) {
                        isTitle = bool.Parse(xml.DocumentElement.ChildNodes[r].Attributes["isTitle"].Value);
                    }
                    gridTotal.Rows[r].Height = 40;
                    var tr = xml.DocumentElement.ChildNodes[r];
                    var insertCol = 0;
                    // c walks grid columns while insertCol walks the row's td elements. A position
                    // already covered by an earlier span is skipped without using a td. For a row
                    // "td colspan=2, td", c=0 takes td 0 and covers columns 0 and 1, c=1 is
                    // skipped, and c=2 takes td 1.
                    for (var c = 0; c < columns; c++) {
                        //已经被另外一个span cell调用到了的区域
                        if (gridTotal[r, c] != null) continue;
                        if (isTitle) {
                            if (!totalTitleRowsIndex.Contains(r)) {
                                totalTitleRowsIndex.Add(r);
                            }
                        }

                        // Every td must carry rowspan and colspan attributes; a missing one throws
                        // and ends the load through the catch below.
                        var rowSpan = Convert.ToInt32(tr.ChildNodes[insertCol].Attributes["rowspan"].Value);
                        var colSpan = Convert.ToInt32(tr.ChildNodes[insertCol].Attributes["colspan"].Value);
                        var text = tr.ChildNodes[insertCol].InnerText;


                        SourceGrid.Cells.Cell curCell = null;
                        // Title rows get column-header cells; every other row gets plain cells.
                        if (isTitle)
                            curCell = new SourceGrid.Cells.ColumnHeader();
                        else {
                            curCell = new Cell();
                        }
                        gridTotal[r, c] = curCell;

                        var textview = new SourceGrid.Cells.Views.Cell();
                        textview.TextAlignment = ContentAlignment.MiddleCenter;

                        // Only the first row's cells store their column settings, with defaults
                        // for absent attributes, in a GridHeaderAttribute held in Tag.
                        // ExportTotalXml reads them back from there.
                        if (r < 1) {
                            var gridHeaderAttribute = new GridHeaderAttribute();
                            gridHeaderAttribute.IsNeedFill = tr.ChildNodes[insertCol].Attributes["isNeedFill"] != null
                                ? tr.ChildNodes[insertCol].Attributes["isNeedFill"].Value
                                : "true";

                            gridHeaderAttribute.Type = tr.ChildNodes[insertCol].Attributes["type"] != null
                                ? tr.ChildNodes[insertCol].Attributes["type"].Value
                                : "string";

                            gridHeaderAttribute.IsMust = tr.ChildNodes[insertCol].Attributes["isMust"] != null
                                ? tr.ChildNodes[insertCol].Attributes["isMust"].Value
                                : "false";


                            gridHeaderAttribute.ColType = tr.ChildNodes[insertCol].Attributes["colType"] != null
                                ? tr.ChildNodes[insertCol].Attributes["colType"].Value
                                : "normal";
                            gridHeaderAttribute.ColHeaderAlignment = tr.ChildNodes[insertCol].Attributes["colHeaderAlignment"] != null
                                ? tr.ChildNodes[insertCol].Attributes["colHeaderAlignment"].Value
                                : "alignmentCenter";
                            gridHeaderAttribute.ContentAlignment = tr.ChildNodes[insertCol].Attributes["contentAlignment"] != null
                                ? tr.ChildNodes[insertCol].Attributes["contentAlignment"].Value
                                : "alignmentCenter";

                            gridHeaderAttribute.SubjectTableID = tr.ChildNodes[insertCol].Attributes["subjectTableID"] != null
                                ? tr.ChildNodes[insertCol].Attributes["subjectTableID"].Value
                                : "";

                            gridHeaderAttribute.IsCount = tr.ChildNodes[insertCol].Attributes["isCount"] != null
                                ? tr.ChildNodes[insertCol].Attributes["isCount"].Value
                                : "";
                            gridTotal[r, c].Tag = gridHeaderAttribute;

                            if (gridHeaderAttribute.ColHeaderAlignment == "alignmentLeft")
                                textview.TextAlignment = ContentAlignment.MiddleLeft;
                            else if (gridHeaderAttribute.ColHeaderAlignment == "alignmentRight") {
                                textview.TextAlignment = ContentAlignment.MiddleRight;
                            }
                        }

                        // Any column other than the first is left-aligned here, which overrides
                        // the header alignment read above, so that alignment affects only column
                        // 0.
                        if (c != 0) {
                            //除首列外 其余列左对齐
                            textview.TextAlignment = ContentAlignment.MiddleLeft;
                        }

                        if (isTitle) //设置宽度
                        {
                            var scale = Convert.ToSingle(tr.ChildNodes[insertCol].Attributes["width"].Value.Replace("%", ""));
                            // The width attribute is a percentage of the grid width. For a
                            // 891-pixel grid and "20%", (int)(891 × 20) / 100 − 1 gives 178 − 1 =
                            // 177 pixels.
                            gridTotal[r, c].Column.Width = (int)(gridTotal.Width * scale) / 100 - 1;
                        }
                        var boxEdit = new TextBox(typeof(string));


                        // The cell length limit comes from system settings. Removing each handler
                        // before adding it keeps a single subscription per editor control.
                        boxEdit.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        boxEdit.Control.KeyDown -= new KeyEventHandler(Control_KeyDown);
                        boxEdit.Control.KeyDown += new KeyEventHandler(Control_KeyDown);
                        // The editor uses the "paste text" context menu, and its right-click
                        // handler enables that menu item only while the clipboard holds text.
                        boxEdit.Control.ContextMenuStrip = cmsTotalTableEditer;
                        boxEdit.Control.MouseDown -= new MouseEventHandler(Control_MouseDown);
                        boxEdit.Control.MouseDown += new MouseEventHandler(Control_MouseDown);

                        curCell.Editor = boxEdit;
                        curCell.Value = text;
                        curCell.SetSpan(rowSpan, colSpan);

                        textview.WordWrap = true;
                        //设置每个单元格的
                        curCell.View = textview;

                        #region 设置CellType
                        var inputType = "";
                        if (tr.ChildNodes[insertCol] != null && tr.ChildNodes[insertCol].Attributes["cellType"] != null) {
                            curCell.CellType = tr.ChildNodes[insertCol].Attributes["cellType"].Value;
                        }
                        #endregion
                        var rowType = "";

                        if (xml.DocumentElement.ChildNodes[r].Attributes["rowType"] != null) {
                            rowType = xml.DocumentElement.ChildNodes[r].Attributes["rowType"].Value;
                        }
                        // Only column 1 of the total grid can be edited; every other column gets
                        // no edit mode.
                        if (c == 1) curCell.Editor.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey;
                        else curCell.Editor.EditableMode = EditableMode.None;
                        //插入单元格的各种属性


                        if (!string.IsNullOrEmpty(rowType)) {
                            curCell.RowType = rowType;
                            switch (curCell.RowType) {
                                case TOTAL_PRICE_TYPE_STR:
                                totalRowIndex = r;
                                SetTotalGridCellEditable(r, curCell, boxEdit);
                                break;
                                case NO_TAX_TOTAL_PRICE_STR:
                                noTaxTotalRowIndex = r;
                                SetTotalGridCellEditable(r, curCell, boxEdit);
                                break;
                            }

                        } else if (r == 0) {
                            curCell.RowType = HEADER_TYPE_STR;
                        } else {
                            curCell.RowType = dataTypeStr;
                        }

                        insertCol++;

                    }


                }
                gridTotal.BringToFront();
            } catch (Exception ex) {

                // Parsing errors are logged and not rethrown, so the constructor still clears its
                // change flags.
                LogHelper.WriteLog("初始化表格数据出错！", ex);


            }
        }

        /// <summary>
        /// Parses the unit from the total row's column-0 label and compares it with the item
        /// table's unit. unitIsSame becomes false when exactly one of the two contains "万元"; for
        /// example, a "(万元)" total label against an item unit of "单位：元" gives false. An empty
        /// parsed unit leaves unitIsSame as it was.
        /// </summary>
        private void SetTotalGridCellEditable(int gridTotalIndex, Cell cell, TextBox boxEdit) {
            //设置为可编辑单元格
            var totalpriceStr = gridTotal[gridTotalIndex, 0].ToString();

            totalPriceUnit = PriceInfoHelper.ParseUnitFromStrStaticFunc(totalpriceStr);
            if (!string.IsNullOrEmpty(totalPriceUnit)) {
                //结尾为万元 多项报价结尾无万元
                if (totalPriceUnit.Contains("万元") && !mulPriceFileItem.Unit.ToString().Contains("万元")) {
                    unitIsSame = false;
                }
                //结尾无万元，多项报价有万元
                else if (!totalPriceUnit.Contains("万元") && mulPriceFileItem.Unit.ToString().Contains("万元")) {
                    unitIsSame = false;
                } else {
                    unitIsSame = true;
                }

            }
            // When the units differ or there is no amount column, clicking the total cell opens
            // the manual-entry dialog, and the handler is removed before it is added so repeated
            // calls leave one subscription. Otherwise the cell's editor is switched off and the
            // total is filled only by ReCalcTotalPrice.
            cell.View.BackColor = Color.SkyBlue;
            if (!unitIsSame || priceColIndex == -1) {
                gridTotal.MouseClick -= gridTotal_MouseClick;
                gridTotal.MouseClick += gridTotal_MouseClick;

            } else {
                cell.Editor.EditableMode = EditableMode.None;
            }

            boxEdit.Control.Multiline = true;
        }

        /// <summary>
        /// 初始化载入多项报价单个文件
        /// </summary>
        /// <param name="filePath"></param>
        private void ImportDataMulPrice(string filePath) {
            // Builds the item grid from the XML file. isLoadingGrid is set for the whole load and
            // cleared in finally; errors are logged and rethrown to the constructor.
            if (!File.Exists(filePath)) {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try {
                isLoadingGrid = true;
                var xml = new XmlDocument();
                autoAddColumnsIndex = new List<int>();
                imageColumnsIndex = new List<int>();
                this.editColsIndex = new List<int>();
                dataTitleRowsIndex = new List<int>();
                xml.Load(filePath);
                // 初始化面板大小
                gridMulPrice.Width = pnlSelItemBottom.Width - 30;
                gridMulPrice.BackColor = Color.White;
                gridMulPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                gridMulPrice.SelectionMode = GridSelectionMode.Row;

                // 得到row数量
                var rows = xml.DocumentElement.ChildNodes.Count;
                // 得到column数量
                var columns = Convert.ToInt32(xml.DocumentElement.GetAttribute("columnCount"));
                // 初始化网格
                gridMulPrice.Redim(rows, columns);

                gridMulPrice.EnableSort = false;
                gridMulPrice.Controller.AddController(this);

                // This local names the same list as the field, so columns added here are the ones
                // the field holds.
                var editColsIndex = this.editColsIndex;
                for (var i = 0; i < rows; i++) {
                    var isTitle = false;//是否为：标题 (header)
                    if (xml.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null) {
                        isTitle = bool.Parse(xml.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);
                    }
                    var height = int.Parse(xml.DocumentElement.ChildNodes[i].Attributes["height"].Value);

                    gridMulPrice.Rows[i].Height = 40;
                    var tr = xml.DocumentElement.ChildNodes[i];
                    var insertCol = 0;
                    for (var j = 0; j < columns; j++) {
                        //已经被另外一个span cell调用到了的区域
                        if (gridMulPrice[i, j] != null) continue;
                        // On title rows the isNeedFill attribute must be present. A column whose
                        // header says "true" is recorded as editable for data rows, and the row is
                        // recorded as a title row.
                        if (isTitle) {
                            if (tr.ChildNodes[insertCol].Attributes["isNeedFill"].Value.ToLower() == "true" &&
                                !editColsIndex.Contains(j))
                                editColsIndex.Add(j);
                            if (!dataTitleRowsIndex.Contains(i)) {
                                dataTitleRowsIndex.Add(i);
                            }
                        }
                        var rowSpan = Convert.ToInt32(tr.ChildNodes[insertCol].Attributes["rowspan"].Value);
                        var colSpan = Convert.ToInt32(tr.ChildNodes[insertCol].Attributes["colspan"].Value);
                        var text = tr.ChildNodes[insertCol].InnerText;


                        SourceGrid.Cells.Cell curCell = null;

                        curCell = new Cell();
                        gridMulPrice[i, j] = curCell;

                        var textview = new SourceGrid.Cells.Views.Cell();
                        textview.TextAlignment = ContentAlignment.MiddleCenter;

                        // A present, non-empty rowType becomes the cell's RowType, and
                        // "totalPrice" rows are drawn light green. Only an exception in this block
                        // assigns the header or data type; an absent attribute leaves RowType
                        // unset.
                        try {
                            if (xml.DocumentElement.ChildNodes[i].Attributes["rowType"] != null) {
                                var rowType = xml.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                                if (!string.IsNullOrEmpty(rowType)) {
                                    curCell.RowType = rowType;
                                    if (rowType == TOTAL_PRICE_TYPE_STR) {
                                        textview.BackColor = Color.LightGreen;
                                    }
                                }
                            }


                        } catch {
                            if (i == 0) {
                                //表头
                                curCell.RowType = HEADER_TYPE_STR;

                            } else {
                                curCell.RowType = "data";
                            }
                        }


                        //首行默认写入属性 在保存的时候再取出
                        if (i < 1) {

                            // First-row attributes, with defaults for missing ones, are kept in
                            // the header cell's Tag so later rows and SaveGridXml can read them
                            // back. Here colType defaults to "string", while the total grid uses
                            // "normal".
                            var gridHeaderAttribute = new GridHeaderAttribute();
                            gridHeaderAttribute.IsNeedFill = tr.ChildNodes[insertCol].Attributes["isNeedFill"] != null
                                ? tr.ChildNodes[insertCol].Attributes["isNeedFill"].Value
                                : "true";

                            gridHeaderAttribute.Type = tr.ChildNodes[insertCol].Attributes["type"] != null
                                ? tr.ChildNodes[insertCol].Attributes["type"].Value
                                : "string";
                            gridHeaderAttribute.ColType = tr.ChildNodes[insertCol].Attributes["colType"] != null
                                ? tr.ChildNodes[insertCol].Attributes["colType"].Value
                                : "string";
                            gridHeaderAttribute.IsMust = tr.ChildNodes[insertCol].Attributes["isMust"] != null
                                ? tr.ChildNodes[insertCol].Attributes["isMust"].Value
                                : "false";

                            gridHeaderAttribute.ColHeaderAlignment = tr.ChildNodes[insertCol].Attributes["colHeaderAlignment"] != null
                                ? tr.ChildNodes[insertCol].Attributes["colHeaderAlignment"].Value
                                : "alignmentCenter";
                            gridHeaderAttribute.ContentAlignment = tr.ChildNodes[insertCol].Attributes["contentAlignment"] != null
                                ? tr.ChildNodes[insertCol].Attributes["contentAlignment"].Value
                                : "alignmentCenter";

                            gridHeaderAttribute.SubjectTableID = tr.ChildNodes[insertCol].Attributes["subjectTableID"] != null
                                ? tr.ChildNodes[insertCol].Attributes["subjectTableID"].Value
                                : "";


                            gridMulPrice[i, j].Tag = gridHeaderAttribute;

                            // The column's colType sets the column role indexes that numeric
                            // filtering, recalculation and import depend on.
                            if (gridHeaderAttribute.ColType == NAME_COL_STR) {
                                nameColIndex = j;
                            } else if (gridHeaderAttribute.ColType == PRICE_COL_STR) {
                                priceColIndex = j;
                            } else if (gridHeaderAttribute.ColType == NUMBER_COL_STR) {
                                numberColIndex = j;
                            } else if (gridHeaderAttribute.ColType == SINGLE_PRICE_COL_STR) {
                                singlePriceColIndex = j;
                            }

                            if (gridHeaderAttribute.ColHeaderAlignment == "alignmentLeft")
                                textview.TextAlignment = ContentAlignment.MiddleLeft;
                            else if (gridHeaderAttribute.ColHeaderAlignment == "alignmentRight") {
                                textview.TextAlignment = ContentAlignment.MiddleRight;
                            }

                        }

                        // Data cells take the content alignment of their column's header
                        // attribute; centre stays the default.
                        if (i != 0) {
                            if (gridMulPrice[0, j].Tag != null) {
                                var gridHeaderAttribute = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                                if (gridHeaderAttribute.ContentAlignment == "alignmentLeft")
                                    textview.TextAlignment = ContentAlignment.MiddleLeft;
                                else if (gridHeaderAttribute.ContentAlignment == "alignmentRight") {
                                    textview.TextAlignment = ContentAlignment.MiddleRight;
                                }
                            }
                        }

                        if (isTitle)//设置宽度
                        {
                            // Title-row columns share the width equally; 891 pixels over 6 columns
                            // gives 148 pixels each.
                            gridMulPrice[i, j].Column.Width = gridMulPrice.Width / columns;
                        }



                        TextBox boxEdit = new TextBox(typeof (string));
                        curCell.Editor = boxEdit;
                        // The column type is read from the header row's td at this row's td
                        // position, so it matches the grid column when both rows have the same td
                        // layout.
                        var headerTr = xml.DocumentElement.ChildNodes[0];
                        var type = headerTr.ChildNodes[insertCol].Attributes["type"] != null
                            ? headerTr.ChildNodes[insertCol].Attributes["type"].Value
                            : "string";
                        // Numeric and price-role columns get the key filter that allows only
                        // digits, one dot and a leading minus sign.
                        if (type == NUMBER_COL_STR || priceColIndex == j || numberColIndex == j ||
                            singlePriceColIndex == j) {
                            boxEdit.KeyPress += boxEdit_KeyPress;
                        }

                        // Only columns whose header has isNeedFill "true" can be edited, and never
                        // on title rows.
                        if (editColsIndex.Contains(j) && !isTitle) {
                            if (gridMulPrice[i, j] == null) {
                                curCell.Editor.EditableMode = EditableMode.None;
                            } else {
                                curCell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                            }
                        } else {
                            curCell.Editor.EditableMode = EditableMode.None;
                        }


                        curCell.Value = text;
                        curCell.SetSpan(rowSpan, colSpan);


                        textview.WordWrap = true;
                        //设置每个单元格的
                        curCell.View = textview;

                        #region 设置CellType
                        // A td without a cellType attribute is marked "defaultCell".
                        var inputType = "";
                        if (tr.ChildNodes[insertCol] != null && tr.ChildNodes[insertCol].Attributes["cellType"] != null) {
                            inputType = tr.ChildNodes[insertCol].Attributes["cellType"].Value;


                        }
                        if (!string.IsNullOrEmpty(inputType)) {
                            curCell.CellType = inputType;

                        } else {
                            curCell.CellType = "defaultCell";
                        }

                        #endregion
                        insertCol++;
                    }
                }
                // Blank rows read from the file are removed, keeping at least one data row under
                // the header.
                DeleteEmptyRow(gridMulPrice);
                gridMulPrice.BringToFront();

                isValueChanged = false;
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);

                throw ex;
            } finally {
                isLoadingGrid = false;
            }

        }


        /// <summary>
        ///删除空行 
        /// </summary>
        /// <param name="grid"></param>
        void DeleteEmptyRow(Grid grid) {
            // Scans from the last row up to row 1 and never touches the header row. The flag is
            // set as soon as a cell holds non-empty text. A row with no text is removed, except
            // row 1 when no row below it had data, so the grid always keeps one data row. With
            // rows 1 and 2 both blank, row 2 goes and row 1 stays; if row 2 had text, a blank row
            // 1 is removed.
            var hasDataRow = false;
            for (var r = grid.RowsCount - 1; r >= 1; r--) {
                bool ifempty = false;
                for (int c = 0; c < grid.ColumnsCount; c++) {
                    if (grid[r, c] != null && grid[r, c].Value != null &&
                        !string.IsNullOrEmpty(grid[r, c].Value.ToString())) {
                        ifempty = true;
                        hasDataRow = true;
                        break;
                    }
                }
                if (!ifempty) {
                    if (r == 1 && !hasDataRow) continue;
                    grid.Rows.Remove(r);
                }
            }
        }

        /// <summary>
        /// 自定义的插入行的方法
        /// </summary>
        /// <param name="rowCount"></param>
        void InserRowMethod(int rowCount) {
            // Inserts a 30-pixel row at the given index and fills each column with a new editable
            // cell. The item XML is reloaded so each column's type can decide whether the numeric
            // key filter is attached.
            gridMulPrice.Rows.Insert(rowCount);
            gridMulPrice.Rows[rowCount].Height = 30;
            var xml = new XmlDocument();
            xml.Load(mulPriceXmlPath);
            for (var c = 0; c < gridMulPrice.ColumnsCount; c++) {
                int rowSpan = 1, colSpan = 1;
                int row = rowCount, column = c;
                //插入的位置刚好在一个单元格的内部
                object curValue = null;
                // When the new row falls inside an existing vertical span, the span's origin cell
                // is removed and a new cell is placed at that origin. It is lengthened by one row
                // only when the row below the span's last row exists and holds no cell.
                if (gridMulPrice[rowCount, c] != null) {
                    //修改之前的大单元格的 rowspan及colspan
                    row = gridMulPrice[rowCount, c].Range.Start.Row;
                    column = gridMulPrice[rowCount, c].Range.Start.Column;
                    curValue = gridMulPrice[row, column].Value;
                    colSpan = gridMulPrice[row, column].ColumnSpan;

                    var lastrow = gridMulPrice[row, column].Range.End.Row;
                    if (lastrow + 1 < gridMulPrice.RowsCount && gridMulPrice[lastrow + 1, column] == null) {
                        rowSpan = gridMulPrice[row, column].RowSpan + 1;
                    } else {
                        rowSpan = gridMulPrice[row, column].RowSpan;
                    }
                    //删除原来的
                    gridMulPrice[row, column] = null;
                }

                Cell dataCell = null;
                // Column 0 is created through the header branch of CreateCell; the view and editor
                // that CreateCell sets are replaced a few lines below.
                if (c < 1)
                    dataCell = CreateCell("", Color.White, true);
                else
                    dataCell = CreateCell("", Color.White, false);
                var textview = new SourceGrid.Cells.Views.Cell();

                textview.TextAlignment = ContentAlignment.MiddleCenter;
                textview.WordWrap = true;

                // The content alignment comes from the header cell's Tag, as in the loader.
                if (gridMulPrice[0, c].Tag != null) {
                    var gridHeaderAttribute = gridMulPrice[0, c].Tag as GridHeaderAttribute;
                    if (gridHeaderAttribute.ContentAlignment == "alignmentLeft")
                        textview.TextAlignment = ContentAlignment.MiddleLeft;
                    else if (gridHeaderAttribute.ContentAlignment == "alignmentRight") {
                        textview.TextAlignment = ContentAlignment.MiddleRight;
                    }
                }

                var boxEdit = new TextBox(typeof (string));
                dataCell.Editor = boxEdit;
                // Here the header td is taken by grid column index.
                var headerTr = xml.DocumentElement.ChildNodes[0];
                var type = headerTr.ChildNodes[c].Attributes["type"] != null
                    ? headerTr.ChildNodes[c].Attributes["type"].Value
                    : "string";
                if (type == NUMBER_COL_STR || priceColIndex == c || numberColIndex == c ||
                    singlePriceColIndex == c) {
                    boxEdit.KeyPress += boxEdit_KeyPress;
                }
                // Inserted cells are editable in every column, whatever the header's isNeedFill
                // says.
                dataCell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                dataCell.View = textview;

                gridMulPrice[row, column] = dataCell;
                dataCell.SetSpan(rowSpan, colSpan);
            }


        }


        /// <summary>
        /// 自定义的调整Gird的大小
        /// </summary>
        void ResetGridSize() {
            // The total panel gets whatever pnlGrid height is left after the item rows and a
            // 50-pixel margin, with a minimum of 120. For a 315-pixel pnlGrid and 4 rows of 40
            // this gives 315 − 160 − 50 = 105, so 120 is used; with 2 rows it is 185. Every column
            // is then set to (width − 2) / column count, for example (891 − 2) / 6 = 148.
            var totalHeight = 0;
            for (int r = 0, rows = gridMulPrice.RowsCount; r < rows; r++) {
                totalHeight += gridMulPrice.Rows[r].Height;
            }
            if (pnlGrid.Height - totalHeight - 50 < 120) {
                panel1.Height = 120;
            } else {
                panel1.Height = pnlGrid.Height - totalHeight - 50;
            }
            for (int r = 0; r < gridMulPrice.RowsCount; r++) {
                for (int c = 0; c < gridMulPrice.ColumnsCount; c++) {
                    gridMulPrice[r, c].Column.Width = (gridMulPrice.Width - 2) / gridMulPrice.ColumnsCount;
                }
            }





        }
        /// <summary>
        /// Runs after layout, from the Load handler, to recompute the first-row column widths of
        /// the total grid from the XML width percentages. For an 891-pixel grid and "30%", 891 × 30
        /// / 100 − 1 = 266 pixels. The percentage is read with Convert.ToInt32. Errors are logged
        /// twice and not rethrown.
        /// </summary>
        void ReSetTotalPriceSize(string filePath) {
            if (!File.Exists(filePath)) {

                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try {
                var xml = new XmlDocument();
                xml.Load(filePath);

                // 得到column数量
                var columns = Convert.ToInt32(xml.DocumentElement.GetAttribute("columnCount"));

                var isTitle = false;//是否为：标题 (header)
                if (xml.DocumentElement.ChildNodes[0].Attributes["isTitle"] != null) {
                    isTitle = bool.Parse(xml.DocumentElement.ChildNodes[0].Attributes["isTitle"].Value);
                }


                var tr = xml.DocumentElement.ChildNodes[0];
                for (var c = 0; c < columns; c++) {
                    //已经被另外一个span cell调用到了的区域
                    if (gridTotal[0, c] == null) continue;
                    if (isTitle) {
                        var scale = Convert.ToInt32(tr.ChildNodes[c].Attributes["width"].Value.Replace("%", ""));
                        gridTotal[0, c].Column.Width = (gridTotal.Width * scale) / 100 - 1;

                    }


                }
            } catch (Exception e) {
                LogHelper.WriteLog(e.Message, e);
                LogHelper.WriteLog("初始化表格数据出错！", e);

            }
        }
        /// <summary>
        /// Makes a cell with a 10-point word-wrapping view of the given back colour, centred text
        /// and a string editor. Header cells also get a dark-gray inset border.
        /// </summary>
        private Cell CreateCell(string text, Color color, bool isHeader) {
            var newCell = new Cell();

            SourceGrid.Cells.Views.Cell textview = null;
            textview = new SourceGrid.Cells.Views.Cell();

            textview.Font = new Font("微软雅黑", 10);
            textview.TextAlignment = ContentAlignment.MiddleCenter;
            if (isHeader)
                textview.Border = RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);

            var boxEdit = new TextBox(typeof(string));

            newCell.Editor = boxEdit;

            textview.WordWrap = true;//允许换行
            textview.BackColor = color;
            newCell.View = textview;


            newCell.Value = text;
            return newCell;
        }


        /// <summary>
        /// 从剪贴板考到格子中
        /// </summary>
        /// <param name="excelStr"></param>
        /// <param name="g"></param>
        void ConverFromExcelToGrid(string excelStr, Grid g) {
            // Pastes CRLF-separated, tab-separated text into the item grid starting at the first
            // selected cell. Empty lines are dropped, and row 0 is replaced by row 1 so the header
            // is never overwritten. Only lines separated by "\r\n" are split.
            var rows = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rows == null || rows.Length == 0) return;

            var dataRow = new List<string>();
            // The backward walk followed by Reverse leaves the non-empty lines in their original
            // order.
            for (var i = rows.Length - 1; i >= 0; i--) {
                if (!string.IsNullOrEmpty(rows[i])) {
                    dataRow.Add(rows[i]);
                }
            }
            dataRow.Reverse();
            if (dataRow.Count == 0) return;
            //插入数据

            var range = this.gridMulPrice.Selection.GetSelectionRegion();
            if (range.m_RangeCollection.Count == 0) return;

            //开始的行
            var r = range.m_RangeCollection[0].Start.Row == 0 ? 1 : range.m_RangeCollection[0].Start.Row;
            //开始的列
            var c = range.m_RangeCollection[0].Start.Column;


            // Rows are appended when the pasted lines run past the grid. With 4 rows, a start row
            // of 2 and 5 lines, 5 − (4 − 2) = 3 rows are added at the end.
            if (g.RowsCount - r < dataRow.Count) {
                //开始插入新的行
                var needInsertRows = dataRow.Count - (g.RowsCount - r);
                for (var i = 0; i < needInsertRows; i++) {
                    InserRowMethod(gridMulPrice.Rows.Count);

                }
                ResetGridSize();
            }
            var doc = new XmlDocument();
            doc.Load(mulPriceXmlPath);

            var wrongColumnIndex = -1;
            bool hasWorngText = false;
            for (var i = 0; i < dataRow.Count; i++)
            {
                var curString = dataRow[i];

                var splitString = curString.Split('\t');

                // Fields that do not fit to the right of the start column are dropped; for 6
                // columns starting at column 4, only 2 fields of each line are used.
                var len = g.ColumnsCount - c < splitString.Length ? g.ColumnsCount - c : splitString.Length;
                for (var j = 0; j < len; j++) {
                    // Quote characters around a field are trimmed; the type comes from the first
                    // row of the item XML.
                    splitString[j] = splitString[j].Trim(new char[] { '"' });
                    var tr = doc.DocumentElement.ChildNodes[0];
                    var inputType = tr.ChildNodes[c + j].Attributes["type"] != null
                        ? tr.ChildNodes[c + j].Attributes["type"].Value
                        : "string";

                    // In numeric or price-role columns a non-empty field must parse as a number
                    // above zero. Any other value is skipped, that cell keeps its old value, and
                    // its column is remembered for the message.
                    if (inputType == NUMBER_COL_STR || priceColIndex == c + j || numberColIndex == c + j ||
                        singlePriceColIndex == c + j) {
                        var checkNumber = splitString[j];
                        if (!string.IsNullOrEmpty(checkNumber)) {
                            double priceValue = -1;
                            if (!double.TryParse(checkNumber, out priceValue) || priceValue <= 0) {
                                wrongColumnIndex = c + j;
                                hasWorngText = true;
                                continue;
                            }
                        }


                    }
                    g[r + i, c + j].Value = splitString[j];

                }
            }


            // Totals are recalculated once after all cells are written. The message names only the
            // last rejected column, 1-based, so column index 3 is shown as column 4.
            ReCalcTotalPrice(gridMulPrice);
            if (hasWorngText) {
                FrmMessage.ShowModal("第 " + (++wrongColumnIndex).ToString() + " 列必须是正数！");
            }
        }

        /// <summary>
        /// 重新计算总报价
        /// </summary>
        /// <param name="grid"></param>
        private void ReCalcTotalPrice(Grid grid) {
            // Acts only on the item grid. Each data row gets its amount computed from quantity and
            // unit price, then the integer-numbered rows are summed into the total row of the
            // total grid. Any exception is logged and swallowed.
            try {
                if (grid.Name == "gridMulPrice") {
                    var decContent = "0.##";
                    var isThousandUnit = false;

                    var currencytUnit = string.Empty;

                    // A leading "单位：" or "单位:" of three characters is stripped. A remaining unit
                    // containing "万元" switches to six decimals and marks the amount as needing
                    // ×10000 for range checks and the written-out form.
                    var priceUnitStr = mulPriceFileItem.Unit.ToString().Trim();
                    if (priceUnitStr.StartsWith("单位：") || priceUnitStr.StartsWith("单位:")) {
                        currencytUnit = priceUnitStr.Substring(3, priceUnitStr.Length - 3);
                    }
                    if (currencytUnit.Contains("万元")) {
                        isThousandUnit = true;
                        decContent = "0.######";
                    }


                    // Row amounts are computed only when the quantity, unit-price and amount
                    // columns are all known. Text that does not parse counts as 0.
                    if (numberColIndex != -1 && singlePriceColIndex != -1 && priceColIndex != -1) {
                        for (var r = 1; r < grid.RowsCount; r++) {
                            if (grid[r, numberColIndex] != null && grid[r, numberColIndex].Value != null &&
                                grid[r, singlePriceColIndex] != null && grid[r, singlePriceColIndex].Value != null) {

                                Double numValue;
                                Double.TryParse(grid[r, numberColIndex].Value.ToString(), out numValue);

                                Double singleItemPrice;
                                Double.TryParse(grid[r, singlePriceColIndex].Value.ToString(), out singleItemPrice);

                                // A product of 1e12 or more (10000亿) shows a message and resets
                                // quantity and unit price to 0 for that row.
                                if ((numValue * singleItemPrice) >= 1e12) //检查单价和数量相乘的结果不能超过10000亿
                                {
                                    FrmMessage.ShowModal("单项报价超出范围");
                                    grid[r, numberColIndex].Value = 0;
                                    grid[r, singlePriceColIndex].Value = 0;

                                    numValue = 0;
                                    singleItemPrice = 0;
                                }

                                // The unit price is rounded to the display format and written
                                // back, and the amount is computed from the rounded value.
                                // Quantity "3" with price "12.346" becomes price "12.35" and
                                // amount "37.05".
                                var curItemSinglePriceStr = singleItemPrice.ToString(decContent);


                                grid[r, singlePriceColIndex].Value = curItemSinglePriceStr;

                                double curItemSinglePrice = double.Parse(curItemSinglePriceStr);

                                var curItemTotalPrice = (numValue * curItemSinglePrice).ToString(decContent);


                                grid[r, priceColIndex].Value = curItemTotalPrice;

                            }
                        }
                    }
                    // The total is written only when the two tables use the same unit; otherwise
                    // the user types it through gridTotal_MouseClick.
                    if (unitIsSame) {
                        //当前 报出来的 总报价计算
                        //计算总价
                        if (gridTotal != null && totalRowIndex != -1 && priceColIndex != -1) {
                            double currentTotalPrice = 0;
                            for (var i = 1; i < grid.RowsCount; i++)//报价，每行 数量 *价格的和
                            {
                                //对第一列做校验 删除行之类的行为 
                                if (grid[i, 0].Value != null) {
                                    var cur = grid[i, 0].Value.ToString();
                                    var curIndex = -1;
                                    if (!int.TryParse(cur, out curIndex)) {
                                        continue;
                                    }
                                } else {
                                    continue;
                                }
                                if (grid[i, priceColIndex].Value != null) {
                                    Double itemPriceValue;
                                    Double.TryParse(grid[i, priceColIndex].Value.ToString(), out itemPriceValue);
                                    currentTotalPrice += itemPriceValue;
                                }
                            }

                            // A negative sum leaves the total cell unchanged.
                            if (currentTotalPrice >= 0) {
                                if (isThousandUnit) {
                                    //万元单位
                                    var curValue = currentTotalPrice * 10000;

                                    if (curValue >= 1e12) {
                                        gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                                        return;
                                    }

                                    var lowerPrice = ConvertUpperPrice(curValue.ToString());
                                    gridTotal[totalRowIndex, 1].Value = "小写：" + currentTotalPrice.ToString(decContent) + "万元\r\n"
                                      + "大写：" + lowerPrice;

                                    if (curValue != totalPrice) {
                                        if (TotalPriceChangedEvent != null) {
                                            TotalPriceChangedEvent.Invoke(btInfo.PackId, currentTotalPrice);


                                        }
                                        totalPrice = curValue;
                                    }

                                } else {
                                    // Totals of 1e12 or more replace the total text with a range
                                    // message and return without raising the event.
                                    if (currentTotalPrice >= 1e12) {
                                        gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                                        return;
                                    }
                                    //非万元单位
                                    var lowerPrice = ConvertUpperPrice(currentTotalPrice.ToString());
                                    gridTotal[totalRowIndex, 1].Value = "小写：" + currentTotalPrice.ToString(decContent) + "元\r\n"
                                      + "大写：" + lowerPrice;

                                    if (currentTotalPrice != totalPrice) {
                                        if (TotalPriceChangedEvent != null) {
                                            TotalPriceChangedEvent.Invoke(btInfo.PackId, currentTotalPrice);


                                        }
                                        totalPrice = currentTotalPrice;
                                    }
                                }

                            }
                        }
                    }
                }

            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
            }

        }

        /// <summary>
        /// Parses the text as a decimal and returns the converter's text. A parse or conversion
        /// exception is logged and gives an empty string, so the "大写" part of the total is left
        /// blank.
        /// </summary>
        private string ConvertUpperPrice(string lowerPrice) {
            try {
                var price = decimal.Parse(lowerPrice);
                return new RMBConvert().RMBMoney(price);
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 保存为XML文件
        /// </summary>
        /// <param name="filePath"></param>
        private void SaveGridXml(string filePath) {
            // Blank rows are removed from the visible grid before saving, so saving also changes
            // what is shown.
            DeleteEmptyRow(gridMulPrice);
            try {
                if (gridMulPrice == null) {
                    throw new Exception("数据源不存在");
                }

                var dom = new XmlDocument();

                var table = dom.CreateElement("table");
                table.SetAttribute("rowCount", gridMulPrice.RowsCount.ToString());
                table.SetAttribute("columnCount", gridMulPrice.ColumnsCount.ToString());
                // rowCount and columnCount record the grid size that ImportDataMulPrice uses to
                // size the grid again.
                table.SetAttribute("width", gridMulPrice.Width.ToString());

                dom.AppendChild(table);

                // Every position covered by a written span is recorded, so each span is written
                // once as a single td and the covered positions are skipped, as the loader
                // expects. A cell at (1,0) with rowspan 2 records (1,0) and (2,0), so row 2 writes
                // no td for column 0.
                var addPoints = new List<Point>();

                for (var r = 0; r < gridMulPrice.RowsCount; r++) {
                    var tr = dom.CreateElement("tr");
                    if (r < 1)
                        tr.SetAttribute("height", "40");
                    else
                        tr.SetAttribute("height", "27");
                    for (var c = 0; c < gridMulPrice.ColumnsCount; c++) {

                        if (addPoints.Contains(new Point(r, c))) continue;
                        var cell = (Cell)gridMulPrice[r, c];
                        var td = dom.CreateElement("td");
                        td.InnerText = cell.Value == null ? string.Empty : cell.Value.ToString();
                        td.SetAttribute("rowspan", cell.RowSpan.ToString());
                        td.SetAttribute("colspan", cell.ColumnSpan.ToString());
                        td.SetAttribute("realCol", gridMulPrice[r, c].Column.Index.ToString());


                        if (cell.CellType != null && cell.CellType == "totalPriceCell") {
                            td.SetAttribute("cellType", "totalPriceCell");
                        } else {
                            td.SetAttribute("cellType", "defaultCell");

                        }

                        #region 商务报价
                        // Width is saved as a rounded percentage of the grid width: 148 / 891 ×
                        // 100 = 16.6 is written as "17%".
                        if (dataTitleRowsIndex.Contains(r)) {
                            var width = Convert.ToInt32((gridMulPrice[r, c].Column.Width /
                                                         Convert.ToSingle(gridMulPrice.Width)) * 100);

                            td.SetAttribute("width", width.ToString() + "%");
                            td.SetAttribute("isEdit", "true");
                            // Header attributes come from the first-row cell of the same column,
                            // or from fixed defaults when that cell has no Tag.
                            var curHeaderCell = (Cell)gridMulPrice[0, c];


                            if (curHeaderCell.Tag != null) {
                                var gridHeaderAttribute = (GridHeaderAttribute)curHeaderCell.Tag;
                                td.SetAttribute("isNeedFill", gridHeaderAttribute.IsNeedFill);
                                td.SetAttribute("type", gridHeaderAttribute.Type);
                                td.SetAttribute("isMust", gridHeaderAttribute.IsMust);
                                td.SetAttribute("colType", gridHeaderAttribute.ColType);
                                td.SetAttribute("subjectTableID", gridHeaderAttribute.SubjectTableID);
                                td.SetAttribute("isCount", gridHeaderAttribute.IsCount);


                            } else {
                                td.SetAttribute("isEdit", "true");
                                td.SetAttribute("isNeedFill", "true");
                                td.SetAttribute("type", "string");
                                td.SetAttribute("isMust", "false");
                                td.SetAttribute("colType", "string");
                            }
                        }
                        #endregion
                        tr.AppendChild(td);
                        for (var i = 0; i < cell.RowSpan; i++) {

                            for (var j = 0; j < cell.ColumnSpan; j++) {
                                addPoints.Add(new Point(r + i, c + j));
                            }

                        }
                    }

                    #region 商务报价
                    tr.SetAttribute("isTitle", dataTitleRowsIndex.Contains(r).ToString());
                    #endregion

                    // The row's type is taken from its column-0 cell; row 0 falls back to
                    // "header", and other untyped rows get no rowType attribute.
                    var curCell = (Cell)gridMulPrice[r, 0];
                    if (!string.IsNullOrEmpty(curCell.RowType)) {
                        tr.SetAttribute("rowType", curCell.RowType);
                    } else if (r == 0) {
                        tr.SetAttribute("rowType", HEADER_TYPE_STR);
                    }
                    table.AppendChild(tr);

                }
                // Any existing file is deleted before the document is written to the same path.
                if (File.Exists(filePath)) {

                    File.Delete(filePath);
                }
                dom.Save(filePath);
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the total grid to XML in the same layout as SaveGridXml, with a 50-pixel height
        /// on the first row. Header rows carry the alignment attributes, but not subjectTableID or
        /// isCount. Failures are logged and rethrown to SaveData.
        /// </summary>
        private void ExportTotalXml(string filePath) {
            try {
                if (gridTotal == null) {
                    throw new Exception("数据源不存在");
                }

                var dom = new XmlDocument();

                var table = dom.CreateElement("table");
                table.SetAttribute("rowCount", gridTotal.RowsCount.ToString());
                table.SetAttribute("columnCount", gridTotal.ColumnsCount.ToString());
                table.SetAttribute("width", gridTotal.Width.ToString());

                dom.AppendChild(table);

                var addPoints = new List<Point>();

                for (var r = 0; r < gridTotal.RowsCount; r++) {
                    var tr = dom.CreateElement("tr");
                    if (r < 1)
                        tr.SetAttribute("height", "50");
                    else
                        tr.SetAttribute("height", "27");
                    for (var c = 0; c < gridTotal.ColumnsCount; c++) {
                        // Each cell has its own try, so a failing cell is logged before the
                        // save is abandoned.
                        try {
                            if (addPoints.Contains(new Point(r, c))) continue;
                            var cell = (Cell)gridTotal[r, c];
                            var td = dom.CreateElement("td");
                            td.InnerText = cell.Value == null ? string.Empty : cell.Value.ToString();
                            td.SetAttribute("rowspan", cell.RowSpan.ToString());
                            td.SetAttribute("colspan", cell.ColumnSpan.ToString());
                            td.SetAttribute("realCol", gridTotal[r, c].Column.Index.ToString());
                            if (cell.CellType != null && cell.CellType == "totalPriceCell") {
                                td.SetAttribute("cellType", "totalPriceCell");
                            } else {
                                td.SetAttribute("cellType", "defaultCell");

                            }

                            // Title rows get a width percentage and the header attributes of their
                            // column's first-row cell.
                            if (totalTitleRowsIndex.Contains(r)) {
                                var width = Convert.ToInt32((gridTotal[r, c].Column.Width /
                                                             Convert.ToSingle(gridTotal.Width)) * 100);

                                td.SetAttribute("width", width.ToString() + "%");
                                td.SetAttribute("isEdit", "true");
                                var curHeaderCell = (Cell)gridTotal[0, c];


                                if (curHeaderCell.Tag != null) {
                                    var gridHeaderAttribute = (GridHeaderAttribute)curHeaderCell.Tag;
                                    td.SetAttribute("isNeedFill", gridHeaderAttribute.IsNeedFill);
                                    td.SetAttribute("type", gridHeaderAttribute.Type);
                                    td.SetAttribute("isMust", gridHeaderAttribute.IsMust);
                                    td.SetAttribute("colType", gridHeaderAttribute.ColType);
                                    td.SetAttribute("colHeaderAlignment", gridHeaderAttribute.ColHeaderAlignment);
                                    td.SetAttribute("contentAlignment", gridHeaderAttribute.ContentAlignment);


                                } else {
                                    td.SetAttribute("isEdit", "true");
                                    td.SetAttribute("isNeedFill", "true");
                                    td.SetAttribute("type", "string");
                                    td.SetAttribute("isMust", "false");
                                    td.SetAttribute("isEdit", "true");
                                    td.SetAttribute("colType", "normal");
                                    td.SetAttribute("colHeaderAlignment", "alignmentCenter");
                                    td.SetAttribute("contentAlignment", "alignmentCenter");
                                }
                            }
                            tr.AppendChild(td);
                            for (var i = 0; i < cell.RowSpan; i++) {
                                for (var j = 0; j < cell.ColumnSpan; j++) {
                                    addPoints.Add(new Point(r + i, c + j));

                                }

                            }
                        } catch (Exception e) {
                            LogHelper.WriteLog(e.Message, e);
                            throw;
                        }
                    }
                    // The isTitle flag comes from the rows recorded while loading the total grid.
                    tr.SetAttribute("isTitle", totalTitleRowsIndex.Contains(r).ToString());
                    var curCell = (Cell)gridTotal[r, 0];
                    if (!string.IsNullOrEmpty(curCell.RowType)) {
                        tr.SetAttribute("rowType", curCell.RowType);
                    } else if (r == 0) {
                        tr.SetAttribute("rowType", HEADER_TYPE_STR);
                    }
                    table.AppendChild(tr);

                }
                if (File.Exists(filePath)) {

                    File.Delete(filePath);
                }
                dom.Save(filePath);
            } catch (Exception ex) {


                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw;
            }
        }

        /// <summary>
        /// Reads a saved table XML as UTF-8, converts it to GB2312 text when the target encoding is
        /// not UTF-8, and replaces everything before the first "&lt;tr" with a fixed Word-style
        /// table tag. The XML's own closing table tag stays at the end, so the result is a complete
        /// HTML table. A file without "&lt;tr" makes Substring throw.
        /// </summary>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding) {
            var reader = new StreamReader(xmlTableFile, Encoding.UTF8);
            var result = reader.ReadToEnd();

            if (ecoding != Encoding.UTF8) {
                result = utf8_gb2312(result);

            }
            reader.Close();
            var table =
                "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            var starIndex = result.IndexOf("<tr");
            result = table + result.Substring(starIndex, result.Length - starIndex);
            return result;
        }

        /// <summary>
        /// Looks for the Excel row whose first cell equals the grid's top-left header text. That
        /// row must have as many cells as the grid has columns, and each present cell must match
        /// its header text. Every matching row resets startRowIndex, so the last match decides
        /// where import starts. Returns false when no row matches; any exception is logged and
        /// rethrown with its message only.
        /// </summary>
        private bool CheckImportFile(ISheet priceSheet) {
            var checkResult = true;
            var hasTitle = false;

            var rowIndex = priceSheet.FirstRowNum;
            //对标题行进行匹配 判断有是合法的数据
            try {
                var status = gridMulPrice[0, 0].Value.ToString();

                foreach (IRow row in priceSheet) {
                    if (row != null && row.GetCell(0) != null && status == row.GetCell(0).ToString().Trim()) {
                        hasTitle = true;
                        startRowIndex = row.RowNum + 1;
                        if (gridMulPrice.ColumnsCount != row.Cells.Count) return false;
                        for (var j = 0; j < gridMulPrice.ColumnsCount; j++) {
                            if (row.GetCell(j) != null) {
                                if (gridMulPrice[0, j].Value.ToString().Trim() !=
                                    row.GetCell(j).ToString().Trim()) {
                                    checkResult = false;
                                    break;
                                }
                            }
                        }
                    }
                    rowIndex++;
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }

            if (hasTitle)
                return checkResult;
            else return false;
        }

        /// <summary>
        /// Encodes the text as UTF-8 bytes, converts them to GB2312 and decodes them again, so the
        /// characters that GB2312 cannot hold are replaced by the encoder's fallback character.
        /// </summary>
        private string utf8_gb2312(string text) {
            var utf8 = Encoding.GetEncoding("utf-8");
            var gb2312 = Encoding.GetEncoding("gb2312");
            var bytes = utf8.GetBytes(text);
            bytes = Encoding.Convert(utf8, gb2312, bytes);
            return gb2312.GetString(bytes);
        }

        /// <summary>
        /// 获取文件的编码
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static Encoding GetType(string fileName) {
            // Opens the file read-only only for detection and closes it in finally even when
            // detection throws.
            var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try {
                var encoding = GetEncodingType(fs);
                return encoding;
            } finally {
                fs.Close();
            }
        }

        /// <summary>
        /// Reads the whole file. UTF-8 is chosen when the byte check passes or the file starts with
        /// the EF BB BF mark; otherwise the first three bytes are compared with the two UTF-16
        /// patterns below, and the system default is the last choice. An empty or ASCII-only file
        /// passes the check and counts as UTF-8, while a file shorter than three bytes that fails
        /// the check makes the index checks throw.
        /// </summary>
        private static Encoding GetEncodingType(FileStream fs) {
            var encoding = Encoding.Default;
            var reader = new BinaryReader(fs, Encoding.Default);
            int length;
            int.TryParse(fs.Length.ToString(), out length);
            var bytes = reader.ReadBytes(length);
            if (IsUtf8Bytes(bytes) || (bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF)) {
                encoding = Encoding.UTF8;
            } else if (bytes[0] == 0xFE && bytes[1] == 0xFF && bytes[2] == 0x00) {
                encoding = Encoding.BigEndianUnicode;
            } else if (bytes[0] == 0xFF && bytes[1] == 0xFE && bytes[2] == 0x41) {
                encoding = Encoding.Unicode;
            } else {
                encoding = Encoding.Default;
            }
            reader.Close();
            return encoding;
        }

        /// <summary>
        /// 判断是否为不带BOM的UTF8格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static bool IsUtf8Bytes(byte[] data) {
            // charByteCounter is the number of bytes still expected in the current sequence, and 1
            // means a lead byte is expected. For a lead byte, each left shift that leaves the top
            // bit set adds one: 0xE4 becomes 0xC8, then 0x90, then 0x20, giving 3, so two bytes of
            // the form 10xxxxxx must follow.
            var charByteCounter = 1;
            byte curByte;
            for (var i = 0; i < data.Length; i++) {
                curByte = data[i];
                if (charByteCounter == 1) {
                    if (curByte >= 0x80) {
                        while (((curByte <<= 1) & 0x80) != 0) {
                            charByteCounter++;
                        }
                        // A lead byte of the form 10xxxxxx gives a count of 1, and a count above 6
                        // is also rejected.
                        if (charByteCounter == 1 || charByteCounter > 6) {
                            return false;
                        }
                    }
                } else {
                    if ((curByte & 0xC0) != 0x80) {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // Input that ends inside a multi-byte sequence throws instead of returning false.
            if (charByteCounter > 1) {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        /// <summary>
        /// Subscribed only when the units differ or there is no amount column, and it acts only on
        /// column 1 of the total row. The dialog gets the item unit, or the unit parsed from the
        /// total label when they differ, without its "单位：" prefix. On OK the dialog's text fills
        /// the cell, and its number, or 0 when unparsable, raises the event when it differs from
        /// totalPrice. The dialog is disposed whatever the result.
        /// </summary>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e) {
            if ((gridTotal.MouseCellPosition.Row == totalRowIndex && gridTotal.MouseCellPosition.Column == 1)) {
                var priceUnitStr = mulPriceFileItem.Unit.ToString().Trim();
                if (!unitIsSame) {
                    priceUnitStr = totalPriceUnit;
                }
                if (priceUnitStr.StartsWith("单位：") || priceUnitStr.StartsWith("单位:")) {
                    priceUnitStr = priceUnitStr.Substring(3, priceUnitStr.Length - 3);
                }

                var frm = new FrmWriteTotalPrice(priceUnitStr, "", "");
                if (frm.ShowDialog(this) == DialogResult.OK) {
                    var curValue = frm.TotalPriceString;
                    gridTotal[totalRowIndex, 1].Value = curValue;
                    double price;
                    double.TryParse(frm.txtPrice.Text.Trim(), out price);
                    if (price != totalPrice) {
                        if (TotalPriceChangedEvent != null) {
                            TotalPriceChangedEvent.Invoke(btInfo.PackId, price);
                        }
                        totalPrice = price;
                    }
                }
                frm.Dispose();

            }
        }

        /// <summary>
        /// 编辑格子的时候 验证输入
        /// 只能输入数字、一个小数点及开头的负号
        /// 可以删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boxEdit_KeyPress(object sender, KeyPressEventArgs e) {
            //允许删除
            if (e.KeyChar == 8) { 



            } else {
                // Backspace (8) always passes. A minus sign is blocked unless the caret is at
                // position 0 and the text does not already start with '-'. A dot is blocked when
                // the text already has one, and any other non-digit is blocked. For "12.5", '.' is
                // refused; for "12" with the caret at 0, '-' gives "-12".
                var curValue = ((TextBox)sender).GetEditedValue();
                var curStr = "";
                if (curValue != null) {
                    curStr = curValue.ToString();
                }
                var curBox = sender as TextBox;
                if (e.KeyChar.Equals('-')) //允许减号
                {
                    if (curBox.Control.SelectionStart > 0) {
                        e.Handled = true;
                    }
                    if (curStr.Length > 0 && curStr[0] == '-') {
                        e.Handled = true;
                    }

                }
                else if (e.KeyChar.Equals('.')) {
                    if (curStr.Contains(".")) {
                        e.Handled = true;
                    }

                } else if (!Char.IsNumber(e.KeyChar)) {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sizing is done here, after the docked panels have their final size, because the widths
        /// computed in the constructor used designer sizes. The handler also clears the system
        /// clipboard.
        /// </summary>
        private void CtrlPRIRILORPriceTabel_Load(object sender, EventArgs e) {

            comBoxCurrency.Visible = false;
            labCurrency.Visible = false;
            lblUnit.ForeColor = Color.Red;
            ResetGridSize();
            ReSetTotalPriceSize(totalPriceXml);

            Clipboard.Clear();
        }

        /// <summary>
        /// Pastes clipboard text into the item grid from the context menu; empty clipboard text
        /// does nothing.
        /// </summary>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e) {
            var clipboardStr = Clipboard.GetText();

            if (!string.IsNullOrEmpty(clipboardStr)) {
                ConverFromExcelToGrid(clipboardStr, gridMulPrice);
            }
        }

        #region 初始化币种转换

        /// <summary>
        /// Binds the currency list with the currency name shown and the currency code as the value.
        /// </summary>
        private void InitializecbBox() {
            comBoxCurrency.DisplayMember = "CurrencyName";
            comBoxCurrency.ValueMember = "CurrencyCode";
            comBoxCurrency.DataSource = BidPriceHelper.GetCurrencyTypeList();
        }
        /// <summary>
        /// Returns the name of the currency whose code matches, or null when there is no match or
        /// the name is null.
        /// </summary>
        private string GetCurrencyNameByCode(string str) {
            var currencyItem = BidPriceHelper.GetCurrencyTypeList().Find(
                 delegate (CurrencyData tmp) {
                     return tmp.CurrencyCode == str;
                 });
            if (currencyItem != null && currencyItem.CurrencyName != null) {
                return currencyItem.CurrencyName;
            }
            return null;
        }
        /// <summary>
        /// Returns the unit of the currency whose code matches, or null when there is no match or
        /// the unit is null.
        /// </summary>
        private string GetCurrencyUnitByCode(string str) {
            var currencyItem = BidPriceHelper.GetCurrencyTypeList().Find(
              delegate (CurrencyData tmp) {
                  return tmp.CurrencyCode == str;
              });
            if (currencyItem != null && currencyItem.CurrencyUnit != null) {
                return currencyItem.CurrencyUnit;
            }
            return null;
        }

        #endregion

        private void comBoxCurrency_SelectedIndexChanged(object sender, EventArgs e) {
            // The unit label is rebuilt from the selected currency's unit, keeping a "万" prefix
            // when the old label had one. Recalculation still reads mulPriceFileItem.Unit, not
            // this label.
            if (comBoxCurrency.SelectedValue != null) {
                if (lblUnit.Text.Contains("万")) {
                    lblUnit.Text = "单位：万" + GetCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                } else {
                    lblUnit.Text = "单位：" + GetCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
                totalcurrencyUnit = lblUnit.Text.Substring(3, lblUnit.Text.Length - 3);
            }

            ReCalcTotalPrice(gridMulPrice);

            Common.Consts.mulPriceGridChanged = true;
        }

        /// <summary>
        /// Sets the combo box text to the given currency name; the code argument is not read.
        /// </summary>
        public void CurrencyChanged(string currencyName, string currencyCode) {
            comBoxCurrency.Text = currencyName;
        }



        /// <summary>
        /// 处理快捷键 ctrl+v
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_KeyDown(object sender, KeyEventArgs e) {
            // On Ctrl+V the length after pasting is predicted as current length − selected length
            // + clipboard length. With a limit of 200, 150 characters of which 20 are selected,
            // and 80 on the clipboard, 210 > 200, so a message is shown, the old text is put back
            // and the key is marked handled.
            if (e.Control && e.KeyCode == Keys.V) {
               //判断粘贴板的内容 如果粘贴后超过最大长度 则取消粘贴操作并给出提示
                DevAgeTextBox curBox = (DevAgeTextBox)sender;
                var clipBoardText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipBoardText)) {
                    var maxlength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    var oldText = curBox.Text;
                    var selectionLength = curBox.SelectionLength;
                    var oldLength = oldText.Length;
                    if (clipBoardText.Length + oldLength - selectionLength > maxlength) {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxlength));//maxlength是最大允许长度
                        curBox.Text = oldText;
                        e.Handled = true;
                    }
                }

            }
        }



        /// <summary>
        /// 右键菜单 关联菜单
        /// 粘贴板不为空时  菜单可用
        /// 粘贴板为空时 菜单不可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Control_MouseDown(object sender, MouseEventArgs e) {
            // A right click enables the "paste text" item only while the clipboard holds text.
            if (e.Button == MouseButtons.Right) {
                var clipBoardText = Clipboard.GetText();
                tsmTableEditer.Enabled = !string.IsNullOrEmpty(clipBoardText);
            }
        }



        private void lblAddRow_Click(object sender, EventArgs e) {
            // Marks the grid as changed before inserting, since the new empty row does not raise a
            // value change.
            isValueChanged = true;
            Common.Consts.mulPriceGridChanged = true;
            if (gridMulPrice.Selection != null) {
                //是否选中了行
                var range = this.gridMulPrice.Selection.GetSelectionRegion();
                // The new row goes directly below the last row of the first selected range; with
                // row 3 selected it is inserted at 4. Without a selection it is appended at the
                // end.
                if (this.gridMulPrice.Selection != null && range.m_RangeCollection.Count > 0) {
                    //选中了行
                    // 插入的方式是在当前行的下一行插入
                    int row = range.m_RangeCollection[0].End.Row + 1;
                    if (row > 0)
                        InserRowMethod(row);
                    else InserRowMethod(gridMulPrice.Rows.Count);
                } else {
                    InserRowMethod(gridMulPrice.Rows.Count);
                }
            } else {
                InserRowMethod(gridMulPrice.Rows.Count);
            }

            ResetGridSize();
        }

        private void lblDelRow_Click(object sender, EventArgs e) {
            // Nothing happens unless the active cell is below the header row.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0) {
                var range = this.gridMulPrice.Selection.GetSelectionRegion();
                if (range.m_RangeCollection.Count == 0) return;
                Common.Consts.mulPriceGridChanged = true;
                var startRow = range.m_RangeCollection[0].Start.Row;
                var startCol = range.m_RangeCollection[0].Start.Column;

                // A range that starts on the header row is shortened so the header survives: rows
                // 0 to 2 (3 rows) become 2 rows starting at row 1.
                var delRow = range.m_RangeCollection[0].RowsCount;
                if (startRow < 1) {
                    delRow -= 1 - startRow;
                    startRow = 1;
                }
                bool existentedData = false;
                // Only the first row to be deleted is checked for data, and any non-null value
                // counts, even an empty string; on "No" nothing is deleted.
                for (var i = 0; i < gridMulPrice.Columns.Count; i++) {
                    if (gridMulPrice[startRow, i].Value != null) {
                        existentedData = true;
                        break;
                    }
                }
                if (existentedData) {//如果删除的行中有数据，弹出提示框

                    if (FrmMessage.Show(@"该行存在数据，是否继续删除?", FrmMessageType.YesNo) ==
                        DialogResult.No) {
                        return;
                    }
                }


                // If the first deleted row is the top of a vertical span reaching past the deleted
                // rows, a new cell holding the old content and shorter by their number is placed
                // on the row after them, so the rest of the span remains.
                for (int c = 0; c < gridMulPrice.Columns.Count; c++) {
                    if (gridMulPrice[startRow, c] != null) {
                        var lastSpan = gridMulPrice[startRow, c].RowSpan;
                        if (lastSpan > delRow) {
                            //删除首行 需要吧下一行中设置一个很大的cell顶替
                            if (gridMulPrice[startRow, c].Range.Start.Row == startRow) {
                                var colSpan = gridMulPrice[startRow, c].ColumnSpan;
                                //重写一个新的
                                var cellValue = gridMulPrice[startRow, c].Value;
                                gridMulPrice[startRow, c] = null;

                                // A span over rows 2 to 5 (RowSpan 4) with 2 rows deleted from row
                                // 2 gets a new cell at row 4 with span 2, which becomes rows 2 and
                                // 3 once the rows are removed.
                                gridMulPrice[startRow + delRow, c] = new Cell(cellValue);
                                var tv = new SourceGrid.Cells.Views.Cell();
                                tv.TextAlignment = ContentAlignment.MiddleCenter;

                                TextBox boxEdit = new TextBox(typeof(string));
                                gridMulPrice[startRow + delRow, c].Editor = boxEdit;

                                gridMulPrice[startRow + delRow, c].View = tv;
                                gridMulPrice[startRow + delRow, c].RowSpan = lastSpan - delRow;
                                gridMulPrice[startRow + delRow, c].ColumnSpan = colSpan;
                                gridMulPrice.InvalidateRange(range.m_RangeCollection[0]);
                            }
                        }
                    }

                }

                // Removing at the same index repeatedly works because each removal moves the next
                // row up into startRow.
                for (int r = 0; r < delRow; r++) {

                    gridMulPrice.Rows.Remove(startRow);
                }

                // The total is recomputed after the deleted rows' amounts are gone.
                ReCalcTotalPrice(gridMulPrice);

                isValueChanged = true;
                ResetGridSize();
            }
        }

        /// <summary>
        /// Pastes clipboard text into the item grid from the toolbar; empty clipboard text does
        /// nothing.
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e) {
            var clipboardStr = Clipboard.GetText();

            if (!string.IsNullOrEmpty(clipboardStr)) {
                ConverFromExcelToGrid(clipboardStr, gridMulPrice);
            }
        }

        /// <summary>
        /// A right click opens the paste menu only when the clipboard holds text. e.Location is
        /// relative to the grid, so an offset is added before converting with the control's
        /// PointToScreen.
        /// </summary>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                var clipboardStr = Clipboard.GetText();

                if (!string.IsNullOrEmpty(clipboardStr)) {
                    var loc = new Point(e.Location.X + 60, e.Location.Y + 135);
                    cmsTotalTableEditer.Show(this.PointToScreen(loc));
                }
            }
        }

        /// <summary>
        /// Keeps the item grid's column widths and the total panel's height in step with the
        /// panel's size.
        /// </summary>
        private void pnlGrid_SizeChanged(object sender, EventArgs e) {
            //单项报价格子高度自适应算法
            ResetGridSize();
        }

        /// <summary>
        /// Reads the first sheet of the chosen workbook after its header row matches the grid
        /// header, removes all data rows, and appends one grid row for each non-null sheet row from
        /// startRowIndex to LastRowNum. Cells are copied as text by column index, and missing cells
        /// become empty strings.
        /// </summary>
        private void importBTN_Click(object sender, EventArgs e) {
            var fileDialog = FileOperateHelper.GetOpenFileSelectDialog("导入文件", "*.xlsx;*.xls");

            if (fileDialog == null || string.IsNullOrEmpty(fileDialog.FileName)) return;
            {

                try {
                    #region file选择

                    using (var file = File.Open(fileDialog.FileName, FileMode.Open, FileAccess.Read)) {
                        // 导入Excel文件并读取数据
                        var wk = WorkbookFactory.Create(file);
                        var priceSheet = wk.GetSheetAt(0);
                        var totalRows = priceSheet.LastRowNum;

                        var columns = gridMulPrice.Columns.Count;
                        if (!CheckImportFile(priceSheet)) {
                            FrmMessage.ShowModal(string.Format("导入的 {0} 表头格式错误！", priceSheet.SheetName));
                            return;
                        } else {

                            if (gridMulPrice.RowsCount > 1)
                                gridMulPrice.Rows.RemoveRange(1, gridMulPrice.RowsCount - 1);
                        }


                        for (var i = startRowIndex; i <= totalRows; i++) {
                            var row = priceSheet.GetRow(i);

                            if (row == null) continue;

                            // On the last sheet row, a cell before the amount column containing a
                            // total word ends the import, so a closing summary row is not copied
                            // into the grid.
                            if (totalRows == i) {
                                for (var j = 0; j < priceColIndex; j++) {
                                    var curCell = row.GetCell(j);
                                    if (curCell != null) {
                                        var curValue = curCell.ToString();
                                        if (curValue.Contains("合计") || curValue.Contains("合价") ||
                                            curValue.Contains("总计") || curValue.Contains("总价")) {
                                            return;
                                        }
                                    }
                                }

                            }


                            InserRowMethod(gridMulPrice.RowsCount);

                            ResetGridSize();
                            var curRowIndex = gridMulPrice.RowsCount - 1;
                            for (var j = 0; j < columns; j++) {
                                gridMulPrice[curRowIndex, j].Value = row.GetCell(j) == null
                                    ? string.Empty
                                    : row.GetCell(j).ToString();
                            }
                        }
                    }
                    #endregion

                } catch (Exception ex) {
                    // Only an exception of exactly type IOException gets the "file is open"
                    // message; any other exception, including IOException subclasses, shows its
                    // own message and is logged.
                    if (ex.GetType() == typeof(IOException))
                        FrmMessage.ShowModal("当前导入的文件已经打开！请关闭后重试！");
                    else {
                        FrmMessage.ShowModal(ex.Message);
                        LogHelper.WriteLog(ex.Message);
                    }
                }
            }

        }

        /// <summary>
        /// Every cell in both grids may take focus.
        /// </summary>
        public bool CanReceiveFocus(CellContext sender, EventArgs e) {
            return true ;
        }

        /// <summary>
        /// A click clears and hides the tooltip, as leaving the cell does.
        /// </summary>
        public void OnClick(CellContext sender, EventArgs e) {
            OnMouseLeave(sender, e);
        }

        /// <summary>
        /// The empty callbacks below are present only to complete the IController interface; the
        /// grids use click, mouse enter and leave, and value-changed.
        /// </summary>
        public void OnDoubleClick(CellContext sender, EventArgs e) {

        }

        public void OnDragDrop(CellContext sender, DragEventArgs e) {

        }

        public void OnDragEnter(CellContext sender, DragEventArgs e) {

        }

        public void OnDragLeave(CellContext sender, EventArgs e) {

        }

        public void OnDragOver(CellContext sender, DragEventArgs e) {

        }

        public void OnEditEnded(CellContext sender, EventArgs e) {

        }

        public void OnEditStarted(CellContext sender, EventArgs e) {

        }

        public void OnEditStarting(CellContext sender, CancelEventArgs e) {

        }

        public void OnFocusEntered(CellContext sender, EventArgs e) {

        }

        public void OnFocusEntering(CellContext sender, CancelEventArgs e) {

        }

        public void OnFocusLeaving(CellContext sender, CancelEventArgs e) {

        }

        public void OnFocusLeft(CellContext sender, EventArgs e) {

        }

        public void OnGiveFeedback(CellContext sender, GiveFeedbackEventArgs e) {

        }

        public void OnKeyDown(CellContext sender, KeyEventArgs e) {

        }

        public void OnKeyPress(CellContext sender, KeyPressEventArgs e) {

        }

        public void OnKeyUp(CellContext sender, KeyEventArgs e) {

        }

        public void OnMouseDown(CellContext sender, MouseEventArgs e) {

        }

        /// <summary>
        /// A tooltip with the full text appears only when the text's measured width exceeds twice
        /// the column width less 4. For a 100-pixel column the threshold is 192, so text measuring
        /// 250 pixels gets a tooltip. Empty cells clear and hide it.
        /// </summary>
        public void OnMouseEnter(CellContext sender, EventArgs e) {
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString())) {
                //鼠标滑过 格子时的悬浮框里显示的内容
                Grid grid = (Grid)sender.Grid;
                Cell curCell = (Cell)sender.Cell;
                var width = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;

                var tmpSize = sender.Measure(new Size());
                if ((width - 4) * 2 < tmpSize.Width) {
                    toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
                } else {
                    toolTip1.SetToolTip(sender.Grid, "");
                    toolTip1.Hide(sender.Grid);
                }


            } else {
                toolTip1.SetToolTip(sender.Grid, "");
                toolTip1.Hide(sender.Grid);
            }
        }

        public void OnMouseLeave(CellContext sender, EventArgs e) {
            toolTip1.SetToolTip(sender.Grid, "");
            toolTip1.Hide(sender.Grid);
        }

        public void OnMouseMove(CellContext sender, MouseEventArgs e) {

        }

        public void OnMouseUp(CellContext sender, MouseEventArgs e) {

        }

        /// <summary>
        /// Ignored while the item grid is loading. Otherwise the change flags are set, and only
        /// item-grid edits trigger a recalculation; total-grid edits just mark the data as changed.
        /// </summary>
        public void OnValueChanged(CellContext sender, EventArgs e) {
            if (!isLoadingGrid) {
                Common.Consts.mulPriceGridChanged = true;
                isValueChanged = true;
                var grid = (Grid)sender.Grid;
                if (grid.Name == "gridMulPrice") {
                    ReCalcTotalPrice(grid);
                }
            }
        }

        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e) {

        }

        /// <summary>
        /// 保存多项报价表及总报价表
        /// </summary>
        public void SaveData() {
            // Focus is moved to the top panel before saving so that a cell editor still open ends
            // its edit before the grids are read. The item grid is written before the total grid,
            // both under BidEditPath with names from btInfo. If either write fails, the error is
            // logged and shown and isValueChanged stays true, so a later call tries again.
            try {
                pnlSelItemTop.Focus();
                if (isValueChanged) {
                    var gridXmlPath = Path.Combine(Common.Consts.BidEditPath, btInfo.MulPriceGridXMLFileName);
                    SaveGridXml(gridXmlPath);
                    var totalXmlPath = Path.Combine(Common.Consts.BidEditPath, btInfo.PriceItemXmlFileName);
                    ExportTotalXml(totalXmlPath);
                    isValueChanged = false;
                    Application.DoEvents();
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(ex.Message);
            }
        }

        /// <summary>
        /// 将多项报价表及总报价表写入html文件
        /// </summary>
        /// <param name="xmlTotalPath"></param>
        /// <param name="xmlPath"></param>
        /// <param name="htmlPath"></param>
        public void XmlInsertToHtml(string xmlTotalPath, string xmlPath, string htmlPath) {
            // Reads the HTML in its detected encoding and keeps the text before the first "<table"
            // and after the last "</table>" (8 characters), matched without regard to case.
            // Everything between them is replaced by the item table followed by the total table,
            // and the file is overwritten in the same encoding. For "A<table>x</table>B" the head
            // is "A" and the tail is "B". Both markers must be present, or Substring throws.
            var encoding = GetType(htmlPath);
            var reader = new StreamReader(htmlPath, encoding);
            var html = reader.ReadToEnd();
            reader.Close();
            var tableStart = html.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            var tableEnd = html.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            var head = html.Substring(0, tableStart);
            var tail = html.Substring(tableEnd + 8, html.Length - tableEnd - 8);
            var gridTable = InsertTableToHtml(xmlPath, encoding);
            var totalTable = InsertTableToHtml(xmlTotalPath, encoding);
            var result = head + gridTable + totalTable + tail;
            var writer = new StreamWriter(htmlPath, false, encoding);
            writer.Write(result);
            writer.Close();
        }
    }
}
