/*
 * Designs a bid-opening summary table. The table's rows live in one XML file in the temporary edit
 * folder and its title, header, footer and notes in a second. When either file is missing it is
 * copied from a template, and the rows are shown in gridPrice. Clicking a grid row fills the
 * right-hand panel with that row's PriceItem settings, while clicking the currency or unit label
 * switches the panel to table-wide currency or rate settings; every handler on that panel writes
 * into the PriceItem at currentRow. The title, date and signer labels are edited through temporary
 * TextBoxes held in tbTitle, tbDate and tbSign, and a click elsewhere commits the open box first.
 * Finishing saves both XML files, then a background job converts them to HTML and a document,
 * copies the results out of the temporary folder, deletes it and raises
 * SingleOpeningListFinishEvent on the UI thread. InitData must run before the form is used,
 * because it fills the combo boxes, data sets and dictionaries the handlers read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using PriceItem = WELRITEC.PriceModels.PriceItem;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BidOpeningList.Controls;
using WELRITEC.BidOpeningList.FileHelper;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;


namespace WELRITEC.BidOpeningList
{
    /// <summary>
    /// 用于单一来源中开标一览表模式
    /// </summary>
    public partial class FrmBidOpeningListEditTable : Form
    {
        #region 变量

        /// <summary>
        /// Index of the grid row whose PriceItem the side panel edits, taken from the start of the
        /// grid selection in gridPrice_Click. Every property handler reads
        /// gridPrice.Rows[currentRow].Tag, so it must point at a row whose Tag is a PriceItem.
        /// </summary>
        private int currentRow;
        private int currentCol;

        /// <summary>
        /// Descriptor passed to InitData; it supplies the file names, PackName for the project
        /// label and PackId for the finish event, and gets HasLoadingData set to "01" when the user
        /// finishes.
        /// </summary>
        private BidPriceTableItemInfo _bidPriceTableItemInfo;
        /// <summary>
        /// Title, left and right header, footer and instruction content of the table. InitData
        /// replaces it with the object read from the items file, and SavePriceItemXML copies the
        /// label texts back into it and writes it out.
        /// </summary>
        private PriceFileItem priceFileItem = new PriceFileItem();

        /// <summary>
        /// Temporary edit folder that every file path here is combined with; TurnPriceXMLToHtml
        /// deletes this same folder once the results are copied out.
        /// </summary>
        private string _editPath;

        /// <summary>
        /// 单文件一览表开标完成事件
        /// </summary>
        public event FinishBidOpeningList SingleOpeningListFinishEvent;

        /// <summary>
        /// 上一步事件
        /// </summary>
        public event EventHandler ForwardEvent;

        /// <summary>
        /// Currency name to its position in the order read from dsCurrency, filled in
        /// InitializeComponentStyle; a duplicate name in the currency file makes Add throw, which
        /// ends InitData through its catch.
        /// </summary>
        private Dictionary<string, int> dicCurrency = new Dictionary<string, int>();
        /// <summary>
        /// Row type code to display name, filled from the fixed list in SettingRowTypeList. Keys
        /// are case sensitive, so both "bidPrice" and "BidPrice" are listed. A row code missing
        /// here throws KeyNotFoundException in SettingPriceItem or SettingNormalItem, and
        /// InitDesignByRowAttribute logs it.
        /// </summary>
        private Dictionary<string, string> dicRowType = new Dictionary<string, string>();
        /// <summary>
        /// Date format code to format string, filled alongside cbxDate's items.
        /// </summary>
        private Dictionary<string, string> dicDateType = new Dictionary<string, string>();
        #endregion

        #region 配置属性
        /// <summary>
        /// 报价表-HTML文件名
        /// </summary>
        public string _htmlPriceFileName { get; set; }
        /// <summary>
        /// 报价表-XML文件名
        /// </summary>
        public string _xmlPriceFileName { get; set; }
        /// <summary>
        /// 报价表Doc
        /// </summary>
        public string _docPrcieFileName { get; set; }
        /// <summary>
        /// 默认币种列表
        /// </summary>
        public DataSet dsCurrency { get; set; }
        /// <summary>
        /// 行类型列表
        /// </summary>
        public DataSet dsRowType { get; set; }
        /// <summary>
        /// 日期列表
        /// </summary>
        public DataSet dsDateType { get; set; }
        #endregion


        /// <summary>
        /// Inline editor for the project name; null whenever no such edit is open.
        /// </summary>
        private TextBox tbName = null;
        /// <summary>
        /// Overlay TextBox for editing lblTitle, created by lblTitle_Click and set back to null by
        /// tbTitle_LostFocus.
        /// </summary>
        private TextBox tbTitle = null;
        private int lastCurrencyUnitIndex = -1;
        private int lastCurrencySelectedIndex = -1;
        private TextBox tbDate = null;//日期文本框
        private TextBox tbSign = null;//投标单位文本框

        /// <summary>
        /// 开标一览表构造函数
        /// </summary>
        public FrmBidOpeningListEditTable()
        {
            // Only COM exceptions are caught and logged here; any other exception from
            // InitializeComponent leaves the constructor.
            try
            {
                InitializeComponent();

                // All reading and writing happens in the temporary folder; the final folder is
                // only written when the table is finished.
                _editPath = Consts.TempBidOpeningEditPath; //编辑路径

                // The loader runs TurnPriceXMLToHtml when BtnNext_Click calls Start. That method
                // raises its event through Invoke, so it is written to run off the UI thread.
                asyncUpdatePrice.OnThreadMethod += TurnPriceXMLToHtml;
            }
            catch (System.Runtime.InteropServices.COMException exception)
            {
                Comm.Library.LogHelper.WriteLog("异常", exception);
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="bidPriceTableItemInfo">之前设计为枚举支持冲突报价合并报价双模式</param>
        internal void InitData(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            // Any failure while loading is only logged, so the form can be left half filled, for
            // example with an empty grid but filled labels.
            try
            {

                // Must come first: it fills cbxCurrency, cbxItemUnit, cbxDate, dsCurrency and
                // dicRowType, which the header setup below and gridPrice_Click read.
                InitializeComponentStyle();

                //设置相关路径
                _htmlPriceFileName = bidPriceTableItemInfo.PriceTableHtmlFileName;
                _xmlPriceFileName = bidPriceTableItemInfo.PriceTableXMLFileName;
                _docPrcieFileName = bidPriceTableItemInfo.PriceTableDocFileName;
                _bidPriceTableItemInfo = bidPriceTableItemInfo;

                //获取表格条目信息，不存在时从模板复制
                string _priceXMLFilePath = Path.Combine(_editPath, _bidPriceTableItemInfo.PriceItemXmlFileName);
                // On first use of a package no items file exists yet, so the template
                // BidPriceFileItem.xml is copied in; if the template is missing, File.Copy throws
                // and the catch logs it.
                if (!File.Exists(_priceXMLFilePath))
                {
                    string _oldPriceXMLFilePath = Path.Combine(Consts.PriceTemplatePath, "BidPriceFileItem.xml");
                    File.Copy(_oldPriceXMLFilePath, _priceXMLFilePath);
                }

                //初始化保存价格表条目信息
                priceFileItem = new PriceFileItem();
                // Replaces the fresh object created just above. If deserialization throws,
                // priceFileItem stays that empty instance and the rest of InitData is skipped.
                priceFileItem = XmlSerializerHelper.DeserializerFromFile<PriceFileItem>(_priceXMLFilePath); //将xml文件反序列化为实体类

                //设置开标一览表的条目信息
                //开标货表title
                lblTitle.Text = priceFileItem.Name;
                //填表说明
                rtxtMemo.Text = priceFileItem.Instruction;

                //设置左下脚投标单位名称
                if (string.IsNullOrEmpty(priceFileItem.LeftFooter.Value.ToString().Trim()))
                {
                    // A blank footer gets a run of spaces instead of an empty string, so the
                    // underlined, auto-sized label keeps some width and stays clickable.
                    lblSign.Text = "            ";
                }
                else {
                    if (priceFileItem.LeftFooter != null)
                        lblSign.Text = priceFileItem.LeftFooter.Value;
                }

                //设置右下角表单提交时间
                if (priceFileItem.RightFooter != null)
                {
                    // The date footer follows the same rule: blank becomes spaces, so the label
                    // keeps a clickable width.
                    if (string.IsNullOrEmpty(priceFileItem.RightFooter.Value.ToString().Trim()))
                    {
                        lblDate.Text = "           ";
                    }
                    else {
                        lblDate.Text = priceFileItem.RightFooter.Value;
                    }
                }

                //首先在界面上设置开标一览表表头右上角价格单位，右上角通过PriceItem条目确定
                if (priceFileItem.RightHeader.PriceType == null)
                {
                    // 1.ToString("00") gives "01", the code for currency mode, and "00" means rate
                    // mode. A header with no type yet is given currency mode with 人民币 and 元 as
                    // defaults.
                    priceFileItem.RightHeader.PriceType = 1.ToString("00");
                    priceFileItem.RightHeader.CurrencyName = ("人民币");
                    priceFileItem.RightHeader.Unit = ("元");
                }

                // Detached so that setting rbCurrency or rbRate below does not run
                // rbRate_CheckedChanged, which would save both XML files and rebuild the grid
                // before the grid has been built.
                rbRate.CheckedChanged -= rbRate_CheckedChanged;
                if (priceFileItem.RightHeader.PriceType == 1.ToString("00"))
                {
                    if (priceFileItem.RightHeader != null)
                    {
                        lblCurrency.Text = priceFileItem.RightHeader.CurrencyName;
                        lblUnit.Text = priceFileItem.RightHeader.Unit;
 
                    }
                    rbCurrency.Checked = true;
                    lblCurrencyStr.Visible = true;
                    lblCurrency.Visible = true;
                }
                else {
                    if (priceFileItem.RightHeader != null)
                    {
                        lblCurrency.Text = priceFileItem.RightHeader.CurrencyName;
                        lblUnit.Text = priceFileItem.RightHeader.Unit;

                        // Maps the stored rate symbol to its position in cbxItemUnit. Each
                        // assignment raises cbxItemUnit_SelectedIndexChanged, which copies the
                        // chosen symbol into lblUnit, so an unknown unit stored in the file shows
                        // up as "%" on the label.
                        switch ((string)priceFileItem.RightHeader.Unit)
                        {
                            case "%":
                                cbxItemUnit.SelectedIndex = 0;
                                break;
                            case "‰":
                                cbxItemUnit.SelectedIndex = 1;
                                break;
                            case "‱":
                                cbxItemUnit.SelectedIndex = 2;
                                // Index 2 is already "‱", so this selects the same item again and
                                // changes nothing.
                                cbxItemUnit.SelectedItem = "‱";
                                break;
                            default:
                                cbxItemUnit.SelectedIndex = 0;
                                break;
                        }
                    }

                    lblCurrencyStr.Visible = false;
                    lblCurrency.Visible = false;
                    rbRate.Checked = true;
                }
                // Reattached only after the table-wide mode has been shown, so later user clicks
                // on the rate or currency buttons save and refresh.
                rbRate.CheckedChanged += rbRate_CheckedChanged;

                //价格表左上项目名称
                lblProjectName.Text = _bidPriceTableItemInfo.PackName;

                //3.生成SourceGrid - 报价表 （读xml文件并生成SourceGrid）
                GeneratePriceGridByXml();

                //初始化报价表单的当前行
                currentRow = 0;
                // The side panel always starts on the first grid row after loading.
                currentCol = 0;

                //初始化SourceGrid表格右侧表单
                this.gridPrice.Selection.SelectRow(currentRow, true);
                // Called directly, with null arguments, to fill the side panel for row 0 without a
                // real click; the handler ignores its arguments.
                gridPrice_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 生成报价表
        /// </summary>
        public void GeneratePriceGridByXml()
        {
            //报价表路径
            string xmlPriceFileName = Path.Combine(_editPath, _xmlPriceFileName);

            // The path is built before the check below, and all failures in this method are logged
            // rather than shown, apart from the missing-path message.
            try
            {
                //编辑路径为空时返回报错信息
                if (string.IsNullOrEmpty(_editPath))
                {
                    // Shows an error when no edit folder is set, and the grid stays as it was.
                    FrmMessage.Show("找不到编辑路径，", FrmMessageType.Error);
                    return;
                }

                //如果未生成报价表，则先生成报价表
                if (!File.Exists(xmlPriceFileName))
                {
                    // The layout file is created from the template BidPrice.xml on first use, the
                    // same way InitData creates the items file.
                    string _oldXmlPriceFileName = Path.Combine(Consts.PriceTemplatePath, "BidPrice.xml");
                    File.Copy(_oldXmlPriceFileName, xmlPriceFileName);
                }

                //将xml数据绑定到SourceGrid
                BidPriceSourceGridBuilder xmlBuilder = new BidPriceSourceGridBuilder(xmlPriceFileName);
                // The parsed list is kept in priceInfoList so RefreshPriceGrid can rebuild the
                // grid from memory without reading the file again.
                priceInfoList = xmlBuilder.BidPriceList;
                // The director fills gridPrice from the builder, so rows, cell editors and each
                // row's PriceItem Tag come from the XML.
                SourceGridDirector.Construct(gridPrice, xmlBuilder); //构造SourceGrid  

                //禁止编辑框模式
                for (int i = 0; i < gridPrice.RowsCount; i++)
                {
                    //获取当前PriceItem条目
                    PriceItem priceItem = (PriceItem)gridPrice.Rows[i].Tag;
                    // Runs once per row after the grid is built. A row whose Tag is null makes
                    // SetCellCantEdit throw, and the catch then ends the loop.
                    SetCellCantEdit(priceItem, i);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换开标一览表出错！", ex);
            }
        }

        /// <summary>
        /// 禁止指定类型值类型不可编辑
        /// </summary>
        /// <param name="priceItem"></param>
        /// <param name="rowIndex"></param>
        private void SetCellCantEdit(PriceItem priceItem, int rowIndex)
        {

            // Only ordinary rows are considered: rows marked "01" as price items and total rows,
            // whose code is compared lower-cased so "BidPrice" and "bidPrice" both match, keep
            // their editors.
            if (priceItem.IsPriceItem != "01" &&
                (priceItem.Code == null || !priceItem.Code.Value.ToLower().Equals("bidPrice".ToLower())))
            {
                // Enum names lower-cased for comparison: "number" and "datetime" (from dateTime).
                string number = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.number).ToLower();
                string date = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.dateTime).ToLower();
                // For number and date rows the value cell in column 1 is set to not editable, so
                // the user cannot type into it; rbNumber and rbDate do the same when the type is
                // changed in the panel.
                if (priceItem.ValueType != null && (priceItem.ValueType.ToString().ToLower().Equals(number) || priceItem.ValueType.ToString().ToLower().Equals(date)))
                {
                    if (gridPrice[rowIndex, 1].Editor != null)
                        gridPrice[rowIndex, 1].Editor.EditableMode = SourceGrid.EditableMode.None;
                }
            }
        }

        /// <summary>
        /// 刷新报价表
        /// </summary>
        public void RefreshPriceGrid()
        {
            //报价表路径
            try
            {
                // Uses the same layout file path as GeneratePriceGridByXml.
                string xmlPriceFileName = Path.Combine(_editPath, _xmlPriceFileName);

                //根据报价表中的样式生成SourceGrid 
                BidPriceSourceGridBuilder xmlBuilder = new BidPriceSourceGridBuilder(xmlPriceFileName);
                // Replaces the builder's parsed list with the in-memory list that SavePriceXML has
                // just built, so the rebuilt grid shows the latest row settings. The per-row
                // locking from SetCellCantEdit is not applied again here.
                xmlBuilder.BidPriceList = priceInfoList;
                SourceGridDirector.Construct(gridPrice, xmlBuilder); //构造SourceGrid  
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换开标一览表出错！", ex);
            }

        }

        /// <summary>
        /// Fills the header-panel lists: currencies from Unit.xml or a built-in CNY entry, date
        /// formats from DateTypeList.xml or three built-in formats, and the fixed row types.
        /// </summary>
        private void InitializeComponentStyle()
        {
            // Both navigation buttons take the shared active colour from the resources, replacing
            // the colour set in the designer.
            btnForward.BackColor = Res.GlobalColors.NaviActiveBackColor;
            btnNext.BackColor = Res.GlobalColors.NaviActiveBackColor;

            //初始化币种列表
            using (dsCurrency = new DataSet())
            {
                // Cleared so dicCurrency matches the rows about to be read; cbxCurrency's items
                // are added to, not cleared.
                dicCurrency.Clear();
                string path = System.IO.Path.Combine(Consts.PlatformResPath, "Unit.xml");
                if (System.IO.File.Exists(path))
                {
                    dsCurrency.ReadXml(path);
                }
                else
                {
                    // Built-in fallback with one currency. Its units are one comma-separated
                    // string, which cbxCurrency_SelectedIndexChanged splits into "元" and "万元".
                    string s_0 = "";
                    s_0 += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                    s_0 += "<Data>";
                    s_0 += "<type>";
                    s_0 += "<name>人民币</name>";
                    s_0 += "<code>CNY</code>";
                    s_0 += "<unit>元,万元</unit>";
                    s_0 += "</type>";
                    s_0 += "</Data>";
                    XmlTextReader xml = new XmlTextReader(new System.IO.StringReader(s_0));
                    xml.WhitespaceHandling = WhitespaceHandling.None;
                    dsCurrency.ReadXml(xml);
                }
                // Position counter, so the first currency maps to 0, the next to 1, and so on.
                int i = 0;
                foreach (DataRowView drv in dsCurrency.Tables[0].DefaultView)
                {
                    dicCurrency.Add(drv["name"].ToString(), i);
                    cbxCurrency.Items.Add(drv["name"].ToString());
                    i++;
                }
                // Selecting index 0 raises cbxCurrency_SelectedIndexChanged, which fills
                // cbxCurrencyUnit and sets lblCurrency and lblUnit. With no currency rows at all,
                // this assignment throws ArgumentOutOfRangeException.
                cbxCurrency.SelectedIndex = 0;
                // Raises cbxItemUnit_SelectedIndexChanged, which sets lblUnit to "%". This
                // overwrites the unit just set by the currency line above, until InitData sets the
                // labels from the stored header.
                cbxItemUnit.SelectedIndex = 0;
            }

            // Date formats are read into dsDateType the same way as currencies, from the platform
            // file or a built-in list.
            using (dsDateType = new DataSet())
            {
                dsDateType.Clear();
                cbxDate.Items.Clear();
                string path = System.IO.Path.Combine(Consts.PlatformResPath, "DateTypeList.xml");
                if (System.IO.File.Exists(path))
                {
                    dsDateType.ReadXml(path);
                }
                else
                {
                    // Built-in date formats with codes "00", "01" and "02"; the first one is the
                    // default chosen by rbDate and SettingNormalItem.
                    string s = "";
                    s += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                    s += "<Data>";
                    s += "<type>";
                    s += "<name>yyyy-MM-dd HH:mm</name>";
                    s += "<code>00</code>";
                    s += "</type>";
                    s += "<type>";
                    s += "<name>yyyy-MM-dd</name>";
                    s += "<code>01</code>";
                    s += "</type>";
                    s += "<type>";
                    s += "<name>yyyy-MM-dd HH</name>";
                    s += "<code>02</code>";
                    s += "</type>";
                    s += "</Data>";

                    XmlTextReader objXMLReader = new XmlTextReader(new System.IO.StringReader(s));
                    objXMLReader.WhitespaceHandling = WhitespaceHandling.None;
                    dsDateType.ReadXml(objXMLReader);

                }

                foreach (DataRowView drv in dsDateType.Tables[0].DefaultView)
                {
                    // Code to format; cbxDate shows the format strings themselves, and
                    // PriceItem.ValueFormat stores the string, not the code.
                    dicDateType.Add(drv["code"].ToString(), drv["name"].ToString());
                    cbxDate.Items.Add(drv["name"].ToString());
                }
                // The handler is detached while the default is chosen, so this does not write a
                // ValueFormat into whatever row currentRow points at before the grid is loaded.
                cbxDate.SelectedIndexChanged -= cbxDate_SelectedIndexChanged;
                cbxDate.SelectedIndex = 0;
                cbxDate.SelectedIndexChanged += cbxDate_SelectedIndexChanged;

            }

            //设置行类型
            SettingRowTypeList(false);
        }

        /// <summary>
        /// 上一步，返回更正关联项（主包模式下不会被调用到）
        /// </summary>
        private void btnForward_Click(object sender, EventArgs e)
        {
            // Only passes the click on; whoever hosts the form decides what the previous step is.
            OnForwardEvent(sender, e);
        }

        /// <summary>
        /// 上一步事件(供包件调用启动上一步)
        /// </summary>
        public void OnForwardEvent(Object sender, EventArgs e)
        {
            // With no subscribers, nothing happens.
            if (ForwardEvent != null)
                ForwardEvent(sender, e);
        }

        /// <summary>
        /// 下一步
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {

            //保存一览表
            bool result = SavePriceXML();
            // Saving comes first because SavePriceXML also recomputes _hasTotalBidPrice from the
            // grid, which the check below reads. A failed save, such as a drop-down row with fewer
            // than two options, stops here.
            if (!result) { return; }

            //如果最前端界面中没有总报价项，则不允许完成
            if (!_hasTotalBidPrice)
            {
                // By this point the layout file has already been written, but the items file is
                // not saved and no conversion starts.
                FrmMessage.ShowModal("报价表中不存在总报价项,请添加总报价项再生成！");
                return;
            }

            //1.保存报价表，并保存报价表html
            SavePriceItemXML();     //保存报价表条目xml
            //2. 生成报价表HTML源文件

            asyncUpdatePrice.IsShowButton = false;
            // The overlay is shown, raised above the grid and repainted before the background
            // conversion starts, so its waiting message is visible.
            asyncUpdatePrice.Visible = true;
            asyncUpdatePrice.BringToFront();
            asyncUpdatePrice.Refresh();
            // Runs TurnPriceXMLToHtml. HasLoadingData is set on the next line however the
            // conversion ends.
            asyncUpdatePrice.Start();

            //设置 有进行数据填充（此处参考：投标文件制作说明书-3.4.6  设置是否从报价表导入，设置为“1”表示该标段已添加报价表）
            _bidPriceTableItemInfo.HasLoadingData = "01";
        }

        /// <summary>
        /// 保存报价表XML
        /// </summary>
        /// <returns></returns>
        private bool SavePriceXML()
        {
            // Rebuilds priceInfoList from the grid in row order and writes it to the layout file.
            // Total rows start a group, and the ordinary rows after one are added to that group.
            // Rows before the first total share the first group, because a total goes into the
            // current group when HasPriceItem is false for it.
            try
            {
                //将SourceGrid里面的值，生成到列表中
                priceInfoList = new BidPriceInfoList();
                // The first group is created on the first row, before the null-Tag check, so a
                // grid whose rows all lack a Tag still saves one empty group.
                BidPriceInfo groupItem = null;

                // Reset on every save, so removing the last total row makes BtnNext_Click refuse
                // to finish.
                _hasTotalBidPrice = false;//前台是否存在综合报价项
                // Grid rows with no row object or no PriceItem Tag, such as a header row, are
                // skipped below.
                for (int i = 0; i < gridPrice.Rows.Count; i++)
                {
                    #region...
                    //首先判断分组条件，如果条件符合就添加一个组
                    if (groupItem == null)
                    {
                        groupItem = new BidPriceInfo();
                        priceInfoList.BidPriceItems.Add(groupItem);
                    }

                    //为了避免严重错误，此处加入判断，若某次操作后无数据填入，直接跳过
                    if (gridPrice.Rows[i] == null || gridPrice.Rows[i].Tag == null) { continue; }

                    //然后添加条目同时保存报价项属性到root PriceItem
                    //i行默认第1列(0)赋值到StrItem.Name(项目名称)
                    PriceItem priceItem = gridPrice.Rows[i].Tag as PriceItem;
                    // Column 1 is the value and column 0 the item name; a null cell is saved as an
                    // empty string.
                    priceItem.Value = gridPrice[i, 1].Value == null ? string.Empty : gridPrice[i, 1].Value.ToString();
                    priceItem.Name = gridPrice[i, 0].Value == null ? string.Empty : gridPrice[i, 0].Value.ToString();
                    // SortNo counts grid positions from 1, skipped rows included, so with a header
                    // in row 0 the first item gets SortNo 2.
                    priceItem.SortNo = i + 1;

                    // For rows whose VTIsMoney() is true, the table-wide mode from rbCurrency and
                    // rbRate is stamped onto the row, so all money rows share the header's
                    // currency or rate setting.
                    if (priceItem.VTIsMoney())
                    {
                        if (rbCurrency.Checked)
                        {
                            // "01" means currency mode: the row takes its currency name from
                            // lblCurrency, its code from dsCurrency and its unit from lblUnit.
                            priceItem.PriceType = 1.ToString("00");
                            priceItem.CurrencyName = lblCurrency.Text.Trim();
                            // Indexing [0] throws when the label's currency is not in dsCurrency. The
                            // catch below then makes the save return false.
                            DataRow drNew = dsCurrency.Tables[0].Select("name='" + lblCurrency.Text.Trim() + "'")[0];
                            if (drNew["code"].ToString() != "")
                            {
                                priceItem.CurrencyCode = drNew["code"].ToString();
                            }
                            priceItem.Unit = lblUnit.Text;
                        }
                        else
                        {
                            // "00" means rate mode: currency and the capital-amount flag are
                            // cleared, and the unit is the rate symbol shown on lblUnit.
                            priceItem.PriceType = 0.ToString("00");
                            priceItem.CurrencyName = string.Empty;
                            priceItem.CurrencyCode = string.Empty;
                            priceItem.HasCapitalPrice = false;
                            priceItem.Unit = lblUnit.Text;
                        }
                    }

                    //判断是否为总报价项
                    string bidPrice = Enum.GetName(typeof(PriceItemEnum), PriceItemEnum.BidPrice);
                    // The total row is found by its code, compared lower-cased; it becomes the
                    // group's PriceItem rather than one of its PriceItems.
                    if (priceItem.Code != null && priceItem.Code.Value.ToLower().Equals(bidPrice.ToLower()))
                    {

                        _hasTotalBidPrice = true;//前台已设置总报价项
                        if (groupItem.HasPriceItem())
                        {
                            groupItem = new BidPriceInfo();
                            priceInfoList.BidPriceItems.Add(groupItem);
                        }
                        groupItem.PriceItem = priceItem;
                    }
                    else
                    {
                        // Drop-down rows ("01") need at least two options. The full-width comma is
                        // turned into "," first, so "是，否" gives two options and passes, while "是"
                        // alone is rejected. On rejection the row is selected, its panel is shown
                        // and nothing is written.
                        if (priceItem.EditType == 1.ToString("00"))
                        {
                            if (priceItem.ValueOptions == null)
                            {
                                FrmMessage.ShowModal("值选项输入不符合要求，请重新输入");
                                this.gridPrice.Selection.SelectRow(i, true);
                                gridPrice_Click(null, null);
                                return false;
                            }
                            string[] strOptions = priceItem.ValueOptions.ToString().Replace("，", ",").Split(',');
                            if (!(strOptions.Length > 1))
                            {
                                FrmMessage.ShowModal("值选项输入不符合要求，请重新输入");
                                this.gridPrice.Selection.SelectRow(i, true);
                                gridPrice_Click(null, null);
                                return false;
                            }
                        }

                        //PriceItem是在BidPriceInfo添加
                        groupItem.PriceItems.Add(priceItem);
                    }
                    #endregion
                }
                //1.将数据保存到本地
                string _priceXmlPath = Path.Combine(_editPath, _xmlPriceFileName);//报价表路径
                // Written only after every row has passed the checks above.
                priceInfoList.SaveToXml(_priceXmlPath);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, for example an unknown currency name, is logged and reported as a
                // failed save, which stops the callers before they refresh or finish.
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 保存报价表条目的XML
        /// </summary>
        /// <returns></returns>
        private bool SavePriceItemXML()
        {
            try
            {
                // Without the items object there is nothing to write, and false is returned.
                if (priceFileItem == null)
                {
                    return false;
                }

                //开标一览表条目 左上、右上项
                priceFileItem.Name = lblTitle.Text;
                // The left header stores the caption and the value separately, and ContentValue
                // stores both joined, for example "项目(标段)名称: " followed by the pack name.
                priceFileItem.LeftHeader.Name = lblProjectNameStr.Text.Trim();
                priceFileItem.LeftHeader.Value = lblProjectName.Text.Trim();
                priceFileItem.LeftHeader.ContentValue = lblProjectNameStr.Text + lblProjectName.Text;

                // Rate mode ("00"): currency fields are cleared, and Unit ends as the symbol
                // selected in cbxItemUnit, for example "‰", which replaces the label text written
                // to Unit just above.
                if (rbRate.Checked)
                {
                    priceFileItem.RightHeader.PriceType = 0.ToString("00");
                    priceFileItem.RightHeader.Name = lblUnitStr.Text.Trim();
                    priceFileItem.RightHeader.Value = lblUnit.Text.Trim();
                    priceFileItem.RightHeader.ContentValue = lblUnitStr.Text.Trim() + lblUnit.Text.Trim();
                    priceFileItem.RightHeader.Unit = lblUnit.Text.Trim();
                    priceFileItem.RightHeader.PriceType = 0.ToString("00");
                    priceFileItem.RightHeader.CurrencyName = string.Empty;
                    priceFileItem.RightHeader.CurrencyCode = string.Empty;
                    priceFileItem.RightHeader.HasCapitalPrice = false;
                    priceFileItem.RightHeader.Unit = cbxItemUnit.SelectedItem.ToString();
                }
                else
                {
                    // Currency mode ("01"): with lblUnit "万元" and lblCurrency "人民币", ContentValue
                    // becomes "单位：万元（人民币）".
                    priceFileItem.RightHeader.PriceType = 1.ToString("00");
                    priceFileItem.RightHeader.Name = lblUnitStr.Text.Trim();
                    priceFileItem.RightHeader.Value = string.Format("{0}", lblUnit.Text.Trim());
                    priceFileItem.RightHeader.Unit = string.Format("{0}", lblUnit.Text.Trim());
                    priceFileItem.RightHeader.ContentValue = string.Format("单位：{0}（{1}）", lblUnit.Text.Trim(), lblCurrency.Text.Trim());
                    priceFileItem.RightHeader.CurrencyName = lblCurrency.Text.Trim();
                    // The currency code comes from the dsCurrency row with the label's name. If no
                    // row matches, indexing [0] throws and the save returns false.
                    DataRow drNew = dsCurrency.Tables[0].Select("name='" + lblCurrency.Text.Trim() + "'")[0];
                    if (drNew["code"].ToString() != "")
                    {
                        priceFileItem.RightHeader.CurrencyCode = drNew["code"].ToString();
                    }
                    // In currency mode Unit ends as the unit on the label, for example "万元", which
                    // the currency panel sets when it is used.
                    priceFileItem.RightHeader.Unit = lblUnit.Text.Trim();
                }

                // Footers are saved trimmed, so the space placeholders shown on blank labels are
                // stored as empty values.
                priceFileItem.LeftFooter.Name = lblSignStr.Text.Trim();
                priceFileItem.LeftFooter.Value = lblSign.Text.Trim();
                priceFileItem.LeftFooter.ContentValue = lblSignStr.Text.Trim() + lblSign.Text.Trim();

                priceFileItem.RightFooter.Name = lblDateStr.Text.Trim();
                priceFileItem.RightFooter.Value = lblDate.Text.Trim();
                // The date's ContentValue uses the untrimmed label text, so any space placeholder
                // is kept in that combined string.
                priceFileItem.RightFooter.ContentValue = lblDateStr.Text.Trim() + lblDate.Text;

                priceFileItem.Instruction = rtxtMemo.Text.Trim();

                string _priceItemXmlPath = Path.Combine(_editPath, _bidPriceTableItemInfo.PriceItemXmlFileName);
                // The items file goes to the name taken from the descriptor, the file InitData
                // reads back on the next load.
                priceFileItem.SaveXML(_priceItemXmlPath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs as the loader's thread method after both XML files have been saved. It converts XML
        /// to HTML, builds the document, replaces the package's earlier files with the new ones,
        /// then removes the temporary folder.
        /// </summary>
        private void TurnPriceXMLToHtml()
        {
            string _priceHtmlPath = Path.Combine(_editPath, _htmlPriceFileName);//报价表HTML路径
            string _priceXmlPath = Path.Combine(_editPath, _xmlPriceFileName);//报价表路径

            // Reads the saved layout XML and writes the HTML table next to it in the edit folder.
            TurnPriceXmlToHtml turn =
               new TurnPriceXmlToHtml(_priceXmlPath, _priceHtmlPath);

            //执行转换报价表
            turn.ExecuteTransform();

            #region 生成标书样式的报价表
            // Builds the document from the HTML just written, using priceFileItem for the header
            // and footer content.
            Factory.Manager.CreateWordAndPdfHelper().ConvertPriceHtml(_editPath, _docPrcieFileName, _htmlPriceFileName, false, priceFileItem);
            #endregion

            //合并/单一来源中， 先移除-之前制作文件！后用转换后的文件进行填充！
            FrmMainControl.Manager.TryDelPriceFilesByBPTI(_bidPriceTableItemInfo, true);

            // Copies the new files from the temporary folder to the final one; this must happen
            // before the folder is deleted below.
            FrmMainControl.Manager.CopyTemplateFileByType(_bidPriceTableItemInfo
                 , Consts.TempBidOpeningEditPath
                 , Consts.BidOpeningEditPath);

            //删除临时编辑目录
            if (!string.IsNullOrEmpty(Consts.TempBidOpeningEditPath)
           && Directory.Exists(Consts.TempBidOpeningEditPath))
            {
                // Deletes the whole temporary edit folder, which is also _editPath, together with
                // all files in it.
                Directory.Delete(Consts.TempBidOpeningEditPath, true);
            }

            // Invoke runs the lambda on the form's UI thread and waits for it, so listeners can
            // touch controls. They receive the pack id and "01".
            this.Invoke(new MethodInvoker(() =>
            {
                if (SingleOpeningListFinishEvent != null)
                {
                    SingleOpeningListFinishEvent.Invoke
                       (_bidPriceTableItemInfo.PackId
                       , "01");
                }

            }));
        }

        #region 章节内容部分


        /// <summary>
        /// Empty, so clicking the project name does not start an inline edit.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
        }

        #region 左上角标段、最上方部分


        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the name edit at once, without waiting for focus to leave.
            if (e.KeyChar == '\r')    //按回车键
            {
                txt_LostNameFocus(tbName, null);
            }
        }

        /// <summary>
        /// Commits a name edit: hides and removes the TextBox, shows the label again and copies the
        /// text into priceFileItem.Name. SavePriceItemXML later sets Name from lblTitle instead.
        /// </summary>
        private void txt_LostNameFocus(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.Visible = false;
            //如果输入为空，则name为空
            lblProjectName.Visible = true;
            if (tb.Text.Trim().Length == 0)
            {
                // An empty entry falls back to "报价表" rather than leaving the label blank.
                lblProjectName.Text = "报价表";
            }
            else lblProjectName.Text = tb.Text.Trim();

            // The TextBox is removed from the panel and the field cleared, so the next edit
            // creates a new box.
            if (pnlSelItemTop.Controls.Contains(tb))
            {
                pnlSelItemTop.Controls.Remove(tb);
            }

            priceFileItem.Name = lblProjectName.Text;
            tbName = null;
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {

            // Other open inline editors are committed first, so only one overlay TextBox exists at
            // a time.
            if (tbName != null)
            {
                this.txt_LostNameFocus(tbName, null);
            }

            if (tbDate != null)
            {
                this.tbDate_LostFocus(tbDate, null);
            }

            if (tbSign != null)
            {
                this.tbSign_LostFocus(tbSign, null);
            }

            // A TextBox of the label's width is laid over the label's position, and the label is
            // hidden until the edit is committed.
            tbTitle = new TextBox();
            tbTitle.Width = lblTitle.Width;
            // A 20-pixel font for the overlay box, larger than the 16-pixel title label it covers.
            tbTitle.Font = new Font("Microsoft YaHei", 20, FontStyle.Regular, GraphicsUnit.Pixel);
            tbTitle.Location = new Point(lblTitle.Location.X, lblTitle.Location.Y);
            tbTitle.Text = lblTitle.Text.Trim();
            pnlSelItemTop.Controls.Add(tbTitle);
            tbTitle.Focus();
            // These handlers belong to this box only; tbTitle_LostFocus removes the box from the
            // panel, so they go with it.
            tbTitle.LostFocus += tbTitle_LostFocus;
            tbTitle.KeyPress += tbTitle_KeyPress;
            lblTitle.Visible = false;
            // Marks the table as edited in the shared constant.
            Consts.IsMulPriceEdited = true;
        }

        private void tbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits through the same path as losing focus.
            if (e.KeyChar == '\r')    //按回车键
            {
                //退出
                this.tbTitle_LostFocus(tbTitle, null);
            }
        }

        /// <summary>
        /// Commits a title edit: hides and removes the box, restores the label with the text, and
        /// centres the label again.
        /// </summary>
        private void tbTitle_LostFocus(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.Visible = false;
            //如果输入为空，则name为空
            lblTitle.Visible = true;
            if (tb.Text.Trim().Length == 0)
            {
                // An empty title falls back to "开标一览表".
                lblTitle.Text = "开标一览表";
            }
            else lblTitle.Text = tb.Text.Trim();

            if (pnlSelItemTop.Controls.Contains(tb))
            {
                pnlSelItemTop.Controls.Remove(tb);
            }
            tbTitle = null;
            // Centres the title horizontally: with the 862-pixel top panel and a 122-pixel label,
            // x is (862 - 122) / 2 = 370.
            lblTitle.Location = new Point((pnlSelItemTop.Width - lblTitle.Width) / 2, lblTitle.Location.Y);
        }
        #endregion

        #region 价格单位部分-底部中间
        /// <summary>
        /// Empty. The designer sends clicks on lblUnit to lblCurrency_Click, and
        /// InitDesignByRowAttribute's -= then += keeps at most one copy of this handler attached.
        /// </summary>
        private void lblUnit_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region 右上角字体部分

        /// <summary>
        /// 币种单位Item选择下拉列表事件
        /// </summary>
        private void cbxCurrencyUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen unit to the label and sets the header's conversion rate: any unit
            // containing "万元" gives "10000", for example "万元", and every other unit gives "1", for
            // example "元".
            lblUnit.Text = cbxCurrencyUnit.SelectedItem.ToString();
            if (cbxCurrencyUnit.SelectedItem.ToString().Contains("万元"))
            {
                priceFileItem.RightHeader.UnitConversionRate = "10000";
            }
            else
            {
                priceFileItem.RightHeader.UnitConversionRate = "1";
            }
        }

        private void cbxCurrencyUnit_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 费率小数位数Item选择下来列表事件
        /// </summary>
        private void cbxItemUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In rate mode the label shows the symbol itself, for example "%".
            lblUnit.Text = cbxItemUnit.SelectedItem.ToString();
        }

        /// <summary>
        /// Shared click handler for the currency and unit labels. It commits any open inline edit,
        /// then swaps the side panel to the header settings and matches the combo boxes to the
        /// current labels.
        /// </summary>
        private void lblCurrency_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbName != null)
                {
                    this.txt_LostNameFocus(tbName, null);
                }
                if (tbTitle != null)
                {
                    this.tbTitle_LostFocus(tbTitle, null);
                }

                if (tbDate != null)
                {
                    this.tbDate_LostFocus(tbDate, null);
                }

                if (tbSign != null)
                {
                    this.tbSign_LostFocus(tbSign, null);
                }

                //如果不是在编辑状态的话，就可以进行编辑,因此必须收集所有的值
                pnlDesignMain.Visible = false;
                pnlExDesignHeader.Visible = true;
                pnlExDesignHeader.BringToFront();
                lblRowName.Text = "名称[币种]";

                // The currency is set before the unit. If this changes the currency index,
                // cbxCurrency_SelectedIndexChanged rewrites lblUnit with that currency's first
                // unit before the next line reads the label.
                cbxCurrency.SelectedItem = lblCurrency.Text;

                cbxCurrencyUnit.SelectedItem = lblUnit.Text;

                // Group boxes are shown or hidden by height: 65 shows a box and 0 hides it. Rate
                // mode shows only the rate symbols, and currency mode shows only the currency and
                // unit boxes.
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

        private void cbxCurrency_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
            }
        }

        /// <summary>
        /// The comparison has an empty body, so committing a currency choice has no effect of its
        /// own.
        /// </summary>
        private void cbxCurrency_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cbxCurrency.SelectedIndex == lastCurrencySelectedIndex)
            {
            }
        }

        private void cbxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the unit list for the newly chosen currency and resets the labels; any
            // failure falls back to 人民币 and 元 on the labels only.
            try
            {
                // The row is found by name with a DataTable filter. No match throws when indexing
                // [0], and a name containing a quote breaks the filter; both go to the catch.
                DataRow dr = dsCurrency.Tables[0].Select("name='" + cbxCurrency.SelectedItem.ToString() + "'")[0];
                string[] arrUnit = new string[0];
                if (dr["unit"].ToString() != "")
                {
                    // Units are one comma-separated string, so "元,万元" gives two choices.
                    arrUnit = dr["unit"].ToString().Split(',');
                }
                cbxCurrencyUnit.Items.Clear();
                for (int i = 0; i < arrUnit.Length; i++)
                {
                    cbxCurrencyUnit.Items.Add(arrUnit[i]);
                }
                lblCurrency.Text = cbxCurrency.SelectedItem.ToString();
                // Selects the first unit, which raises cbxCurrencyUnit_SelectedIndexChanged and
                // sets the conversion rate. With no units the index is -1.
                cbxCurrencyUnit.SelectedIndex = cbxCurrencyUnit.Items.Count > 0 ? 0 : -1;
                // Convert.ToString turns a null selection into an empty string, so a currency with
                // no units leaves the unit label blank instead of throwing.
                lblUnit.Text = Convert.ToString(cbxCurrencyUnit.SelectedItem);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                lblCurrency.Text = "人民币";
                lblUnit.Text = "元";
            }
        }
        #endregion


        /// <summary>
        /// Clicking the instructions counts as an edit, through the shared flag.
        /// </summary>
        private void rtxtMemo_Click(object sender, EventArgs e)
        {
            Consts.IsMulPriceEdited = true;
        }

        private void FrmMulBidOpeningListEditTable_Resize(object sender, EventArgs e)
        {
            // Keeps the title centred whenever the form is resized.
            lblTitle.Location = new Point((pnlSelItemTop.Width - lblTitle.Width) / 2, lblTitle.Location.Y);
            //设置【上一步】或【完成】按钮位置
            if (!Consts.IsShowSingleAndMulBidOpening)
            {
                // With only one mode shown, the back button is hidden and 完成 is centred by the top
                // panel's width.
                btnForward.Visible = false;

                //让完成按钮居中
                btnNext.Location =
                   new Point((pnlSelItemTop.Width - btnNext.Width) / 2, btnNext.Location.Y);
            }
            else
            {
                // Both buttons are centred as a pair with a 9-pixel gap: in the 862-pixel bottom
                // panel with 75-pixel buttons, (862 - 75 - 75 - 9) / 2 = 351, and 完成 starts at 351
                // + 75 + 9 = 435.
                btnForward.Location =
                    new Point((pnlBottom.Width - btnForward.Width - btnNext.Width - 9) / 2, btnForward.Location.Y);
                btnNext.Location = new Point(btnForward.Location.X + btnForward.Width + 9, btnNext.Location.Y);
            }
        }

        private void rtxtMemo_TextChanged(object sender, EventArgs e)
        {
            // Any typing in the instructions marks the table as edited.
            Consts.IsMulPriceEdited = true;
        }

        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // Opens FrmAddItem on a new PriceItem and inserts the result into the grid; any
            // failure is logged and no row is added.
            try
            {
                List<string> existNames = new List<string>();
                // Collects the names of the current rows and reports whether a total row exists,
                // for the dialog to use.
                bool hasTotal = IsHasPriceItem(existNames);
                var currencyCode = string.Empty;
                var sCurrencyName = lblCurrency.Text.Trim();
                // Uses the currency code of the currency shown in the header. If that name is not
                // in dsCurrency, [0] throws and the dialog never opens.
                DataRow drNew = dsCurrency.Tables[0].Select("name='" + sCurrencyName + "'")[0];
                if (drNew["code"].ToString() != "")
                {
                    currencyCode = drNew["code"].ToString();
                }
                PriceItem priceItem = new PriceItem();
                // A new id in "N" format, 32 hex digits without hyphens. New rows start as
                // left-aligned fill-in rows ("00") without a capital amount.
                priceItem.Id = Guid.NewGuid().ToString("N");
                priceItem.ValueAlign = ContentAlignment.MiddleLeft;
                priceItem.EditType = 0.ToString("00");
                priceItem.HasCapitalPrice = false;
                FrmAddItem fb = new FrmAddItem(priceItem, existNames, hasTotal, currencyCode);

                if (fb.ShowDialog() == DialogResult.OK)
                {
                    // Rows showing a capital amount are inserted 50 pixels tall instead of 30.
                    int height = 30;
                    if (priceItem.HasCapitalPrice)
                    {
                        height = 50;
                    }
                    int index = 0;
                    // An exact, case-sensitive match: only code "bidPrice" inserts at the top, and
                    // every other row, "BidPrice" included, is appended at the end.
                    if ((string)priceItem.Code == "bidPrice")
                    {
                        index = 0;
                    }
                    else
                    {
                        index = gridPrice.Rows.Count;
                    }
                    SourceGridFileHelper.InserRowMethod(gridPrice, index, height, priceItem);//加载行到fromGrid
                    this.gridPrice.Selection.FocusRow(gridPrice.Rows.Count);
                    // The new row is selected and the side panel refreshed so its settings can be
                    // edited right away.
                    this.gridPrice.Selection.SelectRow(index, false);
                    gridPrice_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private bool IsHasPriceItem(List<string> existNames)
        {
            // Rows without a PriceItem Tag are skipped.
            for (int i = 0; i < gridPrice.Rows.Count; i++)
            {
                if (gridPrice.Rows[i] == null || gridPrice.Rows[i].Tag == null) { continue; }
                PriceItem priceItem = gridPrice.Rows[i].Tag as PriceItem;
                if (existNames == null)
                {
                    existNames = new List<string>();
                }
                // Stops at the first total row, so for rows [item1, total, item2] the list holds
                // item1 and the total, and the method returns true.
                existNames.Add(priceItem.Name);
                string bidPrice = Enum.GetName(typeof(PriceItemEnum), PriceItemEnum.BidPrice);
                if (priceItem.Code != null && priceItem.Code.Value.ToLower().Equals(bidPrice.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        private void lblDelRow_Click(object sender, EventArgs e)
        {
            //删除行
            SourceGridFileHelper.DeleteRowMethod(this.gridPrice);
            // After a delete, the first row is selected and its settings are shown.
            this.gridPrice.Selection.SelectRow(0, true);
            gridPrice_Click(null, null);
        }

        /// <summary>
        /// 选中表格当前所在行时发生事件 
        /// </summary>
        private void gridPrice_Click(object sender, EventArgs e)
        {
            // Commits any open inline edit, shows the row panel, works out currentRow from the
            // grid selection and fills the panel from that row's PriceItem. Other handlers also
            // call it directly, with null arguments, to refresh the panel.
            try
            {
                if (tbName != null)
                {
                    this.txt_LostNameFocus(tbName, null);
                }
                if (tbTitle != null)
                {
                    this.tbTitle_LostFocus(tbTitle, null);
                }

                if (tbDate != null)
                {
                    this.tbDate_LostFocus(tbDate, null);
                }

                if (tbSign != null)
                {
                    this.tbSign_LostFocus(tbSign, null);
                }

                // The row panel is made visible before the row is checked, so an early return
                // below leaves the previous row's settings showing.
                pnlDesignMain.Visible = true;
                pnlExDesignHeader.Visible = false;
                pnlDesign.Enabled = true;
                pnlGridEdit.Height = 65;
                pnlGridEdit.Dock = DockStyle.Fill;
                SourceGrid.RangeRegion rangeRegion = this.gridPrice.Selection.GetSelectionRegion();//获取当前被选中的区域
                // With no selection the first row is used.
                if (rangeRegion.GetRangesCount() == 0)
                {
                    this.currentRow = 0;
                    this.currentCol = 0;
                    this.gridPrice.Selection.FocusRow(this.currentRow);
                }
                else
                {
                    // Uses the top-left cell of the first selected range, so a multi-row selection
                    // edits its first row.
                    SourceGrid.Position position_Start = rangeRegion.GetRange(0).Start;//选中区域的开始坐标
                    this.currentRow = position_Start.Row;//当前选中行
                    this.currentCol = position_Start.Column;//当前选中列
                }

                // Rows without a PriceItem Tag, such as a header, leave the panel unchanged.
                if (gridPrice.Rows[currentRow] == null || ((PriceItem)gridPrice.Rows[currentRow].Tag) == null)
                    return;

                // The panel heading shows the item name in brackets, for example "名称 [ 投标保证金 ]".
                if (this.gridPrice[currentRow, 0].Value != null)
                    lblRowName.Text = "名称 [ " + this.gridPrice[currentRow, 0].Value.ToString() + " ]";
                else
                    lblRowName.Text = "名称";

                InitDesignByRowAttribute(gridPrice.Rows[currentRow].Tag as PriceItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void InitDesignByRowAttribute(PriceItem priceItem)
        {
            try
            {
                // Every change handler is detached while the panel is filled, so setting radio
                // buttons and text boxes here does not write back into the row or trigger a save
                // and refresh. The finally block reattaches them even after an exception.
                try
                {

                    pnlDesignMain.BringToFront();
                    pnlDesignMain.Visible = true;
                    pnlExDesignHeader.Visible = false;
                    rbIsCaptain.CheckedChanged -= rbIsCaptain_CheckedChanged;
                    rbText.CheckedChanged -= rbText_CheckedChanged;
                    lblUnit.Click -= lblUnit_Click;

                    rbIsMust.CheckedChanged -= rbIsMust_CheckedChanged;
                    rbFill.CheckedChanged -= rbFill_CheckedChanged;
                    rbRate.CheckedChanged -= rbRate_CheckedChanged;

                    rbNumber.CheckedChanged -= rbNumber_CheckedChanged;
                    rbText.CheckedChanged -= rbText_CheckedChanged;
                    rbDate.CheckedChanged -= rbDate_CheckedChanged;
                    txtDigital.TextChanged -= txtDigital_TextChanged;

                    txtValueOption.Validated -= txtValueOption_Validated;

                    // Every optional group box is hidden first, and the Setting methods then open
                    // the boxes that apply at height 65, or 80 for the options box.
                    gbIsMust.Height = 0;
                    gbEditType.Height = 0;
                    gbValueType.Height = 0;
                    gbOptions.Height = 0;
                    gbCaptain.Height = 0;
                    gbDate.Height = 0;
                    gbDigits.Height = 0;

                    // Cleared so values from the previous row do not remain when the new row has
                    // none.
                    this.txtDigital.Text = string.Empty;
                    this.txtValueOption.Text = string.Empty;

                    this.rtbItemMemo.Text = priceItem.Memo;

                    // Total rows are treated as price items and are marked "01" in the model even
                    // when the flag was missing.
                    if (priceItem.IsPriceItem == "01" ||
                        (priceItem.Code != null && priceItem.Code.Value.ToLower().Equals("bidPrice".ToLower())))
                    {
                        priceItem.IsPriceItem = "01";

                        SettingPriceItem(priceItem);
                    }
                    else
                    {
                        SettingNormalItem(priceItem);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }
            finally
            {
                rbIsCaptain.CheckedChanged += rbIsCaptain_CheckedChanged;
                rbText.CheckedChanged += rbText_CheckedChanged;
                lblUnit.Click += lblUnit_Click;

                rbIsMust.CheckedChanged += rbIsMust_CheckedChanged;
                rbFill.CheckedChanged += rbFill_CheckedChanged;

                rbNumber.CheckedChanged += rbNumber_CheckedChanged;
                rbText.CheckedChanged += rbText_CheckedChanged;
                rbDate.CheckedChanged += rbDate_CheckedChanged;
                txtDigital.TextChanged += txtDigital_TextChanged;

                txtValueOption.Validated += txtValueOption_Validated;

                rbRate.CheckedChanged += rbRate_CheckedChanged;
            }
        }

        /// <summary>
        /// Price-item rows: a total row shows only the capital-amount choice, and other price items
        /// show the join-total choice and set the table-wide unit mode.
        /// </summary>
        private void SettingPriceItem(PriceItem priceItem)
        {
            var priceUnitTypeConst = 1.ToString("00");
            // The row-type label comes from the code; a code missing from dicRowType throws, and
            // the caller logs it.
            lblRowType.Text = dicRowType[priceItem.Code.ToString()];

            gbIsPrice.Height = 0;
            string bidItem = Enum.GetName(typeof(PriceItemEnum), PriceItemEnum.BidPrice);
            // The capital-amount box appears only in currency mode ("01") and only when the
            // currency selected in cbxCurrency has code "cny", compared case-insensitively. The
            // row's own currency name is not used for this check.
            if (priceItem.Code.ToString().ToLower() == bidItem.ToLower())
            {
                if (priceItem.PriceType == priceUnitTypeConst)
                {
                    DataRow drNew = dsCurrency.Tables[0].Select("name='" + cbxCurrency.SelectedItem.ToString() + "'")[0];
                    if (drNew["code"].ToString().ToLower().Equals("cny"))
                    {
                        gbCaptain.Height = 65;
                        if (priceItem.HasCapitalPrice)
                        {
                            rbIsCaptain.Checked = true;
                        }
                        else
                        {
                            rbIsNotCaptain.Checked = true;
                        }
                    }
                    else
                    {
                        gbCaptain.Height = 0;
                        rbIsNotCaptain.Checked = true;
                    }

                }
                else
                {
                    gbCaptain.Height = 0;
                    // In rate mode the capital choice is hidden and rbIsNotCaptain is cleared.
                    rbIsNotCaptain.Checked = false;
                }
            }
            else
            {
                gbIsPrice.Height = 65;

                // JoinTotal "01" means the row counts toward the total; any other value shows as
                // no.
                if (priceItem.JoinTotal == "01")
                {
                    rbIsJoinPrice.Checked = true;
                }
                else
                {
                    rbIsNotJoinPrice.Checked = true;
                }

                gbEditType.Height = 0;
                gbValueType.Height = 0;
                gbDate.Height = 0;
                gbOptions.Height = 0;
                gbDigits.Height = 0;
                // The row's PriceType sets the table-wide radio buttons. rbRate's handler is
                // detached during this, so no save or refresh happens.
                if (priceItem.PriceType == priceUnitTypeConst)
                {
                    rbCurrency.Checked = true;
                    DataRow drNew = dsCurrency.Tables[0].Select("name='" + cbxCurrency.SelectedItem.ToString() + "'")[0];
                    if (drNew["code"].ToString().ToLower().Equals("cny"))
                    {
                        gbCaptain.Height = 65;
                        if (priceItem.HasCapitalPrice)
                        {
                            rbIsCaptain.Checked = true;
                        }
                        else
                        {
                            rbIsNotCaptain.Checked = true;
                        }
                    }
                    else
                    {
                        gbCaptain.Height = 0;
                        rbIsNotCaptain.Checked = true;
                    }
                }
                else
                {
                    rbRate.Checked = true;
                }
            }
        }
        /// <summary>
        /// Ordinary rows: shows the required-field and edit-type boxes, then the value-type boxes
        /// for fill-in rows or the options box for drop-down rows.
        /// </summary>
        private void SettingNormalItem(PriceItem priceItem)
        {
            gbIsMust.Height = 65;
            gbEditType.Height = 65;
            // Compared to bool.ToString(), which is "True", so any other stored value shows as not
            // required.
            if (priceItem.IsMust == true.ToString())
            {
                rbIsMust.Checked = true;
            }
            else
            {
                rbIsNotMust.Checked = true;
            }


            // Rows without a code are set to "normal", the lower-cased Normal enum name, in the
            // model.
            if (string.IsNullOrEmpty(priceItem.Code))
            {
                priceItem.Code = Enum.GetName(typeof(PriceItemEnum), PriceItemEnum.Normal).ToLower();
            }
            lblRowType.Text = dicRowType[priceItem.Code];
            DataRow drNew = dsRowType.Tables[0].Select("name='" + dicRowType[priceItem.Code] + "'")[0];
            gbIsPrice.Height = 0;
            gbCaptain.Height = 0;

            //报价项编辑类型的处理,如果不存在EditType属性时
            if (string.IsNullOrEmpty(priceItem.EditType))
            {
                priceItem.EditType = 0.ToString("00");
            }
            // Fill-in rows ("00") start from text, and a number or date type then overrides it. A
            // missing value type becomes "string".
            if (priceItem.EditType.Equals(0.ToString("00")))
            {
                rbFill.Checked = true;
                gbValueType.Height = 65;
                rbText.Checked = true;
                if (priceItem.ValueType == null || string.IsNullOrEmpty(priceItem.ValueType.ToString()))
                {
                    priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String).ToLower();
                }
                string number = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.number).ToLower();
                if (priceItem.ValueType.ToString().ToLower().Equals(number))
                {
                    // Number rows show the decimal-places box, with a default of "2" saved into
                    // the row when no format is stored.
                    rbNumber.Checked = true;
                    gbDigits.Height = 65;
                    if (!string.IsNullOrEmpty(priceItem.ValueFormat))
                    {
                        this.txtDigital.Text = priceItem.ValueFormat;
                    }
                    else
                    {
                        priceItem.ValueFormat = "2";
                        this.txtDigital.Text = priceItem.ValueFormat;
                    }
                }
                string str = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String).ToLower();
                if (priceItem.ValueType.ToString().ToLower().Equals(str))
                {
                    rbText.Checked = true;
                }
                string date = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.dateTime).ToLower();
                if (priceItem.ValueType.ToString().ToLower().Equals(date))
                {
                    // Date rows show the format list. With no stored format, the first list entry
                    // is chosen and saved into the row.
                    rbDate.Checked = true;
                    gbDate.Height = 65;
                    if (!string.IsNullOrEmpty(priceItem.ValueFormat))
                    {
                        cbxDate.SelectedItem = priceItem.ValueFormat;
                    }
                    else
                    {
                        cbxDate.SelectedIndex = 0;
                        priceItem.ValueFormat = cbxDate.SelectedItem.ToString();
                    }

                }
            }
            else if (priceItem.EditType.Equals(1.ToString("00")))
            {
                // Drop-down rows ("01") show their stored comma-separated options.
                rbDrop.Checked = true;
                gbOptions.Height = 80;
                this.txtValueOption.Text = priceItem.ValueOptions;
            }
        }

        /// <summary>
        /// 值类型change事件
        /// </summary>
        private void rbIsCaptain_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only on rbIsCaptain, so it runs on both check and uncheck. It sets the
            // capital-amount flag, then saves and rebuilds the grid from the saved list. A failed
            // save skips the rebuild.
            RadioButton rbtype = sender as RadioButton;
            if (rbtype.Checked)
            {
                (this.gridPrice.Rows[currentRow].Tag as PriceItem).HasCapitalPrice = true;
            }
            else
            {
                (this.gridPrice.Rows[currentRow].Tag as PriceItem).HasCapitalPrice = false;
            }
            bool result = SavePriceXML();
            if (!result) { return; }
            RefreshPriceGrid();
        }

        /// <summary>
        /// 是否必填change事件
        /// </summary>
        private void rbIsMust_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck of rbIsMust and stores "True" or "False" as text; it
            // changes the model only, without saving.
            RadioButton rbtype = sender as RadioButton;
            if (rbtype.Checked)
            {
                (this.gridPrice.Rows[currentRow].Tag as PriceItem).IsMust = true.ToString();
            }
            else
            {
                (this.gridPrice.Rows[currentRow].Tag as PriceItem).IsMust = false.ToString();
            }
        }

        /// <summary>
        /// 单价类型change事件
        /// </summary>
        private void rbRate_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only on rbRate, so choosing rbCurrency reaches the else branch through
            // rbRate's uncheck. Rate mode hides the currency labels and shows the selected symbol;
            // currency mode restores the currency and unit from the combo boxes.
            RadioButton rbtype = sender as RadioButton;
            if (rbtype.Checked)
            {
                lblCurrencyStr.Visible = false;
                lblCurrency.Visible = false;

                lblUnit.Text = cbxItemUnit.SelectedItem.ToString();
                gbRate.Height = 65;
                gbCurrency.Height = 0;
                gbUnit.Height = 0;

            }
            else
            {
                gbCurrency.Height = 65;
                gbUnit.Height = 65;
                gbRate.Height = 0;

                lblCurrencyStr.Visible = true;
                lblCurrency.Visible = true;

                // A null selection, for example a currency with no units, makes ToString throw
                // here, and that exception is not caught.
                lblCurrency.Text = cbxCurrency.SelectedItem.ToString();
                lblUnit.Text = cbxCurrencyUnit.SelectedItem.ToString();
            }
            // The items file is saved before the layout; a failed layout save skips the grid
            // rebuild.
            SavePriceItemXML();
            bool result = SavePriceXML();
            if (!result) { return; }
            RefreshPriceGrid();
        }

        /// <summary>
        /// 数字类型change事件
        /// </summary>
        private void rbNumber_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck, and sets ValueType to "number" either way, so the
            // final type depends on the other value-type handler writing its own value.
            RadioButton rbtype = sender as RadioButton;
            string number = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.number).ToLower();
            PriceItem priceItem = this.gridPrice.Rows[currentRow].Tag as PriceItem;
            priceItem.ValueType = number;
            if (rbtype.Checked)
            {

                // A number row's value is cleared and its cell set to not editable, the same rule
                // SetCellCantEdit applies when the grid is loaded.
                this.gridPrice[currentRow, 1].Value = "";
                if (gridPrice[currentRow, 1].Editor != null)
                    gridPrice[currentRow, 1].Editor.EditableMode = SourceGrid.EditableMode.None;
                gbDigits.Height = 65;
                double n;
                // An existing format is kept only if it parses as a number. A date format such as
                // "yyyy-MM-dd", left over from a date row, is replaced by "2".
                bool isNumeric = double.TryParse(priceItem.ValueFormat, out n);
                if (!string.IsNullOrEmpty(priceItem.ValueFormat) && isNumeric)
                {
                    this.txtDigital.Text = priceItem.ValueFormat;
                }
                else
                {
                    priceItem.ValueFormat = "2";
                    this.txtDigital.Text = priceItem.ValueFormat;
                }
            }
            else
            {
                gbDigits.Height = 0;
            }
        }

        /// <summary>
        /// 文本类型change事件
        /// </summary>
        private void rbText_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtype = sender as RadioButton;
            PriceItem priceItem = this.gridPrice.Rows[currentRow].Tag as PriceItem;
            // Text rows are edited by double-click; when the cell has no editor, a string TextBox
            // editor is created for it.
            if (rbtype.Checked)
            {
                if (gridPrice[currentRow, 1].Editor != null)
                    gridPrice[currentRow, 1].Editor.EditableMode = SourceGrid.EditableMode.DoubleClick;
                else
                {
                    SourceGrid.Cells.Editors.TextBox tbedit = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                    gridPrice[currentRow, 1].Editor = tbedit;
                    gridPrice[currentRow, 1].Editor.EditableMode = SourceGrid.EditableMode.DoubleClick;
                }
                string text = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String).ToLower();
                priceItem.ValueType = text;
            }
        }

        /// <summary>
        /// 日期类型change事件
        /// </summary>
        private void rbDate_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtype = sender as RadioButton;
            PriceItem priceItem = this.gridPrice.Rows[currentRow].Tag as PriceItem;
            if (rbtype.Checked)
            {

                // A date row's value is cleared and its cell set to not editable.
                this.gridPrice[currentRow, 1].Value = "";
                if (gridPrice[currentRow, 1].Editor != null)
                    gridPrice[currentRow, 1].Editor.EditableMode = SourceGrid.EditableMode.None;
                // Stored as "dateTime" without lower-casing; the comparisons elsewhere lower-case
                // both sides, so it still matches.
                string date = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.dateTime);
                priceItem.ValueType = date;
                gbDate.Height = 65;
                double n;
                // The reverse of the number rule: a numeric format such as "2" is replaced by the
                // first date format, and selecting index 0 also raises
                // cbxDate_SelectedIndexChanged, which writes the same value.
                bool isNumeric = double.TryParse(priceItem.ValueFormat, out n);
                if (!string.IsNullOrEmpty(priceItem.ValueFormat) && !isNumeric)
                {
                    cbxDate.SelectedItem = priceItem.ValueFormat;
                }
                else
                {
                    cbxDate.SelectedIndex = 0;
                    priceItem.ValueFormat = cbxDate.SelectedItem.ToString();
                }
            }
            else
            {
                gbDate.Height = 0;
            }
        }

        /// <summary>
        /// 日期格式
        /// </summary>
        private void cbxDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the chosen format string, not its code, on the current row.
                PriceItem priceItem = this.gridPrice.Rows[currentRow].Tag as PriceItem;
                priceItem.ValueFormat = cbxDate.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 编辑类型change事件
        /// </summary>
        private void rbFill_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only on rbFill, so choosing rbDrop reaches the else branch through rbFill's
            // uncheck. Every dependent box is hidden first, and then the boxes for the new edit
            // type are shown.
            RadioButton rbtype = sender as RadioButton;
            PriceItem priceItem = this.gridPrice.Rows[currentRow].Tag as PriceItem;
            if (priceItem.ValueType == null || string.IsNullOrEmpty(priceItem.ValueType.ToString()))
            {
                priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String).ToLower();
            }
            string number = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.number).ToLower();
            string str = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String).ToLower();
            string date = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.dateTime).ToLower();
            gbOptions.Height = 0;
            gbDate.Height = 0;
            gbDigits.Height = 0;
            gbValueType.Height = 0;

            // Fill-in ("00") shows the value-type choice. The radio changes below run their own
            // handlers, which are attached at this point.
            if (rbtype.Checked)
            {
                priceItem.EditType = 0.ToString("00");
                gbValueType.Height = 65;
                rbText.Checked = true;
                if (priceItem.ValueType.ToString().ToLower().Equals(number))
                {
                    rbNumber.Checked = true;
                }
                else if (priceItem.ValueType.ToString().ToLower().Equals(str))
                {
                    rbText.Checked = true;
                }

                if (priceItem.ValueType.ToString().ToLower().Equals(date))
                {
                    rbDate.Checked = true;
                }

            }
            else
            {
                // Drop-down ("01") shows the options box, 80 tall to fit its hint, and loads the
                // row's options.
                gbOptions.Height = 80;

                priceItem.EditType = 1.ToString("00");
                this.txtValueOption.Text = priceItem.ValueOptions;
            }
        }

        #region 数字类型设置
        /// <summary>
        /// 判断键盘事件时，输入特定数字
        /// </summary>
        private void txtDigital_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Only the digits 0-9 and backspace are accepted; with the designer's one-character
            // limit, the box holds one digit.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 小数位数changed事件
        /// </summary>
        private void txtDigital_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox txtbox = sender as TextBox;
                // Saves the text as typed, including an empty string after backspace; the catch
                // only rethrows.
                PriceItem priceItem = this.gridPrice.Rows[currentRow].Tag as PriceItem;
                priceItem.ValueFormat = txtbox.Text;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 文本类型值选项Validated事件
        /// </summary>
        private void txtValueOption_Validated(object sender, EventArgs e)
        {
            try
            {
                TextBox txtbox = sender as TextBox;
                PriceItem priceItem = this.gridPrice.Rows[currentRow].Tag as PriceItem;
                // Options are stored when the box is validated, which is when focus leaves it, not
                // on every keystroke.
                priceItem.ValueOptions = txtbox.Text;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #endregion

        #region 底部部分

        private void lblDate_Click(object sender, EventArgs e)
        {
            // Other open inline editors are committed first, except an already open date box,
            // which is replaced by the new one.
            if (tbName != null)
            {
                this.txt_LostNameFocus(tbName, null);
            }
            if (tbTitle != null)
            {
                this.tbTitle_LostFocus(tbTitle, null);
            }

            if (tbSign != null)
            {
                this.tbSign_LostFocus(tbSign, null);
            }

            // A TextBox is laid over the date label in the footer panel, and the label is hidden
            // until the edit is committed.
            tbDate = new TextBox();
            tbDate.Width = lblDate.Width;
            tbDate.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            tbDate.Location = new Point(lblDate.Location.X, lblDate.Location.Y);
            tbDate.Text = lblDate.Text.Trim();
            pnlSelItemFooter.Controls.Add(tbDate);
            tbDate.Focus();
            tbDate.LostFocus += tbDate_LostFocus;
            tbDate.KeyPress += tbDate_KeyPress;
            lblDate.Visible = false;
        }

        private void tbDate_LostFocus(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.Visible = false;
            //如果输入为空，则name为空
            lblDate.Visible = true;
            // A blank date becomes a run of spaces, so the underlined label keeps a clickable
            // width.
            if (tb.Text.Trim().Length == 0)
            {
                lblDate.Text = "                  ";
            }
            else lblDate.Text = tb.Text.Trim();

            // The box is removed from the footer panel and the field cleared, so the next click
            // creates a new one.
            if (pnlSelItemFooter.Controls.Contains(tb))
            {
                pnlSelItemFooter.Controls.Remove(tb);
            }
            tbDate = null;
        }

        private void tbDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the date edit through the same path as losing focus.
            if (e.KeyChar == '\r')    //按回车键
            {
                //退出
                this.tbDate_LostFocus(tbDate, null);
            }
        }
        private void lblSign_Click(object sender, EventArgs e)
        {
            if (tbName != null)
            {
                this.txt_LostNameFocus(tbName, null);
            }
            if (tbTitle != null)
            {
                this.tbTitle_LostFocus(tbTitle, null);
            }

            if (tbDate != null)
            {
                this.tbDate_LostFocus(tbDate, null);
            }

            // Same overlay pattern as the date box, over the signer label.
            tbSign = new TextBox();
            tbSign.Width = lblSign.Width;
            tbSign.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            tbSign.Location = new Point(lblSign.Location.X, lblSign.Location.Y);
            tbSign.Text = lblSign.Text.Trim();
            pnlSelItemFooter.Controls.Add(tbSign);
            tbSign.Focus();
            tbSign.LostFocus += tbSign_LostFocus;
            tbSign.KeyPress += tbSign_KeyPress;
            lblSign.Visible = false;
        }
        private void tbSign_LostFocus(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.Visible = false;
            //如果输入为空，则name为空
            lblSign.Visible = true;
            // A blank signer becomes spaces, for the same clickable width.
            if (tb.Text.Trim().Length == 0)
            {
                lblSign.Text = "                  ";
            }
            else lblSign.Text = tb.Text.Trim();

            if (pnlSelItemFooter.Controls.Contains(tb))
            {
                pnlSelItemFooter.Controls.Remove(tb);
            }
            tbSign = null;
        }

        private void tbSign_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the signer edit through the same path as losing focus.
            if (e.KeyChar == '\r')    //按回车键
            {
                //退出
                this.tbSign_LostFocus(tbSign, null);
            }
        }

        #endregion

        /// <summary>
        /// Set from the file by GeneratePriceGridByXml, rebuilt from the grid by SavePriceXML, and
        /// read by RefreshPriceGrid.
        /// </summary>
        public BidPriceInfoList priceInfoList { get; set; }

        private void pnlSelItemTop_Click(object sender, EventArgs e)
        {
            // A click on empty header space commits whichever inline edit is open.
            if (tbName != null)
            {
                this.txt_LostNameFocus(tbName, null);
            }
            if (tbTitle != null)
            {
                this.tbTitle_LostFocus(tbTitle, null);
            }

            if (tbDate != null)
            {
                this.tbDate_LostFocus(tbDate, null);
            }

            if (tbSign != null)
            {
                this.tbSign_LostFocus(tbSign, null);
            }
        }

        private void pnlSelItemFooter_Click(object sender, EventArgs e)
        {
            // A click on the footer background commits open inline edits; the catch only rethrows.
            try
            {
                if (tbName != null)
                {
                    this.txt_LostNameFocus(tbName, null);
                }
                if (tbTitle != null)
                {
                    this.tbTitle_LostFocus(tbTitle, null);
                }

                if (tbDate != null)
                {
                    this.tbDate_LostFocus(tbDate, null);
                }

                if (tbSign != null)
                {
                    this.tbSign_LostFocus(tbSign, null);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void lblInstruction_Click(object sender, EventArgs e)
        {
            // A click on the instruction heading commits open inline edits the same way.
            try
            {
                if (tbName != null)
                {
                    this.txt_LostNameFocus(tbName, null);
                }
                if (tbTitle != null)
                {
                    this.tbTitle_LostFocus(tbTitle, null);
                }

                if (tbDate != null)
                {
                    this.tbDate_LostFocus(tbDate, null);
                }

                if (tbSign != null)
                {
                    this.tbSign_LostFocus(tbSign, null);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 是否计入总价change事件
        /// </summary>
        private void rbIsJoinPrice_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only on rbIsJoinPrice: "01" counts toward the total and "02" does not. The
            // model changes without saving.
            RadioButton rbtype = sender as RadioButton;
            if (rbtype.Checked)
            {
                (this.gridPrice.Rows[currentRow].Tag as PriceItem).JoinTotal = "01";
            }
            else
            {
                (this.gridPrice.Rows[currentRow].Tag as PriceItem).JoinTotal = "02";
            }
        }

        private void SettingRowTypeList(bool isPriceType)
        {
            // Builds the fixed row-type table in memory, with no file. The isPriceItem column is
            // read into the data set but not used here.
            using (dsRowType = new DataSet())
            {
                string commonStr = "";
                commonStr += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                commonStr += "<Data>";
                commonStr += "<type>";
                commonStr += "<name>总报价项</name>";
                commonStr += "<code>bidPrice</code>";
                commonStr += "<isPriceItem>true</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>总报价项</name>";
                commonStr += "<code>BidPrice</code>";
                commonStr += "<isPriceItem>true</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>报价项</name>";
                commonStr += "<code>normalBidPrice</code>";
                commonStr += "<isPriceItem>true</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>规费报价</name>";
                commonStr += "<code>GFEE</code>";
                commonStr += "<isPriceItem>true</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>安全生产、文明施工费报价</name>";
                commonStr += "<code>SAFE_FEE</code>";
                commonStr += "<isPriceItem>true</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>税金报价</name>";
                commonStr += "<code>SHUIJIN_TOTAL</code>";
                commonStr += "<isPriceItem>true</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>措施项目报价</name>";
                commonStr += "<code>CUOSHI_TOTAL</code>";
                commonStr += "<isPriceItem>true</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>分部分项工程报价</name>";
                commonStr += "<code>SHITI_TOTAL</code>";
                commonStr += "<isPriceItem>true</isPriceItem>";
                commonStr += "</type>";

                commonStr += "<type>";
                commonStr += "<name>其它报价项目</name>";
                commonStr += "<code>QTXM_TOTAL</code>";
                commonStr += "<isPriceItem>true</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>投标币种</name>";
                commonStr += "<code>bidCurrency</code>";
                commonStr += "<isPriceItem>false</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>投标保证金</name>";
                commonStr += "<code>bidDeposit</code>";
                commonStr += "<isPriceItem>false</isPriceItem>";
                commonStr += "</type>";
                commonStr += "<type>";
                commonStr += "<name>普通项</name>";
                commonStr += "<code>normal</code>";
                commonStr += "<isPriceItem>false</isPriceItem>";
                commonStr += "</type>";
                commonStr += "</Data>";
                XmlTextReader objXMLReader = new XmlTextReader(new System.IO.StringReader(commonStr));
                objXMLReader.WhitespaceHandling = WhitespaceHandling.None;
                dsRowType.ReadXml(objXMLReader);

                // ContainsKey skips codes that are already present, so later calls do not throw on
                // duplicates and the first name read for a code is kept.
                foreach (DataRowView drv in dsRowType.Tables[0].DefaultView)
                {
                    if (!dicRowType.ContainsKey(drv["code"].ToString()))
                    {
                        dicRowType.Add(drv["code"].ToString(), drv["name"].ToString());
                    }

                }
            }
        }

        /// <summary>
        /// True only when the last SavePriceXML found a total row; BtnNext_Click refuses to finish
        /// without one.
        /// </summary>
        public bool _hasTotalBidPrice { get; set; }

        private void lblUpCol_Click(object sender, EventArgs e)
        {
            // Moves the selected row up through the helper, then refreshes the side panel for the
            // new selection.
            SourceGridFileHelper.MoveRow(gridPrice);
            gridPrice_Click(null, null);
        }

        private void lblDown_Click(object sender, EventArgs e)
        {
            // Moves the selected row down and refreshes the panel the same way.
            SourceGridFileHelper.MoveDownRow(gridPrice);
            gridPrice_Click(null, null);
        }
    }
}
