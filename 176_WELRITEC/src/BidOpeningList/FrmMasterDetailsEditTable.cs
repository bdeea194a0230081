/*
 * Edits one master bid-price table and produces its documents. Metadata (name, bidder title,
 * currency or rate unit, notes) is loaded into mulPriceFileItem, and the main and total grids are
 * built from XML files in the temp edit directory. Each main-grid row may link to a detail table
 * kept in _bidPriceTableItemInfo.SubjectSubItem. After construction the caller must call InitData,
 * which loads metadata, main grid and total grid in that order. Handlers edit labels, rows,
 * columns and the SourceGridCloumn tags on header row 0, and currentType tells SaveFileItemData
 * which field to write. BtnNext_Click saves all three files, then Finish regenerates Word and HTML
 * for the master and every sub-table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;

using DevAge.Drawing;

using Comm.Library;

using WELRITEC.BaseModel;
using MulPriceFileItem = WELRITEC.PriceModels.MulPriceFileItem;
using WELRITEC.BaseLibrary;

using WELRITEC.BidOpeningList.Common;
using WELRITEC.BidOpeningList.Controls;
using WELRITEC.BidOpeningList.FileHelper;

using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidOpeningList.Controls.FrmDispose.MasterDetails;
using WELRITEC.BidPriceLibrary.FileHelper;


namespace WELRITEC.BidOpeningList
{
    public partial class FrmMasterDetailsEditTable : Form
    {
        private List<int> autoAddColumnsIndex = new List<int> { };
        private List<int> imageColumnsIndex = new List<int> { };      //保存图片列

        private List<int> editColsIndex = new List<int>();
        private List<int> titleRowsIndex = new List<int>();
        private List<int> totalPriceTitleColumnIndex = new List<int>();

        /// <summary>
        /// Raised from inside Finish, on the UI thread, after the master and sub-table documents
        /// have been regenerated and copied. It passes the pack id and the price table type of
        /// _bidPriceTableItemInfo, so subscribers can refresh whatever lists that pack.
        /// </summary>
        public event FinishBidOpeningList MultiplyPriceFinishEvent;

        /// <summary>
        /// Raised only through OnForwardEvent, which the back button calls. This form does nothing
        /// else on that click, so saving or discarding edits before leaving is up to the
        /// subscriber.
        /// </summary>
        public event EventHandler ForwardEvent;

        /// <summary>
        /// Both indexes start at -1, meaning no such column is known. AddColumn_Click and
        /// DeleteColumn_Click keep them aligned with the grid after columns shift. For example,
        /// with priceColIndex 4, inserting at column 3 moves it to 5, and deleting column 4 sets it
        /// back to -1.
        /// </summary>
        private int priceNameColIndex = -1;   // 报价名称列
        private int priceColIndex = -1;       // 报价列
        /// <summary>
        /// Top-left cell of the selection, recorded by gridMulPrice_Click and the header alignment
        /// handlers. SelectDefaulGridRow reads them, so before any click they are 0 and point at
        /// the first header cell.
        /// </summary>
        private int currentRow;
        private int currentCol;


        /// <summary>
        /// Chooses which metadata field SaveFileItemData writes: Name, Title, Unit or Instruction.
        /// Click handlers set it before editing starts. GridCol, set when the grid is clicked,
        /// makes SaveFileItemData write nothing.
        /// </summary>
        private MulPriceEditType currentType = MulPriceEditType.Name;

        /// <summary>
        /// Supplies every file name used here and the SubjectSubItem list of detail tables. It is
        /// set by the second constructor or by InitData. Most methods dereference it without a
        /// check, so InitData has to run before any load, save or finish path.
        /// </summary>
        private BidPriceTableItemInfo _bidPriceTableItemInfo = null;

        /// <summary>
        /// In-memory copy of the item XML. ImportPriceItem replaces it with the file's contents,
        /// handlers change single fields, and SaveGridItemData writes the whole object back.
        /// </summary>
        private MulPriceFileItem mulPriceFileItem = new MulPriceFileItem();

        /// <summary>
        /// Temp edit directory. Every item, grid, doc and html path here is combined with it.
        /// Finish later copies the results from this directory to the final edit directory.
        /// </summary>
        private string _editPath;
        /// <summary>
        /// 初始化数据是否成功
        /// </summary>
        public bool isInitData = false;
        /// <summary>
        /// RowType markers that InsertColumn compares against a neighbouring cell. They decide
        /// whether a new cell becomes a column header, a subtotal cell or a plain data cell.
        /// </summary>
        private string _headerTypeStr = "header";
        private string _dataTypeStr = "data";
        private string _totalPriceTypeStr = "totalPrice";
        private string _isCanFillRow = "true";
        /// <summary>
        /// Background colours InsertColumn gives new cells: the green tone for cells beside a
        /// totalPrice row, white for data rows.
        /// </summary>
        private Color subtotalRowColor = Color.FromArgb(102, 255, 102);
        private Color dataRowColor = Color.White;
        /// <summary>
        /// Maps each currency name to its position in cbxCurrency, in the order the rows appear in
        /// the currency table. It is filled once in InitializeComponentStyle.
        /// </summary>
        private Dictionary<string, int> dicCurrency = new Dictionary<string, int>();
        /// <summary>
        /// Shared controller instances. SetGridControl attaches _isNumControl to body cells of
        /// columns typed "number", and _headerNullControl to every row-0 cell. Because each cell
        /// gets the same instance, removing it before adding it again keeps at most one copy per
        /// cell.
        /// </summary>
        CustomEvents _isNumControl = new CustomEvents();
        CustomEvents _headerNullControl = new CustomEvents();

        /// <summary>
        /// Radio button in the data-type group that was checked just before the user went for
        /// rbNumber. rbNumber_KeyDown and rbNumber_MouseEnter record it, and
        /// rbNumber_CheckedChanged re-checks it when the user declines converting a price column.
        /// </summary>
        private RadioButton _numBeforeRb = null;
        /// <summary>
        /// Filled by ClickEvent_EditStarted_Header only when the header cell was non-empty. It is
        /// read back by editEvent_EditEnded_Header when the edit leaves the header blank.
        /// </summary>
        private string _headerEnitStartValue = "";      // 表头原始值
        private int lastCurrencySelectedIndex = -1;

        /// <summary>
        /// 币种数据
        /// </summary>
        public DataSet dsCurrency
        {
            // Currency table with name, code and comma-separated unit columns.
            // InitializeComponentStyle assigns it, and cbxCurrency_SelectedIndexChanged,
            // SaveFileItemData and Finish query it by currency name through DataTable.Select.
            get;
            set;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMasterDetailsEditTable()
        {
            // InitializeComponent must run first because both the controller wiring and the style
            // setup touch designer-created controls. This overload leaves _bidPriceTableItemInfo
            // null, so the combo handlers fired during setup skip saving, and InitData must supply
            // the item later.
            InitializeComponent();
            InitGridControlers();
         

            // 初始化控件样式
            InitializeComponentStyle();

            // Finish is also registered as the loader's thread method, so it may run off the UI
            // thread. That is why it uses Invoke for UI work.
            _editPath = Consts.TempBidOpeningEditPath;

            // 初始化遮罩层
            asynchUpdateMulPriceDoc.OnThreadMethod += Finish;
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it also keeps the item so later
        /// handlers can build paths. Nothing is loaded from disk here; InitData still has to be
        /// called. Only COMException is caught and logged; any other exception, for example from a
        /// duplicate currency name, leaves the constructor.
        /// </summary>
        public FrmMasterDetailsEditTable(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            try
            {

                InitializeComponent();
                InitGridControlers();
                // 初始化控件样式
                InitializeComponentStyle();

                _bidPriceTableItemInfo = bidPriceTableItemInfo;
                _editPath = WELRITEC.BidOpeningList.Common.Consts.TempBidOpeningEditPath;

                // 初始化遮罩层
                asynchUpdateMulPriceDoc.OnThreadMethod += Finish;
            }
            catch (System.Runtime.InteropServices.COMException comException)
            {
                LogHelper.WriteLog("异常", comException);
            }
        }

        /// <summary>
        /// 事件处理程序
        /// </summary>
        private void InitGridControlers()
        {
            // Hooks the three grid checks to the controller objects. They take effect only once
            // SetGridControl attaches the controllers to cells, which happens after a grid is
            // built and again after rows, columns or imports change it.
            _isNumControl.EditEnded += new EventHandler(editEvent_EditEnded_Body);
            _headerNullControl.EditStarted += new EventHandler(ClickEvent_EditStarted_Header);
            _headerNullControl.EditEnded += new EventHandler(editEvent_EditEnded_Header);
        }
        /// <summary>
        /// 初始化界面样式
        /// </summary>
        private void InitializeComponentStyle()
        {
            // Applies the shared navigation colour to both buttons and loads the currency list. It
            // has a try/finally with no catch, so a read failure or a duplicate currency name
            // propagates to the constructor.
            btnForward.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            btnNext.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;

            // The same DataSet object is kept in dsCurrency, and later lookups use it after this
            // method returns.
            DataSet ds = dsCurrency = new DataSet();
            try
            {
                dicCurrency.Clear();

                // Unit.xml in the platform resource folder takes precedence. Without it, a
                // built-in document with a single currency entry is parsed instead. Either way
                // ReadXml infers a table of type rows whose name, code and unit columns the rest
                // of the form reads.
                string path = System.IO.Path.Combine(Consts.PlatformResPath, "Unit.xml");
                if (System.IO.File.Exists(path))
                {
                    ds.ReadXml(path);
                }
                else
                {

                    string xmlStringContent = "";
                    xmlStringContent += @"<?xml version=""1.0"" encoding=""utf-8""?>";
                    xmlStringContent += @"<Data>";
                    xmlStringContent += @"<type>";
                    xmlStringContent += @"<name>人民币</name>";
                    xmlStringContent += @"<code>CNY</code>";
                    xmlStringContent += @"<unit>元,万元</unit>";
                    xmlStringContent += @"</type>";
                    xmlStringContent += @"</Data>";
                    // The inline XML is read through a StringReader wrapped in an XmlTextReader
                    // that ignores whitespace. The resulting tables look the same as those read
                    // from the file.
                    System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(new System.IO.StringReader(xmlStringContent));
                    xmlReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
                    ds.ReadXml(xmlReader);
                }
                int index = 0;
                // The dictionary position and the combo item position advance together, so
                // dicCurrency[name] equals that name's index in cbxCurrency. Dictionary.Add throws
                // ArgumentException on a repeated name, which aborts the setup.
                foreach (DataRowView drv in ds.Tables[0].DefaultView)
                {
                    dicCurrency.Add(drv["name"].ToString(), index);
                    cbxCurrency.Items.Add(drv["name"].ToString());
                    index++;
                }
                // Setting index 0 fires cbxCurrency_SelectedIndexChanged, which fills the unit
                // combo and sets lblCurrency and lblUnit. It needs at least one currency row.
                // Setting cbxItemUnit to 0 then fires cbxItemUnit_SelectedIndexChanged, which
                // overwrites lblUnit with the rate symbol; ImportPriceItem later replaces both
                // labels from the file.
                cbxCurrency.SelectedIndex = 0;
                cbxItemUnit.SelectedIndex = 0;
            }
            finally
            {
                if (ds != null) ds.Dispose();
            }
        }


        /// <summary>
        /// Compares the committed index with lastCurrencySelectedIndex, but both branches return
        /// without doing anything else. All currency changes are handled in
        /// cbxCurrency_SelectedIndexChanged.
        /// </summary>
        private void cbxCurrency_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cbxCurrency.SelectedIndex == lastCurrencySelectedIndex)
            {
                return;
            }

            return;
        }

        /// <summary>
        /// Rebuilds the unit list for the chosen currency. Single quotes in the name are doubled so
        /// the Select filter stays valid, and the first matching row is used. Its unit text is
        /// split on commas: "a,b" gives two units and the first is selected. An empty unit text
        /// leaves the list empty, index -1 and lblUnit "". Any exception, such as no selected item
        /// or no matching row, is logged, and the labels fall back to fixed default texts.
        /// </summary>
        private void cbxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow row = dsCurrency.Tables[0].Select("name='" + cbxCurrency.SelectedItem.ToString().Replace("'", "''") + "'")[0];
                string[] arr = new string[0];
                if (row["unit"].ToString() != "")
                {
                    arr = row["unit"].ToString().Split(',');

                }
               
                cbxCurrencyUnit.Items.Clear();
                for (int i = 0; i < arr.Length; i++)
                {
                    cbxCurrencyUnit.Items.Add(arr[i]);
                }
                lblCurrency.Text = cbxCurrency.SelectedItem.ToString();
                // Setting the unit index raises cbxCurrencyUnit_SelectedIndexChanged whenever the
                // handler is attached. That handler also sets lblUnit and, once an item is loaded,
                // rewrites the item XML with currentType Unit.
                cbxCurrencyUnit.SelectedIndex = cbxCurrencyUnit.Items.Count > 0 ? 0 : -1;
                lblUnit.Text = Convert.ToString(cbxCurrencyUnit.SelectedItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // 异常处理
                lblCurrency.Text = "人民币";
                lblUnit.Text = "元";
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="bidPriceTableItemInfo"></param>
        public void InitData(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            // isInitData is set before anything can fail, so it says that loading was attempted,
            // not that it succeeded. The order matters: the item file must exist before
            // ImportPriceItem reads it, ImportData builds the main grid that SetGridControl walks,
            // and the total grid comes last. ImportData throws when the grid XML is missing, and
            // InitData does not catch that.
            isInitData = true;
            this._bidPriceTableItemInfo = bidPriceTableItemInfo;

            string filePath = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceItemXmlFileName);

            // 如果在Edit目录找不到item文件就从模板复制到Edit目录
            bool isExis = System.IO.File.Exists(filePath);
            // When the item XML is not yet in the temp edit directory, the manager copies this
            // table's template files there first. A reopened table keeps its edited files instead
            // of being reset to the template.
            if (!isExis)
            {
                // 将模板文件夹中的文件复制到Edit目录
                FrmMainControl.Manager.CopyTemplateFileByType(_bidPriceTableItemInfo);
            }

            // 导入报价项
            ImportPriceItem();

            //导入
            ImportData();
            SetGridControl();

            // 导入报价数据
            ImportTotalPriceData();
     
        }

        /// <summary>
        /// 导入报价项
        /// </summary>
        private void ImportPriceItem()
        {
            // Loads the item XML into mulPriceFileItem and reflects it in the labels and the unit
            // panel. A missing file returns with the defaults from InitializeComponentStyle still
            // shown.
            try
            {
                string path = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceItemXmlFileName);
                if (!System.IO.File.Exists(path))
                {
                    return;
                }
                mulPriceFileItem = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(path);

                lblName.Text = mulPriceFileItem.Name;
                lblTitle.Text = mulPriceFileItem.Title;
                lblUnit.Text = mulPriceFileItem.Unit;
                lblCurrency.Text = mulPriceFileItem.CurrencyName;
                rtxtMemo.Text = mulPriceFileItem.Instruction;


                // Three handlers are detached while values are set from the file, so loading does
                // not rewrite PriceUnitType or rebuild labels from the combo defaults.
                // cbxItemUnit's handler stays attached; an index change in the rate branch
                // therefore sets currentType to Unit and rewrites the item XML.
                rbRate.CheckedChanged -= rbRate_CheckedChanged;
                cbxCurrency.SelectedIndexChanged -= cbxCurrency_SelectedIndexChanged;
                cbxCurrencyUnit.SelectedIndexChanged -= cbxCurrencyUnit_SelectedIndexChanged;
                // PriceUnitType is kept as the enum's integer formatted with two digits, so the
                // comparison is a string match against that form.
                if (mulPriceFileItem.PriceUnitType == ((int)PriceUnitTypeEnum.Currency).ToString("00"))
                {
                    lblCurrency.Text = mulPriceFileItem.CurrencyName;
                    lblUnit.Text = mulPriceFileItem.Unit;
                    rbCurrency.Checked = true;
                    lblCurrencyStr.Visible = true;
                    lblCurrency.Visible = true;
                    gbCurrency.Height = 65;
                    gbUnit.Height = 65;
                    gbRate.Height = 0;
                    // The currency handler is detached, so it is called directly to refill the
                    // unit list for the stored currency. Since it resets both labels to the
                    // combo's first entries, they are restored from the file afterwards.
                    cbxCurrency.SelectedItem = lblCurrency.Text;
                    cbxCurrency_SelectedIndexChanged(cbxCurrency, EventArgs.Empty);
                    cbxCurrencyUnit.SelectedItem = mulPriceFileItem.Unit;
                    lblCurrency.Text = mulPriceFileItem.CurrencyName;
                    lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    lblCurrency.Text = mulPriceFileItem.CurrencyName;
                    lblUnit.Text = mulPriceFileItem.Unit;
                    // Maps the stored rate symbol to its position in cbxItemUnit (%, ‰, ‱ in that
                    // order). Any other unit text, including a currency unit, falls back to index
                    // 0.
                    switch (mulPriceFileItem.Unit)
                    {
                        case "%":
                            cbxItemUnit.SelectedIndex = 0;
                            break;
                        case "‰":
                            cbxItemUnit.SelectedIndex = 1;
                            break;
                        case "‱":
                            cbxItemUnit.SelectedIndex = 2;
                            cbxItemUnit.SelectedItem = "‱";
                            break;
                        default:
                            cbxItemUnit.SelectedIndex = 0;
                            break;
                    }
                    lblCurrencyStr.Visible = false;
                    lblCurrency.Visible = false;
                    gbRate.Height = 65;
                    gbCurrency.Height = 0;
                    gbUnit.Height = 0;
                    // Checked while rbRate's handler is detached, so PriceUnitType is not
                    // rewritten and no save happens during load.
                    rbRate.Checked = true;
                }


                // Heights 600 and 0 show the column-attribute panel and hide the unit panel.
                // lblCurrency_Click swaps them the other way.
                pnlDesignMain.Height = 600;
                pnlDesignUnit.Height = 0;

                this.Refresh();
}
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // The finally block runs even if the method returned before detaching anything, so
                // handlers are removed before being added. This leaves exactly one subscription on
                // each path and avoids duplicate saves on later selections.
                rbRate.CheckedChanged -= rbRate_CheckedChanged;
                rbRate.CheckedChanged += rbRate_CheckedChanged;
                cbxCurrency.SelectedIndexChanged -= cbxCurrency_SelectedIndexChanged;
                cbxCurrency.SelectedIndexChanged += cbxCurrency_SelectedIndexChanged;
                cbxCurrencyUnit.SelectedIndexChanged -= cbxCurrencyUnit_SelectedIndexChanged;
                cbxCurrencyUnit.SelectedIndexChanged += cbxCurrencyUnit_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        public void ImportData()
        {
            //获得多项报价信息文件
            string path = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceGridXMLFileName);
            // A missing grid file throws before the try, so the caller of InitData sees it and
            // SelectDefaulGridRow does not run. Failures while building the grid are only logged.
            if (!System.IO.File.Exists(path))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");

            }
            try
            {

                //创建表格适配器
                WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.BidPriceSourceGridBuilder sourceGridBuilder = new WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.BidPriceSourceGridBuilder(path);

                // The director fills gridMulPrice from the XML. The code then reads the table
                // model back from the grid's Tag, and its ColumnCount marks where the model's own
                // columns end.
                WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.Construct(this.gridMulPrice, sourceGridBuilder);
                SourceGridTable table = this.gridMulPrice.Tag as SourceGridTable;
                // Only for a total table, or when no sub-type is set, two extra columns are
                // appended after the model's columns: a checkbox column and an edit-button column.
                // For a 5-column model the grid becomes 7 wide, with the checkbox at index 5 and
                // the button at index 6. ExportXML subtracts the same 2 when saving.
                if (_bidPriceTableItemInfo.SubjectItemPriceTableType == null
                    || _bidPriceTableItemInfo.SubjectItemPriceTableType == Enum.GetName(typeof(SubjectItemDefaultEnum), SubjectItemDefaultEnum.totalTable))
                {
                    pnlExOperator.Visible = true;
                    gridMulPrice.Redim(gridMulPrice.RowsCount, gridMulPrice.ColumnsCount + 2);
                    for (int i = 0; i < gridMulPrice.Rows.Count; i++)
                    {
                        // Rows without a SourceGridRow tag get no checkbox or button cells and
                        // stay blank in the extra columns.
                        SourceGridRow rowObject = gridMulPrice.Rows[i].Tag as SourceGridRow;
                        if (rowObject == null)
                        {
                            continue;
                        }
                        // Title rows, marked by IsTitle "true" in any letter case, get header
                        // cells for the two extra columns. Other rows get a checkbox bound to
                        // IsCanFillRow and an edit button. An empty IsCanFillRow is stored as
                        // "false" first, so the checkbox always starts from a valid string.
                        if (!string.IsNullOrEmpty(rowObject.IsTitle) && rowObject.IsTitle.ToLower() == "true")
                        {
                            gridMulPrice[i, table.ColumnCount] = WELRITEC.BidOpeningList.FileHelper.SourceGridFileHelper.GenerateHeader(new SourceGridCloumn { ContentValue = "是否合计" });
                            gridMulPrice[i, table.ColumnCount + 1] = WELRITEC.BidOpeningList.FileHelper.SourceGridFileHelper.GenerateHeader(new SourceGridCloumn { ContentValue = "查看明细" });

                        }
                        else
                        {
                            if (string.IsNullOrEmpty(rowObject.IsCanFillRow))
                            {
                                rowObject.IsCanFillRow = "false";
                            }
                            gridMulPrice[i, table.ColumnCount] = WELRITEC.BidOpeningList.FileHelper.SourceGridFileHelper.GenerateCell(rowObject, new SourceGridCloumn { Type = "checkbox", ContentValue = rowObject.IsCanFillRow }, this.btnCheckChange_Click);
                            gridMulPrice[i, table.ColumnCount + 1] = WELRITEC.BidOpeningList.FileHelper.SourceGridFileHelper.GenerateCell(rowObject, new SourceGridCloumn { Type = "button", ContentValue = "编辑" }, this.btnEdit_Click);

                        }
                    }

                    gridMulPrice.Columns[table.ColumnCount].Width = 100;
                    gridMulPrice.Columns[table.ColumnCount + 1].Width = 100;

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
            finally
            {
                // Runs on both success and logged failure, so the column-attribute panel always
                // shows the first header cell's settings after a load attempt.
                SelectDefaulGridRow();
            }
        }

        /// <summary>
        /// Writes the checkbox state back into the row's SourceGridRow as "true" or "false".
        /// ExportXML serializes that string, because the checkbox cell itself has no
        /// SourceGridCloumn tag. Row 0 is the header and is ignored.
        /// </summary>
        private void btnCheckChange_Click(object sender, EventArgs e)
        {
             try
            {
                if (sender != null)
                {
                    CellContext ButtonContext = (CellContext)sender;

                    if (ButtonContext.Position.Row < 1)
                    {
                        return;
                    }
                    SourceGridRow row = (SourceGridRow)gridMulPrice.Rows[ButtonContext.Position.Row].Tag;
                    if ((bool)ButtonContext.Value)
                    {
                        row.IsCanFillRow = "true";
                    }
                    else
                    {
                        row.IsCanFillRow = "false";
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// 计算列修改后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editEvent_EditEnded_Header(object sender, EventArgs e)
        {
            // Header cells may not be left blank. A value that is null or only whitespace is
            // replaced with the text captured when editing began; for example a header cleared
            // from "Qty" goes back to "Qty". The stored value is then reset to empty, so a later
            // edit that began on an empty header would restore "".
            CellContext cellContext = (CellContext)sender;
            if (cellContext.Value == null || string.IsNullOrEmpty(cellContext.Value.ToString().Trim()))
            {
                FrmMessage.ShowModal("表头项不能为空值！");
                cellContext.Value = _headerEnitStartValue;
                _headerEnitStartValue = "";
            }

        }

        /// <summary>
        /// 计算列修改后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editEvent_EditEnded_Body(object sender, EventArgs e)
        {
            // Empty values are allowed. Anything else must match an optional sign, digits and an
            // optional fraction: "12", "-3.5" and "+0.25" pass, while ".5", "1e3" and "1,000"
            // fail, show a message and are cleared to "".
            CellContext cellContext = (CellContext)sender;
            if (cellContext.Value != null && !string.IsNullOrEmpty(cellContext.Value.ToString()))
            {
                if (!Regex.IsMatch(cellContext.Value.ToString(), @"^(\-|\+)?\d+(\.\d+)?$"))
                {
                    FrmMessage.ShowModal("请输入数字类型！");
                    cellContext.Value = "";
                }
            }
        }

        /// <summary>
        /// Only non-empty start values are recorded, so starting to edit an empty header keeps
        /// whatever value an earlier edit left.
        /// </summary>
        private void ClickEvent_EditStarted_Header(object sender, EventArgs e)
        {
            CellContext cellContext = (CellContext)sender;
            if (cellContext.Value != null && !string.IsNullOrEmpty(cellContext.Value.ToString()))
            {
                _headerEnitStartValue = cellContext.Value.ToString();
            }

        }

        /// <summary>
        /// Opens the detail editor for the clicked row's sub-table. An empty RowType or the
        /// defaultTable name maps to defaultTable; any other RowType must be a
        /// SubjectItemDefaultEnum member name, or Enum.Parse throws and the catch rethrows it. The
        /// detail form is shown modeless and receives the current unit label text.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    CellContext ButtonContext = (CellContext)sender;
                    if (ButtonContext.Position.Row < 1)
                    {
                        return;
                    }

                    SourceGridRow rowObject = (SourceGridRow)gridMulPrice.Rows[ButtonContext.Position.Row].Tag;

                    SubjectItemDefaultEnum subjectItemEnum = SubjectItemDefaultEnum.defaultTable;
                    string subjectItemDefaultStr = Enum.GetName(typeof(SubjectItemDefaultEnum), SubjectItemDefaultEnum.defaultTable);
                    if (!string.IsNullOrEmpty(rowObject.RowType) && !string.Equals(rowObject.RowType, subjectItemDefaultStr))
                    {
                        subjectItemEnum = (SubjectItemDefaultEnum)Enum.Parse(typeof(SubjectItemDefaultEnum), rowObject.RowType);
                    }
                    BidPriceTableItemInfo bidPriceTableItemInfo = GetSubjectItem(rowObject, subjectItemEnum);//获得对应子项

                    // GetSubjectItem returns null after logging any failure, so a failed lookup
                    // just leaves the click without effect.
                    if (bidPriceTableItemInfo == null)
                    {
                        return;
                    }

                    FrmDetailsEditTable frmEditform = new FrmDetailsEditTable(bidPriceTableItemInfo);


                    frmEditform.InitData(bidPriceTableItemInfo, lblUnit.Text);

                    frmEditform.Show();
                    frmEditform.BringToFront();
                    frmEditform.Refresh();
                }

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// 获取子项对象
        /// </summary>
        /// <param name="rowObject"></param>
        /// <param name="subjectItemEnum"></param>
        /// <returns></returns>
        private BidPriceTableItemInfo GetSubjectItem(SourceGridRow rowObject, SubjectItemDefaultEnum subjectItemEnum)
        {
            // Finds the detail table linked to the row, or creates one. An empty or missing
            // SubjectSubItem list is replaced with a new empty list first.
            try
            {
                if (_bidPriceTableItemInfo.SubjectSubItem == null || _bidPriceTableItemInfo.SubjectSubItem.Count == 0)
                {
                    _bidPriceTableItemInfo.SubjectSubItem = new List<BidPriceTableItemInfo>();
                }
                // The row's "name" column supplies the detail table's display name. Without such a
                // column a fixed default title is used.
                SourceGridCloumn sourceGridCloumn = rowObject.SourceGridColumns.Find(delegate(SourceGridCloumn item)
                {
                    if (item.ColType == "name") return true;
                    return false;
                }
                    );
                if (sourceGridCloumn == null)
                {
                    sourceGridCloumn = new SourceGridCloumn { ContentValue = "明细表" };
                }
                BidPriceTableItemInfo returnBpti = null;
                // The link is the row's SubjectTableID matched against the item's PackId, and the
                // first match wins. A row with an empty SubjectTableID only matches an item whose
                // PackId is equally empty.
                returnBpti = _bidPriceTableItemInfo.SubjectSubItem.Find(delegate(BidPriceTableItemInfo item)
                {
                    if (item.PackId == rowObject.SubjectTableID) return true;
                    return false;
                });
                // A new detail table gets a 32-hex-digit GUID ("N" format, no hyphens) as PackId.
                // It is marked master-detail and already loaded ("01"), inherits the master's
                // SubjectPriceTableType, and is linked by writing that PackId into the row. Its
                // template files are then copied into the edit directory so the detail editor has
                // files to open.
                if (returnBpti == null)
                {
                    BidPriceTableItemInfo subItem = new BidPriceTableItemInfo();
                    subItem.PackId = Guid.NewGuid().ToString("N");
                    subItem.PriceTableType = ((int)PriceTableTypeEnum.MasterDetail).ToString("00");
                    subItem.HasLoadingData = "01";
                    subItem.Name = sourceGridCloumn.ContentValue;
                    subItem.TableName = "明细表";
                    subItem.PackName = sourceGridCloumn.ContentValue;
                    subItem.SubjectItemPriceTableType = Enum.GetName(typeof(SubjectItemDefaultEnum), SubjectItemDefaultEnum.defaultTable);
                    subItem.SubjectPriceTableType = _bidPriceTableItemInfo.SubjectPriceTableType;
                    returnBpti = subItem;
                    rowObject.SubjectTableID = returnBpti.PackId;
                    _bidPriceTableItemInfo.SubjectSubItem.Add(returnBpti);

                    // 将模板文件夹中的文件复制到Edit目录
                    WELRITEC.BidOpeningList.Controls.FrmMainControl.Manager.CopyTemplateFileByType(returnBpti);
                }
                return returnBpti;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }

        }

        /// <summary>
        /// 保存子项
        /// </summary>
        /// <param name="packId"></param>
        /// <param name="priceFileType"></param>
        private void frmCreateOpeningList_OpeningListEditFinishEvent(string packId, string priceFileType)
        {
            // Applies a finished sub-table's type to its pack, saves the table index, then deletes
            // existing files for that pack id, in that order, through the shared manager.
            FrmMainControl.Manager.UpdatePackBidPriceTableTypeInfo(packId, priceFileType);
            FrmMainControl.Manager.SaveBidPriceTableIndex();
            FrmMainControl.Manager.DeleteExistFilesByID(packId);
        }

        public void ImportTotalPriceData()
        {
            // Loads the total grid. If its XML is not in the edit directory, it is first copied
            // from a template folder picked by SubjectPriceTableType (device or material), with a
            // subfolder named after SubjectItemPriceTableType. For any other type the template
            // path is just the file name. File.Copy runs outside the try, so a missing template
            // throws to the caller of InitData.
            string path = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string path_Template = string.Empty;
            if (!System.IO.File.Exists(path))
            {
                if (_bidPriceTableItemInfo.SubjectPriceTableType == ((int)SubjectPriceTableTypeEnum.device).ToString("00"))
                {
                    path_Template = System.IO.Path.Combine(Consts.MasterDetailsTemplatePath, "deviceTemplate\\" + _bidPriceTableItemInfo.SubjectItemPriceTableType);
                }
                else if (_bidPriceTableItemInfo.SubjectPriceTableType == ((int)SubjectPriceTableTypeEnum.Material).ToString("00"))
                {
                    path_Template = System.IO.Path.Combine(Consts.MasterDetailsTemplatePath, "materialTemplate\\" + _bidPriceTableItemInfo.SubjectItemPriceTableType);
                }
                string pathTemplate = System.IO.Path.Combine(path_Template, _bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
                System.IO.File.Copy(pathTemplate, path);
            }
            else
            {
                // Only when the total file already existed is the panel made visible here. The
                // copy branch leaves its visibility as it was.
                pnlExTotalPrice.Visible = true;
            }
            try
            {
                WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.BidPriceSourceGridBuilder sourceGridBuilder = new WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.BidPriceSourceGridBuilder(path);

                // Builds gridMulTotalPrice from the total XML. Build errors are logged and leave
                // the grid as it was.
                WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.Construct(this.gridMulTotalPrice, sourceGridBuilder);
                SourceGridTable table = this.gridMulPrice.Tag as SourceGridTable;

                gridMulTotalPrice.BringToFront();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 点击转到下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnForward_Click(object sender, EventArgs e)
        {
            // The back button just forwards to OnForwardEvent, so other code can trigger the same
            // navigation.
            OnForwardEvent(sender, e);
        }
        public void OnForwardEvent(object sender, EventArgs e)
        {
            if (ForwardEvent != null) ForwardEvent(sender, e);
        }
        /// <summary>
        /// 点击转到下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Writes metadata, main grid and total grid to the edit directory before Finish reads
            // those files to build the documents. Changing this order would produce documents from
            // stale XML. SaveFileItemData writes only the field named by currentType.
            SaveFileItemData();
            SaveGridData();
            SaveTotalGridData();

            // 显示遮罩层
            asynchUpdateMulPriceDoc.IsShowButton = false;
            asynchUpdateMulPriceDoc.Visible = true;
            asynchUpdateMulPriceDoc.BringToFront();
            asynchUpdateMulPriceDoc.Refresh();
            Finish();

            this.asynchUpdateMulPriceDoc.Visible = false;
            return;
        }

        private void Finish()
        {
            // Regenerates output for the master table first: grid XML to a Word fragment, fragment
            // into the price table document, data items updated with an empty unit, then the
            // document to HTML. The same is then done for every sub-table, followed by the flags
            // and the UI steps. An exception anywhere is logged and skips every later step,
            // including the finish event.
            try
            {

                try
                {


                    string path_Template = string.Empty;

                    // The conversion gets only file names; the manager resolves them itself, while
                    // this method builds full paths only for the price table document and its
                    // HTML.
                    FrmMainControl.Manager.ConvertMulGridFromXMLToWord(_bidPriceTableItemInfo.MulPriceGridXMLFileName,_bidPriceTableItemInfo.MulTotalPriceGridXMLFileName, _bidPriceTableItemInfo.MulPriceGridHtmlFileName, _bidPriceTableItemInfo.MulPriceGridDocFileName);

                    string bidPriceTableDocFilePath = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.PriceTableDocFileName);


                    FrmMainControl.Manager.InsertMulTableToDoc(bidPriceTableDocFilePath, _bidPriceTableItemInfo.MulPriceGridDocFileName, _bidPriceTableItemInfo.MulPriceGridXMLFileName, _bidPriceTableItemInfo.MulTotalPriceGridXMLFileName, _bidPriceTableItemInfo.MulPriceGridHtmlFileName);
                    FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(bidPriceTableDocFilePath, _bidPriceTableItemInfo.MulPriceItemXmlFileName, "");

                    // Word文件转Html文件
                    string bidPriceTableDocFilePath1 = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.PriceTableDocFileName);

                    string priceTableFileHtmlLoc = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.PriceTableHtmlFileName);
                    // 单项报价文件转换Html类型
                    FrmMainControl.Manager.WordToHtml(bidPriceTableDocFilePath1, priceTableFileHtmlLoc);

                    //更新子项doc
                    foreach (BidPriceTableItemInfo item in _bidPriceTableItemInfo.SubjectSubItem)
                    {
                        // The sub-table's old document is deleted first so the insert starts from
                        // a fresh file. Unlike the master, its data items are updated with the
                        // master's unit label.
                        string subBidOpeningListEditDocPath = System.IO.Path.Combine(_editPath, item.PriceTableDocFileName);
                        if (System.IO.File.Exists(subBidOpeningListEditDocPath))
                        {
                            System.IO.File.Delete(subBidOpeningListEditDocPath);
                        }
                        FrmMainControl.Manager.ConvertMulGridFromXMLToWord(item.MulPriceGridXMLFileName,item.MulTotalPriceGridXMLFileName, item.MulPriceGridHtmlFileName, item.MulPriceGridDocFileName);

                        string subBidPriceTableDocFilePath = System.IO.Path.Combine(_editPath, item.PriceTableDocFileName);


                        FrmMainControl.Manager.InsertMulTableToDoc(subBidPriceTableDocFilePath, item.MulPriceGridDocFileName, item.MulPriceGridXMLFileName,item.MulTotalPriceGridXMLFileName, item.MulPriceGridHtmlFileName);
                        FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(subBidPriceTableDocFilePath, item.MulPriceItemXmlFileName,lblUnit.Text);

                        // Word文件转Html文件
                        string subBidPriceTableDocFilePath1 = System.IO.Path.Combine(_editPath, item.PriceTableDocFileName);

                        string subPriceTableFileHtmlLoc = System.IO.Path.Combine(_editPath, item.PriceTableHtmlFileName);
                        // 单项报价文件转换Html类型
                        FrmMainControl.Manager.WordToHtml(subBidPriceTableDocFilePath1, subPriceTableFileHtmlLoc);

                        // 修改子项的xml
                        string subItemPath = System.IO.Path.Combine(_editPath, item.MulPriceItemXmlFileName);
                        // Each sub-table's item XML is rewritten with the master's unit and
                        // currency, so detail tables inherit what was chosen here. CurrencyCode
                        // changes only when the currency row has a non-empty code.
                        MulPriceFileItem newMulPriceFileItem = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(subItemPath);
                        newMulPriceFileItem.Unit = lblUnit.Text;
                        newMulPriceFileItem.CurrencyName = lblCurrency.Text;
                        // The lookup needs lblCurrency.Text to match a currency name exactly. If
                        // none matches, indexing [0] throws, the catch logs it, and the remaining
                        // sub-tables and the finish steps are skipped.
                        DataRow row = dsCurrency.Tables[0].Select("name='" + lblCurrency.Text.Replace("'", "''") + "'")[0];
                        if (row["code"].ToString() != "")
                        {
                            newMulPriceFileItem.CurrencyCode = row["code"].ToString() ;
                       
                        }
                        Comm.Library.XML.XmlSerializerHelper.SerializerToFile<MulPriceFileItem>(newMulPriceFileItem, subItemPath);
                    }

                    // 控制保存按钮显示状态
                    Consts.IsMulPriceEdited = false;
                    Consts.IsHaveMulPriceFile = true;
                    // Invoke marshals these UI steps to the UI thread when Finish runs on the
                    // loader thread. On the UI thread it runs them directly.
                    this.Invoke(new MethodInvoker(() =>
                        {
                            this.asynchUpdateMulPriceDoc.Visible = false;


                            //修改加载标记
                            _bidPriceTableItemInfo.HasLoadingData = "01";
                            // The item is marked as loaded, old price files for it are removed,
                            // and its files are copied from the temp edit directory to the final
                            // edit directory. Only then is the message shown and the finish event
                            // raised.
                            FrmMainControl.Manager.TryDelPriceFilesByBPTI(_bidPriceTableItemInfo, true);

                            FrmMainControl.Manager.CopyTemplateFileByType(_bidPriceTableItemInfo, Consts.TempBidOpeningEditPath, Consts.BidOpeningEditPath); 

                            FrmMessage.ShowModal("报价表已生成！");

                            if (MultiplyPriceFinishEvent != null)
                            {
                                MultiplyPriceFinishEvent(_bidPriceTableItemInfo.PackId, _bidPriceTableItemInfo.PriceTableType);
                            }
                        }
                    ));
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("更新报价表失败", ex);
                }

            }
            finally
            {
                // Hides the overlay whether or not generation succeeded, using Invoke for the same
                // thread reason as above.
                this.Invoke(new MethodInvoker(() =>
                      {
                          this.asynchUpdateMulPriceDoc.Visible = false;
                      }
                      ));
            }
        }

        /// <summary>
        /// 单项报价文件
        /// </summary>
        private void pnlSelItemTop_Click(object sender, EventArgs e)
        {
            // Clicking the header area commits whichever inline editor is open by calling its
            // lost-focus handler directly. A pending name, title or unit edit is saved before
            // focus moves elsewhere.
            if (tbName != null)
            {
                tb_LostFocus(tbName, null);
            }
            if (tbTitle != null)
            {
                tb_LostFocus2(tbTitle, null);
            }

            if (tbUnit != null)
            {
                tb_LostFocus3(tbUnit, null);
            }
        }

        TextBox tbName = null;
        /// <summary>
        /// Commits any open title or unit editor before currentType changes. Those commits call
        /// SaveFileItemData, which must still see the old type, so this order matters. The label is
        /// then covered by a new TextBox at the same position, and Enter or leaving the box ends
        /// the edit.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
            if (tbTitle != null)
            {
                tb_LostFocus2(tbTitle, null);
            }

            if (tbUnit != null)
            {
                tb_LostFocus3(tbUnit, null);
            }
            currentType = MulPriceEditType.Name;

            tbName = new TextBox();
            tbName.Width = lblName.Width;
            tbName.Font = new Font("Microsoft YaHei", 20, FontStyle.Regular, GraphicsUnit.Pixel);
            tbName.Location = new Point(lblName.Location.X, lblName.Location.Y);
            tbName.Text = lblName.Text.Trim();
            this.pnlSelItemTop.Controls.Add(tbName);
            tbName.Focus();
            tbName.LostFocus += tb_LostFocus;
            tbName.KeyPress += new KeyPressEventHandler(tbName_KeyPress);


            lblName.Visible = false;

            WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;

        }

        void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') commits the name immediately, the same as leaving the box.
            if (e.KeyChar == '\r')
            {
                tb_LostFocus(tbName, null);
            }
        }

        private void tb_LostFocus(object sender, EventArgs e)
        {
            // Restores the label, using a fixed default name when the text is blank, removes the
            // TextBox from the panel and saves the name. Clearing tbName tells the other handlers
            // that no name edit is open.
            TextBox _tbName = (TextBox)sender;
            _tbName.Visible = false;
            lblName.Visible = true;

            if (_tbName.Text.Trim().Length == 0)
            {
                lblName.Text = "报价表";
            }
            else
            {
                lblName.Text = _tbName.Text.Trim();
            }

            if (this.pnlSelItemTop.Controls.Contains(_tbName))
            {
                this.pnlSelItemTop.Controls.Remove(_tbName);
            }

            SaveFileItemData();

            tbName = null;
        }

        TextBox tbTitle = null;
        /// <summary>
        /// Same pattern as lblName_Click for the bidder title. The other editors are committed
        /// before currentType becomes Title, so their saves use their own type.
        /// </summary>
        private void lblTitle_Click(object sender, EventArgs e)
        {
            if (tbName != null)
            {
                tb_LostFocus(tbName, null);
            }

            if (tbUnit != null)
            {
                tb_LostFocus3(tbUnit, null);
            }
            currentType = MulPriceEditType.Title;
            tbTitle = new TextBox();
            tbTitle.Width = lblTitle.Width;
            tbTitle.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            tbTitle.Location = new Point(lblTitle.Location.X, lblTitle.Location.Y);
            tbTitle.Text = lblTitle.Text.Trim();
            this.pnlSelItemTop.Controls.Add(tbTitle);
            tbTitle.Focus();
            tbTitle.LostFocus += tb_LostFocus2;
            tbTitle.KeyPress += new KeyPressEventHandler(tbTitle_KeyPress);

            lblTitle.Visible = false;

            WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
        }

        /// <summary>
        /// Enter ('\r') commits the title the same way as leaving the box.
        /// </summary>
        void tbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tb_LostFocus2(tbTitle, null);
            }
        }

        /// <summary>
        /// A blank title falls back to a fixed default text; otherwise the trimmed text is kept.
        /// The box is then removed and the title saved.
        /// </summary>
        private void tb_LostFocus2(object sender, EventArgs e)
        {
            TextBox _tbTitle = (TextBox)sender;
            _tbTitle.Visible = false;
            lblTitle.Visible = true;

            if (_tbTitle.Text.Trim().Length == 0)
            {
                lblTitle.Text = "公司名称：";
            }
            else
            {
                lblTitle.Text = _tbTitle.Text.Trim();
            }

            if (this.pnlSelItemTop.Controls.Contains(_tbTitle))
            {
                this.pnlSelItemTop.Controls.Remove(_tbTitle);
            }

            SaveFileItemData();

            tbTitle = null;
        }

        TextBox tbUnit = null;


        /// <summary>
        /// Ensures the unit label carries the "单位：" prefix: input "元" becomes "单位：元", while "单位：元"
        /// stays as typed. It then removes the box and saves through SaveFileItemData.
        /// </summary>
        private void tb_LostFocus3(object sender, EventArgs e)
        {
            TextBox _tbUnit = (TextBox)sender;
            _tbUnit.Visible = false;
            lblUnit.Visible = true;

            if (!_tbUnit.Text.Trim().StartsWith("单位："))

            {
                lblUnit.Text = "单位：" + _tbUnit.Text.Trim();

            }
            else
            {
                lblUnit.Text = _tbUnit.Text.Trim();
            }
            if (this.pnlSelItemTop.Controls.Contains(_tbUnit))
            {
                this.pnlSelItemTop.Controls.Remove(_tbUnit);
            }

            SaveFileItemData();

            tbUnit = null;
        }

        private void rtxtMemo_Click(object sender, EventArgs e)
        {
            // Marks the notes as the field to save. The memo text itself is written only by a
            // later SaveFileItemData call made while currentType is still Instruction, such as the
            // one at the start of BtnNext_Click.
            currentType = MulPriceEditType.Instruction;
            WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;

        }

        /// <summary>
        /// 选择默认的一行数据进行设置
        /// </summary>
        private void SelectDefaulGridRow()
        {
            // Focuses cell (0,0) and copies the attributes from the tag of the cell at currentRow
            // and currentCol into the radio buttons. Each handler is detached while its button is
            // set, so syncing the panel never writes back into the grid or marks it edited.
            try
            {
                currentType = MulPriceEditType.GridCol;
                Position position = new Position(0, 0);
                gridMulPrice.Selection.Focus(position, true);
                SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[currentRow, currentCol];
                if (cell.Tag != null)
                {
                    SourceGridCloumn column = (SourceGridCloumn)cell.Tag;
                    if (column.IsNeedFill.Equals("true"))
                    {
                        rbIsNeedFill.CheckedChanged -= rbIsNeedFill_CheckedChanged;
                        rbIsNeedFill.Checked = true;
                        rbIsNeedFill.CheckedChanged += rbIsNeedFill_CheckedChanged;
                    }
                    else
                    {
                        rbIsNeedFillN.CheckedChanged -= rbIsNeedFillN_CheckedChanged;
                        rbIsNeedFillN.Checked = true;
                        rbIsNeedFillN.CheckedChanged += rbIsNeedFillN_CheckedChanged;
                    }

                    rbText.CheckedChanged -= rbText_CheckedChanged;
                    rbNumber.CheckedChanged -= rbNumber_CheckedChanged;

                    // A Type other than "string" or "number" leaves both data-type buttons as they
                    // were.
                    if (column.Type.Equals("string"))
                    {
                        rbText.Checked = true;
                    }
                    else if (column.Type.Equals("number"))
                    {
                        rbNumber.Checked = true;
                    }
                    rbText.CheckedChanged += rbText_CheckedChanged;
                    rbNumber.CheckedChanged += rbNumber_CheckedChanged;

                    // Alignment values are the strings "alignmentCenter", "alignmentLeft" and
                    // "alignmentRight". Any other value leaves the matching buttons untouched.
                    if (column.ColHeaderAlignment.Equals("alignmentCenter"))
                    {
                        rbCenterH.CheckedChanged -= rbCenterH_CheckedChanged;
                        rbCenterH.Checked = true;
                        rbCenterH.CheckedChanged += rbCenterH_CheckedChanged;
                    }
                    else if (column.ColHeaderAlignment.Equals("alignmentLeft"))
                    {
                        rbLeftH.CheckedChanged -= rbLeftH_CheckedChanged;
                        rbLeftH.Checked = true;
                        rbLeftH.CheckedChanged += rbLeftH_CheckedChanged;
                    }
                    else if (column.ColHeaderAlignment.Equals("alignmentRight"))
                    {
                        rbRightH.CheckedChanged -= rbRightH_CheckedChanged;
                        rbRightH.Checked = true;
                        rbRightH.CheckedChanged += rbRightH_CheckedChanged;
                    }

                    if (column.ContentAlignment.Equals("alignmentCenter"))
                    {
                        rbCenterC.CheckedChanged -= rbCenterC_CheckedChanged;
                        rbCenterC.Checked = true;
                        rbCenterC.CheckedChanged += rbCenterC_CheckedChanged;
                    }
                    else if (column.ContentAlignment.Equals("alignmentLeft"))
                    {
                        rbLeftC.CheckedChanged -= rbLeftC_CheckedChanged;
                        rbLeftC.Checked = true;
                        rbLeftC.CheckedChanged += rbLeftC_CheckedChanged;
                    }
                    else if (column.ContentAlignment.Equals("alignmentRight"))
                    {
                        rbRightC.CheckedChanged -= rbRightC_CheckedChanged;
                        rbRightC.Checked = true;
                        rbRightC.CheckedChanged += rbRightC_CheckedChanged;
                    }
                    lblColName.Text = "列属性 [ " + column.ContentValue.ToString() + " ]";
                }
                else
                {
                    // Without a tag the panel shows defaults: fillable, text, centred header and
                    // centred content.
                    rbIsNeedFill.CheckedChanged -= rbIsNeedFill_CheckedChanged;
                    rbIsNeedFill.Checked = true;
                    rbIsNeedFill.CheckedChanged += rbIsNeedFill_CheckedChanged;

                    rbText.CheckedChanged -= rbText_CheckedChanged;
                    rbText.Checked = true;
                    rbText.CheckedChanged += rbText_CheckedChanged;

                    rbCenterH.CheckedChanged -= rbCenterH_CheckedChanged;
                    rbCenterH.Checked = true;
                    rbCenterH.CheckedChanged += rbCenterH_CheckedChanged;

                    rbCenterC.CheckedChanged -= rbCenterC_CheckedChanged;
                    rbCenterC.Checked = true;
                    rbCenterC.CheckedChanged += rbCenterC_CheckedChanged;
                }

                this.gridMulPrice.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Routes AddRow_Click and DeleteRow_Click to the total grid when true.
        /// gridMulTotalPrice_Click sets it and gridMulPrice_Click clears it.
        /// </summary>
        public bool isSelectedTotalPrice
        {
            get;
            set;
        }

        /// <summary>
        /// 表格点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulPrice_Click(object sender, EventArgs e)
        {
            // Shows and enables the column-attribute panel for the main grid and records the first
            // selected cell in currentRow and currentCol. Column attributes live on the header
            // cell of row 0, so the radios are filled from gridMulPrice[0, column].Tag whichever
            // row was clicked. An empty selection returns after the panel is shown.
            try
            {
                isSelectedTotalPrice = false;
                pnlDesignMain.Height = 600;
                pnlDesignMain.Visible = true;
                pnlDesignUnit.Height = 0;
                pnlDesignMain.BringToFront();
                pnlDesign.Enabled = true;
                currentType = MulPriceEditType.GridCol;
                pnlGridEdit.Visible = true;
                pnlGridEdit.Dock = DockStyle.Fill;

                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0)
                {
                    return;
                }
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                Position endPosition = rangeRegion.m_RangeCollection[0].End;
                currentRow = startPosition.Row;
                currentCol = startPosition.Column;
                SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[currentRow, currentCol];
                SourceGrid.Cells.Cell rCell = (SourceGrid.Cells.Cell)gridMulPrice[currentRow, 0];
                SourceGrid.Cells.Cell cCell = (SourceGrid.Cells.Cell)gridMulPrice[0, currentCol];
                if (cCell.Tag != null)
                {
                    SourceGridCloumn column = (SourceGridCloumn)cCell.Tag;
                    if (column.IsNeedFill.Equals("true"))
                    {
                        rbIsNeedFill.CheckedChanged -= rbIsNeedFill_CheckedChanged;
                        rbIsNeedFill.Checked = true;
                        rbIsNeedFill.CheckedChanged += rbIsNeedFill_CheckedChanged;
                    }
                    else
                    {
                        rbIsNeedFillN.CheckedChanged -= rbIsNeedFillN_CheckedChanged;
                        rbIsNeedFillN.Checked = true;
                        rbIsNeedFillN.CheckedChanged += rbIsNeedFillN_CheckedChanged;
                    }
                    if (column.Type.Equals("string"))
                    {
                        rbText.CheckedChanged -= rbText_CheckedChanged;
                        rbText.Checked = true;
                        rbText.CheckedChanged += rbText_CheckedChanged;
                    }
                    else if (column.Type.Equals("number"))
                    {
                        rbNumber.CheckedChanged -= rbNumber_CheckedChanged;
                        rbNumber.Checked = true;
                        rbNumber.CheckedChanged += rbNumber_CheckedChanged;
                    }

                    if (column.ColHeaderAlignment.Equals("alignmentCenter"))
                    {
                        rbCenterH.CheckedChanged -= rbCenterH_CheckedChanged;
                        rbCenterH.Checked = true;
                        rbCenterH.CheckedChanged += rbCenterH_CheckedChanged;
                    }
                    else if (column.ColHeaderAlignment.Equals("alignmentLeft"))
                    {
                        rbLeftH.CheckedChanged -= rbLeftH_CheckedChanged;
                        rbLeftH.Checked = true;
                        rbLeftH.CheckedChanged += rbLeftH_CheckedChanged;
                    }
                    else if (column.ColHeaderAlignment.Equals("alignmentRight"))
                    {
                        rbRightH.CheckedChanged -= rbRightH_CheckedChanged;
                        rbRightH.Checked = true;
                        rbRightH.CheckedChanged += rbRightH_CheckedChanged;
                    }
                    if (column.ContentAlignment.Equals("alignmentCenter"))
                    {
                        rbCenterC.CheckedChanged -= rbCenterC_CheckedChanged;
                        rbCenterC.Checked = true;
                        rbCenterC.CheckedChanged += rbCenterC_CheckedChanged;
                    }
                    else if (column.ContentAlignment.Equals("alignmentLeft"))
                    {
                        rbLeftC.CheckedChanged -= rbLeftC_CheckedChanged;
                        rbLeftC.Checked = true;
                        rbLeftC.CheckedChanged += rbLeftC_CheckedChanged;
                    }
                    else if (column.ContentAlignment.Equals("alignmentRight"))
                    {
                        rbRightC.CheckedChanged -= rbRightC_CheckedChanged;
                        rbRightC.Checked = true;
                        rbRightC.CheckedChanged += rbRightC_CheckedChanged;
                    }
                }
                else
                {
                    rbIsNeedFill.CheckedChanged -= rbIsNeedFill_CheckedChanged;
                    rbIsNeedFill.Checked = true;
                    rbIsNeedFill.CheckedChanged += rbIsNeedFill_CheckedChanged;

                    rbText.CheckedChanged -= rbText_CheckedChanged;
                    rbText.Checked = true;
                    rbText.CheckedChanged += rbText_CheckedChanged;

                    rbCenterH.CheckedChanged -= rbCenterH_CheckedChanged;
                    rbCenterH.Checked = true;
                    rbCenterH.CheckedChanged += rbCenterH_CheckedChanged;

                    rbCenterC.CheckedChanged -= rbCenterC_CheckedChanged;
                    rbCenterC.Checked = true;
                    rbCenterC.CheckedChanged += rbCenterC_CheckedChanged;
                }

                // The panel title shows the header text of the selected column, or the plain title
                // when that header has no value.
                if (this.gridMulPrice[0, startPosition.Column].Value != null)
                {
                    lblColName.Text = "列属性 [ " + this.gridMulPrice[0, startPosition.Column].Value.ToString() + " ]";
                }
                else
                {
                    lblColName.Text = "列属性";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

        }

        /// <summary>
        /// 列属性文本值修改保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            // 选中的单元格集合
            RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
            int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
            int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
            Position startPosition = rangeRegion.m_RangeCollection[0].Start;
            string text = "";
            if (sender is TextBox)
            {
                TextBox tb = sender as TextBox;
                text = tb.Text.Trim();
            }
            if (startPosition.Row == 0)
            {
                lblColName.Text = "列属性 [ " + text + " ]";
            }
            WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
        }

        /// <summary>
        /// Builds a word-wrapping text cell with centred text and the given background colour.
        /// Header cells also get a 1-pixel dark-gray inset border.
        /// </summary>
        private SourceGrid.Cells.Cell CreateCell(string text, Color color, bool isHeader)
        {
            SourceGrid.Cells.Cell cellHeader = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell delegateCell = null;
            delegateCell = new SourceGrid.Cells.Views.Cell();

            delegateCell.Font = new Font("微软雅黑", 10);
            delegateCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader)
            {
                delegateCell.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
            }

            SourceGrid.Cells.Editors.TextBox textBox = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cellHeader.Editor = textBox;
            delegateCell.WordWrap = true;
            delegateCell.BackColor = color;
            cellHeader.View = delegateCell;
            cellHeader.Value = text;
            return cellHeader;
        }

        /// <summary>
        /// Inserts a row at rowCount using the row above as template, so rowCount must be at least
        /// 1. The template's SourceGridRow is deep-copied by an XML serialize and deserialize round
        /// trip, so the new row shares no column objects with it. It is marked as a manual
        /// defaultTable row of height 30 with no linked detail table.
        /// </summary>
        private void InserRowMethod(Grid grid, int rowCount)
        {
            SourceGridRow sourceGridRow = new SourceGridRow();
            sourceGridRow.SourceGridColumns = new List<SourceGridCloumn>();
            if (grid.Rows[rowCount - 1].Tag != null)
            {
                SourceGridRow sourceGridRowTemp = grid.Rows[rowCount - 1].Tag as SourceGridRow;
                sourceGridRow = Comm.Library.XML.XmlSerializerHelper.Deserializer<SourceGridRow>(Comm.Library.XML.XmlSerializerHelper.Serializer(sourceGridRowTemp));
            }
            sourceGridRow.RowType = Enum.GetName(typeof(SubjectItemDefaultEnum), SubjectItemDefaultEnum.defaultTable);// 人工添加的行
            sourceGridRow.Height = "30";
            sourceGridRow.SubjectTableID = string.Empty;
            foreach (SourceGridCloumn col in sourceGridRow.SourceGridColumns)
            {
                // Index columns continue the numbering: "3" becomes "4". Text that does not parse
                // makes TryParse yield 0, so the new row shows "1". Total-price columns lose both
                // type and value, and every other value is cleared.
                if (col.ColType == "index")
                {
                    double indexDB = 1;
                    double.TryParse(col.ContentValue, out indexDB);
                    indexDB += 1;
                    col.ContentValue = indexDB.ToString();
                }
                else if (col.ColType == "totalPrice")
                {
                    col.ColType = string.Empty;
                    col.ContentValue = string.Empty;
                }
                else
                {
                    col.ContentValue = string.Empty;
                }
            }
            WELRITEC.BidOpeningList.FileHelper.SourceGridFileHelper.InserRowMethod(grid, rowCount, sourceGridRow);

            // 标头不需要此方法
            if (this.isSelectedTotalPrice || grid != this.gridMulPrice)
            {
                return;
            }
            if (string.IsNullOrEmpty(sourceGridRow.IsCanFillRow))
            {
                sourceGridRow.IsCanFillRow = "false";
            }
            // 将最后一列（第一列是否填报价的复选框）剩余格设置为可用
            grid[rowCount, grid.ColumnsCount - 2] = WELRITEC.BidOpeningList.FileHelper.SourceGridFileHelper.GenerateCell(sourceGridRow, new SourceGridCloumn { Type = "checkbox", ContentValue = sourceGridRow.IsCanFillRow }, this.btnCheckChange_Click);
            grid[rowCount, grid.ColumnsCount - 1] = WELRITEC.BidOpeningList.FileHelper.SourceGridFileHelper.GenerateCell(sourceGridRow, new SourceGridCloumn { Type = "button", ContentValue = "编辑" }, this.btnEdit_Click);

        }
        /// <summary>
        /// 插入列
        /// </summary>
        /// <param name="range"></param>
        public void InsertColumn(Range range)
        {
            // 修改新加列宽度
            gridMulPrice.Columns[range.End.Column].Width = 100;
            // 改变某列的值
            for (int i = range.Start.Row; i <= range.End.Row; i++)
            {
                // Fills only positions that are still empty in the given range, as after
                // Columns.Insert. The first row of the range, or any cell with no cell on its
                // left, becomes a header cell when it is the range's first row and a data cell
                // otherwise.
                for (int j = range.Start.Column; j <= range.End.Column; j++)
                {

                    if (gridMulPrice[i, j] == null)
                    {
                        Cell cell = new Cell();
                        SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        // Below row 0 a new cell copies its left neighbour's RowType: a header
                        // neighbour gives a ColumnHeader, a totalPrice neighbour a green cell,
                        // anything else a white one. Cells made here carry no Tag, and ExportXML
                        // writes only cells whose Tag is a SourceGridCloumn.
                        if (i != 0 && gridMulPrice[i, j - 1] != null)
                        {
                            Cell oldCell = gridMulPrice[i, j - 1] as Cell;
                            if (oldCell.RowType == _headerTypeStr)
                            {
                                cell = new SourceGrid.Cells.ColumnHeader();
                            }
                            else if (oldCell.RowType == _totalPriceTypeStr)
                            {
                                view.BackColor = subtotalRowColor;
                            }
                            else
                            {
                                view.BackColor = dataRowColor;
                            }
                            cell.RowType = oldCell.RowType;
                        }
                        else
                        {
                            if (i == range.Start.Row)
                            {
                                cell = new SourceGrid.Cells.ColumnHeader();
                                cell.RowType = _headerTypeStr;
                            }
                            else
                            {
                                cell.RowType = _dataTypeStr;
                            }
                        }
                        gridMulPrice[i, j] = cell;
                        // Each new cell gets its own text editor, wired to Control_TextChanged,
                        // and single-click editing.
                        SourceGrid.Cells.Editors.TextBox textBox = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                        textBox.Control.TextChanged += Control_TextChanged;
                        cell.Editor = textBox;

                        cell.Editor.EditableMode = SourceGrid.EditableMode.SingleClick;
                        view.WordWrap = true;
                        cell.View = view;
                    }
                }
            }
        }

        /// <summary>
        /// 添加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Inserts after the last row of the first selected range: a selection over rows 2 to 4
            // inserts at row 5. With no selection the row goes at the end. SetGridControl runs
            // afterwards so the new main-grid cells get their validation controllers.
            if (isSelectedTotalPrice)
            {
                RangeRegion rangeRegion = gridMulTotalPrice.Selection.GetSelectionRegion();
                if (gridMulTotalPrice.Selection != null && rangeRegion.m_RangeCollection.Count > 0)
                {
                    int col = rangeRegion.m_RangeCollection[0].End.Row + 1;

                    if (col > 0)
                        this.InserRowMethod(gridMulTotalPrice, col);
                    else
                        this.InserRowMethod(gridMulTotalPrice, gridMulTotalPrice.Rows.Count);
                }
                else
                {
                    this.InserRowMethod(gridMulTotalPrice, gridMulTotalPrice.Rows.Count);
                }
            }
            else
            {
                // Only main-grid row additions mark the table as edited.
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && rangeRegion.m_RangeCollection.Count > 0)
                {
                    int col = rangeRegion.m_RangeCollection[0].End.Row + 1;

                    if (col > 0)
                        this.InserRowMethod(gridMulPrice, col);
                    else
                        this.InserRowMethod(gridMulPrice, gridMulPrice.Rows.Count);

                }
                else
                {
                    this.InserRowMethod(gridMulPrice, gridMulPrice.Rows.Count);

                }
            }
            SetGridControl();
        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteRow_Click(object sender, EventArgs e)
        {
            // Sends the delete to whichever grid was last clicked, according to
            // isSelectedTotalPrice.
            if (this.isSelectedTotalPrice)
            {
                this.DeleteTotalRow();
            }
            else
            {
                this.DeleteGridRow();
            }
        }
        
        private void DeleteGridRow()
        {
            // The header row cannot be deleted: the active cell must be below row 0, and a range
            // starting at row 0 is clipped. For example start 0 with 3 rows becomes row 1 with 2
            // rows.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int row = rangeRegion.m_RangeCollection[0].Start.Row;
                int col = rangeRegion.m_RangeCollection[0].Start.Column;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                if (row < 1)
                {
                    rowCount -= 1 - row;
                    row = 1;
                }


                  SourceGridRow sourceGridRow = gridMulPrice.Rows[row].Tag as SourceGridRow;
                // Rows whose RowType names another SubjectItemDefaultEnum member come from the
                // template and are refused. Only manual defaultTable rows, or rows without a
                // RowType, can be removed, and only after the user confirms.
                if(sourceGridRow != null)
                {
                string subjectItemDefaultStr = Enum.GetName(typeof(SubjectItemDefaultEnum), SubjectItemDefaultEnum.defaultTable);
                    if(!string.IsNullOrEmpty(sourceGridRow.RowType) && !string.Equals(sourceGridRow.RowType,subjectItemDefaultStr))
                    {
                        FrmMessage.Show("该行为默认数据行，不能删除！");
                        return;
                    }
                }
               if (FrmMessage.Show("是否继续删除该行?", FrmMessageType.YesNo) == DialogResult.No)
                {
                    return;
                }
         

                // 如果行存在合并行
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if ((object)gridMulPrice[row, i] != null)
                    {
                        int rowSpan = gridMulPrice[row, i].RowSpan;
                        if (rowSpan > 1)
                        {
                            if (gridMulPrice[row, i].Range.Start.Row == row)
                            {
                                int colSpan = gridMulPrice[row, i].ColumnSpan;
                                object mergedValue = gridMulPrice[row, i].Value;
                                object mergedTag = gridMulPrice[row, i].Tag;
                                gridMulPrice[row, i] = null;
                                gridMulPrice[row + 1, i] = new Cell();
                                SourceGrid.Cells.Views.Cell delegateCell = new SourceGrid.Cells.Views.Cell();
                                delegateCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox textBox = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulPrice[row + 1, i].Editor = textBox;
                                gridMulPrice[row + 1, i].View = delegateCell;
                                gridMulPrice[row + 1, i].RowSpan = rowSpan - 1;
                                gridMulPrice[row + 1, i].ColumnSpan = colSpan;
                                gridMulPrice[row + 1, i].Value = mergedValue;
                                gridMulPrice[row + 1, i].Tag = mergedTag;
                                this.gridMulPrice.InvalidateRange(rangeRegion.m_RangeCollection[0]);
                            }

                        }
                    }

                }

                // Removing at the same index repeatedly deletes consecutive rows, because each
                // removal shifts the next row up.
                for (int i = 0; i < rowCount; i++)
                {
                    gridMulPrice.Rows.Remove(row);
                }

               // Drops the detail table linked to the first deleted row, if any, so Finish no
               // longer regenerates its documents.
               BidPriceTableItemInfo delBpti = _bidPriceTableItemInfo.SubjectSubItem.Find(delegate(BidPriceTableItemInfo item)
                {
                    if (sourceGridRow != null && item.PackId == sourceGridRow.SubjectTableID) return true;
                    return false;
                }
                );
                if (delBpti != null)
                {
                    _bidPriceTableItemInfo.SubjectSubItem.Remove(delBpti);
                }
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
            }
        }

        private void DeleteTotalRow()
        {

            // Same clipping and merge handling as DeleteGridRow, for the total grid. Confirmation
            // is asked only when a cell in the first selected row has a value, and template rows
            // are not protected here.
            if (gridMulTotalPrice.Selection != null && gridMulTotalPrice.Selection.ActivePosition.Row > 0)
            {
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulTotalPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int row = rangeRegion.m_RangeCollection[0].Start.Row;
                int col = rangeRegion.m_RangeCollection[0].Start.Column;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                if (row < 1)
                {
                    rowCount -= 1 - row;
                    row = 1;
                }
                bool isValue = false;
                for (int i = 0; i < gridMulTotalPrice.Columns.Count; i++)
                {
                    if (gridMulTotalPrice[row, i].Value != null)
                    {
                        isValue = true;
                        break;
                    }
                }
                if (isValue)
                {
                    if (FrmMessage.Show("该行存在非空单元格，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }


                // 如果行存在合并行
                for (int i = 0; i < gridMulTotalPrice.Columns.Count; i++)
                {
                    if ((object)gridMulTotalPrice[row, i] != null)
                    {
                        int rowSpan = gridMulTotalPrice[row, i].RowSpan;
                        if (rowSpan > 1)
                        {
                            if (gridMulTotalPrice[row, i].Range.Start.Row == row)
                            {
                                int colSpan = gridMulTotalPrice[row, i].ColumnSpan;
                                object mergedValue = gridMulTotalPrice[row, i].Value;
                                object mergedTag = gridMulTotalPrice[row, i].Tag;
                                gridMulTotalPrice[row, i] = null;
                                gridMulTotalPrice[row + 1, i] = new Cell(mergedValue);
                                gridMulTotalPrice[row + 1, i].Tag = mergedTag;
                                SourceGrid.Cells.Views.Cell delegateCell = new SourceGrid.Cells.Views.Cell();
                                delegateCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox textBox = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulTotalPrice[row + 1, i].Editor = textBox;
                                gridMulTotalPrice[row + 1, i].View = delegateCell;
                                gridMulTotalPrice[row + 1, i].RowSpan = rowSpan - 1;
                                gridMulTotalPrice[row + 1, i].ColumnSpan = colSpan;
                                this.gridMulTotalPrice.InvalidateRange(rangeRegion.m_RangeCollection[0]);
                            }

                        }
                    }

                }

                for (int i = 0; i < rowCount; i++)
                {
                    gridMulTotalPrice.Rows.Remove(row);
                }
            }

        }

        /// <summary>
        /// 添加列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddColumn_Click(object sender, EventArgs e)
        {
            // Inserts a new column after the last column of the first selected range and fills
            // every row of it through InsertColumn. The tracked name and price columns move right
            // when the insert lands at or before them.
            WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
            // 选中的单元格集合
            RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && rangeRegion.m_RangeCollection.Count > 0)
            {
                int col = rangeRegion.m_RangeCollection[0].End.Column + 1;
                gridMulPrice.Columns.Insert(col);
                InsertColumn(new Range(0, col, gridMulPrice.Rows.Count - 1, col));
                if (col <= priceNameColIndex)
                {
                    priceNameColIndex++;
                }

                if (col <= priceColIndex)
                {
                    priceColIndex++;
                }
            }
            SetGridControl();
        }

        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteColumn_Click(object sender, EventArgs e)
        {
            // A grid with a single column keeps it.
            if (gridMulPrice.ColumnsCount == 1)
            {
                MessageBox.Show("最后一列不能删除！");
                return;
            }

            WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
            // 选中的单元格集合
            RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
            // Deletes the first selected column after confirming with its header text when the
            // header has a value. Horizontally merged cells that start in this column are moved
            // one column right with one column less span, so the rest of the merge survives.
            if (gridMulPrice.Selection != null && rangeRegion.m_RangeCollection.Count > 0)
            {
                int col = rangeRegion.m_RangeCollection[0].Start.Column;
                if (gridMulPrice[0, col].Value != null)
                {
                    if (FrmMessage.Show("确定要删除列 [ " + gridMulPrice[0, col].Value.ToString() + " ] 吗?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                for (int i = 0; i < gridMulPrice.Rows.Count; i++)
                {
                    if ((object)gridMulPrice[i, col] != null)
                    {
                        int colSpan = gridMulPrice[i, col].ColumnSpan;
                        int rowSpan = gridMulPrice[i, col].RowSpan;
                        if (colSpan > 1)
                        {
                            if (gridMulPrice[i, col].Range.Start.Column == col)
                            {
                                gridMulPrice[i, col] = null;
                                gridMulPrice[i, col + 1] = new Cell();
                                SourceGrid.Cells.Views.Cell delegateCell = new SourceGrid.Cells.Views.Cell();
                                delegateCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox textBox = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulPrice[i, col + 1].Editor = textBox;
                                gridMulPrice[i, col + 1].View = delegateCell;
                                gridMulPrice[i, col + 1].ColumnSpan = colSpan - 1;
                                gridMulPrice[i, col + 1].RowSpan = rowSpan;
                                this.gridMulPrice.InvalidateRange(rangeRegion.m_RangeCollection[0]);
                            }

                        }


                    }
                }
                // 如果是删除报价名称列，将该报价列索引设置为-1
                gridMulPrice.Columns.Remove(col);


                // Tracked columns to the right shift left by one, and a deleted tracked column
                // resets to -1. With priceNameColIndex 2, deleting column 0 gives 1, and deleting
                // column 2 gives -1.
                if (col < priceNameColIndex)
                {
                    priceNameColIndex--;
                }
                else if (col == priceNameColIndex)
                {
                    priceNameColIndex = -1;
                }

                if (col < priceColIndex)
                {
                    priceColIndex--;
                }
                else if (col == priceColIndex)
                {
                    priceColIndex = -1;
                }

            }
        }

        private void SaveFileItemData()
        {
            // Writes only the field named by currentType into mulPriceFileItem, then rewrites the
            // whole item file. GridCol and any other type change nothing. Each handled case also
            // raises the shared flag that the data items changed.
            switch (currentType)
            {
                case MulPriceEditType.Name:
                    Consts.IsChangedMulPriceDataItems = true;
                    mulPriceFileItem.Name = lblName.Text;
                    this.SaveGridItemData();
                    break;
                case MulPriceEditType.Title:
                    Consts.IsChangedMulPriceDataItems = true;
                    mulPriceFileItem.Title = lblTitle.Text;
                    this.SaveGridItemData();
                    break;
                case MulPriceEditType.Unit:
                    Consts.IsChangedMulPriceDataItems = true;
                    mulPriceFileItem.Unit = lblUnit.Text;
                    mulPriceFileItem.CurrencyName = lblCurrency.Text;
                    // In the Unit case the currency row is found by label text, and CurrencyCode
                    // is replaced only when the code is non-empty. No catch exists here, so a
                    // label that names no currency throws to the caller.
                    DataRow row = dsCurrency.Tables[0].Select("name='" + lblCurrency.Text.Replace("'", "''") + "'")[0];
                    if (row["code"].ToString() != "")
                    {
                         mulPriceFileItem.CurrencyCode = row["code"].ToString() ;

                    }

                  
                    this.SaveGridItemData();
                    break;
                case MulPriceEditType.Instruction:
                    Consts.IsChangedMulPriceDataItems = true;
                    mulPriceFileItem.Instruction = rtxtMemo.Text;
                    this.SaveGridItemData();
                    break;
            }
        }

        private void SaveGridItemData()
        {
            // Deletes the existing item file and then serializes mulPriceFileItem to the same
            // path. A serializer exception is logged, not thrown.
            string path = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceItemXmlFileName);
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            try
            {
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<MulPriceFileItem>(mulPriceFileItem, path);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("保存分项报价表项失败，原因：", e);
                return;
            }
        }

        private void SaveGridData()
        {
            // Sets the grid-changed flag, then writes the main grid model over its XML file.
            Consts.IsChangedMulPriceGrid = true;
            string path_XML = string.Empty;
            path_XML = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceGridXMLFileName);
            ExportXML(path_XML);
        }

        private void SaveTotalGridData()
        {
            // Sets the total-changed flag, then writes the total grid over its XML file.
            Consts.IsChangedMulTotalPriceGrid = true;
            string path_XML = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            ExportTotalXML(path_XML);

        }

        /// <summary>
        /// 文件保存为文件
        /// </summary>
        /// <param name="filePath">文件保存位置</param>
        public void ExportXML(string filePath)
        {
            // Rebuilds a SourceGridTable from the live grid, taking each cell's SourceGridCloumn
            // tag and refreshing its content, spans, real column index, width and inline style.
            // Cells without such a tag are skipped. Any exception is rethrown to the caller.
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }
            try
            {
                if (this.gridMulPrice == null)
                    throw new Exception("数据源不存在");
                SourceGridTable model = new SourceGridTable();
                // In the modes where ImportData appended the checkbox and edit columns, they are
                // left out of the saved column count, so reloading does not add them twice.
                if (_bidPriceTableItemInfo.SubjectItemPriceTableType == null || _bidPriceTableItemInfo.SubjectItemPriceTableType == Enum.GetName(typeof(SubjectItemDefaultEnum), SubjectItemDefaultEnum.totalTable))
                {

                    model.ColumnCount = gridMulPrice.ColumnsCount - 2;
                }
                else
                {
                    model.ColumnCount = gridMulPrice.ColumnsCount ;
                }
                model.RowCount = gridMulPrice.RowsCount;
                model.Width = gridMulPrice.Width;
                model.SourceGridRows = new List<SourceGridRow>();
                SourceGridRow titleRow = null;
                for (int i = 0; i < gridMulPrice.Rows.Count; i++)
                {
                    SourceGridRow row = gridMulPrice.Rows[i].Tag as SourceGridRow;
                    if (row == null)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(row.IsTitle) && row.IsTitle.ToLower() == "true")
                    {
                        titleRow = row;
                    }
                    // The row's column list is rebuilt from scratch, so its order follows the grid
                    // columns that have tags.
                    row.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[i, j];

                        SourceGridCloumn column = (object)cell != null ? (SourceGridCloumn)cell.Tag : null;
                        if (column == null)
                        {
                            continue;
                        }
                        column.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        column.Rowspan = cell.RowSpan.ToString();
                        column.Colspan = cell.ColumnSpan.ToString();
                        column.RealCol = cell.Column.Index.ToString();
                        // Width is saved as a rounded percentage of the grid width: a 100-pixel
                        // column in a 786-pixel grid is 12.72, saved as "13%".
                        int width = System.Convert.ToInt32(gridMulPrice[i, j].Column.Width / System.Convert.ToSingle(gridMulPrice.Width) * 100);
                        column.Width = width.ToString() + "%";
                        string styleStr = string.Empty;
                        string textAlign = string.Empty;
                        // Title rows use the header alignment on a gray background. Data rows take
                        // their alignment from the same position in the last title row seen, so a
                        // title row has to come before any data row. Unknown alignment values fall
                        // back to centred text.
                        if (!string.IsNullOrEmpty(row.IsTitle) && row.IsTitle.ToLower() == "true")
                        {
                            textAlign = column.ColHeaderAlignment;
                            styleStr += "background-color: #dedede;";
                        }
                        else
                        {
                            textAlign = titleRow.SourceGridColumns[j].ContentAlignment;
                            styleStr += "background-color: #ffffff;";
                        }
                        switch (textAlign)

                        {
                            case "alignmentCenter":
                                styleStr += "text-align:center;";
                                break;
                            case "alignmentLeft":
                                styleStr += "text-align:left;";
                                break;
                            case "alignmentRight":
                                styleStr += "text-align:right;";
                                break;
                            default:
                                styleStr += "text-align:center;";
                                break;
                        }
                        column.Style = styleStr;

                        row.SourceGridColumns.Add(column);
                    }
                    model.SourceGridRows.Add(row);

                }
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<SourceGridTable>(model, filePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 文件保存为文件
        /// </summary>
        /// <param name="filePath">文件保存位置</param>
        public void ExportTotalXML(string filePath)
        {
            // Writes the total grid only when its XML file already exists; otherwise it returns
            // without writing anything. Data rows are saved centred, title rows use their header
            // alignment, and the model is serialized with root element "table". Errors are logged,
            // not thrown.
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }
            else
            {
                return;
            }
            try
            {

                if (this.gridMulTotalPrice == null)
                    throw new Exception("数据源不存在");
                SourceGridTable model = new SourceGridTable();
                model.RowCount = gridMulTotalPrice.RowsCount;
                model.ColumnCount = gridMulTotalPrice.ColumnsCount;
                model.Width = gridMulTotalPrice.Width;
                model.SourceGridRows = new List<SourceGridRow>();
                SourceGridRow titleRow = null;
                for (int i = 0; i < gridMulTotalPrice.RowsCount; i++)
                {
                    SourceGridRow row = gridMulTotalPrice.Rows[i].Tag as SourceGridRow;
                    if (row == null)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(row.IsTitle) && row.IsTitle.ToLower() == "true")
                    {
                        titleRow = row;

                    }
                    row.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int j = 0; j < gridMulTotalPrice.ColumnsCount; j++)
                    {
                        SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulTotalPrice[i, j];

                        SourceGridCloumn column = (object)cell != null ? (SourceGridCloumn)cell.Tag : null;
                        if (column == null)
                        {
                            continue;
                        }
                        column.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        column.Rowspan = cell.RowSpan.ToString();
                        column.Colspan = cell.ColumnSpan.ToString();
                        column.RealCol = cell.Column.Index.ToString();
                        // Same width rule as ExportXML: column width divided by grid width, times
                        // 100, rounded, with "%" appended.
                        int width = System.Convert.ToInt32(gridMulTotalPrice[i, j].Column.Width / System.Convert.ToSingle(gridMulTotalPrice.Width) * 100);
                        column.Width = width.ToString() + "%";
                        string styleStr = string.Empty;
                        string textAlign = string.Empty;
                        if (!string.IsNullOrEmpty(row.IsTitle) && row.IsTitle.ToLower() == "true")
                        {
                            textAlign = column.ColHeaderAlignment;
                        }
                        else
                        {
                            textAlign ="alignmentCenter";
                        }
                        switch (textAlign)

                        {
                            case "alignmentCenter":
                                styleStr += "text-align:center;";
                                break;
                            case "alignmentLeft":
                                styleStr += "text-align:left;";
                                break;
                            case "alignmentRight":
                                styleStr += "text-align:right;";
                                break;
                            default:
                                styleStr += "text-align:center;";
                                break;
                        }
                        column.Style = styleStr;

                        row.SourceGridColumns.Add(column);
                    }
                    model.SourceGridRows.Add(row);

                }

                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<SourceGridTable>(model, "table",filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
            }
        }
        private void FrmMulBidOpeningListEditTable_Resize(object sender, EventArgs e)
        {
            // Keeps the title label centred and the two buttons centred as a pair 9 pixels apart.
            // With an 824-pixel panel and two 75-pixel buttons, (824-75-75-9)/2 = 332, so Back
            // sits at 332 and Finish at 416.
            this.lblName.Location = new Point((pnlSelItemTop.Width - lblName.Width) / 2, lblName.Location.Y);
            this.btnForward.Location = new Point((pnlSelItem.Width - btnForward.Width - btnNext.Width - 9) / 2, btnForward.Location.Y);
            this.btnNext.Location = new Point(btnForward.Location.X + btnForward.Width + 9, btnNext.Location.Y);
        }

        /// <summary>
        /// 表格属性文本的值修改保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbText_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well, so work happens only
            // when this button becomes checked. The selected column's header tag becomes "string",
            // and SetGridControl then removes the number check from that column's cells.
            if (rbText.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                int currRow = startPosition.Row;
                int currCol = startPosition.Column;
                Position endPosition = rangeRegion.m_RangeCollection[0].End;
                int eCurrRow = startPosition.Row;
                int eCurrCol = startPosition.Column;
                SourceGridCloumn gridCloumn = gridMulPrice[0, currCol].Tag as SourceGridCloumn;
                if (gridCloumn != null)
                {
                    gridCloumn.Type = "string";
                }

                this.SetGridControl();
            }
        }

        /// <summary>
        /// 表格属性数据的值修改保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbNumber_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the selected column's header tag to "number" and reapplies controllers so new
            // edits there are validated.
            if (rbNumber.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                int currRow = startPosition.Row;
                int currCol = startPosition.Column;
                Position endPosition = rangeRegion.m_RangeCollection[0].End;
                int eCurrRow = startPosition.Row;
                int eCurrCol = startPosition.Column;
                SourceGridCloumn gridCloumn = gridMulPrice[0, currCol].Tag as SourceGridCloumn;
                // 如果该列是报价列
                if (gridCloumn != null && !string.IsNullOrEmpty(gridCloumn.ColType) && gridCloumn.ColType == "price")
                {
                    // For a column whose header ColType is "price", existing values that fail the
                    // number pattern would be lost, so the user confirms first. Only rows below
                    // the header in the current column are checked, and failing values are cleared
                    // to "".
                    if (FrmMessage.Show("改为数字类型后，将清除该列中非数字类型的数据，是否继续？", "提示", FrmMessageType.YesNo) == DialogResult.Yes)
                    {
                        for (int i = 0; i < gridMulPrice.RowsCount; i++)
                        {
                            for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                            {
                                SourceGrid.Cells.ICell cell = gridMulPrice[i, j];
                                WELRITEC.BidPriceLibrary.Model.GridHeaderAttribute headerAttri = gridMulPrice[0, j].Tag as WELRITEC.BidPriceLibrary.Model.GridHeaderAttribute;
                               
                                // 数据行，当前列、以数字格式导入的格式，判断是否不符合格式化数据类型（导入不能转换为数字类型时的情况）
                                if (i > 0 && j == currCol && cell != null && cell.Value != null)
                                {
                                    if (!Regex.IsMatch(cell.Value.ToString(), @"^(\-|\+)?\d+(\.\d+)?$"))
                                    {
                                        cell.Value = "";
                                    }
                                }
                            }
                        }
                        if (gridCloumn != null)
                        {
                            gridCloumn.Type = "number";
                        }
                        this.SetGridControl();
                    }
                    else
                    {
                        // On refusal the button recorded before the click is re-checked, which
                        // puts the column back to its previous type in the panel.
                        _numBeforeRb.Checked = true;
                    }
                }
                else
                {
                    if (gridCloumn != null)
                    {
                        gridCloumn.Type = "number";
                    }
                    this.SetGridControl();
                }
            }
        }

        /// <summary>
        /// 表格属性是否必填的值修改保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbIsNeedFill_CheckedChanged(object sender, EventArgs e)
        {
            // Stores "true" in the selected column's header tag when this button becomes checked.
            // The matching "false" case is handled by rbIsNeedFillN.
            if (rbIsNeedFill.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                int currRow = startPosition.Row;
                int currCol = startPosition.Column;
                Position endPosition = rangeRegion.m_RangeCollection[0].End;
                int eCurrRow = startPosition.Row;
                int eCurrCol = startPosition.Column;
                SourceGridCloumn gridCloumn = gridMulPrice[0, currCol].Tag as SourceGridCloumn;
                if (gridCloumn != null)
                {
                    gridCloumn.IsNeedFill = "true";
                }
            }
        }

        /// <summary>
        /// 表格属性是否为不可填的值修改保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbIsNeedFillN_CheckedChanged(object sender, EventArgs e)
        {
            // Stores "false" in the selected column's header tag when this button becomes checked.
            if (rbIsNeedFillN.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                int currRow = startPosition.Row;
                int currCol = startPosition.Column;
                Position endPosition = rangeRegion.m_RangeCollection[0].End;
                int eCurrRow = startPosition.Row;
                int eCurrCol = startPosition.Column;
                SourceGridCloumn gridCloumn = gridMulPrice[0, currCol].Tag as SourceGridCloumn;
                if (gridCloumn != null)
                {
                    gridCloumn.IsNeedFill = "false";
                }
            }
        }

        /// <summary>
        /// 表格附加信息的值修改保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtxtMemo_TextChanged(object sender, EventArgs e)
        {
            // Fires for programmatic changes too, so loading the notes in ImportPriceItem also
            // marks the table as edited.
            WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
        }
        /// <summary>
        /// 表格属性头部左对齐如果改变则重新刷新整个表格控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbLeftH_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the header alignment in the header tag of the selected column and applies it
            // to that header cell's view, then repaints. The centre and right handlers below
            // follow the same steps.
            if (rbLeftH.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                currentRow = startPosition.Row;
                currentCol = startPosition.Column;

                SourceGridCloumn gridCloumn1 = gridMulPrice[0, currentCol].Tag as SourceGridCloumn;
                if (gridCloumn1 != null)
                {
                    gridCloumn1.ColHeaderAlignment = "alignmentLeft";
                }

                SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[0, currentCol];
                cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                this.gridMulPrice.Refresh();
            }
        }
        /// <summary>
        /// 表格属性头部居中对齐如果改变则重新刷新整个表格控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbCenterH_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCenterH.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                currentRow = startPosition.Row;
                currentCol = startPosition.Column;
                SourceGridCloumn gridCloumn1 = gridMulPrice[0, currentCol].Tag as SourceGridCloumn;
                if (gridCloumn1 != null)
                {
                    gridCloumn1.ColHeaderAlignment = "alignmentCenter";
                }
                SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[0, currentCol];
                cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                this.gridMulPrice.Refresh();
            }
        }
        /// <summary>
        /// 表格属性头部右对齐如果改变则重新刷新整个表格控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRightH_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRightH.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                currentRow = startPosition.Row;
                currentCol = startPosition.Column;
                SourceGridCloumn gridCloumn1 = gridMulPrice[0, currentCol].Tag as SourceGridCloumn;
                if (gridCloumn1 != null)
                {
                    gridCloumn1.ColHeaderAlignment = "alignmentRight";
                }
                SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[0, currentCol];
                cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                this.gridMulPrice.Refresh();
            }
        }
        /// <summary>
        /// 表格属性数据左对齐如果改变则重新刷新整个表格控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbLeftC_CheckedChanged(object sender, EventArgs e)
        {
            // Content alignment is applied to every body cell of the selected column, from row 1
            // down, and stored in each body cell's own tag. Cells that do not exist are skipped.
            if (rbLeftC.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                currentRow = startPosition.Row;
                currentCol = startPosition.Column;
                for (int j = 1; j < gridMulPrice.Rows.Count; j++)
                {
                    SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[j, currentCol];
                    if ((object)cell == null) continue;
                    cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    SourceGridCloumn gridCloumn = cell.Tag as SourceGridCloumn;
                    if (gridCloumn != null)
                    {
                        gridCloumn.ContentAlignment = "alignmentLeft";
                    }
                }

                this.gridMulPrice.Refresh();
            }
        }
        /// <summary>
        /// 表格属性数据居中对齐如果改变则重新刷新整个表格控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbCenterC_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCenterC.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                currentRow = startPosition.Row;
                currentCol = startPosition.Column;
                for (int j = 1; j < gridMulPrice.RowsCount; j++)
                {
                    SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[j, currentCol];
                    if ((object)cell == null) continue;
                    cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    SourceGridCloumn gridCloumn = cell.Tag as SourceGridCloumn;
                    if (gridCloumn != null)
                    {
                        gridCloumn.ContentAlignment = "alignmentCenter";
                    }
                }

                this.gridMulPrice.Refresh();
            }
        }
        /// <summary>
        /// 表格属性数据右对齐如果改变则重新刷新整个表格控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRightC_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRightC.Checked)
            {
                WELRITEC.BidOpeningList.Common.Consts.IsMulPriceEdited = true;
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                int colCount = rangeRegion.m_RangeCollection[0].ColumnsCount;
                Position startPosition = rangeRegion.m_RangeCollection[0].Start;
                currentRow = startPosition.Row;
                currentCol = startPosition.Column;
                for (int j = 1; j < gridMulPrice.RowsCount; j++)
                {
                    SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridMulPrice[j, currentCol];
                    if ((object)cell == null) continue;
                    cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    SourceGridCloumn gridCloumn = cell.Tag as SourceGridCloumn;
                    if (gridCloumn != null)
                    {
                        gridCloumn.ContentAlignment = "alignmentRight";
                    }
                }

                this.gridMulPrice.Refresh();
            }
        }
        /// <summary>
        /// 报价正文合计栏失去焦点时候保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulTotalPrice_Validated(object sender, EventArgs e)
        {
            // Each time the total grid validates, it is written back. ExportTotalXML writes only
            // when the file already exists.
            this.SaveTotalGridData();
        }

        private void gridMulTotalPrice_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// 报价合计栏增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTotalPriceAddRow_Click(object sender, EventArgs e)
        {
            // Same insertion rule as the total-grid branch of AddRow_Click: after the last
            // selected row, or at the end when nothing is selected. SetGridControl is not called
            // here.
            RangeRegion rangeRegion = gridMulTotalPrice.Selection.GetSelectionRegion();
            if (gridMulTotalPrice.Selection != null && rangeRegion.m_RangeCollection.Count > 0)
            {
                int col = rangeRegion.m_RangeCollection[0].End.Row + 1;

                if (col > 0)
                    this.InserRowMethod(gridMulTotalPrice, col);
                else
                    this.InserRowMethod(gridMulTotalPrice, gridMulTotalPrice.Rows.Count);
            }
            else
            {
                this.InserRowMethod(gridMulTotalPrice, gridMulTotalPrice.Rows.Count);
            }
        }
        /// <summary>
        /// 报价合计框删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTotalPriceDelRow_Click(object sender, EventArgs e)
        {
            // Same steps as DeleteTotalRow: header clipping, a confirmation only for a non-empty
            // first row, merged blocks moved down, then consecutive removal at one index.
            if (gridMulTotalPrice.Selection != null && gridMulTotalPrice.Selection.ActivePosition.Row > 0)
            {
                // 选中的单元格集合
                RangeRegion rangeRegion = gridMulTotalPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0) return;
                int row = rangeRegion.m_RangeCollection[0].Start.Row;
                int col = rangeRegion.m_RangeCollection[0].Start.Column;
                int rowCount = rangeRegion.m_RangeCollection[0].RowsCount;
                if (row < 1)
                {
                    rowCount -= 1 - row;
                    row = 1;
                }
                bool isValue = false;
                for (int i = 0; i < gridMulTotalPrice.Columns.Count; i++)
                {
                    if (gridMulTotalPrice[row, i].Value != null)
                    {
                        isValue = true;
                        break;
                    }
                }
                if (isValue)
                {
                    if (FrmMessage.Show("该行存在非空单元格，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }


                // 如果行存在合并行
                for (int i = 0; i < gridMulTotalPrice.Columns.Count; i++)
                {
                    if ((object)gridMulTotalPrice[row, i] != null)
                    {
                        int rowSpan = gridMulTotalPrice[row, i].RowSpan;
                        if (rowSpan > 1)
                        {
                            if (gridMulTotalPrice[row, i].Range.Start.Row == row)
                            {
                                int colSpan = gridMulTotalPrice[row, i].ColumnSpan;
                                object mergedValue = gridMulTotalPrice[row, i].Value;
                                object mergedTag = gridMulTotalPrice[row, i].Tag;
                                gridMulTotalPrice[row, i] = null;
                                gridMulTotalPrice[row + 1, i] = new Cell(mergedValue);
                                gridMulTotalPrice[row + 1, i].Tag = mergedTag;
                                SourceGrid.Cells.Views.Cell delegateCell = new SourceGrid.Cells.Views.Cell();
                                delegateCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox textBox = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulTotalPrice[row + 1, i].Editor = textBox;
                                gridMulTotalPrice[row + 1, i].View = delegateCell;
                                gridMulTotalPrice[row + 1, i].RowSpan = rowSpan - 1;
                                gridMulTotalPrice[row + 1, i].ColumnSpan = colSpan;
                                this.gridMulTotalPrice.InvalidateRange(rangeRegion.m_RangeCollection[0]);
                            }

                        }
                    }

                }

                for (int i = 0; i < rowCount; i++)
                {
                    gridMulTotalPrice.Rows.Remove(row);
                }
            }

        }
        /// <summary>
        /// 报价合计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulTotalPrice_Click(object sender, EventArgs e)
        {
            // Column attributes apply only to the main grid, so the design panel is disabled, and
            // row commands now target the total grid.
            this.pnlDesign.Enabled = false;
            isSelectedTotalPrice = true;
        }
        /// <summary>
        /// 币种单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCurrency_Click(object sender, EventArgs e)
        {
            // Shared by the currency and unit labels. Open inline editors are committed first,
            // then the unit panel replaces the column panel. Selecting the label's currency raises
            // the currency handler when the index changes, which refills units and resets lblUnit
            // to the first unit.
            try
            {
                if (tbName != null)
                {
                    tb_LostFocus(tbName, null);
                }
                if (tbTitle != null)
                {
                    tb_LostFocus2(tbTitle, null);
                }

                if (tbUnit != null)
                {
                    tb_LostFocus3(tbUnit, null);
                }

                pnlDesignMain.Height = 0;
                pnlDesignUnit.Height = 600;
                pnlDesignUnit.BringToFront();

                cbxCurrency.SelectedItem = lblCurrency.Text;
                // Rate mode shows only the rate-symbol box; currency mode shows the currency and
                // currency-unit boxes.
                if (rbRate.Checked)
                {
                    gbCurrency.Height = 0;
                    gbUnit.Height = 0;
                    gbRate.Height = 65;
                }
                else
                {
                    gbCurrency.Height = 65;
                    gbUnit.Height = 65;
                    gbRate.Height = 0;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// In a radio pair this handler also runs when rbRate is unchecked, so the else branch
        /// handles switching back to currency. It restores the visible currency label and takes
        /// both labels from the combos. Either way PriceUnitType is updated and the Unit fields are
        /// saved.
        /// </summary>
        private void rbRate_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                lblCurrencyStr.Visible = false;
                lblCurrency.Visible = false;
                lblUnit.Text = cbxItemUnit.SelectedItem.ToString();

                gbRate.Height = 65;
                gbCurrency.Height = 0;
                gbUnit.Height = 0;
                mulPriceFileItem.PriceUnitType = ((int)PriceUnitTypeEnum.Rate).ToString("00");
            }
            else
            {
                gbCurrency.Height = 65;
                gbUnit.Height = 65;
                gbRate.Height = 0;

                lblCurrencyStr.Visible = true;
                lblCurrency.Visible = true;
                lblCurrency.Text = cbxCurrency.SelectedItem.ToString();
                lblUnit.Text = cbxCurrencyUnit.SelectedItem.ToString();
                mulPriceFileItem.PriceUnitType = ((int)PriceUnitTypeEnum.Currency).ToString("00");


            }

            currentType = MulPriceEditType.Unit;
            SaveFileItemData();
        }

        void cbxCurrencyUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard skips saving while no item is attached, as during constructor setup, when
            // the combos are first filled.
            lblUnit.Text = cbxCurrencyUnit.SelectedItem.ToString();
            currentType = MulPriceEditType.Unit;
            if (!string.IsNullOrEmpty(_editPath) && _bidPriceTableItemInfo != null)
            {
                SaveFileItemData();
            }
        }

        void cbxItemUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the currency unit handler, for the rate symbols: it updates the label and
            // saves only once an item is attached.
            lblUnit.Text = cbxItemUnit.SelectedItem.ToString();
            currentType = MulPriceEditType.Unit;
            if (!string.IsNullOrEmpty(_editPath) && _bidPriceTableItemInfo != null)
            {
                SaveFileItemData();
            }
        }
        /// <summary>
        /// 在表单的合计项进行修改时自动保存
        /// </summary>
        private void gridMulPrice_Validated(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    CellContext cellContext = (CellContext)sender;

                    if (cellContext.Position.Row < 1)
                    {
                        return;
                    }
                    // 修改批注信息
                    SourceGridCloumn sourceGridCloumn = (SourceGridCloumn)gridMulPrice[cellContext.Position.Row, cellContext.Position.Row].Tag;
                    // 将修改的值保存到批注信息中的合计项
                    if (!string.IsNullOrEmpty(sourceGridCloumn.ColType))
                    {
                        sourceGridCloumn.ContentValue = gridMulPrice[cellContext.Position.Row, cellContext.Position.Row].Value as string;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void lblExportTemplate_Click(object sender, EventArgs e)
        {
            // Converts the main grid XML into an Excel template through MulPriceXmlToExcel and
            // stops if no file appears. Otherwise it offers to open Explorer with /e,/select so
            // the new file is highlighted.
            string path = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string filePath = MulPriceXmlToExcel.XmlToExcel(path);
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }
            DialogResult result = FrmMessage.Show("是否打开文件位置！", FrmMessageType.OK);
            if (result == DialogResult.OK)
            {
                // 定位
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
                psi.Arguments = "/e,/select,\"" + filePath + "\"";
                System.Diagnostics.Process.Start(psi);
            }

        }

        private void lblImportData_Click(object sender, EventArgs e)
        {
            // Imports an .xlsx or .xls file into the main grid. SetGridControl runs afterwards so
            // the cells the import sets up get the header and number controllers again.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel文件|*.xlsx;*.xls";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                WELRITEC.BidPriceLibrary.FileHelper.SourceGridHelper.ImportData(openFileDialog.FileName, gridMulPrice, null);
                SetGridControl();

            }

        }
        private void SetGridControl()
        {
            // Walks every cell of the main grid. Row 0 gets the blank-header check, and body cells
            // get the number check only when their column's header tag says "number". Removing
            // before adding makes repeated calls harmless. Columns whose header has no tag or no
            // Type keep whatever controller they had.
            for (int i = 0; i < gridMulPrice.RowsCount; i++)
            {
                for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                {
                    SourceGrid.Cells.ICell cell = gridMulPrice[i, j];
                    WELRITEC.BidPriceLibrary.Model.SourceGridCloumn gridCloumn = gridMulPrice[0, j].Tag as WELRITEC.BidPriceLibrary.Model.SourceGridCloumn;
                    if (i == 0)
                    {
                        cell.RemoveController(_headerNullControl);
                        cell.AddController(_headerNullControl);
                    }
                    else
                    {
                        if (gridCloumn != null && gridCloumn.Type != null)
                        {
                            if (gridCloumn.Type == "number")
                            {
                                cell.RemoveController(_isNumControl);
                                cell.AddController(_isNumControl);
                            }
                            else
                            {
                                cell.RemoveController(_isNumControl);
                            }
                        }
                    }
                }
            }
        }

        private void rbNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Records which data-type radio button is checked before the keyboard changes it, so
            // rbNumber_CheckedChanged can restore it.
            foreach (Control c in gbDataType.Controls)
            {
                if (c is RadioButton)
                {
                    if ((c as RadioButton).Checked)
                    {
                        _numBeforeRb = c as RadioButton;
                    }
                }
            }

        }

        private void rbNumber_MouseEnter(object sender, EventArgs e)
        {
            // Same record as rbNumber_KeyDown, taken when the pointer enters the button, before a
            // mouse click changes the selection.
            foreach (Control c in gbDataType.Controls)
            {
                if (c is RadioButton)
                {
                    if ((c as RadioButton).Checked)
                    {
                        _numBeforeRb = c as RadioButton;
                    }
                }
            }
        }




    }
}
