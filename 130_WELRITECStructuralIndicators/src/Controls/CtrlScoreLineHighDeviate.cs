/*
 * Edits one "higher deviation" scoring rule row and keeps its CdeviateItem in step with the text
 * boxes, the operation drop-down and the neighbouring rows. Rows form a doubly linked chain: each
 * constructor links the new row after a given predecessor, and only the tail row can be deleted.
 * The Validated handlers copy accepted edits into CurrentDeviateItem. For the range bounds they
 * also update the adjacent row, so that one row's end equals the next row's start. The KeyPress
 * and Leave handlers limit and tidy numeric input before validation runs, and GetText renders the
 * row as one sentence built from its labels and values.
 */
using WELRITEC.BaseModel.EvaluationFactors;
using System;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.StructuralIndicators.Controls
{
    public partial class CtrlScoreLineHighDeviate: UserControl
    {
        /// <summary>
        /// Predecessor in the chain. It is null for the first row and is set only by a constructor.
        /// </summary>
        private CtrlScoreLineHighDeviate _preCondition;
        /// <summary>
        /// Successor in the chain. The successor's constructor assigns it, and deleting that
        /// successor clears it; while it is set, this row refuses deletion.
        /// </summary>
        public CtrlScoreLineHighDeviate _nextCondition;
        private Factor _factor = null;

        /// <summary>
        /// 当前偏差率项
        /// </summary>
        public CdeviateItem CurrentDeviateItem { get; set; }

        /// <summary>
        /// Creates a new, blank rule row. When preCondition is null, factor must be non-null,
        /// because its PriceFormula is read to pick a default start.
        /// </summary>
        public CtrlScoreLineHighDeviate(CtrlScoreLineHighDeviate preCondition, Factor factor)
        {
            InitializeComponent();
            // Index 0 is the first drop-down item, so a new row starts as a deduction and its item
            // gets AddOrReduceType "02" below.
            cbxOperation.SelectedIndex = 0;

            //当前行验证从前一行开始。
            if (preCondition != null)
            {
                _preCondition = preCondition;
                preCondition._nextCondition = this;
                // The start copies the predecessor's end text, which may still be empty because
                // the end box has no default text.
                txtDeviateRateStart.Text = _preCondition.txtDeviateRateEnd.Text;
            }
            else
            {
                //添加最一条记录时设置默认范围值。
                if (factor.PriceFormula!=null&&factor.PriceFormula.ScoreCalculation.LinearDeviate != null &&
                    !string.IsNullOrEmpty(factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType))
                {
                    // Codes "01" and "02" both take DeviateRangeMin as the start, while "00" and
                    // any other code give "0.0". If LinearDeviate or its type is missing, the
                    // designer's "0.0" stays.
                    switch (factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType)
                    {
                        case "00":
                            txtDeviateRateStart.Text = "0.0";
                            break;
                        case "01":
                            txtDeviateRateStart.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMin;
                            break;
                        case "02":
                            txtDeviateRateStart.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMin;
                            break;
                        default:
                            txtDeviateRateStart.Text = "0.0";
                            break;
                    }
                }
            }

            // The item is filled from the controls only after the defaults are settled, so it
            // starts with exactly the values shown.
            CurrentDeviateItem = new CdeviateItem();
            CurrentDeviateItem.IsHighDeviate = "true";
            if (cbxOperation.Text == "加")
            {
                CurrentDeviateItem.AddOrReduceType = "01";
            }
            else if (cbxOperation.Text == "扣")
            {
                CurrentDeviateItem.AddOrReduceType = "02";
            }
            CurrentDeviateItem.DeviateRateStart = txtDeviateRateStart.Text;
            CurrentDeviateItem.DeviateRateEnd = txtDeviateRateEnd.Text;
            CurrentDeviateItem.DeviatePercentUnit = txtDeviatePercentUnit.Text;
            CurrentDeviateItem.DdeviatePercentValue = txtDeviatePercentValue.Text;
            // The handler is attached last, so setting SelectedIndex above does not run it while
            // CurrentDeviateItem is still null.
            cbxOperation.SelectedIndexChanged += cbxOperation_UpdateItemType;
        }

        /// <summary>
        /// Rebuilds a row from a stored item. The item object is kept and changed in place, not
        /// copied, and factor has the same precondition as in the other constructor.
        /// </summary>
        public CtrlScoreLineHighDeviate(CtrlScoreLineHighDeviate preCondition, Factor factor, CdeviateItem item)
        {
            InitializeComponent();

            CurrentDeviateItem = item;
            CurrentDeviateItem.IsHighDeviate = "true";

            //当前行验证从前一行开始。
            if (preCondition != null)
            {
                _preCondition = preCondition;
                // Unlike the blank-row constructor, nothing is copied from the predecessor; the
                // start comes from the item below.
                preCondition._nextCondition = this;
            }
            else
            {
                //添加最一条记录时设置默认范围值。
                if (factor.PriceFormula != null && factor.PriceFormula.ScoreCalculation.LinearDeviate != null &&
                    !string.IsNullOrEmpty(factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType))
                {
                    switch (factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType)
                    {
                        case "00":
                            txtDeviateRateStart.Text = "0.0";
                            break;
                        case "01":
                            txtDeviateRateStart.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMin;
                            break;
                        case "02":
                            txtDeviateRateStart.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMin;
                            break;
                        default:
                            txtDeviateRateStart.Text = "0.0";
                            break;
                    }
                }
            }
            // Index 0 is a fallback. An item whose AddOrReduceType is neither "01" nor "02" shows
            // a deduction but keeps its own code, because the handler is not yet attached.
            cbxOperation.SelectedIndex = 0;

            if (item.AddOrReduceType == "01")
            {
                cbxOperation.Text = "加";
            }
            if (item.AddOrReduceType == "02")
            {
                cbxOperation.Text = "扣";
            }
            // These assignments overwrite any default start set above, so for a stored item the
            // item's own values win.
            txtDeviateRateStart.Text = item.DeviateRateStart;
            txtDeviateRateEnd.Text = item.DeviateRateEnd;
            txtDeviatePercentUnit.Text = item.DeviatePercentUnit;
            txtDeviatePercentValue.Text = item.DdeviatePercentValue;
            cbxOperation.SelectedIndexChanged += cbxOperation_UpdateItemType;
        }

        /// <summary>
        /// Maps the drop-down text to AddOrReduceType codes: addition is "01" and deduction is
        /// "02".
        /// </summary>
        private void cbxOperation_UpdateItemType(object sender, EventArgs e)
        {
            if (cbxOperation.Text == "加")
            {
                CurrentDeviateItem.AddOrReduceType = "01";
            }
            else if (cbxOperation.Text == "扣")
            {
                CurrentDeviateItem.AddOrReduceType = "02";
            }
        }

        /// <summary>
        /// 控制文本框输入为数字
        /// </summary>
        private void TextBoxIsDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            bool be = false;
            if (tb.Text.ToString().Trim().IndexOf('.') > -1) be = true;
            // Backspace (char 8) always passes, so the user can still delete after the limits
            // below trigger.
            if (e.KeyChar != (char)8)
            {
                // Besides digits, only '.' and '-' get through, and '-' is accepted at any
                // position.
                if (e.KeyChar != '.' && e.KeyChar != '-') if (!Char.IsDigit(e.KeyChar)) e.Handled = true;
                // A second decimal point is never inserted. Instead, text that parses is
                // reformatted to two decimals, e.g. "3.5" becomes "3.50", and the caret moves to
                // the end.
                if (e.KeyChar == '.' && be == true)
                {
                    double dbl_value;
                    if (double.TryParse(tb.Text, out dbl_value)) tb.Text = dbl_value.ToString("0.00");
                    tb.SelectionStart = tb.Text.Length;
                    e.Handled = true;
                }
                // When exactly two digits follow the first point, e.g. "12.34", every key except
                // backspace is rejected, wherever the caret is.
                string[] split = tb.Text.Split(new char[] { '.' });
                if (split.Length > 1 && split[1].Length == 2)//判断小数点后面个数
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 控制文本框输入为数字  补位
        /// </summary>
        private void TextBoxIsDouble_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb.Text.ToString().Trim() != "")
            {
                try
                {
                    // Text that is not a number, such as "-" alone or "1-2", makes Parse throw and
                    // is replaced by "0.00". Empty text stays empty, so HasEmptyValue can still
                    // catch it.
                    tb.Text = double.Parse(tb.Text).ToString("");
                }
                catch
                {
                    tb.Text = "0.00";
                }
            }
        }
        private void Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 删除当前条件
        /// </summary>
        private void lblDeleteCurrentCondition_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the tail row may be removed, which keeps the chain free of gaps.
                if (_nextCondition != null)
                {
                    FrmMessage.Show("请先删除下一条件，再删除本条件");
                }
                else
                {

                    if (PreCondition != null)
                    {
                        // Unlinking the predecessor first lets that row be deleted next.
                        PreCondition._nextCondition = null;
                    }

                    // Removing the control itself is left to whatever subscribes to this event;
                    // with no subscriber, the row is only unlinked.
                    if (deleteControlPanelScoreLine != null) deleteControlPanelScoreLine(this, e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);             
            }
        }

        /// <summary>
        /// Returns true when any of the four text boxes is blank after trimming. The drop-down is
        /// not checked.
        /// </summary>
        internal bool HasEmptyValue()
        {
            if (!string.IsNullOrEmpty(this.txtDeviatePercentValue.Text.Trim()) &&
                !string.IsNullOrEmpty(this.txtDeviatePercentUnit.Text.Trim()) &&
                !string.IsNullOrEmpty(this.txtDeviateRateEnd.Text.Trim()) &&
                !string.IsNullOrEmpty(this.txtDeviateRateStart.Text.Trim()))
            { return false; }
            return true;
        }

        public CtrlScoreLineHighDeviate PreCondition
        {
            get { return _preCondition; }
        }

        public CtrlScoreLineHighDeviate NextCondition
        {
            get { return _nextCondition; }
        }
        public event EventHandler deleteControlPanelScoreLine = null;
        /// <summary>
        /// 校验偏差率最小值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDeviateRateStart_Validated(object sender, EventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                double dbl_curValue = 0;
                // Text that does not parse counts as 0 here.
                double.TryParse(tb.Text, out dbl_curValue);

                //当前的Start值不能大于或等于End值
                if (!string.IsNullOrEmpty(this.txtDeviateRateEnd.Text.Trim()))
                {
                    // Parse can throw on end text that is not a number. The catch then logs it,
                    // and neither the item nor the neighbour changes.
                    double dbl_currEndValue = double.Parse(this.txtDeviateRateEnd.Text);
                    if (dbl_curValue >= dbl_currEndValue)
                    {
                        FrmMessage.Show("偏差率最小值不能大于或等于当前条件最大值！");
                       
                        // On rejection, the box goes back to the last accepted start stored in the
                        // item.
                        txtDeviateRateStart.Text = this.CurrentDeviateItem.DeviateRateStart;
                        return;
                    }
                }
                //判断前一行的EndValue
                if (this.PreCondition != null && PreCondition.CurrentDeviateItem != null)
                {
                    double dbl_preEndValue = 0;
                    // The comparison uses the predecessor's start, not its end. For example, with
                    // a predecessor starting at 2, a start of 2 or less is rejected, while 3 is
                    // accepted and becomes the predecessor's new end.
                    double.TryParse(PreCondition.CurrentDeviateItem.DeviateRateStart, out dbl_preEndValue);
                    //当前条件的最小值不能小于前一条件的最小值
                    if (dbl_curValue <= dbl_preEndValue)
                    {
                        FrmMessage.Show("偏差率最小值不能小于或等于上一条件最小值！");
                        
                        txtDeviateRateStart.Text = this.CurrentDeviateItem.DeviateRateStart;
                        return;
                    }

                    // Assigning Text in code raises no Validated event on the predecessor, so its
                    // item is updated here explicitly.
                    PreCondition.CurrentDeviateItem.DeviateRateEnd = txtDeviateRateStart.Text;
                    PreCondition.txtDeviateRateEnd.Text = txtDeviateRateStart.Text;
                }
                CurrentDeviateItem.DeviateRateStart = txtDeviateRateStart.Text;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);              
            }
        }

        /// <summary>
        /// 校验偏差率最大值
        /// </summary>
        private void txtDeviateRateEnd_Validated(object sender, EventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                double dbl_curValue = 0;
                // Text that does not parse counts as 0.
                double.TryParse(tb.Text, out dbl_curValue);
                //判断下一行的EndValue
                if (NextCondition != null)
                {
                    if (!string.IsNullOrEmpty(NextCondition.txtDeviateRateEnd.Text.Trim()))
                    {
                        // Only the next row's end limits this value. For example, with the next
                        // row's end at 10, an end of 10 or more is reverted, while 8 is accepted
                        // and becomes the next row's start.
                        double dbl_nextEndValue = double.Parse(NextCondition.txtDeviateRateEnd.Text.Trim());
                        //当前条件的最大值不能大于后一条件的最大值
                        if (dbl_curValue >= dbl_nextEndValue)
                        {
                            FrmMessage.Show("偏差率最大值不能大于或等于下一条件的偏差率最大值！");
                    
                            txtDeviateRateEnd.Text = this.CurrentDeviateItem.DeviateRateEnd;
                            return;
                        }
                    }

                    // The next row's start follows this end so adjacent ranges stay contiguous.
                    // The next row's CurrentDeviateItem is updated as well.
                    NextCondition.txtDeviateRateStart.Text = tb.Text;
                    NextCondition.CurrentDeviateItem.DeviateRateStart = tb.Text;
                }
                // The item is updated after the neighbour, so a rejected value never reaches it.
                if (CurrentDeviateItem != null)
                {
                    this.CurrentDeviateItem.DeviateRateEnd = tb.Text;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);              
            }
        }
        /// <summary>
        /// Joins labels and values in on-screen order into one rule sentence ending in ";". For
        /// example, start 0.0, end 5, unit 1, a deduction and value 2 each sit between the matching
        /// label texts.
        /// </summary>
        internal string GetText()
        {
            string str = this.lblFirst.Text + this.txtDeviateRateStart.Text +
                         this.lblSecond.Text + this.txtDeviateRateEnd.Text + this.lblThird.Text +
                         this.txtDeviatePercentUnit.Text + this.lblFourth.Text + this.cbxOperation.Text +
                         this.txtDeviatePercentValue.Text + this.lblFive.Text + ";";
            return str;
        }

        private void txtDeviatePercentUnit_Validated(object sender, EventArgs e)
        {
            // Unit and value are stored exactly as typed, with no range check, once focus leaves
            // the box.
            this.CurrentDeviateItem.DeviatePercentUnit = this.txtDeviatePercentUnit.Text;
        }

        private void txtDeviatePercentValue_Validated(object sender, EventArgs e)
        {
            this.CurrentDeviateItem.DdeviatePercentValue = this.txtDeviatePercentValue.Text;
        }
    }
}
