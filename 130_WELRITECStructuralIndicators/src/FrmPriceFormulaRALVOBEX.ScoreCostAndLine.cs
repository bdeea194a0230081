/*
 * Lays out and fills the price pages of the price formula form, using the factor's
 * PriceFormula.ScoreCalculation data and dash-separated summary strings. init_Score reads
 * CalculateType to pick one of five score panels and its matching tab, and falls back to the cost
 * panel on unknown codes or any exception. It then fills every panel and records the chosen code
 * in scoreFormulaType. The cost and line fillers map two-character codes to combo texts, and the
 * line filler rebuilds high and low deviation row lists in which each row is built with the row
 * before it. The weight checkboxes, the range text handlers and the row add and delete handlers
 * react to user edits, sharing the str_label and scoreRange fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.BidPriceLibrary;
using BaseModel = WELRITEC.BaseModel;
using Comm.Controls;
using Comm.Library;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Controls;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BiddingService;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormulaRALVOBEX : SkinForm.FormUI.FrmSkin
    {
        #region 价格汇总
        /// <summary>
        /// Fills a summary row from data split on '-'. The split must give exactly six parts or
        /// nothing changes, so a part that itself holds a '-', such as a negative value, skips the
        /// update. The children of the panel's first child are walked by position: positions 1, 3,
        /// 5 and 7 get parts 0 to 3, positions 10 and 11 get parts 4 and 5, and position 9 is left
        /// alone. Positions 0 to 8 are laid end to end from x 9, so with widths 30 and 40 the first
        /// two controls land at 9 and 39 and the third at 79.
        /// </summary>
        private void SetSummaryData(Panel pl, String data)
        {
            int i = 0, left = 0;
            if (pl != null && data.Split('-').Length == 6)
            {
                // The panel must have at least one child, else Controls[0] throws; only that
                // child's own children are positioned and filled.
                foreach (Control c in pl.Controls[0].Controls)
                {
                    switch (i)
                    {
                        case 0:
                            c.Left = 9;
                            left = c.Left + c.Width;
                            break;
                        case 1:
                            c.Text = data.Split('-')[0]; c.Left = left; left = c.Left + c.Width;
                            break;
                        case 2:
                            c.Left = left; left = c.Left + c.Width;
                            break;
                        case 3:
                            c.Text = data.Split('-')[1]; c.Left = left; left = c.Left + c.Width;
                            break;
                        case 4:
                            c.Left = left; left = c.Left + c.Width;
                            break;
                        case 5:
                            c.Text = data.Split('-')[2]; c.Left = left; left = c.Left + c.Width;
                            break;
                        case 6:
                            c.Left = left; left = c.Left + c.Width;
                            break;
                        case 7:
                            c.Text = data.Split('-')[3]; c.Left = left; left = c.Left + c.Width;
                            break;
                        case 8:
                            c.Left = left; left = c.Left + c.Width;
                            break;
                        case 10:
                            c.Text = data.Split('-')[4];
                            break;
                        case 11:
                            c.Text = data.Split('-')[5];
                            break;
                    }
                    // The break comes before the increment, so position 11 is the last control
                    // touched and any later children keep their text and place.
                    if (i >= 11) break; i++;
                }
            }
        }
        #endregion
        #region 评审条件超出范围时的得分计算方法
        /// <summary>
        /// Writes the four '-'-separated parts of data into the controls at positions 1, 3, 5 and 7
        /// of the panel's first child, without moving anything. A null panel, or a string that does
        /// not split into exactly four parts, leaves the controls as they are. A null data string
        /// with a non-null panel throws at the split.
        /// </summary>
        private void SetConditionGroupData(Panel pl,String data)
        {
            if (pl == null)
            {
                return;
            }
            if(!(data.Split('-').Length == 4))
            {
                return;
            }
            int i = 0;
            foreach (Control c in pl.Controls[0].Controls)
            {
                switch (i)
                {
                    case 1:
                        c.Text = data.Split('-')[0];
                        break;
                    case 3:
                        c.Text = data.Split('-')[1];
                        break;
                    case 5:
                        c.Text = data.Split('-')[2];
                        break;
                    case 7:
                        c.Text = data.Split('-')[3];
                        break;
                }
                // Stops after position 7, so later children are never visited.
                if (i >= 7) break; i++;
            }
        }
        #endregion
        #region 添加权重
        /// <summary>
        /// Sets the starting choices of the two weight combo boxes to their first and second items.
        /// The second combo needs at least two items or this assignment throws.
        /// </summary>
        private void init_PriceAddWeight()
        {
            #region 默认为高于评标基准价
            this.pan_Price_AddWeight_cb1.SelectedIndex = 0;
            this.pan_Price_AddWeight_cb2.SelectedIndex = 1;
            #endregion
        }
        /// <summary>
        /// Checking shows the coefficient K labels and, when the K value label is still blank,
        /// opens the weight dialog at once so a value can be entered. Unchecking hides the labels
        /// and clears str_label whichever coefficient it held, so afterwards it no longer names K.
        /// </summary>
        private void pan_Price_AddWeight_chk1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.pan_Price_AddWeight_chk1.Checked)
            {
                this.pan_Price_AddWeight_lb1.Visible = true;
                this.pan_Price_AddWeight_lb11.Visible = true;
                this.pan_Price_AddWeight_lb3.Visible = true;
                if (this.pan_Price_AddWeight_lb1.Text.ToString().Trim() == "")
                {
                    str_label = "系数K";
                    show_Winform("系数K");
                }
            }
            else
            {
                str_label = "";
                this.pan_Price_AddWeight_lb1.Visible = false;
                this.pan_Price_AddWeight_lb11.Visible = false;
                this.pan_Price_AddWeight_lb3.Visible = false;
            }
        }
        /// <summary>
        /// Same pattern for coefficient R, which also shows or hides lb4, lb5, lb6 and the second
        /// combo box. Its default choice from init_PriceAddWeight therefore only appears while this
        /// box is checked.
        /// </summary>
        private void pan_Price_AddWeight_chk2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.pan_Price_AddWeight_chk2.Checked)
            {
                this.pan_Price_AddWeight_lb2.Visible = true;
                this.pan_Price_AddWeight_lb21.Visible = true;
                this.pan_Price_AddWeight_lb4.Visible = true;
                this.pan_Price_AddWeight_lb6.Visible = true;
                this.pan_Price_AddWeight_lb5.Visible = true;
                this.pan_Price_AddWeight_cb2.Visible = true;
                if (this.pan_Price_AddWeight_lb2.Text.ToString().Trim() == "")
                {
                    str_label = "系数R";
                    show_Winform("系数R");
                }
            }
            else
            {
                str_label = "";
                this.pan_Price_AddWeight_lb2.Visible = false;
                this.pan_Price_AddWeight_lb21.Visible = false;
                this.pan_Price_AddWeight_lb4.Visible = false;
                this.pan_Price_AddWeight_lb5.Visible = false;
                this.pan_Price_AddWeight_cb2.Visible = false;
                this.pan_Price_AddWeight_lb6.Visible = false;
            }
        }
        /// <summary>
        /// Clicking the K value label opens the dialog even when a value already exists, which is
        /// how the value is edited after its first entry.
        /// </summary>
        private void pan_Price_AddWeight_lb11_Click(object sender, EventArgs e)
        {
            show_Winform("系数K");
        }
        private void pan_Price_AddWeight_lb21_Click(object sender, EventArgs e)
        {
            show_Winform("系数R");
        }
        /// <summary>
        /// Sets str_label to the coefficient name before the modal dialog opens, so the field names
        /// that coefficient for as long as the dialog runs. ShowDialog blocks until the dialog
        /// closes. A form shown modally is not disposed on close, hence the explicit Dispose
        /// afterwards.
        /// </summary>
        private void show_Winform(string str)
        {
            FrmAddWeight addWeight = new FrmAddWeight();
            str_label = str;
            addWeight.ShowDialog();
            addWeight.Dispose();
        }
        #endregion
        #region 计算评标价得分
        #region 得分计算
        /// <summary>
        /// Prepares the score page in order: two Consts flags decide whether the range and offset
        /// tabs can be seen, a switch on CalculateType leaves one panel and its tab as the only
        /// visible and selected pair, the five init methods fill the panels, and scoreFormulaType
        /// records the code. Codes "01" to "05" map to cost, line, range, price and offset in that
        /// order, so "03" shows pan_Score_Range and selects uc_Score_Range. A null or unknown code,
        /// or a null link in factor.PriceFormula.ScoreCalculation, selects the cost pair.
        /// </summary>
        private void init_Score()
        {
            #region 区间设置
            // These flags only change the tab controls' visibility. The panel choice below does
            // not read them, so a stored type can still show a panel whose tab is hidden.
            if(!Consts.IsShowScoreRange)
            {
                this.uc_Score_Range.Visible = false;
            }
            else
            {
                this.uc_Score_Range.Visible = true;
            }
            #endregion
            #region 偏离设置
            if (!Consts.IsShowScoreOffset)
            {
                this.uc_Score_Offset.Visible = false;
            }
            else
            {
                this.uc_Score_Offset.Visible = true;
            }
            #endregion
            #region(01价格比例)
            try
            {
                // Every branch sets all ten members, so no earlier selection carries over. A null
                // CalculateType goes to default, while a null parent object throws into the catch,
                // which gives the same cost-panel result.
                switch (this.factor.PriceFormula.ScoreCalculation.CalculateType)
                {
                    case "01":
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
                    case "02":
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
                    case "03":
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
                    case "04":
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
            #endregion

            
            #region(01价格比例)
            // Runs the same mapping a second time against unchanged inputs, so the panels and tabs
            // end up as the first pass left them.
            try
            {
                switch (factor.PriceFormula.ScoreCalculation.CalculateType)
                {
                    case "01":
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
                    case "02":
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
                    case "03":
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
                    case "04":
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
            #endregion
            #region
            // All five panels are filled whichever one is visible, so switching tabs later shows
            // data already loaded from factor.
            this.init_ScoreCosta();   //成本价得分
            this.Init_ScoreLine();   //直线型得分
            this.init_ScoreRange(); //区间取值得分
            this.init_ScorePrice(); //报价对比计算法
            this.init_ScoreOffset();//偏离基准价扣分法
            #endregion
            #region 评分方式类型
            // Unlike the panel switch, this stores a null CalculateType as null. Only an exception
            // from a null parent object gives "01".
            try
            {
                scoreFormulaType = factor.PriceFormula.ScoreCalculation.CalculateType;
            }
            catch
            {
                scoreFormulaType = "01";
            }
            #endregion

        }
        #endregion

        #region 监听区间取值增加减少设置TextChanged
        /// <summary>
        /// Handles edits in an increase range group by reading the sender's sibling controls by
        /// position: the value box at 1, the point box at 3, the percent label at 4, and the node
        /// controls from 5 on. When both boxes hold numbers the label shows their sum, so value 10
        /// and point 2.5 give "%(含12.5%)". When either box is blank the label shows "%". The six
        /// node controls are then laid end to end from the label's right edge.
        /// </summary>
        private void scoreTextBox_Add_TextChanged(object sender, EventArgs e)
        {
            //商环节点坐标
            TextBox Add_pointX1 = sender as TextBox;
            //自定义输入基准值
            TextBox Add_define_Value = null;
            TextBox Add_define_Value_point = null;
            Label labelPercent = null;
            int i = 0, j;
            //获取自定义输入基准值和基准点标签
            foreach (Control c in Add_pointX1.Parent.Controls)
            {
                // The parent must hold TextBoxes at positions 1 and 3 and a Label at 4. Otherwise
                // the as casts leave null and the later Text or Width reads throw.
                if (i == 1)
                    Add_define_Value = c as TextBox;

                if (i == 3)
                    Add_define_Value_point = c as TextBox;

                if (i == 4)
                    labelPercent = c as Label;
                i++;

            }
            // Resets the position counter so the second walk over the same siblings counts from
            // zero again.
            i = 0;
            //基准值为空判断
            if (Add_define_Value.Text.ToString().Trim() != "" && Add_define_Value_point.Text.ToString().Trim() != "")
            {
                string num="";
                // double.Parse follows the current culture. Text that does not parse, such as a
                // lone '-', returns before the label text or node positions change.
                try
                {
                    num = (double.Parse(Add_define_Value.Text.ToString().Trim()) + double.Parse(Add_define_Value_point.Text.ToString().Trim())).ToString();
                }
                catch
                {
                    return;
                }
                // scoreRange is refilled from this group on every call, so it names the nodes
                // beside the edited box. The parent needs at least eleven children to fill the six
                // slots read below, and children past the array's length throw on assignment.
                foreach (Control c in Add_pointX1.Parent.Controls)
                {
                    if (i == 4)
                        c.Text = "%(含"+num+"%)";

                    //商环Textbox放入数组中，便于调整
                    if (i >= 5)
                    {
                        scoreRange[i - 5] = c;
                    }
                    i++;
                }
            }
            else{
                foreach (Control c in Add_pointX1.Parent.Controls)
                {
                    if (i == 4)
                        c.Text = "%";

                    //商环Textbox放入数组中，便于调整
                    if (i >= 5)
                    {
                        scoreRange[i - 5] = c;
                    }
                    i++;
                }
            }
            // Each node's x is the label's Left plus its Width plus the widths of the nodes before
            // it, and each node keeps its own Top. With Left 100, Width 60 and node widths 40 and
            // 30, the first three nodes start at x 160, 200 and 230.
            j = labelPercent.Width;
            for (int k = 0; k < 6; k++)
            {
                //重新调整商环节点位置
                scoreRange[k].Location = new System.Drawing.Point(labelPercent.Left + j, scoreRange[k].Top);
                j += scoreRange[k].Width;
            }
        }

        /// <summary>
        /// Mirror of the increase handler for a reduce range group, except the label shows value
        /// minus point. Value 10 and point 2 give "%(含8%)", and value 2 and point 10 give
        /// "%(含-8%)". Position lookup, the early return on text that does not parse, and the node
        /// relayout work the same way and share the same scoreRange array.
        /// </summary>
        private void scoreTextBox_Reduce_TextChanged(object sender, EventArgs e)
        {
            
            //商环节点坐标
            TextBox Red_pointX1 = sender as TextBox;
            //基准值
            TextBox Red_define_Value = null;
            TextBox Red_define_Value_point = null;
            Label labelPercent = null;
            int i = 0, j;
            //判断自定义基准值object是否存在
            foreach (Control c in Red_pointX1.Parent.Controls)
            {
                if (i == 1)
                    Red_define_Value = c as TextBox;

                if (i == 3)
                    Red_define_Value_point = c as TextBox;
                if (i == 4)
                    labelPercent = c as Label;
                i++;
            }
            i = 0;
            //判断自定义基准值和基准点是否为空
            if (Red_define_Value.Text.ToString().Trim() != "" && Red_define_Value_point.Text.ToString().Trim() != "")
            {
                string num = "";
                try
                {
                    num = (double.Parse(Red_define_Value.Text.ToString().Trim()) - double.Parse(Red_define_Value_point.Text.ToString().Trim())).ToString();
                }
                catch
                {
                    return;
                }
                foreach (Control c in Red_pointX1.Parent.Controls)
                {
                    if (i == 4)
                        c.Text = "%(含"+num+"%)";

                    //商环Textbox放入数组中，便于调整
                    if (i >= 5)
                    {
                        scoreRange[i - 5] = c;
                    }
                    i++;
                }
            }
            else
            {
                foreach (Control c in Red_pointX1.Parent.Controls)
                {
                    if (i == 4)
                        c.Text = "%";

                    //商环Textbox放入数组中，便于调整
                    if (i >= 5)
                    {
                        scoreRange[i - 5] = c;
                    }
                    i++;
                }
            }
            j = labelPercent.Width;
            for (int k = 0; k < 6; k++)
            {
                //重新调整商环节点位置
                scoreRange[k].Location = new System.Drawing.Point(labelPercent.Left + j, scoreRange[k].Top);
                j += scoreRange[k].Width;
            }
        }
        #endregion
        #region 全部赋值，先区间取值函数
        /// <summary>
        /// Fills the cost panel from ScoreCalculation. Minuend, Subtrahend and Divisor codes "01"
        /// to "05" each set their combo text to the matching price label, and any other code leaves
        /// the text unchanged. A null ScoreCalculation or CostPerformance throws into the catch,
        /// which resets the three combos to defaults and selects rb1, overwriting text already set.
        /// tb1 keeps a value only when the throw came after it was written, as with a null
        /// CostPerformance.
        /// </summary>
        private void init_ScoreCosta()
        {
            try
            {
                #region 减数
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
                }
                #endregion
                #region 被减数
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
                }
                #endregion
                #region 除数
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
                }
                #endregion

                #region 基准价降低单位(新增）
                string Text="";
                // The inner catch keeps a failed read from abandoning the rest of the setup, and a
                // null value becomes empty text.
                try
                {
                    Text= factor.PriceFormula.ScoreCalculation.PriceScorePoint;
                }
                catch
                {
                }
                if (Text == null)
                    Text = "";
                this.pan_Score_Cost_tb1.Text = Text;
                
                #endregion
                #region 计算价得分计算方式
                // ScoreBase "01" picks rb1 and "02" picks rb2. Any other value leaves both buttons
                // as they were.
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
                #endregion

            }
            catch
            {
                #region 减数
                this.pan_Score_Cost_cb1.Text = "评标价";
                #endregion
                #region 被减数
                this.pan_Score_Cost_cb2.Text = "评标基准价";
                #endregion
                #region 除数
                this.pan_Score_Cost_cb3.Text = "评标基准价";
                #endregion
                #region 且数组评分选择方式
                this.pan_Score_Cost_rb1.Checked = true;
                this.pan_Score_Cost_rb2.Checked = false;
                #endregion
            }

        }
        /// <summary>
        /// Fills the line panel like the cost panel, then restores the deviation settings from
        /// LinearDeviate. The range type picks one of three sub-panels, the reduce type picks a
        /// lowest score or a maximum deduction, and each stored item becomes a row in the high or
        /// low list. A null LinearDeviate or an empty type selects the full-score range and
        /// lowest-score options. The catch resets only the three combo texts, so fields and rows
        /// set before an exception stay.
        /// </summary>
        private void Init_ScoreLine()
        {


            try
            {
                #region 减数
                switch (this.factor.PriceFormula.ScoreCalculation.Minuend)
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
                }
                #endregion
                #region 被减数
                switch (this.factor.PriceFormula.ScoreCalculation.Subtrahend)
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
                }
                #endregion
                #region 除数
                switch (this.factor.PriceFormula.ScoreCalculation.Divisor)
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
                }
                #endregion

                #region A.评标价降低0.01(新增）
                string Text="";
                try
                {
                    Text =factor.PriceFormula.ScoreCalculation.PriceScorePoint;
                }
                catch
                {
                }
                if (Text == null)
                    Text = "";
                this.txtScoreLinePriceScorePoint.Text =Text;

                #endregion
                #region B.评标价降低单位减1(新增）
                this.txtScoreLineDeviateRatePoint.Text = this.factor.PriceFormula.ScoreCalculation.DeviateRatePoint;
                #endregion
                #region C.偏离类型
                if (this.factor.PriceFormula.ScoreCalculation.LinearDeviate != null && !String.IsNullOrEmpty(this.factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType))
                {
                    // The range-type handlers are called with null sender and args because they
                    // only toggle selection and visibility. "01" fills the minimum and maximum
                    // boxes of the conditional full-score panel, and "02" fills the four boxes of
                    // the other-score panel. "00" and unknown codes fall back to full score.
                    switch (this.factor.PriceFormula.ScoreCalculation.LinearDeviate.DefaultRangeType)
                    {
                        case "00":
                            rbRangeTypeFullScore_defineEenterHandler(null, null);
                            break;
                        case "01":
                            //初始化历史数据
                            this.txtFullScoreLineDeviateRangeMin.Text = this.factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMin;
                            this.txtFullScoreLineDeviateRangeMax.Text = this.factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMax;
                            rbRangeTypeConditionFullScore_defineEenterHandler(null, null);
                            break;
                        case "02":
                            //初始化历史数据
                            this.txtScoreLineDeviateRangeMin.Text = this.factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMin;
                            this.txtScoreLineDeviateRangeMax.Text = this.factor.PriceFormula.ScoreCalculation.LinearDeviate.DeviateRangeMax;
                            this.txtScoreLineInDeviateRangeScore.Text = this.factor.PriceFormula.ScoreCalculation.LinearDeviate.InDeviateRangeScore;
                            this.txtScoreLineOtherDeviateRangeBaseScore.Text = this.factor.PriceFormula.ScoreCalculation.LinearDeviate.OtherDeviateRangeBaseScore;
                            rbRangeTypeConditionOtherScore_defineEenterHandler(null, null);
                            break;
                        default:
                            rbRangeTypeFullScore_defineEenterHandler(null, null);
                            break;
                    }


                }
                else
                {
                    rbRangeTypeFullScore_defineEenterHandler(null, null);
                }
                #endregion
                #region D.减扣类型
                if (this.factor.PriceFormula.ScoreCalculation.LinearDeviate != null && !String.IsNullOrEmpty(this.factor.PriceFormula.ScoreCalculation.LinearDeviate.ReduceMinScoreType))
                {
                    // "01" selects the maximum deduction option, and "00" or any other code
                    // selects the lowest score. Both boxes are filled either way, so switching
                    // options later shows the stored value.
                    switch (this.factor.PriceFormula.ScoreCalculation.LinearDeviate.ReduceMinScoreType)
                    {
                        case "00":
                            rbLowestScore_defineEenterHandler(null, null);
                            break;
                        case "01":
                            rbMaxReduceScore_defineEenterHandler(null, null);
                            break;
                        default:
                            rbLowestScore_defineEenterHandler(null, null);
                            break;
                    }
                    this.txtLowestScore.Text = this.factor.PriceFormula.ScoreCalculation.LinearDeviate.MinScore;
                    this.txtMaxReduceScore.Text = this.factor.PriceFormula.ScoreCalculation.LinearDeviate.MaxReduceScore;
                }
                else
                {
                    rbLowestScore_defineEenterHandler(null, null);
                }
                #endregion

                #region 加载呈递小界面
                // Items are routed one by one: an IsHighDeviate of exactly "true", compared
                // case-sensitively, goes to the high list, and anything else to the low list. Each
                // new row is built with the previous row of its own list, so the two chains stay
                // separate even when items alternate.
                if (this.factor.PriceFormula.ScoreCalculation.LinearDeviate != null && this.factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList != null && this.factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem.Count > 0)
                {
                    CtrlScoreLineHighDeviate preControl1 = null;
                    CtrlScoreLineLowDeviate preControl2 = null;
                    for (int i = 0; i < this.factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem.Count; i++)
                    {
                        // Count is read before the new row is added. The scroll target is the
                        // interval plus one row height per existing control plus one more: with
                        // two controls already in the panel, 2 + 31 × 3 = 95.
                        int interval = 2;//间距 
                        int height = 31;//高度
                        if (this.factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i].IsHighDeviate == "true")
                        {
                            #region 加载高
                            FlowLayoutPanel fp = this.flpScoreLineHighDeviate;
                            int controlsCount = fp.Controls.Count;//控件总个数                            
                            // Once any high row loads, the placeholder label is hidden and stays
                            // hidden for the rest of the loop.
                            this.pan_Score_Line_FLP1_lb1.Visible = false;
                            CtrlScoreLineHighDeviate subControlPanelScoreLine = new CtrlScoreLineHighDeviate(preControl1, this.factor, this.factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i]);
                            subControlPanelScoreLine.deleteControlPanelScoreLine += new System.EventHandler(this.DeleteControlPanel_ScoreLine_1);
                            fp.Controls.Add(subControlPanelScoreLine);
                            fp.AutoScrollPosition = new Point(0, interval + (height * (controlsCount + 1)));
                            preControl1 = subControlPanelScoreLine;
                            #endregion
                        }
                        else
                        {
                            #region 加载低
                            FlowLayoutPanel fp = this.flpScoreLineLowDeviate;
                            int controlsCount = fp.Controls.Count;//控件总个数
                            this.pan_Score_Line_FLP2_lb1.Visible = false;
                            CtrlScoreLineLowDeviate subControlPanelScoreLine = new CtrlScoreLineLowDeviate(preControl2, this.factor, this.factor.PriceFormula.ScoreCalculation.LinearDeviate.CdeviateItemList.DeviateItem[i]);
                            subControlPanelScoreLine.deleteControlPanelScoreLine += new System.EventHandler(this.DeleteControlPanel_ScoreLine_2);
                            preControl2 = subControlPanelScoreLine;
                            fp.Controls.Add(subControlPanelScoreLine);
                            fp.AutoScrollPosition = new Point(0, interval + (height * (controlsCount + 1)));
                            #endregion
                        }
                    }
                }

                #endregion
            }
            catch
            {
                #region 减数
                this.pan_Score_Line_cb1.Text = "评标价";
                #endregion
                #region 被减数
                this.pan_Score_Line_cb2.Text = "评标基准价";
                #endregion
                #region 除数
                this.pan_Score_Line_cb3.Text = "评标基准价";
                #endregion
            }
        }

        /// <summary>
        /// Each of the three range-type handlers selects its own tab and shows only its panel, so
        /// the three options stay mutually exclusive however they are invoked.
        /// </summary>
        private void rbRangeTypeFullScore_defineEenterHandler(object sender, EventArgs e)
        {
            rbRangeTypeFullScore.IsSelected = true;
            rbRangeTypeConditionFullScore.IsSelected = false;
            rbRangeTypeConditionOtherScore.IsSelected = false;

            pnlRangeTypeFullScore.Visible = true;
            pnlRangeTypeConditionFullScore.Visible = false;
            pnlRangeTypeConditionOtherScore.Visible = false;
        }
        private void rbRangeTypeConditionFullScore_defineEenterHandler(object sender, EventArgs e)
        {
            rbRangeTypeFullScore.IsSelected = false;
            rbRangeTypeConditionFullScore.IsSelected = true;
            rbRangeTypeConditionOtherScore.IsSelected = false;

            pnlRangeTypeFullScore.Visible = false;
            pnlRangeTypeConditionFullScore.Visible = true;
            pnlRangeTypeConditionOtherScore.Visible = false;
        }
        private void rbRangeTypeConditionOtherScore_defineEenterHandler(object sender, EventArgs e)
        {
            rbRangeTypeFullScore.IsSelected = false;
            rbRangeTypeConditionFullScore.IsSelected = false;
            rbRangeTypeConditionOtherScore.IsSelected = true;

            pnlRangeTypeFullScore.Visible = false;
            pnlRangeTypeConditionFullScore.Visible = false;
            pnlRangeTypeConditionOtherScore.Visible = true;
        }
        /// <summary>
        /// Shows and enables the maximum deduction input and hides the lowest score input and its
        /// label. The hidden box's Enabled state is left as it was.
        /// </summary>
        private void rbMaxReduceScore_defineEenterHandler(object sender, EventArgs e)
        {
            this.rbMaxReduceScore.IsSelected = true;
            this.rbLowestScore.IsSelected = false;
            this.txtMaxReduceScore.Enabled = true;
            this.txtMaxReduceScore.Visible = true;
            this.lblMaxReduceScore.Visible = true;
            this.txtLowestScore.Visible = false;
            this.lblLowestScore.Visible = false;
        }
        /// <summary>
        /// Opposite of the handler above: the lowest score input is shown and enabled while the
        /// maximum deduction pair is hidden.
        /// </summary>
        private void rbLowestScore_defineEenterHandler(object sender, EventArgs e)
        {
            this.rbMaxReduceScore.IsSelected = false;
            this.rbLowestScore.IsSelected = true;
            this.txtMaxReduceScore.Visible = false;
            this.lblMaxReduceScore.Visible = false;
            this.txtLowestScore.Enabled = true;
            this.txtLowestScore.Visible = true;
            this.lblLowestScore.Visible = true;
        }
        /// <summary>
        /// Adds an empty row to the high deviation list after scanning the existing rows. If any
        /// row reports an empty value, the restriction dialog opens borderless and topmost at the
        /// mouse position and nothing is added, though the placeholder label has already been
        /// hidden. Otherwise the new row is chained to the last row found, wired to the delete
        /// handler and added, and the panel scrolls down. Exceptions are only logged by their
        /// message.
        /// </summary>
        private void AddControlPanel_ScoreLine_1(object sender, System.EventArgs e)
        {
            try
            {
                bool flag = false;
                #region 隐藏文字Lb_1
                this.pan_Score_Line_FLP1_lb1.Visible = false;
                CtrlScoreLineHighDeviate preControl = null;
                #endregion
                foreach (var control in this.flpScoreLineHighDeviate.Controls)
                {
                    if (control is CtrlScoreLineHighDeviate)
                    {
                        CtrlScoreLineHighDeviate tmpControl = ((CtrlScoreLineHighDeviate)control);
                        if (tmpControl.HasEmptyValue())
                        {
                            flag = true;
                            break;
                        }
                        preControl = tmpControl;
                    }
                }
                if (flag)
                {
                    Frm_restrictiveConditon frm = new Frm_restrictiveConditon();
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    frm.TopMost = true;
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.ShowDialog();
                    frm.Dispose();
                    return;
                }
                // preControl is the last row seen in the scan. With no rows it stays null and the
                // new row starts the chain.
                CtrlScoreLineHighDeviate subControlPanel = new CtrlScoreLineHighDeviate(preControl, this.factor);
                subControlPanel.deleteControlPanelScoreLine += new System.EventHandler(this.DeleteControlPanel_ScoreLine_1);
                #region 加载子面板
                this.flpScoreLineHighDeviate.Controls.Add(subControlPanel);
                int interval = 2;//间距 
                int height = 31;//高度
                FlowLayoutPanel fp = this.flpScoreLineHighDeviate;
                // Here the count is taken after the add, so the offset is one row further than in
                // Init_ScoreLine: three controls give 2 + 31 × 4 = 126.
                int controlsCount = fp.Controls.Count;//控件总个数
                fp.AutoScrollPosition = new Point(0, interval + (height * (controlsCount + 1)));
                #endregion
                fp.Refresh();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Count is read before removal, so a count of 2 means one control remains afterwards, and
        /// the placeholder label is shown again. The label is shown before the cast, so a sender
        /// that is not a high deviation row still shows it, then throws, is logged and removes
        /// nothing. Remove detaches the row without disposing it.
        /// </summary>
        private void DeleteControlPanel_ScoreLine_1(object sender, System.EventArgs e)
        {
            try
            {
                if (this.flpScoreLineHighDeviate.Controls.Count == 2)
                {
                    this.pan_Score_Line_FLP1_lb1.Visible = true;
                }
                CtrlScoreLineHighDeviate control = (CtrlScoreLineHighDeviate)sender;
                this.flpScoreLineHighDeviate.Controls.Remove(control);
                this.flpScoreLineHighDeviate.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Hands the label to LabelMouseOverForeColor, which holds all of this method's behavior.
        /// </summary>
        private void init_ScoreLine_2(FlowLayoutPanel gbb, Label lb)
        {
            LabelMouseOverForeColor(lb);
        }
        
        #endregion
        #endregion
    }
}
