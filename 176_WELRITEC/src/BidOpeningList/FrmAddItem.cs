/*
 * Dialog that fills in a caller-supplied PriceItem describing one new bid-opening column. The
 * caller gets the result as DialogResult.OK plus the mutated object. The constructor builds the
 * controls, loads the date-format and row-type lists, then copies in the item name, existing names
 * and currency. The two kind radios (rbText, rbMoney) rebuild dsRowType and cbxRowType with fixed
 * row types. They and the edit-type and value-type radios show or collapse docked rows by setting
 * heights to 35 or 0. Some handlers also write ValueType or EditType into _priceItem straight
 * away. On OK, SaveDataToPriceItem validates the name, rereads the selected row type from
 * dsRowType and overwrites the item's fields; the dialog closes only if that returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BaseModel;
using PriceItem = WELRITEC.PriceModels.PriceItem;
using WELRITEC.Res;
using Comm.Library;
using Aspose.Words.Fields;

namespace WELRITEC.BidOpeningList
{
    /// <summary>
    /// 添加报价列
    /// </summary>
    public class FrmAddItem : FrmTemplate
    {
        /// <summary>
        /// 当前添加的新项
        /// </summary>
        private PriceItem _priceItem;
        private List<string> _existPriceItems;
        /// <summary>
        /// Names of columns that already exist; SaveDataToPriceItem rejects a trimmed name found
        /// here with a case-sensitive List.Contains. It is null until the constructor's last lines
        /// assign it.
        /// </summary>
        public List<string> _existPriceItemNames { get; set; }
        /// <summary>
        /// 添加的新项名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 添加的新项值（填空用作默认值，下拉用作选项）
        /// </summary>
        public string ItemValue { get; set; }
        /// <summary>
        /// 币种数据
        /// </summary>
        public DataSet dsCurrency { get; set; }
        /// <summary>
        /// Row types behind cbxRowType, replaced by a new DataSet each time the list is rebuilt.
        /// The row-type handler and SaveDataToPriceItem find the selected row here by matching its
        /// display name, so the set and the combo items must stay in step.
        /// </summary>
        public DataSet dsRowType { get; set; }

        /// <summary>
        /// 项目的币种
        /// </summary>
        private string _currencyCode = "CNY";
        private string itemValueTemp = ""; //临时的valuetyep
        /// <summary>
        /// Set by the row-type handler, but SaveDataToPriceItem recomputes it from the selected
        /// row's code "bidPrice", so the saved result does not depend on the handler having run.
        /// </summary>
        public bool _isTotalPriceItem = false; //是否是总价项
        /// <summary>
        /// True when the selected row type has isPriceItem "true". SaveDataToPriceItem reads it as
        /// it stands, without recomputing, to choose the money branch for items that are not the
        /// total price.
        /// </summary>
        public bool _isNormalPriceItem = false; //是否是报价项

        private Dictionary<string, int> dicCurrency = new Dictionary<string, int>();
        private Dictionary<string, int> dicUnit = new Dictionary<string, int>();
        private Dictionary<string, int> dicDateFormat = new Dictionary<string, int>();
        /// <summary>
        /// Maps row-type code to display name; it is filled alongside cbxRowType whenever the list
        /// is rebuilt.
        /// </summary>
        private Dictionary<string, string> dicRowType = new Dictionary<string, string>();

        //是否已存在总报价项
        private bool _isHasPriceItem = false;

        private System.ComponentModel.IContainer components = null;
        private Comm.Controls.VCL.PanelEx pnlExBody;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx pnlExPriceName;
        private Comm.Controls.VCL.PanelEx pnlValueType;
        private System.Windows.Forms.Panel pnlValueTypeContent;
        private System.Windows.Forms.RadioButton rbValueTypeDateTime;
        private System.Windows.Forms.RadioButton rbValueTypeString;
        private System.Windows.Forms.RadioButton rbValueTypeNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel11;
        private Comm.Controls.VCL.PanelEx pnlExBottom;
        private Comm.Controls.VCL.PanelEx pnlExDigits;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDigits;
        private Comm.Controls.VCL.PanelEx pnlExDateFormat;
        private System.Windows.Forms.Panel panel13;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.ComboBox cbxDateFormat;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.PanelEx pnlNote;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.RadioButton rbValueTypeMoney;
        private System.Windows.Forms.CheckBox cbIsJoinPrice;
        private Comm.Controls.VCL.PanelEx panelExMemo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMemo;
        private Comm.Controls.VCL.PanelEx pnlRowType;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.ComboBox cbxRowType;
        private System.Windows.Forms.Label label9;
        private Comm.Controls.VCL.PanelEx pnlExHasCapital;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rbHasNotCapitalPrice;
        private System.Windows.Forms.RadioButton rbHasCapitalPrice;
        private System.Windows.Forms.Label lblHasCapitalPrice;
        private Comm.Controls.VCL.PanelEx pnlExEditType;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.RadioButton rbDrop;
        private System.Windows.Forms.RadioButton rbFill;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx pnlExOptions;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox rtbDropList;
        private System.Windows.Forms.Label label11;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbMoney;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.Label label12;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="existPriceItemNames">已存在项目列的名称集合</param>
        public FrmAddItem(PriceItem priceItem,List<string> existPriceItemNames, bool isHasPriceItem,string currencyCode)
        {
            // Must run first; every later line reads or changes controls that it creates.
            InitializeComponent();
            btnOK.BackColor = Colors.SKIN_BG;
            btnOK.ForeColor = Colors.SKIN_FOREGROUND;
            btnCancel.BackColor = Colors.CancelBackColor;
            btnCancel.ForeColor = Colors.CancelForeColor;
            // Kept as a reference: the dialog writes its results into this same object, which the
            // caller reads after an OK result.
            this._priceItem = priceItem;
            this._isHasPriceItem = isHasPriceItem;
            InitializeCustomComponent();
            InitializeComponentData();
            // Runs after the lists are loaded; SettingRowType selects its first entry with the
            // handler detached, so the caller's name is not overwritten by a row-type name.
            this.txtItemName.Text = (string)this._priceItem.Name;
            _existPriceItemNames = existPriceItemNames;
            // Until this line _currencyCode is still "CNY". Only the row-type and money handlers
            // read it, to decide whether the capital-amount row appears.
            _currencyCode = currencyCode;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeCustomComponent()
        {
            // Starting note shown in the bottom red label; the rbText and rbMoney handlers replace
            // it.
            this.lblNote.Text = "当普通项勾选‘是否计入总价’后，该项会参与评审！";
            this._isTotalPriceItem = false;
            // Rows are docked to the top, so height 35 shows a row and height 0 collapses it and
            // pulls the rows below upward. The start state is a text item with no digits, date,
            // capital or option rows.
            this.pnlRowType.Height = 35;
            this.pnlValueType.Height = 35;
            this.rbValueTypeString.Checked = true;
            this.pnlExDigits.Height = 0;
            this.pnlExDateFormat.Height = 0;
            this.pnlExHasCapital.Height = 0;
            pnlExOptions.Height = 0;
        }


        //初始化界面下拉数据
        private void InitializeComponentData()
        {
            // A failure in either loader is only logged, so the dialog still opens with whatever
            // lists were filled.
            try
            {
                //设值日期下拉内容(年月日时...)
                SettingDataFomat();
                //设置项类型
                SettingRowType();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Fills cbxDateFormat from DateFormat.xml under the platform resource path, or from three
        /// built-in patterns when the file is missing. Only the "name" column is used, and that
        /// name later becomes the item's ValueFormat.
        /// </summary>
        private void SettingDataFomat()
        {
            try
            {
                using (DataSet dsTemp = new DataSet())
                {
                    // dicDateFormat is cleared here and not filled in this method.
                    dicDateFormat.Clear();
                    string dateFormat = Path.Combine(Consts.PlatformResPath, "DateFormat.xml");
                    if (File.Exists(dateFormat))
                    {
                        dsTemp.ReadXml(dateFormat);
                    }
                    else
                    {
                        string str = "";
                        str += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                        str += "<Data>";
                        str += "<type>";
                        str += "<name>yyyy年MM月</name>";
                        str += "<code>01</code>";
                        str += "</type>";
                        str += "<type>";
                        str += "<name>yyyy年MM月dd日</name>";
                        str += "<code>02</code>";
                        str += "</type>";
                        str += "<type>";
                        str += "<name>yyyy年MM月dd日 HH时</name>";
                        str += "<code>03</code>";
                        str += "</type>";
                        str += "</Data>";

                        System.IO.StringReader strReader = new StringReader(str);
                        System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(strReader);
                        xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                        dsTemp.ReadXml(xmlReader);
                    }
                    // Assumes the first table has a "name" column; a file that yields no table
                    // throws, which is logged and leaves the combo empty.
                    foreach (DataRowView drv in dsTemp.Tables[0].DefaultView)
                    {
                        string name = drv["name"].ToString();
                        this.cbxDateFormat.Items.Add(name);
                    }
                    // Throws on an empty list; it is caught below. An empty combo also makes a
                    // date-typed save fail when it reads SelectedItem.
                    this.cbxDateFormat.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Builds the initial row-type list from OpeningListDataType.xml, or from a single ordinary
        /// "normal" row that is not a price item. The result is stored in dsRowType so that later
        /// lookups by name read this set.
        /// </summary>
        private void SettingRowType()
        {
            try
            {
                using (DataSet dsTemp = this.dsRowType = new DataSet())
                {
                    dsRowType.Clear();
                    cbxRowType.Items.Clear();
                    string rowTypeFile = Path.Combine(Consts.PlatformResPath, "OpeningListDataType.xml");
                    if (File.Exists(rowTypeFile))
                    {
                        dsRowType.ReadXml(rowTypeFile);
                    }
                    else
                    {
                        string str = "";
                        str += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                        str += "<Data>";
                        str += "<type>";
                        str += "<name>普通项</name>";
                        str += "<code>normal</code>";
                        str += "<isPriceItem>false</isPriceItem>";
                        str += "</type>";
                        str += "</Data>";

                        System.IO.StringReader strReader = new StringReader(str);
                        System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(strReader);
                        xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                        dsRowType.ReadXml(xmlReader);
                    }

                    foreach (DataRowView drv in dsRowType.Tables[0].DefaultView)
                    {
                        // Codes must be unique; a repeated code makes Dictionary.Add throw, the
                        // loop stops, and the partial list is kept with the error logged.
                        dicRowType.Add(drv["code"].ToString(), drv["name"].ToString());
                        this.cbxRowType.Items.Add(drv["name"].ToString());
                    }
                    // Detached so that selecting index 0 does not run
                    // cbxRowType_SelectedIndexChanged, which would overwrite txtItemName and
                    // rearrange the panels.
                    cbxRowType.SelectedIndexChanged -= new EventHandler(cbxRowType_SelectedIndexChanged);
                    cbxRowType.SelectedIndex = 0;
                    cbxRowType.SelectedIndexChanged += new EventHandler(cbxRowType_SelectedIndexChanged);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Reacts to a user choice of row type. It renames the item to the type's display name and
        /// reshapes the form: price types collapse the edit, value-type and digits rows and force
        /// money, and other types return to a plain text fill.
        /// </summary>
        private void cbxRowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtItemName.Text = cbxRowType.SelectedItem.ToString();
                // Takes the first row whose name equals the selected text, so display names must
                // be unique within dsRowType.
                DataRow drSel = dsRowType.Tables[0].Select("name='" + cbxRowType.SelectedItem.ToString() + "'")[0];
                // Exact, case-sensitive match; a file value of "True" is treated as an ordinary
                // item.
                if (string.Equals(drSel["isPriceItem"].ToString(), "true"))
                {
                    pnlExEditType.Height = 0;
                    pnlValueType.Height = 0;
                    pnlExDigits.Height = 0;
                    //总报价项内容不可编辑
                    if (drSel["code"].ToString() == "bidPrice")
                    {
                        cbIsJoinPrice.Visible = false;
                        this._isTotalPriceItem = true;
                    }
                    else { _isTotalPriceItem = false; }
                    pnlExDateFormat.Height = 0;
                    // rbValueTypeMoney is hidden in the layout; checking it unchecks the other
                    // radios in pnlValueTypeContent. Their handlers act only when checked, so they
                    // change nothing here.
                    this.rbValueTypeMoney.Checked = true;
                    // Compared in lower case, so "CNY" and "cny" both show the capital-amount row.
                    // Any other currency hides the row and forces "否", so the item is saved
                    // without capital amounts.
                    if (string.Equals(_currencyCode.ToString().ToLower(), "cny"))
                    {
                        this.pnlExHasCapital.Height = 35;
                    }
                    else
                    {
                        this.pnlExHasCapital.Height = 0;
                        this.rbHasNotCapitalPrice.Checked = true;
                    }
                    this._isNormalPriceItem = true;
                }
                else
                {
                    pnlExEditType.Height = 35;
                    this.pnlValueType.Height = 35;
                    // Checking the text radio fires rbValueTypeString_CheckedChanged when it was
                    // unchecked, which also writes ValueType String into _priceItem.
                    rbValueTypeString.Checked = true;
                    this.pnlExDigits.Height = 0;
                    pnlExOptions.Height = 0;
                    this.pnlExDateFormat.Height = 0;
                    // Ordinary items never join the total, so the checkbox is hidden and cleared,
                    // and a saved JoinTotal cannot carry over from an earlier price-type choice.
                    cbIsJoinPrice.Visible = false;
                    cbIsJoinPrice.Checked = false;
                    this.pnlValueType.Height = 35;
                    this.pnlExHasCapital.Height = 0;
                    this._isNormalPriceItem = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 保存界面数据，封装到PriceItem中
        /// </summary>
        /// <returns></returns>
        public bool SaveDataToPriceItem()
        {
            // Returns false for an empty or duplicate name, or when an exception is logged, which
            // leaves the dialog open. Otherwise it returns true, so btnOK_Click closes the dialog
            // with OK.
            try
            {
                // Checks the untrimmed text, so a name made only of spaces passes this test.
                if (string.IsNullOrEmpty(this.txtItemName.Text.ToString()))
                {
                    FrmMessage.Show("报价项名称不能为空！");
                    return false;
                }
                // The duplicate check uses the trimmed text while the name is stored untrimmed.
                // For example, " 税率 " is rejected if "税率" exists, and otherwise it is saved with
                // its spaces.
                if (this._existPriceItemNames.Contains(this.txtItemName.Text.ToString().Trim()))
                {
                    FrmMessage.ShowModal("该名称已存在，请修改后保存！");
                    return false;
                }
                this._priceItem.Name = this.txtItemName.Text;
                this._priceItem.Memo = this.txtMemo.Text;
                // Cleared before branching so that a field the chosen branch does not set ends up
                // null; for example, a text item carries no JoinTotal.
                this._priceItem.ValueType = null;
                this._priceItem.ValueFormat = null;
                this._priceItem.JoinTotal = null;
                DataRow drSel = dsRowType.Tables[0].Select("name='" + cbxRowType.SelectedItem.ToString() + "'")[0];
                // Stored as the two-character codes "01" for price items and "00" for the rest.
                this._priceItem.IsPriceItem = drSel["isPriceItem"].ToString() == "true" ? "01" : "00";
                // Recomputed from the selection, so it stays right even when the row-type handler
                // was detached during a list rebuild.
                this._isTotalPriceItem = drSel["code"].ToString() == "bidPrice";
                
                if (this._isTotalPriceItem == true)
                {
                    this._priceItem.Code = Enum.GetName(typeof(PriceItemEnum), PriceItemEnum.BidPrice);
                    this._priceItem.SetVTIsMoney();
                    this._priceItem.ValueFormat = null;
                    // Only written when the capital row is visible; otherwise HasCapitalPrice
                    // keeps whatever value the item already had.
                    if (this.pnlExHasCapital.Height > 0)
                    {
                        if (this.rbHasCapitalPrice.Checked)
                        {
                            this._priceItem.HasCapitalPrice = true;
                        }
                        else
                        {
                            this._priceItem.HasCapitalPrice = false;
                        }
                    }
                    
                }
                else
                {
                    // Looks the selected row up again; its code, such as "normalBidPrice" or
                    // "bidCurrency", becomes the item Code.
                    DataRow drSelect = dsRowType.Tables[0].Select("name='" + cbxRowType.SelectedItem.ToString() + "'")[0];
                    this._priceItem.Code = drSelect["code"].ToString();
                    if (this._isNormalPriceItem)
                    {
                        this._priceItem.JoinTotal = cbIsJoinPrice.Checked ? "01" : "00";
                        this._priceItem.SetVTIsMoney();
                        this._priceItem.ValueFormat = null;
                        // Read from the radio whether or not its row is visible; for non-CNY
                        // currencies the handlers have forced "否", so this saves false.
                        this._priceItem.HasCapitalPrice = this.rbHasCapitalPrice.Checked;
                    }
                    else {
                        if (this.rbFill.Checked)//填空
                        {
                            // The enum's integer is formatted with two digits, so a value of 1
                            // would be stored as "01".
                            this._priceItem.EditType = ((int)EditTypeEnum.Fill).ToString("00");

                            if (this.rbValueTypeNum.Checked)
                            {
                                this._priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.number);
                                // Digits text is at most one character (MaxLength 1) of 0–9,
                                // defaulting to "2"; it can still be empty if the user deletes it.
                                this._priceItem.ValueFormat = this.txtDigits.Text; // 小数位数
                            }
                            else if (this.rbValueTypeString.Checked)
                            {
                                this._priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String);
                                this._priceItem.ValueFormat = null; // 展示格式默认字段
                            }
                            else if (this.rbValueTypeDateTime.Checked)
                            {
                                this._priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.dateTime);
                                // The selected pattern text itself, for example "yyyy年MM月dd日", is
                                // saved as the format.
                                this._priceItem.ValueFormat = this.cbxDateFormat.SelectedItem.ToString();
                            }
                            else
                            {
                                // Reached when no visible type radio is checked, such as when the
                                // hidden money radio is on; in that case the item falls back to a
                                // string.
                                this._priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String);
                                this._priceItem.ValueFormat = null; // 展示格式默认字段
                            }
                        }
                        else //下拉
                        {
                            this._priceItem.EditType = ((int)EditTypeEnum.Drop).ToString("00");
                            // Options are joined with commas, which is why the label forbids
                            // commas inside an option, and rbFill_CheckedChanged splits them on
                            // commas again.
                            this._priceItem.ValueOptions = string.Empty;
                            // 按每行来换行
                            foreach (string paper in this.rtbDropList.Lines)
                            {
                                this._priceItem.ValueOptions = (string)this._priceItem.ValueOptions + paper + ",";
                            }
                            // Drops only the final separator. For lines "A", "B" and a trailing
                            // empty line, the result is "A,B,,", which becomes "A,B,". An empty
                            // box leaves "" and LastIndexOf returns -1; Remove then throws, so the
                            // save returns false with only a log entry.
                            int lastCommaIndex = this._priceItem.ValueOptions.ToString().LastIndexOf(",");
                            this._priceItem.ValueOptions = this._priceItem.ValueOptions.ToString().Remove(lastCommaIndex);
                        }
                    }
                }
                   
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records the number type on the item as soon as it is picked and opens only the
        /// decimal-digits row. Like its two siblings below, it acts only for the radio that became
        /// checked, not the one that was cleared.
        /// </summary>
        private void rbValueTypeNum_CheckedChanged(Object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                this._priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.number);
                this.pnlExDigits.Height = 35;
                pnlExOptions.Height = 0;
                this.pnlExDateFormat.Height = 0;
            }
        }

        private void rbValueTypeString_CheckedChanged(Object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // Text needs no extra settings, so the digits, options and date-format rows all
                // collapse.
                this._priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String);
                this.pnlExDigits.Height = 0;
                pnlExOptions.Height = 0;
                this.pnlExDateFormat.Height = 0;
            }
        }

        private void rbValueTypeDateTime_CheckedChanged(Object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                this._priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.dateTime);
                this.pnlExDigits.Height = 0;
                pnlExOptions.Height = 0;
                // Only the date type shows the format combo filled by SettingDataFomat.
                this.pnlExDateFormat.Height = 35;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open when saving fails, whether from a message box or a logged
            // exception.
            if (SaveDataToPriceItem())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. btnCancel is also the form's
            // CancelButton, so Esc leads to the same result.
            this.DialogResult = DialogResult.Cancel;
        }

        //小数位保证输入数字
        private void txtDigits_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only the digits 0–9 and backspace (character code 8); every other key is
            // swallowed.
            if((e.KeyChar<'0'||e.KeyChar>'9')&&e.KeyChar!=8)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 编辑类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbFill_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when rbFill becomes checked and when choosing rbDrop unchecks it; that is
            // why rbDrop_CheckedChanged can stay empty and the else branch below handles the
            // drop-down case.
            var rb = sender as RadioButton;
            if (_priceItem.ValueType == null || string.IsNullOrEmpty(_priceItem.ValueType.ToString()))
            {
                // Defaults a missing type to lower-case "string" so that the ToString calls below
                // have a value to read.
                _priceItem.ValueType = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String).ToLower();
            }
            var vtNum = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.number).ToLower();
            var vtString = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.String).ToLower();
            var vtDateTime = Enum.GetName(typeof(ValueTypeEnum), ValueTypeEnum.dateTime).ToLower();
            // Collapses every dependent row first, then reopens only those that the chosen edit
            // type needs.
            pnlExOptions.Height = 0;
            pnlExDateFormat.Height = 0;
            pnlExDigits.Height = 0;
            pnlValueType.Height = 0;
            if (rb.Checked)
            {
                this._priceItem.EditType = ((int)EditTypeEnum.Fill).ToString("00");
                this.pnlValueType.Height = 35;
                var vtStored = _priceItem.ValueType.ToString().ToLower();
                // Starts from text and then switches to the stored type. The comparisons are in
                // lower case, so a stored "Number" matches "number"; a type with no radio here
                // stays text.
                this.rbValueTypeString.Checked = true;
                if (string.Equals(vtStored, vtNum))
                {
                    this.rbValueTypeNum.Checked = true;
                }
                if (string.Equals(vtStored, vtString))
                {
                    this.rbValueTypeString.Checked = true;
                }
                if (string.Equals(vtStored, vtDateTime))
                {
                    this.rbValueTypeDateTime.Checked = true;
                }
            }
            else
            {
                // Height 89 matches the options panel's full layout height.
                pnlExOptions.Height = 89;
                this._priceItem.EditType = ((int)EditTypeEnum.Drop).ToString("00");
                // Rebuilds the box from the stored options, one per line; for example, "A,B"
                // becomes "A\r\nB\r\n".
                var options = _priceItem.ValueOptions.Value.Split(',');
                rtbDropList.Text = string.Empty;
                foreach (var item in options)
                {
                    rtbDropList.Text += item + "\r\n";
                }
            }
        }

        private void rbDrop_CheckedChanged(object sender, EventArgs e)
        {
        }
        #region 点击报价项
        /// <summary>
        /// Switches the form to price-item mode. Only the checked radio acts; when the user goes
        /// back to ordinary items, rbText_CheckedChanged rebuilds the form instead.
        /// </summary>
        private void rbMoney_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rb = (RadioButton)sender;
                if (rb.Checked)
                {
                    this.lblNote.Text = "报价项只有在勾选‘加入总价’后，才会在参与评审。";
                    this.pnlRowType.Height = 35;
                    this.pnlExEditType.Height = 0;
                    this.pnlValueType.Height = 0;
                    this.pnlExDateFormat.Height = 0;
                    this.pnlExDigits.Height = 0;
                    // Provisional; the currency test below decides the final height of the capital
                    // row.
                    this.pnlExHasCapital.Height = 35;
                    this.rbValueTypeMoney.Checked = true;
                    this._isNormalPriceItem = true;
                    using (DataSet dsTemp = this.dsRowType = new DataSet())
                    {
                        dicRowType.Clear();
                        cbxRowType.Items.Clear();
                        string str = "";
                        str += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                        str += "<Data>";
                        // The total-price type is offered only while the caller reports none
                        // exists. In that case it is first and gets selected, for example [总报价项,
                        // 报价项] selects 总报价项; otherwise 报价项 is the only entry.
                        if (!this._isHasPriceItem) {
                            str += "<type>";
                            str += "<name>总报价项</name>";
                            str += "<code>bidPrice</code>";
                            str += "<isPriceItem>true</isPriceItem>";
                            str += "</type>";
                        }
                        str += "<type>";
                        str += "<name>报价项</name>";
                        str += "<code>normalBidPrice</code>";
                        str += "<isPriceItem>true</isPriceItem>";
                        str += "</type>";
                        str += "</Data>";

                        StringReader strReader = new StringReader(str);
                        System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(strReader);
                        xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                        dsRowType.ReadXml(xmlReader);
                        foreach (DataRowView drv in dsRowType.Tables[0].DefaultView)
                        {
                            dicRowType.Add(drv["code"].ToString(), drv["name"].ToString());
                            this.cbxRowType.Items.Add(drv["name"].ToString());
                        }
                        // With the handler detached, the user's typed name survives. The lines up
                        // to the reattach repeat the parts of the row-type handler this mode
                        // needs; _isTotalPriceItem is left to SaveDataToPriceItem to recompute.
                        cbxRowType.SelectedIndexChanged -= new EventHandler(cbxRowType_SelectedIndexChanged); 
                        cbxRowType.SelectedIndex = 0;
                        DataRow dr = dsRowType.Tables[0].Select("name='" + cbxRowType.SelectedItem.ToString() + "'")[0];
                        if (dr["code"].ToString() == "bidPrice")
                        {
                            this.cbIsJoinPrice.Visible = false;
                        }
                        if (string.Equals(_currencyCode.ToString().ToLower(), "cny"))
                        {
                            this.pnlExHasCapital.Height = 35;
                        }
                        else
                        {
                            this.pnlExHasCapital.Height = 0;
                            this.rbHasNotCapitalPrice.Checked = true;
                        }
                        cbxRowType.SelectedIndexChanged += new EventHandler(cbxRowType_SelectedIndexChanged);

                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #region 点击普通项
        /// <summary>
        /// Switches the form back to ordinary-item mode. It clears both price flags, resets the
        /// value type to text and rebuilds the row-type list with three fixed non-price types, the
        /// first of which is selected.
        /// </summary>
        private void rbText_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbText.Checked)
                {
                    this.lblNote.Text = "当普通项不参与评审！";
                    this.cbIsJoinPrice.Visible = false;
                    this._isTotalPriceItem = false;
                    this._isNormalPriceItem = false;
                    this.pnlExEditType.Height = 35;
                    this.pnlValueType.Height = 35;
                    this.rbValueTypeString.Checked = true;
                    this.pnlExDigits.Height = 0;
                    this.pnlExDateFormat.Height = 0;
                    this.pnlExHasCapital.Height = 0;
                    this.pnlExOptions.Height = 0;
                    using (var dsTemp = this.dsRowType = new DataSet())
                    {
                        dicRowType.Clear();
                        cbxRowType.Items.Clear();
                        string str = "";
                        str += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                        str += "<Data>";
                        str += "<type>";
                        str += "<name>投标币种</name>";
                        str += "<code>bidCurrency</code>";
                        str += "<isPriceItem>false</isPriceItem>";
                        str += "</type>";
                        str += "<type>";
                        str += "<name>投标保证金</name>";
                        str += "<code>bidDeposit</code>";
                        str += "<isPriceItem>false</isPriceItem>";
                        str += "</type>";
                        str += "<type>";
                        str += "<name>其它项</name>";
                        str += "<code>normal</code>";
                        str += "<isPriceItem>false</isPriceItem>";
                        str += "</type>";
                        str += "</Data>";

                        StringReader strReader = new StringReader(str);
                        System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(strReader);
                        xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                        dsRowType.ReadXml(xmlReader);
                        foreach (DataRowView drv in dsRowType.Tables[0].DefaultView)
                        {
                            dicRowType.Add(drv["code"].ToString(), drv["name"].ToString());
                            this.cbxRowType.Items.Add(drv["name"].ToString());
                        }
                        // Detached for the same reason as in SettingRowType: the first selection
                        // must not replace the name already in txtItemName.
                        cbxRowType.SelectedIndexChanged -= new EventHandler(cbxRowType_SelectedIndexChanged);
                        cbxRowType.SelectedIndex = 0;
                        cbxRowType.SelectedIndexChanged += new EventHandler(cbxRowType_SelectedIndexChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Releases the components container when it was created, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires events. Rows docked Top inside pnlExBody are stacked
        /// in the reverse order of their Add calls, so panelEx8 is on top at y 20 and the memo row
        /// is at the bottom. Each radio's Checked default is set before its CheckedChanged handler
        /// is attached, so the defaults do not run handlers during construction.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExBody = new Comm.Controls.VCL.PanelEx();
            this.panelExMemo = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlExHasCapital = new Comm.Controls.VCL.PanelEx();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rbHasNotCapitalPrice = new System.Windows.Forms.RadioButton();
            this.rbHasCapitalPrice = new System.Windows.Forms.RadioButton();
            this.lblHasCapitalPrice = new System.Windows.Forms.Label();
            this.pnlExOptions = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.rtbDropList = new System.Windows.Forms.RichTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlExDateFormat = new Comm.Controls.VCL.PanelEx();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.cbxDateFormat = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlExDigits = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.txtDigits = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlValueType = new Comm.Controls.VCL.PanelEx();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnlValueTypeContent = new System.Windows.Forms.Panel();
            this.rbValueTypeMoney = new System.Windows.Forms.RadioButton();
            this.rbValueTypeDateTime = new System.Windows.Forms.RadioButton();
            this.rbValueTypeString = new System.Windows.Forms.RadioButton();
            this.rbValueTypeNum = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlExEditType = new Comm.Controls.VCL.PanelEx();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.rbDrop = new System.Windows.Forms.RadioButton();
            this.rbFill = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlRowType = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbIsJoinPrice = new System.Windows.Forms.CheckBox();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.cbxRowType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbMoney = new System.Windows.Forms.RadioButton();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlExPriceName = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.pnlExBottom = new Comm.Controls.VCL.PanelEx();
            this.pnlNote = new Comm.Controls.VCL.PanelEx();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblNode = new System.Windows.Forms.Label();
            this.pnlExBody.SuspendLayout();
            this.panelExMemo.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlExHasCapital.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnlExOptions.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlExDateFormat.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlExDigits.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.pnlValueType.SuspendLayout();
            this.pnlValueTypeContent.SuspendLayout();
            this.pnlExEditType.SuspendLayout();
            this.panel15.SuspendLayout();
            this.pnlRowType.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlExPriceName.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlExBottom.SuspendLayout();
            this.pnlNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Size = new System.Drawing.Size(641, 442);
            // 
            // pnlExBody
            // 
            this.pnlExBody.AutoScroll = true;
            this.pnlExBody.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExBody.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExBody.Controls.Add(this.panelExMemo);
            this.pnlExBody.Controls.Add(this.pnlExHasCapital);
            this.pnlExBody.Controls.Add(this.pnlExOptions);
            this.pnlExBody.Controls.Add(this.pnlExDateFormat);
            this.pnlExBody.Controls.Add(this.pnlExDigits);
            this.pnlExBody.Controls.Add(this.pnlValueType);
            this.pnlExBody.Controls.Add(this.pnlExEditType);
            this.pnlExBody.Controls.Add(this.pnlRowType);
            this.pnlExBody.Controls.Add(this.pnlExPriceName);
            this.pnlExBody.Controls.Add(this.panelEx8);
            this.pnlExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBody.Location = new System.Drawing.Point(1, 30);
            this.pnlExBody.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlExBody.Name = "pnlExBody";
            this.pnlExBody.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.pnlExBody.Size = new System.Drawing.Size(641, 355);
            this.pnlExBody.TabIndex = 0;
            // 
            // panelExMemo
            // 
            this.panelExMemo.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelExMemo.BorderRenderStyle = tBorderRenderStyle2;
            this.panelExMemo.Controls.Add(this.panelEx7);
            this.panelExMemo.Controls.Add(this.label10);
            this.panelExMemo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExMemo.Location = new System.Drawing.Point(0, 389);
            this.panelExMemo.Name = "panelExMemo";
            this.panelExMemo.Size = new System.Drawing.Size(624, 114);
            this.panelExMemo.TabIndex = 11;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx7.Controls.Add(this.txtMemo);
            this.panelEx7.Location = new System.Drawing.Point(146, 5);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(320, 105);
            this.panelEx7.TabIndex = 38;
            // 
            // txtMemo
            // 
            this.txtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMemo.Location = new System.Drawing.Point(2, 2);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(317, 100);
            this.txtMemo.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(91, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 17);
            this.label10.TabIndex = 37;
            this.label10.Text = "备注：";
            // 
            // pnlExHasCapital
            // 
            this.pnlExHasCapital.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlExHasCapital.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlExHasCapital.Controls.Add(this.panel7);
            this.pnlExHasCapital.Controls.Add(this.panel10);
            this.pnlExHasCapital.Controls.Add(this.lblHasCapitalPrice);
            this.pnlExHasCapital.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExHasCapital.Location = new System.Drawing.Point(0, 354);
            this.pnlExHasCapital.Name = "pnlExHasCapital";
            this.pnlExHasCapital.Size = new System.Drawing.Size(624, 35);
            this.pnlExHasCapital.TabIndex = 13;
            // 
            // panel7
            // 
            this.panel7.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel7.BackColor = System.Drawing.Color.FromArgb(226, 231, 235);
            this.panel7.Location = new System.Drawing.Point(20, -2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(581, 1);
            this.panel7.TabIndex = 44;
            this.panel7.Visible = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rbHasNotCapitalPrice);
            this.panel10.Controls.Add(this.rbHasCapitalPrice);
            this.panel10.Location = new System.Drawing.Point(146, 1);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(317, 32);
            this.panel10.TabIndex = 0;
            // 
            // rbHasNotCapitalPrice
            // 
            this.rbHasNotCapitalPrice.AutoSize = true;
            this.rbHasNotCapitalPrice.Checked = true;
            this.rbHasNotCapitalPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbHasNotCapitalPrice.Location = new System.Drawing.Point(65, 6);
            this.rbHasNotCapitalPrice.Name = "rbHasNotCapitalPrice";
            this.rbHasNotCapitalPrice.Size = new System.Drawing.Size(38, 21);
            this.rbHasNotCapitalPrice.TabIndex = 1;
            this.rbHasNotCapitalPrice.TabStop = true;
            this.rbHasNotCapitalPrice.Text = "否";
            this.rbHasNotCapitalPrice.UseVisualStyleBackColor = true;
            // 
            // rbHasCapitalPrice
            // 
            this.rbHasCapitalPrice.AutoSize = true;
            this.rbHasCapitalPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbHasCapitalPrice.Location = new System.Drawing.Point(5, 6);
            this.rbHasCapitalPrice.Name = "rbHasCapitalPrice";
            this.rbHasCapitalPrice.Size = new System.Drawing.Size(38, 21);
            this.rbHasCapitalPrice.TabIndex = 0;
            this.rbHasCapitalPrice.Text = "是";
            this.rbHasCapitalPrice.UseVisualStyleBackColor = true;
            // 
            // lblHasCapitalPrice
            // 
            this.lblHasCapitalPrice.AutoSize = true;
            this.lblHasCapitalPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHasCapitalPrice.ForeColor = System.Drawing.Color.Black;
            this.lblHasCapitalPrice.Location = new System.Drawing.Point(38, 9);
            this.lblHasCapitalPrice.Name = "lblHasCapitalPrice";
            this.lblHasCapitalPrice.Size = new System.Drawing.Size(104, 17);
            this.lblHasCapitalPrice.TabIndex = 40;
            this.lblHasCapitalPrice.Text = "是否包含大小写：";
            // 
            // pnlExOptions
            // 
            this.pnlExOptions.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlExOptions.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlExOptions.Controls.Add(this.panelEx2);
            this.pnlExOptions.Controls.Add(this.label11);
            this.pnlExOptions.Controls.Add(this.label4);
            this.pnlExOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExOptions.Location = new System.Drawing.Point(0, 265);
            this.pnlExOptions.Name = "pnlExOptions";
            this.pnlExOptions.Size = new System.Drawing.Size(624, 89);
            this.pnlExOptions.TabIndex = 15;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx2.Controls.Add(this.rtbDropList);
            this.panelEx2.Location = new System.Drawing.Point(146, 2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(320, 69);
            this.panelEx2.TabIndex = 48;
            // 
            // rtbDropList
            // 
            this.rtbDropList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDropList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rtbDropList.Location = new System.Drawing.Point(4, 5);
            this.rtbDropList.Name = "rtbDropList";
            this.rtbDropList.Size = new System.Drawing.Size(313, 59);
            this.rtbDropList.TabIndex = 46;
            this.rtbDropList.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(146, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(308, 17);
            this.label11.TabIndex = 47;
            this.label11.Text = "注释：每行作为一个下拉选项，每个选项中不能包含逗号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(74, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 37;
            this.label4.Text = "下拉选项：";
            // 
            // pnlExDateFormat
            // 
            this.pnlExDateFormat.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlExDateFormat.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlExDateFormat.Controls.Add(this.panel13);
            this.pnlExDateFormat.Controls.Add(this.panelEx5);
            this.pnlExDateFormat.Controls.Add(this.label7);
            this.pnlExDateFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExDateFormat.Location = new System.Drawing.Point(0, 230);
            this.pnlExDateFormat.Name = "pnlExDateFormat";
            this.pnlExDateFormat.Size = new System.Drawing.Size(624, 35);
            this.pnlExDateFormat.TabIndex = 5;
            // 
            // panel13
            // 
            this.panel13.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel13.BackColor = System.Drawing.Color.FromArgb(226, 231, 235);
            this.panel13.Location = new System.Drawing.Point(20, -2);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(581, 1);
            this.panel13.TabIndex = 44;
            this.panel13.Visible = false;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx5.Controls.Add(this.cbxDateFormat);
            this.panelEx5.Location = new System.Drawing.Point(146, 1);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(212, 32);
            this.panelEx5.TabIndex = 0;
            // 
            // cbxDateFormat
            // 
            this.cbxDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDateFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDateFormat.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxDateFormat.FormattingEnabled = true;
            this.cbxDateFormat.Location = new System.Drawing.Point(5, 4);
            this.cbxDateFormat.Name = "cbxDateFormat";
            this.cbxDateFormat.Size = new System.Drawing.Size(204, 25);
            this.cbxDateFormat.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(74, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 17);
            this.label7.TabIndex = 40;
            this.label7.Text = "时间格式：";
            // 
            // pnlExDigits
            // 
            this.pnlExDigits.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlExDigits.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlExDigits.Controls.Add(this.panelEx6);
            this.pnlExDigits.Controls.Add(this.label8);
            this.pnlExDigits.Controls.Add(this.panel12);
            this.pnlExDigits.Controls.Add(this.label6);
            this.pnlExDigits.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExDigits.Location = new System.Drawing.Point(0, 195);
            this.pnlExDigits.Name = "pnlExDigits";
            this.pnlExDigits.Size = new System.Drawing.Size(624, 35);
            this.pnlExDigits.TabIndex = 4;
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 1F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx6.Controls.Add(this.txtDigits);
            this.panelEx6.Location = new System.Drawing.Point(146, 2);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(64, 30);
            this.panelEx6.TabIndex = 46;
            // 
            // txtDigits
            // 
            this.txtDigits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDigits.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDigits.Location = new System.Drawing.Point(6, 7);
            this.txtDigits.MaxLength = 1;
            this.txtDigits.Name = "txtDigits";
            this.txtDigits.Size = new System.Drawing.Size(52, 16);
            this.txtDigits.TabIndex = 0;
            this.txtDigits.Text = "2";
            this.txtDigits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDigits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDigits_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(210, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 17);
            this.label8.TabIndex = 45;
            this.label8.Text = "位";
            // 
            // panel12
            // 
            this.panel12.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel12.BackColor = System.Drawing.Color.FromArgb(226, 231, 235);
            this.panel12.Location = new System.Drawing.Point(20, -2);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(581, 1);
            this.panel12.TabIndex = 44;
            this.panel12.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(74, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 40;
            this.label6.Text = "小数位数：";
            // 
            // pnlValueType
            // 
            this.pnlValueType.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlValueType.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlValueType.Controls.Add(this.panel11);
            this.pnlValueType.Controls.Add(this.pnlValueTypeContent);
            this.pnlValueType.Controls.Add(this.label5);
            this.pnlValueType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlValueType.Location = new System.Drawing.Point(0, 160);
            this.pnlValueType.Name = "pnlValueType";
            this.pnlValueType.Size = new System.Drawing.Size(624, 35);
            this.pnlValueType.TabIndex = 3;
            // 
            // panel11
            // 
            this.panel11.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel11.BackColor = System.Drawing.Color.FromArgb(226, 231, 235);
            this.panel11.Location = new System.Drawing.Point(20, -2);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(581, 1);
            this.panel11.TabIndex = 44;
            this.panel11.Visible = false;
            // 
            // pnlValueTypeContent
            // 
            this.pnlValueTypeContent.Controls.Add(this.rbValueTypeMoney);
            this.pnlValueTypeContent.Controls.Add(this.rbValueTypeDateTime);
            this.pnlValueTypeContent.Controls.Add(this.rbValueTypeString);
            this.pnlValueTypeContent.Controls.Add(this.rbValueTypeNum);
            this.pnlValueTypeContent.Location = new System.Drawing.Point(146, 1);
            this.pnlValueTypeContent.Name = "pnlValueTypeContent";
            this.pnlValueTypeContent.Size = new System.Drawing.Size(317, 32);
            this.pnlValueTypeContent.TabIndex = 0;
            // 
            // rbValueTypeMoney
            // 
            this.rbValueTypeMoney.AutoSize = true;
            this.rbValueTypeMoney.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbValueTypeMoney.Location = new System.Drawing.Point(126, 6);
            this.rbValueTypeMoney.Name = "rbValueTypeMoney";
            this.rbValueTypeMoney.Size = new System.Drawing.Size(50, 21);
            this.rbValueTypeMoney.TabIndex = 3;
            this.rbValueTypeMoney.Text = "货币";
            this.rbValueTypeMoney.UseVisualStyleBackColor = true;
            this.rbValueTypeMoney.Visible = false;
            // 
            // rbValueTypeDateTime
            // 
            this.rbValueTypeDateTime.AutoSize = true;
            this.rbValueTypeDateTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbValueTypeDateTime.Location = new System.Drawing.Point(65, 6);
            this.rbValueTypeDateTime.Name = "rbValueTypeDateTime";
            this.rbValueTypeDateTime.Size = new System.Drawing.Size(50, 21);
            this.rbValueTypeDateTime.TabIndex = 2;
            this.rbValueTypeDateTime.Text = "日期";
            this.rbValueTypeDateTime.UseVisualStyleBackColor = true;
            this.rbValueTypeDateTime.CheckedChanged += new System.EventHandler(this.rbValueTypeDateTime_CheckedChanged);
            // 
            // rbValueTypeString
            // 
            this.rbValueTypeString.AutoSize = true;
            this.rbValueTypeString.Checked = true;
            this.rbValueTypeString.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbValueTypeString.Location = new System.Drawing.Point(4, 6);
            this.rbValueTypeString.Name = "rbValueTypeString";
            this.rbValueTypeString.Size = new System.Drawing.Size(50, 21);
            this.rbValueTypeString.TabIndex = 1;
            this.rbValueTypeString.TabStop = true;
            this.rbValueTypeString.Text = "文本";
            this.rbValueTypeString.UseVisualStyleBackColor = true;
            this.rbValueTypeString.CheckedChanged += new System.EventHandler(this.rbValueTypeString_CheckedChanged);
            // 
            // rbValueTypeNum
            // 
            this.rbValueTypeNum.AutoSize = true;
            this.rbValueTypeNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbValueTypeNum.Location = new System.Drawing.Point(182, 5);
            this.rbValueTypeNum.Name = "rbValueTypeNum";
            this.rbValueTypeNum.Size = new System.Drawing.Size(50, 21);
            this.rbValueTypeNum.TabIndex = 0;
            this.rbValueTypeNum.Text = "数字";
            this.rbValueTypeNum.UseVisualStyleBackColor = true;
            this.rbValueTypeNum.Visible = false;
            this.rbValueTypeNum.CheckedChanged += new System.EventHandler(this.rbValueTypeNum_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(74, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 40;
            this.label5.Text = "数据类型：";
            // 
            // pnlExEditType
            // 
            this.pnlExEditType.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlExEditType.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlExEditType.Controls.Add(this.panel14);
            this.pnlExEditType.Controls.Add(this.panel15);
            this.pnlExEditType.Controls.Add(this.label1);
            this.pnlExEditType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExEditType.Location = new System.Drawing.Point(0, 125);
            this.pnlExEditType.Name = "pnlExEditType";
            this.pnlExEditType.Size = new System.Drawing.Size(624, 35);
            this.pnlExEditType.TabIndex = 14;
            // 
            // panel14
            // 
            this.panel14.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel14.BackColor = System.Drawing.Color.FromArgb(226, 231, 235);
            this.panel14.Location = new System.Drawing.Point(20, -2);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(581, 1);
            this.panel14.TabIndex = 44;
            this.panel14.Visible = false;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.rbDrop);
            this.panel15.Controls.Add(this.rbFill);
            this.panel15.Location = new System.Drawing.Point(146, 1);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(317, 32);
            this.panel15.TabIndex = 0;
            // 
            // rbDrop
            // 
            this.rbDrop.AutoSize = true;
            this.rbDrop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbDrop.Location = new System.Drawing.Point(65, 6);
            this.rbDrop.Name = "rbDrop";
            this.rbDrop.Size = new System.Drawing.Size(50, 21);
            this.rbDrop.TabIndex = 1;
            this.rbDrop.Text = "下拉";
            this.rbDrop.UseVisualStyleBackColor = true;
            this.rbDrop.CheckedChanged += new System.EventHandler(this.rbDrop_CheckedChanged);
            // 
            // rbFill
            // 
            this.rbFill.AutoSize = true;
            this.rbFill.Checked = true;
            this.rbFill.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbFill.Location = new System.Drawing.Point(5, 6);
            this.rbFill.Name = "rbFill";
            this.rbFill.Size = new System.Drawing.Size(50, 21);
            this.rbFill.TabIndex = 0;
            this.rbFill.TabStop = true;
            this.rbFill.Text = "填空";
            this.rbFill.UseVisualStyleBackColor = true;
            this.rbFill.CheckedChanged += new System.EventHandler(this.rbFill_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(74, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 40;
            this.label1.Text = "编辑类型：";
            // 
            // pnlRowType
            // 
            this.pnlRowType.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlRowType.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlRowType.Controls.Add(this.panel1);
            this.pnlRowType.Controls.Add(this.cbIsJoinPrice);
            this.pnlRowType.Controls.Add(this.panelEx4);
            this.pnlRowType.Controls.Add(this.label9);
            this.pnlRowType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRowType.Location = new System.Drawing.Point(0, 90);
            this.pnlRowType.Name = "pnlRowType";
            this.pnlRowType.Size = new System.Drawing.Size(624, 35);
            this.pnlRowType.TabIndex = 12;
            this.pnlRowType.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(226, 231, 235);
            this.panel1.Location = new System.Drawing.Point(20, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(581, 1);
            this.panel1.TabIndex = 44;
            this.panel1.Visible = false;
            // 
            // cbIsJoinPrice
            // 
            this.cbIsJoinPrice.AutoSize = true;
            this.cbIsJoinPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbIsJoinPrice.Location = new System.Drawing.Point(361, 7);
            this.cbIsJoinPrice.Name = "cbIsJoinPrice";
            this.cbIsJoinPrice.Size = new System.Drawing.Size(99, 21);
            this.cbIsJoinPrice.TabIndex = 45;
            this.cbIsJoinPrice.Text = "是否计入总价";
            this.cbIsJoinPrice.UseVisualStyleBackColor = true;
            this.cbIsJoinPrice.Visible = false;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx4.Controls.Add(this.cbxRowType);
            this.panelEx4.Location = new System.Drawing.Point(146, 1);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(212, 32);
            this.panelEx4.TabIndex = 0;
            // 
            // cbxRowType
            // 
            this.cbxRowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRowType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxRowType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxRowType.FormattingEnabled = true;
            this.cbxRowType.Location = new System.Drawing.Point(6, 4);
            this.cbxRowType.Name = "cbxRowType";
            this.cbxRowType.Size = new System.Drawing.Size(204, 25);
            this.cbxRowType.TabIndex = 0;
            this.cbxRowType.SelectedIndexChanged += new System.EventHandler(this.cbxRowType_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(86, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 40;
            this.label9.Text = "项类型：";
            // 
            // panelEx8
            // 
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx8.Controls.Add(this.panel3);
            this.panelEx8.Controls.Add(this.label12);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx8.Location = new System.Drawing.Point(0, 20);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(624, 35);
            this.panelEx8.TabIndex = 48;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbMoney);
            this.panel3.Controls.Add(this.rbText);
            this.panel3.Location = new System.Drawing.Point(147, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(317, 32);
            this.panel3.TabIndex = 43;
            // 
            // rbMoney
            // 
            this.rbMoney.AutoSize = true;
            this.rbMoney.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbMoney.Location = new System.Drawing.Point(82, 6);
            this.rbMoney.Name = "rbMoney";
            this.rbMoney.Size = new System.Drawing.Size(62, 21);
            this.rbMoney.TabIndex = 6;
            this.rbMoney.Text = "报价项";
            this.rbMoney.UseVisualStyleBackColor = true;
            this.rbMoney.CheckedChanged += new System.EventHandler(this.rbMoney_CheckedChanged);
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Checked = true;
            this.rbText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbText.Location = new System.Drawing.Point(4, 6);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(62, 21);
            this.rbText.TabIndex = 4;
            this.rbText.TabStop = true;
            this.rbText.Text = "普通项";
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(74, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 17);
            this.label12.TabIndex = 40;
            this.label12.Text = "报价项类型：";
            // 
            // pnlExPriceName
            // 
            this.pnlExPriceName.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlExPriceName.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlExPriceName.Controls.Add(this.panelEx3);
            this.pnlExPriceName.Controls.Add(this.lblItemName);
            this.pnlExPriceName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExPriceName.Location = new System.Drawing.Point(0, 55);
            this.pnlExPriceName.Name = "pnlExPriceName";
            this.pnlExPriceName.Size = new System.Drawing.Size(624, 35);
            this.pnlExPriceName.TabIndex = 0;
            this.pnlExPriceName.TabStop = true;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx3.Controls.Add(this.txtItemName);
            this.panelEx3.Location = new System.Drawing.Point(146, 2);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(320, 30);
            this.panelEx3.TabIndex = 37;
            // 
            // txtItemName
            // 
            this.txtItemName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtItemName.Location = new System.Drawing.Point(3, 7);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(315, 16);
            this.txtItemName.TabIndex = 0;
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblItemName.ForeColor = System.Drawing.Color.Black;
            this.lblItemName.Location = new System.Drawing.Point(62, 9);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(80, 17);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "报价项名称：";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(0, 114, 187);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(241, 8);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 35;
            this.btnOK.Text = "添加";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(325, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 36;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // pnlExBottom
            // 
            this.pnlExBottom.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlExBottom.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlExBottom.Controls.Add(this.btnOK);
            this.pnlExBottom.Controls.Add(this.btnCancel);
            this.pnlExBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExBottom.Location = new System.Drawing.Point(1, 417);
            this.pnlExBottom.Name = "pnlExBottom";
            this.pnlExBottom.Size = new System.Drawing.Size(641, 55);
            this.pnlExBottom.TabIndex = 52;
            // 
            // pnlNote
            // 
            this.pnlNote.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlNote.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlNote.Controls.Add(this.lblNote);
            this.pnlNote.Controls.Add(this.lblNode);
            this.pnlNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNote.Location = new System.Drawing.Point(1, 385);
            this.pnlNote.Name = "pnlNote";
            this.pnlNote.Size = new System.Drawing.Size(641, 32);
            this.pnlNote.TabIndex = 53;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNote.ForeColor = System.Drawing.Color.Red;
            this.lblNote.Location = new System.Drawing.Point(87, 8);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(32, 17);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = "      ";
            // 
            // lblNode
            // 
            this.lblNode.AutoSize = true;
            this.lblNode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNode.ForeColor = System.Drawing.Color.Red;
            this.lblNode.Location = new System.Drawing.Point(41, 8);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(44, 17);
            this.lblNode.TabIndex = 0;
            this.lblNode.Text = "注释：";
            // 
            // FrmAddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(643, 474);
            this.Controls.Add(this.pnlExBody);
            this.Controls.Add(this.pnlNote);
            this.Controls.Add(this.pnlExBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmAddItem";
            this.ShowInTaskbar = false;
            this.Text = "添加新项";
            this.Controls.SetChildIndex(this.panelEx1, 0);
            this.Controls.SetChildIndex(this.pnlExBottom, 0);
            this.Controls.SetChildIndex(this.pnlNote, 0);
            this.Controls.SetChildIndex(this.pnlExBody, 0);
            this.pnlExBody.ResumeLayout(false);
            this.panelExMemo.ResumeLayout(false);
            this.panelExMemo.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.pnlExHasCapital.ResumeLayout(false);
            this.pnlExHasCapital.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.pnlExOptions.ResumeLayout(false);
            this.pnlExOptions.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.pnlExDateFormat.ResumeLayout(false);
            this.pnlExDateFormat.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.pnlExDigits.ResumeLayout(false);
            this.pnlExDigits.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.pnlValueType.ResumeLayout(false);
            this.pnlValueType.PerformLayout();
            this.pnlValueTypeContent.ResumeLayout(false);
            this.pnlValueTypeContent.PerformLayout();
            this.pnlExEditType.ResumeLayout(false);
            this.pnlExEditType.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.pnlRowType.ResumeLayout(false);
            this.pnlRowType.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlExPriceName.ResumeLayout(false);
            this.pnlExPriceName.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlExBottom.ResumeLayout(false);
            this.pnlNote.ResumeLayout(false);
            this.pnlNote.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
