/*
 * Drives the price formula's range settings: the button handlers decide which child panel of
 * pan_Range is visible and record a baseRangeType code, and the init methods copy values from
 * factor.PriceFormula.SpecimenRange into each panel's controls. The count method keeps a growing
 * list of condition rows in a FlowLayoutPanel, which are built by newControlGroupBox_RangeCount
 * and added or removed by the label click handlers. TextChanged handlers push typed numbers up to
 * a minimum and keep mirror labels and the controls after them in step. factor must be loaded
 * before the init methods run, because most of them read it inside a try and fall back to defaults
 * if reading throws. Rows and numTextBox_TextChanged share the lb_num and lb_num_m fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormulaRALVOBEX
    {

        #region 按钮点击切换

        /// <summary>
        /// Marks only uc_RangeScatter as selected, then shows pan_Range_Scatter and hides every
        /// other Panel directly inside pan_Range. pan_RangeLine is skipped, so its visibility never
        /// changes here. baseRangeType becomes "02" only when a child with that exact name is
        /// found.
        /// </summary>
        private void btn_RangeScatter_Click(object sender, EventArgs e)
        {
            uc_RangeCount.IsSelected = false;
            uc_RangeScatter.IsSelected = true;
            uc_RangeLimit.IsSelected = false;
            uc_SequentialispersionMethod.IsSelected = false;
            uc_RangeOther.IsSelected = false;
            Control pcl1 = pan_Range;
            foreach (Control p in pcl1.Controls)
            {
                // The test compares the exact runtime type name, so controls of other types and
                // subclasses of Panel are neither shown nor hidden.
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" && p.Name != "pan_RangeLine")
                {
                    if (p.Name == "pan_Range_Scatter")
                    {
                        p.Visible = true;
                        baseRangeType = "02";
                    }
                    else
                    {
                        p.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the scatter button: only uc_RangeLimit is marked selected,
        /// pan_Range_LimitRange is shown and baseRangeType becomes "05".
        /// </summary>
        private void btn_RangeLimit_Click(object sender, EventArgs e)
        {
            uc_RangeCount.IsSelected = false;
            uc_RangeScatter.IsSelected = false;
            uc_RangeLimit.IsSelected = true;
            uc_SequentialispersionMethod.IsSelected = false;
            uc_RangeOther.IsSelected = false;
            Control pcl1 = pan_Range;
            foreach (Control p in pcl1.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" && p.Name != "pan_RangeLine")
                {
                    if (p.Name == "pan_Range_LimitRange")
                    {
                        p.Visible = true;
                        baseRangeType = "05";
                    }
                    else
                    {
                        p.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern again: only uc_RangeOther is marked selected, pan_Range_Other is shown and
        /// baseRangeType becomes "03".
        /// </summary>
        private void btn_RangeOther_Click(object sender, EventArgs e)
        {
            uc_RangeCount.IsSelected = false;
            uc_RangeScatter.IsSelected = false;
            uc_RangeLimit.IsSelected = false;
            uc_SequentialispersionMethod.IsSelected = false;
            uc_RangeOther.IsSelected = true;
            Control pcl1 = pan_Range;
            foreach (Control p in pcl1.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" && p.Name != "pan_RangeLine")
                {
                    if (p.Name == "pan_Range_Other")
                    {
                        p.Visible = true;
                        baseRangeType = "03";
                    }
                    else
                    {
                        p.Visible = false;
                    }
                }
            }
        }
        #endregion

        # region 初始化有效标范围统计数量

        /// <summary>
        /// 初始化有效标范围统计数量
        /// </summary>
        public void init_RangeCount(FlowLayoutPanel gbb, Label lb)
        {
            // Styles the label like a link. Each click then runs newGroupBox_RangeCount, which
            // adds another condition row next to the existing ones.
            lb.ForeColor = System.Drawing.Color.DodgerBlue;
            LabelMouseOverForeColor(lb);
            lb.Click += new System.EventHandler(this.newGroupBox_RangeCount);
            // point_y is never changed, so every restored row is created with the same requested
            // location; the FlowLayoutPanel arranges its children in its own flow order.
            int point_y = 2;
            try
            {
                pan_Range_Count_tb1.Text = factor.PriceFormula.SpecimenRange.Count.DefaultScore;
                // A non-null ConditionList selects rb2 and rebuilds one row per Condition. A null
                // list selects rb1 and adds no rows at all.
                if (factor.PriceFormula.SpecimenRange.Count.ConditionList != null)
                {
                    pan_Range_Count_rb1.Checked = false;
                    pan_Range_Count_rb2.Checked = true;
                    foreach (Ccondition c in factor.PriceFormula.SpecimenRange.Count.ConditionList.Condition)
                    {
                        int num = 0;
                        // The new row is appended first, and the loop below counts through
                        // gbb.Controls to find it as the last child. For example, with two rows
                        // already present, num reaches 3 at the third control, which is the new
                        // row.
                        gbb.Controls.Add(newControlGroupBox_RangeCount(new System.Drawing.Point(200, point_y), new System.Drawing.Size(825, 90)));
                        foreach (Control gb in gbb.Controls)
                        {
                            num++;
                            if (num == gbb.Controls.Count)
                            {
                                // gb is the wrapper Panel, whose only child is the GroupBox, so p1
                                // walks the GroupBox's controls in the order they were added.
                                foreach (Control p in gb.Controls)
                                {
                                    int n = 1;
                                    foreach (Control p1 in p.Controls)
                                    {
                                        if (p1.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            // Include "00" shows 大于 (greater than) and "01" shows
                                            // 大于等于 (greater than or equal). Any other value leaves
                                            // the combo text as the row builder set it.
                                            if (c.Include == "00") p1.Text = "大于";
                                            if (c.Include == "01") p1.Text = "大于等于";
                                        }
                                        if (p1.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            // n counts TextBoxes in the order they were added: the
                                            // first holds the supplier threshold, the second how
                                            // many highest prices to drop and the third how many
                                            // lowest. For example, MorethanCount "6",
                                            // FilterHighest "1" and FilterLowest "2" fill them in
                                            // that order.
                                            if (n == 1) p1.Text = c.MorethanCount;
                                            if (n == 2) p1.Text = c.FilterHighest;
                                            if (n == 3) p1.Text = c.FilterLowest;
                                            n++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    pan_Range_Count_rb1.Checked = true;
                    pan_Range_Count_rb2.Checked = false;
                }
            }
            catch
            {
                // If anything in the try throws, for example a null SpecimenRange or Count, one
                // default row is added and rb2 is selected. Rows that were added before the
                // exception stay in front of it.
                gbb.Controls.Add(newControlGroupBox_RangeCount(new System.Drawing.Point(200, point_y), new System.Drawing.Size(825, 90)));
                pan_Range_Count_rb1.Checked = false;
                pan_Range_Count_rb2.Checked = true;
            }
        }

        #endregion

        #region 新增在有效标范围统计数量字段容器

        /// <summary>
        /// 新增在有效标范围统计数量字段容器
        /// </summary>
        /// <param name="pt">原点</param>
        /// <param name="sz">大小</param>
        private Panel newControlGroupBox_RangeCount(System.Drawing.Point pt, System.Drawing.Size sz)
        {
            // The three number boxes share the integer key and leave handlers. The threshold box
            // also gets numTextBox_TextChanged, which sets a minimum of 3 and mirrors the value.
            // The two removal boxes get numSumTextBox_TextChanged, which refills "1" when emptied.
            KeyPressEventHandler keyp = new KeyPressEventHandler(TextBoxIsInt32_KeyPress);
            EventHandler leave = new EventHandler(TextBoxIsInt32_Leave);
            EventHandler eventchange = new EventHandler(numTextBox_TextChanged);
            EventHandler eventchangeSum = new EventHandler(numSumTextBox_TextChanged);
            GroupBox gb = new GroupBox();
            gb.Location = pt;
            gb.Size = sz;
            gb.Text = "";
            gb.Visible = true;
            gb.Font = new System.Drawing.Font("微软雅黑", 10.5f);
            // Builds one sentence across labels and inputs: when valid suppliers are [combo] [N],
            // remove [a] highest and [b] lowest valid prices and take all the rest.
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(9, 21), new System.Drawing.Size(93, 20), null, "当有效供应商"));
            List<string> li = new List<string>();
            li.Add("大于"); li.Add("大于等于");
            gb.Controls.Add(newControlComBox(new System.Drawing.Point(102, 17), new System.Drawing.Size(79, 28), null, li));
            gb.Controls.Add(newControlTextBox(new System.Drawing.Point(183, 18), new System.Drawing.Size(41, 26), null, "5", keyp, leave, eventchange));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(222, 21), new System.Drawing.Size(68, 20), null, "家时,去掉"));
            gb.Controls.Add(newControlTextBox(new System.Drawing.Point(290, 18), new System.Drawing.Size(41, 26), null, "1", keyp, leave, eventchangeSum));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(330, 21), new System.Drawing.Size(65, 20), null, "个最高和"));
            gb.Controls.Add(newControlTextBox(new System.Drawing.Point(395, 18), new System.Drawing.Size(41, 26), null, "1", keyp, leave, eventchangeSum));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(435, 21), new System.Drawing.Size(289, 20), null, "个最低有效评标价，取剩余所有有效评标价；"));
            // Only a row created while p_Range_Condition has no children gets the second line,
            // "when valid suppliers are fewer than N, take all valid prices". lb_num and lb_num_m
            // are then reassigned to that row's labels.
            if (!(p_Range_Condition.Controls.Count > 0))
            {
                gb.Controls.Add(newControlLabel(new System.Drawing.Point(11, 56), new System.Drawing.Size(121, 20), null, "当有效供应商小于"));
                lb_num = newControlLabel(new System.Drawing.Point(130, 56), new System.Drawing.Size(20, 20), null, "5");
                gb.Controls.Add(lb_num);
                // Places the trailing text right after the number label at x = 125 + lb_num.Width;
                // with the 20-pixel label that is 145.
                lb_num_m = newControlLabel(new System.Drawing.Point(125 + lb_num.Width, 56), new System.Drawing.Size(170, 20), null, "家时，取全部有效评标价");
                gb.Controls.Add(lb_num_m);
            }
            EventHandler eventClick = new EventHandler(deleteGroupBox_RangeCount);
            // The delete link sits inside the GroupBox. deleteGroupBox_RangeCount climbs two
            // parents from it to reach the wrapper Panel.
            gb.Controls.Add(newControlLabelButton(new System.Drawing.Point(600, 60), new System.Drawing.Size(93, 20), null, "删除当前条件", eventClick));
            // Wraps the GroupBox in a Panel 5 pixels wider, with the box at x = 5, so an 825-wide
            // box gives an 830-wide row. The Anchor makes the box follow later width changes of
            // the wrapper, which the add and delete handlers rely on.
            Panel pl = new Panel();
            pl.Size = new System.Drawing.Size(gb.Width + 5, gb.Height);
            gb.Location = new System.Drawing.Point(5, 0);
            gb.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            pl.Location = pt;
            pl.Visible = true;
            pl.Controls.Add(gb);
            return pl;
        }

        #endregion

        #region 删除当前范围统计数量字段

        /// <summary>
        /// 删除当前范围统计数量字段
        /// </summary>
        /// <param name="sender">容器</param>
        private void deleteGroupBox_RangeCount(object sender, EventArgs e)
        {
            // The label's parent is the GroupBox and its parent the wrapper Panel, so g is the
            // whole row and pl the list that holds it.
            Label l = (Label)sender;
            Control g = (Control)l.Parent.Parent;
            Control pl = g.Parent;
            pl.Controls.Remove(g);
            // The Dispose call is queued with BeginInvoke, so the row whose label is still raising
            // this Click is not disposed during its own event.
            pl.BeginInvoke(new MethodInvoker(g.Dispose));
            // Estimates the content height as 2 + 90 per remaining Panel; three remaining rows
            // give 272. If that exceeds the container height, children are narrowed to 815 to
            // leave room for a scrollbar, otherwise they are set to 830.
            int count = 2;
            int pcHeight = 90;
            foreach (Control p in pl.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    count = count + pcHeight;
                }
            }
            if (count > pl.Height)
            {
                foreach (Control p in pl.Controls)
                {
                    p.Width = 815;
                }
            }
            else
            {
                foreach (Control p in pl.Controls)
                {
                    p.Width = 830;
                }
            }
            pl.Refresh();
        }

        #endregion

        #region 新增在有效标范围统计数量字段

        /// <summary>
        /// 新增在有效标范围统计数量字段
        /// </summary>
        /// <param name="sender">容器</param>
        private void newGroupBox_RangeCount(object sender, EventArgs e)
        {
            // Walks from the clicked label's grandparent to the FlowLayoutPanel named
            // p_Range_Condition. While doing so it sums the estimated row height and checks
            // whether any row has an empty text box.
            Label l = (Label)sender;
            Control g = null;
            int count = 2;
            int pcHeight = 90;
            bool IsVoid = false;
            foreach (Control p in l.Parent.Parent.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && p.Name == "p_Range_Condition")
                {
                    foreach (Control p1 in p.Controls)
                    {
                        if (p1.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            count = count + pcHeight;
                            foreach (Control p2 in p1.Controls)
                            {
                                foreach (Control p3 in p2.Controls)
                                {
                                    if (p3.GetType().ToString() == "System.Windows.Forms.TextBox" && p3.Text.ToString().Trim() == "")
                                    {
                                        IsVoid = true;
                                        // This break only leaves the innermost loop; the other
                                        // rows are still scanned, but IsVoid stays true once set.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    g = (Control)p;
                    break;
                }
            }
            if (IsVoid)
            {
                // With any empty box present, no row is added. Frm_restrictiveConditon is shown
                // instead as a borderless, topmost modal dialog at the mouse pointer and disposed
                // when it closes.
                Frm_restrictiveConditon fmpc = new Frm_restrictiveConditon();
                fmpc.StartPosition = FormStartPosition.Manual;
                fmpc.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                fmpc.TopMost = true;
                fmpc.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                fmpc.ShowDialog();
                fmpc.Dispose();
            }
            else
            {
                // count already covers the existing rows, so count + 90 is the height with the new
                // row. For example, with a container 300 high and two rows, 182 + 90 = 272 fits,
                // so the new box is 825 wide; with three rows, 362 does not fit, existing rows
                // shrink to 815 and the new box is 810.
                if (count + pcHeight > g.Height)
                {
                    foreach (Control p in g.Controls)
                    {
                        if (p.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            p.Width = 815;
                        }
                    }
                    g.Controls.Add(newControlGroupBox_RangeCount(new System.Drawing.Point(10, count), new System.Drawing.Size(810, 90)));
                }
                else
                {
                    g.Controls.Add(newControlGroupBox_RangeCount(new System.Drawing.Point(10, count), new System.Drawing.Size(825, 90)));
                }
                FlowLayoutPanel fl1 = (FlowLayoutPanel)g;
                // Scrolls so the new row, which starts at the estimated offset count, comes into
                // view.
                fl1.AutoScrollPosition = new System.Drawing.Point(0, count);
            }
        }

        # endregion

        #region 数值文本框区间变化事件

        private void numTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            // Writing Text here raises TextChanged again; "3" passes the check, so the second pass
            // changes nothing. Text that is not an integer in range also becomes "3".
            if (t.Text.ToString().Trim() == "") t.Text = "3";
            else
            {
                int v;
                if (!Int32.TryParse(t.Text.ToString().Trim(), out v) || v < 3) t.Text = "3";
            }
            // index follows the GroupBox's add order. In the first row, 9 is the "fewer than"
            // number label and 10 the text after it. Other rows have only nine children, so
            // indexes 9 and 10 are never reached and the fields keep their last labels.
            int index = 0;
            foreach (Control p in t.Parent.Controls)
            {
                // Copies the threshold into the "fewer than" label, so typing 7 in the first row
                // makes that line read fewer than 7.
                if (index == 9) { p.Text = t.Text; lb_num = p as Label; }
                if (index > 12) { break; }
                if (index == 10) lb_num_m = p as Label;
                index++;
            }
            // Moves the trailing text to just after lb_num, using lb_num's current width.
            lb_num_m.Location = new System.Drawing.Point(125 + lb_num.Width, 56);
        }

        /// <summary>
        /// Only an empty box is refilled, with "1". Other text is not checked in this handler.
        /// </summary>
        private void numSumTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t.Text.ToString().Trim() == "")
            {
                t.Text = "1";
            }
        }

        #endregion

        # region 初始化序号离散度法最低有效价格(个中选评标价)

        /// <summary>
        /// 初始化序号离散度法最低有效价格(个中选评标价)
        /// </summary>
        private void init_RangeSequentialispersionMethod()
        {
            // Defaults are set before the try block. Because the catch is empty, any failure keeps
            // the defaults plus whatever was filled in before it.
            tbSSMLimitCount.Text = "3";
            cmbSSMOne.Text = "大于等于";
            tbSSMOne.Text = "";
            cmbSSMTwo.Text = "大于等于";
            tbSSMTwo.Text = "";
            cmbSSMThree.Text = "大于等于";
            tbSSMThree.Text = "";
            try
            {
                // A null or empty SupplierNum writes "", replacing the default "3". The "3" stays
                // only if the chain above throws first.
                tbSSMLimitCount.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.GoodsDispersionRange.SupplierNum) ? "" : factor.PriceFormula.SpecimenRange.GoodsDispersionRange.SupplierNum;
                if (factor.PriceFormula.SpecimenRange.GoodsDispersionRange.SpecimenFilterConditionItemList != null)
                {
                    // IsRemoveLow is matched without regard to case, and null counts as "", so
                    // items that are neither "true" nor "false" are ignored. When several items
                    // share a flag and CompareType, the last one wins.
                    foreach (CspecimenFilterConditionItem fc in factor.PriceFormula.SpecimenRange.GoodsDispersionRange.SpecimenFilterConditionItemList)
                    {
                        if ((fc.IsRemoveLow ?? "").ToLower() == "true")
                        {
                            switch (fc.CompareType)
                            {
                                case "SECOND_FIRST":
                                    // An empty or case-insensitive "true" Include shows 大于等于; any
                                    // other non-empty value shows 大于. The same rule applies to
                                    // every combo set from Include below.
                                    cmbSSMThree.Text = string.IsNullOrEmpty(fc.Include) ? "大于等于" : fc.Include.ToLower() == "true" ? "大于等于" : "大于";
                                    tbSSMThree.Text = string.IsNullOrEmpty(fc.DeviationPercent) ? "" : fc.DeviationPercent;
                                    break;
                            }
                        }
                        // With IsRemoveLow "false", SECOND_FIRST fills row one and THIRD_SECOND
                        // fills row two. Other compare types are ignored, as is anything but
                        // SECOND_FIRST in the "true" branch above.
                        if ((fc.IsRemoveLow ?? "").ToLower() == "false")
                        {
                            switch (fc.CompareType)
                            {
                                case "SECOND_FIRST":
                                    cmbSSMOne.Text = string.IsNullOrEmpty(fc.Include) ? "大于等于" : fc.Include.ToLower() == "true" ? "大于等于" : "大于";
                                    tbSSMOne.Text = string.IsNullOrEmpty(fc.DeviationPercent) ? "" : fc.DeviationPercent;
                                    break;
                                case "THIRD_SECOND":
                                    cmbSSMTwo.Text = string.IsNullOrEmpty(fc.Include) ? "大于等于" : fc.Include.ToLower() == "true" ? "大于等于" : "大于";
                                    tbSSMTwo.Text = string.IsNullOrEmpty(fc.DeviationPercent) ? "" : fc.DeviationPercent;
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        # region 初始化范围统计极限法

        /// <summary>
        /// 初始化有效标范围统计极限法
        /// </summary>
        private void init_RangeScatterLimit()
        {
            // These defaults match the rule in LimitTextBox_TextChanged: a count of 3 is mirrored
            // as 3, and the reduced label shows the count minus one, which is 2.
            tbLimitCount.Text = "3";
            lbLimitCount.Text = "3";
            lbLimitCountReduce.Text = "2";
            cbLimitFirst.Text = "大于等于";
            tbLimitFirst.Text = "";
            // The second condition is the downward bound, so its default and its mapping below use
            // 小于等于 (less than or equal) and 小于 (less than).
            cbLimitSecond.Text = "小于等于";
            tbLimitSecond.Text = "";
            cbLimitThird.Text = "大于等于";
            tbLimitThird.Text = "";
            cbLimitFourth.Text = "大于等于";
            tbLimitFourth.Text = "";
            cbLimitFifth.Text = "大于等于";
            tbLimitFifth.Text = "";
            cbLimitSixth.Text = "大于等于";
            tbLimitSixth.Text = "";
            cbLimitSeventh.Text = "大于等于";
            tbLimitSeventh.Text = "";
            cbLimitEigth.Text = "大于等于";
            tbLimitEigth.Text = "";
            cbLimitNinth.Text = "大于等于";
            tbLimitNinth.Text = "";
            cbLimitTenth.Text = "大于等于";
            tbLimitTenth.Text = "";
            tbLimitScore.Text = "";
            try
            {
                // As in the sequential method, an empty SupplierNum blanks the box instead of
                // keeping the default "3".
                tbLimitCount.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.SupplierNum) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.SupplierNum;
                cbLimitFirst.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.IncludeUpFloatPercent) ? "大于等于" : factor.PriceFormula.SpecimenRange.DispersionRange.IncludeUpFloatPercent.ToLower() == "true" ? "大于等于" : "大于";
                tbLimitFirst.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.UpFloatPercent) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.UpFloatPercent;
                cbLimitSecond.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.IncludeDownFloatPercent) ? "小于等于" : factor.PriceFormula.SpecimenRange.DispersionRange.IncludeDownFloatPercent.ToLower() == "true" ? "小于等于" : "小于";
                tbLimitSecond.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.DownFloatPercent) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.DownFloatPercent;
                if (factor.PriceFormula.SpecimenRange.DispersionRange.SpecimenFilterConditionItemList != null)
                {
                    // Items with IsRemoveLow "true" fill rows three, four and five for
                    // SECOND_FIRST, THIRD_SECOND and THIRD_FIRST. Items with "false" fill rows
                    // six, seven and eight in the same order. Other compare types are ignored.
                    foreach (CspecimenFilterConditionItem fc in factor.PriceFormula.SpecimenRange.DispersionRange.SpecimenFilterConditionItemList)
                    {
                        if ((fc.IsRemoveLow ?? "").ToLower() == "true")
                        {
                            switch (fc.CompareType)
                            {
                                case "SECOND_FIRST":
                                    cbLimitThird.Text = string.IsNullOrEmpty(fc.Include) ? "大于等于" : fc.Include.ToLower() == "true" ? "大于等于" : "大于";
                                    tbLimitThird.Text = string.IsNullOrEmpty(fc.DeviationPercent) ? "" : fc.DeviationPercent;
                                    break;
                                case "THIRD_SECOND":
                                    cbLimitFourth.Text = string.IsNullOrEmpty(fc.Include) ? "大于等于" : fc.Include.ToLower() == "true" ? "大于等于" : "大于";
                                    tbLimitFourth.Text = string.IsNullOrEmpty(fc.DeviationPercent) ? "" : fc.DeviationPercent;
                                    break;
                                case "THIRD_FIRST":
                                    cbLimitFifth.Text = string.IsNullOrEmpty(fc.Include) ? "大于等于" : fc.Include.ToLower() == "true" ? "大于等于" : "大于";
                                    tbLimitFifth.Text = string.IsNullOrEmpty(fc.DeviationPercent) ? "" : fc.DeviationPercent;
                                    break;
                            }
                        }
                        if ((fc.IsRemoveLow ?? "").ToLower() == "false")
                        {
                            switch (fc.CompareType)
                            {
                                case "SECOND_FIRST":
                                    cbLimitSixth.Text = string.IsNullOrEmpty(fc.Include) ? "大于等于" : fc.Include.ToLower() == "true" ? "大于等于" : "大于";
                                    tbLimitSixth.Text = string.IsNullOrEmpty(fc.DeviationPercent) ? "" : fc.DeviationPercent;
                                    break;
                                case "THIRD_SECOND":
                                    cbLimitSeventh.Text = string.IsNullOrEmpty(fc.Include) ? "大于等于" : fc.Include.ToLower() == "true" ? "大于等于" : "大于";
                                    tbLimitSeventh.Text = string.IsNullOrEmpty(fc.DeviationPercent) ? "" : fc.DeviationPercent;
                                    break;
                                case "THIRD_FIRST":
                                    cbLimitEigth.Text = string.IsNullOrEmpty(fc.Include) ? "大于等于" : fc.Include.ToLower() == "true" ? "大于等于" : "大于";
                                    tbLimitEigth.Text = string.IsNullOrEmpty(fc.DeviationPercent) ? "" : fc.DeviationPercent;
                                    break;
                            }
                        }
                    }
                }

                // Rows nine and ten and the score come straight from DispersionRange fields and
                // use the same Include rule. An exception earlier in the try leaves them at their
                // defaults.
                cbLimitNinth.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.IncludeHeightSecondFirstDeviationPercent) ? "大于等于" : factor.PriceFormula.SpecimenRange.DispersionRange.IncludeHeightSecondFirstDeviationPercent.ToLower() == "true" ? "大于等于" : "大于";
                tbLimitNinth.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.HeightSecondFirstDeviationPercent) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.HeightSecondFirstDeviationPercent;
                cbLimitTenth.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.IncludeHeightAvgDeviationPercent) ? "大于等于" : factor.PriceFormula.SpecimenRange.DispersionRange.IncludeHeightAvgDeviationPercent.ToLower() == "true" ? "大于等于" : "大于";
                tbLimitTenth.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.HeightAvgDeviationPercent) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.HeightAvgDeviationPercent;
                tbLimitScore.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.DefaultScore) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.DefaultScore;
            }
            catch
            {
            }
        }

        #endregion

        # region 范围统计极限法供应商数量文本变化事件

        /// <summary>
        /// 范围统计极限法供应商数量文本变化事件
        /// * 最低3家，增加“企业数量”变化
        /// </summary>
        private void LimitTextBox_TextChanged(object sender, EventArgs e)
        {
            // Sets a minimum of 3 suppliers. Empty, non-integer or smaller input becomes "3" with
            // labels 3 and 2; writing Text raises this event again, and "3" then takes the valid
            // branch with the same result.
            TextBox t = sender as TextBox;
            if (t.Text.ToString().Trim() == "")
            {
                t.Text = "3";
                lbLimitCount.Text = "3";
                lbLimitCountReduce.Text = "2";
            }
            else
            {
                int v;
                if (!Int32.TryParse(t.Text.ToString().Trim(), out v) || v < 3)
                {
                    t.Text = "3";
                    lbLimitCount.Text = "3";
                    lbLimitCountReduce.Text = "2";
                }
                else
                {
                    // For a valid count, one label mirrors it and the other shows it minus one;
                    // for example, 6 gives labels "6" and "5".
                    lbLimitCount.Text = t.Text;
                    lbLimitCountReduce.Text = (Int32.Parse(t.Text.ToString().Trim()) - 1).ToString();
                }
            }
            // The label widths may change with their text, so the controls after them are moved to
            // start where each label now ends.
            lbLimitCountBack.Left = lbLimitCount.Left + lbLimitCount.Width;
            plLimitCountReduceBack.Left = lbLimitCountReduce.Left + lbLimitCountReduce.Width;
        }
        #endregion

        # region 初始化有效标范围统计离散度

        /// <summary>
        /// 初始化有效标范围统计离散度
        /// </summary>
        private void init_RangeScatter()
        {
            try
            {
                // Copies four values with no conversion. If any read throws, all four boxes are
                // cleared, including those already filled.
                pan_Range_Scatter_tb1.Text = factor.PriceFormula.SpecimenRange.Dispersion.SupplierNum;
                pan_Range_Scatter_tb2.Text = factor.PriceFormula.SpecimenRange.Dispersion.HigherSecondPercent;
                pan_Range_Scatter_tb3.Text = factor.PriceFormula.SpecimenRange.Dispersion.LessThanSecondPercent;
                pan_Range_Scatter_tb4.Text = factor.PriceFormula.SpecimenRange.Dispersion.Score;
            }
            catch
            {
                pan_Range_Scatter_tb1.Text = "";
                pan_Range_Scatter_tb2.Text = "";
                pan_Range_Scatter_tb3.Text = "";
                pan_Range_Scatter_tb4.Text = "";
            }
        }

        #endregion

        # region 初始化有效标范围统计其他

        /// <summary>
        /// 初始化有效标范围统计其他
        /// </summary>
        private void init_RangeOther()
        {
            try
            {
                // A non-blank PriceCeiling selects rb1 and shows the value. A blank one selects
                // rb2 and leaves tb1 as it was.
                if (factor.PriceFormula.SpecimenRange.Other.PriceCeiling.ToString().Trim() != "")
                {
                    pan_Range_Other_Panel_rb1.Checked = true;
                    pan_Range_Other_Panel_rb2.Checked = false;
                    pan_Range_Other_tb1.Text = factor.PriceFormula.SpecimenRange.Other.PriceCeiling.ToString().Trim();
                }
                else
                {
                    pan_Range_Other_Panel_rb1.Checked = false;
                    pan_Range_Other_Panel_rb2.Checked = true;
                }
                // PriceCeilingType "01", "02" or "03" checks exactly one of the three radio
                // buttons. Any other value leaves them unchanged.
                switch (factor.PriceFormula.SpecimenRange.Other.PriceCeilingType.ToString().Trim())
                {
                    case "01":
                        pan_Range_Other_rb1.Checked = true;
                        pan_Range_Other_rb2.Checked = false;
                        pan_Range_Other_rb3.Checked = false;
                        break;
                    case "02":
                        pan_Range_Other_rb1.Checked = false;
                        pan_Range_Other_rb2.Checked = true;
                        pan_Range_Other_rb3.Checked = false;
                        break;
                    case "03":
                        pan_Range_Other_rb1.Checked = false;
                        pan_Range_Other_rb2.Checked = false;
                        pan_Range_Other_rb3.Checked = true;
                        break;
                }
                pan_Range_Other_tb2.Text = factor.PriceFormula.SpecimenRange.Other.DefaultScore;
                // When PriceCeilingPercent is null, tb3 to tb5 keep whatever they already held.
                if (factor.PriceFormula.SpecimenRange.Other.PriceCeilingPercent != null)
                {
                    pan_Range_Other_tb3.Text = factor.PriceFormula.SpecimenRange.Other.PriceCeilingPercent.PriceCeilingSupplierNum;
                    pan_Range_Other_tb4.Text = factor.PriceFormula.SpecimenRange.Other.PriceCeilingPercent.PriceCeilingLowPercent;
                    pan_Range_Other_tb5.Text = factor.PriceFormula.SpecimenRange.Other.PriceCeilingPercent.EffectiveSupplierNum;
                }
            }
            catch
            {
                // On any exception the panel falls back to rb2 and the first ceiling type. Text
                // boxes keep what was written before the failure.
                pan_Range_Other_Panel_rb1.Checked = false;
                pan_Range_Other_Panel_rb2.Checked = true;
                pan_Range_Other_rb1.Checked = true;
                pan_Range_Other_rb2.Checked = false;
                pan_Range_Other_rb3.Checked = false;
            }
        }

        #endregion

        #region 有效标范围统计其他文本框变化事件

        private void otherTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            // Sets a minimum of 1; empty, non-integer or smaller input becomes "1", and the
            // re-raised event then finds a valid value.
            if (t.Text.ToString().Trim() == "") t.Text = "1";
            else
            {
                int v;
                if (!Int32.TryParse(t.Text.ToString().Trim(), out v) || v < 1) t.Text = "1";
            }
            // A change to tb3 also sets tb5 to the same value and updates lb1, then moves lb2 to
            // sit right after lb1.
            if (t.Name == "pan_Range_Other_tb3")
            {
                pan_Range_Other_tb5.Text = pan_Range_Other_tb3.Text;
                pan_Range_Other_lb1.Text = pan_Range_Other_tb3.Text;
                pan_Range_Other_lb2.Location = new System.Drawing.Point(pan_Range_Other_lb1.Left + pan_Range_Other_lb1.Width, pan_Range_Other_lb1.Top);
            }
            if (t.Name == "pan_Range_Other_tb5")
            {
                // Caps tb5 at tb3's value; for example, with tb3 at 4, typing 6 in tb5 turns it
                // into 4.
                if (Int32.Parse(t.Text) > Int32.Parse(pan_Range_Other_tb3.Text)) t.Text = pan_Range_Other_tb3.Text;
            }
        }

        #endregion

        #region 有效标范围统计离散度文本框变化事件

        private void scatterTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            // Sets a minimum of 3 in whichever box changed. Then tb1's value is always mirrored
            // into lb1, and lb2 is moved to sit after lb1.
            if (t.Text.ToString().Trim() == "") t.Text = "3";
            else
            {
                int v;
                if (!Int32.TryParse(t.Text.ToString().Trim(), out v) || v < 3) t.Text = "3";
            }
            pan_Range_Scatter_lb1.Text = pan_Range_Scatter_tb1.Text;
            pan_Range_Scatter_lb2.Location = new System.Drawing.Point(pan_Range_Scatter_lb1.Left + pan_Range_Scatter_lb1.Width, pan_Range_Scatter_lb1.Top);
        }
        #endregion
    }
}
