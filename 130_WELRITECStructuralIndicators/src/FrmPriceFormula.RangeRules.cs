/*
 * Loads and edits the "valid supplier range" part of the form's price formula, read from
 * factor.PriceFormula.SpecimenRange. There are four range kinds, each with a panel and a uc_Range*
 * selector: count "01", scatter "02", custom limit "05" and other "03". init_Range picks the
 * panel, fills all four from the stored factor and sets baseRangeType, which the four click
 * handlers later overwrite when the user switches panels. The count range holds a variable number
 * of condition groups in p_Range_Condition: newControlGroupBox_RangeCount builds each one,
 * newGroupBox_RangeCount adds one and deleteGroupBox_RangeCount removes one. The TextChanged
 * handlers enforce minimum values and copy numbers into the labels that echo them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using SkinForm.FormUI;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using Comm.Controls;
using WELRITEC.BiddingService;
using System.Drawing.Printing;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 报价公式类型
    /// </summary>
    public partial class FrmPriceFormula : FrmSkin
    {
         /// <summary>
        /// 初始化区间
        /// </summary>
        private void init_Range()
        {
            // Any null along factor.PriceFormula.SpecimenRange throws here, and the catch then
            // shows the count panel as if the type were "01".
            try
            {
                // A string switch sends a null SpecimenType to the default branch, so null and
                // unknown codes both show the count panel.
                switch (factor.PriceFormula.SpecimenRange.SpecimenType)
                {
                    // Each case shows exactly one of the four panels and marks the matching
                    // selector. The code-to-panel pairs are the same ones the click handlers write
                    // into baseRangeType.
                    case "01":
                        pan_Range_Count.Visible = true;
                        pan_Range_Scatter.Visible = false;
                        pan_Range_Other.Visible = false;
                        pan_Range_LimitRange.Visible = false;
                        this.uc_RangeCount.IsSelected = true;
                        this.uc_RangeScatter.IsSelected = false;
                        this.uc_RangeLimit.IsSelected = false;
                        this.uc_RangeOther.IsSelected = false;
                        break;
                    case "02":
                        pan_Range_Count.Visible = false;
                        pan_Range_Scatter.Visible = true;
                        pan_Range_Other.Visible = false;
                        pan_Range_LimitRange.Visible = false;
                        this.uc_RangeCount.IsSelected = false;
                        this.uc_RangeScatter.IsSelected = true;
                        this.uc_RangeLimit.IsSelected = false;
                        this.uc_RangeOther.IsSelected = false;
                        break;
                    case "05":
                        pan_Range_Count.Visible = false;
                        pan_Range_Scatter.Visible = false;
                        pan_Range_Other.Visible = false;
                        pan_Range_LimitRange.Visible = true;
                        this.uc_RangeCount.IsSelected = false;
                        this.uc_RangeScatter.IsSelected = false;
                        this.uc_RangeLimit.IsSelected = true;
                        this.uc_RangeOther.IsSelected = false;
                        break;
                    case "03":
                        pan_Range_Count.Visible = false;
                        pan_Range_Scatter.Visible = false;
                        pan_Range_Other.Visible = true;
                        pan_Range_LimitRange.Visible = false;
                        this.uc_RangeCount.IsSelected = false;
                        this.uc_RangeScatter.IsSelected = false;
                        this.uc_RangeLimit.IsSelected = false;
                        this.uc_RangeOther.IsSelected = true;
                        break;
                    default:
                        pan_Range_Count.Visible = true;
                        pan_Range_Scatter.Visible = false;
                        pan_Range_Other.Visible = false;
                        pan_Range_LimitRange.Visible = false;
                        this.uc_RangeCount.IsSelected = true;
                        this.uc_RangeScatter.IsSelected = false;
                        this.uc_RangeLimit.IsSelected = false;
                        this.uc_RangeOther.IsSelected = false;
                        break;
                }
            }
            catch
            {
                // Same state as case "01". The four init_Range* calls below still run after this.
                pan_Range_Count.Visible = true;
                pan_Range_Scatter.Visible = false;
                pan_Range_Other.Visible = false;
                pan_Range_LimitRange.Visible = false;
                this.uc_RangeCount.IsSelected = true;
                this.uc_RangeScatter.IsSelected = false;
                this.uc_RangeLimit.IsSelected = false;
                this.uc_RangeOther.IsSelected = false;
            }

            //当有效供应商范围  个数范围
            init_RangeCount(p_Range_Condition, lb_RangeCountCondition);

            //当有效供应商范围  分散范围
            init_RangeScatter();

            // 当有效供应商范围  分散范围 自定义
            init_RangeScatterLimit();

            //当有效供应商范围  其他
            init_RangeOther();


            // The stored code is copied as it stands, even if it is not one of the four handled
            // codes. "01" is used only when reading it throws.
            try
            {
                baseRangeType = factor.PriceFormula.SpecimenRange.SpecimenType;
            }
            catch
            {
                baseRangeType = "01";
            }



        }
        /// <summary>
        /// 个数范围  点击出现具体内容 隐藏其他
        /// </summary>
        private void btn_RangeCount_Click(object sender, EventArgs e)
        {
            // The selector flags are set before the panel loop, so they change even when no
            // matching panel is found below.
            this.uc_RangeCount.IsSelected = true;
            this.uc_RangeScatter.IsSelected = false;
            this.uc_RangeLimit.IsSelected = false;
            this.uc_RangeOther.IsSelected = false;
            Control c = pan_Range;
            // Only direct children of pan_Range are visited. Panels nested deeper are neither
            // shown nor hidden.
            foreach (Control p in c.Controls)
            {
                // The exact type-name test matches plain Panel only, so derived types such as
                // FlowLayoutPanel are skipped. pan_RangeLine is excluded so it keeps whatever
                // visibility it had.
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" &&
                    p.Name != "pan_RangeLine")
                {
                    if (p.Name == "pan_Range_Count")
                    {
                        p.Visible = true;
                        // baseRangeType changes only when a child named pan_Range_Count is found.
                        // Otherwise it keeps its previous code.
                        baseRangeType = "01";
                    }
                    else
                    {
                        p.Visible = false;

                    }
                }
            }
        }
        /// <summary>
        /// 分散范围  点击出现具体内容 隐藏其他
        /// </summary>
        private void btn_RangeScatter_Click(object sender, EventArgs e)
        {
            // Same pattern as the count handler, but it selects pan_Range_Scatter and code "02".
            this.uc_RangeCount.IsSelected =false;
            this.uc_RangeScatter.IsSelected = true;
            this.uc_RangeLimit.IsSelected = false;
            this.uc_RangeOther.IsSelected = false;
            Control c = pan_Range;
            foreach (Control p in c.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" &&
                    p.Name != "pan_RangeLine")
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
        /// 自定义范围  点击出现具体内容 隐藏其他
        /// </summary>
        private void btn_RangeLimit_Click(object sender, EventArgs e)
        {
            // Same pattern, selecting pan_Range_LimitRange with code "05". init_Range maps this
            // code to the same panel.
            this.uc_RangeCount.IsSelected = false;
            this.uc_RangeScatter.IsSelected = false;
            this.uc_RangeLimit.IsSelected = true;
            this.uc_RangeOther.IsSelected = false;
            Control c = pan_Range;
            foreach (Control p in c.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" &&
                    p.Name != "pan_RangeLine")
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
        /// 其他  点击出现具体内容 隐藏其他
        /// </summary>
        private void btn_RangeOther_Click(object sender, EventArgs e)
        {
            // Same pattern, selecting pan_Range_Other with code "03".
            this.uc_RangeCount.IsSelected = false;
            this.uc_RangeScatter.IsSelected = false;
            this.uc_RangeLimit.IsSelected = false;
            this.uc_RangeOther.IsSelected = true;
            Control c = pan_Range;
            foreach (Control p in c.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" &&
                    p.Name != "pan_RangeLine")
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
        /// <summary>
        /// 初始化当有效供应商范围  个数范围 条件
        /// </summary>
        /// <param name="gbb"></param>
        /// <param name="lb"></param>
        public void init_RangeCount(FlowLayoutPanel gbb, Label lb)
        {
            // The label works as an "add condition" link: it is styled here and its click runs
            // newGroupBox_RangeCount.
            lb.ForeColor = Color.DodgerBlue;
            LabelMouseOverForeColor(lb);
            // The handler is added each time this method runs. init_Range calls it once; a second
            // call would make one click add two condition groups.
            lb.Click += new EventHandler(newGroupBox_RangeCount);
            // 2 is the top offset of the first group. In a FlowLayoutPanel the flow layout decides
            // where children go, so the location is not what places the group.
            int num = 2;
            try
            {

                // The default score is set before the conditions load, and the catch leaves it
                // alone, so it survives a failure in the list.
                pan_Range_Count_tb1.Text = factor.PriceFormula.SpecimenRange.Count.DefaultScore;

                // A present ConditionList selects rb2 (conditions) and builds one group per
                // condition. A null list selects rb1 and builds none here.
                if (factor.PriceFormula.SpecimenRange.Count.ConditionList != null)
                {
                    pan_Range_Count_rb1.Checked = false;
                    pan_Range_Count_rb2.Checked = true;
                    foreach (Ccondition cc in factor.PriceFormula.SpecimenRange.Count.ConditionList.Condition)
                    {

                        int s = 0;

                        // The group just added is the last child of gbb. The loop below counts
                        // children with s until s equals the count, to reach it.
                        gbb.Controls.Add(newControlGroupBox_RangeCount(new Point(200, num), new Size(825, 90)));
                        foreach (Control c in gbb.Controls)
                        {
                            s++;
                            if (s == gbb.Controls.Count)
                            {
                                // p is the GroupBox inside the wrapper Panel, and cc2 walks the
                                // group box's own controls.
                                foreach (Control p in c.Controls)
                                {
                                    int q = 1;
                                    // q counts TextBoxes only, in creation order: supplier count,
                                    // number of highest prices removed, number of lowest prices
                                    // removed. The ComboBox does not advance it.
                                    foreach (Control cc2 in p.Controls)
                                    {
                                        if (cc2.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            // Include "00" maps to strict "大于" and "01" to
                                            // inclusive "大于等于". Any other value leaves the combo
                                            // text as newControlComBox set it.
                                            if (cc.Include == "00") cc2.Text = "大于";
                                            if (cc.Include == "01") cc2.Text = "大于等于";
                                        }
                                        if (cc2.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            // Example: Condition{Include "01", MorethanCount "6",
                                            // FilterHighest "1", FilterLowest "2"} fills the three
                                            // boxes in that order with 6, 1 and 2.
                                            if (q == 1) cc2.Text = cc.MorethanCount;
                                            if (q == 2) cc2.Text = cc.FilterHighest;
                                            if (q == 3) cc2.Text = cc.FilterLowest;
                                            q++;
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
                // Groups added before the exception stay. A failure partway through the list
                // therefore leaves them plus one extra default group, and rb2 is selected either
                // way.
                gbb.Controls.Add(newControlGroupBox_RangeCount(new Point(200, num), new Size(825, 90)));
                pan_Range_Count_rb1.Checked = false;
                pan_Range_Count_rb2.Checked = true;
            }
        }
        /// <summary>
        /// 个数范围内的条件 （数量默认值功能是单独设置的）
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        private Panel newControlGroupBox_RangeCount(Point pt, Size sz)
        {
            // The same four handlers are handed to every text box through newControlTextBox. Only
            // the first box gets numTextBox_TextChanged; the other two get
            // numSumTextBox_TextChanged.
            KeyPressEventHandler KeyPressIsCount = new KeyPressEventHandler(TextBoxIsInt32_KeyPress);
            EventHandler LeaveIsInt32 = new EventHandler(TextBoxIsInt32_Leave);
            EventHandler CountTextChanged = new EventHandler(numTextBox_TextChanged);
            EventHandler SumCountTextChanged = new EventHandler(numSumTextBox_TextChanged);

            // The controls are laid out left to right to read as one sentence: label, comparison
            // combo, count box, label, highest box, label, lowest box, label.
            GroupBox gbb = new GroupBox();
            gbb.Location = pt;
            gbb.Size = sz;
            gbb.Text = "";
            gbb.Visible = true;
            gbb.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            gbb.Controls.Add(newControlLabel(new Point(9, 21), new Size(93, 20), null, "当有效供应商"));
            List<string> priceValueList = new List<string>();
            priceValueList.Add("大于");
            priceValueList.Add("大于等于");
            gbb.Controls.Add(newControlComBox(new Point(102, 17), new Size(79, 28), null, priceValueList));



            // The supplier count box starts at "5"; the highest and lowest boxes start at "1".
            gbb.Controls.Add(newControlTextBox(new Point(183, 18), new Size(41, 26), null, "5", KeyPressIsCount, LeaveIsInt32, CountTextChanged));
            gbb.Controls.Add(newControlLabel(new Point(222, 21), new Size(68, 20), null, "家时,去掉"));
            gbb.Controls.Add(newControlTextBox(new Point(290, 18), new Size(41, 26), null, "1", KeyPressIsCount, LeaveIsInt32, SumCountTextChanged));
            gbb.Controls.Add(newControlLabel(new Point(330, 21), new Size(65, 20), null, "个最高和"));
            gbb.Controls.Add(newControlTextBox(new Point(395, 18), new Size(41, 26), null, "1", KeyPressIsCount, LeaveIsInt32, SumCountTextChanged));
            gbb.Controls.Add(newControlLabel(new Point(435, 21), new Size(289, 20), null, "个最低有效评标价，取剩余所有有效评标价；"));

            // The check is made on p_Range_Condition itself, not on the caller's container, so
            // only the first group gets this "fewer than" row. The first group's children are then
            // label 0, combo 1, boxes 2, 4 and 6, labels 3, 5, 7 and 8, lb_num 9, lb_num_m 10 and
            // the delete button 11. numTextBox_TextChanged relies on indices 9 and 10.
            if (!(p_Range_Condition.Controls.Count > 0))
            {
                gbb.Controls.Add(newControlLabel(new Point(11, 56), new Size(121, 20), null, "当有效供应商小于"));
                lb_num = newControlLabel(new Point(130, 56), new Size(20, 20), null, "5");
                gbb.Controls.Add(lb_num);
                // lb_num sits at x = 130, so with width 20 this places lb_num_m at 145, 5 px
                // inside lb_num's right edge at 150.
                lb_num_m = newControlLabel(new Point(125 + lb_num.Width, 56), new Size(170, 20), null, "家时，取全部有效评标价");
                gbb.Controls.Add(lb_num_m);
            }

            EventHandler deleteHandler;
            deleteHandler = new EventHandler(deleteGroupBox_RangeCount);

            // deleteGroupBox_RangeCount expects this label to be a direct child of the group box,
            // because it climbs two parents from it to reach the wrapper Panel.
            gbb.Controls.Add(newControlLabelButton(new Point(600, 60), new Size(93, 20), null, "删除当前条件", deleteHandler));

            // The wrapper is 5 px wider than the group box, which sits at (5, 0). A size of 825
            // gives a wrapper of 830, and 810 gives 815. Those are the two widths the add and
            // delete handlers switch between.
            Panel bdl = new Panel();
            bdl.Size = new Size(gbb.Width + 5, gbb.Height);
            gbb.Location = new Point(5, 0);

            // Anchoring on all four sides makes the group box stretch or shrink when the handlers
            // change the wrapper's width.
            gbb.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

            bdl.Location = pt;
            bdl.Visible = true;

            bdl.Controls.Add(gbb);
            return bdl;
        }



        /// <summary>
        /// 删除条件项
        /// </summary>
        private void deleteGroupBox_RangeCount(object sender, EventArgs e)
        {
            // The delete label's parent is the GroupBox, whose parent is the wrapper Panel (a). b
            // is the container holding the wrappers, usually p_Range_Condition.
            Label lb = (Label)sender;
            Control a = lb.Parent.Parent;
            Control b = a.Parent;
            b.Controls.Remove(a);
            // This rebuilds the same height estimate newGroupBox_RangeCount uses: 2 plus 90 for
            // each remaining Panel child.
            int num = 2;
            int delta = 90;
            foreach (Control c in b.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    num += delta;
                }
            }
            // Example: three groups left gives 2 + 270 = 272. If b.Height is below that, every
            // child is set to 815 to make room for the scrollbar; otherwise they are widened to
            // 830. Deleting every group is allowed, and the next group added then gets the "fewer
            // than" row again.
            if (num > b.Height)
            {
                foreach (Control c in b.Controls)
                {
                    c.Width = 815;
                }
            }
            else
            {
                foreach (Control c in b.Controls)
                {
                    c.Width = 830;
                }
            }
            b.Refresh();
        }
        /// <summary>
        /// Runs when the add-condition label is clicked. It looks for p_Range_Condition among the
        /// children of the label's grandparent, so the label must sit two levels below the control
        /// that holds that flow panel.
        /// </summary>
        private void newGroupBox_RangeCount(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            Control a = null;
            int num = 2;
            int delta = 90;
            bool isMust = false;
            // Only a FlowLayoutPanel with that exact name is used. If none is found, a stays null,
            // and the add branch below needs it.
            foreach (Control c in lb.Parent.Parent.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && c.Name == "p_Range_Condition")
                {
                    foreach (Control pp in c.Controls)
                    {
                        if (pp.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            // num grows by 90 for each existing Panel child. It ends as the
                            // estimated height of the content, starting from the 2 px offset.
                            num += delta;
                            foreach (Control c1 in pp.Controls)
                            {
                                foreach (Control c2 in c1.Controls)
                                {
                                    // A blank text box in any existing group sets isMust. The
                                    // break leaves only the innermost loop; later groups are still
                                    // counted into num and the flag stays set.
                                    if (c2.GetType().ToString() == "System.Windows.Forms.TextBox" && c2.Text.ToString().Trim() == "")
                                    {
                                        isMust = true;
                                        break;
                                    }
                                }


                            }
                        }

                    }
                    a = c;
                    break;
                }
            }

            // While any condition has a blank box, no group is added. Frm_restrictiveConditon
            // opens instead, borderless and topmost, at the cursor position.
            if (isMust)
            {

                Frm_restrictiveConditon f3 = new Frm_restrictiveConditon();
                f3.StartPosition = FormStartPosition.Manual;
                f3.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                f3.TopMost = true;
                f3.FormBorderStyle = FormBorderStyle.None;
                // ShowDialog blocks until that window closes, and the window is disposed right
                // after.
                f3.ShowDialog();
                f3.Dispose();
             

            }
            else
            {
                // Example: two existing groups give num = 182. If 182 + 90 = 272 exceeds the panel
                // height, the existing wrappers shrink to 815 and the new group is built at 810
                // (wrapper 815), leaving room for the scrollbar.
                if (num + delta > a.Height)
                {
                    foreach (Control c in a.Controls)
                    {
                        if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            c.Width = 815;
                        }
                    }

                    a.Controls.Add(newControlGroupBox_RangeCount(new Point(10, num), new Size(810, 90)));
                }
                else
                {
                    a.Controls.Add(newControlGroupBox_RangeCount(new Point(10, num), new Size(825, 90)));
                }
                FlowLayoutPanel a1 = (FlowLayoutPanel)a;
                // Setting AutoScrollPosition to a positive y scrolls down, here to the height
                // estimate of the existing groups, to bring the new group into view.
                a1.AutoScrollPosition = new Point(0, num);
            }

        }
        /// <summary>
        /// Keeps the supplier count at 3 or more. Writing t.Text raises TextChanged again; that
        /// second pass sees "3" and makes no change.
        /// </summary>
        private void numTextBox_TextChanged(object sender, EventArgs e)
        {

            TextBox t = sender as TextBox;
            if (t.Text.ToString().Trim() == "") t.Text = "3";
            else
            {
                // int.Parse throws for text that is not a whole number within Int32 range, and the
                // exception leaves this handler.
                if (int.Parse(t.Text.ToString().Trim()) < 3) t.Text = "3";
            }
            int t1 = 0;
            // t.Parent is the GroupBox. t1 is the child index, matching the order
            // newControlGroupBox_RangeCount added the children in.
            foreach (Control c in t.Parent.Controls)
            {
                // Index 9 is lb_num, which exists only in the first group. Example: typing 6 in
                // the first group's count box makes the "fewer than" label read 6 too. In later
                // groups the walk ends before index 9, so only the repositioning below runs, on
                // the labels last stored.
                if (t1 == 9)
                {
                    c.Text = t.Text;
                    lb_num = c as Label;
                }
                if (t1 > 12)
                {
                    break;
                }
                if (t1 == 10) lb_num_m = c as Label;
                t1++;
            }
            // lb_num's width can change with its text, so lb_num_m is moved to follow it, using
            // the same 125 + width rule as when it was created.
            lb_num_m.Location = new Point(125 + lb_num.Width, 56);
        }
        /// <summary>
        /// Only a blank box is replaced, with "1". Zero and any other number are left as typed.
        /// </summary>
        private void numSumTextBox_TextChanged(object sender, EventArgs e)
        {

            TextBox t = sender as TextBox;
            if (t.Text.ToString().Trim() == "")
            {
                t.Text = "1";
            }
        }

        /// <summary>
        /// 初始化当有效供应商范围  分散范围 自定义 
        /// </summary>
        private void init_RangeScatterLimit()
        {
            // Defaults are written first, so any field the try block fails to reach keeps these
            // values. The labels 3 and 2 match what LimitTextBox_TextChanged derives from a count
            // of 3.
            tbLimitCount.Text = "3";
            lbLimitCount.Text = "3";
            lbLimitCountReduce.Text = "2";
            cbLimitFirst.Text = "大于等于";
            tbLimitFirst.Text = "";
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
                // Here a missing SupplierNum gives an empty box rather than the default "3" set
                // above.
                tbLimitCount.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.SupplierNum) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.SupplierNum;
                // Each Include flag maps "true" (any letter case) or empty to the inclusive
                // operator, and any other value to the strict one. The upper bound uses 大于等于/大于.
                cbLimitFirst.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.IncludeUpFloatPercent) ? "大于等于" : (factor.PriceFormula.SpecimenRange.DispersionRange.IncludeUpFloatPercent.ToLower() == "true") ? "大于等于" : "大于";
                tbLimitFirst.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.UpFloatPercent) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.UpFloatPercent;
                // The lower float bound uses 小于等于/小于 instead of the "greater" pair used elsewhere.
                cbLimitSecond.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.IncludeDownFloatPercent) ? "小于等于" : (factor.PriceFormula.SpecimenRange.DispersionRange.IncludeDownFloatPercent.ToLower() == "true") ? "小于等于" : "小于";
                tbLimitSecond.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.DownFloatPercent) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.DownFloatPercent;

                // Each item is routed by IsRemoveLow and CompareType. If two items share both
                // keys, the later one overwrites the earlier.
                if (factor.PriceFormula.SpecimenRange.DispersionRange.SpecimenFilterConditionItemList != null)
                {
                    foreach (CspecimenFilterConditionItem cnd in factor.PriceFormula.SpecimenRange.DispersionRange.SpecimenFilterConditionItemList)
                    {
                        // IsRemoveLow "true" fills rows three to five and "false" fills rows six
                        // to eight. Other values and unknown CompareTypes are skipped. A null
                        // IsRemoveLow throws, and the empty catch then stops loading, leaving rows
                        // nine, ten and the score at their defaults.
                        if (cnd.IsRemoveLow.ToLower() == "true")
                        {
                            switch (cnd.CompareType)
                            {
                                case "SECOND_FIRST":
                                    cbLimitThird.Text = string.IsNullOrEmpty(cnd.Include) ? "大于等于" : (cnd.Include.ToLower() == "true") ? "大于等于" : "大于";
                                    tbLimitThird.Text = string.IsNullOrEmpty(cnd.DeviationPercent) ? "" : cnd.DeviationPercent;
                                    break;
                                case "THIRD_SECOND":
                                    cbLimitFourth.Text = string.IsNullOrEmpty(cnd.Include) ? "大于等于" : (cnd.Include.ToLower() == "true") ? "大于等于" : "大于";
                                    tbLimitFourth.Text = string.IsNullOrEmpty(cnd.DeviationPercent) ? "" : cnd.DeviationPercent;
                                    break;
                                case "THIRD_FIRST":
                                    cbLimitFifth.Text = string.IsNullOrEmpty(cnd.Include) ? "大于等于" : (cnd.Include.ToLower() == "true") ? "大于等于" : "大于";
                                    tbLimitFifth.Text = string.IsNullOrEmpty(cnd.DeviationPercent) ? "" : cnd.DeviationPercent;
                                    break;
                                default:
                                    break;
                            }

                        }

                        if (cnd.IsRemoveLow.ToLower() == "false")
                        {
                            switch (cnd.CompareType)
                            {
                                case "SECOND_FIRST":
                                    cbLimitSixth.Text = string.IsNullOrEmpty(cnd.Include) ? "大于等于" : (cnd.Include.ToLower() == "true") ? "大于等于" : "大于";
                                    tbLimitSixth.Text = string.IsNullOrEmpty(cnd.DeviationPercent) ? "" : cnd.DeviationPercent;
                                    break;
                                case "THIRD_SECOND":
                                    cbLimitSeventh.Text = string.IsNullOrEmpty(cnd.Include) ? "大于等于" : (cnd.Include.ToLower() == "true") ? "大于等于" : "大于";
                                    tbLimitSeventh.Text = string.IsNullOrEmpty(cnd.DeviationPercent) ? "" : cnd.DeviationPercent;
                                    break;
                                case "THIRD_FIRST":
                                    cbLimitEigth.Text = string.IsNullOrEmpty(cnd.Include) ? "大于等于" : (cnd.Include.ToLower() == "true") ? "大于等于" : "大于";
                                    tbLimitEigth.Text = string.IsNullOrEmpty(cnd.DeviationPercent) ? "" : cnd.DeviationPercent;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }


                // These two rows come straight from DispersionRange rather than from the item
                // list, with the same Include mapping.
                cbLimitNinth.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.IncludeHeightSecondFirstDeviationPercent) ? "大于等于" : (factor.PriceFormula.SpecimenRange.DispersionRange.IncludeHeightSecondFirstDeviationPercent.ToLower() == "true") ? "大于等于" : "大于";
                tbLimitNinth.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.HeightSecondFirstDeviationPercent) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.HeightSecondFirstDeviationPercent;
                cbLimitTenth.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.IncludeHeightAvgDeviationPercent) ? "大于等于" : (factor.PriceFormula.SpecimenRange.DispersionRange.IncludeHeightAvgDeviationPercent.ToLower() == "true") ? "大于等于" : "大于";
                tbLimitTenth.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.HeightAvgDeviationPercent) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.HeightAvgDeviationPercent;
                tbLimitScore.Text = string.IsNullOrEmpty(factor.PriceFormula.SpecimenRange.DispersionRange.DefaultScore) ? "" : factor.PriceFormula.SpecimenRange.DispersionRange.DefaultScore;
            
            }
            catch
            {
            }
        }


        /// <summary>
        /// Clamps the limit count to at least 3 and mirrors it into two labels: the count itself
        /// and the count minus one. Example: 7 shows 7 and 6; a blank box or 2 resets to 3 and 2.
        /// </summary>
        private void LimitTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t.Text.ToString().Trim() == "")
            {
                t.Text = "3";
                lbLimitCount.Text = "3";
                lbLimitCountReduce.Text = "2";
            }
            else
            {
                // int.Parse throws here if the box holds something other than a whole number.
                if (int.Parse(t.Text.ToString().Trim()) < 3)
                {
                    t.Text = "3";
                    lbLimitCount.Text = "3";
                    lbLimitCountReduce.Text = "2";
                }
                else
                {
                    lbLimitCount.Text = t.Text;
                    lbLimitCountReduce.Text = (int.Parse(t.Text.ToString().Trim()) - 1).ToString();
                }
            }
            // The label counts change width with their digits, so the text after each one is moved
            // to start at its right edge.
            lbLimitCountBack.Left = lbLimitCount.Left + lbLimitCount.Width;
            plLimitCountReduceBack.Left = lbLimitCountReduce.Left + lbLimitCountReduce.Width;

        }










        /// <summary>
        /// 初始化当有效供应商范围  分散范围 连本期有效供应商评标价波动率
        /// </summary>
        private void init_RangeScatter()
        {
            // This reads SpecimenRange.Dispersion, a different object from the DispersionRange
            // used by init_RangeScatterLimit.
            try
            {
                pan_Range_Scatter_tb1.Text = factor.PriceFormula.SpecimenRange.Dispersion.SupplierNum;
                pan_Range_Scatter_tb2.Text = factor.PriceFormula.SpecimenRange.Dispersion.HigherSecondPercent;
                pan_Range_Scatter_tb3.Text = factor.PriceFormula.SpecimenRange.Dispersion.LessThanSecondPercent;
                pan_Range_Scatter_tb4.Text = factor.PriceFormula.SpecimenRange.Dispersion.Score;
            }
            catch
            {
                // The catch clears all four boxes, including any that were filled before the
                // exception.
                pan_Range_Scatter_tb1.Text = "";
                pan_Range_Scatter_tb2.Text = "";
                pan_Range_Scatter_tb3.Text = "";
                pan_Range_Scatter_tb4.Text = "";
            }
            
        }
        /// <summary>
        /// 初始化当有效供应商范围  其他条件
        /// </summary>
        private void init_RangeOther()
        {
            try
            {
                // A non-empty PriceCeiling selects rb1 and shows the value; empty selects rb2. A
                // null PriceCeiling throws at ToString and goes to the catch.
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

                // Codes "01" to "03" pick the ceiling-type radio. Any other value leaves those
                // radios as they were.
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

                // Without a PriceCeilingPercent, the boxes tb3 to tb5 keep their existing text.
                if (factor.PriceFormula.SpecimenRange.Other.PriceCeilingPercent != null)
                {
                    pan_Range_Other_tb3.Text = factor.PriceFormula.SpecimenRange.Other.PriceCeilingPercent.PriceCeilingSupplierNum;
                    pan_Range_Other_tb4.Text = factor.PriceFormula.SpecimenRange.Other.PriceCeilingPercent.PriceCeilingLowPercent;
                    pan_Range_Other_tb5.Text = factor.PriceFormula.SpecimenRange.Other.PriceCeilingPercent.EffectiveSupplierNum;
                }
                
            }
            catch
            {
                // A failure anywhere resets both radio groups, while the text boxes keep what
                // was already loaded.
                pan_Range_Other_Panel_rb1.Checked = false;
                pan_Range_Other_Panel_rb2.Checked = true;
                pan_Range_Other_rb1.Checked = true;
                pan_Range_Other_rb2.Checked = false;
                pan_Range_Other_rb3.Checked = false;
            }
        }
        /// <summary>
        /// Keeps each "other" box at 1 or more, with the same re-raise behaviour when Text is
        /// written.
        /// </summary>
        private void otherTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t.Text.ToString().Trim() == "") t.Text = "1";
            else
            {
                if (int.Parse(t.Text.ToString().Trim()) < 1) t.Text = "1";
            }
            // Changing tb3 copies its value into tb5 and into lb1, then moves lb2 to just after
            // lb1.
            if (t.Name == "pan_Range_Other_tb3")
            {
                pan_Range_Other_tb5.Text = pan_Range_Other_tb3.Text;
                pan_Range_Other_lb1.Text = pan_Range_Other_tb3.Text;
                pan_Range_Other_lb2.Location = new Point(pan_Range_Other_lb1.Left + pan_Range_Other_lb1.Width, pan_Range_Other_lb1.Top);
            }
            // tb5 is capped at tb3. Example: with tb3 at 8, typing 10 in tb5 turns it into 8.
            if (t.Name == "pan_Range_Other_tb5")
            {
                if (int.Parse(t.Text) > int.Parse(pan_Range_Other_tb3.Text))
                    t.Text = pan_Range_Other_tb3.Text;
            }
        }
        /// <summary>
        /// Whichever box raised the event is clamped to 3 or more.
        /// </summary>
        private void scatterTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t.Text.ToString().Trim() == "") t.Text = "3"; else
            {
                if (int.Parse(t.Text.ToString().Trim()) < 3) t.Text = "3";
            }
            // The label copies pan_Range_Scatter_tb1 no matter which box raised the event, and lb2
            // then moves to follow lb1's new width.
            pan_Range_Scatter_lb1.Text = pan_Range_Scatter_tb1.Text;
            pan_Range_Scatter_lb2.Location = new Point(pan_Range_Scatter_lb1.Left + pan_Range_Scatter_lb1.Width, pan_Range_Scatter_lb1.Top);

        }
    }
}
