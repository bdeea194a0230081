/*
 * Sets up a multi-price table editor form: it loads a currency list, reads the table item's saved
 * settings, and keeps the currency, unit and rate controls in step with that item. The constructor
 * calls InitializeComponentStyle, which fills cbxCurrency and dicCurrency from Unit.xml, or from a
 * built-in one-currency XML when that file is absent. InitData must come after construction: it
 * copies template files into the edit folder when they are missing, then calls ImportPriceItem,
 * ImportData, SetGridControl, SelectDefaulGridRow and ImportTotalPriceData in that order. The
 * radio and combo handlers update lblCurrency and lblUnit, store the unit type on
 * mulPriceFileItem, set currentType to Unit and call SaveData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using BrightIdeasSoftware;
using Comm.Controls;
using Comm.Controls.Asynchronous;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.Res;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using Font = System.Drawing.Font;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;
using RichTextBox = System.Windows.Forms.RichTextBox;

namespace WELRITEC.BidOpeningList
{
    #region FrmMulBidOpeningListEditTable

    public partial class FrmMulBidOpeningListEditTable : Form
    {
        #region 变量

        /// <summary>
        /// Currency table with name, code and unit columns. InitializeComponentStyle fills it, and
        /// cbxCurrency_SelectedIndexChanged queries it by name to get the units of a currency.
        /// </summary>
        public DataSet dsCurrency { get; set; }
        List<int> autoAddColumnsIndex;
        List<int> imageColumnsIndex;
        List<int> editColsIndex;
        List<int> titleRowsIndex;
        List<int> totalPriceTitleColumnIndex;
        private int priceNameColIndex = -1;
        private int priceColIndex = -1;
        int currentRow;
        private int currentCol;
        /// <summary>
        /// Tells SaveData what kind of edit is being saved. Each unit and currency handler sets it
        /// to Unit before it calls SaveData.
        /// </summary>
        MulPriceEditType currentType = MulPriceEditType.Name;
        /// <summary>
        /// ImportPriceItem replaces this with the item deserialized from the edit folder. Its
        /// PriceUnitType holds the enum value as a two-digit string.
        /// </summary>
        WELRITEC.PriceModels.MulPriceFileItem mulPriceFileItem = new WELRITEC.PriceModels.MulPriceFileItem();
        /// <summary>
        /// InitData sets this to true.
        /// </summary>
        public bool isInitData = false;
        string _headerTypeStr = "header";
        string _dataTypeStr = "data";
        string _totalPriceTypeStr = "totalPrice";
        string _isCanFillRow = "true";
        private Color subtotalRowColor = Color.FromArgb(102, 255, 102);
        private Color dataRowColor = Color.White;
        private BidPriceTableItemInfo _bidPriceTableItemInfo;
        private string _editPath;
        /// <summary>
        /// Maps each currency name to its position in cbxCurrency, in the same order the names were
        /// added. A repeated name in the source XML makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, int> dicCurrency = new Dictionary<string, int>();
        //表格编辑事件
        SourceGrid.Cells.Controllers.CustomEvents _isNumControl = new SourceGrid.Cells.Controllers.CustomEvents();
        /// <summary>
        /// Header cell controller; InitGridControlers routes its EditStarted and EditEnded to the
        /// header handlers.
        /// </summary>
        SourceGrid.Cells.Controllers.CustomEvents _headerNullControl = new SourceGrid.Cells.Controllers.CustomEvents();
        RadioButton _numBeforeRb = null;
        string _headerEnitStartValue = "";
        /// <summary>
        /// Only read in cbxCurrency_SelectionChangeCommitted. Its initial value of -1 matches no
        /// valid combo index.
        /// </summary>
        private int lastCurrencySelectedIndex = -1;
        /// <summary>
        /// When set, lblCurrency_Click passes it to tb_LostFocus first, so a pending name edit is
        /// committed before the unit panel opens.
        /// </summary>
        private TextBox tbName = null;

        #endregion 变量

        #region 控件

        private IContainer components = null;
        private PanelEx pnlExContext;
        private Button btnNext;
        private PanelEx pnlSelItem;
        private Label lblName;
        private PanelEx pnlGrid;
        private Label lblInstruction;
        private RichTextBox rtxtMemo;
        private PanelEx pnlMemo;
        private PanelEx pnlBottom;
        private PanelEx pnlDesign;
        private Label lblStep;
        private PanelEx pnlSelItemTop;
        private PanelEx pnlSelItemBottom;
        private PanelEx pnlDesignTop;
        private PanelEx pnlDesignMain;
        private PanelEx pnlGridEdit;
        private SourceGrid.Grid gridMulPrice;
        private PanelEx pnlExOperator;
        private Label lblDelCol;
        private Label lblAddCol;
        private Label lblDelRow;
        private Label lblAddRow;
        private Button btnForward;
        private RadioButton rbIsNeedFillN;
        private RadioButton rbIsNeedFill;
        private GroupBox gbIsNeedEdit;
        private RadioButton rbMoney;
        private RadioButton rbText;
        private RadioButton rbNumber;
        private Label lblColName;
        private GroupBox gbDataType;
        private GroupBox groupBox3;
        private RadioButton rbLeftH;
        private RadioButton rbCenterH;
        private RadioButton rbRightH;
        private GroupBox groupBox4;
        private RadioButton rbLeftC;
        private RadioButton rbCenterC;
        private RadioButton rbRightC;
        private Label lblMerge;
        private Label lblCancelMerge;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        private Panel panel5;
        private AsynchLoader asynchUpdateMulPriceDoc;
        private CheckBox cbTotalPriceRow;
        private CheckBox cbPriceCol;
        private SourceGrid.Grid gridMulTotalPrice;
        private PanelEx panelExTotalPrice;
        private PanelEx panelEx2;
        private Label lblTotalPriceDelRow;
        private Label lblTotalPriceAddRow;
        private CheckBox cbSinglePrice;
        private CheckBox cbNum;
        private PanelEx panelEx1;
        private Label lblExportTemplate;
        private Label lblImportData;
        private Panel pnlForbidAddNewRow;
        private Label label2;
        private CheckBox cbForbidAddNewRow;
        private Label lblCurrency;
        private Label lblCurrencyStr;
        private Label lblUnitStr;
        private Label lblUnit;
        private PanelEx pnlDesignUnit;
        private PanelEx pnlHeaderEdit;
        private GroupBox gbRate;
        private ComboBox cbxItemUnit;
        private GroupBox gbUnit;
        private ComboBox cbxCurrencyUnit;
        private GroupBox gbCurrency;
        private ComboBox cbxCurrency;
        private GroupBox gbUnitType;
        private RadioButton rbRate;
        private RadioButton rbCurrency;
        private Panel pnlColAttr;
        private Panel panel7;

        #endregion 控件

        #region 事件

        /// <summary>
        /// 完成多价表处理事件
        /// </summary>
        public event FinishBidOpeningList MultiplyPriceFinishEvent;

        /// <summary>
        /// 下一步事件
        /// </summary>
        public event EventHandler ForwardEvent;

        #endregion

        #region 构造函数

        /// <summary>
        /// This constructor leaves _bidPriceTableItemInfo unset and does not hook Finish, so
        /// InitData has to supply the item. Only COMException is caught and logged; any other
        /// exception from setup reaches the caller.
        /// </summary>
        public FrmMulBidOpeningListEditTable()
        {
            try
            {
                InitializeComponent();
                InitGridControlers();
                //窗体加载
                InitializeComponentStyle();
                _editPath = Common.Consts.TempBidOpeningEditPath;
            }
            catch (COMException ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 目录树建立多价表或者矩阵表
        /// </summary>
        /// <param name="bidPriceTableItemInfo"></param>
        public FrmMulBidOpeningListEditTable(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            try
            {
                InitializeComponent();
                InitGridControlers();
                //窗体加载
                InitializeComponentStyle();
                _bidPriceTableItemInfo = bidPriceTableItemInfo;
                _editPath = Common.Consts.TempBidOpeningEditPath;

                // Finish runs as the thread method of the asynchronous loader.
                asynchUpdateMulPriceDoc.OnThreadMethod += Finish;
            }
            catch (COMException ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
            
        }
        /// <summary>
        /// 初始化GRID控件 
        /// </summary>
        private void InitGridControlers()
        {
            // The handlers are attached once, in the constructors, so the controllers can later be
            // given to grid cells.
            _isNumControl.EditEnded += new EventHandler(editEvent_EditEnded_Body);
            _headerNullControl.EditStarted += new EventHandler(ClickEvent_EditStarted_Header);
            _headerNullControl.EditEnded += new EventHandler(editEvent_EditEnded_Header);
        }

        #endregion 构造函数

        #region 函数

        /// <summary>
        /// 初始化控件样式
        /// </summary>
        private void InitializeComponentStyle()
        {
            btnForward.BackColor = GlobalColors.NaviActiveBackColor;
            btnNext.BackColor = GlobalColors.NaviActiveBackColor;

            dsCurrency = new DataSet();

            try
            {
                dicCurrency.Clear();

                // Currency definitions come from Unit.xml in the platform resource folder when
                // that file exists.
                string strPath = Path.Combine(Common.Consts.PlatformResPath, "Unit.xml");
                if (File.Exists(strPath))
                {
                    dsCurrency.ReadXml(strPath);
                }
                else
                {
                    // Fallback document with a single type whose unit field lists two
                    // comma-separated units. This keeps Tables[0] and the combo from being empty.
                    string strXmlCurrency = "";
                    strXmlCurrency += @"<?xml version=""1.0"" encoding=""utf-8""?>";
                    strXmlCurrency += "<Data>";
                    strXmlCurrency += "<type>";
                    strXmlCurrency += "<name>人民币</name>";
                    strXmlCurrency += "<code>CNY</code>";
                    strXmlCurrency += "<unit>元,万元</unit>";
                    strXmlCurrency += "</type>";
                    strXmlCurrency += "</Data>";
                    XmlTextReader reader = new XmlTextReader(new StringReader(strXmlCurrency));
                    // Whitespace nodes are skipped so that ReadXml sees only the element
                    // structure.
                    reader.WhitespaceHandling = WhitespaceHandling.None;
                    dsCurrency.ReadXml(reader);
                }
                // i follows the row order of the default view, which is also the order of the
                // items added to cbxCurrency, so dicCurrency values equal combo indexes.
                int i = 0;
                foreach (DataRowView row in dsCurrency.Tables[0].DefaultView)
                {
                    dicCurrency.Add((row)["name"].ToString(), i);
                    cbxCurrency.Items.Add((row)["name"].ToString());
                    i++;
                }
                // Selecting index 0 needs at least one currency row, and cbxItemUnit needs at
                // least one item; on an empty list this assignment throws.
                cbxCurrency.SelectedIndex = 0;
                cbxItemUnit.SelectedIndex = 0;
            }
            finally
            {
                if (dsCurrency != null)
                {
                    dsCurrency.Dispose();
                }
            }

        }

        /// <summary>
        /// 选择币种和单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCurrency_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbName != null)
                {
                    tb_LostFocus(tbName, null);
                }

                // Swaps the two stacked panels by height: the design area collapses to 0 and the
                // unit editor takes 600.
                pnlDesignMain.Height = 0;
                pnlDesignUnit.Height = 600;
                pnlDesignUnit.BringToFront();

                cbxCurrency.SelectedItem = lblCurrency.Text;
                // Shows only the group for the current mode: the rate unit group at 65 in rate
                // mode, otherwise the currency and currency-unit groups.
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
        /// 个人编辑价 / 汇率 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRate_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when rbRate changes in either direction. Checked means rate mode; unchecked
            // means the currency mode was chosen instead. The else branch reads cbxCurrency and
            // cbxCurrencyUnit, so both need a selection by then.
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                lblCurrencyStr.Visible = false;
                lblCurrency.Visible = false;
                lblUnit.Text = cbxItemUnit.SelectedItem.ToString();
                gbRate.Height = 65;
                gbCurrency.Height = 0;
                gbUnit.Height = 0;
                // ToString("00") pads the enum value to two digits; for example, a value of 2 is
                // stored as "02". ImportPriceItem compares against the same format.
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
                mulPriceFileItem.PriceUnitType = ((int)PriceUnitTypeEnum.Currency).ToString("00"); ;
            }
            //保存币种信息
            currentType = MulPriceEditType.Unit;
            // Unlike the two combo handlers, this one saves without checking _editPath or
            // _bidPriceTableItemInfo.
            SaveData();
        }

        /// <summary>
        ///币种单位改变事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxCurrencyUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Throws if no unit is selected; cbxCurrency_SelectedIndexChanged clears this list
            // before it refills it.
            lblUnit.Text = cbxCurrencyUnit.SelectedItem.ToString();
            //保存币种信息
            currentType = MulPriceEditType.Unit;
            //保存币种信息
            if (!string.IsNullOrEmpty(_editPath) && _bidPriceTableItemInfo != null)
            {
                SaveData();
            }
        }

        /// <summary>
        /// 单价单位改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxItemUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the chosen rate symbol as the table's unit.
            lblUnit.Text = cbxItemUnit.SelectedItem.ToString();
            //保存币种信息
            currentType = MulPriceEditType.Unit;
            //保存币种信息
            if (!string.IsNullOrEmpty(_editPath) && _bidPriceTableItemInfo != null)
            {
                SaveData();
            }
        }

        private void cbxCurrency_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cbxCurrency.SelectedIndex == lastCurrencySelectedIndex)
            {
            }
        }
        /// <summary>
        /// 币种改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //循环填充币种
                DataRow row = dsCurrency.Tables[0].Select("name='" + cbxCurrency.SelectedItem.ToString() + "'")[0];
                string[] unitArray = new string[0];
                // An empty unit field leaves the array empty, so the unit combo stays empty and
                // lblUnit is cleared.
                if (row["unit"].ToString() != "")
                {
                    // A value such as "元,万元" gives two entries, added in that order.
                    unitArray = row["unit"].ToString().Split(new Char[] { ',' });
                }

                // Clearing before refilling keeps units from a previously selected currency out of
                // the list.
                cbxCurrencyUnit.Items.Clear();
                for (int i = 0; i < unitArray.Length; i++)
                {
                    cbxCurrencyUnit.Items.Add(unitArray[i]);
                }

                lblCurrency.Text = cbxCurrency.SelectedItem.ToString();
                if (cbxCurrencyUnit.Items.Count > 0)
                {
                    // Selecting the first unit raises cbxCurrencyUnit_SelectedIndexChanged while
                    // that handler is attached, and that handler can save.
                    cbxCurrencyUnit.SelectedIndex = 0;
                    lblUnit.Text = cbxCurrencyUnit.SelectedItem.ToString();
                }
                else
                {
                    lblUnit.Text = "";
                }
            }
            catch (Exception ex)
            {
                // On any failure the labels are reset to a default currency and unit rather than
                // left half-updated.
                LogHelper.WriteLog(ex.Message);
                lblCurrency.Text = "人民币";
                lblUnit.Text = "元";
            }
        }

        /// <summary>
        /// 初始化编辑表
        /// </summary>
        public void InitData(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            // Ordering rule: the item settings file is created and imported first. The grid XML is
            // then imported and the grid is set up, and the total price grid comes last.
            _bidPriceTableItemInfo = bidPriceTableItemInfo;
            isInitData = true;
            string priceItmeFile = Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceItemXmlFileName);
            // A missing item file is seeded from the template. Without the overwrite flag,
            // File.Copy throws if the target appears in between.
            if (!File.Exists(priceItmeFile))
            {
                //复制文件
                string sourceFile = Path.Combine(Common.Consts.MulPriceTemplatePath, "MulPriceFileItem.xml");
                File.Copy(sourceFile, priceItmeFile);
            }
            //导入单价项文件
            ImportPriceItem();

            string gridFile = Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string xmlFile = Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string totalPriceXmlFile = Path.Combine(_editPath, _bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            // The grid and total price XML files are seeded the same way, but they are copied with
            // overwrite enabled.
            if (!File.Exists(xmlFile))
            {
                string sourceFile = Path.Combine(Common.Consts.MulPriceTemplatePath, "MulPrice.xml");
                File.Copy(sourceFile, xmlFile, true);
            }
            //导入表格数据
            ImportData(xmlFile);

            //可视设计区
            SetGridControl();
            SelectDefaulGridRow();
            if (!File.Exists(totalPriceXmlFile))
            {
                string sourceFile = Path.Combine(Common.Consts.MulPriceTemplatePath, "MulTotalPriceGrid.xml");
                File.Copy(sourceFile, totalPriceXmlFile, true);
            }
            //导入总价表
            ImportTotalPriceData(totalPriceXmlFile);
        }



        /// <summary>
        /// 导入控件信息
        /// </summary>
        private void ImportPriceItem()
        {
            try
            {

                string xmlFileNameItem = Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceItemXmlFileName);
                if (!File.Exists(xmlFileNameItem))
                {
                    return;
                }
                // Replaces the whole item object, so every value saved later starts from the file
                // contents.
                mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<WELRITEC.PriceModels.MulPriceFileItem>(xmlFileNameItem);
                lblName.Text = mulPriceFileItem.Name;
                lblUnit.Text = mulPriceFileItem.Unit;
                lblCurrency.Text = mulPriceFileItem.CurrencyName;
                rtxtMemo.Text = mulPriceFileItem.Instruction;
                // Detaching these handlers lets the controls be set from the loaded item without
                // SaveData writing half-restored values back. The finally block always reattaches
                // them.
                rbRate.CheckedChanged -= new EventHandler(rbRate_CheckedChanged);
                cbxCurrency.SelectedIndexChanged -= new EventHandler(cbxCurrency_SelectedIndexChanged);
                cbxCurrencyUnit.SelectedIndexChanged -= new EventHandler(cbxCurrencyUnit_SelectedIndexChanged);

                // An item without a unit type defaults to currency mode with the default currency
                // and unit.
                if (mulPriceFileItem.PriceUnitType == null)
                {
                    mulPriceFileItem.PriceUnitType = ((int)PriceUnitTypeEnum.Currency).ToString("00");
                    mulPriceFileItem.CurrencyName = "人民币";
                    mulPriceFileItem.Unit = "元";
                }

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

                    cbxCurrency.SelectedItem = lblCurrency.Text;
                    // Because its event is detached, the currency handler is called directly so
                    // that cbxCurrencyUnit holds this currency's units before the saved unit is
                    // selected.
                    cbxCurrency_SelectedIndexChanged(cbxCurrency, EventArgs.Empty);
                    //设置指定币种的 单位
                    cbxCurrencyUnit.SelectedItem = mulPriceFileItem.Unit;
                    // The direct call above overwrote the labels with the first unit, so the saved
                    // names are put back.
                    lblCurrency.Text = mulPriceFileItem.CurrencyName;
                    lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    lblCurrency.Text = mulPriceFileItem.CurrencyName;
                    lblUnit.Text = mulPriceFileItem.Unit;
                    // Maps the saved symbol to a cbxItemUnit index: percent gives 0, per mille 1,
                    // per ten thousand 2, and anything else 0. cbxItemUnit's handler is not
                    // detached here, so changing its index can reach SaveData.
                    switch (mulPriceFileItem.Unit)
                    {
                        case "%":
                            cbxItemUnit.SelectedIndex = 0;
                            break;
                        case "‰"://（0/00)：符号为千分之
                            cbxItemUnit.SelectedIndex = 1;
                            break;
                        case "‱":                       //（0/000)：符号为万分之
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
                    // rbRate's handler is detached at this point, so checking it only switches the
                    // radio group and does not save.
                    rbRate.Checked = true;
                }

                //显示界面
                pnlDesignMain.Height = 600;
                pnlDesignUnit.Height = 0;

                //两种状态下工具栏处理
                if (!string.IsNullOrEmpty(_bidPriceTableItemInfo.HasLoadingData) && _bidPriceTableItemInfo.HasLoadingData == "02")
                {//如果是单价导出或联合导出
                    //如果是不可编辑状态，拿掉锁定按钮，单元格锁定和编辑规范
                    if (!Factory.Manager.CreateProjectBasicInfo().IsMultiEditable)
                    {
                        pnlExOperator.Visible = false;
                        cbNum.Visible = false;
                        cbSinglePrice.Visible = false;
                    }
                    //如果只编辑单价，不编辑行数，则拿掉按钮，显示其他按钮
                    if (Factory.Manager.CreateProjectBasicInfo().IsOnlyEditColumn)
                    {
                        lblAddRow.Visible = false;
                        lblDelRow.Visible = false;
                        lblExportTemplate.Visible = false;
                        lblImportData.Visible = false;
                        // With only columns editable, the row buttons are hidden and the column
                        // buttons move into their positions, so no gap is left.
                        lblAddCol.Location = lblAddRow.Location;
                        lblDelCol.Location = lblDelRow.Location;
                    }
                }
                this.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // Removing each handler before adding it keeps exactly one subscription, whether
                // or not the try block had already detached it when an exception occurred.
                rbRate.CheckedChanged -= new EventHandler(rbRate_CheckedChanged);
                rbRate.CheckedChanged += new EventHandler(rbRate_CheckedChanged);
                cbxCurrency.SelectedIndexChanged -= new EventHandler(cbxCurrency_SelectedIndexChanged);
                cbxCurrency.SelectedIndexChanged += new EventHandler(cbxCurrency_SelectedIndexChanged);
                cbxCurrencyUnit.SelectedIndexChanged -= new EventHandler(cbxCurrencyUnit_SelectedIndexChanged);
                cbxCurrencyUnit.SelectedIndexChanged += new EventHandler(cbxCurrencyUnit_SelectedIndexChanged);
            }
        }

        #endregion 函数
    }

    #endregion
}
