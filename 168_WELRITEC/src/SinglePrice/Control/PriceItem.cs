/*
 * Shows one quotation entry as a name label, one value editor (text box, drop-down, date picker or
 * amount control) and an optional memo whose text after the prefix is red. The constructor runs
 * InitControl to pick and fill the editor from the item's class, EditType, ValueType, PriceType
 * and CurrencyCode, then SetControlSize, which depends on which editors InitControl made visible.
 * Each editor's change handler writes the new value back into the shared itemBase and sets
 * isTextChanged. The text-box and amount handlers can raise SumTotalHandle, so a parent can add up
 * items with GetValue and push a total into the total item with SetOrGetTotalValue.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.SinglePrice.Model;
using WELRITEC.BidPrice.Common;
using WELRITEC.BaseHelper;
using WELRITEC.BidPrice.Controls;
using WELRITEC.BaseLibrary;

namespace WELRITEC.SinglePrice.Control
{
    public partial class PriceItem : UserControl
    {
        /// <summary>
        /// The item this row edits; the change handlers write Value, contentValue and CapitalPrice
        /// straight into this object, so the caller sees edits without reading the controls.
        /// </summary>
        public ItemBase itemBase;
        /// <summary>
        /// Baseline for dtp_Value_ValueChanged; InitControl sets it to today in the datetime case.
        /// </summary>
        DateTime dateOldValue;
        /// <summary>
        /// Baseline for cbb_Value_SelectedIndexChanged: the option selected when the drop-down was
        /// filled.
        /// </summary>
        string cbbOldValue;
        /// <summary>
        /// 是否是总报价
        /// </summary>
        readonly bool isTotalPriceItem;

        /// <summary>
        /// 用于判断金额是否改变，如果改变则用做自动合计时使用
        /// </summary>
        public bool isTextChanged;

        /// <summary>
        /// 标记是否参与合计
        /// </summary>
        public bool IsSumTotal { get; set; }

        /// <summary>
        /// 是否是已经填写的报价项
        /// </summary>
        public bool IsFillData { get; set; }

        /// <summary>
        /// 参与合计的事件
        /// </summary>
        public event EventHandler SumTotalHandle;


        /// <summary>
        /// Setter only. Shows the warning icon and the reminder, with wording for the total item or
        /// for an item the total includes. When true it moves ctrl_Amount by the overlap between
        /// its bottom edge and the reminder's top edge, so the amount's bottom lands on the
        /// reminder's top. With the designer positions, 54 + 52 - 193 = -87, so Y becomes 141.
        /// Setting false only hides; it does not move the amount back.
        /// </summary>
        public bool IsShowAddTips
        {
            set
            {
                pcb_Tips.Visible = value;
                ctrl_BillReminder.Visible = value;
                if (value)
                {
                    ctrl_BillReminder.Text = isTotalPriceItem ? "请注意：总报价根据一览表其他报价项结果自动生成合价，请先填写其他报价项！" : "请注意：总报价会包含该项报价！";
                    int addPosition = ctrl_Amount.Location.Y + ctrl_Amount.Height - ctrl_BillReminder.Location.Y;
                    ctrl_Amount.Location = new System.Drawing.Point(ctrl_Amount.Location.X, ctrl_Amount.Location.Y - addPosition);
                }
            }
        }
        
        /// <summary>
        /// Same repositioning as IsShowAddTips, but only the reminder is shown, it keeps its
        /// current text, and the icon is left as it is.
        /// </summary>
        public bool IsShowBillTips
        {
            set
            {

                ctrl_BillReminder.Visible = value;
                if (value)
                {
                    int addPosition = ctrl_Amount.Location.Y + ctrl_Amount.Height - ctrl_BillReminder.Location.Y;
                    ctrl_Amount.Location = new System.Drawing.Point(ctrl_Amount.Location.X, ctrl_Amount.Location.Y - addPosition);
                }
            }
        }

        /// <summary>
        /// 禁止手动输入报价中文大写金额
        /// </summary>
        public bool IsForbiddenEdit
        {
            get
            {
                return ctrl_Amount.IsForbiddenEdit;
            }
            set
            {
                ctrl_Amount.IsForbiddenEdit = value;
            }
        }

        /// <summary>
        /// Copied from itemBase.Unit; when it contains "万", values are scaled by 10000 and
        /// foreign-currency digit limits change.
        /// </summary>
        string unit { get; set; }
        /// <summary>
        /// Builds only the designer layout; itemBase stays null and no editor is chosen.
        /// </summary>
        public PriceItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitControl must run before SetControlSize, because the sizing sums the heights of
        /// whichever editors InitControl made visible.
        /// </summary>
        public PriceItem(ItemBase itemBase, bool isPriceItem = false)
        {
            InitializeComponent();
            this.itemBase = itemBase;
            this.isTotalPriceItem = isPriceItem;
            this.unit = itemBase.Unit;
            IsFillData = false;
            // When the caller flags a price item, an empty Value (null, or the empty CDATA the saved
            // price file reads back as) or the literal "{C2}" counts as not yet filled in.
            if (isPriceItem && !string.IsNullOrEmpty(itemBase.Value) && itemBase.Value != "{C2}")
            {
                IsFillData = true;
            }
            InitControl();
            SetControlSize();
            // Removing before adding keeps ctrl_TextChanged subscribed exactly once.
            ctrl_Amount.textChangedEventHandler -= ctrl_TextChanged;
            ctrl_Amount.textChangedEventHandler += ctrl_TextChanged;
            toolTip1.SetToolTip(pcb_Tips, "总报价根据一览表其他报价项结果自动生成合价，请先填写其他报价项。");
        }
        private void InitControl()
        {
            // The remark is filled even when hidden, so SetControlSize still measures it; the
            // prefix "备注：" is three characters, so selecting from index 3 colours only the memo
            // red.
            rtb_Remark.Visible = !string.IsNullOrEmpty(itemBase.Memo);
            rtb_Remark.Text = "备注：" + itemBase.Memo;
            rtb_Remark.Select(3, rtb_Remark.TextLength - 3);
            rtb_Remark.SelectionColor = Color.Red;

            dtp_Value.Visible = false;
            cbb_Value.Visible = false;
            cwb_Value.Visible = false;
            ctrl_Amount.Visible = false;
            // A configured maximum replaces the designer's 500; the lbl_TextLength counter reports
            // against this value.
            cwb_Value.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            bool isDefaultSelected = false;//指定报价选项是否可以设置为默认的文本框
            bool isPriceItem = false;
            // Matches on the exact runtime class name, so only OtherItem itself, not a subclass,
            // gets the drop-down.
            if (itemBase.GetType().Name.Equals("OtherItem"))
            {
                string editType = ((OtherItem)itemBase).EditType;
                if (!string.IsNullOrEmpty(editType) && editType.Equals("01"))
                {
                    cbb_Value.Visible = true;
                    string savedValue = itemBase.Value;
                    // Options are split on both the ASCII and the full-width comma; "是，否" gives
                    // ["是","否"].
                    cbb_Value.DataSource = itemBase.ValueOption.Replace('，', ',').Split(',');
                    cbb_Value.DropDownStyle = ComboBoxStyle.DropDownList;
                    // The stored value, when it is one of the options, else the first option, is the
                    // default and the baseline for isTextChanged in cbb_Value_SelectedIndexChanged.
                    cbbOldValue = itemBase.ValueOption.Replace('，', ',').Split(',')[0];
                    // The first option is written into the item first, so a value that is not
                    // among the options is replaced by it.
                    itemBase.Value = cbbOldValue;
                    // The saved value is restored only on an exact match with an option.
                    if (!string.IsNullOrEmpty(savedValue) && ((string[])cbb_Value.DataSource).Contains(savedValue))
                    {
                        cbbOldValue = savedValue;
                        itemBase.Value = savedValue;
                        cbb_Value.SelectedItem = savedValue;
                    }
                    isDefaultSelected = true;
                }
            }
            if (!isDefaultSelected)
            {
                // No ValueType means a plain free-text box with the length counter.
                if (itemBase.ValueType == null)
                {
                    cwb_Value.Visible = true;
                    cwb_Value.Text = itemBase.Value;
                    cwb_Value.WaterMarkText = "请输入" + itemBase.name;
                }
                else
                {
                    if (itemBase.IsItemIsPriceItem)//它是一个报价项
                    {
                        isPriceItem = true;
                        double dvalue;
                        // An empty or non-numeric stored value becomes "0", so "abc" starts as 0
                        // in every price editor below.
                        if (string.IsNullOrEmpty(itemBase.Value) || !double.TryParse(itemBase.Value, out dvalue))
                        {
                            itemBase.Value = "0";
                        }
                        else
                        {
                            itemBase.Value = itemBase.Value;
                        }

                        // PriceType "00" (total price) uses the text box limited to digits with 6
                        // decimal places.
                        if (itemBase.PriceType != null && itemBase.PriceType.Equals("00"))
                        {//如果是总价
                            cwb_Value.Visible = true;
                            cwb_Value.Text = itemBase.Value;
                            cwb_Value.WaterMarkText = "请输入" + itemBase.name;
                            cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                            cwb_Value.otherDigitCount = 6;
                        }
                        else
                        {//如果是单价
                            // A CNY unit price uses the amount control, which takes the conversion
                            // rate, the unit and the parsed starting value; a failed parse leaves
                            // 0.
                            if (itemBase.CurrencyCode != null && itemBase.CurrencyCode.Equals("CNY"))
                            {//如果单价的币种是人名币
                                ctrl_Amount.Visible = true;
                                ctrl_Amount.Rate = itemBase.UnitConversionRate;
                                ctrl_Amount.Unit = this.unit;

                                decimal priceXX;
                                decimal.TryParse(itemBase.Value, out priceXX);
                                ctrl_Amount.MoneyInit(priceXX);
                            }
                            else
                            {//外币情况下，报价项为单价
                                cwb_Value.Visible = true;
                                cwb_Value.Text = itemBase.Value;
                                cwb_Value.WaterMarkText = "请输入" + itemBase.name;
                                cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                                //外币是否需要采用指定小数位
                                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseConfigOnForeignBidPrice())
                                {
                                    cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                                    //使用指定小数位长度
                                    int numberAfterPointCount = this.unit.Contains("万") ? BidPriceHelper.GetForeignNumberAfterPointArray[0] : BidPriceHelper.GetForeignNumberAfterPointArray[1];
                                    int integerCount = this.unit.Contains("万") ? 7 : 11;
                                    cwb_Value.otherIntegerCount = integerCount;
                                    cwb_Value.otherDigitCount = numberAfterPointCount;
                                }
                                else
                                {
                                    int digitCount;
                                    //如果指定了小数位数 则需要赋予指定小数点位数
                                    if (itemBase.ValueFormat != null && int.TryParse(itemBase.ValueFormat, out digitCount))
                                    {
                                        cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                                        cwb_Value.otherDigitCount = digitCount;
                                    }
                                    else
                                    {
                                        cwb_Value.InputType = BidPriceHelper.KeyBordType.NUMBER;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {//是非报价项
                        // Compared in lower case; an unknown type falls through to a plain text
                        // box.
                        switch (itemBase.ValueType.ToLower())
                        {
                            case "datetime":
                                dtp_Value.Visible = true;
                                // A date always starts at today, and the stored value is
                                // overwritten with today, so a saved date is not shown.
                                dateOldValue = DateTime.Today;
                                itemBase.Value = DateTime.Today.ToString();
                                break;
                            case "number":
                                cwb_Value.Visible = true;
                                cwb_Value.Text = itemBase.Value;
                                cwb_Value.WaterMarkText = "请输入" + itemBase.name;
                                // As for foreign prices, ValueFormat gives the decimal places, so
                                // "3" allows three.
                                if (itemBase.ValueFormat != null && int.TryParse(itemBase.ValueFormat, out int id))//如果它有指定小数点
                                {
                                    cwb_Value.InputType = BidPriceHelper.KeyBordType.OTHERDIGIT;
                                    cwb_Value.otherDigitCount = id;
                                }
                                else
                                {
                                    cwb_Value.InputType = BidPriceHelper.KeyBordType.NUMBER;

                                }
                                break;
                            case "string":
                            default:
                                cwb_Value.Visible = true;
                                cwb_Value.Text = itemBase.Value;
                                cwb_Value.WaterMarkText = "请输入" + itemBase.name;
                                break;
                        }
                    }
                }
            }
            // Price items never show the character counter; the unit label is made visible only
            // for total prices and non-CNY currencies.
            if (isPriceItem)
            {
                lbl_TextLength.Visible = false;
                lbl_Unit.Visible = false;
                if (itemBase.PriceType != null && itemBase.PriceType.Equals("00"))
                {
                    lbl_Unit.Visible = true;
                    lbl_Unit.Text = itemBase.Unit ?? "";
                }
                else
                {
                    if (itemBase.CurrencyCode != null && !itemBase.CurrencyCode.Equals("CNY"))
                    {//如果是外币的话 则在最右侧加币种单位
                        lbl_Unit.Visible = true;
                        lbl_Unit.Text = itemBase.Unit;

                    }
                }
                // Runs in every price branch, so the label text is always the unit, or "" when
                // there is none, even while hidden.
                lbl_Unit.Text = itemBase.Unit ?? "";
                lbl_Unit.Left = this.cwb_Value.Left + this.cwb_Value.Width + 8;
            }
            else
            {
                // The counter shows only for a visible text box whose type is not "number".
                lbl_TextLength.Visible = cwb_Value.Visible && (itemBase.ValueType == null || !itemBase.ValueType.ToLower().Equals("number"));
                lbl_TextLength.Left = this.cwb_Value.Left + this.cwb_Value.Width + 8;
            }
            // The Text assignments above fire cwb_Value_TextChanged, which sets isTextChanged;
            // clearing it here keeps the initial load from counting as an edit.
            isTextChanged = false;
            lbl_ItemName.Text = itemBase.name;
        }
        /// <summary>
        /// Fits the remark to its text, places it below the editors and sets the control's height
        /// to the taller of the editors-plus-remark stack and the title, plus the title's top
        /// margin twice.
        /// </summary>
        private void SetControlSize()
        {
            float length;
            int lines;
            using (var graphics = rtb_Remark.CreateGraphics())
                length = graphics.MeasureString(rtb_Remark.Text, rtb_Remark.Font, rtb_Remark.Size, System.Drawing.StringFormat.GenericDefault, out _, out lines).Height;
            if (lines < 5 && lines > 0)
            {
                // Only remarks of one to four measured lines are resized. With a height of 17, a
                // font height of 17 and 3 lines: 17 + 17 × 0.75 × 2 = 42.5, which Convert.ToInt32
                // rounds to 42.
                rtb_Remark.Size = new System.Drawing.Size(rtb_Remark.Width, Convert.ToInt32(length + (rtb_Remark.Font.Height * 0.75 * (lines - 1))));
            }
            int enableSize = 0;
            enableSize += dtp_Value.Visible ? dtp_Value.Size.Height : 0;
            enableSize += cbb_Value.Visible ? cbb_Value.Size.Height : 0;
            enableSize += cwb_Value.Visible ? cwb_Value.Size.Height : 0;
            enableSize += ctrl_Amount.Visible ? ctrl_Amount.Size.Height : 0;
            // For a visible text box of height 26 and a title at Y 18, the remark goes to 26 + 18
            // + 9 = 53.
            rtb_Remark.Location = new System.Drawing.Point(rtb_Remark.Location.X, enableSize + lbl_ItemName.Location.Y + 9);
            enableSize += rtb_Remark.Visible ? rtb_Remark.Height : 0;

            System.Drawing.SizeF titlePoint;
            using (var graphics = this.CreateGraphics())
                titlePoint = graphics.MeasureString(lbl_ItemName.Text, lbl_ItemName.Font, lbl_ItemName.Size);
            float titleHeight = titlePoint.Height;
            // With a stack of 26 and a title 40 high, the height is 40 + 18 × 2 = 76.
            float lableSize = (enableSize > titleHeight ? enableSize : titleHeight) + lbl_ItemName.Location.Y * 2;
            this.Size = new System.Drawing.Size(this.Size.Width, Convert.ToInt32(lableSize));

            // With no remark, each editor moves to dtp_Value's X and is centred vertically in the
            // control's height plus the separator line's height.
            if (!rtb_Remark.Visible)
            {
                dtp_Value.Location = new System.Drawing.Point(dtp_Value.Location.X, (Size.Height + control_ImaginaryLine1.Height - dtp_Value.Height) / 2);
                cbb_Value.Location = new System.Drawing.Point(dtp_Value.Location.X, (Size.Height + control_ImaginaryLine1.Height - cbb_Value.Height) / 2);
                cwb_Value.Location = new System.Drawing.Point(dtp_Value.Location.X, (Size.Height + control_ImaginaryLine1.Height - cwb_Value.Height) / 2);
                lbl_TextLength.Top = cwb_Value.Top + (cwb_Value.Height + control_ImaginaryLine1.Height - lbl_TextLength.Height) / 2;

                ctrl_Amount.Location = new System.Drawing.Point(dtp_Value.Location.X, (Size.Height + control_ImaginaryLine1.Height - ctrl_Amount.Height) / 2);
                // A title narrower than its label is moved right by the difference, which
                // right-aligns it, and centred; a title that is only shorter is just centred.
                if (titlePoint.Width < lbl_ItemName.Width)
                {
                    lbl_ItemName.Height = (int)titlePoint.Height + 5;
                    lbl_ItemName.Location = new System.Drawing.Point(lbl_ItemName.Location.X + (int)(lbl_ItemName.Width - titlePoint.Width), (Size.Height + control_ImaginaryLine1.Height - lbl_ItemName.Height) / 2);
                }
                else if (titlePoint.Height < lbl_ItemName.Height)
                {
                    lbl_ItemName.Height = (int)titlePoint.Height + 5;
                    lbl_ItemName.Location = new System.Drawing.Point(lbl_ItemName.Location.X, (Size.Height + control_ImaginaryLine1.Height - lbl_ItemName.Height) / 2);
                }
            }
        }

        private void cwb_Value_TextChanged(object sender, EventArgs e)
        {
            // The raw text is stored even for numeric fields; no parsing is done here.
            itemBase.Value = cwb_Value.Text;
            itemBase.contentValue = cwb_Value.Text;
            isTextChanged = true;
            // The parent is notified only for items marked to take part in the sum.
            if (IsSumTotal && SumTotalHandle != null)
                SumTotalHandle(this, e);
            // Only an item whose IsPriceItem is "01" is marked as filled by typing.
            if (itemBase.IsPriceItem != null && itemBase.IsPriceItem.Equals("01"))
            {
                IsFillData = true;
            }
            // For example "12/500"; the count turns red when the text reaches MaxLength.
            lbl_TextLength.Text = cwb_Value.TextLength.ToString() + "/" + cwb_Value.MaxLength.ToString();
            lbl_TextLength.ForeColor = cwb_Value.TextLength.Equals(cwb_Value.MaxLength) ? Color.Red : Color.Black;

        }
        private void cbb_Value_SelectedIndexChanged(object sender, EventArgs e)
        {
            itemBase.Value = cbb_Value.SelectedValue.ToString();
            itemBase.contentValue = itemBase.Value;
            string cbbNewValue = (sender as ComboBox).SelectedValue.ToString();
            // Choosing the starting option again clears the flag, so only a real change from the
            // default counts.
            isTextChanged = cbbNewValue != cbbOldValue ? true : false;
        }

        private void dtp_Value_ValueChanged(object sender, EventArgs e)
        {
            DateTime dt = (sender as DateTimePicker).Value;
            itemBase.Value = dt.ToString();
            itemBase.contentValue = itemBase.Value;
            // Only the calendar date is compared, so a change of time alone is not an edit.
            isTextChanged = (dt.Year == dateOldValue.Year && dt.Month == dateOldValue.Month && dt.Day == dateOldValue.Day) ? false : true;
        }
        /// <summary>
        /// 用于处理ctrl_Money值发生改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_TextChanged(object sender, EventArgs e)
        {
            itemBase.Value = ctrl_Amount.MoneyXxValue.ToString();
            itemBase.CapitalPrice = ctrl_Amount.MoneyDx;
            itemBase.contentValue = ctrl_Amount.MoneyXx.ToString();
            isTextChanged = true;
            this.IsFillData = true;
            if (SumTotalHandle != null)
            {
                SumTotalHandle(this, e);
            }
        }
        /// <summary>
        /// Returns the value in base units for the sum, or 0 when IsSumTotal is false or no amount
        /// or text editor is visible.
        /// </summary>
        public decimal GetValue()
        {
            if (ctrl_Amount.Visible && IsSumTotal)
            {
                return ctrl_Amount.MoneyXxValue;
            }
            else if (cwb_Value.Visible && IsSumTotal)
            {
                decimal value;
                decimal.TryParse(cwb_Value.Text, out value);
                // The text box holds "万" amounts, so "1.5" contributes 15000; text that does not
                // parse contributes 0.
                if (this.unit.Contains("万"))
                    value *= 10000;
                return value;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 这个值城，如果当前是ctrl_Money控件，并且没有完成总报价的合计需求
        /// 那么将要设置值设置到该控件上，并且自身赋值为该值
        /// 否则获取ctrl_Money的值赋给这个形参
        /// </summary>
        /// <param name="totalValue"></param>
        public void SetOrGetTotalValue(ref decimal totalValue)
        {
            // An amount control with no SumTotalHandle subscriber receives the total. It is
            // converted to "万" when needed, so 250000 becomes 25. The explicit ctrl_TextChanged
            // call copies the new amount into itemBase and marks the item filled. Any other item
            // writes its own amount back into totalValue instead.
            if (ctrl_Amount.Visible && this.SumTotalHandle == null)
            {
                ctrl_Amount.MoneyXx = this.unit.Contains("万") ? totalValue / 10000 : totalValue;
                ctrl_TextChanged(this, new EventArgs());
            }
            else
            {
                totalValue = ctrl_Amount.MoneyXxValue;
            }
        }
    }
}
