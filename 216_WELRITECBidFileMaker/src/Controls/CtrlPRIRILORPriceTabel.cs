/*
 * Fills and edits a price form made of two SourceGrid tables: an item list grid (gridMulPrice)
 * loaded from one XML table file and a total grid (gridTotal) loaded from another, with header
 * labels taken from a deserialized MulPriceFileItem. The control adds itself as a cell controller
 * to both grids, so a cell value change runs OnValueChanged, which calls ReCalcTotalPrice:
 * quantity times unit price per row, then the sum of the price column written into the total row,
 * with totalPriceChangedEvent raised when the sum changes. Column roles are read from header-row
 * colType attributes in ImportDataMulPrice and kept in index fields that recalculation, pasting,
 * row insertion and Excel import all rely on, so the list grid must be loaded before the total
 * grid. SaveData writes both grids back to XML and then splices them into an HTML file as tables,
 * but does nothing unless _isValueChanged is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Text;
using SourceGrid;
using Comm.Library;
using Comm.Library.XML;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using WELRITEC.FillBidFile.Controls;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BidFileMaker.Model;
using NPOI.SS.UserModel;
namespace WELRITEC.BidFileMaker.Controls
{
    /// <summary>
    /// Raised from the currency combo box with the displayed currency name and the selected value,
    /// which the combo box takes from CurrencyCode.
    /// </summary>
    public delegate void CurrencySelectedChanged(string CurrencyName, string CurrencyCode);
    /// <summary>
    /// Receives the PackId from _btInfo and the new total; for a list priced in 万元 the number
    /// passed is the unscaled sum, not the figure multiplied by 10000 that TotalPrice keeps.
    /// </summary>
    public delegate void TotalpriceChangeDelegate(string PackId, double totalPricenum);
    public partial class CtrlPRIRILORPriceTabel : UserControl, IController
    {
        /// <summary>
        /// Raised in comBoxCurrency_SelectedIndexChanged after lblUnit has been rewritten for the
        /// new currency and before the totals are recalculated.
        /// </summary>
        public event CurrencySelectedChanged CurrencySelectedChangedEvent;

        //报价总报价表与总报价的修改delegate
        public event TotalpriceChangeDelegate totalPriceChangedEvent;

        #region 成员变量

        /// <summary>
        /// Deserialized from the item path in the constructors; its Name, Title, Unit, Instruction
        /// and TitleValue fill the header labels, and its Unit text decides in ReCalcTotalPrice
        /// whether amounts are treated as 万元.
        /// </summary>
        private MulPriceFileItem _mulPriceFileItem = null;

        //总报价单位
        private string _totalPriceUnit = null;

        //单项报价与总报价的单位是否一致，默认一致
        private bool _unitIsSame = true;

        private List<int> autoAddColumnsIndex;

        private List<int> imageColumnsIndex;

        /// <summary>
        /// Holds columns whose header cell has isNeedFill set to true; ImportDataMulPrice fills it
        /// through the nullEditIndex alias, and data cells in these columns are the ones left
        /// editable after loading.
        /// </summary>
        private List<int> editColsIndex;

        /// <summary>
        /// Rows of gridMulPrice whose XML row carries isTitle true; SaveGridXML writes width
        /// percentages and header attributes on exactly these rows and marks them isTitle again.
        /// </summary>
        private List<int> titleRowsIndex1;

        /// <summary>
        /// Title rows of gridTotal, rebuilt on every ImportTotalPriceData call and read by
        /// ExportTotalXML in the same way titleRowsIndex1 is read for the list grid.
        /// </summary>
        private List<int> titleRowsIndex2;

        /// <summary>
        /// Set to the column whose header colType is "name" while the list grid loads.
        /// </summary>
        private int _nameColIndex;

        #endregion

        #region 公共变量
        //报价总报价行索引
        private int _totalRowIndex = -1;
        /// <summary>
        /// Stays -1 until ImportDataMulPrice meets a header cell with colType "number";
        /// ReCalcTotalPrice skips the per-row multiplication while this or either of the next two
        /// indices is still -1.
        /// </summary>
        private int _numberColIndex = -1;
        /// <summary>
        /// Unit price column, found from colType "singlePrice"; its cells are rewritten with the
        /// rounded value during recalculation.
        /// </summary>
        private int _singlePriceColIndex = -1;
        /// <summary>
        /// Price column, found from colType "price"; it is summed into the total row, and when it
        /// is -1 the total cell in gridTotal is filled by hand through a dialog instead.
        /// </summary>
        private int _priceColIndex = -1;
        /// <summary>
        /// First Excel sheet row read as data on import; CheckImportFile moves it to the row after
        /// the matching header row, so the default of 1 is used only if that check never sets it.
        /// </summary>
        private int _startRowIndex = 1;
        /// <summary>
        /// Last total reported through totalPriceChangedEvent, kept to suppress repeat events; for
        /// 万元 lists it holds the sum multiplied by 10000.
        /// </summary>
        public double TotalPrice = 0;
        //报价清单文件路径
        private string _mulPriceFileItemPath = "";
        //编辑报价清单XMl
        private string _mulPriceXmlPath = "";
        //报价总报价文件
        private string _totalPriceXml = "";

        //以下为报价表的常量枚举
        //单元格类型headerTypeStr 和dataTypeStrb
        private string _headerTypeStr = "header";
        private string _dataTypeStr = "data";
        /// <summary>
        /// rowType value that marks the total row in both XML tables; the matching row is coloured
        /// and its first cell is parsed for the total's unit.
        /// </summary>
        private string _totalPriceTypeStr = "totalPrice";

        //单元格列类型
        private string _numberColStr = "number";
        private string _singlePriceColStr = "singlePrice";
        private string _priceColStr = "price";
        //格子是否发生过编辑
        public bool _isValueChanged = false;

        //是否正在加载表格
        private bool isLoadingGrid = false;

        //默认总报价单位是非万元
        string _TotalcurrencyUnit = "元";

        //报价基本信息
        public BidPriceTableItemInfo _btInfo = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// Runs only the designer layout; no file is read, so the paths, _mulPriceFileItem and
        /// _btInfo stay at their field defaults.
        /// </summary>
        public CtrlPRIRILORPriceTabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a ready form: reads the item description, fills the labels, then loads the list
        /// grid and the total grid from their XML files. btInfo supplies the PackId and file names
        /// later used by events and SaveData.
        /// </summary>
        public CtrlPRIRILORPriceTabel(BidPriceTableItemInfo btInfo, string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();

            //常量
            this._mulPriceFileItemPath = itemPath;
            this._mulPriceXmlPath = mulPriceXmlPath;
            this._totalPriceXml = totalPriceXml;
            this._btInfo = btInfo;
            // Deserialization happens before the file checks below, so an unreadable item file
            // fails here before any message about the grid files.
            this._mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(itemPath);

            this.lblName.Text = this._mulPriceFileItem.Name;
            this.lblTitle.Text = this._mulPriceFileItem.Title;
            this.lblUnit.Text = this._mulPriceFileItem.Unit;
            this.rtxtMemo.Text = this._mulPriceFileItem.Instruction;
            // Places the company text box right after the title label so it follows whatever width
            // the new title text gives that label.
            this.txtCompanyName.Location = new Point(this.lblTitle.Right, this.txtCompanyName.Top);
            this.txtCompanyName.Text = this._mulPriceFileItem.TitleValue;

            // A missing list file stops construction after a message, so neither grid is loaded
            // and the change flag below is not reset.
            if (!File.Exists(this._mulPriceXmlPath))
            {
                FrmMessage.ShowModal("缺失报价清单文件！");
                return;
            }
            // The total file is checked only when a path was supplied; an empty path skips the
            // message and goes straight on to loading.
            if ((!string.IsNullOrEmpty(_totalPriceXml)) && (!File.Exists(this._totalPriceXml)))
            {
                FrmMessage.ShowModal("缺失报价文件！");
                return;
            }

            // Order matters: ImportDataMulPrice sets _priceColIndex, which ImportTotalPriceData
            // reads to decide whether the total cell is computed or typed in by hand.
            this.ImportDataMulPrice(this._mulPriceXmlPath);
            this.ImportTotalPriceData(this._totalPriceXml);

            // Cleared after both loads so that values written while filling the grids do not count
            // as user edits.
            Consts.MulPriceGridChanged = false;
        }

        /// <summary>
        /// Replaces the instruction label text with a localized value looked up by key, keeping the
        /// current text as the fallback, then localizes the controls of the toolstrip panel.
        /// </summary>
        private void InitLangusgeUI()
        {
            lblInstruction.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlPRIRILORPriceTabel_lblInstruction", lblInstruction.Text);
            //国际化ToolStrip
            Consts.GetLangHelperInstance().GetControls("FrmFinish_pnlToolStrip", pnlExOperator);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="itemPath"></param>
        /// <param name="mulPriceXmlPath"></param>
        /// <param name="totalPriceXml"></param>
        public CtrlPRIRILORPriceTabel(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            // Sets the paths and labels like the main constructor but leaves _btInfo unset and
            // loads neither grid; the caller has to call ImportDataMulPrice and
            // ImportTotalPriceData itself.
            InitializeComponent();

            //常量
            this._mulPriceFileItemPath = itemPath;
            this._mulPriceXmlPath = mulPriceXmlPath;
            this._totalPriceXml = totalPriceXml;
            this._mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(itemPath);

            this.lblName.Text = this._mulPriceFileItem.Name;
            this.lblTitle.Text = this._mulPriceFileItem.Title;
            this.lblUnit.Text = this._mulPriceFileItem.Unit;
            this.rtxtMemo.Text = this._mulPriceFileItem.Instruction;
            this.txtCompanyName.Location = new Point(this.lblTitle.Right, this.txtCompanyName.Top);
            this.txtCompanyName.Text = this._mulPriceFileItem.TitleValue;
        }
        #endregion

        #region 报价下方的上次数据

        /// <summary>
        /// Rebuilds gridTotal from an XML table whose root carries columnCount and whose child rows
        /// hold td cells with rowspan, colspan and optional header attributes. It also works out
        /// whether the total row's unit matches the list unit and whether its total cell is
        /// computed or entered through a dialog. Any exception is logged and swallowed, which can
        /// leave the grid partly built.
        /// </summary>
        public void ImportTotalPriceData(string filePath)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Setting XmlResolver to null stops XmlDocument from resolving external DTDs or
                // entities while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filePath);

                bool isAnyChange = false;
                int rowCount = xmlDoc.DocumentElement.ChildNodes.Count;
                // Walks backwards because removing a child while walking forwards would shift the
                // next node into the current index and skip it. Rows whose first cell has empty
                // text are dropped; e.g. five rows with two such rows leave rowCount at 3.
                for (int i = xmlDoc.DocumentElement.ChildNodes.Count - 1; i >= 0; i--)
                {
                    XmlNode node = xmlDoc.DocumentElement.ChildNodes[i];
                    if (node.ChildNodes.Count > 0 && string.IsNullOrEmpty(node.ChildNodes[0].InnerText))
                    {
                        rowCount = rowCount - 1;
                        xmlDoc.DocumentElement.RemoveChild(node);

                        isAnyChange = true;
                    }
                }

                if (isAnyChange)
                {
                    // The corrected rowCount is written only to the in-memory document; the file
                    // on disk is not rewritten here.
                    xmlDoc.DocumentElement.SetAttribute("rowCount", rowCount.ToString());
                }


                this.gridTotal.BackColor = Color.White;
                this.gridTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.gridTotal.SelectionMode = GridSelectionMode.Cell;

                // columnCount comes from the root attribute, not from counting cells, so a missing
                // attribute makes Convert.ToInt32 return 0 and the grid gets no columns.
                int columnCount = Convert.ToInt32(xmlDoc.DocumentElement.GetAttribute("columnCount"));
                this.gridTotal.Redim(rowCount, columnCount);

                this.gridTotal.EnableSort = false;
                // Registers this control's IController members on gridTotal, so its value, focus
                // and mouse events reach the handlers at the end of this class.
                this.gridTotal.Controller.AddController(this);

                this.titleRowsIndex2 = new List<int>();

                // This changes the shared default MouseSelection controller, so right clicks
                // select cells in every grid that uses that default, not only this one.
                SourceGrid.Cells.Controllers.MouseSelection.Default.MouseButtons = MouseButtons.Left | MouseButtons.Right;

                for (int i = 0; i < rowCount; i++)
                {
                    bool isTitle = false;
                    if (xmlDoc.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null)
                    {
                        isTitle = bool.Parse(xmlDoc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);
                    }
                    // The height attribute must exist and be an integer or int.Parse throws and
                    // the load stops; the row height used is 40 regardless of its value.
                    int height = int.Parse(xmlDoc.DocumentElement.ChildNodes[i].Attributes["height"].Value);
                    this.gridTotal.Rows[i].Height = 40;

                    XmlNode rootNode = xmlDoc.DocumentElement.ChildNodes[i];

                    // count follows td nodes rather than columns, because positions covered by a
                    // span have no td of their own; with a colspan of 2 in column 0, column 2
                    // reads td 1.
                    int count = 0;    //实际的cellsNode的节点索引
                    for (int j = 0; j < columnCount; j++)
                    {
                        // A cell already present means a span from an earlier cell covers this
                        // position, so it is skipped without consuming a td.
                        if (this.gridTotal[i, j] != null)
                        {
                            continue;
                        }

                        if (isTitle)
                        {
                            if (!this.titleRowsIndex2.Contains(i))
                            {
                                this.titleRowsIndex2.Add(i);
                            }
                        }

                        // rowspan and colspan are required on every td; a missing one throws and
                        // ends the load through the catch below.
                        int rowSpan = Convert.ToInt32(rootNode.ChildNodes[count].Attributes["rowspan"].Value);
                        int colSpan = Convert.ToInt32(rootNode.ChildNodes[count].Attributes["colspan"].Value);
                        string cellValue = rootNode.ChildNodes[count].InnerText;

                        SourceGrid.Cells.Cell cell = null;
                        if (isTitle)
                        {
                            cell = new SourceGrid.Cells.ColumnHeader();
                        }
                        else
                        {
                            cell = new SourceGrid.Cells.Cell();
                        }

                        this.gridTotal[i, j] = cell;

                        SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                        // Header cells keep their attributes in Tag as a GridHeaderAttribute, with
                        // defaults for missing ones, so ExportTotalXML can write them back.
                        if (i < 1)
                        {
                            GridHeaderAttribute gridHeaderItem = new GridHeaderAttribute();
                            gridHeaderItem.IsNeedFill = rootNode.ChildNodes[count].Attributes["isNeedFill"] != null ? rootNode.ChildNodes[count].Attributes["isNeedFill"].Value : "true";
                            gridHeaderItem.Type = rootNode.ChildNodes[count].Attributes["type"] != null ? rootNode.ChildNodes[count].Attributes["type"].Value : "string";
                            gridHeaderItem.IsMust = rootNode.ChildNodes[count].Attributes["isMust"] != null ? rootNode.ChildNodes[count].Attributes["isMust"].Value : "false";
                            gridHeaderItem.ColType = rootNode.ChildNodes[count].Attributes["colType"] != null ? rootNode.ChildNodes[count].Attributes["colType"].Value : "normal";
                            gridHeaderItem.ColHeaderAlignment = rootNode.ChildNodes[count].Attributes["colHeaderAlignment"] != null ? rootNode.ChildNodes[count].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                            gridHeaderItem.ContentAlignment = rootNode.ChildNodes[count].Attributes["contentAlignment"] != null ? rootNode.ChildNodes[count].Attributes["contentAlignment"].Value : "alignmentCenter";

                            gridHeaderItem.SubjectTableID = rootNode.ChildNodes[count].Attributes["subjectTableID"] != null ? rootNode.ChildNodes[count].Attributes["subjectTableID"].Value : "";
                            gridHeaderItem.IsCount = rootNode.ChildNodes[count].Attributes["isCount"] != null ? rootNode.ChildNodes[count].Attributes["isCount"].Value : "";


                            this.gridTotal[i, j].Tag = gridHeaderItem;
                            if (gridHeaderItem.ColHeaderAlignment == "alignmentLeft")
                            {
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            else if (gridHeaderItem.ColHeaderAlignment == "alignmentRight")
                            {
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                            }
                        }

                        // Every column other than the first is left aligned, which overrides any
                        // header alignment set just above.
                        if (j != 0)
                        {
                            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                        }
                        //设置TextAlignment

                        if (isTitle)
                        {
                            // Width is a percentage of the grid width minus one pixel: "25%" on an
                            // 800-pixel grid gives 800 * 25 / 100 - 1 = 199.
                            float percent = Convert.ToSingle(rootNode.ChildNodes[count].Attributes["width"].Value.Replace("%", ""));
                            this.gridTotal[i, j].Column.Width = ((int)(this.gridTotal.Width * percent) / 100) - 1;
                        }

                        SourceGrid.Cells.Editors.TextBox stringEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                        cell.Editor = stringEditor;
                        cell.Value = cellValue;
                        cell.SetSpan(rowSpan, colSpan);

                        view.WordWrap = true;   //设置自动换行

                        cell.View = view;

                        string rowType = "";
                        if (xmlDoc.DocumentElement.ChildNodes[i].Attributes["rowType"] != null)
                        {
                            rowType = xmlDoc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                        }

                        // Only column 1 can be edited; all other total cells are read-only.
                        if (j == 1)
                        {
                            this.gridTotal[i, j].Editor.EditableMode = EditableMode.F2Key | EditableMode.DoubleClick | EditableMode.SingleClick;
                        }
                        else
                        {
                            this.gridTotal[i, j].Editor.EditableMode = EditableMode.None;
                        }

                        if (!string.IsNullOrEmpty(rowType))
                        {
                            cell.RowType = rowType;
                            if (rowType == this._totalPriceTypeStr)
                            {
                                // Whatever unit PriceInfoHelper extracts from the total row's
                                // first cell is compared with the list unit only on whether each
                                // contains 万元; a mismatch there sets _unitIsSame false and turns
                                // off automatic summing.
                                string cellStr = this.gridTotal[i, 0].ToString();
                                this._totalPriceUnit = PriceInfoHelper.ParseUnitFromStrStaticFunc(cellStr);
                                if (!string.IsNullOrEmpty(this._totalPriceUnit))
                                {
                                    if (this._totalPriceUnit.Contains("万元") && !this._mulPriceFileItem.Unit.ToString().Contains("万元"))
                                    {
                                        this._unitIsSame = false;
                                    }
                                    else if (!this._totalPriceUnit.Contains("万元") && this._mulPriceFileItem.Unit.ToString().Contains("万元"))
                                    {
                                        this._unitIsSame = false;
                                    }
                                    else
                                    {
                                        this._unitIsSame = true;
                                    }
                                }

                                cell.View.BackColor = Color.SkyBlue;
                                this._totalRowIndex = i;

                                // When the units differ or the list has no price column the sum
                                // cannot be computed, so clicking the total cell opens the entry
                                // dialog; removing the handler before adding it keeps a single
                                // subscription when several total rows exist. Otherwise the cell
                                // is read-only because ReCalcTotalPrice fills it.
                                if (!this._unitIsSame || this._priceColIndex == -1)
                                {
                                    this.gridTotal.MouseClick -= new MouseEventHandler(gridTotal_MouseClick);
                                    this.gridTotal.MouseClick += new MouseEventHandler(gridTotal_MouseClick);
                                }
                                else
                                {
                                    this.gridTotal[i, j].Editor.EditableMode = EditableMode.None;
                                }

                                ((TextBoxBase)stringEditor.Control).Multiline = true;
                            }
                        }
                        else if (i == 0)
                        {
                            cell.RowType = this._headerTypeStr;
                        }
                        else
                        {
                            cell.RowType = this._dataTypeStr;
                        }

                        count = count + 1;
                    }
                }

                //设置gridTotal大小
                this.gridTotal.BringToFront();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a malformed total file leaves a partial or empty
                // gridTotal without any message.
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }
        #endregion
        #region 报价Grid

        /// <summary>
        /// Rebuilds gridMulPrice from its XML table and records column roles (name, number,
        /// singlePrice, price), title rows and editable columns in the fields shared with
        /// recalculation, paste and import. Throws when the file is missing and rethrows any load
        /// error after logging it.
        /// </summary>
        public void ImportDataMulPrice(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }

            try
            {
                // While true, OnValueChanged ignores the values written during the load, so no
                // recalculation or change flag is triggered; the finally block resets it even on
                // failure.
                isLoadingGrid = true;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                this.autoAddColumnsIndex = new List<int>();
                this.imageColumnsIndex = new List<int>();
                this.editColsIndex = new List<int>();
                this.titleRowsIndex1 = new List<int>();

                xmlDoc.Load(filePath);

                // Sized from the bottom panel minus 30, which matches that panel's 15-pixel left
                // and right padding.
                this.gridMulPrice.Width = this.pnlSelItemBottom.Width - 30;
                this.gridMulPrice.BackColor = Color.White;
                this.gridMulPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.gridMulPrice.SelectionMode = GridSelectionMode.Cell;

                int rowCount = xmlDoc.DocumentElement.ChildNodes.Count;
                int columnCount = Convert.ToInt32(xmlDoc.DocumentElement.GetAttribute("columnCount"));
                this.gridMulPrice.Redim(rowCount, columnCount);
                this.gridMulPrice.EnableSort = false;
                this.gridMulPrice.Controller.AddController(this);
                // nullEditIndex is the same list object as editColsIndex, so columns added through
                // it are stored in the field.
                List<int> nullEditIndex = this.editColsIndex;

                for (int i = 0; i < rowCount; i++)
                {
                    bool isTitle = false;
                    if (xmlDoc.DocumentElement.ChildNodes[i].Attributes["isTitle"] != null)
                    {
                        isTitle = bool.Parse(xmlDoc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);
                    }
                    int height = int.Parse(xmlDoc.DocumentElement.ChildNodes[i].Attributes["height"].Value);
                    this.gridMulPrice.Rows[i].Height = 40;

                    XmlNode rootNode = xmlDoc.DocumentElement.ChildNodes[i];

                    int count = 0;    //实际的cellsNode的节点索引
                    for (int j = 0; j < columnCount; j++)
                    {
                        if (this.gridMulPrice[i, j] != null)
                        {
                            continue;
                        }

                        if (isTitle)
                        {
                            // Title cells must carry isNeedFill; reading Value on a missing
                            // attribute throws and aborts the load.
                            if (rootNode.ChildNodes[count].Attributes["isNeedFill"].Value.ToString().ToLower() == "true" && !nullEditIndex.Contains(j)) nullEditIndex.Add(j);

                            if (!this.titleRowsIndex1.Contains(i))
                            {
                                this.titleRowsIndex1.Add(i);
                            }
                        }

                        int rowSpan = Convert.ToInt32(rootNode.ChildNodes[count].Attributes["rowspan"].Value);
                        int colSpan = Convert.ToInt32(rootNode.ChildNodes[count].Attributes["colspan"].Value);
                        string cellValue = rootNode.ChildNodes[count].InnerText;

                        SourceGrid.Cells.Cell cell = null;
                        cell = new SourceGrid.Cells.Cell();

                        this.gridMulPrice[i, j] = cell;

                        SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                        // A failure while reading rowType falls back to header for row 0 and data
                        // for other rows; a missing attribute does not fail and leaves RowType
                        // unset.
                        try
                        {
                            if (xmlDoc.DocumentElement.ChildNodes[i].Attributes["rowType"] != null)
                            {
                                string rt = xmlDoc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                                if (!string.IsNullOrEmpty(rt))
                                {
                                    cell.RowType = rt;

                                    if (rt == this._totalPriceTypeStr)
                                    {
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

                        // The header row defines column roles; when two header cells share a
                        // colType the later column wins. Missing colType defaults to "string"
                        // here, where the total grid uses "normal".
                        if (i < 1)
                        {
                            GridHeaderAttribute gridHeaderItem = new GridHeaderAttribute();
                            gridHeaderItem.IsNeedFill = rootNode.ChildNodes[count].Attributes["isNeedFill"] != null ? rootNode.ChildNodes[count].Attributes["isNeedFill"].Value : "true";
                            gridHeaderItem.Type = rootNode.ChildNodes[count].Attributes["type"] != null ? rootNode.ChildNodes[count].Attributes["type"].Value : "string";
                            gridHeaderItem.ColType = rootNode.ChildNodes[count].Attributes["colType"] != null ? rootNode.ChildNodes[count].Attributes["colType"].Value : "string";
                            gridHeaderItem.IsMust = rootNode.ChildNodes[count].Attributes["isMust"] != null ? rootNode.ChildNodes[count].Attributes["isMust"].Value : "false";
                            gridHeaderItem.ColHeaderAlignment = rootNode.ChildNodes[count].Attributes["colHeaderAlignment"] != null ? rootNode.ChildNodes[count].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                            gridHeaderItem.ContentAlignment = rootNode.ChildNodes[count].Attributes["contentAlignment"] != null ? rootNode.ChildNodes[count].Attributes["contentAlignment"].Value : "alignmentCenter";

                            gridHeaderItem.SubjectTableID = rootNode.ChildNodes[count].Attributes["subjectTableID"] != null ? rootNode.ChildNodes[count].Attributes["subjectTableID"].Value : "";

                            this.gridMulPrice[i, j].Tag = gridHeaderItem;
                            if (gridHeaderItem.ColType == "name")
                            {
                                this._nameColIndex = j;
                            }
                            else if (gridHeaderItem.ColType == this._priceColStr)
                            {
                                this._priceColIndex = j;
                            }
                            else if (gridHeaderItem.ColType == this._numberColStr)
                            {
                                this._numberColIndex = j;
                            }
                            else if (gridHeaderItem.ColType == this._singlePriceColStr)
                            {
                                this._singlePriceColIndex = j;
                            }

                            if (gridHeaderItem.ColHeaderAlignment == "alignmentLeft")
                            {
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            else if (gridHeaderItem.ColHeaderAlignment == "alignmentRight")
                            {
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                            }
                        }

                        // Data cells take their alignment from the ContentAlignment stored on the
                        // header cell of the same column, if that header has a Tag.
                        if (i != 0)
                        {
                            if (this.gridMulPrice[0, j].Tag != null)
                            {
                                GridHeaderAttribute gridHeaderItem = this.gridMulPrice[0, j].Tag as GridHeaderAttribute;
                                if (gridHeaderItem.ContentAlignment == "alignmentLeft")
                                {
                                    view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                                }
                                else if (gridHeaderItem.ContentAlignment == "alignmentRight")
                                {
                                    view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                                }
                            }
                        }

                        if (isTitle)
                        {
                            // Title rows split the grid width evenly; ResetGridSize redoes this
                            // later with the laid-out width.
                            this.gridMulPrice[i, j].Column.Width = this.gridMulPrice.Width / columnCount;
                        }

                        SourceGrid.Cells.Editors.TextBox stringEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                        cell.Editor = stringEditor;

                        //number类型
                        XmlNode headerNode = xmlDoc.DocumentElement.ChildNodes[0];
                        string type = headerNode.ChildNodes[count].Attributes["type"] != null ? headerNode.ChildNodes[count].Attributes["type"].Value : "string";
                        // Numeric and role columns get the KeyPress filter that accepts only
                        // digits, one decimal point and a leading minus sign.
                        if (type == "number" || (this._priceColIndex == j) || (this._numberColIndex == j) || (this._singlePriceColIndex == j))
                        {
                            stringEditor.KeyPress += new KeyPressEventHandler(boxEdit_KeyPress);
                        }

                        // Only non-title cells in columns marked isNeedFill become editable by F2,
                        // single click or double click; all others are read-only.
                        if (nullEditIndex.Contains(j) && !isTitle)
                        {
                            if (this.gridMulPrice[i, j] == null)
                            {
                                this.gridMulPrice[i, j].Editor.EditableMode = EditableMode.None;
                            }
                            else
                            {
                                this.gridMulPrice[i, j].Editor.EditableMode = EditableMode.F2Key | EditableMode.DoubleClick | EditableMode.SingleClick;
                            }
                        }
                        else
                        {
                            this.gridMulPrice[i, j].Editor.EditableMode = EditableMode.None;
                        }

                        cell.Value = cellValue;
                        cell.SetSpan(rowSpan, colSpan);

                        view.WordWrap = true;   //设置自动换行

                        cell.View = view;

                        // cellType defaults to defaultCell; SaveGridXML writes back totalPriceCell
                        // or defaultCell only.
                        string cellType = "";
                        if (rootNode.ChildNodes[count] != null && rootNode.ChildNodes[count].Attributes["cellType"] != null)
                        {
                            cellType = rootNode.ChildNodes[count].Attributes["cellType"].Value;
                        }

                        if (!string.IsNullOrEmpty(cellType))
                        {
                            cell.CellType = cellType;
                        }
                        else
                        {
                            cell.CellType = "defaultCell";
                        }

                        count = count + 1;
                    }
                }

                //为了显示方便，将多余的行删除
                DeleteEmptyRow(this.gridMulPrice);
                // Reset so the load itself does not make SaveData write files.
                this._isValueChanged = false;
                this.gridMulPrice.BringToFront();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
            finally
            {
                isLoadingGrid = false;
            }
        }
        #endregion
        /// <summary>
        /// 删除表格里全空的行
        /// </summary>
        /// <param name="grid"></param>
        public void DeleteEmptyRow(Grid grid)
        {
            // Removes data rows whose cells are all null or empty text, walking from the last row
            // up and never touching row 0. deleteFlag records that a row with content has been
            // seen below; when row 1 is blank and nothing below it had content, the method returns
            // and keeps row 1. Example: rows 1 to 3 all blank removes rows 3 and 2 and keeps 1;
            // rows 1 blank, 2 filled, 3 blank removes rows 3 and 1.
            bool deleteFlag = false;
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                bool isEmptyRow = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    // isEmptyRow becomes true as soon as any cell in the row has non-empty text,
                    // and such a row is kept.
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isEmptyRow = true;
                        deleteFlag = true;
                        break;
                    }
                }
                if (!isEmptyRow)
                {
                    if (i == 1 && !deleteFlag)
                    {
                        return;
                    }
                    grid.Rows.Remove(i);
                }
            }
        }

        /// <summary>
        /// 调整表格的大小
        /// </summary>
        private void ResetGridSize()
        {
            // Adds up the current heights of all list rows so the space left for the total grid
            // can be worked out.
            int totalRowHeight = 0;
            int rowsCount = this.gridMulPrice.RowsCount;

            for (int i = 0; i < rowsCount; i++)
            {
                totalRowHeight += this.gridMulPrice.Rows[i].Height;
            }

            // panel1 holds gridTotal. It takes the height left under the list rows minus 50, or
            // 120 when less than 120 would be left. Example: pnlGrid 500 and rows totalling 200
            // give 250; rows totalling 400 give 120.
            if (this.pnlGrid.Height - totalRowHeight - 50 < 120)
            {
                this.panel1.Height = 120;
            }
            else
            {
                this.panel1.Height = this.pnlGrid.Height - totalRowHeight - 50;
            }

            for (int i = 0; i < this.gridMulPrice.RowsCount; i++)
            {
                for (int j = 0; j < this.gridMulPrice.ColumnsCount; j++)
                {
                    // Columns get equal widths from the grid width minus 2; a 891-pixel grid with
                    // 6 columns gives (891 - 2) / 6 = 148.
                    gridMulPrice[i, j].Column.Width = (gridMulPrice.Width - 2) / gridMulPrice.ColumnsCount;
                }
            }
        }

        /// <summary>
        /// Reapplies the title-row width percentages from the total XML to gridTotal once the grid
        /// has its laid-out width. Columns are read by td index j, and the percentage goes through
        /// Convert.ToInt32, so a value such as "25.5%" throws; errors are logged and the widths
        /// stay as they were.
        /// </summary>
        public void ReSetTotalPriceSize(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filePath);

                int columnCount = Convert.ToInt32(xmlDoc.DocumentElement.GetAttribute("columnCount"));

                bool isTitle = false;
                if (xmlDoc.DocumentElement.ChildNodes[0].Attributes["isTitle"] != null)
                {
                    isTitle = bool.Parse(xmlDoc.DocumentElement.ChildNodes[0].Attributes["isTitle"].Value);
                }


                XmlNode rootNode = xmlDoc.DocumentElement.ChildNodes[0];

                for (int j = 0; j < columnCount; j++)
                {
                    if (this.gridTotal[0, j] == null)
                    {
                        continue;
                    }
                    if (isTitle)
                    {
                        int percent = Convert.ToInt32(rootNode.ChildNodes[j].Attributes["width"].Value.Replace("%", ""));
                        this.gridTotal[0, j].Column.Width = this.gridTotal.Width * percent / 100 - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }


        }

        #region 表格编辑事件

        /// <summary>
        /// 在表格的指定行处加入一行
        /// </summary>
        /// <param name="rowCount"></param>
        private void InserRowMethod(int rowCount)
        {
            // Inserts an empty row at the given index with height 30 and fills it with editable
            // text cells. The list XML is reloaded from disk only to read each column's type, so
            // the file must exist.
            gridMulPrice.Rows.Insert(rowCount);
            gridMulPrice.Rows[rowCount].Height = 30;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(this._mulPriceXmlPath);

            //逐个判断该行每个单元格的情况
            for (int i = 0; i < gridMulPrice.ColumnsCount; i++)
            {
                // 列跨度和行跨度
                int colSpan = 1;
                int rowSpan = 1;

                //设置单元格的左上角的位置
                int startRowIndex = rowCount;
                int startColumnIndex = i;

                object cellValue = null;

                // A cell already at the new row means a merged cell reaches into it. That cell is
                // removed and rebuilt at its start position with the same value and column span,
                // and its row span grows by one when the position just past its end is empty.
                if (gridMulPrice[rowCount, i] != null)
                {
                    startRowIndex = gridMulPrice[rowCount, i].Range.Start.Row;
                    startColumnIndex = gridMulPrice[rowCount, i].Range.Start.Column;

                    cellValue = gridMulPrice[startRowIndex, startColumnIndex].Value;

                    colSpan = gridMulPrice[startRowIndex, startColumnIndex].ColumnSpan;
                    int endrow = gridMulPrice[startRowIndex, startColumnIndex].Range.End.Row;
                    if (endrow + 1 < gridMulPrice.RowsCount && gridMulPrice[endrow + 1, startColumnIndex] == null)
                        rowSpan = gridMulPrice[startRowIndex, startColumnIndex].RowSpan + 1;
                    else
                        rowSpan = gridMulPrice[startRowIndex, startColumnIndex].RowSpan;

                    //断开原有的合并
                    gridMulPrice[startRowIndex, startColumnIndex] = null;
                }

                SourceGrid.Cells.Cell cell = null;
                // The first column gets a cell with an inset border from CreateCell; other columns
                // get plain cells.
                if (i < 1)
                    cell = CreateCell("", Color.White, true);
                else
                    cell = CreateCell("", Color.White, false);

                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                view.WordWrap = true;

                if (gridMulPrice[0, i].Tag != null)
                {
                    GridHeaderAttribute gridHeaderItem = gridMulPrice[0, i].Tag as GridHeaderAttribute;
                    if (gridHeaderItem.ContentAlignment == "alignmentLeft")
                    {
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if (gridHeaderItem.ContentAlignment == "alignmentRight")
                    {
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    }
                }

                SourceGrid.Cells.Editors.TextBox stringEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                cell.Editor = stringEditor;

                //number类型
                XmlNode headerNode = xmlDoc.DocumentElement.ChildNodes[0];
                // Here the header td is looked up by column index, so header rows with column
                // spans shift types onto the wrong columns.
                string type = headerNode.ChildNodes[i].Attributes["type"] != null ? headerNode.ChildNodes[i].Attributes["type"].Value : "string";
                if (type == "number" || (this._priceColIndex == i) || (this._numberColIndex == i) || (this._singlePriceColIndex == i))
                {
                    stringEditor.KeyPress += new KeyPressEventHandler(boxEdit_KeyPress);
                }

                // New cells are editable in every column, regardless of the isNeedFill settings
                // used while loading.
                cell.Editor.EditableMode = EditableMode.F2Key | EditableMode.DoubleClick | EditableMode.SingleClick;

                cell.View = view;
                if (cellValue != null)
                    cell.Value = cellValue;
                this.gridMulPrice[startRowIndex, startColumnIndex] = cell;
                cell.SetSpan(rowSpan, colSpan);
            }
        }

        /// <summary>
        /// 创建单元格
        /// </summary>
        /// <param name="text"></param>
        /// <param name="color"></param>
        /// <param name="isHeader"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell CreateCell(string text, Color color, bool isHeader)
        {
            // Makes a text cell with a 10-point font, centred wrapped text, the given background
            // and a string editor; header cells also get a dark grey inset border.
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell view = null;
            view = new SourceGrid.Cells.Views.Cell();

            view.Font = new Font("微软雅黑", 10.0f);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            if (isHeader)
                view.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);

            SourceGrid.Cells.Editors.TextBox stringEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));

            cell.Editor = stringEditor;

            view.WordWrap = true;   //设置自动换行
            view.BackColor = color;
            cell.View = view;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// Pastes clipboard text into the grid: lines split on CRLF, values split on tabs, starting
        /// at the top-left of the first selected range. Rows are appended when the text has more
        /// lines than remain below that point, values past the last column are dropped, and numeric
        /// columns reject non-positive or non-numeric values.
        /// </summary>
        public void ConverFromExcelToGrid(string excelStr, SourceGrid.Grid g)
        {
            string[] rows = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rows == null || rows.Length == 0)
                return;

            List<string> rowList = new List<string>();
            // Empty entries are already removed by the split, so reading backwards and then
            // reversing leaves the lines in their original order.
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(rows[i]))
                {
                    rowList.Add(rows[i]);
                }
            }
            rowList.Reverse();

            if (rowList.Count == 0)
                return;

            // Nothing is pasted when no cell is selected.
            RangeRegion selectRegion = this.gridMulPrice.Selection.GetSelectionRegion();
            if (selectRegion.m_RangeCollection.Count == 0)
                return;

            // A selection on the header row starts pasting at row 1 so header text is never
            // overwritten.
            int sRow = (selectRegion.m_RangeCollection[0].Start.Row == 0 ? 1 : selectRegion.m_RangeCollection[0].Start.Row);
            int sCol = selectRegion.m_RangeCollection[0].Start.Column;

            // Adds the missing rows first; e.g. 5 grid rows, start row 3 and 4 lines leave 2 free
            // rows, so 2 rows are appended.
            if (g.RowsCount - sRow < rowList.Count)
            {
                int lackRows = rowList.Count - (g.RowsCount - sRow);
                for (int i = 0; i < lackRows; i++)
                {
                    this.InserRowMethod(this.gridMulPrice.Rows.Count);
                }

                ResetGridSize();
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(this._mulPriceXmlPath);

            int illColIndex = -1; //会引起程序缺陷的列头，出异常的时候需要进行加1处理
            bool isAnyIled = false;

            for (int i = 0; i < rowList.Count; i++)
            {
                string rowStr = rowList[i];
                string[] values = rowStr.Split('\t');

                // Caps the values to the columns right of the start column: 6 columns, start
                // column 4 and 5 values fill 2 cells.
                int canFillCount = (g.ColumnsCount - sCol < values.Length ? g.ColumnsCount - sCol : values.Length);
                for (int j = 0; j < canFillCount; j++)
                {
                    // Double quotes around a value are trimmed.
                    values[j] = values[j].Trim('"');

                    XmlNode headerNode = xmlDoc.DocumentElement.ChildNodes[0];

                    //是否是数字类型
                    string type = headerNode.ChildNodes[sCol + j].Attributes["type"] != null ? headerNode.ChildNodes[sCol + j].Attributes["type"].Value : "string";

                    //number类型
                    if (type == "number" || (this._priceColIndex == sCol + j) || (this._numberColIndex == sCol + j) || (this._singlePriceColIndex == sCol + j))
                    {
                        string cellStr = values[j];

                        if (!string.IsNullOrEmpty(cellStr))
                        {
                            double dbNum = -1;
                            // Empty values pass, but numbers that do not parse or are zero or
                            // negative are skipped and leave the cell unchanged. Only the last
                            // rejected column is remembered for the message.
                            if (!double.TryParse(cellStr, out dbNum) || dbNum <= 0)
                            {
                                illColIndex = sCol + j;
                                isAnyIled = true;
                                continue;
                            }
                        }
                    }

                    // Setting Value goes through OnValueChanged, which already recalculates; the
                    // call after the loop recalculates once more when every value is in place.
                    g[sRow + i, sCol + j].Value = values[j];
                }
            }

            ReCalcTotalPrice(this.gridMulPrice);

            if (isAnyIled)
            {
                // Converts the zero-based index to a one-based column number for the message;
                // index 3 is reported as column 4.
                FrmMessage.ShowModal("第 " + (++illColIndex) + " 列必须是正数！");
            }


        }
        #endregion

        /// <summary>
        /// Recomputes line prices and the overall total of gridMulPrice. Each row's price becomes
        /// number times the rounded unit price; then, when the list and total units agree, the
        /// prices of rows whose first cell is an integer are summed into gridTotal's total row as
        /// lower-case and upper-case text. Values that do not parse count as 0, and any exception
        /// is logged.
        /// </summary>
        public void ReCalcTotalPrice(SourceGrid.Grid grid)
        {
            try
            {
                // Only the list grid is recalculated; calls with gridTotal do nothing.
                if (grid.Name == "gridMulPrice")
                {
                    string numFormat = "0.##";
                    bool isWanLog = false;
                    string strLog = "";
                    string UnitLog = this._mulPriceFileItem.Unit.ToString().Trim();
                    // Both prefixes are three characters long, so Substring(3) leaves just the
                    // unit; "单位：万元" becomes "万元". A unit without either prefix leaves strLog empty
                    // and the list is treated as plain yuan.
                    if (UnitLog.StartsWith("单位：") || UnitLog.StartsWith("单位:"))
                    {
                        strLog = UnitLog.Substring(3, UnitLog.Length - 3);
                    }
                    if (strLog.Contains("万元"))
                    {
                        isWanLog = true;
                        // For 万元 the format keeps six decimals, which is 0.01 yuan; otherwise two
                        // decimals are kept.
                        numFormat = "0.######";
                    }
                    if (this._numberColIndex != -1 && this._singlePriceColIndex != -1 && this._priceColIndex != -1)
                    {
                        for (int i = 1; i < grid.RowsCount; i++)
                        {
                            // A row is multiplied only when both its quantity and unit price cells
                            // hold values; text that does not parse becomes 0.
                            if (grid[i, this._numberColIndex] != null && grid[i, this._numberColIndex].Value != null && grid[i, this._singlePriceColIndex] != null && grid[i, this._singlePriceColIndex].Value != null)
                            {
                                double number, singlePrice;
                                double.TryParse(grid[i, this._numberColIndex].Value.ToString(), out number);
                                double.TryParse(grid[i, this._singlePriceColIndex].Value.ToString(), out singlePrice);
                                // A product of 1,000,000,000,000 or more resets both inputs to 0
                                // after a message, so the row price becomes 0.
                                if ((number * singlePrice) >= 1000000000000)
                                {
                                    FrmMessage.ShowModal("单项报价超出范围");
                                    grid[i, this._numberColIndex].Value = 0;
                                    grid[i, this._singlePriceColIndex].Value = 0;
                                    number = 0;
                                    singlePrice = 0;
                                }

                                // The unit price is rounded first and the row price is computed
                                // from the rounded figure, so the two shown values agree: 2.456
                                // shows as 2.46 and a quantity of 3 gives 7.38.
                                string newSinglePrice = singlePrice.ToString(numFormat);
                                grid[i, this._singlePriceColIndex].Value = newSinglePrice;

                                double tempNewSinglePrice = double.Parse(newSinglePrice);

                                string totalPrice = (number * tempNewSinglePrice).ToString(numFormat);
                                grid[i, this._priceColIndex].Value = totalPrice;
                            }
                        }
                    }
                    // With different units the total cell is left alone; it is filled through the
                    // dialog in gridTotal_MouseClick instead.
                    if (this._unitIsSame)
                    {
                        if (this.gridTotal != null && this._totalRowIndex != -1 && this._priceColIndex != -1)
                        {
                            double totalColPrice = 0;
                            for (int i = 1; i < grid.RowsCount; i++)
                            {
                                // Rows whose first cell is empty or not an integer, such as
                                // subtotal rows, are left out of the sum.
                                if (grid[i, 0].Value != null)
                                {
                                    string tempNumberStr = grid[i, 0].Value.ToString();
                                    int tempNumber = -1;
                                    if (!int.TryParse(tempNumberStr, out tempNumber))
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                                if (grid[i, this._priceColIndex].Value != null)
                                {
                                    double price;
                                    double.TryParse(grid[i, this._priceColIndex].Value.ToString(), out price);

                                    totalColPrice += price;
                                }
                            }

                            if (totalColPrice >= 0)
                            {
                                if (isWanLog)
                                {
                                    // 万元 totals are scaled to yuan for the range check and the
                                    // upper-case text; 12.5 万元 becomes 125000 and is shown as
                                    // "小写：12.5万元" with its upper-case form on the next line.
                                    double WanTotalprice = totalColPrice * 10000;
                                    if (WanTotalprice >= 1000000000000)
                                    {
                                        this.gridTotal[this._totalRowIndex, 1].Value = "总报价超出最大范围";
                                        return;
                                    }
                                    string upperPrice = ConvertUpperPrice(WanTotalprice.ToString());
                                    this.gridTotal[this._totalRowIndex, 1].Value = "小写：" + totalColPrice.ToString(numFormat) + "万元\r\n大写：" + upperPrice;
                                    // The stored TotalPrice is the scaled value, so comparison
                                    // uses that, while the event receives the unscaled sum.
                                    if (WanTotalprice != this.TotalPrice)
                                    {
                                        if (totalPriceChangedEvent != null)
                                            totalPriceChangedEvent(this._btInfo.PackId, totalColPrice);
                                        this.TotalPrice = WanTotalprice;
                                    }
                                }
                                else
                                {
                                    if (totalColPrice >= 1000000000000)
                                    {
                                        this.gridTotal[this._totalRowIndex, 1].Value = "总报价超出最大范围";
                                        return;
                                    }
                                    string upperPrice = ConvertUpperPrice(totalColPrice.ToString());
                                    this.gridTotal[this._totalRowIndex, 1].Value = "小写：" + totalColPrice.ToString(numFormat) + "元\r\n大写：" + upperPrice;
                                    if (totalColPrice != this.TotalPrice)
                                    {
                                        if (totalPriceChangedEvent != null)
                                            totalPriceChangedEvent(this._btInfo.PackId, totalColPrice);
                                        this.TotalPrice = totalColPrice;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception failex)
            {
                LogHelper.WriteLog(failex.Message, failex);
            }
        }

        /// <summary>
        /// Parses the amount as a decimal and converts it with RMBConvert; any failure is logged
        /// and yields an empty string, leaving the upper-case line blank.
        /// </summary>
        private static string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                decimal totalPrice = decimal.Parse(lowerPrice);
                return new RMBConvert().RMBMoney(totalPrice);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        #region 将表格保存为文件
        /// <summary>
        /// 保存表格数据
        /// </summary>
        public void SaveData()
        {
            // Writes both grids to XML and regenerates the HTML only when a cell, row or paste
            // change set _isValueChanged; errors are logged and shown in a message box.
            try
            {
                // Focus goes to the top panel so a cell still being edited in the grid can end its
                // edit and store its value before the flag is read.
                pnlSelItemTop.Focus();

                if (this._isValueChanged)
                {
                    string path = Path.Combine(Consts.BidEditPath, _btInfo.MulPriceGridXMLFileName);
                    // Both XML files are written before the HTML step because
                    // ConvertMulGridFromXMLToHTML reads them back from the same paths.
                    this.SaveGridXML(path);
                    string path1 = Path.Combine(Consts.BidEditPath, _btInfo.MulTotalPriceGridXMLFileName);
                    this.ExportTotalXML(path1);
                    //转化为Html，并存储
                    this.ConvertMulGridFromXMLToHTML();
                    this._isValueChanged = false;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(ex.Message);
            }
        }
        /// <summary>
        /// Serializes gridMulPrice into the same table, tr and td structure the loader reads. Blank
        /// rows are removed from the grid itself first, so saving changes what the user sees. An
        /// existing file is deleted and replaced; errors are logged and rethrown.
        /// </summary>
        public void SaveGridXML(string filePath)
        {
            this.DeleteEmptyRow(this.gridMulPrice);
            try
            {
                if (this.gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }

                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root = xmlDoc.CreateElement("table");
                root.SetAttribute("rowCount", this.gridMulPrice.RowsCount.ToString());
                root.SetAttribute("columnCount", this.gridMulPrice.ColumnsCount.ToString());
                root.SetAttribute("width", this.gridMulPrice.Width.ToString());

                xmlDoc.AppendChild(root);

                // Positions covered by a span are recorded so each merged cell is written once; a
                // cell at (1,0) with rowspan 2 adds (1,0) and (2,0).
                List<Point> overlapCells = new List<Point>();
                for (int i = 0; i < this.gridMulPrice.RowsCount; i++)
                {
                    XmlElement rowNode = xmlDoc.CreateElement("tr");
                    // Header rows are written with height 40 and others with 27; the loader
                    // ignores these values and uses its own fixed heights.
                    if (i < 1)
                        rowNode.SetAttribute("height", "40");
                    else
                        rowNode.SetAttribute("height", "27");

                    for (int j = 0; j < this.gridMulPrice.ColumnsCount; j++)
                    {
                        if (overlapCells.Contains(new Point(i, j)))
                        {
                            continue;
                        }

                        SourceGrid.Cells.Cell cNode = (SourceGrid.Cells.Cell)this.gridMulPrice[i, j];

                        XmlElement cellNode = xmlDoc.CreateElement("td");
                        cellNode.InnerText = cNode.Value != null ? cNode.Value.ToString() : string.Empty;
                        cellNode.SetAttribute("rowspan", cNode.RowSpan.ToString());
                        cellNode.SetAttribute("colspan", cNode.ColumnSpan.ToString());
                        cellNode.SetAttribute("realCol", cNode.Column.Index.ToString());

                        //如果是报价类型新增合价
                        if (cNode.CellType != null && cNode.CellType == "totalPriceCell")
                        {
                            cellNode.SetAttribute("cellType", "totalPriceCell");
                        }
                        else
                        {
                            cellNode.SetAttribute("cellType", "defaultCell");
                        }

                        if (this.titleRowsIndex1.Contains(i))
                        {
                            // Stores the column width as a rounded percentage of the grid width: a
                            // 148-pixel column on an 891-pixel grid is written as "17%".
                            int proportion = Convert.ToInt32(this.gridMulPrice[i, j].Column.Width / Convert.ToSingle(this.gridMulPrice.Width) * 100);
                            cellNode.SetAttribute("width", proportion.ToString() + "%");
                            cellNode.SetAttribute("isEdit", "true");

                            SourceGrid.Cells.Cell firstRowCellNode = (SourceGrid.Cells.Cell)this.gridMulPrice[0, j];
                            if (firstRowCellNode.Tag != null)
                            {
                                GridHeaderAttribute gridHeaderItem = (GridHeaderAttribute)firstRowCellNode.Tag;
                                cellNode.SetAttribute("isNeedFill", gridHeaderItem.IsNeedFill);
                                cellNode.SetAttribute("type", gridHeaderItem.Type);
                                cellNode.SetAttribute("isMust", gridHeaderItem.IsMust);
                                cellNode.SetAttribute("colType", gridHeaderItem.ColType);
                                cellNode.SetAttribute("subjectTableID", gridHeaderItem.SubjectTableID);
                                cellNode.SetAttribute("isCount", gridHeaderItem.IsCount);
                            }
                            else
                            {
                                cellNode.SetAttribute("isEdit", "true");
                                cellNode.SetAttribute("isNeedFill", "true");
                                cellNode.SetAttribute("type", "string");
                                cellNode.SetAttribute("isMust", "false");
                                cellNode.SetAttribute("colType", "string");
                            }
                        }

                        rowNode.AppendChild(cellNode);

                        for (int rowSpanIndex = 0; rowSpanIndex < cNode.RowSpan; rowSpanIndex++)
                        {
                            for (int columnSpanIndex = 0; columnSpanIndex < cNode.ColumnSpan; columnSpanIndex++)
                            {
                                overlapCells.Add(new Point(i + rowSpanIndex, j + columnSpanIndex));
                            }
                        }
                    }
                    // bool.ToString writes True or False, which bool.Parse in the loader accepts.
                    rowNode.SetAttribute("isTitle", this.titleRowsIndex1.Contains(i).ToString());
                    // The row's rowType is taken from its first cell, so the total row keeps its
                    // marker across a save and reload.
                    SourceGrid.Cells.Cell oneCell = (SourceGrid.Cells.Cell)this.gridMulPrice[i, 0];
                    if (!string.IsNullOrEmpty(oneCell.RowType))
                    {
                        rowNode.SetAttribute("rowType", oneCell.RowType);
                    }
                    else if (i == 0)
                    {
                        rowNode.SetAttribute("rowType", "header");
                    }
                    root.AppendChild(rowNode);
                }

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                xmlDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw;
            }
        }
        /// <summary>
        /// Serializes gridTotal in the same format as SaveGridXML, with header height 50 and the
        /// two alignment attributes added to title cells. It does not remove empty rows. An
        /// existing file is replaced; errors are logged and rethrown.
        /// </summary>
        public void ExportTotalXML(string filePath)
        {
            try
            {
                if (this.gridTotal == null)
                {
                    throw new Exception("数据源不存在");
                }

                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root = xmlDoc.CreateElement("table");
                root.SetAttribute("rowCount", this.gridTotal.RowsCount.ToString());
                root.SetAttribute("columnCount", this.gridTotal.ColumnsCount.ToString());
                root.SetAttribute("width", this.gridTotal.Width.ToString());

                xmlDoc.AppendChild(root);

                List<Point> overlapCells = new List<Point>();
                for (int i = 0; i < this.gridTotal.RowsCount; i++)
                {
                    XmlElement rowNode = xmlDoc.CreateElement("tr");
                    if (i < 1)
                        rowNode.SetAttribute("height", "50");
                    else
                        rowNode.SetAttribute("height", "27");

                    for (int j = 0; j < this.gridTotal.ColumnsCount; j++)
                    {
                        // Each cell is written in its own try. A failing cell is logged before the
                        // save is abandoned.
                        try
                        {
                            if (overlapCells.Contains(new Point(i, j)))
                            {
                                continue;
                            }

                            SourceGrid.Cells.Cell cNode = (SourceGrid.Cells.Cell)this.gridTotal[i, j];

                            XmlElement cellNode = xmlDoc.CreateElement("td");
                            cellNode.InnerText = cNode.Value != null ? cNode.Value.ToString() : string.Empty;
                            cellNode.SetAttribute("rowspan", cNode.RowSpan.ToString());
                            cellNode.SetAttribute("colspan", cNode.ColumnSpan.ToString());
                            cellNode.SetAttribute("realCol", cNode.Column.Index.ToString());

                            //如果是报价类型新增合价
                            if (cNode.CellType != null && cNode.CellType == "totalPriceCell")
                            {
                                cellNode.SetAttribute("cellType", "totalPriceCell");
                            }
                            else
                            {
                                cellNode.SetAttribute("cellType", "defaultCell");
                            }

                            if (this.titleRowsIndex2.Contains(i))
                            {
                                int proportion = Convert.ToInt32(this.gridTotal[i, j].Column.Width / Convert.ToSingle(this.gridTotal.Width) * 100);
                                cellNode.SetAttribute("width", proportion.ToString() + "%");
                                cellNode.SetAttribute("isEdit", "true");

                                SourceGrid.Cells.Cell firstRowCellNode = (SourceGrid.Cells.Cell)this.gridTotal[0, j];
                                if (firstRowCellNode.Tag != null)
                                {
                                    GridHeaderAttribute gridHeaderItem = (GridHeaderAttribute)firstRowCellNode.Tag;
                                    cellNode.SetAttribute("isNeedFill", gridHeaderItem.IsNeedFill);
                                    cellNode.SetAttribute("type", gridHeaderItem.Type);
                                    cellNode.SetAttribute("isMust", gridHeaderItem.IsMust);
                                    cellNode.SetAttribute("colType", gridHeaderItem.ColType);
                                    cellNode.SetAttribute("colHeaderAlignment", gridHeaderItem.ColHeaderAlignment);
                                    cellNode.SetAttribute("contentAlignment", gridHeaderItem.ContentAlignment);
                                }
                                else
                                {
                                    cellNode.SetAttribute("isEdit", "true");
                                    cellNode.SetAttribute("isNeedFill", "true");
                                    cellNode.SetAttribute("type", "string");
                                    cellNode.SetAttribute("isMust", "false");
                                    cellNode.SetAttribute("isEdit", "true");
                                    cellNode.SetAttribute("colType", "normal");
                                    cellNode.SetAttribute("colHeaderAlignment", "alignmentCenter");
                                    cellNode.SetAttribute("contentAlignment", "alignmentCenter");
                                }
                            }

                            rowNode.AppendChild(cellNode);

                            for (int rowSpanIndex = 0; rowSpanIndex < cNode.RowSpan; rowSpanIndex++)
                            {
                                for (int columnSpanIndex = 0; columnSpanIndex < cNode.ColumnSpan; columnSpanIndex++)
                                {
                                    overlapCells.Add(new Point(i + rowSpanIndex, j + columnSpanIndex));
                                }
                            }
                        }
                        catch (Exception ess)
                        {
                            LogHelper.WriteLog(ess.Message, ess);
                            throw;
                        }
                    }
                    rowNode.SetAttribute("isTitle", this.titleRowsIndex2.Contains(i).ToString());
                    SourceGrid.Cells.Cell oneCell = (SourceGrid.Cells.Cell)this.gridTotal[i, 0];
                    if (!string.IsNullOrEmpty(oneCell.RowType))
                    {
                        rowNode.SetAttribute("rowType", oneCell.RowType);
                    }
                    else if (i == 0)
                    {
                        rowNode.SetAttribute("rowType", _headerTypeStr);
                    }
                    root.AppendChild(rowNode);
                }

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                xmlDoc.Save(filePath);
            }
            catch (Exception es)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", es);
                throw;
            }
        }

        /// <summary>
        /// 重新生成报价html文件
        /// 根据报价清单xml和报价结果（总报价表）xml
        /// 将其转化为HTML，并保存
        /// </summary>
        public void ConvertMulGridFromXMLToHTML()
        {
            // Builds the paths of the saved list XML, total XML and full price table HTML under
            // Consts.BidEditPath from the names in _btInfo, and passes them to XmlInsertToHtml.
            string gridTotalXMLpath = Path.Combine(WELRITEC.BidFileMaker.Common.Consts.BidEditPath, _btInfo.MulTotalPriceGridXMLFileName);
            string gridMulXMLpath = Path.Combine(WELRITEC.BidFileMaker.Common.Consts.BidEditPath, _btInfo.MulPriceGridXMLFileName);
            string gridMulHTMLpat = Path.Combine(WELRITEC.BidFileMaker.Common.Consts.BidEditPath, _btInfo.MulPriceGridHtmlFileName);
            string fullTablePricepat = Path.Combine(WELRITEC.BidFileMaker.Common.Consts.BidEditPath, _btInfo.PriceTableHtmlFileName);

            XmlInsertToHtml(gridTotalXMLpath, gridMulXMLpath, fullTablePricepat);
        }


        /// <summary>
        /// 把报价清单的xml和报价结果的xml插入到html中
        /// </summary>
        /// <param name="xmlTotalPath"></param>
        /// <param name="xmlPath"></param>
        /// <param name="htmlPath"></param>
        public void XmlInsertToHtml(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // Replaces everything from the first "<table" to the end of the last "</table>" in the
            // HTML file with the list table followed by the total table, keeping the text around
            // them. end + 8 skips the eight characters of "</table>". A file without a table makes
            // Substring throw, which SaveData reports.
            Encoding ecoding = GetType(htmlPath);

            // The HTML is read and rewritten with the encoding detected from its bytes, so the
            // file keeps that encoding.
            StreamReader srhtml = new StreamReader(htmlPath, ecoding);
            string allContentStr = srhtml.ReadToEnd();
            srhtml.Close();

            int start = allContentStr.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int end = allContentStr.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);

            string beforTable = allContentStr.Substring(0,start);

            string afterTable = allContentStr.Substring(end + 8, allContentStr.Length - end - 8);

            // The list table goes before the total table, which matches the order on the form.
            string tableContent = InsertTableToHTML(xmlPath, ecoding);           
            string toTalTableContent= InsertTableToHTML(xmlTotalPath, ecoding);
            string fullContent = beforTable + tableContent + toTalTableContent + afterTable;


            StreamWriter sw = new StreamWriter(htmlPath, false, ecoding);
            sw.Write(fullContent);
            sw.Close();
        }

        /// <summary>
        /// xml转表格插入到html
        /// </summary>
        /// <param name="xmlTableFile"></param>
        /// <param name="ecoding"></param>
        /// <returns></returns>
        private string InsertTableToHTML(string xmlTableFile, Encoding ecoding)
        {
            // The saved XML already uses table, tr and td elements with rowspan and colspan, so
            // its text can go straight into HTML. Everything before the first "<tr", the XML
            // declaration and the root table tag, is replaced by a fixed table tag, and the root's
            // closing tag then closes that table.
            StreamReader sr = new StreamReader(xmlTableFile, Encoding.UTF8);
            string tableContent = sr.ReadToEnd();

            // When the HTML is not UTF-8 the table text is passed through GB2312 so it holds only
            // characters that encoding can write.
            if (ecoding != Encoding.UTF8)
            {
                tableContent = utf8_gb2312(tableContent);
            }

            sr.Close();

            //在表格前加一些待html属性描述的字符串
            string defaultStr = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";

            int start = tableContent.IndexOf("<tr");
            tableContent = defaultStr + tableContent.Substring(start, tableContent.Length - start);

            return tableContent;
        }

        /// <summary>
        /// Encodes the text as UTF-8, converts the bytes to GB2312 and decodes them again;
        /// characters GB2312 cannot represent are replaced by the encoding's fallback character and
        /// the rest come back unchanged.
        /// </summary>
        public string utf8_gb2312(string text)
        {
            Encoding utf8 = System.Text.Encoding.GetEncoding("utf-8");
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            byte[] temp = utf8.GetBytes(text);
            temp = Encoding.Convert(utf8, gb2312, temp);
            return gb2312.GetString(temp);
        }

        /// <summary>
        /// Opens the file read-only and returns the encoding chosen by GetEncodingType.
        /// </summary>
        public static Encoding GetType(string FILE_NAME)
        {
            FileStream fs = new FileStream(FILE_NAME, FileMode.Open, FileAccess.Read);
            Encoding r = GetEncodingType(fs);
            fs.Close();
            return r;
        }

        /// <summary>
        /// Reads the whole file and picks an encoding: UTF-8 when the bytes form valid UTF-8 or
        /// start with a fixed three-byte prefix, then two other fixed prefixes, otherwise
        /// Encoding.Default. Plain ASCII passes the UTF-8 test. An empty file also returns UTF-8,
        /// because IsUTF8Bytes is true for no bytes and the prefix checks never run.
        /// </summary>
        public static Encoding GetEncodingType(FileStream fs)
        {
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM
            Encoding reVal = Encoding.Default;

            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            int.TryParse(fs.Length.ToString(), out i);
            byte[] ss = r.ReadBytes(i);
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
                reVal = Encoding.Default;
            }

            r.Close();
            return reVal;
        }

        /// <summary>
        /// Checks that a byte sequence follows UTF-8 structure. For a lead byte of 0x80 or more the
        /// leading one bits are counted by shifting left within the byte: 0xE4 (11100100) gives 3,
        /// so two continuation bytes of the form 10xxxxxx must follow. A count of 1 or more than 6
        /// means an invalid lead byte and returns false. Data that ends in the middle of a sequence
        /// throws rather than returning false.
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
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        #endregion


        /// <summary>
        /// Handles clicks on the total cell when summing is off. Clicks elsewhere in gridTotal are
        /// ignored. The unit shown in the dialog is the list unit, or the total row's unit when the
        /// two differ, without the three-character prefix. On OK the dialog's formatted text goes
        /// into the cell and the typed number, 0 if it does not parse, is compared with TotalPrice
        /// to decide whether to raise the event.
        /// </summary>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.gridTotal.MouseCellPosition.Row == this._totalRowIndex && this.gridTotal.MouseCellPosition.Column == 1)
            {
                string unit = this._mulPriceFileItem.Unit.ToString().Trim();
                if (!this._unitIsSame)
                {
                    unit = this._totalPriceUnit;
                }
                if (unit.StartsWith("单位：") || unit.StartsWith("单位:"))
                {
                    unit = unit.Substring(3, unit.Length - 3);
                }
                FrmWriteTotalPrice frmPrice = new FrmWriteTotalPrice(unit);
                if (frmPrice.ShowDialog(this) == DialogResult.OK)
                {
                    string price = frmPrice.TotalPriceString;
                    this.gridTotal[this._totalRowIndex, 1].Value = price;
                    double tempPrice;
                    double.TryParse(frmPrice.txtPrice.Text.Trim(), out tempPrice);
                    if (tempPrice != this.TotalPrice)
                    {
                        if (totalPriceChangedEvent != null)
                            totalPriceChangedEvent(this._btInfo.PackId, tempPrice);
                        this.TotalPrice = tempPrice;
                    }
                }
                frmPrice.Dispose();
            }
        }

        /// <summary>
        /// Filters keys for numeric cells against the text before the key is applied: backspace
        /// always passes, a minus sign only at position 0 when none is present, a decimal point
        /// only when none is present. Other characters pass only when Char.IsNumber accepts them,
        /// which also includes non-ASCII numeric characters.
        /// </summary>
        private void boxEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x08)//退格键
            {

            }
            else
            {
                object cellVal = ((SourceGrid.Cells.Editors.TextBox)sender).GetEditedValue();
                string cur = "";
                if (cellVal != null)
                {
                    cur = cellVal.ToString();
                }
                SourceGrid.Cells.Editors.TextBox t = sender as SourceGrid.Cells.Editors.TextBox;
                if (e.KeyChar.Equals('-'))//负号
                {
                    if (((TextBoxBase)t.Control).SelectionStart > 0)
                    {
                        e.Handled = true;
                    }
                    if (cur.Length > 0 && cur[0] == '-')
                    {
                        e.Handled = true;
                    }
                }
                else if (e.KeyChar.Equals('.'))//小数点
                {
                    if (cur.Contains("."))
                    {
                        e.Handled = true;
                    }
                }
                else if (!Char.IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
            }

        }


        /// <summary>
        /// 控件初始化
        /// </summary>
        private void CtrlPRIRILORPriceTabel_Load(object sender, EventArgs e)
        {
            // Currency selection is enabled by Consts.IsCurrencySelect. Without it the selector
            // stays hidden and the unit label turns red.
            if (Consts.IsCurrencySelect)
            {
                // Binding the DataSource and setting Text can raise SelectedIndexChanged, which
                // rewrites lblUnit, recalculates and sets Consts.MulPriceGridChanged, which is put
                // back after. The preset currency is the first item's in BidPrice.xml.
                bool gridChanged = Consts.MulPriceGridChanged;
                InitializecbBox();
                string filepath = Consts.BidEditPath + "\\BidPrice.xml";
                BidPriceInfoList BidPriceInfos = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(filepath);
                if (null != BidPriceInfos)
                {
                    if (null != BidPriceInfos.BidPriceItems && BidPriceInfos.BidPriceItems.Count > 0)
                    {
                        if (null != BidPriceInfos.BidPriceItems[0].PriceItem)
                        {
                            comBoxCurrency.Text = BidPriceInfos.BidPriceItems[0].PriceItem.CurrencyName;
                        }
                    }
                }
                Consts.MulPriceGridChanged = gridChanged;


                // The total's unit is kept without its three-character prefix, e.g. "单位：万元" gives
                // "万元".
                if (this.lblUnit.Text.StartsWith("单位：") || this.lblUnit.Text.StartsWith("单位:"))
                {
                    _TotalcurrencyUnit = this.lblUnit.Text.Substring(3, this.lblUnit.Text.Length - 3);
                }
            }
            else
            {
                comBoxCurrency.Visible = false;
                labCurrency.Visible = false;
                lblUnit.ForeColor = Color.Red;
            }

            // Runs after layout so row heights and the grid width are final before the list column
            // widths are set.
            ResetGridSize();


            // Total column widths are recomputed from the file percentages now that gridTotal has
            // its laid-out width.
            if (File.Exists(this._totalPriceXml))
            {
                ReSetTotalPriceSize(this._totalPriceXml);
            }

            // Emptying the clipboard means the right-click paste menu does not appear until new
            // text is copied.
            Clipboard.Clear();
        }
        private void InitializecbBox()
        {
            // DisplayMember and ValueMember are set before DataSource so the list binds with names
            // shown and codes as values.
            this.comBoxCurrency.DisplayMember = "CurrencyName";
            this.comBoxCurrency.ValueMember = "CurrencyCode";
            this.comBoxCurrency.DataSource = CurrencyType.getCurrencyTypeList();
        }

        private string getCurrencyNameByCode(string str)
        {
            // Returns the name of the first currency whose code equals the argument, or null when
            // no currency has that code or its name is null.
            CurrencyData cd = CurrencyType.getCurrencyTypeList().Find((CurrencyData x) => { return x.CurrencyCode == str; });
            if (cd != null && cd.CurrencyName != null)
            {
                return cd.CurrencyName;
            }
            else
            {
                return null;
            }
        }
        private string getCurrencyUnitByCode(string str)
        {
            // Same lookup as getCurrencyNameByCode but returns the currency's unit text, or null.
            CurrencyData cd = CurrencyType.getCurrencyTypeList().Find((CurrencyData x) => { return x.CurrencyCode == str; });
            if (cd != null && cd.CurrencyUnit != null)
            {
                return cd.CurrencyUnit;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds the unit label from the selected currency's unit and keeps a 万 scale: a label
        /// with 万 and a currency unit X becomes "单位：万X", otherwise "单位：X". The listeners are then
        /// told, the totals recalculated and the grid marked as changed.
        /// </summary>
        private void comBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comBoxCurrency.SelectedValue != null)
            {
                if (this.lblUnit.Text.Contains("万"))
                {
                    this.lblUnit.Text = "单位：万" + getCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
                else
                {
                    this.lblUnit.Text = "单位：" + getCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }

                _TotalcurrencyUnit = this.lblUnit.Text.Substring(3, this.lblUnit.Text.Length - 3);

            }
            if (CurrencySelectedChangedEvent != null)
            {
                CurrencySelectedChangedEvent(comBoxCurrency.Text, comBoxCurrency.SelectedValue.ToString());
            }
            ReCalcTotalPrice(this.gridMulPrice);
            Consts.MulPriceGridChanged = true;
        }

        /// <summary>
        /// 切换货币种类
        /// </summary>
        /// <param name="CurrencyName"></param>
        /// <param name="CurrencyCode"></param>
        public void CurrencyChanged(string CurrencyName, string CurrencyCode)
        {
            this.comBoxCurrency.Text = CurrencyName;
        }

        #region IController 成员

        /// <summary>
        /// This control is added as a controller to both grids, so the IController members below
        /// run for cell events in either grid.
        /// </summary>
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        public void OnClick(CellContext sender, EventArgs e)
        {
            // A click clears any tooltip shown while hovering.
            OnMouseLeave(sender, e);
        }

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
        /// Shows the full cell text as a tooltip only when its measured width exceeds twice the
        /// column width minus 4. For a 100-pixel column the limit is 192, so text measuring 250
        /// gets a tooltip. Empty cells clear and hide it.
        /// </summary>
        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                SourceGrid.Grid myGrid = sender.Grid as SourceGrid.Grid;
                SourceGrid.Cells.Cell myCell = sender.Cell as SourceGrid.Cells.Cell;
                int width = myGrid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                System.Drawing.Size cellSzie = sender.Measure(new System.Drawing.Size());
                if ((width - 4) * 2 < cellSzie.Width)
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

        /// <summary>
        /// Ignores changes made while the list grid is loading. Edits in either grid mark the form
        /// changed, but only list grid edits recalculate.
        /// </summary>
        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            if (!isLoadingGrid)
            {
                Consts.MulPriceGridChanged = true;
                this._isValueChanged = true;
                SourceGrid.Grid g = sender.Grid as SourceGrid.Grid;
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
        /// Keeps the list grid and the total panel in proportion whenever the grid area is resized.
        /// </summary>
        private void pnlGrid_SizeChanged(object sender, EventArgs e)
        {
            ResetGridSize();
        }


        /// <summary>
        /// Imports the first sheet of an .xls or .xlsx workbook through NPOI. The header row must
        /// match the list grid's header, otherwise nothing changes. Then all data rows are removed
        /// and the sheet's rows after the header are appended one by one. Values go through
        /// OnValueChanged, so totals are recalculated as they arrive.
        /// </summary>
        private void importBTN_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel文件|*.xlsx;*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (FileStream fileStream = File.Open(dialog.FileName, FileMode.Open, FileAccess.Read))
                    {
                        IWorkbook book = WorkbookFactory.Create(fileStream);
                        ISheet priceSheet = book.GetSheetAt(0);
                        // LastRowNum is zero-based and the loop includes it, so the sheet's last
                        // row is read.
                        int rowCount = priceSheet.LastRowNum;
                        int colCount = this.gridMulPrice.Columns.Count;

                        //校验表头
                        if (!CheckImportFile(priceSheet))
                        {
                            FrmMessage.ShowModal(string.Format("导入的 {0} 表头格式错误！", priceSheet.SheetName));
                            return;
                        }

                        //清除原来的数据
                        if (this.gridMulPrice.RowsCount > 1)
                            this.gridMulPrice.Rows.RemoveRange(1, this.gridMulPrice.RowsCount - 1);

                        for (int i = _startRowIndex; i <= rowCount; i++)
                        {
                            IRow row = priceSheet.GetRow(i);
                            if (row == null)
                                continue;

                            // On the last sheet row, text in any cell before the price column
                            // containing one of four total keywords ends the import, so a closing
                            // total row is not added; rows read before it stay.
                            if (rowCount == i)
                            {
                                for (int l = 0; l < this._priceColIndex; l++)
                                {
                                    NPOI.SS.UserModel.ICell cell = row.GetCell(l);
                                    if (cell != null)
                                    {
                                        string val = cell.ToString();
                                        if (val.Contains("合计") || val.Contains("合价") || val.Contains("总计") || val.Contains("总价"))
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                            this.InserRowMethod(this.gridMulPrice.RowsCount);
                            ResetGridSize();
                            // j1 is the row just appended; cells are copied by position for every
                            // grid column, and missing sheet cells become empty text.
                            for (int j1 = this.gridMulPrice.RowsCount - 1, j2 = 0; j2 < colCount; j2++)
                            {
                                this.gridMulPrice[j1, j2].Value = row.GetCell(j2) == null ? "" : row.GetCell(j2).ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only an exact IOException gets the "file already open" message; its
                    // subclasses, such as a missing file, take the general branch.
                    if (ex.GetType() == typeof(System.IO.IOException)) FrmMessage.ShowModal("当前导入的文件已经打开！请关闭后重试！");
                    else
                    {
                        FrmMessage.ShowModal(ex.Message);
                        LogHelper.WriteLog(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Looks for a sheet row whose trimmed first cell equals the list grid's first header text
        /// and sets _startRowIndex to the row after it. That row must have as many cells as the
        /// grid has columns and the same trimmed text in every non-empty cell; a mismatch in count
        /// returns false at once. When several rows match, the last one sets the start row. No
        /// match returns false.
        /// </summary>
        private bool CheckImportFile(ISheet priceSheet)
        {
            bool isEffective = true;
            bool exit = false;
            try
            {
                string cellval = this.gridMulPrice[0, 0].Value.ToString();
                foreach (IRow rows in priceSheet)
                {
                    if (rows != null && rows.GetCell(0) != null && cellval == rows.GetCell(0).ToString().Trim())
                    {
                        exit = true;
                        this._startRowIndex = rows.RowNum + 1;

                        if (this.gridMulPrice.ColumnsCount != rows.Cells.Count) return false;

                        for (int j = 0; j < this.gridMulPrice.ColumnsCount; j++)
                        {
                            if (rows.GetCell(j) != null)
                            {
                                if (this.gridMulPrice[0, j].Value.ToString() != rows.GetCell(j).ToString().Trim())
                                {
                                    isEffective = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.ToString());
                throw new Exception(exp.Message);
            }

            if (exit) return isEffective;

            return false;
        }

        //右键“粘贴文本”事件
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Context menu version of the paste button; both go through ConverFromExcelToGrid with
            // the clipboard text.
            string str = Clipboard.GetText();
            if (!string.IsNullOrEmpty(str))
            {
                this.ConverFromExcelToGrid(str, this.gridMulPrice);
            }
        }

        //添加行事件
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // Marks the form changed before inserting, so the empty row alone is enough to make
            // SaveData write the files.
            this._isValueChanged = true;
            Consts.MulPriceGridChanged = true;
            RangeRegion selectRegion = this.gridMulPrice.Selection.GetSelectionRegion();
            if (this.gridMulPrice.Selection != null && selectRegion.m_RangeCollection.Count > 0)
            {
                // The new row goes right after the first selected range: a selection ending on row
                // 3 inserts at row 4. With no selection the row is appended.
                int endRow = selectRegion.m_RangeCollection[0].End.Row + 1;
                if (endRow > 0)
                    this.InserRowMethod(endRow);
                else
                    this.InserRowMethod(this.gridMulPrice.Rows.Count);
            }
            else
                this.InserRowMethod(this.gridMulPrice.Rows.Count);

            ResetGridSize();
        }

        //删除行事件
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Nothing happens when the active cell is on the header row.
            if (this.gridMulPrice.Selection != null && this.gridMulPrice.Selection.ActivePosition.Row > 0
                )
            {
                RangeRegion selectRegion = this.gridMulPrice.Selection.GetSelectionRegion();
                if (selectRegion.m_RangeCollection.Count == 0)
                    return;

                Consts.MulPriceGridChanged = true;
                int startRow = selectRegion.m_RangeCollection[0].Start.Row;
                int startCol = selectRegion.m_RangeCollection[0].Start.Column;
                int rowCount = selectRegion.m_RangeCollection[0].RowsCount;
                // A selection starting on the header row is trimmed to start at row 1: rows 0 to 2
                // become two rows starting at row 1.
                if (startRow < 1)
                {
                    rowCount -= 1 - startRow;
                    startRow = 1;
                }

                #region 删除非空的行时弹出警告窗口
                // Only the first row to be deleted is checked for values before asking for
                // confirmation.
                bool isNotNull = false;

                for (int i = 0; i < this.gridMulPrice.Columns.Count; i++)
                {
                    if (this.gridMulPrice[startRow, i].Value != null)
                    {
                        isNotNull = true;
                        break;
                    }
                }

                if (isNotNull)
                {
                    if (FrmMessage.Show("该行存在非空单元格，是否继续删除?", FrmMessageType.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                #endregion

                #region 拆分跨行的合并单元格
                for (int i = 0; i < this.gridMulPrice.Columns.Count; i++)
                {
                    if (this.gridMulPrice[startRow, i] != null)
                    {
                        int realRowSpan = this.gridMulPrice[startRow, i].RowSpan;

                        if (realRowSpan > rowCount)
                        {
                            // A merged cell starting on the first row to delete and reaching past
                            // the deleted rows is moved below them with its span shortened by
                            // their number, so removing the rows does not take the merge away.
                            if (this.gridMulPrice[startRow, i].Range.Start.Row == startRow)
                            {
                                int realColSpan = this.gridMulPrice[startRow, i].ColumnSpan;
                                object realValue = this.gridMulPrice[startRow, i].Value;

                                this.gridMulPrice[startRow, i] = null;

                                this.gridMulPrice[startRow + rowCount, i] = new SourceGrid.Cells.Cell();
                                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                                SourceGrid.Cells.Editors.TextBox stringEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));

                                this.gridMulPrice[startRow + rowCount, i].Editor = stringEditor;

                                this.gridMulPrice[startRow + rowCount, i].View = view;
                                this.gridMulPrice[startRow + rowCount, i].RowSpan = realRowSpan - rowCount;
                                this.gridMulPrice[startRow + rowCount, i].ColumnSpan = realColSpan;
                                this.gridMulPrice[startRow + rowCount, i].Value = realValue;

                                this.gridMulPrice.InvalidateRange(selectRegion.m_RangeCollection[0]);
                            }
                        }
                    }
                }
                #endregion

                for (int i = 0; i < rowCount; i++)
                {
                    // Removing at the same index repeatedly works because each removal moves the
                    // next row up into that index.
                    this.gridMulPrice.Rows.Remove(startRow);
                }

                //重新计算总价
                ReCalcTotalPrice(this.gridMulPrice);
                this._isValueChanged = true;

                //在删除行之后重新调整表格大小
                ResetGridSize();
            }
        }
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // Does nothing when the clipboard holds no text.
            string clipStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipStr))
            {
                this.ConverFromExcelToGrid(clipStr, this.gridMulPrice);
            }
        }

        //表格的右键菜单
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                //剪贴板有文本时，把点击位置转换为屏幕坐标并弹出粘贴菜单
                string str = Clipboard.GetText();
                if (!string.IsNullOrEmpty(str))
                {
                    // e.Location is in the grid's coordinates but is offset by a fixed amount and
                    // converted through this control's PointToScreen to place the menu.
                    Point pp = new Point(e.Location.X + 60, e.Location.Y + 135);
                    this.contextMenuStrip1.Show(this.PointToScreen(pp));
                }
            }
        }


    }
}
