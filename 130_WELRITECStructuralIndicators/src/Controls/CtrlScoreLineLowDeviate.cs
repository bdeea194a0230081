/*
 * Edits one low-deviation scoring rule as a row in a linked chain of rows. Each row holds a
 * deviation band running from an upper bound (DeviateRateStart) down to a lower bound
 * (DeviateRateEnd), plus a step size and an amount to add or deduct per step. Each new row
 * registers itself as its predecessor's next. The Validated handlers check a changed bound against
 * the row's own other bound and its neighbours, push the shared bound across, and copy accepted
 * text into CurrentDeviateItem. Rows are deleted from the tail only, through
 * deleteControlPanelScoreLine.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.StructuralIndicators.Controls
{
    public partial class CtrlScoreLineLowDeviate : UserControl
    {
        #region 字段和属性
        /// <summary>
        /// 前件
        /// </summary>
        private CtrlScoreLineLowDeviate _preCondition = null;
        /// <summary>
        /// 后件
        /// </summary>
        public CtrlScoreLineLowDeviate _nextCondition = null;

        /// <summary>
        /// Filled by the constructors and then kept current by the Validated handlers and the
        /// operation combo. Text set in code raises no Validated, so it does not reach this item.
        /// </summary>
        public CdeviateItem CurrentDeviateItem { get; set; }

        /// <summary>
        /// 上一个条件
        /// </summary>
        public CtrlScoreLineLowDeviate PreCondition
        {
            get { return _preCondition; }
        }

        /// <summary>
        /// 下一个条件
        /// </summary>
        public CtrlScoreLineLowDeviate NextCondition
        {
            get { return _nextCondition; }
        }

        #endregion

        /// <summary>
        /// 新建一个
        /// </summary>
        public CtrlScoreLineLowDeviate(CtrlScoreLineLowDeviate preCondition, Factor factor)
        {
            InitializeComponent();
            // Index 0 is "扣", so a new row starts as a deduction, and its item gets
            // AddOrReduceType "02".
            cbxOperation.SelectedIndex = 0;
            if (preCondition != null)
            {
                _preCondition = preCondition;
                // Linking both ways lets the Validated handlers reach each neighbour. Copying the
                // predecessor's end makes the new band begin where the previous one stops.
                preCondition._nextCondition = this;
                txtDeviateRateStart.Text = _preCondition.txtDeviateRateEnd.Text;
            }
            else
            {
                // Only the first row takes its start from the factor. If there is no LinearDeviate
                // or no range type, the designer default "0.0" stays.
                if (factor.PriceFormula != null && factor.PriceFormula.ScoreCalculation.LinearDeviate != null &&
                    !string.IsNullOrEmpty(factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType))
                {
                    // "00" and any unknown code give "0.0"; "01" and "02" both give the
                    // LinearDeviate's DeviateRangeMin.
                    switch (factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType)
                    {
                        case "00":
                            txtDeviateRateStart.Text = "0.0";
                            break;
                        case "01":
                            txtDeviateRateStart.Text =
                                ((CbaseScore) factor.PriceFormula.ScoreCalculation.LinearDeviate).DeviateRangeMin;
                            break;
                        case "02":
                            txtDeviateRateStart.Text =
                                ((CbaseScore) factor.PriceFormula.ScoreCalculation.LinearDeviate).DeviateRangeMin;
                            break;
                        default:
                            txtDeviateRateStart.Text = "0.0";
                            break;
                    }
                }
            }
            // The item is built from the boxes as they now stand, so a new row carries the
            // designer defaults: a blank end, unit "1" and value "0.0".
            CurrentDeviateItem = new CdeviateItem();
            CurrentDeviateItem.IsHighDeviate = "false";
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
            // Attached last so that setting SelectedIndex above does not run it. From here on,
            // each change of the combo rewrites AddOrReduceType.
            cbxOperation.SelectedIndexChanged += cbxOperation_UpdateItemType;
        }

        /// <summary>
        /// 查看
        /// </summary>
        public CtrlScoreLineLowDeviate(CtrlScoreLineLowDeviate preCondition, Factor factor, CdeviateItem item)
        {
            InitializeComponent();
            // Unlike the new-row constructor, this one does not copy the start from the
            // predecessor; the stored item supplies it below.
            if (preCondition != null)
            {
                _preCondition = preCondition;
                preCondition._nextCondition = this;
            }
            else
            {
                if (factor.PriceFormula.ScoreCalculation.LinearDeviate != null &&
                    !string.IsNullOrEmpty(factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType))
                {
                    switch (factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType)
                    {
                        case "00":
                            txtDeviateRateStart.Text = "0.0";
                            break;
                        case "01":
                            txtDeviateRateStart.Text =
                                ((CbaseScore) factor.PriceFormula.ScoreCalculation.LinearDeviate).DeviateRangeMin;
                            break;
                        case "02":
                            txtDeviateRateStart.Text =
                                ((CbaseScore) factor.PriceFormula.ScoreCalculation.LinearDeviate).DeviateRangeMin;
                            break;
                        default:
                            txtDeviateRateStart.Text = "0.0";
                            break;
                    }
                }
            }
            // The combo is set to match the stored code: "01" shows "加" and "02" shows "扣". Any
            // other code leaves "扣" shown while the item keeps its own code.
            cbxOperation.SelectedIndex = 0;
            if (item.AddOrReduceType == "01")
            {
                cbxOperation.Text = "加";
            }
            else if (item.AddOrReduceType == "02")
            {
                cbxOperation.Text = "扣";
            }
            // The given item becomes CurrentDeviateItem. Its stored bounds and step values
            // overwrite whatever the range-type switch put into the start box.
            if (item != null)
            {
                CurrentDeviateItem = item;
                CurrentDeviateItem.IsHighDeviate = "false";
                txtDeviateRateStart.Text = item.DeviateRateStart;
                txtDeviateRateEnd.Text = item.DeviateRateEnd;
                txtDeviatePercentUnit.Text = item.DeviatePercentUnit;
                txtDeviatePercentValue.Text = item.DdeviatePercentValue;
            }
            // Attached after the combo is set, so loading a stored item does not rewrite its
            // AddOrReduceType.
            cbxOperation.SelectedIndexChanged += cbxOperation_UpdateItemType;
        }

        private void cbxOperation_UpdateItemType(object sender, EventArgs e)
        {
            // Guards against a change arriving before an item exists.
            if (CurrentDeviateItem == null)
                return;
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
        /// Filters keystrokes for the four numeric boxes. Backspace always passes; any other key
        /// that is not a digit, '.' or '-' is refused, and the checks below can still refuse the
        /// rest.
        /// </summary>
        private void TextBoxIsDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            bool pdFlag = false;
            if (tb.Text.ToString().Trim().IndexOf('.') > -1)
                pdFlag = true;
            if (e.KeyChar != '\b')  //这是允许输入退格键 
            {
                if ((e.KeyChar != '.') && (e.KeyChar != '-'))
                {
                    if (!Char.IsDigit(e.KeyChar)) //这是允许输入0-9数字     
                        e.Handled = true;
                }
                // A second decimal point is refused. Instead the box is reparsed, so "1.50"
                // becomes "1.5", and the caret moves to the end.
                if ((e.KeyChar == '.') && pdFlag)
                {
                    double parsed;
                    if (double.TryParse(tb.Text, out parsed))
                        tb.Text = parsed.ToString();
                    tb.SelectionStart = tb.Text.Length;
                    e.Handled = true;

                }
                // Once two digits follow the first '.', every key but backspace is refused
                // wherever the caret is; for example, "1.25" accepts no further digit.
                string[] strTemp = tb.Text.Split('.');
                if (strTemp.Length > 1 && strTemp[1].Length == 2)
                {
                    e.Handled = true;
                }


            }
        }

        /// <summary>
        /// Runs when focus leaves a numeric box, before its Validated handler, so those handlers
        /// see normalised text. For example, "05.10" becomes "5.1", and text that will not parse,
        /// such as a lone "-", becomes "0.00". Blank text stays blank, and HasEmptyValue reports
        /// it.
        /// </summary>
        private void TextBoxIsDouble_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb.Text.ToString().Trim() != "")
            {
                try
                {
                    tb.Text = double.Parse(tb.Text).ToString();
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

        private void lblDeleteCurrentCondition_Click(object sender, EventArgs e)
        {
            // Rows are removed only from the tail, so a row that has a successor refuses and shows
            // a message.
            if (_nextCondition != null)
            {
                FrmMessage.Show("请先删除下一条件，再删除本条件");
                return;
            }
            // The owner does the removal through this event; if no handler is attached, nothing
            // happens.
            if (deleteControlPanelScoreLine != null)
            {
                deleteControlPanelScoreLine(this, e);
            }
        }

        /// <summary>
        /// True when any of the four number boxes is blank or whitespace; the combo is not checked.
        /// </summary>
        internal bool HasEmptyValue()
        {
            if (string.IsNullOrEmpty(txtDeviatePercentValue.Text.Trim()) ||
                string.IsNullOrEmpty(txtDeviatePercentUnit.Text.Trim())
                || string.IsNullOrEmpty(txtDeviateRateEnd.Text.Trim()) || string.IsNullOrEmpty(txtDeviateRateStart.Text.Trim()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Start is this band's upper bound. It must exceed this row's end and stay below the
        /// predecessor's stored start; if a check fails, the stored start is written back into the
        /// box. For example, with a predecessor start of 10 and an end of 2, 5 is accepted and
        /// becomes the predecessor's end, while 1 or 12 is rejected.
        /// </summary>
        private void txtDeviateRateStart_Validated(object sender, EventArgs e)
        {
            try
            {
                var item = sender as TextBox;
                double temValue = 0;
                // Text that does not parse counts as 0.
                double.TryParse(item.Text, out temValue);

                if (!string.IsNullOrEmpty(txtDeviateRateEnd.Text.Trim()))
                {
                    // An end that does not parse makes double.Parse throw; the catch only logs it,
                    // and the item stays unchanged.
                    var end = double.Parse(txtDeviateRateEnd.Text);
                    if (temValue <= end)
                    {
                         FrmMessage.Show("偏差率最大值不能小于或等于当前条件最小值！");
                            txtDeviateRateStart.Text = CurrentDeviateItem.DeviateRateStart;
                            return;
                    }    
                }


                if (this.PreCondition != null && this.PreCondition.CurrentDeviateItem != null)
                {
                    double preTemValue = 0;
                    double.TryParse(this.PreCondition.CurrentDeviateItem.DeviateRateStart, out preTemValue);

                    if (temValue >= preTemValue)
                    {
                        FrmMessage.Show("偏差率最大值不能大于或等于上一条件最大值！");
                        txtDeviateRateStart.Text = CurrentDeviateItem.DeviateRateStart;
                        return;
                    }
                    // The shared bound is written into the predecessor's box and item directly,
                    // because text set in code raises no Validated there.
                    this.PreCondition.CurrentDeviateItem.DeviateRateEnd = txtDeviateRateStart.Text;
                    this.PreCondition.txtDeviateRateEnd.Text = txtDeviateRateStart.Text;
                }

                CurrentDeviateItem.DeviateRateStart = txtDeviateRateStart.Text;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// End is this band's lower bound. It must be below this row's start and above the
        /// successor's end; on success, the same value becomes the successor's start. For example,
        /// with a start of 5 and a successor end of 1, 2 is accepted and the successor then starts
        /// at 2. A value of 0.5 or 6 is rejected, and the stored end returns to the box.
        /// </summary>
        private void txtDeviateRateEnd_Validated(object sender, EventArgs e)
        {
            try
            {
                var item = sender as TextBox;
                double temValue = 0;
                double.TryParse(item.Text, out temValue);

                if (!string.IsNullOrEmpty(txtDeviateRateStart.Text.Trim()))
                {
                    var start = double.Parse(txtDeviateRateStart.Text);
                    if (temValue >= start)
                    {
                        FrmMessage.Show("偏差率最小值不能大于或等于当前条件最大值！");
                        txtDeviateRateEnd.Text = CurrentDeviateItem.DeviateRateEnd;
                        return;
                    }
                }

                if (this.NextCondition != null)
                {
                    // A successor with a blank end is not checked, yet it still takes the new
                    // start.
                    if (!string.IsNullOrEmpty(this.NextCondition.txtDeviateRateEnd.Text.Trim()))
                    {
                        var next = double.Parse(this.NextCondition.txtDeviateRateEnd.Text.Trim());
                        if (temValue <= next)
                        {
                            FrmMessage.Show("当前条件偏差率的最小值不能小于或等于下一条件偏差率的最小值！");
                            txtDeviateRateEnd.Text = CurrentDeviateItem.DeviateRateEnd;
                            return;
                        }
                    }
                    this.NextCondition.txtDeviateRateStart.Text = item.Text;
                    if (this.NextCondition.CurrentDeviateItem != null)
                    {
                        this.NextCondition.CurrentDeviateItem.DeviateRateStart = item.Text;
                    }

                }

                if (CurrentDeviateItem != null)
                {
                    CurrentDeviateItem.DeviateRateEnd = item.Text;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Step size and amount are copied without range checks; only the keystroke filter and the
        /// Leave normalisation apply to them.
        /// </summary>
        private void txtDeviatePercentUnit_Validated(object sender, EventArgs e)
        {
            CurrentDeviateItem.DeviatePercentUnit = txtDeviatePercentUnit.Text;
        }

        private void txtDeviatePercentValue_Validated(object sender, EventArgs e)
        {
            CurrentDeviateItem.DdeviatePercentValue = txtDeviatePercentValue.Text;
        }

        /// <summary>
        /// Joins the labels and values into one readable rule ending in ';', such as
        /// "偏差率小于5%，且大于等于2%时，每高1%扣0.5分;". The values come from the boxes, not from
        /// CurrentDeviateItem.
        /// </summary>
        internal string GetText()
        {
            return lblFirst.Text + txtDeviateRateStart.Text + lblSecond.Text + txtDeviateRateEnd.Text + lblThird.Text +
                   txtDeviatePercentUnit.Text + lblFourth.Text + cbxOperation.Text +
                   txtDeviatePercentValue.Text + lblFive.Text + ";";
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        public event EventHandler deleteControlPanelScoreLine;
    }
}
