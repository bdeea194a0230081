/*
 * Shows a quotation made of two SourceGrid tables loaded from XML: an item grid (gridMulPrice)
 * with quantity, unit price and price columns, and a summary grid (gridTotal) whose total-price
 * row shows the bid total. The three-path constructor reads the item descriptor, checks the data
 * files, then imports the item grid before the summary grid, because the summary import reads the
 * price-column index and counted-row list that the first import fills. Cell edits reach
 * OnValueChanged through the IController interface, and ReCalcTotalPrice recomputes row prices and
 * writes the total into gridTotal. The stored column indexes and row-index lists are shared state:
 * every row or column removal must shift them, as ShiftStoredRowIndexes and DeleteCol do. SaveData
 * runs only while Consts.mulPriceGridChanged is set; it writes both grids back to XML, splices
 * them into the HTML template, converts that to PDF and serializes BidPrice.xml.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FendaLio.Common;
using WELRITEC.FendaLio.Model;
using WELRITEC.FendaLio.SinglePrice.Controller;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;

namespace WELRITEC.FendaLio.Controls
{
    /// <summary>
    /// 报价表，多项报价
    /// </summary>
    public partial class CtrlPRIRILORTotalPriceTabel : UserControl, SourceGrid.Cells.Controllers.IController
    {
        #region 自动计算价格取值列标
        /// <summary>
        /// 名称列取值下标
        /// </summary>
        private int nameColIndex;

        /// <summary>
        /// 数量列取值下标
        /// </summary>
        private int numberColIndex = -1;

        /// <summary>
        /// 单价列取值下标
        /// </summary>
        private int singlePriceColIndex = -1;

        /// <summary>
        /// 总价列取值下标
        /// </summary>
        private int priceColIndex = -1;

        /// <summary>
        /// 是否纳入总价列，0表示否，1表示是。不是纳入总价列下标(非必须)
        /// </summary>
        private int isCountColIndex = -1;

        /// <summary>
        /// 是否为可编辑类型列，0表示否，1表示是。不是此列下标(非必须)
        /// </summary>
        private int isEditColIndex = -1;

        /// <summary>
        /// 报价偏差是否为可编辑类型列，0表示否，1表示是。不是此列下标(非必须)
        /// </summary>
        private int detailsColIndex = -1;

        /// <summary>
        /// 单项报价的增加列索引
        /// </summary>
        private List<int> autoAddColumnsIndex = null;

        /// <summary>
        /// 有图片列下标集合(非必须)
        /// </summary>
        private List<int> imageColumnsIndex = null;

        /// <summary>
        /// 自动计算中，纳入总价项目下标集合
        /// </summary>
        private readonly List<int> isCountRowIndexList = new List<int>();

        /// <summary>
        /// 自动计算中，不可编辑项目下标集合
        /// </summary>
        private readonly List<int> isCanNotEditRowIndexList = new List<int>();

        /// <summary>
        /// 存储自动计算中纳入总价项目索引
        /// </summary>
        private readonly Dictionary<string, int> dicTableIdAndRowIndex = new Dictionary<string, int>();

        /// <summary>
        /// 表格可编辑列索引集合
        /// </summary>
        private List<int> editColsIndex = null;

        /// <summary>
        /// 表格标题（数据报价表）行索引集合
        /// </summary>
        private List<int> titleRowsIndex1 = null;

        /// <summary>
        /// 表格标题（总价报价表）行索引集合
        /// </summary>
        private List<int> titleRowsIndex2 = null;

        /// <summary>
        /// 报价合计表总价项目行索引
        /// </summary>
        private int totalRowIndex = -1;

        /// <summary>
        /// 多项报价项目
        /// </summary>
        private readonly MulPriceFileItem mulPriceFileItem = null;

        /// <summary>
        /// 多项报价项目路径
        /// </summary>
        private readonly string mulPriceFileItemPath = "";

        /// <summary>
        /// 多项报价项目数据文件路径
        /// </summary>
        private readonly string mulPriceXmlPath = "";

        /// <summary>
        /// 项目报价数据文件路径
        /// </summary>
        private readonly string totalPriceXml = "";

        /// <summary>
        /// 总价Grid单位
        /// </summary>
        private string totalPriceUnit = null;
        /// <summary>
        /// 总价Grid时，标准和投标总价的单位是否一致，如果不一致，那时总报价应为手动添加
        /// </summary>
        private bool unitIsSame = true;

        /// <summary>
        /// 标题类型标签字符串
        /// </summary>
        private readonly string headerTypeStr = "header";

        /// <summary>
        /// 数据类型标签字符串
        /// </summary>
        private readonly string dataTypeStr = "data";

        /// <summary>
        /// 总额类型标签字符串
        /// </summary>
        private readonly string totalPriceTypeStr = "totalPrice";

        // 自动计算报价列元素
        private readonly string numberColStr = "number";
        /// <summary>
        /// Together with numberColStr, these strings are compared with the colType attribute of the
        /// row-0 cells in ImportDataMulPrice. A match stores that column in the matching index
        /// field; a template without, say, a price column leaves priceColIndex at -1, and
        /// ReCalcTotalPrice then skips the row calculation.
        /// </summary>
        private readonly string singlePriceColStr = "singlePrice";
        private readonly string priceColStr = "price";
        /// <summary>
        /// The isCount, isCanEdit and details columns are marker columns. Their indexes are found
        /// during import and DelNoUsedCol removes those columns afterwards, so the row flags
        /// survive only in the row-index lists and, on save, as row attributes.
        /// </summary>
        private readonly string isCountColStr = "isCount";
        private readonly string editColStr = "isCanEdit";
        private readonly string detailsColStr = "details";

        /// <summary>
        /// 投标总价格的货币单位
        /// </summary>
        private string totalcurrencyUnit = "元";
        #endregion

        /// <summary>
        /// 表格数据发生变化
        /// </summary>
        public bool isValueChanged = false;

        #region 构造方法

        /// <summary>
        /// 无参构造方法
        /// </summary>
        public CtrlPRIRILORTotalPriceTabel()
        {
            // This constructor only builds the controls. No XML is loaded, so the grids stay empty
            // and mulPriceFileItem stays null; the methods that read the item's Unit expect the
            // three-path constructor to have run.
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="itemPath">文件项目列表</param>
        /// <param name="mulPriceXmlPath">多项报价项目列表</param>
        /// <param name="totalPriceXml">多项报价项目数据文件</param>
        public CtrlPRIRILORTotalPriceTabel(string itemPath, string mulPriceXmlPath ,string totalPriceXml)
        {
            // InitializeComponent must come first, because every following line writes to controls
            // it creates.
            InitializeComponent();
            this.mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
            // The deserialized item supplies the header texts. Its Unit string is read again
            // later: ReCalcTotalPrice, gridTotal_MouseClick and TotalGridXmlToPriceXml check it
            // for the ten-thousand-yuan unit.
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(itemPath);

            this.lblName.Text = mulPriceFileItem.Name;
            this.lblTitle.Text = mulPriceFileItem.Title;
            this.lblUnit.Text = mulPriceFileItem.Unit;
            this.rtxtMemo.Text = mulPriceFileItem.Instruction;
            // lblTitle is AutoSize, so its Right edge depends on the title text; moving the text
            // box there keeps it just after the title whatever its length. Both controls start
            // hidden.
            txtCompanyName.Location = new Point(lblTitle.Right, txtCompanyName.Top);
            txtCompanyName.Text = mulPriceFileItem.TitleValue;
            // A missing item-grid XML is fatal: an error with a code is shown, the event is logged
            // and the whole process exits.
            if (!File.Exists(this.mulPriceXmlPath))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPZ001");
                LogHelper.WriteLog("缺失报价清单文件！ZDJTTOTal");
                Environment.Exit(0);
                return;
            }
            // An empty total-price path skips this check; a non-empty path that does not exist
            // ends the process the same way.
            if (!string.IsNullOrEmpty(this.totalPriceXml) && !File.Exists(this.totalPriceXml))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPZ001");
                LogHelper.WriteLog("缺失报价文件！ZDJTTOTal");
                Environment.Exit(0);
                return;
            }

            // The order matters. ImportDataMulPrice fills priceColIndex and isCountRowIndexList,
            // and ImportTotalPriceData reads both to decide whether the total cell is computed or
            // typed in through a dialog.
            ImportDataMulPrice(this.mulPriceXmlPath);
            ImportTotalPriceData(this.totalPriceXml);
            // The change flag is cleared after both imports, so loading alone is not an edit. It
            // is set again when no PDF exists yet for this file id, so the next SaveData produces
            // one.
            Consts.mulPriceGridChanged = false;
            string docPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceFileItem.FileId + ".pdf");
            if (!File.Exists(docPath))
            {
                Consts.mulPriceGridChanged = true;    //本地没有生成的PDF文件时，标记为需要保存以生成PDF文件
            }
            // The instruction label text is looked up by key in the language helper, with the
            // current label text passed along with the key.
            lblInstruction.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlPRIRILORTotalPriceTabel_lblInstruction", this.lblInstruction.Text);
        }

        #endregion

        #region 初始化投标总价的GRID界面

        /// <summary>
        /// 将数据项目填到投标总价表
        /// </summary>
        /// <param name="filePath">数据表path</param>
        public void ImportTotalPriceData(string filePath)
        {
            // This check sits before the try block, so a missing file throws to the caller, while
            // every later failure is caught below, logged and swallowed.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);
                //判断后面空行是否可以删除
                bool isDel = false;
                // The loop walks the rows from last to first and drops every row whose first cell
                // has empty text, not only trailing ones, counting each drop off row2Count. With
                // five rows where rows 3 and 4 start empty, row2Count becomes 3. Only the
                // in-memory document changes; the file is not rewritten here.
                int row2Count = doc.DocumentElement.ChildNodes.Count;
                for (int i = doc.DocumentElement.ChildNodes.Count - 1; i >= 0; i--)
                {
                    XmlNode node = doc.DocumentElement.ChildNodes[i];
                    if (node.ChildNodes.Count > 0 && string.IsNullOrEmpty(node.ChildNodes[0].InnerText))
                    {
                        row2Count--;
                        doc.DocumentElement.RemoveChild(node);
                        isDel = true;
                    }

                }
                if (isDel)
                {
                    doc.DocumentElement.SetAttribute("rowCount", row2Count.ToString());
                }

                gridTotal.BackColor = Color.White;
                gridTotal.BorderStyle = BorderStyle.FixedSingle;
                gridTotal.SelectionMode = GridSelectionMode.Cell;
                int row = row2Count;
                // columnCount gives the width, and Redim sizes the grid to rows × columns with all
                // positions empty; the loop below fills them.
                int col = Convert.ToInt32(doc.DocumentElement.GetAttribute("columnCount"));
                gridTotal.Redim(row, col);
                gridTotal.EnableSort = false;
                // Registering this control as a controller sends the cell events of gridTotal to
                // the IController members at the end of this class, including OnValueChanged and
                // the tooltip handlers.
                gridTotal.Controller.AddController(this);

                // This changes the shared default MouseSelection controller, so right-clicks
                // select cells in every grid that uses that default, not just this one.
                SourceGrid.Cells.Controllers.MouseSelection.Default.MouseButtons = MouseButtons.Left | MouseButtons.Right;

                titleRowsIndex2 = new List<int>();
                List<int> hideColIndex = new List<int>();
                for (int i = 0; i < row; i++)
                {
                    bool isTitle = false;
                    if (doc.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null)
                    {
                        isTitle = bool.Parse(doc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);
                    }
                    int rowHeight = int.Parse(doc.DocumentElement.ChildNodes[i].Attributes["height"].Value);
                    // Every row is drawn 40 pixels high, whatever height attribute the row
                    // carries.
                    gridTotal.Rows[i].Height = 40;

                    XmlNode nodeTr = doc.DocumentElement.ChildNodes[i];
                    int trIndex = 0;
                    // trIndex counts the td elements of the row separately from j. Grid positions
                    // already covered by an earlier span read as non-null and are skipped without
                    // advancing trIndex. Example: a row with td colspan=2 then another td fills
                    // (i,0) with a two-column span, skips j=1, and gives the second td to j=2.
                    for (int j = 0; j < col; j++)
                    {
                        if (gridTotal[i, j] != null)
                        {
                            continue;
                        }
                        if (isTitle) //是标题行
                        {
                            if (!titleRowsIndex2.Contains(i))
                            {
                                titleRowsIndex2.Add(i);
                            }
                        }
                        // Every td must carry rowspan and colspan attributes; a missing one
                        // throws, and the catch below leaves the grid partly built.
                        int rowSpan = Convert.ToInt32(nodeTr.ChildNodes[trIndex].Attributes["rowspan"].Value); //合并跨行数量
                        int colSpan = Convert.ToInt32(nodeTr.ChildNodes[trIndex].Attributes["colspan"].Value); //合并跨列数量

                        string o1 = nodeTr.ChildNodes[trIndex].InnerText;

                        #region 行设置

                        SourceGrid.Cells.Cell cell = null;
                        if (isTitle) //标题行
                        {
                            cell = new SourceGrid.Cells.ColumnHeader();
                        }
                        else
                        {
                            cell = new SourceGrid.Cells.Cell();
                        }

                        gridTotal[i, j] = cell;
                        //init cell view
                        SourceGrid.Cells.Views.Cell cellView = new SourceGrid.Cells.Views.Cell();
                        cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        //标题列
                        if (i < 1)
                        {
                            // Only row-0 cells get a GridHeaderAttribute, with defaults for any
                            // missing attribute. It is stored in the cell Tag, and ExportTotalXml
                            // reads it back from gridTotal[0, col] when writing title rows.
                            GridHeaderAttribute header = new GridHeaderAttribute();
                            header.IsNeedFill = nodeTr.ChildNodes[trIndex].Attributes["isNeedFill"] != null ? nodeTr.ChildNodes[trIndex].Attributes["isNeedFill"].Value : "true";
                            header.Type = nodeTr.ChildNodes[trIndex].Attributes["type"] != null ? nodeTr.ChildNodes[trIndex].Attributes["type"].Value : "string";
                            header.IsMust = nodeTr.ChildNodes[trIndex].Attributes["isMust"] != null ? nodeTr.ChildNodes[trIndex].Attributes["isMust"].Value : "false";
                            header.ColType = nodeTr.ChildNodes[trIndex].Attributes["colType"] != null ? nodeTr.ChildNodes[trIndex].Attributes["colType"].Value : "normal";
                            header.ColHeaderAlignment = nodeTr.ChildNodes[trIndex].Attributes["colHeaderAlignment"] != null ? nodeTr.ChildNodes[trIndex].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                            header.ContentAlignment = nodeTr.ChildNodes[trIndex].Attributes["contentAlignment"] != null ? nodeTr.ChildNodes[trIndex].Attributes["contentAlignment"].Value : "alignmentCenter";
                            header.SubjectTableID = nodeTr.ChildNodes[trIndex].Attributes["subjectTableID"] != null ? nodeTr.ChildNodes[trIndex].Attributes["subjectTableID"].Value : "";
                            header.IsCount = nodeTr.ChildNodes[trIndex].Attributes["isCount"] != null ? nodeTr.ChildNodes[trIndex].Attributes["isCount"].Value : "";
                            header.IsCanEditRow = nodeTr.ChildNodes[trIndex].Attributes["isCanEdit"] != null ? nodeTr.ChildNodes[trIndex].Attributes["isCanEdit"].Value : "";

                            //列设置
                            gridTotal[i,j].Tag = header;

                            if (header.ColHeaderAlignment == "alignmentLeft")
                            {
                                cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            else if (header.ColHeaderAlignment == "alignmentRight")
                            {
                                cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                            }
                        }
                        // After the header alignment is chosen, every column except column 0 is
                        // forced to left alignment, so the header alignment only takes effect in
                        // the first column.
                        if (j != 0)
                        {
                            cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                        }

                        //同步表头格宽度
                        if (isTitle)
                        {
                            // The width attribute is a percentage such as "25%". Worked through
                            // with a grid 891 pixels wide: (int)(891 × 25) = 22275, integer
                            // division by 100 gives 222, minus 1 gives 221.
                            float width = Convert.ToSingle(nodeTr.ChildNodes[trIndex].Attributes["width"].Value.Replace("%", ""));
                            gridTotal[i, j].Column.Width = ((int) (gridTotal.Width*width)/100) - 1;
                        }

                        // Each cell gets its own string TextBox editor, so editable modes can be
                        // set per cell.
                        SourceGrid.Cells.Editors.TextBox boxEdit = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
                        cell.Editor = boxEdit;  
                        cell.Value = o1;
                        cell.SetSpan(rowSpan, colSpan);

                        cellView.WordWrap = true;
                        cell.View = cellView;
                        string cellType = "";
                        if (nodeTr.ChildNodes[trIndex] != null && nodeTr.ChildNodes[trIndex].Attributes["cellType"] != null)
                        {
                            cellType = nodeTr.ChildNodes[trIndex].Attributes["cellType"].Value;
                        }
                        string rowType = "";
                        if (doc.DocumentElement.ChildNodes[i].Attributes["rowType"] != null)
                        {
                            rowType = doc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                        }
                        // Only column 1, the value column, can be edited; column-0 labels are
                        // read-only. The total-price row below may lock column 1 again.
                        if (j == 1)
                        {
                            cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                        }
                        else
                        {
                            cell.Editor.EditableMode = EditableMode.None;
                        }
                        // The rowType attribute marks the total-price row. Its unit is parsed from
                        // the text in column 0 of that row and compared with the item unit only
                        // for the ten-thousand-yuan unit: if exactly one of the two contains it,
                        // unitIsSame becomes false. A total row labelled in 万元 against an item
                        // unit in 元 gives false.
                        if (!string.IsNullOrEmpty(rowType))
                        {
                            cell.RowType = rowType;
                            if (rowType == totalPriceTypeStr)
                            {
                                string unitStr = gridTotal[i, 0].ToString();
                                totalPriceUnit = PriceInfoHelper.ParseUnitFromStrStaticFunc(unitStr);
                                if (!string.IsNullOrEmpty(totalPriceUnit))
                                {
                                    if (totalPriceUnit.Contains("万元") &&!mulPriceFileItem.Unit.ToString().Contains("万元"))
                                    {
                                        unitIsSame = false;
                                    }
                                    else if(!totalPriceUnit.Contains("万元") && mulPriceFileItem.Unit.ToString().Contains("万元"))
                                    {
                                        unitIsSame = false;
                                    }
                                    else
                                    {
                                        unitIsSame = true;
                                    }
                                }

                                //投标总价
                                cell.View.BackColor = System.Drawing.Color.SkyBlue;
                                // totalRowIndex names the row whose column 1 ReCalcTotalPrice,
                                // ChangedTotalPriceUnit and gridTotal_MouseClick write to.
                                totalRowIndex = i;

                                // With different units the items cannot simply be summed, so
                                // clicks open the manual entry dialog. With equal units the cell
                                // is computed and locked only if the item grid has a price column
                                // and at least one counted row; otherwise the dialog is used.
                                // Removing the handler before adding it keeps one subscription,
                                // even though this branch runs for each cell of the row.
                                if (!unitIsSame)
                                {
                                    gridTotal.MouseClick -= gridTotal_MouseClick;
                                    gridTotal.MouseClick += gridTotal_MouseClick;
                                }
                                else
                                {
                                    if (priceColIndex != -1 && isCountRowIndexList != null && isCountRowIndexList.Count > 0)
                                    {
                                        cell.Editor.EditableMode = EditableMode.None;
                                    }
                                    else
                                    {
                                        gridTotal.MouseClick -= gridTotal_MouseClick;
                                        gridTotal.MouseClick += gridTotal_MouseClick;
                                    }
                                }

                                // The total text is written as two lines, the lower-case and
                                // upper-case amounts, so the editor must accept line breaks.
                                boxEdit.Control.Multiline = true;

                            }
                        }
                        else
                        {
                            // Rows without a rowType become "header" for row 0 and "data" for all
                            // others; ExportTotalXml writes these values back.
                            if (i == 0)
                                cell.RowType = headerTypeStr;
                            else
                                cell.RowType = dataTypeStr;
                        }
                        #endregion

                        trIndex++;

                    }
                }
                gridTotal.BringToFront();

            }
            catch(Exception ex)
            {
                // Failures are logged and not rethrown, so the control can show a partly filled
                // summary grid.
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
            finally
            {
            }

        }

        #endregion
        #region 初始化多项报价GRID界面
        /// <summary>
        /// 将数据项目填到模板表格
        /// </summary>
        /// <param name="filePath">数据表path</param>
        public void ImportDataMulPrice(string filePath)
        {
            // As in ImportTotalPriceData, a missing file throws before the try block; here later
            // failures are rethrown as well.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // The column and title index lists are created afresh on every call, while the
                // readonly row lists and the table-id map keep whatever they already hold.
                autoAddColumnsIndex = new List<int>();
                imageColumnsIndex = new List<int>();
                editColsIndex = new List<int>();
                titleRowsIndex1 = new List<int>();
                //先加载XML数据保证界面大小显示正确
                doc.Load(filePath);
                //界面大小
                gridMulPrice.Width = pnlSelItemBottom.Width - 30;
                // Width is set from pnlSelItemBottom just before this, so header percentages below
                // are taken from that width (designer sizes give 921 − 30 = 891).
                gridMulPrice.BackColor = Color.White;
                gridMulPrice.BorderStyle = BorderStyle.FixedSingle;
                gridMulPrice.SelectionMode = GridSelectionMode.Cell;
                // Unlike the summary import, blank rows are not removed from the XML here;
                // DeleteEmptyRow removes them from the finished grid instead.
                int rowCount = doc.DocumentElement.ChildNodes.Count;
                int colCount = Convert.ToInt32(doc.DocumentElement.GetAttribute("columnCount"));
                gridMulPrice.Redim(rowCount, colCount);
                gridMulPrice.EnableSort = false;
                // With this controller, OnValueChanged sees edits in this grid and, because the
                // grid is named gridMulPrice, calls ReCalcTotalPrice.
                gridMulPrice.Controller.AddController(this);
                // editColIndexs is another name for editColsIndex, so columns added here are the
                // ones InserRowMethod and DeleteCol later use.
                List<int> editColIndexs = editColsIndex;
                for (int i = 0; i < rowCount; i++)
                {
                    bool isTitle = false;
                    if (doc.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null)
                    {
                        isTitle = bool.Parse(doc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);
                    }
                    int rowHeight = int.Parse(doc.DocumentElement.ChildNodes[i].Attributes["height"].Value);
                    gridMulPrice.Rows[i].Height = 40;

                    XmlNode nodeTr = doc.DocumentElement.ChildNodes[i];
                    int trIndex = 0;
                    for (int j = 0; j < colCount; j++)
                    {
                        if (gridMulPrice[i, j] != null)
                        {
                            continue;
                        }
                        if (isTitle) //是标题行
                        {
                            // In title rows each td must have an isNeedFill attribute. A value of
                            // "true" marks the column as editable in non-title rows; for example,
                            // isNeedFill="true" at j=3 lets the data cells of column 3 be edited.
                            if (nodeTr.ChildNodes[trIndex].Attributes["isNeedFill"].Value.ToString().ToLower() == "true" && !editColIndexs.Contains(j))
                                editColIndexs.Add(j);
                            if (!titleRowsIndex1.Contains(i))
                            {
                                titleRowsIndex1.Add(i);
                            }
                        }
                        int rowSpan = Convert.ToInt32(nodeTr.ChildNodes[trIndex].Attributes["rowspan"].Value); //合并跨行数量
                        int colSpan = Convert.ToInt32(nodeTr.ChildNodes[trIndex].Attributes["colspan"].Value); //合并跨列数量
                        string o1 = nodeTr.ChildNodes[trIndex].InnerText;

                        #region 行设置
                        SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
                        gridMulPrice[i, j] = cell;
                        //init cell view
                        SourceGrid.Cells.Views.Cell cellView = new SourceGrid.Cells.Views.Cell();
                        cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        // A rowType of totalPrice paints the cells light green. If reading the
                        // attribute throws, the row falls back to "header" for row 0 and "data"
                        // otherwise.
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
                                        cellView.BackColor = System.Drawing.Color.LightGreen;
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
                                cell.RowType = "data";
                        }
                        //行存在表格ID标记，则保存其行下标，用于后面赋值
                        if (doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"] != null
                            && doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value != "")
                        {
                            // The first row carrying a given subjectTableID keeps it; a later row
                            // with the same ID is ignored. ChangePrice uses this map to find the
                            // row whose price it writes.
                            if (!dicTableIdAndRowIndex.ContainsKey(doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value))
                            {
                                dicTableIdAndRowIndex.Add(doc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value, i);
                            }
                        }
                        // Rows with isCount="true" (any case) are summed into the bid total by
                        // ReCalcTotalPrice.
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
                        // This block runs only for rows not counted into the total and adds the
                        // row once per cell, so the list can hold one index several times; all
                        // lookups use Contains, so repeats do not change any result.
                        if (doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"] != null
                            && doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value != "")
                        {
                            if (!isCountRowIndexList.Contains(i))
                            {
                                string isCanEdit = doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value;
                                if (isCanEdit.ToLower() == "false")
                                {
                                    isCanNotEditRowIndexList.Add(i);
                                }
                            }
                        }
                        // Any row with isCanEdit="false", counted or not, ends up in
                        // isCanNotEditRowIndexList, and every cell in it gets EditableMode.None
                        // below.
                        if (doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"] != null
                            && doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value != "")
                        {
                            if (!isCanNotEditRowIndexList.Contains(i))
                            {
                                string isCanEdit = doc.DocumentElement.ChildNodes[i].Attributes["isCanEdit"].Value;
                                if (isCanEdit.ToLower() == "false")
                                {
                                    isCanNotEditRowIndexList.Add(i);
                                }
                            }
                        }
                        //标题列
                        if (i < 1)
                        {
                            // Same header defaults as the summary grid, except that ColType
                            // defaults to "string" instead of "normal".
                            GridHeaderAttribute header = new GridHeaderAttribute();
                            header.IsNeedFill = nodeTr.ChildNodes[trIndex].Attributes["isNeedFill"] != null ? nodeTr.ChildNodes[trIndex].Attributes["isNeedFill"].Value : "true";
                            header.Type = nodeTr.ChildNodes[trIndex].Attributes["type"] != null ? nodeTr.ChildNodes[trIndex].Attributes["type"].Value : "string";
                            header.ColType = nodeTr.ChildNodes[trIndex].Attributes["colType"] != null ? nodeTr.ChildNodes[trIndex].Attributes["colType"].Value : "string";
                            header.IsMust = nodeTr.ChildNodes[trIndex].Attributes["isMust"] != null ? nodeTr.ChildNodes[trIndex].Attributes["isMust"].Value : "false";
                            header.ColHeaderAlignment = nodeTr.ChildNodes[trIndex].Attributes["colHeaderAlignment"] != null ? nodeTr.ChildNodes[trIndex].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                            header.ContentAlignment = nodeTr.ChildNodes[trIndex].Attributes["contentAlignment"] != null ? nodeTr.ChildNodes[trIndex].Attributes["contentAlignment"].Value : "alignmentCenter";
                            header.SubjectTableID = nodeTr.ChildNodes[trIndex].Attributes["subjectTableID"] != null ? nodeTr.ChildNodes[trIndex].Attributes["subjectTableID"].Value : "";
                            header.IsCount = nodeTr.ChildNodes[trIndex].Attributes["isCount"] != null ? nodeTr.ChildNodes[trIndex].Attributes["isCount"].Value : "";
                            header.IsCanEditRow = nodeTr.ChildNodes[trIndex].Attributes["isCanEdit"] != null ? nodeTr.ChildNodes[trIndex].Attributes["isCanEdit"].Value : "";

                            //列设置
                            gridMulPrice[i, j].Tag = header;

                            // The header colType assigns each role column. If two headers share a
                            // colType, the later column wins. The marker indexes found here are
                            // the ones DelNoUsedCol removes at the end.
                            if (header.ColType == "name")
                            {
                                nameColIndex = j;
                            }
                            else if (header.ColType == priceColStr)
                            {
                                priceColIndex = j;
                            }
                            else if(header.ColType == numberColStr)
                            {
                                numberColIndex = j;
                            }
                            else if (header.ColType == singlePriceColStr)
                            {
                                singlePriceColIndex = j;
                            }
                            else if (header.ColType == isCountColStr)
                            {
                                isCountColIndex = j;
                            }
                            else if (header.ColType == editColStr)
                            {
                                isEditColIndex = j;
                            }
                            else if (header.ColType == detailsColStr)
                            {
                                detailsColIndex = j;
                            }

                            if (header.ColHeaderAlignment == "alignmentLeft")
                            {
                                cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            else if (header.ColHeaderAlignment == "alignmentRight")
                            {
                                cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                            }

                        }
                        // Cells below row 0 take their content alignment from the
                        // GridHeaderAttribute stored in the row-0 cell of the same column.
                        if (i != 0)
                        {
                            if (gridMulPrice[0, j].Tag != null)
                            {
                                var h = (GridHeaderAttribute)gridMulPrice[0, j].Tag;
                                if (h.ContentAlignment == "alignmentLeft")
                                {
                                    cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                                }
                                else if (h.ContentAlignment == "alignmentRight")
                                {
                                    cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                                }
                            }
                        }

                        //同步表头格宽度
                        if (isTitle)
                        {
                            // Same percentage rule as the summary grid but without the minus one:
                            // 20% of 891 is (int)(17820) / 100 = 178.
                            float width = Convert.ToSingle(nodeTr.ChildNodes[trIndex].Attributes["width"].Value.Replace("%", ""));
                            gridMulPrice[i, j].Column.Width = ((int)(gridMulPrice.Width * width)) / 100;
                        }

                        SourceGrid.Cells.Editors.TextBox boxEdit = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
                        cell.Editor = boxEdit;

                        // The column type is read from the header row's td at this row's trIndex,
                        // which lines up with the header column only while both rows have the same
                        // span layout.
                        XmlNode nodeValid = doc.DocumentElement.ChildNodes[0];
                        var colTypeValue = nodeValid.ChildNodes[trIndex].Attributes["type"] != null ? nodeValid.ChildNodes[trIndex].Attributes["type"].Value : "string";
                        // Number-typed columns and the quantity, unit-price and price columns get
                        // the keystroke filter. Row 0 is processed first, so the role indexes are
                        // already known for every data row.
                        if (colTypeValue == "number" || numberColIndex == j || priceColIndex == j || singlePriceColIndex == j)
                        {
                            boxEdit.KeyPress += new KeyPressEventHandler(boxEdit_KeyPress);
                        }
                        // Rows marked as not editable lock every cell. Otherwise a cell is
                        // editable only when its column is in editColIndexs and the row is not a
                        // title row.
                        if (isCanNotEditRowIndexList.Contains(i))
                        {
                            cell.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            if (editColIndexs.Contains(j) && !isTitle)
                            {
                                if (gridMulPrice[i, j] == null)
                                {
                                    cell.Editor.EditableMode = EditableMode.None;
                                }
                                else
                                {
                                    cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                                }

                            }
                            else
                            {
                                //表格上半部分标题区域不可编辑
                                cell.Editor.EditableMode = EditableMode.None;
                            }
                        }
                        cell.Value = o1;
                        cell.SetSpan(rowSpan, colSpan);

                        cellView.WordWrap = true;
                        cell.View = cellView;
                        string cellType = "";
                        if (nodeTr.ChildNodes[trIndex] != null && nodeTr.ChildNodes[trIndex].Attributes["cellType"] != null)
                        {
                            cellType = nodeTr.ChildNodes[trIndex].Attributes["cellType"].Value;
                        }
                        // Cells without a cellType are tagged "defaultCell"; SaveGridXml writes
                        // back either "totalPriceCell" or "defaultCell".
                        if (!string.IsNullOrEmpty(cellType))
                        {
                            cell.CellType = cellType;
                        }
                        else
                        {
                            cell.CellType = "defaultCell";
                        }

                        #endregion
                        trIndex++;
                    }
                }

                // Empty rows are removed while the marker columns are still present, so text in
                // those columns keeps a row. DelNoUsedCol then removes the marker columns, and
                // DeleteCol shifts the role indexes.
                DeleteEmptyRow(gridMulPrice);
                gridMulPrice.BringToFront();
                DelNoUsedCol();
                // Loading leaves isValueChanged false, so the public flag reflects only later
                // edits.
                isValueChanged = false;
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so a bad item-grid XML reaches the constructor, unlike a
                // bad summary XML.
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
            finally
            {
            }

        }
        /// <summary>
        /// 删除可编辑标记列、纳入总价列和报价偏差列
        /// </summary>
        private void DelNoUsedCol()
        {

            // The marker columns are deleted from the highest index down. DeleteCol does not shift
            // the marker indexes themselves, so removing a lower column first would move the
            // others. Example: isEdit 5, isCount 3, details 7 sort to [3, 5, 7] and are removed as
            // 7, 5, 3.
            List<int> indexList = new List<int>();
            if (this.isEditColIndex > -1)
            {
                indexList.Add(this.isEditColIndex);
            }
            if (this.isCountColIndex > -1)
            {
                indexList.Add(this.isCountColIndex);
            }
            if (this.detailsColIndex > -1)
            {
                indexList.Add(this.detailsColIndex);
            }
            // Sorting only matters when two or three marker columns exist.
            if (indexList.Count > 1)
            {
                indexList.Sort();
            }
            for (int i = indexList.Count - 1; i >= 0; i--)
            {
                DeleteCol(indexList[i]);
            }
        }
        /// <summary>
        /// 删除多余的空行，如粘贴完毕之后行多余
        /// </summary>
        public void DeleteEmptyRow(SourceGrid.Grid grid)
        {
            // Walks from the last row up to row 1; row 0 is never removed. A row is empty when
            // every cell is null or has empty text, and empty rows are removed wherever they are.
            // hasData becomes true once any non-empty row is met below the current row.
            bool hasData = false;//是否有数据

            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                bool isEmptyRow = true;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isEmptyRow = false;
                        hasData = true;
                        break;
                    }
                }
                if (isEmptyRow)
                {
                    // If row 1 is empty and no row below it held data, the grid would be left with
                    // only its header, so row 1 is kept as the single blank data row. Example:
                    // rows 1–3 all empty → rows 3 and 2 are removed and the loop returns at row 1.
                    if (i == 1)
                    {
                        if (!hasData)
                        {
                            //此时为空表
                            return;
                        }
                    }
                    grid.Rows.Remove(i);
                    // Only gridMulPrice has stored row indexes, so only its removals need to shift
                    // them.
                    if (grid == gridMulPrice)
                        ShiftStoredRowIndexes(i);
                }
            }
        }

        /// <summary>
        /// After row r is removed, entries equal to r are dropped and larger ones decrease by one
        /// in each list and in the table-id map. Example: isCountRowIndexList [2, 5, 7] after
        /// removing row 5 becomes [2, 6].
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
            // The keys are copied first because the loop removes and changes dictionary entries
            // while walking them.
            foreach (string key in new List<string>(dicTableIdAndRowIndex.Keys))
            {
                if (dicTableIdAndRowIndex[key] == removedRow) dicTableIdAndRowIndex.Remove(key);
                else if (dicTableIdAndRowIndex[key] > removedRow) dicTableIdAndRowIndex[key]--;
            }
        }
        #endregion

        //界面大小变化时，重新计算表格高度和列宽
        private void ResetGridSize()
        {
            //计算GRID高
            int gridHeight = 0;
            // The item grid's height is the sum of its row heights, and the summary panel gets the
            // rest of pnlGrid. If less than 120 pixels remain it gets 120; otherwise the remainder
            // minus 50. Example: pnlGrid 333 high, five rows of 40 → 133 remain, which is not
            // below 120, so panel1 becomes 83.
            int rowcount;
            int colcount;
            rowcount = gridMulPrice.RowsCount;


            for (int i = 0; i < rowcount; i++)
            {
                gridHeight = gridHeight + gridMulPrice.Rows[i].Height;
            }

            if (pnlGrid.Height - gridHeight < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = pnlGrid.Height - gridHeight - 50;
            }

            colcount = gridMulPrice.ColumnsCount;
            // Every column is set to an equal share, which replaces the percentage widths read
            // from the XML. The outer loop sets the same columns once per row. Example: width 891
            // with 6 columns → (891 − 5) / 6 = 147.
            for (Int32 cc = 0; cc < rowcount; cc++)
            {
                for (Int32 vv = 0; vv < colcount; vv++)
                {
                    gridMulPrice[cc, vv].Column.Width = (gridMulPrice.Width - 5) / colcount;
                }
            }

        }

        /// <summary>
        /// Reapplies the header percentages to gridTotal once its real width is known; Load calls
        /// it after layout. A missing file throws before the try block, while other failures are
        /// logged only.
        /// </summary>
        public void ReSetTotalPriceSize(string filePath)
        {

            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);
                int col = Convert.ToInt32(doc.DocumentElement.GetAttribute("columnCount"));
                bool isTitle = false;
                if (doc.DocumentElement.ChildNodes[0].Attributes["isTitle"] != null)
                {
                    isTitle = bool.Parse(doc.DocumentElement.ChildNodes[0].Attributes["isTitle"].Value);
                }

                XmlNode nodeTr = doc.DocumentElement.ChildNodes[0];
                for (int j = 0; j < col; j++)
                {
                    if (gridTotal[0, j] == null )
                    {
                        continue;
                    }
                    // Here the td is taken by column index j, not by a separate counter, so this
                    // assumes the first row has one td per column.
                    if (isTitle) //是标题行
                    {
                        float width = Convert.ToSingle(nodeTr.ChildNodes[j].Attributes["width"].Value.Replace("%", ""));
                        gridTotal[0, j].Column.Width = ((int)(gridTotal.Width * width)) / 100 - 1;
                        
                    }
                 
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Inserts an empty row at index rowCount; ConverFromExcelToGrid passes Rows.Count, so rows
        /// are appended at the bottom. Every column of the new row gets a fresh cell sized 30
        /// pixels high.
        /// </summary>
        private void InserRowMethod(int rowCount)
        {
            gridMulPrice.Rows.Insert(rowCount);
            gridMulPrice.Rows[rowCount].Height = 30;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(mulPriceXmlPath);
            for (int col = 0; col < gridMulPrice.ColumnsCount; col++)
            {
                int rowSpan = 1;
                int colSpan = 1;
                int startRow = rowCount;
                int startCol = col;
                Object startValue = null;
                // If the new position lies inside an existing span, the spanning cell is removed
                // and its replacement goes to the span's start position, keeping its column span;
                // the row span grows by one only when the position below the old span's end is
                // free.
                if (gridMulPrice[rowCount, col] != null)
                {
                    startRow = gridMulPrice[rowCount, col].Range.Start.Row;
                    startCol = gridMulPrice[rowCount, col].Range.Start.Column;
                    startValue = gridMulPrice[startRow, startCol].Value;
                    colSpan = gridMulPrice[startRow, startCol].ColumnSpan;
                    int rowEnd = gridMulPrice[startRow, startCol].Range.End.Row;
                    if ((rowEnd + 1) < gridMulPrice.RowsCount && gridMulPrice[rowEnd + 1, startCol] == null)
                    {
                        rowSpan = gridMulPrice[startRow, startCol].RowSpan + 1;
                    }
                    else
                    {
                        rowSpan = gridMulPrice[startRow, startCol].RowSpan;
                    }
                    gridMulPrice[startRow, startCol] = null;
                }
                SourceGrid.Cells.Cell cell = null;
                // Cells in column 0 get the inset border that CreateCell draws for header-style
                // cells.
                if (col < 1)
                    cell = CreateCell("", Color.White, true);
                else
                {
                    cell = CreateCell("", Color.White, false);
                }
                var cellView = new SourceGrid.Cells.Views.Cell();
                cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                cellView.WordWrap = true;

                if (gridMulPrice[0, col].Tag != null)
                {
                    var h = (GridHeaderAttribute)gridMulPrice[0, col].Tag;
                    if (h.ContentAlignment == "alignmentLeft")
                    {
                        cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if (h.ContentAlignment == "alignmentRight")
                    {
                        cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    }
                }
                var boxEdit = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
                cell.Editor = boxEdit;

                XmlNode nodeValid = doc.DocumentElement.ChildNodes[0];
                // Column types are read from the header cell of the column.
                GridHeaderAttribute colHeaderAttr = gridMulPrice[0, col].Tag as GridHeaderAttribute;
                var colTypeValue = colHeaderAttr != null ? colHeaderAttr.Type : "string";
                // The same numeric keystroke filter as in the import is attached, so pasted-in
                // rows behave like loaded ones.
                if (colTypeValue == "number" || numberColIndex == col || priceColIndex == col || singlePriceColIndex == col)
                {
                    boxEdit.KeyPress += new KeyPressEventHandler(boxEdit_KeyPress);
                }
                // Editability follows editColsIndex, which DeleteCol keeps in step after the
                // marker columns were removed.
                if (editColsIndex.Contains(col))
                {
                    cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
                cell.View = cellView;
                // The cell is placed first and its span set afterwards, at the start position
                // found above.
                gridMulPrice[startRow, startCol] = cell;
                cell.SetSpan(rowSpan, colSpan);
            }
        }
        /// <summary>
        /// Builds a cell with its own view: 10-point font, centred, wrapped text and the given
        /// background. isHeader adds a dark-gray inset border. The editor set here is replaced by
        /// InserRowMethod.
        /// </summary>
        private SourceGrid.Cells.Cell CreateCell(String text, Color color, bool isHeader)
        {
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();

            SourceGrid.Cells.Views.Cell cellView = null;

            cellView = new SourceGrid.Cells.Views.Cell();
            cellView.Font = new Font("微软雅黑", 10);
            cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            if (isHeader)
                cellView.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);

            var boxEdit = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
            cell.Editor = boxEdit;
            cellView.WordWrap = true;
            cellView.BackColor = color;
            cell.View = cellView;
            cell.Value = text;
            return cell;
        }
        #region excel文本转表格数据
        /// <summary>
        /// 从Excel一列或多列复制的内容粘贴到表格行
        /// </summary>
        /// <param name="excelStr">复制的文本</param>
        /// <param name="g">目标表格</param>
        public void ConverFromExcelToGrid(string excelStr,Grid g)
        {
            // Clipboard text is split into lines at CRLF with empty entries dropped, then the
            // lines are collected backwards and reversed, which restores their original order.
            // Example: "1\t2\r\n3\t4\r\n" gives ["1\t2", "3\t4"].
            string[] tmps = excelStr.Split(new string[] { "\r\n"}, StringSplitOptions.RemoveEmptyEntries);
            if (tmps == null || tmps.Length == 0)
                return;
            List<string> rows=new List<string>(); 
            for(int i=tmps.Length-1;i>=0;i--)
            {
                if(!string.IsNullOrEmpty(tmps[i]))
                {
                    rows.Add(tmps[i]);
                }
            }
            rows.Reverse();
            if (rows.Count == 0)
                return;
            #region 正常粘贴
            //判断下行数否需要扩充
            RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
            // Pasting starts at the top-left of the first selected range in gridMulPrice; a
            // selection on the header row starts at row 1 instead.
            int rowStart = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
            int colStart = region.m_RangeCollection[0].Start.Column;
            // If fewer rows remain below the start than lines were pasted, rows are appended
            // first. Example: 4 rows, start row 2, 5 lines → 4 − 2 = 2 rows fit, so 3 are added,
            // and ResetGridSize recomputes the layout.
            if (g.RowsCount - rowStart < rows.Count)
            {
                //扩充行数
                int addCount = rows.Count - (g.RowsCount - rowStart);
                for (int i = 0; i < addCount; i++)
                {
                    this.InserRowMethod(this.gridMulPrice.Rows.Count);
                }
                ResetGridSize();
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(mulPriceXmlPath);
            //进行取值判断
            int valueValideIndex = -1;
            bool isHaveInvalideValue = false;
            for (int i= 0;i < rows.Count; i++)
            {
                string[] cols = rows[i].Split('\t');
                // Extra tab-separated values beyond the right edge are dropped. Example: 6
                // columns, start column 4, 5 values → only 2 are written.
                int colLength = g.ColumnsCount - colStart < cols.Length ? (g.ColumnsCount - colStart) : cols.Length;
                for(int j = 0; j < colLength; j++)
                {
                    // Surrounding double quotes are trimmed from each value before checking.
                    cols[j] = cols[j].Trim('"');
                    XmlNode nodeValid = doc.DocumentElement.ChildNodes[0];
                    GridHeaderAttribute headerAttr = gridMulPrice[0, colStart + j].Tag as GridHeaderAttribute;
                    var colTypeValue = headerAttr != null ? headerAttr.Type : "string";
                    // In number-typed and role columns a non-empty value must parse as a double
                    // and be above zero. A failing value is skipped, so the cell keeps its old
                    // content, and its column is remembered; "-3" or "abc" in the price column is
                    // not written. An empty value passes and clears the cell.
                    if (colTypeValue == "number" || numberColIndex == colStart + j || priceColIndex == colStart + j || singlePriceColIndex == colStart + j)
                    {
                        string valueStr = cols[j];
                        if (!string.IsNullOrEmpty(valueStr))
                        {
                            double result = -1;
                            if (!double.TryParse(valueStr, out result))
                            {
                                valueValideIndex = colStart + j;
                                isHaveInvalideValue = true;
                                continue;
                            }
                            else
                            {
                                if (result <= 0)
                                {
                                    valueValideIndex = colStart + j;
                                    isHaveInvalideValue = true;
                                    continue;
                                }
                            }
                        }

                    }
                    g[(rowStart + i), (colStart + j)].Value = cols[j];
                }
            }


            // Prices and the total are recomputed once after all values are written.
            ReCalcTotalPrice(gridMulPrice);

            if (isHaveInvalideValue)
            {
                // Only the last rejected column is reported, shown 1-based and counted after the
                // marker columns were removed.
                FrmMessage.ShowModal($"第 {valueValideIndex+1} 列必须是正数！");
            }
            #endregion

        }
        #endregion

        #region 整合表格
        /// <summary>
        /// 根据表格ID写入对应行的报价
        /// </summary>
        public void ChangePrice(string tableId,string value)
        {
            // Does nothing when there is no price column or the table ID has no row. The value is
            // written as given, with no reformatting and no recalculation here.
            if (priceColIndex !=-1)
            {
                if (dicTableIdAndRowIndex.ContainsKey(tableId))
                {
                    int index = dicTableIdAndRowIndex[tableId];
                    gridMulPrice[index, priceColIndex].Value = value;
                }
            }
        }


        /// <summary>
        /// 计算价格
        /// </summary>
        /// <param name="grid"></param>
        public void ReCalcTotalPrice(Grid grid)
        {
            try
            {
                // Amounts are shown with up to two decimals. When the item unit, after its
                // three-character "单位：" or "单位:" prefix, contains 万元 (ten thousand yuan), six
                // decimals are used, since 0.000001 万元 equals 0.01 yuan. A unit string without
                // that prefix leaves unitStr empty, so the ten-thousand case is not taken.
                string decimalFormat = "0.##";
                bool isTenThousand = false;
                string unitStr = "";
                string masunit = mulPriceFileItem.Unit.ToString().Trim();
                if (masunit.StartsWith("单位：") || masunit.StartsWith("单位:"))
                {
                    unitStr = masunit.Substring(3, masunit.Length - 3);
                }
                if (unitStr.Contains("万元"))
                {
                    isTenThousand = true;
                    decimalFormat = "0.######";
                }


                //计算
                if (numberColIndex != -1 && singlePriceColIndex != -1 && priceColIndex != -1)
                {
                    // A row needs both a quantity and a unit price; unparsable text, including an
                    // empty string, counts as 0. The unit price is rounded to the format and
                    // written back, then the price is the quantity times that rounded value.
                    // Example with "0.##": quantity 3, unit price 12.345 → "12.35", price "37.05".
                    for (int i = 1; i < grid.RowsCount; i++)
                    {
                        if (grid[i, numberColIndex] != null && grid[i, numberColIndex].Value != null && grid[i, singlePriceColIndex] != null && grid[i, singlePriceColIndex].Value != null)
                        {
                            double oneInt = 0;//报价数量
                            double.TryParse(grid[i, numberColIndex].Value.ToString(), out oneInt);
                            double oneDouble = 0;//单项报价
                            double.TryParse(grid[i, singlePriceColIndex].Value.ToString(), out oneDouble);
                            // A product of 10^12 or more resets both inputs to 0 after a message,
                            // so the row price becomes "0".
                            if (((oneInt * oneDouble)) >= 1000000000000)
                            {
                                FrmMessage.ShowModal("单项报价超出范围");
                                grid[i, numberColIndex].Value = 0;
                                grid[i, singlePriceColIndex].Value = 0;
                                oneInt = 0;
                                oneDouble = 0;
                            }
                            try
                            {
                                string pirceDouble = oneDouble.ToString(decimalFormat); //规格化单项报价
                                grid[i, singlePriceColIndex].Value = pirceDouble;
                                double singlePriceDouble = 0;
                                double.TryParse(pirceDouble, out singlePriceDouble);
                                grid[i, priceColIndex].Value = (oneInt * singlePriceDouble).ToString(decimalFormat);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // Rows missing either input get their price cleared, so an old price
                            // does not stay behind.
                            if (grid[i, priceColIndex] != null && grid[i, priceColIndex].Value != null)
                                grid[i, priceColIndex].Value = null;
                        }
                    }
                }
                // The total is computed only when the item and total units agree; otherwise it
                // comes from the manual dialog in gridTotal_MouseClick.
                if (unitIsSame)
                {
                    //修改报价合计表里总价
                    if (gridTotal != null && totalRowIndex != -1 && priceColIndex != -1)
                    {
                        double allValue = 0;

                        // Only rows in isCountRowIndexList are summed. Each price is reformatted
                        // and parsed again, so the sum uses the same rounding as the displayed
                        // values; a single price of 10^12 or more is reset to "0" and adds
                        // nothing.
                        for (int i = 1; i < grid.RowsCount; i++)
                        {
                            if (isCountRowIndexList.Contains(i))
                            {
                                if (grid[i, priceColIndex].Value != null)
                                {
                                    double priceDouble = 0;//报价
                                    double.TryParse(grid[i, priceColIndex].Value.ToString(), out priceDouble);
                                    if (priceDouble >= 1000000000000)
                                    {
                                        FrmMessage.ShowModal("单项报价超出范围");
                                        grid[i, priceColIndex].Value = "0";
                                        double setTotal = double.Parse("0");
                                        allValue += setTotal;
                                    }
                                    else
                                    {
                                        string priceString = priceDouble.ToString(decimalFormat);
                                        grid[i, priceColIndex].Value = priceString;
                                        double setTotal = double.Parse(priceString);
                                        allValue += setTotal;
                                    }
                                }
                            }
                        }

                        // The total cell is written only when at least one row is counted.
                        if (allValue >= 0 && isCountRowIndexList != null && isCountRowIndexList.Count > 0)
                        {
                            // With a ten-thousand-yuan unit the upper-case amount needs yuan, so
                            // the sum is multiplied by 10000 and the 10^12 limit applies to that
                            // product. Example: sum 12.5 → v = 125000; the cell becomes
                            // "小写：12.5万元", a line break, then "大写：" followed by the conversion of
                            // 125000.
                            if (isTenThousand)
                            {
                                double v = allValue * 10000;
                                if (v >= 1000000000000)
                                {
                                    gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                                    return;
                                }
                                // In currency mode only CNY gets the two-line lower/upper form;
                                // other currencies get the number followed by totalcurrencyUnit.
                                // Without currency mode the two-line form is always used.
                                if (IsCurrenctSelect())
                                {
                                    if (comBoxCurrency.SelectedValue.ToString()=="CNY")
                                    {
                                        //小写转换为相应的大写金额
                                        string uppercaseStr = ConvertUpperPrice(v.ToString());
                                        gridTotal[totalRowIndex, 1].Value = "小写：" + allValue.ToString(decimalFormat) + "万元\r\n大写：" + uppercaseStr;
                                    }
                                    else
                                    {
                                        gridTotal[totalRowIndex, 1].Value =(allValue.ToString(decimalFormat) + totalcurrencyUnit);
                                    }

                                }
                                else
                                {
                                    //小写转换为相应的大写金额
                                    string uppercaseStr = ConvertUpperPrice(v.ToString());
                                    gridTotal[totalRowIndex, 1].Value = "小写：" + allValue.ToString(decimalFormat) + "万元\r\n大写：" + uppercaseStr;
                                }

                            }
                            else
                            {
                                // Plain yuan: the sum is already in yuan, so it goes to the
                                // upper-case conversion unchanged, with the same 10^12 limit.
                                if ((allValue) >= 1000000000000)
                                {
                                    gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                                    return;
                                }
                                if (IsCurrenctSelect())
                                {
                                    if (comBoxCurrency.SelectedValue.ToString()=="CNY")
                                    {
                                        string uppercaseStr = ConvertUpperPrice(allValue.ToString());
                                        gridTotal[totalRowIndex, 1].Value = "小写：" + allValue.ToString(decimalFormat) + "元\r\n大写：" + uppercaseStr;
                                    }
                                    else
                                    {
                                        gridTotal[totalRowIndex, 1].Value = (allValue.ToString(decimalFormat) + totalcurrencyUnit);
                                    }
                                }
                                else
                                {
                                    string uppercaseStr = ConvertUpperPrice(allValue.ToString());
                                    gridTotal[totalRowIndex, 1].Value = "小写：" + allValue.ToString(decimalFormat) + "元\r\n大写：" + uppercaseStr;
                                }

                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are logged and not rethrown, so a failing calculation never interrupts
                // editing.
                LogHelper.WriteLog(ex.Message,ex);
            }
            
        }

        /// <summary>
        /// Parses the lower-case amount as a decimal and converts it with RMBConvert.RMBMoney. If
        /// parsing or conversion throws, the error is logged and an empty string returned, leaving
        /// the "大写：" line empty.
        /// </summary>
        private static string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                decimal price = decimal.Parse(lowerPrice);
                return new Comm.Library.RMBConvert().RMBMoney(price);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 删除多项报价表中的列
        /// </summary>
        /// <param name="colIndex">列索引</param>
        private void DeleteCol(int colIndex)
        {
            // Removing a column moves every later column left, so role indexes and editColsIndex
            // entries above it drop by one, and the removed column's own editColsIndex entry is
            // deleted. Example: price at 6, remove column 3 → price at 5. The marker indexes are
            // not shifted here. isChangedDoc is set on each removal.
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
        #endregion

        #region 格编辑操作

        /// <summary>
        /// 总报价表，【总报价】项
        /// 点击总报价单元格时弹出投标总价输入窗口
        /// </summary>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // Only clicks on column 1 of the total-price row react. With different units the
            // dialog is given the unit parsed from the total row; otherwise the item unit, in both
            // cases without its three-character prefix.
            if (gridTotal.MouseCellPosition.Row == totalRowIndex && gridTotal.MouseCellPosition.Column == 1)
            {
                //判断单位是否万元
                string strsubjectUnit ="";
                if (!unitIsSame)
                {
                    strsubjectUnit = totalPriceUnit;
                }
                else
                {
                     strsubjectUnit = mulPriceFileItem.Unit.ToString().Trim();
                }
                
                if (strsubjectUnit.StartsWith("单位：") || strsubjectUnit.StartsWith("单位:"))
                {
                    strsubjectUnit = strsubjectUnit.Substring(3, strsubjectUnit.Length - 3);
                }
                FrmWriteTotalPrice form = new FrmWriteTotalPrice(strsubjectUnit,"","");
                // Only OK writes the dialog's TotalPriceString into the cell; the form is disposed
                // either way.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    string totalPriceStr = form.TotalPriceString;
                    gridTotal[totalRowIndex, 1].Value = totalPriceStr;

                }
                form.Dispose();
            }
        }


        #endregion

        #region 输入框数据输入限制
        private void boxEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (character 8) is always allowed. GetEditedValue returns the editor text
            // before this key is applied, which the checks below rely on.
            if (e.KeyChar == 8)
            {
                //删除按键
            }
            else
            {
                object obj = ((SourceGrid.Cells.Editors.TextBox)sender).GetEditedValue();
                string txtVal = "";
                if (obj != null)
                {
                    txtVal = obj.ToString();
                }
                
                SourceGrid.Cells.Editors.TextBox txbox = sender as SourceGrid.Cells.Editors.TextBox;
                // A minus sign is accepted only with the caret at position 0 and when the text
                // does not already start with one.
                if (e.KeyChar == '-')
                {
                    //-只能为第一个字符，且只能出现一次
                    if (txbox.Control.SelectionStart > 0)
                    {
                        e.Handled = true;
                    }
                    if (txtVal.Length>0&&txtVal[0]=='-')
                    {
                        e.Handled = true;
                    }
                }
                else if (e.KeyChar == '.')
                {
                    // A second decimal point is rejected, so typing "1.2." blocks the last dot.
                    if (txtVal.Contains("."))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    // Every other key must be a char.IsNumber character; anything else is
                    // swallowed by setting Handled.
                    if (!char.IsNumber(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion

        #region 加载
        private void CtrlPRIRILORPriceTabel_Load(object sender, EventArgs e)
        {
            // In currency mode the currency list is bound, then the currency name saved in
            // BidPrice.xml's first item is selected again; setting Text on a drop-down list
            // selects the item with that name. totalcurrencyUnit is then read from lblUnit after
            // its three-character prefix.
            if (this.IsCurrenctSelect())
            {
                this.InitializecbBox();
                string busXmlPath = Consts.BidEditPath + "\\BidPrice.xml";

                BidPriceInfoList bid = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(busXmlPath);
                if (bid != null && bid.BidPriceItems != null && bid.BidPriceItems.Count > 0)
                {
                    if (bid.BidPriceItems[0].PriceItem != null && !string.IsNullOrEmpty(bid.BidPriceItems[0].PriceItem.CurrencyName))
                    {
                        this.comBoxCurrency.Text = bid.BidPriceItems[0].PriceItem.CurrencyName;
                    }
                }

                if (this.lblUnit.Text.StartsWith("单位：") || this.lblUnit.Text.StartsWith("单位:"))
                {
                    totalcurrencyUnit = this.lblUnit.Text.Substring(3, this.lblUnit.Text.Length - 3);
                }
            }
            else
            {
                // Without currency mode the selector and its label are hidden and the unit label
                // turns red.
                comBoxCurrency.Visible = false;
                labCurrency.Visible = false;
                lblUnit.ForeColor = Color.Red;
            }
            // Sizes are recomputed here because the control now has its real layout.
            this.ResetGridSize();

            this.ReSetTotalPriceSize(this.totalPriceXml);
            // Clearing the clipboard means the paste menu in gridMulPrice_MouseClick appears only
            // for text copied after the control loaded.
            Clipboard.Clear();
        }
        /// <summary>
        /// 对货币选择进行初始化
        /// </summary>
        private void InitializecbBox()
        {
            // DisplayMember and ValueMember are set before DataSource, so items show CurrencyName
            // and SelectedValue yields the CurrencyCode compared with "CNY" elsewhere.
            // SelectedIndex 0 needs a non-empty list.
            this.comBoxCurrency.DisplayMember = "CurrencyName";
            this.comBoxCurrency.ValueMember = "CurrencyCode";
            this.comBoxCurrency.DataSource = BidPriceHelper.GetCurrencyTypeList();
            this.comBoxCurrency.SelectedIndex = 0;
        }
        /// <summary>
        /// 根据货币编号获取名称
        /// </summary>
        /// <param name="str">货币编号</param>
        /// <returns></returns>
        private string GetCurrencyNameByCode(string str)
        {
            // Linear search by code in a freshly fetched list; returns null when no entry matches
            // or it has no name.
            CurrencyData data = BidPriceHelper.GetCurrencyTypeList().Find(x => x.CurrencyCode == str);
            if (data != null && data.CurrencyName != null)
            {
                return data.CurrencyName;
            }
            return null;

        }
        /// <summary>
        /// 根据货币编号获取单位
        /// </summary>
        /// <param name="str">货币编号</param>
        /// <returns></returns>
        private string GetCurrencyUnitByCode(string str)
        {
            // Returns null for an unknown code. Concatenating null in
            // comBoxCurrency_SelectedIndexChanged yields just "单位：", so totalcurrencyUnit becomes
            // empty.
            CurrencyData data = BidPriceHelper.GetCurrencyTypeList().Find(x => x.CurrencyCode == str);
            if (data != null && data.CurrencyUnit != null)
            {
                return data.CurrencyUnit;
            }
            return null;

        }

        /// <summary>
        /// 切换货币种类时，更新单位和投标总价
        /// </summary>
        private void comBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comBoxCurrency.SelectedValue != null)
            {
                // The ten-thousand prefix is kept across currency changes: a label containing 万
                // becomes "单位：万" plus the new unit, so totalcurrencyUnit also starts with 万.
                if (lblUnit.Text.Contains("万"))
                {
                    lblUnit.Text = "单位：万" + GetCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
                else
                {
                    lblUnit.Text = "单位：" + GetCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
                totalcurrencyUnit = lblUnit.Text.Substring(3, lblUnit.Text.Length - 3);
                // Subscribers receive the displayed name and the code of the new selection.
                if (CurrencySelectedChangedEvent != null)
                {
                    CurrencySelectedChangedEvent(comBoxCurrency.Text, comBoxCurrency.SelectedValue.ToString());
                }
                // The total cell is rewritten in the new unit, and the change flag makes the next
                // SaveData persist it.
                ChangedTotalPriceUnit();
                Consts.mulPriceGridChanged = true;
            }
        }

        /// <summary>
        /// 外部货币种类改变时同步选择
        /// </summary>
        public void CurrencyChanged(string currencyName, string currencyCode)
        {
            // Setting Text selects the item with that display name; when the selection changes,
            // comBoxCurrency_SelectedIndexChanged runs.
            comBoxCurrency.Text = currencyName;
        }

        /// <summary>
        /// 按当前货币单位重写投标总价
        /// </summary>
        private void ChangedTotalPriceUnit()
        {
            // This needs totalRowIndex to point at a row, which ImportTotalPriceData sets when it
            // finds the total-price row.
            if (gridTotal[totalRowIndex, 1].Value != null && !string.IsNullOrEmpty(gridTotal[totalRowIndex, 1].Value.ToString()))
            {
                string priceStr = gridTotal[totalRowIndex, 1].Value.ToString();
                // Everything except ASCII digits and dots is removed ([^\d.\d] means the same as
                // [^\d.]). Example: "小写：12.5万元" → "12.5". The pattern then rejects text with two
                // dots, such as "1.2.3", and leaves the cell unchanged; text with no digits at all
                // gives "", which still matches.
                priceStr = Regex.Replace(priceStr, @"[^\d.\d]", "");
                if (Regex.IsMatch(priceStr, @"^[+-]?\d*[.]?\d*$"))
                {
                    if (comBoxCurrency.SelectedValue != null && comBoxCurrency.SelectedValue.ToString() == "CNY")
                    {
                        string upperSource = priceStr;
                        decimal tenThousandValue;
                        // As in ReCalcTotalPrice, a unit containing 万 is multiplied by 10000 so
                        // the upper-case amount is in yuan: 12.5 → 125000.
                        if (totalcurrencyUnit != null && totalcurrencyUnit.Contains("万") && decimal.TryParse(priceStr, out tenThousandValue))
                        {
                            upperSource = (tenThousandValue * 10000).ToString();
                        }
                        string uppercaseStr = ConvertUpperPrice(upperSource);
                        gridTotal[totalRowIndex, 1].Value = "小写：" + priceStr + totalcurrencyUnit + "\r\n大写：" + uppercaseStr;
                    }
                    else
                    {
                        gridTotal[totalRowIndex, 1].Value = priceStr + totalcurrencyUnit;
                    }
                }
            }
        }

        /// <summary>
        /// 右键点击多项报价表格时，剪贴板有文本则显示粘贴菜单
        /// </summary>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click opens the paste menu only when the clipboard holds text. The click
            // point, relative to the grid, is shifted by fixed offsets and converted with this
            // control's PointToScreen.
            if (e.Button == MouseButtons.Right)
            {
                string clipText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipText))
                {
                    Point point = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(this.PointToScreen(point));
                }
            }
        }
        #endregion

        #region 保存操作

        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData()
        {
            try
            {
                // Focus moves away from the grid first, so an open cell editor loses focus before
                // the grids are read.
                this.pnlSelItemTop.Focus();

                // The order is needed: both XML files are written first, because the HTML-to-PDF
                // step reads them back, and BidPrice.xml is built last from gridTotal. An
                // exception in any step skips the flag reset below, so the data stays marked as
                // changed.
                if (Consts.mulPriceGridChanged)
                {
                    string filepath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
                    SaveGridXml(filepath);
                    string totalPriceFilePath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceItemXmlFileName);
                    ExportTotalXml(totalPriceFilePath);
                    Application.DoEvents();

                    ConvertMulGridHtmltoPdf();
                    TotalGridXmlToPriceXml();
                    //报价重置为false
                    Consts.mulPriceGridChanged = false;
                    // A new PDF was produced, so the watermark and signature flags are cleared.
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
                FrmMessage.ShowModal(exp.Message);
            }
            finally
            {
                MethodInvoker mi = new MethodInvoker(() => {  });
                this.Invoke(mi);
            }
        }
        /// <summary>
        /// 导出合计表表格数据
        /// </summary>
        /// <param name="filePath"></param>
        public void ExportTotalXml(string filePath)
        {
            // The old file is replaced only once the new one is built. A failure is rethrown, so
            // SaveData reports it and keeps the changed flag.
            try
            {
                if (gridTotal == null)
                {
                    throw new Exception("数据源不存在");
                }
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement xmlTable = xmlDoc.CreateElement("table");
                xmlTable.SetAttribute("rowCount", gridTotal.RowsCount.ToString());
                xmlTable.SetAttribute("columnCount", gridTotal.ColumnsCount.ToString());
                xmlTable.SetAttribute("width", gridTotal.Width.ToString());
                xmlDoc.AppendChild(xmlTable);
                // rmvCil holds every position already covered by a written td. Each td adds all
                // positions its span covers, so later positions inside the span are skipped.
                // Example: a cell at (0,0) with rowspan 2 and colspan 2 adds four points, and
                // (0,1), (1,0), (1,1) are then skipped. Point stores the row as X.
                List<Point> rmvCil = new List<Point>();
                for (int rowIndex = 0; rowIndex < gridTotal.RowsCount; rowIndex++)
                {
                    XmlElement xmlTr = xmlDoc.CreateElement("tr");
                    // Row heights in the file are fixed at 50 for row 0 and 27 for others,
                    // whatever the on-screen height.
                    if (rowIndex < 1)
                        xmlTr.SetAttribute("height", "50");
                    else
                        xmlTr.SetAttribute("height", "27");

                    for (int colIndex = 0; colIndex < gridTotal.ColumnsCount; colIndex++)
                    {
                        try
                        {
                            if (rmvCil.Contains(new Point(rowIndex, colIndex)))
                                continue;
                            var cell = (Cell)gridTotal[rowIndex, colIndex];
                            XmlElement xmlTd = xmlDoc.CreateElement("td");
                            xmlTd.InnerText = cell.Value != null ? cell.Value.ToString() : string.Empty;
                            xmlTd.SetAttribute("rowspan", cell.RowSpan.ToString());
                            xmlTd.SetAttribute("colspan", cell.ColumnSpan.ToString());
                            // realCol keeps the grid column where the td starts, which the td
                            // order alone does not show once spans exist.
                            xmlTd.SetAttribute("realCol", cell.Column.Index.ToString());
                            if (cell.CellType != null && cell.CellType == "totalPriceCell")
                            {
                                xmlTd.SetAttribute("cellType", "totalPriceCell");
                            }
                            else
                            {
                                xmlTd.SetAttribute("cellType", "defaultCell");
                            }
                            if (this.titleRowsIndex2.Contains(rowIndex))
                            {
                                // Widths are saved as rounded percentages of the grid width.
                                // Example: 221 of 891 is 24.8, which Convert.ToInt32 rounds to 25,
                                // saved as "25%".
                                int widthValue = Convert.ToInt32(((float)gridTotal[rowIndex, colIndex].Column.Width / Convert.ToSingle(gridTotal.Width))*100);
                                xmlTd.SetAttribute("width", widthValue.ToString()+"%");
                                xmlTd.SetAttribute("isEdit", "true");
                                Cell a = (Cell)gridTotal[0, colIndex];
                                if (a.Tag != null)
                                {
                                    GridHeaderAttribute h = (GridHeaderAttribute)a.Tag;
                                    xmlTd.SetAttribute("isNeedFill", h.IsNeedFill);
                                    xmlTd.SetAttribute("type", h.Type);
                                    xmlTd.SetAttribute("isMust", h.IsMust);
                                    xmlTd.SetAttribute("colType", h.ColType);
                                    xmlTd.SetAttribute("colHeaderAlignment", h.ColHeaderAlignment);
                                    xmlTd.SetAttribute("contentAlignment", h.ContentAlignment);

                                }
                                else
                                {
                                    xmlTd.SetAttribute("isEdit", "true");
                                    xmlTd.SetAttribute("isNeedFill", "true");
                                    xmlTd.SetAttribute("type", "string");
                                    xmlTd.SetAttribute("isMust", "false");
                                    xmlTd.SetAttribute("isEdit", "true");
                                    xmlTd.SetAttribute("colType", "normal");
                                    xmlTd.SetAttribute("colHeaderAlignment", "alignmentCenter");
                                    xmlTd.SetAttribute("contentAlignment", "alignmentCenter");

                                }
                            }
                            xmlTr.AppendChild(xmlTd);

                            for (int rowspanindex = 0; rowspanindex < cell.RowSpan; rowspanindex++)
                            {
                                for (int colspanindex = 0; colspanindex < cell.ColumnSpan; colspanindex++)
                                {
                                    rmvCil.Add(new Point(rowIndex + rowspanindex, colIndex + colspanindex));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                            throw;
                        }


                    }
                    // bool.ToString writes "True"/"False", which bool.Parse in the import reads
                    // back.
                    xmlTr.SetAttribute("isTitle", this.titleRowsIndex2.Contains(rowIndex).ToString());
                    // The row type comes from the column-0 cell; if it is empty, row 0 is written
                    // as header and other rows get no rowType.
                    Cell cell2 = (Cell)gridTotal[rowIndex, 0];
                    if (!string.IsNullOrEmpty(cell2.RowType))
                    {
                        xmlTr.SetAttribute("rowType", cell2.RowType);
                    }
                    else
                    {
                        if (rowIndex == 0) xmlTr.SetAttribute("rowType", headerTypeStr);
                    }

                    xmlTable.AppendChild(xmlTr);
                }
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                xmlDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw;
            }
        }


        /// <summary>
        ///  保存多项报价界面表格数据，保存信息文件
        /// </summary>
        /// <param name="filePath"></param>
        public void SaveGridXml(string filePath)
        {
            // Empty rows, such as extras added by a paste, are removed before writing, and the
            // stored row indexes shift with them, so the row attributes below match the written
            // rows.
            DeleteEmptyRow(this.gridMulPrice);
            try
            {
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement xmlTable = xmlDoc.CreateElement("table");
                xmlTable.SetAttribute("rowCount", gridMulPrice.RowsCount.ToString());
                xmlTable.SetAttribute("columnCount", gridMulPrice.ColumnsCount.ToString());
                xmlTable.SetAttribute("width", this.gridMulPrice.Width.ToString());
                xmlDoc.AppendChild(xmlTable);
                List<Point> rmvCil = new List<Point>();
                for (int rowIndex = 0; rowIndex < gridMulPrice.RowsCount; rowIndex++)
                {
                    XmlElement xmlTr = xmlDoc.CreateElement("tr");
                    // Header rows are written 40 high and other rows 27.
                    if (rowIndex < 1)
                        xmlTr.SetAttribute("height", "40");
                    else
                        xmlTr.SetAttribute("height", "27");

                    for (int colIndex = 0; colIndex < gridMulPrice.ColumnsCount; colIndex++)
                    {
                        if (rmvCil.Contains(new Point(rowIndex, colIndex)))
                            continue;
                        var cell = (Cell)gridMulPrice[rowIndex, colIndex];
                        XmlElement xmlTd = xmlDoc.CreateElement("td");
                        xmlTd.InnerText = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        xmlTd.SetAttribute("rowspan", cell.RowSpan.ToString());
                        xmlTd.SetAttribute("colspan", cell.ColumnSpan.ToString());
                        xmlTd.SetAttribute("realCol", cell.Column.Index.ToString());

                        //行存在表格ID标记，则写入
                        if (this.dicTableIdAndRowIndex.ContainsValue(rowIndex))
                        {
                            foreach (string key in dicTableIdAndRowIndex.Keys)
                            {
                                if (dicTableIdAndRowIndex[key].Equals(rowIndex))
                                {
                                    //找到此行索引，找到此表格ID，写入标签
                                    xmlTr.SetAttribute("subjectTableID", key);
                                }
                            }

                        }

                        // The counted and not-editable flags are written as row attributes, which
                        // ImportDataMulPrice reads back; this is how those flags persist after
                        // their marker columns were removed.
                        if (this.isCountRowIndexList.Contains(rowIndex))
                        {
                            xmlTr.SetAttribute("isCount", "true");
                        }
                        else
                        {
                            xmlTr.SetAttribute("isCount", "false");
                        }
                        //判断行是否可编辑
                        if (this.isCanNotEditRowIndexList.Contains(rowIndex))
                        {
                            xmlTr.SetAttribute("isCanEdit", "false");
                        }
                        else
                        {
                            xmlTr.SetAttribute("isCanEdit", "true");
                        }

                        if (cell.CellType != null && cell.CellType == "totalPriceCell")
                        {
                            xmlTd.SetAttribute("cellType", "totalPriceCell");
                        }
                        else
                        {
                            xmlTd.SetAttribute("cellType", "defaultCell");
                        }
                        // Title rows save widths as percentages, as in ExportTotalXml, and copy
                        // four header attributes from the row-0 cell of the column.
                        if (this.titleRowsIndex1.Contains(rowIndex))
                        {
                            int widthValue = Convert.ToInt32(((float)gridMulPrice[rowIndex, colIndex].Column.Width / Convert.ToSingle(gridMulPrice.Width))*100);
                            xmlTd.SetAttribute("width", widthValue.ToString()+"%");
                            xmlTd.SetAttribute("isEdit", "true");
                            Cell a = (Cell)gridMulPrice[0, colIndex];

                            if (a.Tag != null)
                            {

                                GridHeaderAttribute h = (GridHeaderAttribute)a.Tag;
                                xmlTd.SetAttribute("isNeedFill", h.IsNeedFill);
                                xmlTd.SetAttribute("type", h.Type);
                                xmlTd.SetAttribute("isMust", h.IsMust);
                                xmlTd.SetAttribute("colType", h.ColType);
                            }
                            else
                            {
                                xmlTd.SetAttribute("isEdit", "true");
                                xmlTd.SetAttribute("isNeedFill", "true");
                                xmlTd.SetAttribute("type", "string");
                                xmlTd.SetAttribute("isMust", "false");
                                xmlTd.SetAttribute("colType", "string");
                            }
                        }
                        xmlTr.AppendChild(xmlTd);

                        for (int rowspanindex = 0; rowspanindex < cell.RowSpan; rowspanindex++)
                        {
                            for (int colspanindex = 0; colspanindex < cell.ColumnSpan; colspanindex++)
                            {
                                rmvCil.Add(new Point(rowIndex + rowspanindex, colIndex + colspanindex));
                            }
                        }
                    }
                    // isTitle comes from titleRowsIndex1, which ShiftStoredRowIndexes keeps in
                    // step with removed rows.
                    xmlTr.SetAttribute("isTitle", this.titleRowsIndex1.Contains(rowIndex).ToString());
                    Cell cell2 = (Cell)gridMulPrice[rowIndex, 0];
                    if (!string.IsNullOrEmpty(cell2.RowType))
                    {
                        xmlTr.SetAttribute("rowType", cell2.RowType);
                    }
                    else
                    {
                        if (rowIndex == 0) xmlTr.SetAttribute("rowType", "header");
                    }

                    xmlTable.AppendChild(xmlTr);
                }
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                xmlDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                // Failures are rethrown, so SaveData reports them and keeps the changed flag.
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        #region 后台HTML转换与Pdf转换
        /// <summary>
        /// 将多项报价表格数据转换成Pdf文件（用于保存后报价页面显示）
        /// </summary>
        public void ConvertMulGridHtmltoPdf()
        {
            // The PDF open in the editor is closed on the UI thread through Invoke before the PDF
            // at fileDocPath is produced again.
            this.Invoke(new MethodInvoker(() => {
                if (Consts.PdfEditorSign != null) Consts.PdfEditorSign.ClosePDFFile();
            }));
            
            //总计表路径
            string gridTotalPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceItemXmlFileName);
            //多项报价表路径
            string gridGridPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string gridHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);

            // The HTML template is read in its detected encoding and written back in the same one.
            Encoding bencoding = GetType(gridHtmlPath);
            StreamReader readerMasterTotalHtml = new StreamReader(gridHtmlPath, bencoding);
            string allHtml = readerMasterTotalHtml.ReadToEnd();
            readerMasterTotalHtml.Close();
            //第一个<table的下标
            int firIndexTable = allHtml.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            //最后一个</table>的下标
            int lastIndexTable = allHtml.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            //第一个<table 之前的内容
            string firstStrFromHtml = allHtml.Substring(0, firIndexTable);

            //</table> 之后的内容
            string lastStrFormHtml = allHtml.Substring(lastIndexTable + 8, allHtml.Length - lastIndexTable - 8);
            //完整多项报价表格内容
            string gridGridTb = InsertTableToHtml(gridGridPath, bencoding);
            //完整总价表格内容
            string gridTotalTable = InsertTableToHtml(gridTotalPath, bencoding);

            string resultStr = firstStrFromHtml + gridGridTb + gridTotalTable + lastStrFormHtml;  
            StreamWriter strPrice = new StreamWriter(gridHtmlPath, false, bencoding);
            strPrice.Write(resultStr);
            strPrice.Close();

            // The PDF is assembled from the main HTML followed by each existing sub-table HTML
            // file.
            List<string> fileList = new List<string>() {gridHtmlPath };

            //遍历所有子报价表格
            foreach (BidPriceTableItemInfo tableItem in Consts.bidPriceTableItemInfo.SubjectSubItem)
            {
                string subGridHtmlFilePath = Path.Combine(Consts.BidEditPath, tableItem.PriceTableHtmlFileName);
                if (File.Exists(subGridHtmlFilePath))
                {
                    fileList.Add(subGridHtmlFilePath);
                }
            }

            string fileDocPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceFileItem.FileId + ".pdf");

            // The license must be granted before conversion; both failure cases show a message
            // without throwing, so SaveData still clears its change flag.
            if (AsposeHelper.AuthorizationLicense())
            {
                bool isSave = AsposeHelper.AppendHtmlDocAndConvertPDF(fileList, fileDocPath);
                if (!isSave) FrmMessage.ShowModal("Pdf报价文件生成失败！");
            }
            else
            {
                FrmMessage.ShowModal("Pdf报价文件生成失败：无授权文件");
            }
                
        }
        /// <summary>
        /// 将多项报价表格数据转换成HTML
        /// </summary>
        public void ConvertMulGridFromXmltoHtml()
        {
            //总计表路径
            string gridTotalPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceItemXmlFileName);
            //多项报价表路径
            string gridGridPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            // Builds the same file paths as ConvertMulGridHtmltoPdf but only writes HTML, with the
            // sub-table pages appended into that HTML instead of passed along as separate files.
            string gridHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);

            List<string> subList = new List<string>();
            //遍历形成报价表Html内容
            foreach (BidPriceTableItemInfo tableItem in Consts.bidPriceTableItemInfo.SubjectSubItem)
            {
                string subGridHtmlFilePath = Path.Combine(Consts.BidEditPath, tableItem.PriceTableHtmlFileName);
                if (File.Exists(subGridHtmlFilePath))
                {
                    subList.Add(subGridHtmlFilePath);
                }
            }
            XmlInsertToHtml(gridTotalPath, gridGridPath, gridHtmlPath, subList);
        }

        //将表格XML和子报价Html插入Html文件，生成一个Html文件
        public void XmlInsertToHtml(string xmlTotalPath,string xmlPath, string htmlPath,List<string> subHtmlFileList)
        {
            //先获取编码模式，按照该编码模式进行输入输出
            //保证输出文件不会出现乱码
            Encoding encode = GetType(htmlPath);
            // The same splice as in ConvertMulGridHtmltoPdf: the text before the first "<table"
            // and after the last "</table>" is kept, and both tables go in between.
            StreamReader readerMasterTotalHtml = new StreamReader(htmlPath, encode);
            string allHtml = readerMasterTotalHtml.ReadToEnd();
            readerMasterTotalHtml.Close();
            //第一个<table的下标
            int firIndexTable = allHtml.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            //最后一个</table>的下标
            int lastIndexTable = allHtml.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            //第一个<table 之前的内容
            string firstStrFromHtml = allHtml.Substring(0, firIndexTable);

            //</table> 之后的内容
            string lastStrFormHtml = allHtml.Substring(lastIndexTable + 8, allHtml.Length - lastIndexTable - 8);
            //完整多项报价表格内容
            string gridGridTb = InsertTableToHtml(xmlPath, encode);
            //完整总价表格内容
            string gridTotalTable = InsertTableToHtml(xmlTotalPath, encode);

            string resultStr = firstStrFromHtml + gridGridTb + gridTotalTable + lastStrFormHtml;

            //循环子报价
            foreach (string subHtmlFilePath in subHtmlFileList)
            {
                // Each existing sub-table page is read in its own detected encoding and appended
                // after a spacer paragraph with a 100pt top margin; the combined text is then
                // written in the main file's encoding.
                if (File.Exists(subHtmlFilePath))
                {
                    //先获取编码模式，按照该编码模式进行输入输出
                    //保证输出文件不会出现乱码
                    Encoding encode2 = GetType(subHtmlFilePath);

                    StreamReader readerMasterTotalHtml2 = new StreamReader(subHtmlFilePath, encode2);
                    string allSubHtml = readerMasterTotalHtml2.ReadToEnd();
                    readerMasterTotalHtml2.Close();

                    resultStr = resultStr + "<p style='margin-top:100pt; margin-bottom:0pt; font-size:10pt'></p>";//增加分隔
                    resultStr = resultStr + allSubHtml;
                }
            }
            

            StreamWriter strPrice = new StreamWriter(htmlPath, false, encode);
            strPrice.Write(resultStr);
            strPrice.Close();
        }

        /// <summary>
        /// 将表格转换成html元素
        /// 
        /// 表格样式写在表格元素上，保证转成Pdf后表格框线正常显示
        /// </summary>
        /// <param name="xmlTableFile">表格XML文件</param>
        /// <param name="ecoding">Html文件编码</param>
        /// <returns></returns>
        private string InsertTableToHtml(string xmlTableFile,Encoding ecoding)
        {
            //将xml内容转换成htmlStr，按UTF-8读取
            StreamReader readerMasterPriceHtml2 = new StreamReader(xmlTableFile, Encoding.UTF8);
            // Table XML is read as UTF-8. Everything before the first "<tr", which includes the
            // XML declaration and the opening table tag with its count attributes, is replaced by
            // a styled table tag; the closing tag from the XML stays. The file must contain "<tr".
            string tableStr = readerMasterPriceHtml2.ReadToEnd();
            //非utf-8类型
            if (ecoding!=Encoding.UTF8)
            {
                // Encoding has no equality operator, so this compares references; GetEncodingType
                // returns the Encoding.UTF8 instance itself for UTF-8 files, so those skip the
                // conversion.
                tableStr = utf8_gb2312(tableStr);
            }
            readerMasterPriceHtml2.Close();

            string tableStyle = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt; " +
                " mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";

            int firIndex = tableStr.IndexOf("<tr");
            tableStr = tableStyle + tableStr.Substring(firIndex, tableStr.Length - firIndex);

            return tableStr;
        }

        /// <summary>
        /// 文本编码转换
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string utf8_gb2312(string text)
        {
            // The text is encoded as UTF-8 bytes, converted to gb2312 bytes and decoded as gb2312,
            // so characters gb2312 cannot represent come back as that encoding's replacement
            // character.
            Encoding utf8 = System.Text.Encoding.GetEncoding("utf-8");
            Encoding gb2312 = System.Text.Encoding.GetEncoding("gb2312");

            byte[] gb = utf8.GetBytes(text);
            gb = System.Text.Encoding.Convert(utf8, gb2312, gb);
            return gb2312.GetString(gb);
        }
        #endregion
        #region Gird数据转换为Pdf文件以及生成总价报价文件XML
       /// <summary>
       /// 将报价Html转为PDF文件，并生成总价报价实体文件
       /// </summary>
        private void CreateMulPricePdfAndSaveBidPriceXml()
        {
            try
            {

                // BidPrice.xml is written first, then the editor's PDF is closed on the UI thread,
                // then the HTML is converted through the IHtmlToPdf implementation returned by
                // HtmlToPdfReflection. A failed conversion shows a message; exceptions are only
                // logged.
                TotalGridXmlToPriceXml();

                this.Invoke(new MethodInvoker(() => {
                    if (Consts.PdfEditorSign != null) Consts.PdfEditorSign.ClosePDFFile();
                }));
                string pdfPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceFileItem.FileId + ".pdf");
                //中间Html文件，供Html转Pdf使用
                string htmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);

                Base.HtmlToPdf.IHtmlToPdf html = HtmlToPdfReflection.GetHtmlToPdfInterface();
                string msg = "";
                bool isSuccess= html.ToPdf(htmlPath,out msg,pdfPath);
                html.Dispose();
                if (!isSuccess)
                {
                    FrmMessage.ShowModal("Pdf报价文件生成失败！");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成报价文件失败", ex);
            }
        }
        /// <summary>
        /// 将总价表格数据保存为报价文件
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                
                // The result holds one BidPriceInfo whose detail file name points at the item-grid
                // XML. Every gridTotal row becomes a PriceItem: the total-price row fills
                // PriceItem, and every other row, row 0 included, is appended to PriceItems with
                // its raw column-1 text.
                BidPriceInfoList priceList = new BidPriceInfoList();
                var priceInfo = new BidPriceInfo();
                priceList.BidPriceItems.Add(priceInfo);
                priceInfo.PriceItem = null;
                priceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                //读取总价表格
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    var c0 = (Cell)gridTotal[i, 0];
                    if (c0.RowType == totalPriceTypeStr)
                    { 
                        PriceItem priceItem = new PriceItem();
                        if (c0.Value != null)
                        {
                            priceItem.Name = c0.Value.ToString();
                        }
                        Cell c1 = (Cell)gridTotal[i, 1];
                        if (c1.Value != null)
                        {
                            string linePriceStr = c1.Value.ToString().Trim();
                            string priceStr = c1.Value.ToString().Trim();

                            // In the two-line form the value is the text between the
                            // three-character "小写：" and "大写：", trimmed. Example:
                            // "小写：12.5万元\r\n大写：…" → "12.5万元". ContentValue keeps the full text.
                            if (linePriceStr.StartsWith("小写：") && linePriceStr.Contains("大写："))
                            {
                                int index2 = linePriceStr.IndexOf("大写：");
                                linePriceStr = linePriceStr.Substring(3, index2 - 3).Trim();
                                priceItem.Value = linePriceStr;
                            }
                            else
                            {
                                priceItem.Value = linePriceStr;
                            }
                            priceItem.ContentValue = priceStr;
                        }

                        String strUnit = "";
                        // The unit is chosen as in gridTotal_MouseClick: the total row's own unit
                        // when the units differ, otherwise the item unit, without its
                        // three-character prefix.
                        if (!unitIsSame)
                        {
                            strUnit = totalPriceUnit;
                        }
                        else
                        {
                            strUnit = this.mulPriceFileItem.Unit.ToString().Trim();
                        }
                        
                        if (strUnit.StartsWith("单位：") || strUnit.StartsWith("单位:"))
                        {
                            strUnit = strUnit.Substring(3, strUnit.Length - 3);
                        }

                        string valueStr = "";
                        //抽取数字部分
                        if (!string.IsNullOrEmpty(priceItem.Value))
                        {
                            // Only digits and dots are kept: "12.5万元" → "12.5".
                            valueStr = Regex.Replace(priceItem.Value.ToString(), @"[^\d.\d]", "");
                        }
                        
                        priceItem.Unit = strUnit;
                        // Currency fields are filled only in currency mode; Load reads
                        // CurrencyName back from this file.
                        if (IsCurrenctSelect())
                        {
                            priceItem.CurrencyCode = this.comBoxCurrency.SelectedValue.ToString();
                            priceItem.CurrencyUnit = this.totalcurrencyUnit;
                            priceItem.CurrencyName = this.comBoxCurrency.Text;
                        }
                        if (!string.IsNullOrEmpty(priceItem.Value))
                        {
                            // A unit containing 万元 stores the value in yuan: "12.5" → 125000. An
                            // unparsable value gives 0.
                            if (strUnit.Contains("万元"))
                            {
                                double vDouble = 0;
                                double.TryParse(valueStr, out vDouble);
                                priceItem.Value = (vDouble * 10000).ToString();
                            }
                            else
                            {
                                priceItem.Value = valueStr;
                            }
                        }
                        priceInfo.PriceItem = priceItem;//写入总价
                    }
                    else
                    {
                        PriceItem priceItem = new PriceItem();
                        if (c0.Value != null)
                        {
                            priceItem.Name = c0.Value.ToString();
                        }
                        Cell c1 = (Cell)gridTotal[i, 1];
                        if (c1.Value != null)
                        {
                            priceItem.Value = c1.Value.ToString();
                            priceItem.ContentValue = c1.Value.ToString();
                        }
                        priceInfo.PriceItems.Add(priceItem);
                    }
                }
                // Serialized with root element "bidPriceList" to the path that Load reads on the
                // next start.
                string filePath = Consts.BidEditPath + "\\" + "BidPrice.xml";
                XmlSerializerHelper.SerializerToFile(priceList, "bidPriceList", filePath);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                // Rethrown so SaveData shows the message and keeps the change flag set.
                throw;
            }
        }

        /// <summary>
        /// 检测报价是否超出预算
        /// </summary>
        /// <returns>true为超出，false为未超出</returns>
        private bool IsTotalPriceExceedBiddingBudget()
        {
            // Every path ends at the final return false, so callers get false whatever the file
            // holds.
            try
            {
                string filePath = Consts.BidEditPath + "\\" + "BidPrice.xml";
                BidPriceInfoList priceList = new BidPriceInfoList();
                string strkzj = (string)priceList.BidPriceItems[0].PriceItem.Value;
                XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            return false;
        }

        #endregion
        #region 文件编码
        public static Encoding GetType(string fileName)
        {
            // The file must exist; it is opened read-only, its encoding detected and the stream
            // closed.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            Encoding r = GetEncodingType(fs);
            fs.Close();
            return r;
        }


        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型 
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <returns>文件的编码类型</returns>
        public static System.Text.Encoding GetEncodingType(System.IO.FileStream fs)
        {
            // The whole file is read into memory. Valid UTF-8, including plain ASCII, or a file
            // starting with the UTF-8 byte-order mark is reported as UTF-8. Next come the two
            // leading-byte patterns checked below, and anything else gets Encoding.Default.
            // Because the UTF-8 test runs first, an empty file short-circuits before the first
            // bytes are read.
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF };//带BOM 
            System.Text.Encoding reVal = System.Text.Encoding.Default;

            System.IO.BinaryReader r = new System.IO.BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            i = (int)fs.Length;
            byte[] ss = r.ReadBytes(i);
            if (IsUtf8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if (ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
            {
                reVal = System.Text.Encoding.BigEndianUnicode;
            }
            else if (ss[0] == 0xFF && ss[1] == 0xFE && ss[2] == 0x41)
            {
                reVal = System.Text.Encoding.Unicode;
            }
            else
            {
                reVal = System.Text.Encoding.Default;
            }
            r.Close();
            return reVal;

        }

        /// <summary>
        /// 判断是否是不带 BOM 的 UTF8 格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static bool IsUtf8Bytes(byte[] data)
        {
            // charByteCounter holds how many bytes the current character still needs, counting the
            // current one. A lead byte of 0x80 or more sets it from its leading 1 bits: 0xE4 is
            // 11100100, shifting gives 0xC8 (count 2), then 0x90 (count 3), then 0x20 stops, so
            // three bytes. Because curByte is a byte, each shift drops the top bit.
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
            // Data ending in the middle of a character throws instead of returning false, and that
            // exception reaches the callers of GetType.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
        #endregion
        #endregion
        #region 表格事件
        public bool CanReceiveFocus(SourceGrid.CellContext sender, EventArgs e)
        {
            // Every cell in both grids may take focus.
            return true;
        }

        public void OnClick(SourceGrid.CellContext sender, EventArgs e)
        {
            // A click clears and hides any tooltip, like leaving the cell.
            this.OnMouseLeave(sender, e);
        }

        /// <summary>
        /// These handlers and the others without bodies exist because IController requires them;
        /// this controller adds nothing for those events.
        /// </summary>
        public void OnDoubleClick(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnDragDrop(SourceGrid.CellContext sender, DragEventArgs e)
        {
        }

        public void OnDragEnter(SourceGrid.CellContext sender, DragEventArgs e)
        {
        }

        public void OnDragLeave(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnDragOver(SourceGrid.CellContext sender, DragEventArgs e)
        {
        }

        public void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnEditStarted(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnEditStarting(SourceGrid.CellContext sender, CancelEventArgs e)
        {
        }

        public void OnFocusEntered(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnFocusEntering(SourceGrid.CellContext sender, CancelEventArgs e)
        {
        }

        public void OnFocusLeaving(SourceGrid.CellContext sender, CancelEventArgs e)
        {
        }

        public void OnFocusLeft(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnGiveFeedback(SourceGrid.CellContext sender, GiveFeedbackEventArgs e)
        {
        }

        public void OnKeyDown(SourceGrid.CellContext sender, KeyEventArgs e)
        {
        }

        public void OnKeyPress(SourceGrid.CellContext sender, KeyPressEventArgs e)
        {
        }

        public void OnKeyUp(SourceGrid.CellContext sender, KeyEventArgs e)
        {
        }

        public void OnMouseDown(SourceGrid.CellContext sender, MouseEventArgs e)
        {
        }

        public void OnMouseEnter(SourceGrid.CellContext sender, EventArgs e)
        {
            // The tooltip appears only when the cell's unconstrained measured width is more than
            // twice the usable column width (width − 4). Example: a 100-pixel column gives a
            // threshold of 192, so text measuring 250 shows the full text. Merged cells use the
            // width of their first column.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                var v = sender.Grid as Grid;
                var cell = sender.Cell as Cell;
                int width = v[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                var size = sender.Measure(new Size());
                if ((width - 4) * 2 < size.Width)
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

        public void OnMouseLeave(SourceGrid.CellContext sender, EventArgs e)
        {
            // Clearing and hiding together keeps a stale tooltip from appearing when the pointer
            // enters the grid again.
            toolTip1.SetToolTip(sender.Grid, "");
            toolTip1.Hide(sender.Grid);
        }

        public void OnMouseMove(SourceGrid.CellContext sender, MouseEventArgs e)
        {
        }

        public void OnMouseUp(SourceGrid.CellContext sender, MouseEventArgs e)
        {
        }

        public void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            // Any value change in either grid marks the data as changed for SaveData, but only the
            // item grid, matched by Name, triggers a recalculation.
            Consts.mulPriceGridChanged = true;
            Grid g = sender.Grid as Grid;
            if (g.Name == "gridMulPrice")
            {
                ReCalcTotalPrice(g);
            }
        }

        public void OnValueChanging(SourceGrid.CellContext sender, SourceGrid.ValueChangeEventArgs e)
        {
        }

        #endregion

        #region 界面大小变化事件
        /// <summary>
        /// 界面大小变化时重新计算表格大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlGrid_SizeChanged(object sender, EventArgs e)
        {
            // Each resize of pnlGrid re-splits the height between the two grids and resets the
            // equal column widths.
            ResetGridSize();
        }
        #endregion

        private bool IsCurrenctSelect()
        {
            // The setting is read anew on every call and switches currency mode for Load,
            // ReCalcTotalPrice and TotalGridXmlToPriceXml.
            return SettingConfig.SystemConfigManager().GetAppSettingsIsCurrencySelect();
        }
    }
}
