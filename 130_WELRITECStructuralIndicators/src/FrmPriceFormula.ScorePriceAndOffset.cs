/*
 * Loads, edits and summarises the bid-price scoring settings of a price formula dialog, with five
 * selectable scoring pages under pan_Score. init_ScorePrice and init_ScorePrice_1/_2 wire the two
 * add-row labels, then copy factor.PriceFormula.ScoreCalculation into combo boxes, text boxes and
 * one generated row per stored deviation item. Rows come from the ControlPanel_ScorePrice
 * builders; the Add handlers append a row only when no existing row has a blank text box, and the
 * delete labels remove a row. init_ScoreOffset fills the stepped-deviation page, the five button
 * handlers switch pages and set the shared scoreFormulaType code, and strCount and strScatter turn
 * range-page inputs into descriptive sentences.
 */
using System;
using System.Windows.Forms;
using SkinForm.FormUI;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using te = WELRITEC.TenderStructure;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormula : FrmSkin
    {
        #region 初始化评标价

        /// <summary>
        /// Wiring must run before the stored values are read, because init_ScorePrice_1 sets the
        /// three combo boxes to indices 0, 1 and 2 and the switches below then overwrite them. Each
        /// call subscribes the add handlers again, so this is one-time setup for the form.
        /// </summary>
        private void init_ScorePrice()
        {
            // The lower list (flp2) gets its add handler first; only init_ScorePrice_1 touches the
            // shared combo boxes, so the two calls do not depend on each other otherwise.
            init_ScorePrice_2(pan_Score_Price_flp2, pan_Score_Price_lb2);
            init_ScorePrice_1(pan_Score_Price_flp1, pan_Score_Price_lb1);

            //*********取值显示*********
            try
            {
                //式中：A——投标报价得分；B——评标基准价（详见下条）；C——投标人的评标价。
                switch (factor.PriceFormula.ScoreCalculation.Minuend)
                {
                    // Codes "01" to "05" pick one of five price names. A null or unrecognised code
                    // matches no case, so the combo box keeps the default index chosen in
                    // init_ScorePrice_1.
                    case "01": pan_Score_Price_cb1.Text = "评标价"; break;
                    case "02": pan_Score_Price_cb1.Text = "评标基准价"; break;
                    case "03": pan_Score_Price_cb1.Text = "最低评标价"; break;
                    case "04": pan_Score_Price_cb1.Text = "平均评标价"; break;
                    case "05": pan_Score_Price_cb1.Text = "最高评标价"; break;
                }

                // Subtrahend uses the same five-code mapping as Minuend, written into the second
                // combo box.
                switch (factor.PriceFormula.ScoreCalculation.Subtrahend)
                {
                    case "01": pan_Score_Price_cb2.Text = "评标价"; break;
                    case "02": pan_Score_Price_cb2.Text = "评标基准价"; break;
                    case "03": pan_Score_Price_cb2.Text = "最低评标价"; break;
                    case "04": pan_Score_Price_cb2.Text = "平均评标价"; break;
                    case "05": pan_Score_Price_cb2.Text = "最高评标价"; break;
                }

                // Divisor uses the same mapping again for the third combo box.
                switch (factor.PriceFormula.ScoreCalculation.Divisor)
                {
                    case "01": pan_Score_Price_cb3.Text = "评标价"; break;
                    case "02": pan_Score_Price_cb3.Text = "评标基准价"; break;
                    case "03": pan_Score_Price_cb3.Text = "最低评标价"; break;
                    case "04": pan_Score_Price_cb3.Text = "平均评标价"; break;
                    case "05": pan_Score_Price_cb3.Text = "最高评标价"; break;
                }

                // The inner try keeps a failure reading PriceScorePoint local: the box just stays
                // empty, and the outer catch is not reached.
                string value_tb1 = "";
                try { value_tb1 = factor.PriceFormula.ScoreCalculation.PriceScorePoint; } catch { }
                // A stored null is shown as an empty box rather than passed to Text.
                if (value_tb1 == null) value_tb1 = "";
                pan_Score_Price_tb1.Text = value_tb1;

                // PriceDeviateA is cast to CbaseScore for every read. If it is null or of another
                // type, the exception jumps to the outer catch, so no rows are built and the combo
                // boxes are reset, while tb1 keeps what was already assigned.
                pan_Score_Price_tb2.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).DeviateRangeMin;
                pan_Score_Price_tb3.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).DeviateRangeMax;
                // If priceTextBox_TextChanged is attached to tb4, this assignment also copies the
                // value into tb5; assigning tb5 on the next line afterwards keeps the stored
                // OtherDeviateRangeBaseScore.
                pan_Score_Price_tb4.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).InDeviateRangeScore;
                pan_Score_Price_tb5.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).OtherDeviateRangeBaseScore;
                //初始化偏离项  
                if (((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList != null && ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem.Count > 0)
                {
                    // Each stored item becomes one new row. Only the exact string "true" in
                    // IsHighDeviate routes it to flp1; any other value, including "True" or null,
                    // goes to flp2.
                    for (int i = 0; i < ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem.Count; i++)
                    {
                        // The Location passed to a row is not what decides its place, since a
                        // FlowLayoutPanel arranges its children in add order.
                        int hh = 2;
                        //如果是高用高的组件  
                        if (((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].IsHighDeviate == "true")
                        {
                            {
                                FlowLayoutPanel Control_FLP_P_1 = pan_Score_Price_flp1;
                                // a is the child count before the add. The new row is appended
                                // last, so it is the child where n reaches a + 1. Example: flp1
                                // holding its placeholder label and one row gives a = 2, and the
                                // new row is the third child.
                                int a = Control_FLP_P_1.Controls.Count;
                                int n = 0;
                                // The placeholder label is hidden once a row exists;
                                // deleteControlPanel_ScorePrice_1 shows it again when only one
                                // child is left.
                                pan_Score_Price_FLP1_lb1.Visible = false;
                                Control_FLP_P_1.Controls.Add(ControlPanel_ScorePrice_1(new Point(0, hh), new Size(800, 31)));
                                foreach (Control cln in Control_FLP_P_1.Controls)
                                {
                                    n += 1;
                                    if (n == a + 1)
                                    {
                                        int c = 1;
                                        // c counts text boxes in the order
                                        // ControlPanel_ScorePrice_1 added them (x = 88, 253, 359,
                                        // 466). That order maps them to start value, percent unit,
                                        // percent value and default score, so reordering the
                                        // builder changes which field lands where.
                                        foreach (Control itm in cln.Controls)
                                        {
                                            // Matching is by exact runtime type name. A control
                                            // only receives a value if the helper that built it
                                            // returned a plain ComboBox or TextBox.
                                            if (itm.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                            {
                                                // "01" shows 加 and "02" shows 扣. Any other code
                                                // leaves the combo box as built.
                                                if (((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].AddOrReduceType == "01") itm.Text = "加";
                                                if (((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].AddOrReduceType == "02") itm.Text = "扣";
                                            }
                                            if (itm.GetType().ToString() == "System.Windows.Forms.TextBox")
                                            {
                                                switch (c)
                                                {
                                                    case 1: itm.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].DeviateRateStart; break;
                                                    case 2: itm.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].DeviatePercentUnit; break;
                                                    case 3: itm.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].DdeviatePercentValue; break;
                                                    case 4: itm.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].DefaultScore; break;
                                                }
                                                c += 1;
                                            }
                                        }
                                        // Stops the scan once the new row is filled, so rows
                                        // already in the panel are never rewritten.
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-high items follow the same steps in flp2, using the second row
                            // builder and flp2's placeholder label.
                            FlowLayoutPanel Control_FLP_P_2 = pan_Score_Price_flp2;
                            int a = Control_FLP_P_2.Controls.Count;
                            int n = 0;
                            pan_Score_Price_FLP2_lb1.Visible = false;
                            Control_FLP_P_2.Controls.Add(ControlPanel_ScorePrice_2(new Point(0, hh), new Size(800, 31)));
                            foreach (Control cln in Control_FLP_P_2.Controls)
                            {
                                n += 1;
                                if (n == a + 1)
                                {
                                    int c = 1;
                                    foreach (Control itm in cln.Controls)
                                    {
                                        if (itm.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            if (((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].AddOrReduceType == "01") itm.Text = "加";
                                            if (((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].AddOrReduceType == "02") itm.Text = "扣";
                                        }
                                        if (itm.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            switch (c)
                                            {
                                                case 1: itm.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].DeviateRateStart; break;
                                                case 2: itm.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].DeviatePercentUnit; break;
                                                case 3: itm.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].DdeviatePercentValue; break;
                                                case 4: itm.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.PriceDeviateA).CdeviateItemList.DeviateItem[i].DefaultScore; break;
                                            }
                                            c += 1;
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
                // Reached on any failure above. Text boxes and rows filled before the failure stay
                // as they are; only the three combo boxes are set back to the default price names.
                pan_Score_Price_cb1.Text = "评标价";
                pan_Score_Price_cb2.Text = "评标基准价";
                pan_Score_Price_cb3.Text = "最低评标价";
            }
            //*********取值显示*********
        }

        /// <summary>
        ///FlowLayoutPanel自动定位到盖住Label（添加按钮）位置
        /// </summary>
        private void FlowLayoutPanelAutoScrollPosition()
        {
            // Waits 0.1 s and then scrolls six flow panels through Invoke, so it is meant for a
            // worker thread. Invoke blocks until each delegate has run on the UI thread, and the
            // form's handle must already exist. Called on the UI thread, the sleep would freeze
            // the window for that time.
            Thread.Sleep(TimeSpan.FromSeconds(0.1));
            // The target is 2 + 31 × child count, which matches the 2-pixel start and 31-pixel row
            // height used by the Add handlers. Example: 3 children gives y = 95, and values past
            // the content scroll only as far as the content allows.
            this.Invoke(new MethodInvoker(() => pan_Score_Range_flp1.AutoScrollPosition = new Point(0, 2 + 31 * pan_Score_Range_flp1.Controls.Count)));
            this.Invoke(new MethodInvoker(() => pan_Score_Range_flp2.AutoScrollPosition = new Point(0, 2 + 31 * pan_Score_Range_flp2.Controls.Count)));
            this.Invoke(new MethodInvoker(() => pan_Score_Price_flp1.AutoScrollPosition = new Point(0, 2 + 31 * pan_Score_Price_flp1.Controls.Count)));
            this.Invoke(new MethodInvoker(() => pan_Score_Price_flp2.AutoScrollPosition = new Point(0, 2 + 31 * pan_Score_Price_flp2.Controls.Count)));
            this.Invoke(new MethodInvoker(() => flp1_Score_Line.AutoScrollPosition = new Point(0, 2 + 31 * flp1_Score_Line.Controls.Count)));
            this.Invoke(new MethodInvoker(() => flp2_Score_Line.AutoScrollPosition = new Point(0, 2 + 31 * flp2_Score_Line.Controls.Count)));
        }
        /// <summary>
        /// 处理偏离率的基础设置
        /// </summary>
        /// <param name="gbb"></param>
        /// <param name="lb"></param>
        private void init_ScorePrice_1(FlowLayoutPanel gbb, Label lb)
        {
            // LabelMouseOverForeColor styles the add label, and the Click subscription makes each
            // click try to append a high-side row. gbb is not read here.
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(AddControlPanel_ScorePrice_1);
            // These defaults hold only until init_ScorePrice writes the stored codes; the catch
            // there re-applies the matching names.
            pan_Score_Price_cb1.SelectedIndex = 0;
            pan_Score_Price_cb2.SelectedIndex = 1;
            pan_Score_Price_cb3.SelectedIndex = 2;
        }

        /// <summary>
        /// 创建偏离值第一种的模板
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        private Panel ControlPanel_ScorePrice_1(Point pt, Size sz)
        {
            // Builds one row describing a rule above the base price. It has four numeric text
            // boxes sharing the TextBoxIsDouble key and leave handlers, one add/deduct combo box
            // whose item 0 is 扣, and a delete label. The order the text boxes are added is the
            // field order init_ScorePrice relies on.
            KeyPressEventHandler keypress = new KeyPressEventHandler(TextBoxIsDouble_KeyPress);
            EventHandler leavetext = new EventHandler(TextBoxIsDouble_Leave);

            Panel pan = new Panel();
            pan.Location = pt;
            pan.Size = sz;
            pan.Text = "";
            pan.Visible = true;
            pan.Font = new Font("微软雅黑", 10.5f);
            // Text boxes and labels are placed at fixed x positions so that, read left to right,
            // the row forms one sentence around the four input values.
            pan.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "高于基准价"));
            pan.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", keypress, leavetext, null));
            pan.Controls.Add(newControlLabel(new Point(131, 4), new Size(121, 20), null, "万元以上时，每高"));
            pan.Controls.Add(newControlTextBox(new Point(253, 1), new Size(40, 26), null, "", keypress, leavetext, null));
            pan.Controls.Add(newControlLabel(new Point(296, 4), new Size(21, 20), null, "%"));
            List<string> list1 = new List<string>();
            list1.Add("扣"); list1.Add("加");
            pan.Controls.Add(newControlComBox(new Point(319, 0), new Size(40, 28), null, list1));
            pan.Controls.Add(newControlTextBox(new Point(359, 1), new Size(40, 26), null, "", keypress, leavetext, null));
            pan.Controls.Add(newControlLabel(new Point(400, 4), new Size(65, 20), null, "分，扣至"));
            pan.Controls.Add(newControlTextBox(new Point(466, 1), new Size(40, 26), null, "", keypress, leavetext, null));
            pan.Controls.Add(newControlLabel(new Point(509, 4), new Size(37, 20), null, "分；"));
            EventHandler delPanel = new EventHandler(deleteControlPanel_ScorePrice_1);
            // Clicking this label removes this row through deleteControlPanel_ScorePrice_1.
            pan.Controls.Add(newControlLabelButton(new Point(575, 4), new Size(93, 20), null, "删除当前条件", delPanel));
            // Only high-side rows are anchored left, top and right; ControlPanel_ScorePrice_2 sets
            // no anchor.
            pan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            return pan;
        }
        /// <summary>
        /// 添加评标价偏离值的评分标准1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddControlPanel_ScorePrice_1(object sender, EventArgs e)
        {
            // The label must sit one level below the container that also holds
            // pan_Score_Price_flp1. If that flow panel is not found, FLP stays null and the add
            // branch below throws.
            Label lb = (Label)sender;
            FlowLayoutPanel FLP = null;
            // maxH starts at 2 and grows by plusH for each existing row Panel. Example: two rows
            // give 2 + 31 + 31 = 64, used both as the new row's Location and as the scroll target.
            int maxH = 2;
            int plusH = 31;
            bool tX = false;
            foreach (Control cl in lb.Parent.Parent.Controls)
            {
                //控制只添加偏离值的1#，返回偏离值的1#FLP和最大偏离值的1#Panel元素排列位置
                if (cl.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && cl.Name == "pan_Score_Price_flp1")
                {
                    foreach (Control cln in cl.Controls)
                    {
                        if (cln.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            maxH += plusH;
                            foreach (Control clp in cln.Controls)
                            {
                                // One blank text box anywhere sets tX. The break only leaves the
                                // inner loop, so later rows are still counted into maxH.
                                if (clp.GetType().ToString() == "System.Windows.Forms.TextBox" && clp.Text.ToString().Trim() == "")
                                {
                                    tX = true;
                                    break;
                                }
                            }
                        }
                        // The placeholder label lives inside flp1, so adding a row hides it here
                        // as well as in init_ScorePrice.
                        if (cln.Name == "pan_Score_Price_FLP1_lb1") cln.Visible = false;
                    }
                    FLP = (FlowLayoutPanel)cl;
                    break;
                }
            }
            if (tX)
            {
                // While any row has a blank field, no row is added. Instead a borderless modal
                // form opens at the cursor and is disposed when it closes.
                Frm_restrictiveConditon frm = new Frm_restrictiveConditon();
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = new Point(MousePosition.X, MousePosition.Y);
                frm.TopMost = true;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                // The new row is created empty, so the next click is refused until its four boxes
                // are filled.
                FLP.Controls.Add(ControlPanel_ScorePrice_1(new Point(0, maxH), new Size(800, plusH)));
                FLP.AutoScrollPosition = new Point(0, maxH);
            }
        }
        /// <summary>
        /// 删除评标价偏差的评标标准1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteControlPanel_ScorePrice_1(object sender, EventArgs e)
        {
            // The sender's parent is the row Panel and its grandparent the flow panel. After
            // removal, a count of 1 means only the placeholder label is left, so it is shown
            // again.
            Label lb = (Label)sender;
            Control ctrPan = lb.Parent;
            Control ctrFlowPanel = ctrPan.Parent;
            ctrFlowPanel.Controls.Remove(ctrPan);
            if (ctrFlowPanel.Controls.Count == 1)
                pan_Score_Price_FLP1_lb1.Visible = true;
            ctrFlowPanel.Refresh();
        }
        /// <summary>
        /// 处理偏离率的基础设置
        /// </summary>
        /// <param name="gbb"></param>
        /// <param name="lb"></param>
        private void init_ScorePrice_2(FlowLayoutPanel gbb, Label lb)
        {
            // Only the hover style and the add handler are set here; the shared combo-box defaults
            // are handled by init_ScorePrice_1.
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(AddControlPanel_ScorePrice_2);
        }
        /// <summary>
        /// 创建偏离值第二种的模板
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        private Panel ControlPanel_ScorePrice_2(Point pt, Size sz)
        {
            // Mirrors ControlPanel_ScorePrice_1 for the below-base-price rule, with the same
            // control order and positions. Unlike that builder, it sets neither the panel Text nor
            // Anchor.
            KeyPressEventHandler keypress = new KeyPressEventHandler(TextBoxIsDouble_KeyPress);
            EventHandler leavetext = new EventHandler(TextBoxIsDouble_Leave);

            Panel pan = new Panel();
            pan.Location = pt;
            pan.Size = sz;
            pan.Visible = true;
            pan.Font = new Font("微软雅黑", 10.5f);
            // The first label reads "below the base price", and the third says each further lower
            // step; everything else matches the high-side row.
            pan.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "低于基准价"));
            pan.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", keypress, leavetext, null));
            pan.Controls.Add(newControlLabel(new Point(131, 4), new Size(121, 20), null, "万元以上时，每低"));
            pan.Controls.Add(newControlTextBox(new Point(253, 1), new Size(40, 26), null, "", keypress, leavetext, null));
            pan.Controls.Add(newControlLabel(new Point(296, 4), new Size(21, 20), null, "%"));
            List<string> list1 = new List<string>();
            list1.Add("扣"); list1.Add("加");
            pan.Controls.Add(newControlComBox(new Point(319, 0), new Size(40, 28), null, list1));
            pan.Controls.Add(newControlTextBox(new Point(359, 1), new Size(40, 26), null, "", keypress, leavetext, null));
            pan.Controls.Add(newControlLabel(new Point(400, 4), new Size(65, 20), null, "分，扣至"));
            pan.Controls.Add(newControlTextBox(new Point(466, 1), new Size(40, 26), null, "", keypress, leavetext, null));
            pan.Controls.Add(newControlLabel(new Point(509, 4), new Size(37, 20), null, "分；"));
            // Deleting a low-side row goes through deleteControlPanel_ScorePrice_2, which restores
            // flp2's own placeholder.
            EventHandler delPanel = new EventHandler(deleteControlPanel_ScorePrice_2);
            pan.Controls.Add(newControlLabelButton(new Point(575, 4), new Size(93, 20), null, "删除当前条件", delPanel));
            return pan;
        }
        /// <summary>
        /// 添加评标价偏离值的评分标准2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddControlPanel_ScorePrice_2(object sender, EventArgs e)
        {
            // Same flow as AddControlPanel_ScorePrice_1, but for pan_Score_Price_flp2. A blank
            // field anywhere in the low-side rows blocks the add, and a missing flow panel leaves
            // FLP null.
            Label lb = (Label)sender;
            FlowLayoutPanel FLP = null;
            int maxH = 2;
            int plusH = 31;
            bool tX = false;
            foreach (Control cl in lb.Parent.Parent.Controls)
            {
                //控制只添加偏离值的2#，返回偏离值的2#FLP和最大偏离值的2#Panel元素排列位置
                if (cl.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && cl.Name == "pan_Score_Price_flp2")
                {
                    foreach (Control cln in cl.Controls)
                    {
                        if (cln.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            // Same arithmetic as the high-side list: 2 plus 31 per existing row
                            // Panel.
                            maxH += plusH;
                            foreach (Control clp in cln.Controls)
                            {
                                if (clp.GetType().ToString() == "System.Windows.Forms.TextBox" && clp.Text.ToString().Trim() == "")
                                {
                                    tX = true;
                                    break;
                                }
                            }
                        }
                        // flp2's placeholder label is hidden as soon as an add is attempted on
                        // this list.
                        if (cln.Name == "pan_Score_Price_FLP2_lb1") cln.Visible = false;
                    }
                    FLP = (FlowLayoutPanel)cl;
                    break;
                }
            }
            if (tX)
            {
                Frm_restrictiveConditon frm = new Frm_restrictiveConditon();
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = new Point(MousePosition.X, MousePosition.Y);
                frm.TopMost = true;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                // The new row lands at maxH and the list scrolls so it is visible.
                FLP.Controls.Add(ControlPanel_ScorePrice_2(new Point(0, maxH), new Size(800, plusH)));
                FLP.AutoScrollPosition = new Point(0, maxH);
            }
        }
        /// <summary>
        /// 删除评标价偏差的评标标准2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteControlPanel_ScorePrice_2(object sender, EventArgs e)
        {
            // Removes the row holding the clicked label. When only the placeholder is left,
            // pan_Score_Price_FLP2_lb1 is shown again.
            Label lb = (Label)sender;
            Control ctrPan = lb.Parent;
            Control ctrFlowPanel = ctrPan.Parent;
            ctrFlowPanel.Controls.Remove(ctrPan);
            if (ctrFlowPanel.Controls.Count == 1)
                pan_Score_Price_FLP2_lb1.Visible = true;
            ctrFlowPanel.Refresh();
        }

        /// <summary>
        /// 评标价同步变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void priceTextBox_TextChanged(object sender, EventArgs e)
        {
            // sender is cast with as, so the handler must only be attached to TextBoxes. Only tb4
            // triggers the copy; any other box using this handler does nothing.
            TextBox pan = sender as TextBox;
            if (pan.Name == "pan_Score_Price_tb4")
                pan_Score_Price_tb5.Text = pan_Score_Price_tb4.Text;
        }
        #endregion

        #region 偏离度初始化
        /// <summary>
        /// 偏离度基础配置
        /// </summary>
        private void init_ScoreOffset()
        {
            //*********取值显示*********  
            try
            {
                //式中：A——投标报价得分；B——评标基准价（详见下条）；C——投标人的评标价。
                switch (factor.PriceFormula.ScoreCalculation.Minuend)
                {
                    // Same code-to-name mapping as init_ScorePrice, but for the offset page's
                    // combo boxes. Unrecognised codes leave the current selection, because no
                    // defaults are set before the try.
                    case "01": pan_Score_Offset_cb1.Text = "评标价"; break;
                    case "02": pan_Score_Offset_cb1.Text = "评标基准价"; break;
                    case "03": pan_Score_Offset_cb1.Text = "最低评标价"; break;
                    case "04": pan_Score_Offset_cb1.Text = "平均评标价"; break;
                    case "05": pan_Score_Offset_cb1.Text = "最高评标价"; break;
                }

                switch (factor.PriceFormula.ScoreCalculation.Subtrahend)
                {
                    case "01": pan_Score_Offset_cb2.Text = "评标价"; break;
                    case "02": pan_Score_Offset_cb2.Text = "评标基准价"; break;
                    case "03": pan_Score_Offset_cb2.Text = "最低评标价"; break;
                    case "04": pan_Score_Offset_cb2.Text = "平均评标价"; break;
                    case "05": pan_Score_Offset_cb2.Text = "最高评标价"; break;
                }

                switch (factor.PriceFormula.ScoreCalculation.Divisor)
                {
                    case "01": pan_Score_Offset_cb3.Text = "评标价"; break;
                    case "02": pan_Score_Offset_cb3.Text = "评标基准价"; break;
                    case "03": pan_Score_Offset_cb3.Text = "最低评标价"; break;
                    case "04": pan_Score_Offset_cb3.Text = "平均评标价"; break;
                    case "05": pan_Score_Offset_cb3.Text = "最高评标价"; break;
                }

                string value_tb1 = "";
                // A failure reading PriceScorePoint leaves tb1 empty without falling into the
                // outer catch.
                try { value_tb1 = factor.PriceFormula.ScoreCalculation.PriceScorePoint; } catch { }
                if (value_tb1 == null) value_tb1 = "";
                pan_Score_Offset_tb1.Text = value_tb1;

                // "01" selects the first radio button and "02" the second. Any other value leaves
                // both as the designer set them.
                if ((factor.PriceFormula.ScoreCalculation.StageDeviate.AbsoluteType == "01"))
                {
                    pan_Score_Offset_rb1.Checked = true;
                    pan_Score_Offset_rb2.Checked = false;
                }
                if ((factor.PriceFormula.ScoreCalculation.StageDeviate.AbsoluteType == "02"))
                {
                    pan_Score_Offset_rb1.Checked = false;
                    pan_Score_Offset_rb2.Checked = true;
                }

                // If offsetTextBox_TextChanged is attached to tb2, a null or blank DefaultScore
                // ends up shown as "0".
                pan_Score_Offset_tb2.Text = factor.PriceFormula.ScoreCalculation.StageDeviate.DefaultScore;
            }
            catch
            {
                //默认评标价

                pan_Score_Offset_cb1.SelectedIndex = 0;
                // Any exception above, such as a null StageDeviate, gives the first three price
                // names and the first radio button. Values assigned before the failure remain.
                pan_Score_Offset_cb2.SelectedIndex = 1;
                pan_Score_Offset_cb3.SelectedIndex = 2;

                pan_Score_Offset_rb1.Checked = true;
                pan_Score_Offset_rb2.Checked = false;
            }
            //*********取值显示*********  
        }
        /// <summary>
        /// 阶次偏离文本框操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void offsetTextBox_TextChanged(object sender, EventArgs e)
        {
            // A blank or whitespace-only box is turned into "0". That assignment raises
            // TextChanged once more, but "0" is not blank, so it stops there and the field can
            // never be left empty.
            TextBox pan = sender as TextBox;
            if (pan.Text.ToString().Trim() == "")
                pan.Text = "0";
        }
        #endregion

        #region 五个切换按钮
        /// <summary>
        /// 投标报价得分（成本均值法）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Cost_Click(object sender, EventArgs e)
        {
            // Marks only the cost selector as selected, then walks the direct children of
            // pan_Score. pan_LineScore and children that are not exactly Panel are left alone.
            // pan_Score_Cost is shown and every other Panel hidden. scoreFormulaType becomes "01"
            // only if pan_Score_Cost is among those children.
            Control control = pan_Score;
            uc_Score_Cost.IsSelected = true;
            uc_Score_Line.IsSelected = false;
            uc_Score_Range.IsSelected = false;
            uc_Score_Price.IsSelected = false;
            uc_Score_Offset.IsSelected = false;
            foreach (Control cl in control.Controls)
            {
                if (cl.GetType().ToString() == "System.Windows.Forms.Panel" && cl.Name != "pan_LineScore")
                {
                    if (cl.Name == "pan_Score_Cost")
                    {
                        cl.Visible = true;
                        scoreFormulaType = "01";
                    }
                    else
                    {
                        cl.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// 投标报价得分（直线内插法）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Line_Click(object sender, EventArgs e)
        {

            // Same switch, showing pan_Score_Line and setting scoreFormulaType to "02".
            Control control = pan_Score;
            uc_Score_Cost.IsSelected = false;
            uc_Score_Line.IsSelected = true;
            uc_Score_Range.IsSelected = false;
            uc_Score_Price.IsSelected = false;
            uc_Score_Offset.IsSelected = false;
            foreach (Control cl in control.Controls)
            {
                if (cl.GetType().ToString() == "System.Windows.Forms.Panel" && cl.Name != "pan_LineScore")
                {
                    if (cl.Name == "pan_Score_Line")
                    {
                        cl.Visible = true;
                        scoreFormulaType = "02";
                    }
                    else
                    {
                        cl.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// 投标报价得分(区间性评分法)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Range_Click(object sender, EventArgs e)
        {
            // Same switch, showing pan_Score_Range and setting scoreFormulaType to "03".
            Control control = pan_Score;
            uc_Score_Cost.IsSelected = false;
            uc_Score_Line.IsSelected = false;
            uc_Score_Range.IsSelected = true;
            uc_Score_Price.IsSelected = false;
            uc_Score_Offset.IsSelected = false;
            foreach (Control cl in control.Controls)
            {
                if (cl.GetType().ToString() == "System.Windows.Forms.Panel" && cl.Name != "pan_LineScore")
                {
                    if (cl.Name == "pan_Score_Range")
                    {
                        cl.Visible = true;
                        scoreFormulaType = "03";
                    }
                    else
                    {
                        cl.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// 投标报价得分（迈克曼）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Price_Click(object sender, EventArgs e)
        {
            // Same switch, showing pan_Score_Price and setting scoreFormulaType to "04", the page
            // filled by init_ScorePrice.
            Control control = pan_Score;
            uc_Score_Cost.IsSelected = false;
            uc_Score_Line.IsSelected = false;
            uc_Score_Range.IsSelected = false;
            uc_Score_Price.IsSelected = true;
            uc_Score_Offset.IsSelected = false;
            foreach (Control cl in control.Controls)
            {
                if (cl.GetType().ToString() == "System.Windows.Forms.Panel" && cl.Name != "pan_LineScore")
                {
                    if (cl.Name == "pan_Score_Price")
                    {
                        cl.Visible = true;
                        scoreFormulaType = "04";
                    }
                    else
                    {
                        cl.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// 投标报价得分（阶次偏离法 ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Offset_Click(object sender, EventArgs e)
        {
            // Same switch, showing pan_Score_Offset and setting scoreFormulaType to "05", the page
            // filled by init_ScoreOffset.
            Control control = pan_Score;
            uc_Score_Cost.IsSelected = false;
            uc_Score_Line.IsSelected = false;
            uc_Score_Range.IsSelected = false;
            uc_Score_Price.IsSelected = false;
            uc_Score_Offset.IsSelected = true;
            foreach (Control cl in control.Controls)
            {
                if (cl.GetType().ToString() == "System.Windows.Forms.Panel" && cl.Name != "pan_LineScore")
                {
                    if (cl.Name == "pan_Score_Offset")
                    {
                        cl.Visible = true;
                        scoreFormulaType = "05";
                    }
                    else
                    {
                        cl.Visible = false;
                    }
                }
            }
        }
        #endregion

        #region 特殊化取值函数
        /// <summary>
        /// 用字符串返回条件 计算供应商数量
        /// </summary>
        /// <returns></returns>
        string strCount()
        {
            // Builds the sentence for the bidder-count rule. With no condition rows, it is just
            // the fixed "take all valid bid prices" text and the removed-price sentence is
            // skipped.
            string str = "";
            if (p_Range_Condition.Controls.Count == 0)
            {
                str = "取全部有效投标价";
            }
            else
            {
                // For each Panel, the trimmed Text of every control inside its GroupBoxes is
                // joined in order, skipping the delete label. Example: texts "A", "2" and "B" give
                // "A2B;".
                foreach (Control cl in p_Range_Condition.Controls)
                {
                    if (cl.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control cln in cl.Controls)
                        {
                            if (cln.GetType().ToString() == "System.Windows.Forms.GroupBox")
                            {
                                foreach (Control ctl in cln.Controls)
                                {
                                    if (ctl.Text.ToString().Trim() != "删除当前条件") str += ctl.Text.ToString().Trim();
                                }
                            }
                        }
                    }
                    // A ";" follows every child of p_Range_Condition, including children that are
                    // not Panels, which add only the separator.
                    str += ";";
                }
                // The score clause appears only when pan_Range_Count_tb1 is not blank.
                if (pan_Range_Count_tb1.Text.ToString().Trim() != "") str += "去掉的最高或最低的评标价不参与基准价计算，得分为" + pan_Range_Count_tb1.Text.ToString().Trim() + "分。";
                else str += "去掉的最高或最低的评标价不参与基准价计算。";
            }
            return str;
        }
        /// <summary>
        /// 用字符串返回条件 离散值得处理
        /// </summary>
        /// <returns></returns>
        string strScatter()
        {
            // Builds one sentence from three scatter text boxes and the label
            // pan_Range_Scatter_lb1. Inputs are inserted as typed, so empty boxes leave empty
            // gaps. Only tb4 decides whether the score clause appears. Example: tb1 "5", tb2 "10",
            // tb3 "10" and an empty tb4 give the shorter sentence with 5 and both 10% values.
            string str = "";
            if (pan_Range_Scatter_tb4.Text.ToString().Trim() != "")
                str = "当有效供应商大于" + pan_Range_Scatter_tb1.Text.ToString().Trim() + "家，有效评标价中，最高价高于次高价" + pan_Range_Scatter_tb2.Text.ToString().Trim() + "%(含 1.0 %)，最低价低于次低价" + pan_Range_Scatter_tb3.Text.ToString().Trim() + "%(含 1.0 %)，则最高价和最低价不参与基准价计算，得分为" + pan_Range_Scatter_tb4.Text.ToString().Trim() + "分；当有效供应商小于" + pan_Range_Scatter_lb1.Text.ToString().Trim() + "家时，取全部有效评标价。";
            else
                str = "当有效供应商大于" + pan_Range_Scatter_tb1.Text.ToString().Trim() + "家，有效评标价中，最高价高于次高价" + pan_Range_Scatter_tb2.Text.ToString().Trim() + "%(含 1.0 %)，最低价低于次低价" + pan_Range_Scatter_tb3.Text.ToString().Trim() + "%(含 1.0 %)，则最高价和最低价不参与基准价计算；当有效供应商小于" + pan_Range_Scatter_lb1.Text.ToString().Trim() + "家时，取全部有效评标价。";
            // Callers always receive a non-null string; both branches assign a full sentence.
            return str;
        }
        #endregion

    }
}
