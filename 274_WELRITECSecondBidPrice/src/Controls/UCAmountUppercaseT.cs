/*
 * Shows a money amount as fourteen one-digit boxes, one per decimal place from hundreds of
 * billions down to hundredths, with the text from RMBConvert.RMBMoney shown below them. Values
 * flow two ways. Assigning MoneyXX runs InitMoney, which splits the number into the boxes by each
 * box's Tag place value. Each key release runs CalculMoney through txt_KeyUp, which adds up digit
 * times Tag back into the amount. Both paths then set MoneyDX and labUpper the same way, and for
 * currencies other than CNY the label's 角 becomes 拾 when the amount has a fraction. The key
 * handlers move focus by switching on the focused box's TabIndex, so the TabIndex order 1–14 set
 * in InitializeComponent, from txtQY to txtF, must stay in place order.
 */
#pragma warning disable 1591
using Comm.Controls;
using Comm.Library;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Globalization;
using static WELRITEC.SecondBidPrice.Controls.MoneytypeEnum;

namespace WELRITEC.SecondBidPrice.Controls
{
    public partial class UCAmountUppercaseT : UserControl
    {
        public UCAmountUppercaseT()
        {
            // Creates the boxes with their Tag place values ("100000000000" down to "0.01") and
            // TabIndex values 1–14, and wires every box to txt_KeyPress and txt_KeyUp. Every other
            // method depends on those settings.
            InitializeComponent();
        }

        /// <summary>
        /// Backing field for Moneytype. The initializer does not go through the setter, so labJ and
        /// labBZ keep their InitializeComponent texts (角 and 币种) until Moneytype is assigned.
        /// </summary>
        private Moneytype moneytype = Moneytype.CNY;
        /// <summary>
        /// 当前币种
        /// </summary>
        [DefaultValue(typeof(Moneytype), "CNY"), Description("当前币种")]
        public Moneytype Moneytype
        {
            get { return moneytype; }
            set
            {
                // Stored first because CalculMoney and InitMoney read the Moneytype property when
                // they build the label text.
                moneytype = value;
                // For any other currency, the jiao column caption becomes 拾; CNY restores 角.
                if (moneytype != Moneytype.CNY)
                {
                    this.labJ.Text = "拾";
                }
                else
                {
                    this.labJ.Text = "角";
                }
                // Writes the enum name after the prefix, e.g. 币种：CNY. This setter does not refresh
                // labUpper, which follows the new currency only after the next key release or
                // MoneyXX assignment.
                labBZ.Text = "币种：" + moneytype.ToString();
            }
        }

        /// <summary>
        /// Backing field for IsShowTitle. As with moneytype, the initializer skips the setter, so
        /// the 90-pixel first column from InitializeComponent stays until the property is set.
        /// </summary>
        bool isShowTitle = true;
        /// <summary>
        /// 是否显示表头列
        /// </summary>
        [DefaultValue(typeof(bool), "True"), Description("是否显示表头列")]
        public bool IsShowTitle
        {
            get { return isShowTitle; }
            set
            {
                this.isShowTitle = value;
                if (isShowTitle)
                {
                    // Restores the InitializeComponent layout: a 90-pixel title column, x = 0 and
                    // 591×123. This overwrites any size the host gave the control. The Y position
                    // is kept as it was in both branches.
                    this.PanelAmount.ColumnStyles[0].Width = 90;
                    this.PanelAmount.Location = new System.Drawing.Point(0, PanelAmount.Location.Y);
                    this.PanelAmount.Size = new System.Drawing.Size(591, 123);
                    this.Size = new System.Drawing.Size(591, 123);
                }
                else
                {
                    // Hiding the title collapses column 0. The panel moves one pixel left and the
                    // control shrinks by 91 pixels, both measured from the designer width.
                    this.PanelAmount.ColumnStyles[0].Width = 0;
                    this.PanelAmount.Location = new System.Drawing.Point(-1, PanelAmount.Location.Y);
                    this.PanelAmount.Size = new System.Drawing.Size(591 - 91, 123);
                    this.Size = new System.Drawing.Size(591 - 91, 123);
                }
            }
        }

        /// <summary>
        /// Holds the last text returned by RMBConvert.RMBMoney, or empty when the amount is zero or
        /// less. For non-CNY amounts with a fraction it keeps the converter's own text, while
        /// labUpper shows a copy with 角 replaced.
        /// </summary>
        private string moneyDX = "";
        /// <summary>
        /// 大写金额字符串
        /// </summary>
        public string MoneyDX
        {
            // Read-only. Only CalculMoney and InitMoney write it, so it matches the amount as of
            // the last key release or MoneyXX assignment.
            get { return this.moneyDX; }
        }

        /// <summary>
        /// Current amount. The MoneyXX setter stores it and rewrites every box. CalculMoney writes
        /// this field directly, so typing updates the amount without InitMoney rewriting the boxes
        /// the user is editing.
        /// </summary>
        private decimal moneyXX = 0;
        /// <summary>
        /// 数字金额
        /// </summary>
        [DefaultValue(typeof(decimal), "0"), Description("数字金额")]
        public decimal MoneyXX
        {
            get { return this.moneyXX; }
            set
            {
                // Stored before InitMoney, which reads the field to fill the boxes. A value of
                // zero or less clears every box, MoneyDX and the label.
                this.moneyXX = value;
                InitMoney();
            }
        }

        /// <summary>
        /// One converter, reused by every conversion in CalculMoney and InitMoney.
        /// </summary>
        RMBConvert rmbConvert = new RMBConvert();

        /// <summary>
        /// Reads a box's text as a decimal. Text that does not parse gives 0, so a sum never fails
        /// on one bad box. The current culture is used, which makes no difference for the single
        /// digits txt_KeyPress lets through.
        /// </summary>
        private static decimal BoxDigit(TextBox box)
        {
            decimal digit;
            return decimal.TryParse(box.Text, out digit) ? digit : 0;
        }

        private void UCAmountUppercaseT_Load(object sender, EventArgs e)
        {
            // Starts focus in txtQY, the highest place and TabIndex 1, so typing begins at the
            // left and each digit walks focus to the right.
            this.ActiveControl = this.txtQY;
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only 0–9 and backspace (char 8) get through. Marking any other character handled
            // drops it, so minus signs and decimal points can never be typed; the place is fixed
            // by which box holds the digit.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            else if (e.KeyChar == (char)8)//退格键响应顺序
            {
                // Backspace moves focus one box left: the box with TabIndex n goes to the one with
                // n−1, and txtQY (1) keeps focus. Unlike the arrow keys, it leaves the target's
                // text unselected. A focused control with any TabIndex outside 1–14 matches no
                // case and nothing moves.
                switch (this.ActiveControl.TabIndex)
                {
                    case 1:
                        this.ActiveControl = this.txtQY;
                        break;
                    case 2:
                        this.ActiveControl = this.txtQY;
                        break;
                    case 3:
                        this.ActiveControl = this.txtBY;
                        break;
                    case 4:
                        this.ActiveControl = this.txtSY;
                        break;
                    case 5:
                        this.ActiveControl = this.txtGY;
                        break;
                    case 6:
                        this.ActiveControl = this.txtQW;
                        break;
                    case 7:
                        this.ActiveControl = this.txtBW;
                        break;
                    case 8:
                        this.ActiveControl = this.txtSW;
                        break;
                    case 9:
                        this.ActiveControl = this.txtGW;
                        break;
                    case 10:
                        this.ActiveControl = this.txtQ;
                        break;
                    case 11:
                        this.ActiveControl = this.txtB;
                        break;
                    case 12:
                        this.ActiveControl = this.txtS;
                        break;
                    case 13:
                        this.ActiveControl = this.txtY;
                        break;
                    // txtF, the hundredths box, steps back to txtJ, the tenths box.
                    case 14:
                        this.ActiveControl = this.txtJ;
                        break;
                }
            }
            else if (e.KeyChar >= '0' && e.KeyChar <= '9')//数字键响应顺序
            {
                // A digit moves focus one box right, n to n+1. The digit itself is not marked
                // handled. If the next box already holds a character it is selected, so with
                // MaxLength 1 the following digit replaces it instead of being refused.
                switch (this.ActiveControl.TabIndex)
                {
                    case 1:
                        this.ActiveControl = this.txtBY;
                        if (txtBY.Text.Length > 0)
                        {
                            this.txtBY.SelectionStart = 0;
                            this.txtBY.SelectionLength = 1;
                        }
                        break;
                    case 2:
                        this.ActiveControl = this.txtSY;
                        if (txtSY.Text.Length > 0)
                        {
                            this.txtSY.SelectionStart = 0;
                            this.txtSY.SelectionLength = 1;
                        }
                        break;
                    case 3:
                        this.ActiveControl = this.txtGY;
                        if (txtGY.Text.Length > 0)
                        {
                            this.txtGY.SelectionStart = 0;
                            this.txtGY.SelectionLength = 1;
                        }
                        break;
                    case 4:
                        this.ActiveControl = this.txtQW;
                        if (txtQW.Text.Length > 0)
                        {
                            this.txtQW.SelectionStart = 0;
                            this.txtQW.SelectionLength = 1;
                        }
                        break;
                    case 5:
                        this.ActiveControl = this.txtBW;
                        if (txtBW.Text.Length > 0)
                        {
                            this.txtBW.SelectionStart = 0;
                            this.txtBW.SelectionLength = 1;
                        }
                        break;
                    case 6:
                        this.ActiveControl = this.txtSW;
                        if (txtSW.Text.Length > 0)
                        {
                            this.txtSW.SelectionStart = 0;
                            this.txtSW.SelectionLength = 1;
                        }
                        break;
                    case 7:
                        this.ActiveControl = this.txtGW;
                        if (txtGW.Text.Length > 0)
                        {
                            this.txtGW.SelectionStart = 0;
                            this.txtGW.SelectionLength = 1;
                        }
                        break;
                    case 8:
                        this.ActiveControl = this.txtQ;
                        if (txtQ.Text.Length > 0)
                        {
                            this.txtQ.SelectionStart = 0;
                            this.txtQ.SelectionLength = 1;
                        }
                        break;
                    case 9:
                        this.ActiveControl = this.txtB;
                        if (txtB.Text.Length > 0)
                        {
                            this.txtB.SelectionStart = 0;
                            this.txtB.SelectionLength = 1;
                        }
                        break;
                    case 10:
                        this.ActiveControl = this.txtS;
                        if (txtS.Text.Length > 0)
                        {
                            this.txtS.SelectionStart = 0;
                            this.txtS.SelectionLength = 1;
                        }
                        break;
                    case 11:
                        this.ActiveControl = this.txtY;
                        if (txtY.Text.Length > 0)
                        {
                            this.txtY.SelectionStart = 0;
                            this.txtY.SelectionLength = 1;
                        }
                        break;
                    case 12:
                        this.ActiveControl = this.txtJ;
                        if (txtJ.Text.Length > 0)
                        {
                            this.txtJ.SelectionStart = 0;
                            this.txtJ.SelectionLength = 1;
                        }
                        break;
                    case 13:
                        this.ActiveControl = this.txtF;
                        if (txtF.Text.Length > 0)
                        {
                            this.txtF.SelectionStart = 0;
                            this.txtF.SelectionLength = 1;
                        }
                        break;
                    // txtF is the last box, so a digit there keeps focus and reselects its own
                    // character, letting the next digit overwrite the hundredths place.
                    case 14:
                        this.ActiveControl = this.txtF;
                        if (txtF.Text.Length > 0)
                        {
                            this.txtF.SelectionStart = 0;
                            this.txtF.SelectionLength = 1;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the amount from the boxes by adding each non-empty box's digit times its Tag.
        /// For txtQ=1, txtB=2, txtS=3, txtY=4, txtJ=5 and txtF=6 the sum is 1000+200+30+4+0.5+0.06
        /// = 1234.56. It is public, so a host can recompute without a key event.
        /// </summary>
        public void CalculMoney()
        {
            // Reset before adding up, so clearing every box gives 0 and empty text rather than
            // keeping the previous amount.
            moneyXX = 0;
            // Tags are parsed with the invariant culture, so "0.1" and "0.01" read as tenths and
            // hundredths whatever the machine's decimal separator is.
            if (!string.IsNullOrEmpty(txtQY.Text))
                moneyXX += BoxDigit(txtQY) * decimal.Parse(txtQY.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtBY.Text))
                moneyXX += BoxDigit(txtBY) * decimal.Parse(txtBY.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtSY.Text))
                moneyXX += BoxDigit(txtSY) * decimal.Parse(txtSY.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtGY.Text))
                moneyXX += BoxDigit(txtGY) * decimal.Parse(txtGY.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtQW.Text))
                moneyXX += BoxDigit(txtQW) * decimal.Parse(txtQW.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtBW.Text))
                moneyXX += BoxDigit(txtBW) * decimal.Parse(txtBW.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtSW.Text))
                moneyXX += BoxDigit(txtSW) * decimal.Parse(txtSW.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtGW.Text))
                moneyXX += BoxDigit(txtGW) * decimal.Parse(txtGW.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtQ.Text))
                moneyXX += BoxDigit(txtQ) * decimal.Parse(txtQ.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtB.Text))
                moneyXX += BoxDigit(txtB) * decimal.Parse(txtB.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtS.Text))
                moneyXX += BoxDigit(txtS) * decimal.Parse(txtS.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtY.Text))
                moneyXX += BoxDigit(txtY) * decimal.Parse(txtY.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtJ.Text))
                moneyXX += BoxDigit(txtJ) * decimal.Parse(txtJ.Tag.ToString(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(txtF.Text))
                moneyXX += BoxDigit(txtF) * decimal.Parse(txtF.Tag.ToString(), CultureInfo.InvariantCulture);

            // Moneytype is read at call time, so a currency change shows here on the next key
            // release.
            if (Moneytype == Moneytype.CNY)
            {
                // An amount of zero, with every box empty or holding 0, empties both MoneyDX and
                // labUpper without calling the converter.
                if (moneyXX > 0)
                {
                    this.moneyDX = this.rmbConvert.RMBMoney(moneyXX);
                    this.labUpper.Text = this.moneyDX;
                }
                else
                {
                    this.moneyDX = "";
                    this.labUpper.Text = this.moneyDX;
                }
            }
            else
            {
                if (moneyXX > 0)
                {
                    // dd is the fractional part: 12.56 % 1 = 0.56, and for 12 it is 0, which takes
                    // the whole-amount branch.
                    decimal dd = moneyXX % 1;
                    if (dd > 0)
                    {
                        this.moneyDX = this.rmbConvert.RMBMoney(moneyXX);
                        // dd * 100 % 10 is the hundredths digit. For 0.56: 56 % 10 = 6, so the
                        // label only swaps 角 for 拾. For 0.5: 50 % 10 = 0, so 分 is also appended.
                        // MoneyDX keeps the converter's unchanged text in both cases.
                        if (dd * 100 % 10 > 0)
                        {
                            this.labUpper.Text = this.moneyDX.Replace("角", "拾");
                        }
                        else
                        {
                            this.labUpper.Text = this.moneyDX.Replace("角", "拾") + "分";
                        }
                    }
                    else
                    {
                        // Whole amounts show the converter's text as is, with no 角 replacement.
                        this.moneyDX = this.rmbConvert.RMBMoney(moneyXX);
                        this.labUpper.Text = this.moneyDX;
                    }
                }
                else
                {
                    this.moneyDX = "";
                    this.labUpper.Text = this.moneyDX;
                }
            }
        }
        /// <summary>
        /// Left and Right step between boxes and select the target's digit so the next digit
        /// overwrites it. Every key release of any kind then recomputes the amount, which is how
        /// typed digits reach moneyXX, MoneyDX and labUpper.
        /// </summary>
        private void txt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                // Left: TabIndex n goes to n−1. At txtQY it only reselects that box's own digit,
                // since there is nothing further left.
                switch (this.ActiveControl.TabIndex)
                {
                    case 1:
                        this.ActiveControl = this.txtQY;
                        if (txtQY.Text.Length > 0)
                        {
                            this.txtQY.SelectionStart = 0;
                            this.txtQY.SelectionLength = 1;
                        }
                        break;
                    case 2:
                        this.ActiveControl = this.txtQY;
                        if (txtQY.Text.Length > 0)
                        {
                            this.txtQY.SelectionStart = 0;
                            this.txtQY.SelectionLength = 1;
                        }
                        break;
                    case 3:
                        this.ActiveControl = this.txtBY;
                        if (txtBY.Text.Length > 0)
                        {
                            this.txtBY.SelectionStart = 0;
                            this.txtBY.SelectionLength = 1;
                        }
                        break;
                    case 4:
                        this.ActiveControl = this.txtSY;
                        if (txtSY.Text.Length > 0)
                        {
                            this.txtSY.SelectionStart = 0;
                            this.txtSY.SelectionLength = 1;
                        }
                        break;
                    case 5:
                        this.ActiveControl = this.txtGY;
                        if (txtGY.Text.Length > 0)
                        {
                            this.txtGY.SelectionStart = 0;
                            this.txtGY.SelectionLength = 1;
                        }
                        break;
                    case 6:
                        this.ActiveControl = this.txtQW;
                        if (txtQW.Text.Length > 0)
                        {
                            this.txtQW.SelectionStart = 0;
                            this.txtQW.SelectionLength = 1;
                        }
                        break;
                    case 7:
                        this.ActiveControl = this.txtBW;
                        if (txtBW.Text.Length > 0)
                        {
                            this.txtBW.SelectionStart = 0;
                            this.txtBW.SelectionLength = 1;
                        }
                        break;
                    case 8:
                        this.ActiveControl = this.txtSW;
                        if (txtSW.Text.Length > 0)
                        {
                            this.txtSW.SelectionStart = 0;
                            this.txtSW.SelectionLength = 1;
                        }
                        break;
                    case 9:
                        this.ActiveControl = this.txtGW;
                        if (txtGW.Text.Length > 0)
                        {
                            this.txtGW.SelectionStart = 0;
                            this.txtGW.SelectionLength = 1;
                        }
                        break;
                    case 10:
                        this.ActiveControl = this.txtQ;
                        if (txtQ.Text.Length > 0)
                        {
                            this.txtQ.SelectionStart = 0;
                            this.txtQ.SelectionLength = 1;
                        }
                        break;
                    case 11:
                        this.ActiveControl = this.txtB;
                        if (txtB.Text.Length > 0)
                        {
                            this.txtB.SelectionStart = 0;
                            this.txtB.SelectionLength = 1;
                        }
                        break;
                    case 12:
                        this.ActiveControl = this.txtS;
                        if (txtS.Text.Length > 0)
                        {
                            this.txtS.SelectionStart = 0;
                            this.txtS.SelectionLength = 1;
                        }
                        break;
                    case 13:
                        this.ActiveControl = this.txtY;
                        if (txtY.Text.Length > 0)
                        {
                            this.txtY.SelectionStart = 0;
                            this.txtY.SelectionLength = 1;
                        }
                        break;
                    case 14:
                        this.ActiveControl = this.txtJ;
                        if (txtJ.Text.Length > 0)
                        {
                            this.txtJ.SelectionStart = 0;
                            this.txtJ.SelectionLength = 1;
                        }
                        break;
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Right: TabIndex n goes to n+1, mirroring the digit step in txt_KeyPress. txtF
                // reselects itself at the right end.
                switch (this.ActiveControl.TabIndex)
                {
                    case 1:
                        this.ActiveControl = this.txtBY;
                        if (txtBY.Text.Length > 0)
                        {
                            this.txtBY.SelectionStart = 0;
                            this.txtBY.SelectionLength = 1;
                        }
                        break;
                    case 2:
                        this.ActiveControl = this.txtSY;
                        if (txtSY.Text.Length > 0)
                        {
                            this.txtSY.SelectionStart = 0;
                            this.txtSY.SelectionLength = 1;
                        }
                        break;
                    case 3:
                        this.ActiveControl = this.txtGY;
                        if (txtGY.Text.Length > 0)
                        {
                            this.txtGY.SelectionStart = 0;
                            this.txtGY.SelectionLength = 1;
                        }
                        break;
                    case 4:
                        this.ActiveControl = this.txtQW;
                        if (txtQW.Text.Length > 0)
                        {
                            this.txtQW.SelectionStart = 0;
                            this.txtQW.SelectionLength = 1;
                        }
                        break;
                    case 5:
                        this.ActiveControl = this.txtBW;
                        if (txtBW.Text.Length > 0)
                        {
                            this.txtBW.SelectionStart = 0;
                            this.txtBW.SelectionLength = 1;
                        }
                        break;
                    case 6:
                        this.ActiveControl = this.txtSW;
                        if (txtSW.Text.Length > 0)
                        {
                            this.txtSW.SelectionStart = 0;
                            this.txtSW.SelectionLength = 1;
                        }
                        break;
                    case 7:
                        this.ActiveControl = this.txtGW;
                        if (txtGW.Text.Length > 0)
                        {
                            this.txtGW.SelectionStart = 0;
                            this.txtGW.SelectionLength = 1;
                        }
                        break;
                    case 8:
                        this.ActiveControl = this.txtQ;
                        if (txtQ.Text.Length > 0)
                        {
                            this.txtQ.SelectionStart = 0;
                            this.txtQ.SelectionLength = 1;
                        }
                        break;
                    case 9:
                        this.ActiveControl = this.txtB;
                        if (txtB.Text.Length > 0)
                        {
                            this.txtB.SelectionStart = 0;
                            this.txtB.SelectionLength = 1;
                        }
                        break;
                    case 10:
                        this.ActiveControl = this.txtS;
                        if (txtS.Text.Length > 0)
                        {
                            this.txtS.SelectionStart = 0;
                            this.txtS.SelectionLength = 1;
                        }
                        break;
                    case 11:
                        this.ActiveControl = this.txtY;
                        if (txtY.Text.Length > 0)
                        {
                            this.txtY.SelectionStart = 0;
                            this.txtY.SelectionLength = 1;
                        }
                        break;
                    case 12:
                        this.ActiveControl = this.txtJ;
                        if (txtJ.Text.Length > 0)
                        {
                            this.txtJ.SelectionStart = 0;
                            this.txtJ.SelectionLength = 1;
                        }
                        break;
                    case 13:
                        this.ActiveControl = this.txtF;
                        if (txtF.Text.Length > 0)
                        {
                            this.txtF.SelectionStart = 0;
                            this.txtF.SelectionLength = 1;
                        }
                        break;
                    case 14:
                        this.ActiveControl = this.txtF;
                        if (txtF.Text.Length > 0)
                        {
                            this.txtF.SelectionStart = 0;
                            this.txtF.SelectionLength = 1;
                        }
                        break;
                }
            }
            // Runs after the switch, but it reads every box whichever one has focus, so the move
            // does not change the result.
            CalculMoney();
        }


        /// <summary>
        /// Splits moneyXX into the fourteen boxes from the highest place down, then sets MoneyDX
        /// and labUpper. Amounts of zero or less take the else branch and clear everything.
        /// Negative values are treated the same way as zero.
        /// </summary>
        private void InitMoney()
        {
            if (moneyXX > 0)
            {
                // QY, BY and the rest hold the value each place has taken. Each later place
                // subtracts all of them, so its quotient only sees what is left.
                decimal QY = 0;
                // Each place divides what the higher places have not yet taken by its own Tag and
                // keeps only the integer part, working greedily from the largest place down. For
                // 1234.56, the tens-of-billions step gives 1234.56 / 100000000000 =
                // 0.0000000123456, which is written as "0", so the box is left blank. The integer
                // part is cut off at the first '.', which decimal.ToString writes as the separator
                // under the invariant culture.
                var numQY = (moneyXX / decimal.Parse(txtQY.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strQY = numQY.Split('.')[0];
                // A quotient below 1 leaves the box blank instead of showing 0. CalculMoney skips
                // empty boxes, so blank and 0 add the same amount. For amounts below 1000000000000
                // each quotient is a single digit.
                if (int.Parse(strQY) > 0)
                {
                    txtQY.Text = strQY;
                    // Records the value taken. For example "1" with Tag 100000000000 takes
                    // 100000000000 out of the remainder for every lower place.
                    QY = decimal.Parse(strQY) * decimal.Parse(txtQY.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtQY.Text = "";
                }

                decimal BY = 0;
                // The same step one place lower. It divides what the place above left over, so a 3
                // here means 30000000000.
                var numBY = ((moneyXX - QY) / decimal.Parse(txtBY.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strBY = numBY.Split('.')[0];
                if (int.Parse(strBY) > 0)
                {
                    txtBY.Text = strBY;
                    BY = decimal.Parse(strBY) * decimal.Parse(txtBY.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtBY.Text = "";
                }

                decimal SY = 0;
                var numSY = ((moneyXX - QY - BY) / decimal.Parse(txtSY.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strSY = numSY.Split('.')[0];
                if (int.Parse(strSY) > 0)
                {
                    txtSY.Text = strSY;
                    SY = decimal.Parse(strSY) * decimal.Parse(txtSY.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtSY.Text = "";
                }

                decimal GY = 0;
                var numGY = ((moneyXX - QY - BY - SY) / decimal.Parse(txtGY.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strGY = numGY.Split('.')[0];
                if (int.Parse(strGY) > 0)
                {
                    txtGY.Text = strGY;
                    GY = decimal.Parse(strGY) * decimal.Parse(txtGY.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtGY.Text = "";
                }

                decimal QW = 0;
                var numQW = ((moneyXX - QY - BY - SY - GY) / decimal.Parse(txtQW.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strQW = numQW.Split('.')[0];
                if (int.Parse(strQW) > 0)
                {
                    txtQW.Text = strQW;
                    QW = decimal.Parse(strQW) * decimal.Parse(txtQW.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtQW.Text = "";
                }

                decimal BW = 0;
                var numBW = ((moneyXX - QY - BY - SY - GY - QW) / decimal.Parse(txtBW.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strBW = numBW.Split('.')[0];
                if (int.Parse(strBW) > 0)
                {
                    txtBW.Text = strBW;
                    BW = decimal.Parse(strBW) * decimal.Parse(txtBW.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtBW.Text = "";
                }

                decimal SW = 0;
                var numSW = ((moneyXX - QY - BY - SY - GY - QW - BW) / decimal.Parse(txtSW.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strSW = numSW.Split('.')[0];
                if (int.Parse(strSW) > 0)
                {
                    txtSW.Text = strSW;
                    SW = decimal.Parse(strSW) * decimal.Parse(txtSW.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtSW.Text = "";
                }

                decimal GW = 0;
                var numGW = ((moneyXX - QY - BY - SY - GY - QW - BW - SW) / decimal.Parse(txtGW.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strGW = numGW.Split('.')[0];
                if (int.Parse(strGW) > 0)
                {
                    txtGW.Text = strGW;
                    GW = decimal.Parse(strGW) * decimal.Parse(txtGW.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtGW.Text = "";
                }

                decimal Q = 0;
                var numQ = ((moneyXX - QY - BY - SY - GY - QW - BW - SW - GW) / decimal.Parse(txtQ.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strQ = numQ.Split('.')[0];
                if (int.Parse(strQ) > 0)
                {
                    txtQ.Text = strQ;
                    Q = decimal.Parse(strQ) * decimal.Parse(txtQ.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtQ.Text = "";
                }

                decimal B = 0;
                var numB = ((moneyXX - QY - BY - SY - GY - QW - BW - SW - GW - Q) / decimal.Parse(txtB.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strB = numB.Split('.')[0];
                if (int.Parse(strB) > 0)
                {
                    txtB.Text = strB;
                    B = decimal.Parse(strB) * decimal.Parse(txtB.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtB.Text = "";
                }

                decimal S = 0;
                var numS = ((moneyXX - QY - BY - SY - GY - QW - BW - SW - GW - Q - B) / decimal.Parse(txtS.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strS = numS.Split('.')[0];
                if (int.Parse(strS) > 0)
                {
                    txtS.Text = strS;
                    S = decimal.Parse(strS) * decimal.Parse(txtS.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtS.Text = "";
                }

                decimal Y = 0;
                var numY = ((moneyXX - QY - BY - SY - GY - QW - BW - SW - GW - Q - B - S) / decimal.Parse(txtY.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strY = numY.Split('.')[0];
                if (int.Parse(strY) > 0)
                {
                    txtY.Text = strY;
                    Y = decimal.Parse(strY) * decimal.Parse(txtY.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtY.Text = "";
                }

                decimal J = 0;
                // At the tenths place for 1234.56 the remainder is 0.56, and 0.56 / 0.1 = 5.6, so
                // txtJ gets "5" and J = 0.5.
                var numJ = ((moneyXX - QY - BY - SY - GY - QW - BW - SW - GW - Q - B - S - Y) / decimal.Parse(txtJ.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strJ = numJ.Split('.')[0];
                if (int.Parse(strJ) > 0)
                {
                    txtJ.Text = strJ;
                    J = decimal.Parse(strJ) * decimal.Parse(txtJ.Tag.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    txtJ.Text = "";
                }

                // The hundredths place ends the chain, so no claimed value is kept: 0.06 / 0.01 =
                // 6 gives "6". Anything below a cent is dropped from the boxes. For 1.234, txtF
                // shows "3", while moneyXX still holds 1.234 and that full value goes to the
                // converter.
                var numF = ((moneyXX - QY - BY - SY - GY - QW - BW - SW - GW - Q - B - S - Y - J) / decimal.Parse(txtF.Tag.ToString(), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                var strF = numF.Split('.')[0];
                if (int.Parse(strF) > 0)
                {
                    txtF.Text = strF;
                }
                else
                {
                    txtF.Text = "";
                }

                // Same label rules as in CalculMoney, so the text reads the same whether the
                // amount came from typing or from MoneyXX.
                if (Moneytype == Moneytype.CNY)
                {
                    if (moneyXX > 0)
                    {
                        this.moneyDX = this.rmbConvert.RMBMoney(moneyXX);
                        this.labUpper.Text = this.moneyDX;
                    }
                    else
                    {
                        this.moneyDX = "";
                        this.labUpper.Text = this.moneyDX;
                    }
                }
                else
                {
                    if (moneyXX > 0)
                    {
                        decimal dd = moneyXX % 1;
                        if (dd > 0)
                        {
                            this.moneyDX = this.rmbConvert.RMBMoney(moneyXX);
                            // As in CalculMoney, the hundredths digit decides whether 分 is
                            // appended after 角 is replaced.
                            if (dd * 100 % 10 > 0)
                            {
                                this.labUpper.Text = this.moneyDX.Replace("角", "拾");
                            }
                            else
                            {
                                this.labUpper.Text = this.moneyDX.Replace("角", "拾") + "分";
                            }
                        }
                        else
                        {
                            this.moneyDX = this.rmbConvert.RMBMoney(moneyXX);
                            this.labUpper.Text = this.moneyDX;
                        }
                    }
                    else
                    {
                        this.moneyDX = "";
                        this.labUpper.Text = this.moneyDX;
                    }
                }
            }
            else
            {
                // Clearing the boxes here also clears MoneyDX.
                this.moneyDX = "";
                // Blank rather than 0, so a later CalculMoney adds nothing for these boxes and the
                // display shows no digits.
                this.txtQY.Text = "";
                this.txtBY.Text = "";
                this.txtSY.Text = "";
                this.txtGY.Text = "";
                this.txtQW.Text = "";
                this.txtBW.Text = "";
                this.txtSW.Text = "";
                this.txtGW.Text = "";
                this.txtQ.Text = "";
                this.txtB.Text = "";
                this.txtS.Text = "";
                this.txtY.Text = "";
                this.txtJ.Text = "";
                this.txtF.Text = "";
                // The label is emptied whatever the currency, matching the zero case in
                // CalculMoney.
                this.labUpper.Text = "";
            }
        }
    }
}
#pragma warning restore 1591
