/*
 * A user control that shows one priced item from an ItemBase, chooses a single editor (date
 * picker, drop-down, watermark text box or amount control) from that item's fields, and writes
 * each edit back into the same ItemBase. The constructor stores the item, runs InitControl to pick
 * and fill the editor, then SetControlSize to size the control from the visible editor and the
 * remark text, then hooks the amount control's change event. The change handlers share
 * isTextChanged, IsFillData and the stored old values to report whether the user changed anything.
 * An amount change raises SumTotalHandle so a listener can recompute a total, and
 * SetOrGetTotalValue either pushes that total into an item with no listener or reads this item's
 * amount out.
 */
using WELRITEC.FendaLio.Common;
using WELRITEC.BaseHelper;
using WELRITEC.Internationalized;
using System;
using System.Windows.Forms;
using System.Linq;
using Comm.Library.Log;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// 单价子项
    /// </summary>
    public partial class PriceItem : UserControl
    {
        /// <summary>
        /// 单价子项
        /// </summary>
        public WELRITEC.SinglePrice.Model.ItemBase itemBase;

        /// <summary>
        /// 日期控件旧值
        /// </summary>
        private DateTime dateOldValue;

        /// <summary>
        /// 下拉框旧值
        /// </summary>
        private string cbbOldValue;
        /// <summary>
        /// 是否需要填充数据
        /// </summary>
        public bool IsFillData { set; get; }

        /// <summary>
        /// 文本改变
        /// </summary>
        public bool isTextChanged;

        /// <summary>
        /// Raised from ctrl_TextChanged after every amount change. Whether it is null also decides,
        /// in SetOrGetTotalValue, if this item receives a total or supplies its own value.
        /// </summary>
        public event System.EventHandler SumTotalHandle;

        /// <summary>
        /// Write-only: shows or hides the warning icon and the reminder line together, and on true
        /// picks the reminder wording from isTotalPriceItem.
        /// </summary>
        public bool IsShowAddTips
        {
            set
            {
                this.pcb_Tips.Visible = value;
                this.ctrl_BillReminder.Visible = value;
                if (value == true)
                {
                    this.ctrl_BillReminder.Text = isTotalPriceItem ? "请注意：总报价根据一览表其他报价项结果自动生成合价，请先填写其他报价项！" :
                        "请注意：总报价会包含该项报价！";
                    // cha is the amount control's bottom edge minus the reminder's top edge, so
                    // subtracting it makes the amount control end where the reminder begins. With
                    // the designer values (Y 54, height 52, reminder at 193), cha is -87 and the
                    // amount control moves down to Y 141. Setting true again gives cha 0 and no
                    // further move.
                    int cha = this.ctrl_Amount.Location.Y + this.ctrl_Amount.Height - this.ctrl_BillReminder.Location.Y;
                    this.ctrl_Amount.Location = new System.Drawing.Point(this.ctrl_Amount.Location.X, this.ctrl_Amount.Location.Y - cha);
                }

            }
        }
        /// <summary>
        /// Same layout shift as IsShowAddTips, but it leaves the icon alone and keeps whatever text
        /// the reminder already has.
        /// </summary>
        public bool IsShowBillTips
        {
            set
            {
                this.ctrl_BillReminder.Visible = value;
                if (value == true)
                {
                    int cha = this.ctrl_Amount.Location.Y + this.ctrl_Amount.Height - this.ctrl_BillReminder.Location.Y;
                    this.ctrl_Amount.Location = new System.Drawing.Point(this.ctrl_Amount.Location.X, this.ctrl_Amount.Location.Y - cha);
                }
            }
        }
        /// <summary>
        /// Only the amount control is locked or unlocked. The text box, drop-down and date picker
        /// are not affected.
        /// </summary>
        public bool IsForbiddenEdit
        {
            get
            {
                return this.ctrl_Amount.IsForbiddenEdit;
            }

            set
            {
                this.ctrl_Amount.IsForbiddenEdit = value;
            }
        }

        /// <summary>
        /// Set only by the constructor. It makes InitControl treat the item as a price input and
        /// selects the reminder wording in IsShowAddTips.
        /// </summary>
        private readonly bool isTotalPriceItem;

        /// <summary>
        /// Copied from itemBase.Unit at construction. The foreign-currency branch of InitControl
        /// and SetOrGetTotalValue call Contains on it, so those paths need a non-null Unit.
        /// </summary>
        private string unit { get; set; }

        /// <summary>
        /// Designer-only path: itemBase stays null, and InitControl and SetControlSize never run.
        /// </summary>
        public PriceItem()
        {
            InitializeComponent();
        }

        public PriceItem(WELRITEC.SinglePrice.Model.ItemBase itemBase, bool isPriceItem = false)
        {
            // InitControl must run before SetControlSize, because sizing reads which editor is
            // visible and the remark text that InitControl sets.
            InitializeComponent();
            this.itemBase = itemBase;
            this.isTotalPriceItem = isPriceItem;
            this.unit = itemBase.Unit;
            this.IsFillData = false;
            //设置总报价项，是否不为空
            if (isPriceItem == true && itemBase.Value != null && itemBase.Value != "{C2}")
            {
                // A total item starts as already filled only when its Value is neither null nor
                // the literal "{C2}".
                this.IsFillData = true;
            }
            this.InitControl();
            this.SetControlSize();
            // Removing before adding keeps exactly one subscription. Attaching after InitControl
            // means a change raised by MoneyInit during setup never reaches ctrl_TextChanged, so
            // loading neither marks the item changed nor raises SumTotalHandle.
            ctrl_Amount.textChangedEventHandler -= ctrl_TextChanged;
            this.ctrl_Amount.textChangedEventHandler += ctrl_TextChanged;
            this.toolTip1.SetToolTip(this.pcb_Tips, "总报价根据一览表其他报价项结果自动生成合价，请先填写其他报价项。");

        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // The remark text is still assigned when Memo is empty, so SetControlSize always
            // measures at least the prefix.
            this.rtb_Remark.Visible = string.IsNullOrEmpty(this.itemBase.Memo) == false;
            this.rtb_Remark.Text = "备注：" + this.itemBase.Memo;
            //备注只显示提示文字
            this.rtb_Remark.Select(3, rtb_Remark.TextLength - 3);
            // Select(3, …) skips the three-character prefix, so only the memo part turns red. With
            // an empty Memo the length is 0 and nothing is colored.
            this.rtb_Remark.SelectionColor = System.Drawing.Color.Red;
            //属性设置
            this.dtp_Value.Visible = false;
            // Every branch below turns exactly one of these four editors back on.
            this.cbb_Value.Visible = false;
            this.cwb_Value.Visible = false;
            this.ctrl_Amount.Visible = false;
            //单价字符限制
            this.cwb_Value.MaxLength = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            this.lbl_TextLength.Visible = false;
            // Places the character counter 8 pixels to the right of the text box.
            this.lbl_TextLength.Left = cwb_Value.Left + cwb_Value.Width + 8;
            if ((string.IsNullOrEmpty(this.itemBase.IsPriceItem) == false && this.itemBase.IsPriceItem == "01") || isTotalPriceItem)
            {
                //本身是单价框，或者这个报价项是总报价，则框内输入的值都可以认为是单价。这两个条件区别在于，前者的单位只可能是百分比，而后者不确定
                this.lbl_Unit.Visible = false;
                // lbl_Unit is made visible only in the two text-box branches below, never when the
                // amount control is used.
                this.lbl_Unit.Text = itemBase.Unit ?? "";
                this.lbl_Unit.Left = cwb_Value.Left + cwb_Value.Width + 8;
                double result = 0;
                // Value is normalized for numeric editors: null, empty or unparsable text such as
                // "abc" becomes "0", while "12.5" is kept.
                if (string.IsNullOrEmpty(this.itemBase.Value) == true || double.TryParse(this.itemBase.Value, out result) == false)
                {
                    itemBase.Value = "0";
                }
                else
                {
                    itemBase.Value = this.itemBase.Value;
                }

                //根据配置文件的PriceType配置，是否设置为金额的输控件
                if (string.IsNullOrEmpty(this.itemBase.PriceType) == false && this.itemBase.PriceType.Equals("00"))
                {
                    //非货币单位汇率类型00，用普通单价控件
                    this.cwb_Value.Visible = true;
                    this.cwb_Value.Text = this.itemBase.Value;
                    this.cwb_Value.WaterMarkText = "请输入" + this.itemBase.name;
                    this.cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                    // Six decimal places are allowed in this branch, with no integer-digit limit
                    // set here.
                    this.cwb_Value.otherDigitCount = 6;
                    this.lbl_Unit.Visible = true;
                }
                else if (string.IsNullOrEmpty(this.itemBase.CurrencyCode) == false && this.itemBase.CurrencyCode.Equals("CNY"))
                {
                    this.ctrl_Amount.Visible = true;
                    // Rate and unit go to the amount control before MoneyInit. A failed decimal
                    // parse passes 0.
                    this.ctrl_Amount.Rate = this.itemBase.UnitConversionRate;
                    this.ctrl_Amount.Unit = unit;
                    decimal value;
                    decimal.TryParse(this.itemBase.Value, out value);
                    this.ctrl_Amount.MoneyInit(value);
                }
                else
                {
                    this.cwb_Value.Visible = true;
                    this.cwb_Value.Text = this.itemBase.Value;
                    this.cwb_Value.WaterMarkText = "请输入" + this.itemBase.name;
                    this.cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                    this.lbl_Unit.Visible = true;//外币单价控件
                    // Both branches limit a unit containing "万" to 7 integer digits and all other
                    // units to 11. Only the decimal count differs: taken from BidPriceHelper's
                    // array (index 0 or 1) when the setting is on, otherwise fixed at 6 or 2, so a
                    // "万" unit without the setting allows 7 integer and 6 decimal digits.
                    if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseConfigOnForeignBidPrice())
                    {
                        //允许小数位数，读取配置文件
                        cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                        //按规则输入小数位
                        int afterPointDigit = unit.Contains("万") ? BidPriceHelper.GetForeignNumberAfterPointArray[0] : BidPriceHelper.GetForeignNumberAfterPointArray[1];
                        //对整数位数进行控制
                        int integerDigit = unit.Contains("万") ? 7 : 11;
                        cwb_Value.otherIntegerCount = integerDigit;
                        cwb_Value.otherDigitCount = afterPointDigit;
                    }
                    else
                    {
                        cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                        //按规则输入小数位
                        int afterPointDigit = unit.Contains("万") ? 6 : 2;
                        //对整数位数进行控制
                        int integerDigit = unit.Contains("万") ? 7 : 11;
                        cwb_Value.otherIntegerCount = integerDigit;
                        cwb_Value.otherDigitCount = afterPointDigit;
                    }
                }
            }
            else
            {
                //如果是编辑框为下拉框，则以下拉框的填入值为该项的Value
                if (string.IsNullOrEmpty(this.itemBase.EditType) == false && this.itemBase.EditType.Equals("01"))
                {
                    this.cbb_Value.Visible = true;
                    // Value is saved before DataSource is set, because the SelectedIndexChanged
                    // handler overwrites itemBase.Value whenever the selection moves.
                    string savedValue = this.itemBase.Value;
                    // Options are split on both ASCII and full-width commas, so "是，否" yields two
                    // entries. ValueOption must be non-null here.
                    this.cbb_Value.DataSource = this.itemBase.ValueOption.Replace('，', ',').Split(',');
                    this.cbb_Value.DropDownStyle = ComboBoxStyle.DropDownList;

                    // The first option is used unless the stored Value is one of the options.
                    // ValueOption must be non-null.
                    cbbOldValue = this.itemBase.ValueOption.Replace('，', ',').Split(',')[0];
                    this.itemBase.Value = cbbOldValue;
                    // Needs an exact, case-sensitive match against an option. Otherwise the first
                    // option stays as both the value and the baseline.
                    if (!string.IsNullOrEmpty(savedValue) && ((string[])this.cbb_Value.DataSource).Contains(savedValue))
                    {
                        // cbbOldValue is updated before SelectedItem, so the handler fired by that
                        // selection compares against the saved value and sees no change.
                        cbbOldValue = savedValue;
                        this.itemBase.Value = savedValue;
                        this.cbb_Value.SelectedItem = savedValue;
                    }
                }
                else if (string.IsNullOrEmpty(this.itemBase.ValueType) == true)
                {
                    this.cwb_Value.Visible = true;
                    this.cwb_Value.Text = this.itemBase.Value;
                    this.cwb_Value.WaterMarkText = "请输入" + this.itemBase.name;
                }
                else
                {
                    // ValueType is matched case-insensitively, so "DateTime" and "datetime" behave
                    // the same.
                    switch (itemBase.ValueType.ToLower())
                    {
                        case "datetime":
                            this.dtp_Value.Visible = true;
                            DateTime date = DateTime.Today;
                            // The default format applies only when ValueFormat is null. An empty
                            // string is used as given.
                            string format = itemBase.ValueFormat ?? "yyyy年MM月dd日";
                            try
                            {
                                // A failed TryParse leaves MinValue in date, which is why the
                                // fallback to today is reassigned. Lenient parsing is tried first,
                                // then the exact format. An empty Value keeps today.
                                if (!string.IsNullOrEmpty(itemBase.Value)
                                    && !DateTime.TryParse(this.itemBase.Value, out date)
                                    && !DateTime.TryParseExact(this.itemBase.Value, format, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out date))
                                    date = DateTime.Today;
                                // Baseline for dtp_Value_ValueChanged. It is never updated
                                // afterwards, so edits are always compared with the loaded date.
                                dateOldValue = date;
                                this.dtp_Value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                                this.dtp_Value.CustomFormat = format;
                                this.dtp_Value.Value = date;
                                // Must follow the dtp_Value.Value assignment. Its ValueChanged
                                // handler writes into Value, and this line sets it again with the
                                // configured format.
                                itemBase.Value = date.ToString(format);
                            }
                            catch (Exception ex)
                            {
                                // Reached for example when DateTime.ToString rejects ValueFormat.
                                // The picker and Value then switch to the default format, using
                                // whatever date the try block had parsed.
                                dateOldValue = date;
                                this.dtp_Value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                                this.dtp_Value.CustomFormat = "yyyy年MM月dd日";
                                this.dtp_Value.Value = date;
                                itemBase.Value = date.ToString("yyyy年MM月dd日");
                                LogHelper.WriteLog("时间控件创建时异常，使用默认的yyyy年MM月dd日格式：", ex);
                            }
                            break;
                        case "number":
                            this.cwb_Value.Visible = true;
                            this.cwb_Value.Text = this.itemBase.Value;
                            this.cwb_Value.WaterMarkText = "请输入" + this.itemBase.name;
                            int digitCount;
                            // An integer ValueFormat sets the decimal count, so "2" allows two
                            // decimals. Anything else uses the plain NUMBER input.
                            if (string.IsNullOrEmpty(itemBase.ValueFormat) == false && int.TryParse(itemBase.ValueFormat, out digitCount))
                            {
                                this.cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                                this.cwb_Value.otherDigitCount = digitCount;
                            }
                            else
                            {
                                this.cwb_Value.InputType = BidPriceHelper.KeyBordType.NUMBER;
                            }
                            break;
                        default:
                            this.cwb_Value.Visible = true;
                            this.cwb_Value.Text = this.itemBase.Value;
                            this.cwb_Value.WaterMarkText = "请输入" + this.itemBase.name;
                            break;
                    }
                }
            }
            //字符计数器可见性判断，单价项时关闭
            this.lbl_TextLength.Visible = this.cwb_Value.Visible && (itemBase.ValueType == null || !itemBase.ValueType.ToLower().Equals("number"));
            if (string.IsNullOrEmpty(this.itemBase.IsPriceItem) == false && this.itemBase.IsPriceItem == "01")
            {
                this.lbl_TextLength.Visible = false;
            }
            // Reset after setup, so Value writes made by the handlers during initialization are
            // not counted as user edits.
            this.isTextChanged = false;
            lbl_ItemName.Text = itemBase.name;
        }

        /// <summary>
        /// 动态设置高度
        /// </summary>
        private void SetControlSize()
        {
            int charNumFitPerRow, rows;   //charNumFitPerRow此行符合单位面积文本字符数，rows行数

            System.Drawing.SizeF sizeF;
            // MeasureString inside the box's current size reports how many lines the remark wraps
            // to in rows.
            using (var g = rtb_Remark.CreateGraphics())
                sizeF = g.MeasureString(rtb_Remark.Text, rtb_Remark.Font, rtb_Remark.Size, System.Drawing.StringFormat.GenericDefault, out charNumFitPerRow, out rows);
            var noteLineHeigth = sizeF.Height;
            if (rows < 5 && rows > 0)
            {
                // Only 1 to 4 rows resize the box: measured height plus 0.75 font heights per
                // extra row. For example, 40 + 16 × 0.75 × 2 = 64 for 3 rows. Zero rows, or 5 or
                // more, keep the current height.
                rtb_Remark.Size = new System.Drawing.Size(rtb_Remark.Width, Convert.ToInt32(noteLineHeigth + rtb_Remark.Font.Height * 0.75 * (rows - 1)));
            }

            int controlH = 0;
            controlH += this.dtp_Value.Visible ? this.dtp_Value.Size.Height : 0;
            controlH += this.cbb_Value.Visible ? this.cbb_Value.Size.Height : 0;
            controlH += this.cwb_Value.Visible ? this.cwb_Value.Size.Height : 0;
            controlH += this.ctrl_Amount.Visible ? this.ctrl_Amount.Size.Height : 0;
            // The remark sits under the editor at editor height + label Y + 9. A 26-pixel text box
            // with the designer label Y of 18 puts it at 53.
            rtb_Remark.Location = new System.Drawing.Point(rtb_Remark.Location.X, controlH + lbl_ItemName.Location.Y + 9);
            controlH += this.rtb_Remark.Visible ? this.rtb_Remark.Height : 0;
            System.Drawing.SizeF sizeF2;
            using (var g2 = this.CreateGraphics())
                sizeF2 = g2.MeasureString(this.lbl_ItemName.Text, this.lbl_ItemName.Font, this.lbl_ItemName.Size);
            float lblHeight = sizeF2.Height;
            // Height is the larger of editor-plus-remark and the measured label height, plus twice
            // the label's top margin. For example, max(26, 40) + 36 = 76.
            float totalHeight = (controlH > lblHeight ? controlH : lblHeight) + this.lbl_ItemName.Location.Y * 2;
            this.Size = new System.Drawing.Size(this.Size.Width, Convert.ToInt32(totalHeight));
            if (this.rtb_Remark.Visible == false)
            {
                // Without a remark, each editor is centered in the area under the dashed top line:
                // (76 + 8 − 26) / 2 = 29 for the text box. All editors take dtp_Value's X.
                this.dtp_Value.Location = new System.Drawing.Point(this.dtp_Value.Location.X, (this.Size.Height + this.control_ImaginaryLine1.Height - this.dtp_Value.Height) / 2);
                this.cbb_Value.Location = new System.Drawing.Point(this.dtp_Value.Location.X, (this.Size.Height + this.control_ImaginaryLine1.Height - this.cbb_Value.Height) / 2);
                this.cwb_Value.Location = new System.Drawing.Point(this.dtp_Value.Location.X, (this.Size.Height + this.control_ImaginaryLine1.Height - this.cwb_Value.Height) / 2);
                this.lbl_TextLength.Top = this.cwb_Value.Top + (this.cwb_Value.Height + this.control_ImaginaryLine1.Height - this.lbl_TextLength.Height) / 2;
                this.ctrl_Amount.Location = new System.Drawing.Point(this.dtp_Value.Location.X, (this.Size.Height + this.control_ImaginaryLine1.Height - this.ctrl_Amount.Height) / 2);
                //text位置要根据remark是否可见进行判断
                if (sizeF2.Width < this.lbl_ItemName.Width)
                {
                    this.lbl_ItemName.Height = (int)sizeF2.Height + 5;
                    this.lbl_ItemName.Location = new System.Drawing.Point(this.lbl_ItemName.Location.X + (int)(this.lbl_ItemName.Width - sizeF2.Width), (this.Size.Height + this.control_ImaginaryLine1.Height - this.lbl_ItemName.Height) / 2);
                }
                else if (sizeF2.Height < this.lbl_ItemName.Height)
                {
                    this.lbl_ItemName.Height = (int)sizeF2.Height + 5;
                    this.lbl_ItemName.Location = new System.Drawing.Point(this.lbl_ItemName.Location.X, (this.Size.Height + this.control_ImaginaryLine1.Height - this.lbl_ItemName.Height) / 2);
                }
            }
        }

        private void cwb_Value_TextChanged(object sender, EventArgs e)
        {
            var tb = sender as Control_WaterMarkTextBox;
            // Any keystroke marks the item changed, even if the text returns to its loaded value.
            // IsFillData is set only for IsPriceItem "01".
            itemBase.Value = tb.Text;
            itemBase.contentValue = tb.Text;
            this.isTextChanged = true;
            if (itemBase.IsPriceItem != null && itemBase.IsPriceItem.Equals("01"))
            {
                this.IsFillData = true;
            }
            this.lbl_TextLength.Text = cwb_Value.TextLength + "/" + cwb_Value.MaxLength;
            // The counter turns red exactly at the limit and black below it.
            this.lbl_TextLength.ForeColor = cwb_Value.TextLength.Equals(cwb_Value.MaxLength) ? System.Drawing.Color.Red : System.Drawing.Color.Black;
        }

        private void cbb_Value_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.itemBase.Value = (this.cbb_Value.SelectedValue.ToString());
            this.itemBase.contentValue = this.itemBase.Value;
            var newValue = ((ComboBox)sender).SelectedValue.ToString();

            // Compares with the previous selection and then advances the baseline, so each handler
            // call reports only its own change.
            this.isTextChanged = newValue != cbbOldValue;
            cbbOldValue = newValue;
        }

        private void dtp_Value_ValueChanged(object sender, EventArgs e)
        {
            var dta = sender as DateTimePicker;
            var newValue = dta.Value;
            // Stores the picker value in the picker's custom format.
            this.itemBase.Value = newValue.ToString(dta.CustomFormat);
            this.itemBase.contentValue = this.itemBase.Value;
            // Only the date part counts, and it is compared with the loaded date, so picking
            // another day and then returning gives false again.
            this.isTextChanged = !(newValue.Year == dateOldValue.Year && newValue.Month == dateOldValue.Month && newValue.Day == dateOldValue.Day);
        }

        /// <summary>
        /// 金额值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_TextChanged(object sender, EventArgs e)
        {
            // Value comes from MoneyXxValue while contentValue comes from MoneyXx. These are
            // separate properties and may differ.
            this.itemBase.Value = this.ctrl_Amount.MoneyXxValue.ToString();
            this.itemBase.CapitalPrice = this.ctrl_Amount.MoneyDx;
            this.itemBase.contentValue = this.ctrl_Amount.MoneyXx.ToString();
            this.isTextChanged = true;
            // IsFillData is set before SumTotalHandle fires, so a listener sees this item as
            // filled.
            this.IsFillData = true;
            //触发总报价计算事件
            this.SumTotalHandle?.Invoke(this, e);
        }

        /// <summary>
        /// An item with a visible amount control and no SumTotalHandle listener receives the total,
        /// divided by 10000 when its unit contains "万" (1,250,000 becomes 125), then calls
        /// ctrl_TextChanged to push it into itemBase without raising an event. Any other item
        /// overwrites totalValue with its own amount instead of adding to it.
        /// </summary>
        public void SetOrGetTotalValue(ref decimal totalValue)
        {
            if ((ctrl_Amount.Visible == true) && (this.SumTotalHandle == null))
            {
                //设置总报价单价填充值
                this.ctrl_Amount.MoneyXx = unit.Contains("万") ? totalValue / 10000 : totalValue;
                this.ctrl_TextChanged(this, new EventArgs());
            }
            else
            {
                //读取值
                totalValue = this.ctrl_Amount.MoneyXxValue;
            }
        }
    }


}
