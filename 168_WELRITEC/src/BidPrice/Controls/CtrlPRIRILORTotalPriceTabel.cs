/*
 * Builds a two-grid bid price entry control. ImportDataMulPrice loads the itemised price list XML
 * into gridMulPrice, and ImportTotalPriceData then loads the summary XML into gridTotal, using the
 * column indexes and counted-row lists that the first import stored. Edits in gridMulPrice reach
 * OnValueChanged through the IController registration. That sets Consts.mulPriceGridChanged and
 * has ReCalcTotalPrice recompute row prices and write the formatted total into column 1 of the
 * total row. When that flag is set, SaveData writes both grids back to XML, splices them into the
 * HTML template, converts the result to PDF through AsposeHelper and serialises the total rows
 * into BidPrice.xml. Currency selection, tab-separated clipboard paste and encoding detection for
 * the HTML files support that path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Comm.Controls.VCL;
using SourceGrid.Cells.Controllers;
using SourceGrid;
using SourceGrid.Cells;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using WELRITEC.PriceModels;
using Comm.Library.XML;
using WELRITEC.BidPriceLibrary.Model;
using System.Xml;
using WELRITEC.BidPrice.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using System.Text.RegularExpressions;
using WELRITEC.Internationalized;
using WELRITEC.BidPrice.Model;
using Application = System.Windows.Forms.Application;
using BidPriceTableItemInfo = WELRITEC.PriceModels.BidPriceTableItemInfo;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BidPrice.Controls
{
    public partial class CtrlPRIRILORTotalPriceTabel : System.Windows.Forms.UserControl,IController
    {
        #region 属性

        /// <summary>
        /// Raised from comBoxCurrency_SelectedIndexChanged with the selected currency name and
        /// code, after lblUnit and totalcurrencyUnit have already been updated for the new
        /// currency.
        /// </summary>
        public event Common.BidPriceHelper.CurrencySelectedChanged CurrencySelectedChangedEvent;
        /// <summary>
        /// 报价清单对象
        /// </summary>
        private readonly MulPriceFileItem mulPriceFileItem = null;
        /// <summary>
        /// 总报价单位
        /// </summary>
        private string totalPriceUnit = null;
        /// <summary>
        /// 存储信息
        /// </summary>
        int nameColIndex;
        /// <summary>
        /// Row of gridTotal whose rowType is totalPrice; column 1 of this row holds the total text.
        /// It stays -1 until ImportTotalPriceData finds such a row, and ReCalcTotalPrice writes
        /// nothing while it is -1.
        /// </summary>
        private int totalRowIndex = -1;
        /// <summary>
        /// 数量列索引
        /// </summary>
        private int numberColIndex = -1;
        /// <summary>
        /// Column roles read from the header colType attributes in ImportDataMulPrice; -1 means the
        /// column is absent. ReCalcTotalPrice multiplies the number column by the unit price column
        /// into the price column only when all three are present.
        /// </summary>
        private int singlePriceColIndex = -1;
        private int priceColIndex = -1;
        /// <summary>
        /// Indexes of the isCount, isCanEdit and details helper columns, which DelNoUsedCol
        /// collects so it can remove those columns from gridMulPrice after import.
        /// </summary>
        private int isCountColIndex = -1;
        private int isEditColIndex = -1;
        private int detailsColIndex = -1;
        List<int> autoAddColumnsIndex;
        List<int> imageColumnsIndex;
        /// <summary>
        /// Columns of gridMulPrice whose title-row cell has isNeedFill true. Only these columns get
        /// an editable editor on data rows, both during import and in InserRowMethod.
        /// </summary>
        List<int> editColsIndex;
        /// <summary>
        /// Title rows of gridMulPrice (first list) and gridTotal (second list). The exporters write
        /// isTitle, percentage widths and header attributes only for rows in these lists.
        /// </summary>
        List<int> titleRowsIndex1;
        List<int> titleRowsIndex2;

        /// <summary>
        /// Rows of gridMulPrice marked isCount="true". ReCalcTotalPrice sums only these rows into
        /// the total, and ShiftStoredRowIndexes keeps the entries aligned when empty rows are
        /// removed.
        /// </summary>
        private readonly List<int> isCountRowIndexList = new List<int>();
        /// <summary>
        /// Rows whose cells all get EditableMode.None whatever their column. SaveGridXml writes
        /// isCanEdit="false" back for each row in this list.
        /// </summary>
        private readonly List<int> isCanNotEditRowIndexList = new List<int>();
        /// <summary>
        /// Maps each subjectTableID to the first gridMulPrice row that carried it. ChangePrice uses
        /// it to find the row to update, and SaveGridXml looks it up in reverse to write the ID
        /// back onto that row.
        /// </summary>
        private readonly Dictionary<string, int> dicTableIdAndRowIndex = new Dictionary<string, int>();

        /// <summary>
        /// Paths handed to the three-argument constructor. mulPriceXmlPath is reloaded by
        /// InserRowMethod and ConverFromExcelToGrid, and totalPriceXml is reloaded by
        /// ReSetTotalPriceSize on load.
        /// </summary>
        private readonly string mulPriceFileItemPath = "";// 获取的 报价清单文件路径
        private readonly string mulPriceXmlPath = "";
        private readonly string totalPriceXml = "";

        /// <summary>
        /// Values compared with each row's rowType attribute; a row whose rowType equals
        /// totalPriceTypeStr becomes the total row of gridTotal.
        /// </summary>
        private readonly string headerTypeStr = "header";//预留类型
        private readonly string dataTypeStr = "data";//预留类型
        private readonly string totalPriceTypeStr = "totalPrice";//预留类型
        /// <summary>
        /// colType values in header cells. They mark which column plays each role in the price
        /// calculation and which helper columns DelNoUsedCol drops.
        /// </summary>
        private readonly string numberColStr = "number";
        private readonly string singlePriceColStr = "singlePrice";
        private readonly string priceColStr = "price";
        private readonly string isCountColStr = "isCount";
        private readonly string editColStr = "isCanEdit";
        private readonly string detailsColStr = "details";

        //货币单位
        string totalcurrencyUnit = "元";

        /// <summary>
        /// True when the total row's unit and the list's unit agree on containing 万元, meaning both
        /// do or neither does. When false, ReCalcTotalPrice does not sum the total, and a click on
        /// the total cell opens the manual entry dialog instead.
        /// </summary>
        bool unitIsSame = true;
        /// <summary>
        /// Cleared at the end of ImportDataMulPrice, once loading has finished.
        /// </summary>
        public bool isValueChanged = false;
        #endregion


        #region 构造函数

        /// <summary>
        /// Designer-only constructor. It builds the controls but loads no data, leaving
        /// mulPriceFileItem null and every index at its initial value.
        /// </summary>
        public CtrlPRIRILORTotalPriceTabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the list description, checks that the grid XML files exist, fills both grids and
        /// decides whether the next SaveData must regenerate output. itemPath is the serialised
        /// MulPriceFileItem, mulPriceXmlPath the list grid and totalPriceXml the total grid.
        /// </summary>
        public CtrlPRIRILORTotalPriceTabel(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();
            mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;

            this.totalPriceXml = totalPriceXml;

            // The header labels and the memo come straight from the deserialised item; a null
            // result makes the next line throw out of the constructor.
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(itemPath);
            lblName.Text = mulPriceFileItem.Name;
            lblTitle.Text = mulPriceFileItem.Title;
            lblUnit.Text = mulPriceFileItem.Unit;
            rtxtMemo.Text = mulPriceFileItem.Instruction;
            // Places the hidden company name box right after the title label, whose auto-sized
            // width has just changed with the new title text.
            txtCompanyName.Location = new System.Drawing.Point(lblTitle.Right, txtCompanyName.Top);
            txtCompanyName.Text = mulPriceFileItem.TitleValue;

            // A missing list grid file shows the BPZ001 error dialog, writes a log entry and ends
            // the whole process rather than building an empty control.
            if (!System.IO.File.Exists(this.mulPriceXmlPath))
            {
                WELRITEC.FrmMessageBox.FrmErrorMessage.ShowFileLoseErrorModal("BPZ001");

                Comm.Library.Log.LogHelper.WriteLog("缺失报价清单文件！ZDJTTOTal");
                Environment.Exit(0);
            }
            // An empty totalPriceXml passes this check, but ImportTotalPriceData then throws
            // because File.Exists is false for an empty path, so the exception leaves the
            // constructor.
            if ((!string.IsNullOrEmpty(this.totalPriceXml) && !System.IO.File.Exists(this.totalPriceXml)))
            {
                WELRITEC.FrmMessageBox.FrmErrorMessage.ShowFileLoseErrorModal("BPZ001");
                Comm.Library.Log.LogHelper.WriteLog("缺失报价文件！ZDJTTOTal");
                Environment.Exit(0);
            }
            // Order matters here. ImportTotalPriceData reads priceColIndex and
            // isCountRowIndexList, which only ImportDataMulPrice fills, to decide whether the
            // total cell is computed or typed by hand.
            ImportDataMulPrice(this.mulPriceXmlPath);
            ImportTotalPriceData(this.totalPriceXml);
            // Loading counts as unchanged unless the PDF for this file ID does not exist yet in
            // Consts.BidEditPath. In that case the flag is set, so the first SaveData produces the
            // PDF even if nothing is edited.
            Consts.mulPriceGridChanged = false;
            string fileName = System.IO.Path.Combine(Consts.BidEditPath, Consts.bidPriceFileItem.FileId + ".pdf");
            if (!System.IO.File.Exists(fileName))
            {
                Consts.mulPriceGridChanged = true;
            }
            lblInstruction.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlPRIRILORTotalPriceTabel_lblInstruction", this.lblInstruction.Text);
        }


        /// <summary>
        /// 导入表格相应的数据
        /// </summary>
        /// <param name="filePath">导入的文件路径</param>
        public void ImportTotalPriceData(string filePath)
        {
            // A missing file throws before the try block, so callers receive that exception. Every
            // error after loading is only logged, which can leave gridTotal partly filled.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);

                #region 移除多余的空项
                // Drops every row whose first cell has empty text, scanning backwards so that a
                // removal does not shift the rows still to visit. rowCount follows the removals
                // and is written back to the in-memory document only; the file itself is not
                // saved.
                bool isChanged = false;
                int rowCount = doc.DocumentElement.ChildNodes.Count;
                //移除最后几行空值

                for (int i = doc.DocumentElement.ChildNodes.Count - 1; i >= 0; i--)
                {
                    XmlNode node = doc.DocumentElement.ChildNodes[i];
                    if (node.ChildNodes.Count > 0 && string.IsNullOrEmpty(node.ChildNodes[0].InnerText))
                    {
                        rowCount--;
                        doc.DocumentElement.RemoveChild(node);
                        isChanged = true;
                    }
                }
                if (isChanged)
                {
                    doc.DocumentElement.SetAttribute("rowCount", rowCount.ToString());
                }
                #endregion
                gridTotal.BackColor = Color.White;
                gridTotal.BorderStyle = BorderStyle.FixedSingle;
                gridTotal.SelectionMode = GridSelectionMode.Cell;
                // columnCount must be present and numeric. Redim sizes the grid to the remaining
                // rows, so row i of the grid matches child i of the document.
                int columnCount = Convert.ToInt32(doc.DocumentElement.GetAttribute("columnCount"));
                gridTotal.Redim(rowCount, columnCount);
                gridTotal.EnableSort = false;

                // Registers this control as a cell controller, so OnValueChanged, OnMouseEnter and
                // OnClick also run for gridTotal cells. OnValueChanged tells the two grids apart
                // by control name.
                gridTotal.Controller.AddController(this);

                #region 加载数据
                // Sets the shared default MouseSelection controller, so right clicks also select
                // cells in every grid that uses it. ConverFromExcelToGrid pastes at the start of
                // the current selection.
                MouseSelection.Default.MouseButtons = MouseButtons.Left | MouseButtons.Right;
                titleRowsIndex2 = new List<int>();//标题栏行索引
                for (int i = 0; i < rowCount; i++)
                {
                    bool isTitle = false;
                    if (doc.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null)
                    {
                        isTitle = Boolean.Parse(doc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);

                    }
                    // A row without a height attribute throws here and lands in the catch below.
                    // The parsed value is not applied; every row gets height 40.
                    int rowHeight = int.Parse(doc.DocumentElement.ChildNodes[i].Attributes["height"].Value);
                    gridTotal.Rows[i].Height = 40;
                    XmlNode rowNode = doc.DocumentElement.ChildNodes[i];
                    // nodeIndex counts the td children of the XML row, while j counts grid
                    // columns, and the two differ after a colspan. With a td of colspan 2 at
                    // column 0, column 1 already holds the spanning cell and is skipped, so column
                    // 2 reads td index 1.
                    int nodeIndex = 0;
                    for (int j = 0; j < columnCount; j++)
                    {
                        //跳过合并行
                        if (gridTotal[i, j] != null)
                        {
                            // A non-null position here is covered by a cell spanning from an
                            // earlier row or column, so no td is consumed for it.
                            continue;
                        }
                        if (isTitle)
                        {
                            if (!titleRowsIndex2.Contains(i))
                            {
                                titleRowsIndex2.Add(i);
                            }
                        }
                        // Every td needs rowspan and colspan attributes; a missing one throws and
                        // ends the import at this cell.
                        int rowspan = Convert.ToInt32(rowNode.ChildNodes[nodeIndex].Attributes["rowspan"].Value);
                        int colspan = Convert.ToInt32(rowNode.ChildNodes[nodeIndex].Attributes["colspan"].Value);
                        string value = rowNode.ChildNodes[nodeIndex].InnerText;

                        Cell cell = null;
                        // Title rows get ColumnHeader cells, which render as headers; all other
                        // rows get plain cells.
                        if (isTitle)
                        {
                            cell = new SourceGrid.Cells.ColumnHeader();
                        }
                        else
                        {
                            cell = new Cell();
                        }
                        gridTotal[i, j] = cell;

                        SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                        SourceGrid.Cells.Editors.TextBox boxEdit = new SourceGrid.Cells.Editors.TextBox(typeof(string));


                        cell.Editor = boxEdit;

                        // Row 0 carries the column descriptions. Missing attributes fall back to
                        // defaults, so older XML without colType or alignment still loads. The
                        // attribute object goes into the cell Tag, where ExportTotalXml reads it
                        // back for title rows.
                        if (i < 1)
                        {
                            GridHeaderAttribute gridHeaderAttribute = new GridHeaderAttribute();
                            gridHeaderAttribute.IsNeedFill = rowNode.ChildNodes[nodeIndex].Attributes["isNeedFill"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["isNeedFill"].Value : "true";
                            gridHeaderAttribute.Type = rowNode.ChildNodes[nodeIndex].Attributes["type"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["type"].Value : "string";
                            gridHeaderAttribute.IsMust = rowNode.ChildNodes[nodeIndex].Attributes["isMust"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["isMust"].Value : "false";
                            //因为新加属性 原先xml 顾可以没有
                            gridHeaderAttribute.ColType = rowNode.ChildNodes[nodeIndex].Attributes["colType"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["colType"].Value : "normal";
                            gridHeaderAttribute.ColHeaderAlignment = rowNode.ChildNodes[nodeIndex].Attributes["colHeaderAlignment"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                            gridHeaderAttribute.ContentAlignment = rowNode.ChildNodes[nodeIndex].Attributes["contentAlignment"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["contentAlignment"].Value : "alignmentCenter";
                            gridHeaderAttribute.SubjectTableID = rowNode.ChildNodes[nodeIndex].Attributes["subjectTableID"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["subjectTableID"].Value : "";
                            gridHeaderAttribute.IsCount = rowNode.ChildNodes[nodeIndex].Attributes["isCount"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["isCount"].Value : "";
                            gridHeaderAttribute.IsCanEditRow = rowNode.ChildNodes[nodeIndex].Attributes["isCanEdit"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["isCanEdit"].Value : "";
                            gridTotal[i, j].Tag = gridHeaderAttribute;


                            //获得列类型
                            if (gridHeaderAttribute.ColHeaderAlignment == "alignmentLeft")
                            {
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            else if (gridHeaderAttribute.ColHeaderAlignment == "alignmentRight")
                            {
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                            }

                        }
                        // Every column except column 0 is forced to left alignment, overriding the
                        // header alignment just chosen; only column 0 keeps the header's setting.
                        if (j != 0)
                        {
                            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                        }
                        if (isTitle)
                        {
                            // width is a percentage string such as "25%". With the grid 800 pixels
                            // wide, (int)(800 × 25) / 100 − 1 gives 199 pixels.
                            float width = Convert.ToSingle(rowNode.ChildNodes[nodeIndex].Attributes["width"].Value.Replace("%", ""));
                            gridTotal[i, j].Column.Width = (int)(gridTotal.Width * width) / 100 - 1;

                        }
                        cell.Value = value;
                        // After SetSpan the cell covers its whole span, which is why later
                        // positions it covers are non-null and are skipped above.
                        cell.SetSpan(rowspan, colspan);
                        //设置换行
                        view.WordWrap = true;
                        cell.View = view;

                        string propertyName = "";
                        if (rowNode.ChildNodes[nodeIndex] != null
                            && rowNode.ChildNodes[nodeIndex].Attributes["cellType"] != null)
                        {
                            propertyName = rowNode.ChildNodes[nodeIndex].Attributes["cellType"].Value;
                        }
                        string rowType = "";
                        if (doc.DocumentElement.ChildNodes[i].Attributes["rowType"] != null)
                        {
                            rowType = doc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                        }

                        // Only column 1, the value column, accepts typing, so the labels in column
                        // 0 stay read-only. The total row may later turn column 1 off again.
                        if (j == 1)
                        {
                            cell.Editor.EditableMode = SourceGrid.EditableMode.Focus
                                | SourceGrid.EditableMode.DoubleClick
                                | SourceGrid.EditableMode.AnyKey;
                        }
                        else
                        {
                            cell.Editor.EditableMode = EditableMode.None;
                        }

                        if (!string.IsNullOrEmpty(rowType))
                        {
                            cell.RowType = rowType;
                            // The total row's label text sets totalPriceUnit and unitIsSame, and
                            // this row becomes totalRowIndex. The branch runs for each cell of the
                            // row, so it also runs for column 1, by which time column 0 already
                            // exists.
                            if (rowType == totalPriceTypeStr)
                            {
                                string totalPrice = gridTotal[i, 0].ToString();
                                totalPriceUnit = PriceInfoHelper.ParseUnitFromStrStaticFunc(totalPrice);

                                    if (!string.IsNullOrEmpty(totalPriceUnit))
                                {
                                    // Only the presence of 万元 is compared: a 万元 unit against a
                                    // plain 元 unit differs, while any two units that both lack 万元
                                    // count as the same.
                                    if ((totalPriceUnit.Contains("万元")) && (!mulPriceFileItem.Unit.ToString().Contains("万元")))
                                    {
                                        unitIsSame = false;
                                    }
                                    else if (!(totalPriceUnit.Contains("万元")) && (mulPriceFileItem.Unit.ToString().Contains("万元")))
                                    {
                                        unitIsSame = false;
                                    }
                                    else
                                    {
                                        unitIsSame = true;
                                    }
                                }

                                // Sky blue marks the total row. Its editor is also made multiline
                                // below because the computed CNY total spans two lines, "小写：…" and
                                // "大写：…".
                                cell.View.BackColor = Color.SkyBlue;
                                totalRowIndex = i;

                                // With different units the total cannot be summed, so clicks route
                                // to gridTotal_MouseClick and its manual entry dialog. Removing
                                // the handler before adding it keeps it from being attached twice
                                // when several cells of the row pass through here.
                                if (!unitIsSame)
                                {
                                    gridTotal.MouseClick -= gridTotal_MouseClick;
                                    gridTotal.MouseClick += gridTotal_MouseClick;
                                }
                                else
                                {
                                    //当有设置需要累加计算的项时
                                    if (priceColIndex != -1 && isCountRowIndexList != null && isCountRowIndexList.Count > 0)
                                    {
                                        // With matching units and a list that has a price column
                                        // and counted rows, ReCalcTotalPrice computes the total,
                                        // so the cell is made read-only. Otherwise the click
                                        // handler lets the user enter the total.
                                        cell.Editor.EditableMode = EditableMode.None;
                                    }
                                    else
                                    {
                                        //总报价单元设置鼠标事件
                                        gridTotal.MouseClick -= gridTotal_MouseClick;
                                        gridTotal.MouseClick += gridTotal_MouseClick;
                                    }
                                }
                                //设置总报价可以换行
                                boxEdit.Control.Multiline = true;
                            }
                        }
                        else if (i == 0)
                        {
                            // Rows without a rowType default to header for row 0 and data for the
                            // rest. ExportTotalXml writes RowType back as each row's rowType.
                            cell.RowType = headerTypeStr;
                        }
                        else
                        {
                            cell.RowType = dataTypeStr;
                        }
                        nodeIndex++;
                    }
                }

                gridTotal.BringToFront();
                #endregion

            }
            catch (Exception ex)
            {
                // Errors are only logged. The constructor continues with whatever rows were built,
                // and totalRowIndex may still be -1.
                Comm.Library.Log.LogHelper.WriteLog("初始化表格数据出错！", ex);

            }

        }

        /// <summary>
        /// 导入信息
        /// </summary>
        /// <param name="filePath">XML文档路径</param>
        public void ImportDataMulPrice(string filePath)
        {
            // Same missing-file rule as the total import, but here any later error is logged and
            // rethrown, so a bad list file aborts the constructor.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // The column and title lists are rebuilt on each call. The row lists,
                // dicTableIdAndRowIndex and the column role indexes are fields initialised once,
                // and this method only adds to them.
                autoAddColumnsIndex = new List<int>();
                imageColumnsIndex = new List<int>();
                editColsIndex = new List<int>();//记录能编辑的列索引
                titleRowsIndex1 = new List<int>();//标题栏行索引
                doc.Load(filePath);
                // The width is the bottom panel's width less its 15-pixel padding on each side,
                // 921 − 30 = 891 at designer size. It is set before the loop because the column
                // widths below are percentages of it.
                gridMulPrice.Width = pnlSelItemBottom.Width - 30;


                gridMulPrice.BackColor = Color.White;
                gridMulPrice.BorderStyle = BorderStyle.FixedSingle;
                gridMulPrice.SelectionMode = GridSelectionMode.Cell;
                int rowCount = doc.DocumentElement.ChildNodes.Count;
                int columnCount = Convert.ToInt32(doc.DocumentElement.GetAttribute("columnCount"));
                gridMulPrice.Redim(rowCount, columnCount);
                gridMulPrice.EnableSort = false;

                // Registered before the cells are filled. OnValueChanged recalculates totals only
                // when the sender grid is named gridMulPrice.
                gridMulPrice.Controller.AddController(this);
                // list is the same object as editColsIndex, so the columns added here stay
                // available to InserRowMethod and DeleteCol.
                var list = editColsIndex;
                #region 加载数据

                for (int i = 0; i < rowCount; i++)
                {
                    bool isTitle = false;
                    if (doc.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null)
                    {
                        isTitle = Boolean.Parse(doc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);

                    }
                    int rowHeight = int.Parse(doc.DocumentElement.ChildNodes[i].Attributes["height"].Value);
                    gridMulPrice.Rows[i].Height = 40;
                    XmlNode rowNode = doc.DocumentElement.ChildNodes[i];
                    int nodeIndex = 0;
                    for (int j = 0; j < columnCount; j++)
                    {
                        //跳过合并行
                        if (gridMulPrice[i, j] != null)
                        {
                            continue;
                        }
                        if (isTitle)
                        {
                            // A title cell with isNeedFill true marks its column as editable on
                            // data rows. This lookup has no null check, so a title td without
                            // isNeedFill throws and aborts the import.
                            if (rowNode.ChildNodes[nodeIndex].Attributes["isNeedFill"].Value.ToString().ToLower() == "true" && !list.Contains(j))
                                list.Add(j);
                            if (!titleRowsIndex1.Contains(i))
                            {
                                titleRowsIndex1.Add(i);
                            }
                        }
                        int rowspan = Convert.ToInt32(rowNode.ChildNodes[nodeIndex].Attributes["rowspan"].Value);
                        int colspan = Convert.ToInt32(rowNode.ChildNodes[nodeIndex].Attributes["colspan"].Value);
                        string value = rowNode.ChildNodes[nodeIndex].InnerText;

                        Cell cell = null;
                        cell = new Cell();
                        gridMulPrice[i, j] = cell;

                        SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                        SourceGrid.Cells.Editors.TextBox boxEdit = new SourceGrid.Cells.Editors.TextBox(typeof(string));

                        // The fallback to header for row 0 and data elsewhere applies only if
                        // reading the attribute throws. When rowType is simply absent, RowType is
                        // left unset here.
                        try
                        {
                            if (doc.DocumentElement.ChildNodes[i].Attributes["rowType"] != null)
                            {
                                string rowType = doc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                                if (!string.IsNullOrEmpty(rowType))
                                {
                                    cell.RowType = rowType;
                                    if (rowType == totalPriceTypeStr)
                                    {
                                        // Rows of the total type are shown in light green in the
                                        // list grid.
                                        view.BackColor = Color.LightGreen;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            if (i == 0)
                                cell.RowType = "header";
                            else
                                cell.RowType = "data";
                        }

                        // The first row carrying a given subjectTableID wins and later duplicates
                        // are ignored. The check runs once per cell, but ContainsKey keeps a
                        // single entry.
                        if (doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"] != null
                            && doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value != "")
                        {
                            if (!dicTableIdAndRowIndex.ContainsKey(doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value))
                            {
                                dicTableIdAndRowIndex.Add(doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value, i);
                            }
                        }
                        // isCount is compared with "true" ignoring case; any other non-empty value
                        // leaves the row out of the total.
                        if (doc.DocumentElement.ChildNodes[i].Attributes["isCount"] != null
                            && doc.DocumentElement.ChildNodes[i].Attributes["isCount"].Value != "")
                        {
                            if (!isCountRowIndexList.Contains(i))
                            {
                                string isCount = doc.DocumentElement.ChildNodes[i].Attributes["isCount"].Value;
                                if (isCount.ToLower() == "true")
                                {
                                    isCountRowIndexList.Add(i);
                                }
                            }
                        }
                        // Rows whose isCanEdit is "false", in any letter case, are listed as
                        // read-only, and every cell of such a row gets EditableMode.None below.
                        if (doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"] != null
                            && doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value != "")
                        {
                            if (!isCountRowIndexList.Contains(i))
                            {
                                string isCount = doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value;
                                if (isCount.ToLower() == "false")
                                {
                                    isCanNotEditRowIndexList.Add(i);
                                }
                            }
                        }
                        if (doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"] != null
                            && doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value != "")
                        {
                            if (!isCanNotEditRowIndexList.Contains(i))
                            {
                                string isEidt = doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value;
                                if (isEidt.ToLower() == "false")
                                {
                                    isCanNotEditRowIndexList.Add(i);
                                }
                            }
                        }

                        // Row 0 describes the columns. Its GridHeaderAttribute is kept in the cell
                        // Tag, and its colType assigns the column role indexes. The defaults cover
                        // XML without these attributes; colType falls back to "string" here, not
                        // "normal" as in the total grid.
                        if (i < 1)
                        {
                            GridHeaderAttribute gridHeaderAttribute = new GridHeaderAttribute();
                            gridHeaderAttribute.IsNeedFill = rowNode.ChildNodes[nodeIndex].Attributes["isNeedFill"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["isNeedFill"].Value : "true";
                            gridHeaderAttribute.Type = rowNode.ChildNodes[nodeIndex].Attributes["type"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["type"].Value : "string";
                            gridHeaderAttribute.ColType = rowNode.ChildNodes[nodeIndex].Attributes["colType"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["colType"].Value : "string";
                            gridHeaderAttribute.IsMust = rowNode.ChildNodes[nodeIndex].Attributes["isMust"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["isMust"].Value : "false";
                            gridHeaderAttribute.ColHeaderAlignment = rowNode.ChildNodes[nodeIndex].Attributes["colHeaderAlignment"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                            gridHeaderAttribute.ContentAlignment = rowNode.ChildNodes[nodeIndex].Attributes["contentAlignment"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["contentAlignment"].Value : "alignmentCenter";
                            gridHeaderAttribute.SubjectTableID = rowNode.ChildNodes[nodeIndex].Attributes["subjectTableID"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["subjectTableID"].Value : "";
                            gridHeaderAttribute.IsCount = rowNode.ChildNodes[nodeIndex].Attributes["isCount"] != null ?
                               rowNode.ChildNodes[nodeIndex].Attributes["isCount"].Value : "";
                            gridHeaderAttribute.IsCanEditRow = rowNode.ChildNodes[nodeIndex].Attributes["isCanEdit"] != null ?
                                rowNode.ChildNodes[nodeIndex].Attributes["isCanEdit"].Value : "";

                            gridMulPrice[i, j].Tag = gridHeaderAttribute;

                            // A column whose colType matches none of these values gets no role and
                            // is treated as plain text.
                            if (gridHeaderAttribute.ColType == "name")
                            {
                                nameColIndex = j;
                            }
                            else if (gridHeaderAttribute.ColType == priceColStr)
                            {
                                priceColIndex = j;
                            }
                            else if (gridHeaderAttribute.ColType == numberColStr)
                            {
                                numberColIndex = j;
                            }
                            else if (gridHeaderAttribute.ColType == singlePriceColStr)
                            {
                                singlePriceColIndex = j;
                            }
                            else if (gridHeaderAttribute.ColType == isCountColStr)
                            {
                                isCountColIndex = j;
                            }
                            else if (gridHeaderAttribute.ColType == editColStr)
                            {
                                isEditColIndex = j;
                            }
                            else if (gridHeaderAttribute.ColType == detailsColStr)
                            {
                                detailsColIndex = j;
                            }

                            //获得列类型
                            if (gridHeaderAttribute.ColHeaderAlignment == "alignmentLeft")
                            {
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            else if (gridHeaderAttribute.ColHeaderAlignment == "alignmentRight")
                            {
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                            }
                        }
                        // Rows below row 0 take their alignment from the header's
                        // contentAlignment, which works because row 0 is always built first.
                        if (i != 0)
                        {
                            if (gridMulPrice[0, j].Tag != null)
                            {
                                GridHeaderAttribute gridHeaderAttribute = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                                //获得列类型
                                if (gridHeaderAttribute.ContentAlignment == "alignmentLeft")
                                {
                                    view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                                }
                                else if (gridHeaderAttribute.ContentAlignment == "alignmentRight")
                                {
                                    view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                                }
                            }
                        }

                        if (isTitle)
                        {
                            float width = Convert.ToSingle(rowNode.ChildNodes[nodeIndex].Attributes["width"].Value.Replace("%", ""));
                            // The width is a percentage of the grid width: "20%" on 891 pixels
                            // gives (int)(891 × 20) / 100 = 178. ResetGridSize later replaces
                            // these widths with equal ones.
                            gridMulPrice[i, j].Column.Width = (int)(gridMulPrice.Width * width) / 100;
                        }





                        cell.Editor = boxEdit;
                        //通过第i，j个单元格获得该列的类型
                        var header = doc.DocumentElement.ChildNodes[0];
                        // The type is read from row 0 at this row's nodeIndex, so it matches the
                        // column only while the row has the same td layout as the header.
                        string colType = header.ChildNodes[nodeIndex].Attributes["type"] != null ? header.ChildNodes[nodeIndex].Attributes["type"].Value : "string";
                        // Numeric and role columns get the key filter in boxEdit_KeyPress. It
                        // allows only digits, one dot, a leading minus and backspace.
                        if (colType == "number" || priceColIndex == j || numberColIndex == j||singlePriceColIndex==j)
                        {
                            boxEdit.KeyPress += boxEdit_KeyPress;
                        }

                        // Read-only rows are checked first. Next, the isNeedFill columns on
                        // non-title rows become editable on focus, double click or any key.
                        // Everything else is read-only.
                        if(isCanNotEditRowIndexList.Contains(i))
                        {
                            cell.Editor.EditableMode = EditableMode.None;
                        }
                        //通过判断存放列序列的editcolsindex是否存在从0计数的第j列来看属性是否更改
                        else if (list.Contains(j) && !isTitle)
                        {
                            if (gridMulPrice[i, j] == null)
                            {
                                cell.Editor.EditableMode = EditableMode.None;
                            }
                            else
                                //EditableMode.Focus获得焦点时可输入内容
                                cell.Editor.EditableMode = EditableMode.Focus | EditableMode.DoubleClick | EditableMode.AnyKey;
                        }
                        else
                        {
                            cell.Editor.EditableMode = EditableMode.None;
                        }

                        cell.Value = value;
                        cell.SetSpan(rowspan, colspan);
                        //设置换行
                        view.WordWrap = true;
                        cell.View = view;

                        string propertyName = "";
                        if (rowNode.ChildNodes[nodeIndex] != null
                            && rowNode.ChildNodes[nodeIndex].Attributes["cellType"] != null)
                        {
                            propertyName = rowNode.ChildNodes[nodeIndex].Attributes["cellType"].Value;
                        }
                        // cellType defaults to defaultCell. The exporters write back only
                        // totalPriceCell or defaultCell.
                        if (!string.IsNullOrEmpty(propertyName))
                        {
                            cell.CellType = propertyName;
                        }
                        else
                        {
                            cell.CellType = "defaultCell";
                        }
                        nodeIndex++;

                    }
                }//--for

                // Empty rows are removed after loading, and the stored row lists are shifted to
                // match.
                DeleteEmptyRow(gridMulPrice);

                gridMulPrice.BringToFront();
                #endregion

                // The helper columns are removed only after the rows are in place, because
                // DeleteCol shifts the column role indexes that the loop above just set.
                DelNoUsedCol();

                isValueChanged = false;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                // Rethrown after logging, so the constructor fails instead of showing a
                // half-loaded list.
                throw ex;
            }
        }

        /// <summary>
        /// Removes the isCanEdit, isCount and details helper columns from gridMulPrice. The indexes
        /// are sorted and removed from the highest down, so each removal leaves the lower indexes
        /// valid: with 3 and 5 found, column 5 goes first, then column 3.
        /// </summary>
        private void DelNoUsedCol()
        {

            //删除无用的列
            List<int> indexList = new List<int>();
            if (isEditColIndex > -1)
            {
                indexList.Add(isEditColIndex);
            }
            if (isCountColIndex > -1)
            {
                indexList.Add(isCountColIndex);
            }
            if (detailsColIndex > -1)
            {
                indexList.Add(detailsColIndex);
            }
            if (indexList.Count >= 2)
            {
                indexList.Sort();
            }

            for (int i = indexList.Count - 1; i >= 0; i--)
            {
                DeleteCol(indexList[i]);
            }
        }

        /// <summary>
        /// 用于删除空白行
        /// </summary>
        /// <param name="grid">表格控件</param>
        public void DeleteEmptyRow(Grid grid)
        {
            // Scans from the last row up to row 1 and never touches the header row 0. isExistData
            // turns true once any non-empty row has been seen below. If row 1 is empty and nothing
            // below held data, the scan stops so one data row remains: for a header plus three
            // empty rows, rows 3 and 2 go and row 1 stays.
            bool isExistData = false;
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                bool isEmpty = true;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    // A row counts as non-empty as soon as one cell has a non-null value whose
                    // string form is not empty.
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isEmpty = false;
                        isExistData = true;
                        break;
                    }
                }
                if (isEmpty)
                {
                    //第一行数据均为空时不进行删除，防止行数为0
                    if (i == 1 && !isExistData)
                        return;
                    grid.Rows.Remove(i);
                    // Only gridMulPrice has stored row indexes, so only removals from it shift
                    // them.
                    if (grid == gridMulPrice)
                        ShiftStoredRowIndexes(i);
                }
            }
        }

        /// <summary>
        /// Keeps stored row numbers pointing at the same rows after removedRow is deleted. Entries
        /// equal to it are dropped and larger ones drop by one, so removing row 4 turns a stored 6
        /// into 5 and deletes a stored 4. The lists are walked backwards so RemoveAt skips nothing,
        /// and the keys are copied first because the dictionary changes inside the loop.
        /// </summary>
        private void ShiftStoredRowIndexes(int removedRow)
        {
            foreach (List<int> rows in new List<int>[] { isCountRowIndexList, isCanNotEditRowIndexList, titleRowsIndex1 })
            {
                if (rows == null) continue;
                for (int k = rows.Count - 1; k >= 0; k--)
                {
                    if (rows[k] == removedRow) rows.RemoveAt(k);
                    else if (rows[k] > removedRow) rows[k]--;
                }
            }
            foreach (string key in new List<string>(dicTableIdAndRowIndex.Keys))
            {
                if (dicTableIdAndRowIndex[key] == removedRow) dicTableIdAndRowIndex.Remove(key);
                else if (dicTableIdAndRowIndex[key] > removedRow) dicTableIdAndRowIndex[key]--;
            }
        }

        /// <summary>
        /// Sizes the total panel from the space the list rows leave, then gives every list column
        /// an equal share of the grid width. With pnlGrid 333 pixels high and four rows of 40, 333
        /// − 160 = 173, so panel1 gets 173 − 50 = 123. Six rows leave 93, below 120, so panel1 is
        /// held at 120.
        /// </summary>
        private void ResetGridSize()
        {
            int totalRowHeight = 0;
            for (int i = 0, len = gridMulPrice.RowsCount; i < len; i++)
            {
                totalRowHeight += gridMulPrice.Rows[i].Height;
            }

            if ((pnlGrid.Height - totalRowHeight < 120))
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = (pnlGrid.Height - totalRowHeight - 50);
            }

            //重新设置
            for (int i = 0; i < gridMulPrice.RowsCount; i++)
            {
                // Equal widths replace the XML percentages: a grid 891 pixels wide with 5 columns
                // gives (891 − 5) / 5 = 177 each. The width is set once per cell, so the rows
                // after the first only rewrite the same value.
                for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                {
                    gridMulPrice[i, j].Column.Width = (gridMulPrice.Width - 5) / gridMulPrice.ColumnsCount;
                }
            }
        }

        /// <summary>
        /// 导入表格相应的数据
        /// </summary>
        /// <param name="filePath">导入的文件路径</param>
        public void ReSetTotalPriceSize(string filePath)
        {
            // Reapplies the percentage widths of gridTotal's first row at the current grid width,
            // once the control has its loaded size. It indexes td children by column number, so it
            // lines up only when row 0 has one td per column. Errors are logged and ignored.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);

                int columnCount = Convert.ToInt32(doc.DocumentElement.GetAttribute("columnCount"));

                #region 重置宽度

                bool isTitle = false;
                if (doc.DocumentElement.ChildNodes[0].Attributes["isTitle"] != null)
                {
                    isTitle = Boolean.Parse(doc.DocumentElement.ChildNodes[0].Attributes["isTitle"].Value);

                }
                XmlNode rowNode = doc.DocumentElement.ChildNodes[0];

                for (int j = 0; j < columnCount; j++)
                {
                    //跳过合并行
                    if (gridTotal[0, j] == null)
                    {
                        continue;
                    }
                    // Widths are applied only when row 0 is flagged isTitle, using the same
                    // formula as the import: "30%" on 900 pixels gives 27000 / 100 − 1 = 269.
                    if (isTitle)
                    {
                        float width = Convert.ToSingle(rowNode.ChildNodes[j].Attributes["width"].Value.Replace("%", ""));
                        gridTotal[0, j].Column.Width = (int)(gridTotal.Width * width) / 100 - 1;

                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("初始化表格数据出错！", ex);

            }
            finally
            {
            }
        }

        /// <summary>
        /// 新增一行
        /// </summary>
        private void InserRowMethod(int rowCount)
        {
            //增加行
            gridMulPrice.Rows.Insert(rowCount);

            // New rows are 30 pixels high, not the 40 used on import.
            gridMulPrice.Rows[rowCount].Height = 30;

            //添加单元格，从未选择单元格的第一个单元格开始填充，并设置合并判断位
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Loads the list XML again; a missing or unreadable file throws out of the paste that
            // called this method.
            doc.Load(mulPriceXmlPath);

            for (int i = 0; i < gridMulPrice.ColumnsCount; i++)
            {
                int rowspan = 1;
                int colspan = 1;
                int rIndex = rowCount;
                int cIndex = i;
                object value = null;
                // If the new position is already covered by a merged cell, that cell is taken out
                // at its start and replaced below by a blank cell with the same column span. Its
                // row span grows by one only when the row after the range end exists and is empty,
                // as when a range ending at row 3 meets a new empty row 4.
                if (gridMulPrice[rowCount, i] != null)
                {
                    rIndex = gridMulPrice[rowCount, i].Range.Start.Row;
                    cIndex = gridMulPrice[rowCount, i].Range.Start.Column;
                    value = gridMulPrice[rIndex, cIndex].Value;
                    colspan = gridMulPrice[rIndex, cIndex].ColumnSpan;

                    int trowIndex = gridMulPrice[rIndex, cIndex].Range.End.Row;
                    if (trowIndex + 1 < gridMulPrice.RowsCount && gridMulPrice[trowIndex + 1, cIndex] == null)
                        rowspan = gridMulPrice[rIndex, cIndex].RowSpan + 1;
                    else
                        rowspan = gridMulPrice[rIndex, cIndex].RowSpan;
                    gridMulPrice[rIndex, cIndex] = null;
                }
                Cell cell = null;
                // Column 0 gets the inset header-style border from CreateCell; the other columns
                // get plain white cells.
                if (i < 1)
                    cell = CreateCell("", Color.White, true);
                else
                    cell = CreateCell("", Color.White, false);

                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                //设置换行
                view.WordWrap = true;
                if (gridMulPrice[0, i].Tag != null)
                {
                    GridHeaderAttribute gridHeaderAttribute = gridMulPrice[0, i].Tag as GridHeaderAttribute;
                    //获得列类型
                    if (gridHeaderAttribute.ContentAlignment == "alignmentLeft")
                    {
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if (gridHeaderAttribute.ContentAlignment == "alignmentRight")
                    {
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    }
                }

                #region 给单元格设置编辑框
                SourceGrid.Cells.Editors.TextBox boxEdit = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                cell.Editor = boxEdit;
                //通过第i，j个单元格获得该列的类型
                var header = doc.DocumentElement.ChildNodes[0];
                // The column type comes from the header Tag kept in row 0 and falls back to string
                // when no attribute object is there.
                GridHeaderAttribute colHeaderAttr = gridMulPrice[0, i].Tag as GridHeaderAttribute;
                string colType = colHeaderAttr != null ? colHeaderAttr.Type : "string";
                if (colType == "number" || priceColIndex == i || numberColIndex == i||singlePriceColIndex==i)
                {
                    boxEdit.KeyPress += boxEdit_KeyPress;
                }
                //通过判断该列是否可编辑确定其单元格是否可编辑
                if (editColsIndex.Contains(i))
                {
                    // The cell is editable only in the isNeedFill columns collected on import,
                    // whose indexes DeleteCol keeps current.
                    cell.Editor.EditableMode = EditableMode.Focus | EditableMode.DoubleClick | EditableMode.AnyKey;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
                #endregion


                cell.View = view;
                // The cell goes to the range start, which for an unmerged position is the new row
                // itself; SetSpan then restores the span.
                gridMulPrice[rIndex, cIndex] = cell;
                cell.SetSpan(rowspan, colspan);
            }
        }




        ///<summary>
        /// 创建一个单元格
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="color">背景色</param>
        /// <param name="isHeader">是否表头</param>
        /// <returns></returns>
        private Cell CreateCell(string text, Color color, bool isHeader)
        {
            // Builds a white-background text cell with a string editor and a wrapping 10-point
            // 微软雅黑 font. Header cells also get a dark gray inset border.
            Cell cell = new Cell();
            SourceGrid.Cells.Views.Cell view = null;
            view = new SourceGrid.Cells.Views.Cell();
            view.Font = new System.Drawing.Font("微软雅黑", 10);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader)
                view.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
            SourceGrid.Cells.Editors.TextBox boxEdit = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = boxEdit;
            view.WordWrap = true;
            view.BackColor = color;
            cell.View = view;
            cell.Value = text;
            return cell;
        }



        public void ConverFromExcelToGrid(string excelStr, Grid g)
        {
            // Pastes tab-separated text, one line per row, into g, starting at the selected cell
            // of gridMulPrice. Lines are split on CRLF only, and empty lines are dropped.
            string[] rows = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rows == null || rows.Length == 0) return;
            List<String> excelRowList = new List<string>();
            // Collects the non-empty lines backwards and then reverses the list, which restores
            // the original line order.
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(rows[i]))
                {
                    excelRowList.Add(rows[i]);
                }
            }

            excelRowList.Reverse();
            if (excelRowList.Count == 0) return;
            SourceGrid.RangeRegion range = gridMulPrice.Selection.GetSelectionRegion();

            // A paste that starts on the header row is moved down to row 1, so the header is never
            // overwritten.
            int startRIndex = range.m_RangeCollection[0].Start.Row == 0 ? 1 : range.m_RangeCollection[0].Start.Row;

            int startCIndex = range.m_RangeCollection[0].Start.Column;
            // Adds rows when the paste runs past the end. With 5 rows, a start at row 2 and 6
            // lines, only 5 − 2 = 3 lines fit, so 3 rows are appended before ResetGridSize resizes
            // the panels.
            if (g.RowsCount - startRIndex < excelRowList.Count)
            {
                int geshu = excelRowList.Count - (g.RowsCount - startRIndex);
                for (int i = 0; i < geshu; i++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count);
                }
                ResetGridSize();
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(mulPriceXmlPath);
            int iEn = -1;
            bool show = false;
            for (int j = 0; j < excelRowList.Count; j++)
            {
                
                string[] cellStr = excelRowList[j].Split('\t');
                // Values beyond the last grid column are dropped: starting at column 3 of 5, only
                // the first 2 values of each line are used.
                int len = g.ColumnsCount - startCIndex < cellStr.Length ? g.ColumnsCount - startCIndex : cellStr.Length;
                for (int i = 0; i < len; i++)
                {


                    var header = doc.DocumentElement.ChildNodes[0];
                    cellStr[i] = cellStr[i].Trim(new char[] { '"' });
                    GridHeaderAttribute headerAttr = gridMulPrice[0, startCIndex + i].Tag as GridHeaderAttribute;
                    string colType = headerAttr != null ? headerAttr.Type : "string";
                    // In number and role columns, a value that is not a positive number, such as
                    // "abc", "0" or "-3", is skipped and its column remembered; the old cell value
                    // stays. Empty values pass and clear the cell.
                    if (colType == "number" || priceColIndex == startCIndex + i || numberColIndex == startCIndex + i || singlePriceColIndex == startCIndex + i)
                    {
                        string a = cellStr[i];
                        if (!string.IsNullOrEmpty(a))
                        {
                            double b = -1;
                            if (!double.TryParse(a, out b) || b <= 0)
                            {
                                iEn = startCIndex + i;
                                show = true;
                                continue;
                            }
                        }
                    }
                    g[startRIndex+j, startCIndex + i].Value = cellStr[i];
                    
                }
            }
            // Recalculates once after the whole paste. The message then reports only the last
            // rejected column, counted from 1, so index 2 shows as column 3.
            ReCalcTotalPrice(gridMulPrice);
            if (show)
            {
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("第 "+(iEn+1)+ " 列必须是正数！");
            }
        }

        /// <summary>
        /// 通过制定标志位更改单价
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="value"></param>
        public void ChangePrice(string tableId, string value)
        {
            // Writes value into the price column of the row registered for tableId. Nothing
            // happens when there is no price column or the ID is unknown.
            if (priceColIndex == -1)
            {
                return;
            }

            if (dicTableIdAndRowIndex.ContainsKey(tableId))
            {
                int index = dicTableIdAndRowIndex[tableId];
                gridMulPrice[index, priceColIndex].Value = value;
            }
        }


        /// <summary>
        /// 重新计算总报价
        /// </summary>
        /// <param name="grid">表格控件</param>
        public void ReCalcTotalPrice(Grid grid)
        {
            // Recomputes each row's price as quantity × unit price, then sums the counted rows
            // into the total text of gridTotal. Any exception is logged and swallowed, leaving the
            // grids as far as they had been updated.
            try
            {
                string precision = "0.##";//精度控制 默认为两位小数
                bool isTenThousand = false;//是否保留6位小数 就是单价是否用万元表示
                string unit = "";
                string priceUnit = mulPriceFileItem.Unit.ToString().Trim();

                // The unit text loses its three-character prefix "单位：" or "单位:", so "单位：万元" leaves
                // "万元". Without the prefix, unit stays empty and two-decimal precision applies.
                if (priceUnit.StartsWith("单位：") || priceUnit.StartsWith("单位:"))
                {
                    unit = priceUnit.Substring(3, priceUnit.Length - 3);
                }
                // Six decimals of 万元 still reach 0.01 元, since 0.000001 × 10000 = 0.01; otherwise
                // "0.##" keeps at most two decimals.
                if (unit.Contains("万元")) //当单位为万元时 保留到小数点后6位
                {
                    isTenThousand = true;
                    precision = "0.######";
                }

                /*priceColIndex可能有值 但列“单项报价”被删除
                 * numberColIndex、singlePriceColIndex未必有值
                 */
                if (numberColIndex != -1 && singlePriceColIndex != -1 && priceColIndex != -1)
                {
                    // Rows with both a quantity and a unit price get a price; rows missing either
                    // have their price cleared. Text that does not parse counts as 0.
                    for (int i = 1; i < grid.RowsCount; i++)
                    {
                        if (grid[i, numberColIndex] != null && grid[i, numberColIndex].Value != null && grid[i, singlePriceColIndex] != null && grid[i, singlePriceColIndex].Value != null)
                        {
                            double number, singlePrice;
                            double.TryParse(grid[i, numberColIndex].Value.ToString(), out number);
                            double.TryParse(grid[i, singlePriceColIndex].Value.ToString(), out singlePrice);

                            // Products from 1 000 000 000 000 upward are refused: a message is
                            // shown and both inputs are reset to 0.
                            if (number * singlePrice >= 1000000000000)
                            {
                                FrmMessage.ShowModal("单项报价超出范围");
                                grid[i, numberColIndex].Value = 0;
                                grid[i, singlePriceColIndex].Value = 0;
                                number = 0;
                                singlePrice = 0;
                            }
                            try
                            {
                                // The unit price is rounded to the display precision first, and
                                // the price uses that rounded value. With two decimals, 3 × 1.236
                                // becomes 3 × 1.24 = 3.72, not 3.708 rounded to 3.71.
                                var tempSinglePrice = singlePrice.ToString(precision);
                                grid[i, singlePriceColIndex].Value = tempSinglePrice;
                                
                                double tempSinglePrice2 = 0;
                                double.TryParse(tempSinglePrice, out tempSinglePrice2);
                                grid[i, priceColIndex].Value = (number * tempSinglePrice2).ToString(precision);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            if (grid[i, priceColIndex] != null)
                                if (grid[i, priceColIndex].Value != null)
                                    grid[i, priceColIndex].Value = null;
                        }
                    }
                }

                // Totals are computed only when the units agree, the total row exists and there is
                // a price column. Otherwise the total cell keeps whatever was entered by hand.
                if (unitIsSame == true)
                {
                    if (gridTotal != null && totalRowIndex != -1 && priceColIndex != -1)
                    {
                        double total = 0;
                        for (int i = 1; i < grid.RowsCount; i++)
                        {
                            // Only isCount rows add to the total. Each price is rounded again and
                            // written back before it is added, so the total equals the sum of the
                            // displayed prices.
                            if (isCountRowIndexList.Contains(i))
                            {
                                if (grid[i, priceColIndex].Value != null)
                                {
                                    double d = 0;
                                    double.TryParse(grid[i, priceColIndex].Value.ToString(), out d);
                                    if (d >= 1000000000000)
                                    {
                                        FrmMessage.ShowModal("单项报价超出范围");
                                        grid[i, priceColIndex].Value = "0";
                                        total += Double.Parse("0");
                                    }
                                    else
                                    {
                                        var tempD = d.ToString(precision);
                                        grid[i, priceColIndex].Value = tempD;
                                        total += Double.Parse(tempD);
                                    }
                                }

                            }
                        }
                        // Nothing is written when no row is counted, so a list without counted
                        // rows keeps its manual total.
                        if (total >= 0 && isCountRowIndexList != null && isCountRowIndexList.Count > 0)
                        {
                            if (isTenThousand)
                            {
                                // In 万元 the total is scaled to 元 for the range check and the
                                // Chinese uppercase text: 12.5 万元 becomes 125000, while the
                                // lowercase part still shows 12.5万元.
                                double tempTotal = total * 10000;
                                if (tempTotal >= 1000000000000)
                                {
                                    gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                                    return;
                                }
                                // With currency selection enabled, only CNY gets the two-line
                                // 小写/大写 text, and other currencies show the number followed by
                                // totalcurrencyUnit. With selection disabled, the CNY format is
                                // always used.
                                if (IsCurrenctSelect())
                                {
                                    if (comBoxCurrency.SelectedValue.ToString() == "CNY")
                                    {
                                        string ss = ConvertUpperPrice((tempTotal).ToString());
                                        gridTotal[totalRowIndex, 1].Value = "小写：" + total.ToString(precision) + "万元" + "\r\n大写：" + ss;
                                    }
                                    else
                                    {
                                        gridTotal[totalRowIndex, 1].Value = total.ToString(precision) + totalcurrencyUnit;
                                    }
                                }
                                else
                                {
                                    string ss = ConvertUpperPrice((tempTotal).ToString());
                                    gridTotal[totalRowIndex, 1].Value = "小写：" + total.ToString(precision) + "万元" + "\r\n大写：" + ss;
                                }
                            }
                            else
                            {
                                // Same range check without scaling: totals of 1e12 元 and above
                                // show the out-of-range message and stop.
                                if (total >= 1000000000000)
                                {
                                    gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                                    return;
                                }
                                if (IsCurrenctSelect())
                                {
                                    if (comBoxCurrency.SelectedValue.ToString() == "CNY")
                                    {
                                        string s = ConvertUpperPrice(total.ToString());
                                        gridTotal[totalRowIndex, 1].Value = "小写：" + total.ToString(precision) + "元" + "\r\n大写：" + s;
                                    }
                                    else
                                    {
                                        gridTotal[totalRowIndex, 1].Value = total.ToString(precision) +totalcurrencyUnit;
                                    }
                                }
                                else
                                {
                                    string s = ConvertUpperPrice(total.ToString());
                                    gridTotal[totalRowIndex, 1].Value = "小写：" + total.ToString(precision) + "元" + "\r\n大写：" + s;
                                }
                            }

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }

        }

        /// <summary>
        /// 阿拉伯数字转为中文大写
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private static string ConvertUpperPrice(string lowerPrice)
        {
            // Parses the number as a decimal and passes it to RMBConvert.RMBMoney. An unparsable
            // string is logged and yields an empty string, so the 大写 line is left blank.
            try
            {
                decimal decValue = decimal.Parse(lowerPrice);
                RMBConvert rmbConvert = new RMBConvert();

                return rmbConvert.RMBMoney(decValue);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }

        }



        /// <summary>
        /// 删除指定列
        /// </summary>
        /// <param name="colIndex">列的索引</param>
        private void DeleteCol(int colIndex)
        {
            // Removes a column from gridMulPrice, marks the document as changed and shifts every
            // stored column index above it down by one, dropping the removed index from
            // editColsIndex. An index of -1 is ignored. Removing column 2 turns a priceColIndex of
            // 4 into 3.
            if (colIndex != -1)
            {
                Consts.isChangedDoc = true;
                gridMulPrice.Columns.Remove(colIndex);
                if (nameColIndex > colIndex) nameColIndex--;
                if (priceColIndex > colIndex) priceColIndex--;
                if (numberColIndex > colIndex) numberColIndex--;
                if (singlePriceColIndex > colIndex) singlePriceColIndex--;
                editColsIndex.Remove(colIndex);
                for (int k = 0; k < editColsIndex.Count; k++)
                {
                    if (editColsIndex[k] > colIndex) editColsIndex[k]--;
                }
            }
        }

        /// <summary>
        /// 给报价总价的单元格赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            //gridTotal_MouseClick方法用于校验左键按下的坐标点，进而进行是否鼠标弹起事件处理
            if (gridTotal.MouseCellPosition.Row == totalRowIndex && gridTotal.MouseCellPosition.Column == 1)
            {

                // Handles only clicks on column 1 of the total row. The dialog shows the total
                // row's own unit when the units differ, and the list unit otherwise, in both cases
                // without the 单位： prefix.
                string unit = mulPriceFileItem.Unit.ToString().Trim();
                if (!unitIsSame)
                {
                    unit = totalPriceUnit;
                }
                if (unit.StartsWith("单位：") || unit.StartsWith("单位:"))
                {
                    unit = unit.Substring(3, unit.Length - 3);
                }
                FrmWriteTotalPrice frm = new FrmWriteTotalPrice(unit, "", "");
                // The dialog's TotalPriceString replaces the cell only on OK; the dialog is
                // disposed either way.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string totalValue = frm.TotalPriceString;
                    gridTotal[totalRowIndex, 1].Value = totalValue;
                }
                frm.Dispose();
            }
        }

        /// <summary>
        /// 报价时的按键按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boxEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace always passes. A minus is allowed only with the caret at the start and
            // when the text does not already begin with one. A dot is allowed only when none is
            // present, and any other non-digit is blocked.
            if (e.KeyChar == (char)8)
            {
                return;
            }

            // The check uses the editor's current value, so a selection that would replace an
            // existing dot still blocks typing a new dot.
            Object value = ((SourceGrid.Cells.Editors.TextBox)sender).GetEditedValue();
            string tempStr = "";

            if (value != null)
            {
                tempStr = value.ToString();
            }
            SourceGrid.Cells.Editors.TextBox boxEdit = sender as SourceGrid.Cells.Editors.TextBox;
            if (e.KeyChar.Equals('-'))
            {
                if (boxEdit.Control.SelectionStart > 0)
                {
                    e.Handled = true;
                }
                else
                {
                    if (tempStr.Length > 0)
                    {
                        if (tempStr[0] == '-')
                            e.Handled = true;
                    }
                }
            }
            else if (e.KeyChar.Equals('.'))
            {
                if (tempStr.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsNumber(e.KeyChar))//过滤正负号和浮点数，只允许数值
            {
                e.Handled = true;
            }

        }


        /// <summary>
        /// 加载界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlPRIRILORPriceTabel_Load(object sender, EventArgs e)
        {
            // With currency selection enabled, fills the currency list, restores the currency name
            // that TotalGridXmlToPriceXml saved in BidPrice.xml, and takes totalcurrencyUnit from
            // lblUnit without its prefix. Otherwise the currency controls are hidden and the unit
            // label turns red.
            if (IsCurrenctSelect())
            {
                InitializecbBox();
                string bidPricePath = Consts.BidEditPath + "\\BidPrice.xml";
                BidPriceInfoList bidInfoList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(
                    bidPricePath);
                if (bidInfoList != null && bidInfoList.BidPriceItems != null && bidInfoList.BidPriceItems.Count > 0)
                {
                    // Setting Text on a DropDownList combo selects the item with that name. This
                    // can raise comBoxCurrency_SelectedIndexChanged, which rewrites lblUnit before
                    // the prefix is stripped below.
                    if (bidInfoList.BidPriceItems[0].PriceItem != null && !string.IsNullOrEmpty(bidInfoList.BidPriceItems[0].PriceItem.CurrencyName))
                    {
                        //新打开的文件 从BidPrice中获取币种名称
                        comBoxCurrency.Text = bidInfoList.BidPriceItems[0].PriceItem.CurrencyName;
                    }
                }


                if (lblUnit.Text.StartsWith("单位：") || lblUnit.Text.StartsWith("单位:"))
                {
                    totalcurrencyUnit = lblUnit.Text.Substring(3, lblUnit.Text.Length - 3);
                }
            }
            else
            {
                comBoxCurrency.Visible = false;
                labCurrency.Visible = false;
                lblUnit.ForeColor = Color.Red;
            }
            // Sizing runs here, once the control has its loaded size. The clipboard is then
            // cleared, so leftover text does not make gridMulPrice_MouseClick offer the paste
            // menu.
            ResetGridSize();
            ReSetTotalPriceSize(totalPriceXml);
            //清空clipboard
            Clipboard.Clear();
        }

        /// <summary>
        /// 初始化可切换的货币
        /// </summary>
        private void InitializecbBox()
        {
            // Binds the currency list with CurrencyName for display and CurrencyCode as
            // SelectedValue, which the CNY checks compare against. Selecting index 0 can raise
            // SelectedIndexChanged for the first currency.
            comBoxCurrency.DisplayMember = "CurrencyName";//这里必须写List中的属性
            comBoxCurrency.ValueMember = "CurrencyCode";
            comBoxCurrency.DataSource = BidPriceHelper.GetCurrencyTypeList();//指定数据源
            comBoxCurrency.SelectedIndex = 0;

        }


        /// <summary>
        /// 根据货币代码读取货币单位
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetCurrencyUnitByCode(string str)
        {
            // Looks up the unit for a currency code in a fresh list from BidPriceHelper. It
            // returns null for an unknown code or a missing unit.
            var temp = BidPriceHelper.GetCurrencyTypeList().Find(x => x.CurrencyCode == str);
            if (temp != null && temp.CurrencyUnit != null)
            {
                return temp.CurrencyUnit;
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
            // Rebuilds the unit label for the new currency and keeps a leading 万 if the old label
            // had one, so "单位：万元" with unit U becomes "单位：万U". totalcurrencyUnit takes the label
            // without its three-character prefix. Listeners are then notified, the total text is
            // reformatted, and the grids are marked changed so the next save regenerates output.
            if (comBoxCurrency.SelectedValue != null)
            {
                if (lblUnit.Text.Contains("万"))
                {
                    lblUnit.Text = "单位：万" + GetCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
                else
                {
                    lblUnit.Text = "单位：" + GetCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
                totalcurrencyUnit= lblUnit.Text.Substring(3, lblUnit.Text.Length - 3);

                if (CurrencySelectedChangedEvent != null)
                {
                    this.CurrencySelectedChangedEvent.Invoke(comBoxCurrency.Text, comBoxCurrency.SelectedValue.ToString());
                }
                //comboBox改变 修改汇总单位
                ChangedTotalPriceUnit();

                Consts.mulPriceGridChanged = true;

            }
        }


        /// <summary>
        /// Lets other price controls push their currency choice here by name; the combo then runs
        /// its own change handling.
        /// </summary>
        public void CurrencyChanged(string currencyName, string currencyCode)
        {
            comBoxCurrency.Text = currencyName;
        }
        /// <summary>
        /// Reformats the existing total text for the current currency without recomputing it.
        /// Everything except digits and dots is stripped, so "小写：40.00万元" keeps 40.00, and text
        /// left with more than one dot fails the pattern and stays unchanged. For CNY the 大写 line
        /// is rebuilt, scaled by 10000 when the unit contains 万, so 40.00 becomes 400000.00 before
        /// conversion.
        /// </summary>
        private void ChangedTotalPriceUnit()
         {
            //val = 小写40.00万元
            if (gridTotal[totalRowIndex, 1].Value != null && !string.IsNullOrEmpty(gridTotal[totalRowIndex, 1].Value.ToString()))
            {
                var val = gridTotal[totalRowIndex, 1].Value.ToString();
                //去除数字和小数点以外的字符
                val = System.Text.RegularExpressions.Regex.Replace(val, @"[^\d.\d]", "");
                if (Regex.IsMatch(val, @"^[+-]?\d*[.]?\d*$"))
                {
                    //根据币种确认是否显示转换成大写 CNY 显示 其他币种不显示
                    if (comBoxCurrency.SelectedValue != null && comBoxCurrency.SelectedValue.ToString() == "CNY")
                    {
                        string upperVal = val;
                        decimal tenThousandVal;
                        if (totalcurrencyUnit.Contains("万") && decimal.TryParse(val, out tenThousandVal))
                        {
                            upperVal = (tenThousandVal * 10000).ToString();
                        }
                        string ss = ConvertUpperPrice(upperVal);
                        gridTotal[totalRowIndex, 1].Value = "小写：" + val + totalcurrencyUnit + "\r\n大写：" + ss;
                    }
                    else
                        gridTotal[totalRowIndex, 1].Value = val + totalcurrencyUnit;


                }
            }
        }


        //编辑时/双击后也同样触发，若弹起才触发则与总价单元格区分
        /// <summary>
        /// 列表右键按下时，允许执行粘贴操作判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click shows the paste menu only while the clipboard holds text. The menu is
            // placed at fixed offsets from the click point, converted to screen coordinates
            // through this control.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                string clipboardText = Clipboard.GetText();
                //先判断是否粘贴板存在数据 若存在 则菜单弹起
                if (!string.IsNullOrEmpty(clipboardText))
                {
                    Point p = new Point(e.Location.X + 60, e.Location.Y + 85 + 50);
                    contextMenuStrip1.Show(this.PointToScreen(p));
                }
            }
        }



        #endregion

        public void SaveData()
        {
            try
            {
                pnlSelItemTop.Focus(); 

                // Skips all output when nothing has changed since loading or the last save.
                if (Consts.mulPriceGridChanged)
                {
                    //保存MulPriceGrid.xml
                    string tablePath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
                    // Writes the list grid first, then the total grid. Both XML files must exist
                    // before ConvertMulGridHtmltoPdf runs, because it reads them back to build the
                    // HTML tables.
                    SaveGridXml(tablePath);

                    //保存总报价表格
                    string tablePath2 = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceItemXmlFileName);

                    ExportTotalXml(tablePath2);
                    // Processes pending window messages between the XML writes and the PDF
                    // conversion.
                    Application.DoEvents();

                    ConvertMulGridHtmltoPdf();
                    // BidPrice.xml is written last, from gridTotal. The flags then mark the
                    // regenerated document as having no watermark or signature and tell the main
                    // window to save.
                    TotalGridXmlToPriceXml();


                    Consts.mulPriceGridChanged = false;
                    //因重新生成 修改文档 设置为未添加水印状态
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;//通知主窗口去保存文档



                }

            }
            catch (Exception ex)
            {
                // Errors from any step are logged and shown. The changed flag then stays set, so
                // the next SaveData tries again.
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(ex.Message);
            }
            finally
            {
                this.Invoke(new MethodInvoker(() =>
                {
                }));

            }

        }

        /// <summary>
        /// 多项报价总报价项保存到指定文件
        /// </summary>
        /// <param name="filePath">保存的文件路径</param>
        public void ExportTotalXml(string filePath)
        {
            #region 保存数据

            try
            {
                // Writes gridTotal as a table/tr/td document in the same format the import reads.
                // lsit records every position a written cell covers, so a merged cell produces a
                // single td and the positions it spans are skipped.
                if (gridTotal == null)
                {
                    throw new Exception("数据源不存在");
                }
                XmlDocument doc = new XmlDocument();
                //创建根节点列表
                XmlElement tableElement = doc.CreateElement("table");
                tableElement.SetAttribute("rowCount", gridTotal.RowsCount.ToString());
                tableElement.SetAttribute("columnCount", gridTotal.ColumnsCount.ToString());
                tableElement.SetAttribute("width", gridTotal.Width.ToString());
                doc.AppendChild(tableElement);
                List<Point> lsit = new List<Point>();
                for (int j = 0; j < gridTotal.RowsCount; j++)
                {
                    XmlElement trowElement = doc.CreateElement("tr");
                    // Row heights are written as fixed values, 50 for the first row and 27 for the
                    // rest, not read from the grid.
                    if (j < 1)
                        trowElement.SetAttribute("height", "50");
                    else
                        trowElement.SetAttribute("height", "27");
                    for (int k = 0; k < gridTotal.ColumnsCount; k++)
                    {

                        try
                        {
                            //若节点已经被添加则跳过
                            if (lsit.Contains(new Point(j, k)))
                                continue;
                            SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridTotal[j, k];
                            XmlElement tdElement = doc.CreateElement("td");
                            tdElement.InnerText = cell.Value != null ? cell.Value.ToString() : string.Empty;
                            tdElement.SetAttribute("rowspan", cell.RowSpan.ToString());
                            tdElement.SetAttribute("colspan", cell.ColumnSpan.ToString());
                            tdElement.SetAttribute("realCol", cell.Column.Index.ToString());


                            if (cell.CellType != null && (cell.CellType == "totalPriceCell"))
                            {
                                tdElement.SetAttribute("cellType", "totalPriceCell");
                            }
                            else
                            {
                                tdElement.SetAttribute("cellType", "defaultCell");
                            }


                            // Title rows also record each column's width as a rounded percentage:
                            // 199 of 800 pixels is 24.875, written as "25%", which
                            // ImportTotalPriceData reads back.
                            if (titleRowsIndex2.Contains(j))
                            {
                                int width = Convert.ToInt32((gridTotal[j, k].Column.Width / Convert.ToSingle(gridTotal.Width)) * 100.0f);
                                tdElement.SetAttribute("width", width.ToString() + "%");
                                tdElement.SetAttribute("isEdit", "true");

                                SourceGrid.Cells.Cell headerCell = (SourceGrid.Cells.Cell)gridTotal[0, k];
                                if (headerCell.Tag != null)
                                {
                                    GridHeaderAttribute gridHeaderAttribute = (GridHeaderAttribute)headerCell.Tag;
                                    tdElement.SetAttribute("isNeedFill", gridHeaderAttribute.IsNeedFill);
                                    tdElement.SetAttribute("type", gridHeaderAttribute.Type);
                                    tdElement.SetAttribute("isMust", gridHeaderAttribute.IsMust);
                                    tdElement.SetAttribute("colType", gridHeaderAttribute.ColType);
                                    tdElement.SetAttribute("colHeaderAlignment", gridHeaderAttribute.ColHeaderAlignment);
                                    tdElement.SetAttribute("contentAlignment", gridHeaderAttribute.ContentAlignment);
                                }
                                else
                                {
                                    tdElement.SetAttribute("isEdit", "true");
                                    tdElement.SetAttribute("isNeedFill", "true");
                                    tdElement.SetAttribute("type", "string");
                                    tdElement.SetAttribute("isMust", "false");
                                    tdElement.SetAttribute("isEdit", "true");
                                    tdElement.SetAttribute("colType", "normal");
                                    tdElement.SetAttribute("colHeaderAlignment", "alignmentCenter");
                                    tdElement.SetAttribute("contentAlignment", "alignmentCenter");

                                }
                            }

                            trowElement.AppendChild(tdElement);
                            for (int a = 0; a < cell.RowSpan; a++)
                            {
                                for (int b = 0; b < cell.ColumnSpan; b++)
                                {
                                    lsit.Add(new Point(j + a, k + b));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                            throw;
                        }
                    }
                    // isTitle is written as True or False by bool.ToString, a form that
                    // Boolean.Parse accepts on import.
                    trowElement.SetAttribute("isTitle", titleRowsIndex2.Contains(j).ToString());

                    SourceGrid.Cells.Cell cellRowType = (SourceGrid.Cells.Cell)gridTotal[j, 0];
                    if (!string.IsNullOrEmpty(cellRowType.RowType))
                    {
                        trowElement.SetAttribute("rowType", cellRowType.RowType);
                    }
                    else if (j == 0)
                    {
                        trowElement.SetAttribute("rowType", headerTypeStr);
                    }

                    tableElement.AppendChild(trowElement);
                }
                // The old file is deleted before the new one is saved. Any exception is logged and
                // rethrown to SaveData.
                if (File.Exists(filePath))
                    File.Delete(filePath);
                doc.Save(filePath);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw;
            }
            #endregion
        }

        /// <summary>
        /// 多项报价清单表单保存到指定文件
        /// </summary>
        /// <param name="filePath">保存的文件路径</param>
        public void SaveGridXml(string filePath)
        {
            // Empty rows are removed before writing, so the file and the stored row indexes agree.
            // The layout matches ExportTotalXml, except for a header height of 40. Each row also
            // carries subjectTableID, isCount and isCanEdit from the stored row lists; these are
            // set again for every written cell of the row, always with the same values.
            DeleteEmptyRow(gridMulPrice);

            try
            {
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                XmlDocument doc = new XmlDocument();
                //创建根节点列表
                XmlElement tableElement = doc.CreateElement("table");
                tableElement.SetAttribute("rowCount", gridMulPrice.RowsCount.ToString());
                tableElement.SetAttribute("columnCount", gridMulPrice.ColumnsCount.ToString());
                tableElement.SetAttribute("width", gridMulPrice.Width.ToString());
                doc.AppendChild(tableElement);
                List<Point> lsit = new List<Point>();
                for (int j = 0; j < gridMulPrice.RowsCount; j++)
                {
                    XmlElement trowElement = doc.CreateElement("tr");
                    if (j < 1)
                        trowElement.SetAttribute("height", "40");
                    else
                        trowElement.SetAttribute("height", "27");
                    for (int k = 0; k < gridMulPrice.ColumnsCount; k++)
                    {
                        //若节点已经被添加则跳过
                        if (lsit.Contains(new Point(j, k)))
                            continue;
                        SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[j, k];
                        XmlElement tdElement = doc.CreateElement("td");
                        tdElement.InnerText = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        tdElement.SetAttribute("rowspan", cell.RowSpan.ToString());
                        tdElement.SetAttribute("colspan", cell.ColumnSpan.ToString());
                        tdElement.SetAttribute("realCol", cell.Column.Index.ToString());

                        // Finds the subjectTableID mapped to this row by a reverse lookup and
                        // writes it as a row attribute.
                        if (dicTableIdAndRowIndex.ContainsValue(j))
                        {
                            foreach (string key in dicTableIdAndRowIndex.Keys)
                            {
                                if (dicTableIdAndRowIndex[key].Equals(j))
                                {
                                    trowElement.SetAttribute("subjectTableID", key);
                                }
                            }
                        }
                        if (isCountRowIndexList.Contains(j))
                        {
                            trowElement.SetAttribute("isCount", "true");
                        }
                        else
                        {
                            trowElement.SetAttribute("isCount", "false");
                        }
                        if (isCanNotEditRowIndexList.Contains(j))
                        {
                            trowElement.SetAttribute("isCanEdit", "false");
                        }
                        else
                        {
                            trowElement.SetAttribute("isCanEdit", "true");
                        }

                        if (cell.CellType != null && (cell.CellType == "totalPriceCell"))
                        {
                            tdElement.SetAttribute("cellType", "totalPriceCell");
                        }
                        else
                        {
                            tdElement.SetAttribute("cellType", "defaultCell");
                        }

                        // Title rows record the width percentage and the header's isNeedFill,
                        // type, isMust and colType, with defaults when row 0 has no attribute
                        // object.
                        if (titleRowsIndex1.Contains(j))
                        {
                            int width = Convert.ToInt32((gridMulPrice[j, k].Column.Width / Convert.ToSingle(gridMulPrice.Width)) * 100.0f);
                            tdElement.SetAttribute("width", width.ToString() + "%");
                            tdElement.SetAttribute("isEdit", "true");

                            SourceGrid.Cells.Cell headerCell = (SourceGrid.Cells.Cell)gridMulPrice[0, k];
                            if (headerCell.Tag != null)
                            {
                                GridHeaderAttribute gridHeaderAttribute = (GridHeaderAttribute)headerCell.Tag;
                                tdElement.SetAttribute("isNeedFill", gridHeaderAttribute.IsNeedFill);
                                tdElement.SetAttribute("type", gridHeaderAttribute.Type);
                                tdElement.SetAttribute("isMust", gridHeaderAttribute.IsMust);
                                tdElement.SetAttribute("colType", gridHeaderAttribute.ColType);
                            }
                            else
                            {
                                tdElement.SetAttribute("isEdit", "true");
                                tdElement.SetAttribute("isNeedFill", "true");
                                tdElement.SetAttribute("type", "string");
                                tdElement.SetAttribute("isMust", "false");
                                tdElement.SetAttribute("colType", "string");
                            }
                        }

                        trowElement.AppendChild(tdElement);
                        for (int a = 0; a < cell.RowSpan; a++)
                        {
                            for (int b = 0; b < cell.ColumnSpan; b++)
                            {
                                lsit.Add(new Point(j + a, k + b));
                            }
                        }
                    }
                    trowElement.SetAttribute("isTitle", titleRowsIndex1.Contains(j).ToString());

                    SourceGrid.Cells.Cell cellRowType = (SourceGrid.Cells.Cell)gridMulPrice[j, 0];
                    if (!string.IsNullOrEmpty(cellRowType.RowType))
                    {
                        trowElement.SetAttribute("rowType", cellRowType.RowType);
                    }
                    else if (j == 0)
                    {
                        trowElement.SetAttribute("rowType", "header");
                    }

                    tableElement.AppendChild(trowElement);
                }

                if (File.Exists(filePath))
                    File.Delete(filePath);
                doc.Save(filePath);

            }

            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// html转pdf
        /// </summary>
        public void ConvertMulGridHtmltoPdf()
        {
            // Closes the PDF held by Consts.PdfEditorSign, if any, on the UI thread before the
            // file is regenerated.
            this.Invoke(new MethodInvoker(() =>
            {
                if (Consts.PdfEditorSign != null)
                    Consts.PdfEditorSign.ClosePDFFile();
            }));

            string filePath1 = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceItemXmlFileName);
            string filePath2 = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);

            string tableHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);

            // The template's encoding is detected so that the rewritten file and the inserted
            // tables use the same encoding.
            Encoding enc = GetType(tableHtmlPath);

            //插入表格数据
            StreamReader sr = new StreamReader(tableHtmlPath, enc);
            string sData = sr.ReadToEnd();
            sr.Close();

            // Everything from the first "<table" to the end of the last "</table>" (8 characters)
            // is replaced by the list table followed by the total table; a template without them
            // makes Substring throw. Because the new tables sit in the same span, the next save
            // replaces them again.
            int tableIndex1 = sData.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int tableIndex2 = sData.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);

            string head = sData.Substring(0, tableIndex1);
            string end = sData.Substring(tableIndex2 + 8, sData.Length - tableIndex2 - 8);


            string sData1 = InsertTableToHtml(filePath2, enc);
            string sData2 = InsertTableToHtml(filePath1, enc);

            string html = head + sData1 + sData2 + end;
            StreamWriter sw = new StreamWriter(tableHtmlPath, false, enc);
            sw.Write(html);
            sw.Close();

            // The PDF consists of the main table page followed by each sub-item page that exists,
            // merged by AsposeHelper into FileId.pdf. A failed conversion or a missing license
            // only shows a message.
            List<string> fileList = new List<string>();
            fileList.Add(tableHtmlPath);
            foreach (BidPriceTableItemInfo itemInfo in Consts.bidPriceTableItemInfo.SubjectSubItem)
            {
                string filePath = Path.Combine(Consts.BidEditPath, itemInfo.PriceTableHtmlFileName);
                if (File.Exists(filePath))
                {
                    fileList.Add(filePath);
                }
            }
            string pdfDestPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceFileItem.FileId + ".pdf");
            if (AsposeHelper.AuthorizationLicense())
            {
                bool res = AsposeHelper.AppendHtmlDocAndConvertPDF(fileList, pdfDestPath);
                if (!res)
                {
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("Pdf报价文件生成失败！");
                }
            }
            else
            {
                FrmMessage.ShowModal("Pdf报价文件生成失败：无授权文件");
            }

        }


        /// <summary>
        /// 背景是xml 生成html
        /// </summary>
        public void ConvertMulGridFromXmltoHtml()
        {
            // Builds the HTML page from the saved XML without producing a PDF, and appends the
            // existing sub-item pages through XmlInsertToHtml.
            string filePath1 = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceItemXmlFileName);
            string filePath2 = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            //导出为html
            string dPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string tableHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);

            List<string> fileList = new List<string>();

            foreach (BidPriceTableItemInfo itemInfo in Consts.bidPriceTableItemInfo.SubjectSubItem)
            {
                string filePath = Path.Combine(Consts.BidEditPath, itemInfo.PriceTableHtmlFileName);
                if (File.Exists(filePath))
                {
                    fileList.Add(filePath);
                }
            }

            XmlInsertToHtml(filePath1, filePath2, tableHtmlPath, fileList);
        }


        /// <summary>
        /// 插入生成的表格到指定文件
        /// </summary>
        /// <param name="xmlTotalPath">总报价表xml数据文件路径</param>
        /// <param name="xmlPath">多项报价清单数据文件路径</param>
        /// <param name="htmlPath">Html规范模板文件</param>
        /// <param name="subHtmlFileList">子项报价表集</param>
        public void XmlInsertToHtml(string xmlTotalPath, string xmlPath, string htmlPath, List<string> subHtmlFileList)
        {
            // Performs the same splice as ConvertMulGridHtmltoPdf, but appends the sub-item pages
            // as text, each after an empty paragraph with a 100pt top margin. The whole result
            // overwrites htmlPath in the template's encoding.
            Encoding enc = GetType(htmlPath);

            //插入表格数据
            StreamReader sr = new StreamReader(htmlPath, enc);
            string sData = sr.ReadToEnd();
            sr.Close();

            int tableIndex1 = sData.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int tableIndex2 = sData.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);

            string head = sData.Substring(0, tableIndex1);
            string end = sData.Substring(tableIndex2 + 8, sData.Length - tableIndex2 - 8);


            string sData1 = InsertTableToHtml(xmlPath, enc);
            string sData2 = InsertTableToHtml(xmlTotalPath, enc);

            string html = head + sData1 + sData2 + end;
            foreach (string filePath in subHtmlFileList)
            {
                if (File.Exists(filePath))
                {
                    //插入表格数据
                    Encoding enc1 = GetType(filePath);
                    StreamReader sr1 = new StreamReader(filePath, enc1);
                    string sData4 = sr1.ReadToEnd();
                    sr1.Close();
                    html += "<p style='margin-top:100pt; margin-bottom:0pt; font-size:10pt'></p>";
                    html += sData4;
                }
            }

            StreamWriter sw = new StreamWriter(htmlPath, false, enc);
            sw.Write(html);
            sw.Close();
        }

        /// <summary>
        /// 往html文件中插入表格
        /// </summary>
        /// <param name="xmlTableFile"></param>
        /// <returns></returns>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            // Turns a saved grid XML file into an HTML table. Everything before the first "<tr"
            // (the XML declaration and the root table tag with its attributes) is replaced by a
            // bordered full-width table tag, and the rows and the closing table tag are kept as
            // written. A file without "<tr" throws.
            StreamReader sr2 = new StreamReader(xmlTableFile, Encoding.UTF8);
            string sData3 = sr2.ReadToEnd();
            // GetEncodingType returns the Encoding.UTF8 instance itself, so this reference
            // comparison recognises UTF-8 templates; for any other template the text is passed
            // through GB2312.
            if (ecoding != Encoding.UTF8)
            {
                sData3 = utf8_gb2312(sData3);
            }
            sr2.Close();
            string file1Head = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;" +
              @"  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int firstRowStart = sData3.IndexOf("<tr");
            sData3 = file1Head + sData3.Substring(firstRowStart, sData3.Length - firstRowStart);
            return sData3;
        }

        //utf8格式转GB2312 
        public string utf8_gb2312(string text)
        {
            // Round-trips the text through GB2312 bytes, so characters GB2312 cannot encode come
            // back as replacement characters before the text is written in the template's
            // encoding.
            Encoding utf8 = Encoding.GetEncoding("utf-8");

            Encoding gb2312 = Encoding.GetEncoding("gb2312");

            byte[] temp = utf8.GetBytes(text);
            temp = Encoding.Convert(utf8, gb2312, temp);
            return gb2312.GetString(temp);
        }

        private void TotalGridXmlToPriceXml()
        {
            try
            {
                // Serialises gridTotal into BidPrice.xml. The totalPrice row becomes PriceItem,
                // with unit and currency, and every other row becomes a PriceItems entry with its
                // name and raw value. When several rows are of the totalPrice type, the last one
                // wins.
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();

                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    SourceGrid.Cells.Cell cellRowType = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                    if (cellRowType.RowType == totalPriceTypeStr)
                    {
                        PriceItem item = new PriceItem();

                        SourceGrid.Cells.Cell nameCell = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                        if (nameCell.Value != null)
                        {
                            item.Name = nameCell.Value.ToString();
                        }
                        SourceGrid.Cells.Cell valueCell = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (valueCell.Value != null)
                        {
                            //增加报价界面是小写加总单位的，转为confirmedQuotation界面时，把小写部分截取到放到value中保存
                            string dataTemp = valueCell.Value.ToString().Trim();
                            string contentValueTemp = valueCell.Value.ToString().Trim();
                            // A two-line total keeps only its 小写 part: "小写：12.5万元\r\n大写：…" yields
                            // "12.5万元", while ContentValue keeps the full text.
                            if (dataTemp.StartsWith("小写：") && dataTemp.Contains("大写："))
                            {
                                int daxieIndex = dataTemp.IndexOf("大写：");
                                dataTemp = dataTemp.Substring(3, daxieIndex - 3).Trim();
                                item.Value = dataTemp;
                            }
                            else
                            {
                                item.Value = dataTemp;
                            }

                            item.ContentValue = (CData)contentValueTemp;
                        }

                        //价格的保存是实时的，和当前的币种有关系的，当选择的币种是CNY时是不需要计算的
                        //多项中报价单位
                        string unit = "";

                        if (!unitIsSame)
                        {
                            unit = totalPriceUnit;
                        }
                        else
                        {
                            unit = mulPriceFileItem.Unit.ToString().Trim();
                        }
                        if (unit.StartsWith("单位：") || unit.StartsWith("单位:"))
                        {
                            unit = unit.Substring(3, unit.Length - 3);
                        }
                        //总报价单位
                        string tempData = "";
                        // Only the digits and dots of the value survive, so "12.5万元" gives "12.5".
                        // In a 万元 unit the stored value is converted to 元, turning 12.5 into
                        // 125000; text that does not parse is stored as 0.
                        if (!string.IsNullOrEmpty(item.Value))
                        {
                            tempData = System.Text.RegularExpressions.Regex.Replace(item.Value.ToString(), @"[^\d.\d]", "");
                        }

                        item.Unit = unit;
                        // Currency code, unit and name are saved only when currency selection is
                        // enabled; CtrlPRIRILORPriceTabel_Load reads CurrencyName back from the
                        // first entry.
                        if (IsCurrenctSelect())
                        {
                            item.CurrencyCode = comBoxCurrency.SelectedValue.ToString();
                            item.CurrencyUnit = totalcurrencyUnit;
                            item.CurrencyName = comBoxCurrency.Text;
                        }

                        if (!string.IsNullOrEmpty(item.Value))
                        {
                            //单价的单位为万元时由于界面上有计算时是保留6位小数造成精度丢失
                            if (unit.Contains("万元"))
                            {
                                double tempdataD = 0;
                                double.TryParse(tempData, out tempdataD);
                                item.Value = (tempdataD * 10000).ToString();
                            }
                            else
                            {
                                item.Value = tempData;
                            }
                        }

                        bidPriceInfo.PriceItem = item;
                    }
                    else
                    {
                        PriceItem item = new PriceItem();

                        SourceGrid.Cells.Cell nameCell = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                        if (nameCell.Value != null)
                        {
                            item.Name = nameCell.Value.ToString();
                        }
                        SourceGrid.Cells.Cell valueCell = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (valueCell.Value != null)
                        {
                            item.Value = valueCell.Value.ToString();
                            item.ContentValue = (CData)valueCell.Value.ToString();
                        }

                        bidPriceInfo.PriceItems.Add(item);
                    }
                }

                string bidPricePath = Consts.BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile(bidPriceInfoList, "bidPriceList", bidPricePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// 得到文件编码格式
        /// </summary>
        /// <param name="fileName">文件路径,文件名</param>
        /// <returns>文件编码格式</returns>
        public static Encoding GetType(string fileName)
        {
            // Opens the file read-only just to detect its encoding; the stream is closed even if
            // detection throws.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                return GetEncodingType(fs);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <returns>文件的编码类型</returns>
        public static Encoding GetEncodingType(FileStream fs)
        {
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM

            // Reads the whole file. It picks UTF-8 when the bytes form valid UTF-8 or start with
            // the three bytes listed in the UTF8 array. Two other three-byte patterns map to
            // BigEndianUnicode and Unicode, and anything else gets the system default. A length
            // beyond int range leaves i at 0, so no bytes are read and the file is taken as UTF-8.
            Encoding reVal = Encoding.Default;

            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            int.TryParse(fs.Length.ToString(), out i);

            byte[] ss = r.ReadBytes(i);
            // An empty file returns UTF-8 from IsUtf8Bytes before the index checks run. A
            // non-empty file shorter than three bytes that is not valid UTF-8 makes ss[1] or ss[2]
            // throw.
            if (IsUtf8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if (ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
            {
                reVal = Encoding.BigEndianUnicode;
            }
            else if (ss[0] == 0xFF && ss[1] == 0xFE && ss[2] == 0x41)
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

        /// 判断是否是不带 BOM 的 UTF8 格式
        /// <param name="data"></param>
        /// <returns></returns>
        private static bool IsUtf8Bytes(byte[] data)
        {
            // Checks UTF-8 structure. A byte below 0x80 stands alone, while the extra leading 1
            // bits of a lead byte give the number of continuation bytes, each of which must have
            // the form 10xxxxxx. For 0xE4 (11100100) the shifts find two more 1 bits, so
            // charByteCounter becomes 3 and two continuation bytes must follow. A lone 10xxxxxx
            // byte leaves the counter at 1 and returns false, and sequences longer than six bytes
            // also fail.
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
            // A multi-byte sequence cut off at the end of the data throws instead of returning
            // false, and the exception passes out of GetType.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        #region IController

        /// <summary>
        /// Every grid cell may take focus.
        /// </summary>
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        public void OnClick(CellContext sender, EventArgs e)
        {
            // A click hides any tooltip shown by OnMouseEnter.
            OnMouseLeave(sender, e);
        }

        /// <summary>
        /// These empty handlers exist because IController requires every member to be implemented;
        /// these events need no handling here.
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
        /// 单元格内容显示不全时显示提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            // Shows the full text as a tooltip when its measured single-line width exceeds twice
            // the usable column width. With a 100-pixel column, the text must measure over (100 −
            // 4) × 2 = 192 pixels. The width comes from the column at the range start, so a merged
            // cell is judged by its first column only.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                Grid grid = sender.Grid as Grid;
                int colWidth = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size textSize = sender.Measure(default(Size));
                if ((colWidth - 4) * 2 < textSize.Width)
                {
                    toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
                }
                else
                {
                    toolTip1.SetToolTip(sender.Grid, "");
                    toolTip1.Hide(sender.Grid);
                }
            }
            else
            {
                toolTip1.SetToolTip(sender.Grid, "");
                toolTip1.Hide(sender.Grid);
            }
        }

        public void OnMouseLeave(CellContext sender, EventArgs e)
        {
            toolTip1.SetToolTip(sender.Grid, "");
            toolTip1.Hide(sender.Grid);
        }

        public void OnMouseMove(CellContext sender, MouseEventArgs e)
        {
        }

        public void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 单元格值改变时重新计算总报价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            // Any value change in either grid marks the data as changed. Only changes in the list
            // grid, told apart by control name, trigger recalculation, so manual edits in
            // gridTotal never recompute.
            Consts.mulPriceGridChanged = true;
            Grid grid = sender.Grid as Grid;
            if (grid.Name == "gridMulPrice")
            {
                ReCalcTotalPrice(grid);
            }
        }

        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }

        #endregion

        private void pnlGrid_SizeChanged(object sender, EventArgs e)
        {
            // A panel resize redoes the equal column widths and the total panel height.
            ResetGridSize();
        }

        /// <summary>
        /// 是否允许选择货币
        /// </summary>
        /// <returns></returns>
        private bool IsCurrenctSelect()
        {
            // Reads the application setting that enables currency selection, querying it again on
            // every call.
            return SettingConfig.SystemConfigManager().GetAppSettingsIsCurrencySelect();
        }

    }
}
