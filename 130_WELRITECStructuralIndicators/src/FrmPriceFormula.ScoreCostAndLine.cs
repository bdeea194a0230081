/*
 * Code-behind for two areas of the price formula form: price-correction coefficient dialogs and
 * the price-score calculation panels. Stored data reaches the UI in two ways: dash-separated
 * strings are written into the child controls of a panel by position, and the
 * `factor.PriceFormula.ScoreCalculation` object fills the cost and linear-deviation panels.
 * `init_Score` picks which of the five method panels is visible and then runs every panel's
 * initializer, so hidden panels are populated too. Linear-deviation condition rows are built in
 * code as small panels inside two FlowLayoutPanels. Several methods locate their controls by child
 * order, so the order in which controls are added to a row or panel is part of the contract.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormula : SkinForm.FormUI.FrmSkin
    {
        #region 保存评分标准数据
        /// <summary>
        /// 从数据库，解析软件赋值
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="data"></param>
        void SetSummaryData(Panel pl, string data)
        {
            // Fills the row held in the first child of `pl` from a six-part dash-separated string.
            // Children 0 to 8 are laid out left to right starting at x = 9, and each child's left
            // edge is the previous child's right edge. The odd children 1, 3, 5 and 7 receive
            // fields 0 to 3. For example, if child 0 is 50 wide it sits at 9, so child 1 starts at
            // 59, and if child 1 is 40 wide then child 2 starts at 99.
            int index = 0;
            int AddString = 0;
            // Nothing changes unless the string splits into exactly six parts. A field that itself
            // contains a dash, such as a negative number, raises the count and the whole string is
            // ignored.
            if (pl != null && data.Split('-').Length == 6)
            {
                foreach (Control item in pl.Controls[0].Controls)
                {
                    switch (index)
                    {
                        // `AddString` carries the running right edge from one child to the next,
                        // so the cases have to run in child order.
                        case 0:
                            item.Left = 9;
                            AddString = item.Left + item.Width;
                            break;
                        case 1:
                            item.Text = data.Split('-')[0];
                            item.Left = AddString;
                            AddString = item.Left + item.Width;
                            break;
                        case 2:
                            item.Left = AddString;
                            AddString = item.Left + item.Width;
                            break;
                        case 3:
                            item.Text = data.Split('-')[1];
                            item.Left = AddString;
                            AddString = item.Left + item.Width;
                            break;
                        case 4:
                            item.Left = AddString;
                            AddString = item.Left + item.Width;
                            break;
                        case 5:
                            item.Text = data.Split('-')[2];
                            item.Left = AddString;
                            AddString = item.Left + item.Width;
                            break;
                        case 6:
                            item.Left = AddString;
                            AddString = item.Left + item.Width;
                            break;
                        case 7:
                            item.Text = data.Split('-')[3];
                            item.Left = AddString;
                            AddString = item.Left + item.Width;
                            break;
                        case 8:
                            item.Left = AddString;
                            AddString = item.Left + item.Width;
                            break;
                        // Children 10 and 11 get the last two fields but keep their designed
                        // positions. Child 9 is neither moved nor written.
                        case 10:
                            item.Text = data.Split('-')[4];
                            break;
                        case 11:
                            item.Text = data.Split('-')[5];
                            break;
                        default:
                            break;
                    }
                    // Stops after child 11, so any further children stay untouched.
                    if (index >= 11)
                        break;
                    index++;
                }
            }
        }

        /// <summary>
        /// Writes a four-part dash-separated string into children 1, 3, 5 and 7 of the first child
        /// of `pl`. For "a-b-c-d", child 1 gets "a" and child 7 gets "d". The even children are
        /// left as they are.
        /// </summary>
        void SetConditionGroupData(Panel pl, string data)
        {
            if (pl == null)
                return;
            // A string that does not split into exactly four parts leaves every control unchanged,
            // and so does a value containing an extra dash.
            if (data.Split('-').Length != 4)
                return;
            int index = 0;
            foreach (Control item in pl.Controls[0].Controls)
            {
                switch (index)
                {
                    case 1:
                        item.Text = data.Split('-')[0];
                        break;
                    case 3:
                        item.Text = data.Split('-')[1];
                        break;
                    case 5:
                        item.Text = data.Split('-')[2];
                        break;
                    case 7:
                        item.Text = data.Split('-')[3];
                        break;
                    default: break;
                }
                // Ends the walk once child 7 has been handled.
                if (index >= 7)
                    break;
                index++;
            }
        }
        #region 价格修正
        /// <summary>
        /// 初始化
        /// </summary>
        void init_PriceAddWeight()
        {
            // Puts the two price-correction combo boxes on their first and second items as the
            // starting state.
            pan_Price_AddWeight_cb1.SelectedIndex = 0;
            pan_Price_AddWeight_cb2.SelectedIndex = 1;
        }

        /// <summary>
        /// Ticking the K option shows its three labels. The coefficient dialog opens right away
        /// only when `pan_Price_AddWeight_lb1` is still blank, so ticking again after a value is
        /// set does not prompt a second time.
        /// </summary>
        private void pan_Price_AddWeight_chk1_CheckedChanged(object sender, EventArgs e)
        {
            if (pan_Price_AddWeight_chk1.Checked)
            {
                pan_Price_AddWeight_lb1.Visible = true;
                pan_Price_AddWeight_lb11.Visible = true;
                pan_Price_AddWeight_lb3.Visible = true;
                if (pan_Price_AddWeight_lb1.Text.ToString().Trim() == "")
                {
                    FrmPriceFormulaRALVOBEX.str_label = "系数K";
                    show_Winform("系数K");
                }
            }
            else
            {
                // Unticking clears the shared static caption and hides the labels. Any text
                // already in `pan_Price_AddWeight_lb1` is kept.
                FrmPriceFormulaRALVOBEX.str_label = "";
                pan_Price_AddWeight_lb1.Visible = false;
                pan_Price_AddWeight_lb11.Visible = false;
                pan_Price_AddWeight_lb3.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as the K option for the R coefficient. Here six controls are toggled,
        /// including combo box `pan_Price_AddWeight_cb2`, and the dialog opens only when
        /// `pan_Price_AddWeight_lb2` is blank.
        /// </summary>
        private void pan_Price_AddWeight_chk2_CheckedChanged(object sender, EventArgs e)
        {
            if (pan_Price_AddWeight_chk2.Checked)
            {
                pan_Price_AddWeight_lb2.Visible = true;
                pan_Price_AddWeight_lb21.Visible = true;
                pan_Price_AddWeight_lb4.Visible = true;
                pan_Price_AddWeight_lb6.Visible = true;
                pan_Price_AddWeight_lb5.Visible = true;
                pan_Price_AddWeight_cb2.Visible = true;
                if (pan_Price_AddWeight_lb2.Text.ToString().Trim() == "")
                {
                    FrmPriceFormulaRALVOBEX.str_label = "系数R";
                    show_Winform("系数R");
                }
            }
            else
            {
                FrmPriceFormulaRALVOBEX.str_label = "";
                pan_Price_AddWeight_lb2.Visible = false;
                pan_Price_AddWeight_lb21.Visible = false;
                pan_Price_AddWeight_lb4.Visible = false;
                pan_Price_AddWeight_lb5.Visible = false;
                pan_Price_AddWeight_cb2.Visible = false;
                pan_Price_AddWeight_lb6.Visible = false;
            }
        }

        /// <summary>
        /// Clicking this label always reopens the K dialog, even if a value already exists, so the
        /// user can edit it.
        /// </summary>
        private void pan_Price_AddWeight_lb11_Click(object sender, EventArgs e)
        {
            show_Winform("系数K");
        }

        /// <summary>
        /// Clicking this label always reopens the R dialog, whatever `pan_Price_AddWeight_lb2`
        /// currently holds.
        /// </summary>
        private void pan_Price_AddWeight_lb21_Click(object sender, EventArgs e)
        {
            show_Winform("系数R");
        }

        /// <summary>
        /// Sets the static `FrmPriceFormulaRALVOBEX.str_label` before the modal dialog opens, so
        /// anything that reads it while the dialog runs sees the caption passed in.
        /// </summary>
        void show_Winform(string str)
        {
            FrmAddWeight frm = new FrmAddWeight();
            FrmPriceFormulaRALVOBEX.str_label = str;
            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed when
            // it closes, which is why Dispose is called explicitly afterwards.
            frm.ShowDialog();
            frm.Dispose();
        }
        #endregion
        #region 价格分计算方法
        /// <summary>
        /// Sets up the price-score area. Two global flags decide whether the range and offset
        /// method selectors are shown at all. The stored calculation code then picks the single
        /// visible panel and the selected selector, and all five panels are initialised afterwards.
        /// </summary>
        void init_Score()
        {
            if (!Common.Consts.IsShowScoreRange)
            {
                this.uc_Score_Range.Visible = false;
            }
            else
            {
                this.uc_Score_Range.Visible = true;
            }
            if (!Common.Consts.IsShowScoreOffset)
            {
                this.uc_Score_Offset.Visible = false;
            }
            else
            {
                this.uc_Score_Offset.Visible = true;
            }
            try
            {
                // Codes "01" to "05" each show exactly one `pan_Score_*` panel and mark the
                // matching `uc_Score_*` selector as selected. The other four are hidden and
                // deselected.
                switch (factor.PriceFormula.ScoreCalculation.CalculateType)
                {
                    case "01"://成本折算法
                        this.pan_Score_Cost.Visible = true;
                        this.pan_Score_Line.Visible = false;
                        this.pan_Score_Range.Visible = false;
                        this.pan_Score_Price.Visible = false;
                        this.pan_Score_Offset.Visible = false;
                        this.uc_Score_Cost.IsSelected = true;
                        this.uc_Score_Line.IsSelected = false;
                        this.uc_Score_Range.IsSelected = false;
                        this.uc_Score_Price.IsSelected = false;
                        this.uc_Score_Offset.IsSelected = false;
                        break;
                    case "02"://线性偏差法
                        this.pan_Score_Cost.Visible = false;
                        this.pan_Score_Line.Visible = true;
                        this.pan_Score_Range.Visible = false;
                        this.pan_Score_Price.Visible = false;
                        this.pan_Score_Offset.Visible = false;
                        this.uc_Score_Cost.IsSelected = false;
                        this.uc_Score_Line.IsSelected = true;
                        this.uc_Score_Range.IsSelected = false;
                        this.uc_Score_Price.IsSelected = false;
                        this.uc_Score_Offset.IsSelected = false;
                        break;
                    case "03"://得分范围界定法
                        this.pan_Score_Cost.Visible = false;
                        this.pan_Score_Line.Visible = false;
                        this.pan_Score_Range.Visible = true;
                        this.pan_Score_Price.Visible = false;
                        this.pan_Score_Offset.Visible = false;
                        this.uc_Score_Cost.IsSelected = false;
                        this.uc_Score_Line.IsSelected = false;
                        this.uc_Score_Range.IsSelected = true;
                        this.uc_Score_Price.IsSelected = false;
                        this.uc_Score_Offset.IsSelected = false;
                        break;
                    case "04"://百分比调低法
                        this.pan_Score_Cost.Visible = false;
                        this.pan_Score_Line.Visible = false;
                        this.pan_Score_Range.Visible = false;
                        this.pan_Score_Price.Visible = true;
                        this.pan_Score_Offset.Visible = false;
                        this.uc_Score_Cost.IsSelected = false;
                        this.uc_Score_Line.IsSelected = false;
                        this.uc_Score_Range.IsSelected = false;
                        this.uc_Score_Price.IsSelected = true;
                        this.uc_Score_Offset.IsSelected = false;
                        break;
                    case "05":
                        this.pan_Score_Cost.Visible = false;
                        this.pan_Score_Line.Visible = false;
                        this.pan_Score_Range.Visible = false;
                        this.pan_Score_Price.Visible = false;
                        this.pan_Score_Offset.Visible = true;
                        this.uc_Score_Cost.IsSelected = false;
                        this.uc_Score_Line.IsSelected = false;
                        this.uc_Score_Range.IsSelected = false;
                        this.uc_Score_Price.IsSelected = false;
                        this.uc_Score_Offset.IsSelected = true;
                        break;
                    // Any code outside "01" to "05", including null, falls back to the
                    // cost-conversion layout, the same as "01".
                    default:
                        this.pan_Score_Cost.Visible = true;
                        this.pan_Score_Line.Visible = false;
                        this.pan_Score_Range.Visible = false;
                        this.pan_Score_Price.Visible = false;
                        this.pan_Score_Offset.Visible = false;
                        this.uc_Score_Cost.IsSelected = true;
                        this.uc_Score_Line.IsSelected = false;
                        this.uc_Score_Range.IsSelected = false;
                        this.uc_Score_Price.IsSelected = false;
                        this.uc_Score_Offset.IsSelected = false;
                        break;
                }
            }
            catch
            {
                // Reached when any link in the `factor.PriceFormula.ScoreCalculation` chain is
                // null. The form then shows the cost-conversion layout, the same as the default
                // case.
                this.pan_Score_Cost.Visible = true;
                this.pan_Score_Line.Visible = false;
                this.pan_Score_Range.Visible = false;
                this.pan_Score_Price.Visible = false;
                this.pan_Score_Offset.Visible = false;
                this.uc_Score_Cost.IsSelected = true;
                this.uc_Score_Line.IsSelected = false;
                this.uc_Score_Range.IsSelected = false;
                this.uc_Score_Price.IsSelected = false;
                this.uc_Score_Offset.IsSelected = false;
            }
            // The initializers run whatever method was chosen, so switching panels later shows
            // data that has already been loaded. `Init_ScoreLine` also wires the add-row labels
            // here.
            init_ScoreCosta();
            Init_ScoreLine();
            init_ScoreRange();
            init_ScorePrice();
            init_ScoreOffset();
            try
            {
                // `scoreFormulaType` takes the raw stored code. It is set to "01" only when
                // reading that code throws.
                scoreFormulaType = factor.PriceFormula.ScoreCalculation.CalculateType;
            }
            catch 
            {
                scoreFormulaType = "01";
            }
        }
        /// <summary>
        /// 相加添加行的地方
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scoreTextBox_Add_TextChanged(object sender, EventArgs e)
        {
            // Runs when a text box in a summing row changes. Sibling 1 and sibling 3 are the
            // operands and sibling 4 is the unit label. If both operands are filled, the label
            // shows their sum, for example "5" and "2" give "%(含7%)". Otherwise it shows just "%".
            // Afterwards the following siblings are moved to sit right after the label.
            TextBox tb_score = sender as TextBox;
            TextBox tb_score1=null;
            TextBox tb_score3=null;
            Label lb_score = null;
            int index = 0;
            int length=0;
            // Finds the operand text boxes and label by position among the parent's children. The
            // `as` casts give null if the controls at those positions have other types.
            foreach (Control item in tb_score.Parent.Controls)
            {
                if (index == 1)
                    tb_score1 = item as TextBox;
                if (index == 3)
                    tb_score3 = item as TextBox;
                if (index == 4)
                    lb_score = item as Label;
                index++;
            }
            index = 0;
            // Both operand boxes must hold non-blank text before a sum is attempted.
            if (tb_score1.Text.ToString().Trim() != "" && tb_score3.Text.ToString().Trim() != "")
            {
                string _score="";
                try
                {
                    _score = (double.Parse(tb_score1.Text.ToString().Trim()) + double.Parse(tb_score3.Text.ToString().Trim())).ToString();
                }
                catch
                {
                    // If either operand is not a number, the handler returns early. The label
                    // keeps its previous text and nothing is realigned.
                    return;
                }
                // Siblings from index 5 onward are copied into the shared `scoreRange` array
                // starting at slot 0. They are the controls that get realigned once the label text
                // changes.
                foreach (Control item in tb_score.Parent.Controls)
                {
                    if (index == 4)
                        item.Text = "%(含" + _score + "%)";
                    if (index >= 5)
                    {
                        scoreRange[index-5] = item;
                    }
                    index++;
                }
            }
            else
            {
                // Blank operands reset the label to "%". The trailing siblings are still collected
                // and realigned below.
                foreach (Control item in tb_score.Parent.Controls)
                {
                    if (index == 4)
                        item.Text = "%";
                    if (index >= 5)
                    {
                        scoreRange[index-5] = item;
                    }
                    index++;
                }
            }

            // Lays out the first six collected controls end to end after the label. For example,
            // with the label at Left 200 and Width 60, the first control goes to x = 260, and if
            // that one is 40 wide the next goes to x = 300. Each control keeps its own Top.
            length = lb_score.Width;
            for (int i = 0; i < 6; i++)
            {
                scoreRange[i].Location = new Point(lb_score.Left + length, scoreRange[i].Top);
                length = length + scoreRange[i].Width;
            }
        }
        /// <summary>
        /// 相减添加行的地方
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scoreTextBox_Reduce_TextChanged(object sender, EventArgs e)
        {
            // Mirror of the summing handler: sibling 3 is subtracted from sibling 1. For example,
            // "5" and "2" give "%(含3%)". The same index positions, early return on a parse failure
            // and realignment apply.
            TextBox tb_score = sender as TextBox;
            TextBox tb_score1=null;
            TextBox tb_score3=null;
            Label lb_score = null;
            int index = 0;
            int length = 0;
            foreach (Control item in tb_score.Parent.Controls)
            {
                if (index == 1)
                    tb_score1 = item as TextBox;
                if (index == 3)
                    tb_score3 = item as TextBox;
                if (index == 4)
                    lb_score = item as Label;
                index++;
            }
            index = 0;
            if (tb_score1.Text.ToString().Trim() != "" && tb_score3.Text.ToString().Trim() != "")
            {
                string _score = "";
                try
                {
                    _score = (double.Parse(tb_score1.Text.ToString().Trim()) - double.Parse(tb_score3.Text.ToString().Trim())).ToString();
                }
                catch
                {
                    return;
                }
                foreach (Control item in tb_score.Parent.Controls)
                {
                    if (index == 4)
                        item.Text = "%(含" + _score + "%)";
                    if (index >= 5)
                    {
                        scoreRange[index-5] = item;
                    }
                    index++;
                }
            }
            else
            {
                foreach (Control item in tb_score.Parent.Controls)
                {
                    if (index == 4)
                        item.Text = "%";
                    if (index >= 5)
                    {
                        scoreRange[index-5] = item;
                    }
                    index++;
                }
            }
            // The realignment uses the same `scoreRange` slots and end-to-end rule as the summing
            // handler, so both handlers leave the row in the same layout.
            length = lb_score.Width;
            for (int i = 0; i < 6; i++)
            {
                scoreRange[i].Location = new Point(lb_score.Left + length, scoreRange[i].Top);
                length = length + scoreRange[i].Width;
            }
        }
        /// <summary>
        /// 成本折算法
        /// </summary>
        private void init_ScoreCosta()
        {
            // Loads the cost-conversion panel. The three stored operand codes are each mapped to
            // an evaluation-price caption in their combo box, the score point goes into
            // `pan_Score_Cost_tb1`, and the score base picks one of the two radio buttons.
            try
            {
                // Codes "01" to "05" map to the same five captions for all three operands. An
                // unrecognised code leaves that combo box's current text as it is.
                switch (factor.PriceFormula.ScoreCalculation.Minuend)
                {
                    case "01":
                        this.pan_Score_Cost_cb1.Text = "评标价";
                        break;
                    case "02":
                        this.pan_Score_Cost_cb1.Text = "评标基准价";
                        break;
                    case "03":
                        this.pan_Score_Cost_cb1.Text = "最低评标价";
                        break;
                    case "04":
                        this.pan_Score_Cost_cb1.Text = "平均评标价";
                        break;
                    case "05":
                        this.pan_Score_Cost_cb1.Text = "最高评标价";
                        break;
                    default:
                        break;
                }
                switch (factor.PriceFormula.ScoreCalculation.Subtrahend)
                {
                    case "01":
                        this.pan_Score_Cost_cb2.Text = "评标价";
                        break;
                    case "02":
                        this.pan_Score_Cost_cb2.Text = "评标基准价";
                        break;
                    case "03":
                        this.pan_Score_Cost_cb2.Text = "最低评标价";
                        break;
                    case "04":
                        this.pan_Score_Cost_cb2.Text = "平均评标价";
                        break;
                    case "05":
                        this.pan_Score_Cost_cb2.Text = "最高评标价";
                        break;
                    default:
                        break;
                }
                switch (factor.PriceFormula.ScoreCalculation.Divisor)
                {
                    case "01":
                        this.pan_Score_Cost_cb3.Text = "评标价";
                        break;
                    case "02":
                        this.pan_Score_Cost_cb3.Text = "评标基准价";
                        break;
                    case "03":
                        this.pan_Score_Cost_cb3.Text = "最低评标价";
                        break;
                    case "04":
                        this.pan_Score_Cost_cb3.Text = "平均评标价";
                        break;
                    case "05":
                        this.pan_Score_Cost_cb3.Text = "最高评标价";
                        break;
                    default:
                        break;
                }
                String str = "";
                // This inner try lets a failure reading the score point leave `str` empty instead
                // of sending control to the outer catch, which would reset all the captions.
                try
                {
                    str = factor.PriceFormula.ScoreCalculation.PriceScorePoint;
                }
                catch
                {

                }
                // A null score point shows as an empty text box.
                if (str == null)
                    str = "";
                this.pan_Score_Cost_tb1.Text = str;
                // Only "01" and "02" change the radio buttons. Any other score base leaves them in
                // their current state.
                if (factor.PriceFormula.ScoreCalculation.CostPerformance.ScoreBase == "01")
                {
                    this.pan_Score_Cost_rb1.Checked = true;
                    this.pan_Score_Cost_rb2.Checked = false;
                }
                if (factor.PriceFormula.ScoreCalculation.CostPerformance.ScoreBase == "02")
                {
                    this.pan_Score_Cost_rb1.Checked = false;
                    this.pan_Score_Cost_rb2.Checked = true;
                }
            }
            catch
            {
                // Fallback when the `ScoreCalculation` chain or `CostPerformance` is missing. It
                // also overwrites any captions already set before the exception.
                this.pan_Score_Cost_cb1.Text = "评标价";
                this.pan_Score_Cost_cb2.Text = "评标基准价";
                this.pan_Score_Cost_cb3.Text = "最低评标价";
                this.pan_Score_Cost_rb1.Checked = true;
                this.pan_Score_Cost_rb2.Checked = false;
            }
        }
        /// <summary>
        /// 初始化评标价分计算线性偏差法控件
        /// </summary>
        private void Init_ScoreLine()
        {
            // Wires the add-row labels and sets the combo boxes to index 0 first, so that the
            // stored codes in the switches below replace those defaults. The stored values are
            // then loaded, and one condition row is rebuilt for each stored deviate item.
            init_ScoreLine_2(this.flp2_Score_Line, this.lb2_Score_Line);
            init_ScoreLine_1(this.flp1_Score_Line, this.lb1_Score_Line);
            // Any exception in the loading below, such as a null `LinearDeviate`, goes to the
            // catch at the end and resets the three combo captions. Rows already added before the
            // failure stay in place.
            try
            {
                switch (factor.PriceFormula.ScoreCalculation.Minuend)
                {
                    case "01":
                        this.pan_Score_Line_cb1.Text = "评标价";
                        break;
                    case "02":
                        this.pan_Score_Line_cb1.Text = "评标基准价";
                        break;
                    case "03":
                        this.pan_Score_Line_cb1.Text = "最低评标价";
                        break;
                    case "04":
                        this.pan_Score_Line_cb1.Text = "平均评标价";
                        break;
                    case "05":
                        this.pan_Score_Line_cb1.Text = "最高评标价";
                        break;
                    default:
                        break;
                }
                switch (factor.PriceFormula.ScoreCalculation.Subtrahend)
                {
                    case "01":
                        this.pan_Score_Line_cb2.Text = "评标价";
                        break;
                    case "02":
                        this.pan_Score_Line_cb2.Text = "评标基准价";
                        break;
                    case "03":
                        this.pan_Score_Line_cb2.Text = "最低评标价";
                        break;
                    case "04":
                        this.pan_Score_Line_cb2.Text = "平均评标价";
                        break;
                    case "05":
                        this.pan_Score_Line_cb2.Text = "最高评标价";
                        break;
                    default:
                        break;
                }
                switch (factor.PriceFormula.ScoreCalculation.Divisor)
                {
                    case "01":
                        this.pan_Score_Line_cb3.Text = "评标价";
                        break;
                    case "02":
                        this.pan_Score_Line_cb3.Text = "评标基准价";
                        break;
                    case "03":
                        this.pan_Score_Line_cb3.Text = "最低评标价";
                        break;
                    case "04":
                        this.pan_Score_Line_cb3.Text = "平均评标价";
                        break;
                    case "05":
                        this.pan_Score_Line_cb3.Text = "最高评标价";
                        break;
                    default:
                        break;
                }
                String str = "";
                try
                {
                    str = factor.PriceFormula.ScoreCalculation.PriceScorePoint;
                }
                catch
                {

                }
                if (str == null)
                {
                    str = "";
                }
                this.pan_Score_Line_tb1.Text = str;
                // Copies the deviation range bounds, the in-range score and the other-range base
                // score straight into text boxes. No conversion is applied.
                this.pan_Score_Line_tb2.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMin;
                this.pan_Score_Line_tb3.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMax;
                this.pan_Score_Line_tb4.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.InDeviateRangeScore;
                this.pan_Score_Line_tb5.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.OtherDeviateRangeBaseScore;
                // Rows are rebuilt only when an item list exists and contains at least one item.
                if (factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList != null
                    && factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem.Count > 0)
                {
                    for (int i = 0; i < factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem.Count; i++)
                    {
                        int flp_Y = 2;
                        int flp_SV = 31;
                        // Only the exact string "true" sends an item to the first (high) list. Any
                        // other value, including "True", goes to the second list.
                        if (factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].IsHighDeviate == "true")
                        {
                            FlowLayoutPanel flp = this.flp1_Score_Line;
                            // The child count before the add tells where the new row will sit.
                            // Counting from 1, the new row is child `flp_length + 1`, because
                            // Controls.Add appends at the end.
                            int flp_length = flp.Controls.Count;
                            //添加一个面板到限制区域
                            int j = 0;
                            this.pan_Score_Line_FLP1_lb1.Visible = false;
                            // Restored rows are added without the blank-field check that the click
                            // handler applies. The placeholder label is hidden first, since the
                            // list is no longer empty.
                            flp.Controls.Add(ControlPanel_ScoreLine_1(new Point(0, flp_Y), new Size(800, 31)));
                            // Scrolls toward the new row. For example, with 3 existing children
                            // the target is 2 + 31 × 4 = 126.
                            flp.AutoScrollPosition = new Point(0, flp_Y + flp_SV * (flp_length + 1));
                            foreach (Control item in flp.Controls)
                            {
                                j++;
                                // Only the newly added row is filled. The break after it ends the
                                // scan.
                                if (j == flp_length + 1)
                                {
                                    int jj = 1;
                                    foreach (Control item1 in item.Controls)
                                    {

                                        // The check compares the exact runtime type name, so only
                                        // plain ComboBox and TextBox instances match here.
                                        if (item1.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            // Code "01" shows "加" and "02" shows "扣". Any other
                                            // code leaves the combo box as created.
                                            if (factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].AddOrReduceType == "01")
                                                item1.Text = "加";
                                            if (factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].AddOrReduceType == "02")
                                                item1.Text = "扣";
                                        }
                                        // Text boxes are filled in creation order: the first gets
                                        // `DeviateRateStart`, the second `DeviatePercentUnit`, the
                                        // third `DdeviatePercentValue` and the fourth
                                        // `DefaultScore`. Reordering the controls in the row
                                        // builder would shift these values.
                                        if (item1.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            switch (jj)
                                            {
                                                case 1:
                                                    item1.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].DeviateRateStart;
                                                    break;
                                                case 2:
                                                    item1.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].DeviatePercentUnit;
                                                    break;
                                                case 3:
                                                    item1.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].DdeviatePercentValue;
                                                    break;
                                                case 4:
                                                    item1.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].DefaultScore;
                                                    break;
                                                default:
                                                    break;
                                            }
                                            jj++;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Low-deviation items take the same path against the second list,
                            // using `ControlPanel_ScoreLine_2` rows and the second placeholder
                            // label.
                            FlowLayoutPanel flp = this.flp2_Score_Line;
                            int flp_length = flp.Controls.Count;
                            //添加一个面板到限制区域
                            int j = 0;
                            this.pan_Score_Line_FLP2_lb1.Visible = false;
                            // The value mapping below assumes the second row type also has one
                            // combo box and text boxes in the same order.
                            flp.Controls.Add(ControlPanel_ScoreLine_2(new Point(0, flp_Y), new Size(800, 31)));
                            flp.AutoScrollPosition = new Point(0, flp_Y + flp_SV * (flp_length + 1));
                            foreach (Control item in flp.Controls)
                            {
                                j++;
                                if (j == flp_length + 1)
                                {
                                    int jj = 1;
                                    foreach (Control item1 in item.Controls)
                                    {

                                        if (item1.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            if (factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].AddOrReduceType == "01")
                                                item1.Text = "加";
                                            if (factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].AddOrReduceType == "02")
                                                item1.Text = "扣";
                                        }
                                        if (item1.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            switch (jj)
                                            {
                                                case 1:
                                                    item1.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].DeviateRateStart;
                                                    break;
                                                case 2:
                                                    item1.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].DeviatePercentUnit;
                                                    break;
                                                case 3:
                                                    item1.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].DdeviatePercentValue;
                                                    break;
                                                case 4:
                                                    item1.Text = factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].DefaultScore;
                                                    break;
                                                default:
                                                    break;
                                            }
                                            jj++;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            catch
            {
                // Fallback captions used when any part of the linear-deviation data is missing.
                this.pan_Score_Line_cb1.Text = "评标价";
                this.pan_Score_Line_cb2.Text = "评标基准价";
                this.pan_Score_Line_cb3.Text = "评标基准价";
            }
        }

        private void init_ScoreLine_1(FlowLayoutPanel gbb, Label lb)
        {
            // Hooks the add handler to the label's Click and applies the hover colouring through
            // `LabelMouseOverForeColor`. It also resets the three linear-deviation combo boxes to
            // their first item.
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(this.AddControlPanel_ScoreLine_1);
            this.pan_Score_Line_cb1.SelectedIndex = 0;
            this.pan_Score_Line_cb2.SelectedIndex = 0;
            this.pan_Score_Line_cb3.SelectedIndex = 0;
        }
        /// <summary>
        /// 偏差率大于0%时，每高1%时，扣至0分。
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        private Panel ControlPanel_ScoreLine_1(Point pt, Size sz)
        {
            // Builds one high-deviation condition row, 800 by 31, from labels, four numeric text
            // boxes, an add/deduct combo box and a delete link. Each text box gets the same
            // KeyPress and Leave handlers. The order of `Controls.Add` calls sets the order of the
            // text boxes that `Init_ScoreLine` relies on.
            KeyPressEventHandler KPkeyEvent = new KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            EventHandler LVEvent = new EventHandler(this.TextBoxIsDouble_Leave);
            Panel p = new Panel();
            p.Location = pt;
            p.Size = sz;
            p.Text = "";
            p.Visible = true;
            p.Font = new Font("微软雅黑", 10.5F);
            p.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "偏差率大于"));
            p.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", KPkeyEvent, LVEvent, null));
            p.Controls.Add(newControlLabel(new Point(131, 4), new Size(77, 20), null, "%时，每高"));
            p.Controls.Add(newControlTextBox(new Point(211, 1), new Size(40, 26), null, "", KPkeyEvent, LVEvent, null));
            p.Controls.Add(newControlLabel(new Point(254, 4), new Size(21, 20), null, "%"));
            List<string> str = new List<string>();
            str.Add("扣");
            str.Add("加");
            // The combo box lists "扣" before "加". Loading a row sets its Text to the stored
            // choice.
            p.Controls.Add(newControlComBox(new Point(276, 0), new Size(40, 28), null, str));
            p.Controls.Add(newControlTextBox(new Point(318, 1), new Size(40, 26), null, "", KPkeyEvent, LVEvent, null));
            p.Controls.Add(newControlLabel(new Point(361, 4), new Size(65, 20), null, "分，扣至"));
            p.Controls.Add(newControlTextBox(new Point(428, 1), new Size(40, 26), null, "", KPkeyEvent, LVEvent, null));
            p.Controls.Add(newControlLabel(new Point(471, 4), new Size(37, 20), null, "分；"));
            EventHandler ZBEvent = new EventHandler(this.DeleteControlPanel_ScoreLine_1);
            // The delete link removes this row through `DeleteControlPanel_ScoreLine_1`.
            p.Controls.Add(newControlLabelButton(new Point(531, 1), new Size(93, 20), null, "删除当前条件", ZBEvent));
            // Anchoring to the left and right lets the row stretch with its container's width.
            p.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            return p;
        }

        private void AddControlPanel_ScoreLine_1(object sender, EventArgs e)
        {
            // Adds a new high-deviation row only when every text box in the existing rows is
            // filled in. If any is blank, a notice form opens at the mouse pointer and no row is
            // added.
            Label lb = (Label)sender;
            FlowLayoutPanel flp = null;

            int flp_Y = 2;
            int flp_SV = 31;
            bool IsIntact = false;
            // The list is found by name among the grandparent's children of the clicked label.
            // This assumes the label sits one level below the container that holds
            // `flp1_Score_Line`.
            foreach (Control item in lb.Parent.Parent.Controls)
            {
                if (item.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && item.Name == "flp1_Score_Line")
                {
                    foreach (Control item1 in item.Controls)
                    {
                        if (item1.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            // Each existing row panel adds 31 to `flp_Y`. With two rows, the new
                            // row's point is 2 + 62 = 64. FlowLayoutPanel arranges its children
                            // itself, so the point mostly sets the scroll target.
                            flp_Y += flp_SV;
                            foreach (Control item2 in item1.Controls)
                            {
                                if (item2.GetType().ToString() == "System.Windows.Forms.TextBox")
                                {
                                    // The break leaves only this row's scan. Later rows are still
                                    // counted, so `flp_Y` stays correct.
                                    if (item2.Text.ToString().Trim() == "")
                                    {
                                        IsIntact = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Adding a row hides the empty-list placeholder label.
                        if (item1.Name == "pan_Score_Line_FLP1_lb1")
                            item1.Visible = false;
                    }
                    flp = (FlowLayoutPanel)item;
                    break;
                }
            }
            if (IsIntact)
            {
                //参数不完整，请把已添加的补充完整.
                Frm_restrictiveConditon frm = new Frm_restrictiveConditon();
                frm.StartPosition = FormStartPosition.Manual;
                // The notice opens borderless and topmost at the cursor, close to the link that
                // was clicked. It is disposed after closing.
                frm.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                frm.TopMost = true;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.ShowDialog();
                frm.Dispose();
                return;
            }
            // A new row always starts with empty boxes.
            flp.Controls.Add(ControlPanel_ScoreLine_1(new Point(0, flp_Y), new Size(800, 31)));
            flp.AutoScrollPosition = new Point(0, flp_Y);
        }

        private void DeleteControlPanel_ScoreLine_1(object sender, EventArgs e)
        {
            // Removes the row that holds the clicked delete link from its list.
            Label lb = (Label)sender;
            Control p = lb.Parent;
            Control pp = p.Parent;
            pp.Controls.Remove(p);
            // When only one child remains, the list is treated as empty and the first list's
            // placeholder label is shown again. The row is removed before this count is taken.
            if (pp.Controls.Count == 1)
                this.pan_Score_Line_FLP1_lb1.Visible = true;
            pp.Refresh();
        }


        private void init_ScoreLine_2(FlowLayoutPanel gbb, Label lb)
        {
            // Wires the second list's add label the same way as `init_ScoreLine_1` but leaves the
            // combo boxes alone.
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(this.AddControlPanel_ScoreLine_2);
        }
        #endregion

    }
   
    #endregion
}
