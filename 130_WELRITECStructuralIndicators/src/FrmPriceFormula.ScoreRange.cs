/*
 * Builds and manages the editable rows of the price-deviation scoring conditions on this form.
 * Each row is a Panel of labels, numeric text boxes, an add/deduct combo box and a delete link,
 * made by a factory method and appended to a FlowLayoutPanel. The add handlers find the target
 * FlowLayoutPanel by name under the clicked label's grandparent, refuse to add while any existing
 * row has a blank text box, and otherwise append a new row and scroll to it; the delete handlers
 * remove the clicked row and show a hint label again when only one child is left. init_ScoreRange
 * must run first: it wires the add labels, sets default combo selections, loads the saved formula
 * from this.factor into the fixed controls and rebuilds one row per saved deviation item. Two
 * TextChanged handlers copy the tb4 text into tb5 for the line and range sections.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;
using Comm.Controls;
using Comm.Library;
using SkinForm.FormUI;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormula : FrmSkin
    {
        #region 函数:偏差率区间】初始化往自定义添加条件的方法
        /// <summary>
        /// 价格扣分1
        /// pt: new System.Drawing.Point(0, 0)
        /// sz: new System.Drawing.Size(800, 31)
        /// </summary>
        private Panel ControlPanel_ScoreLine_2(System.Drawing.Point pt, System.Drawing.Size sz)
        {
            // These two handler instances are shared by all four text boxes in the row, and
            // newControlTextBox attaches them as each box is created; the last argument here is
            // null, so these boxes get no TextChanged handler.
            KeyPressEventHandler kpeh = new KeyPressEventHandler(TextBoxIsDouble_KeyPress);
            EventHandler eh = new EventHandler(TextBoxIsDouble_Leave);

            Panel panel = new Panel();
            panel.Location = pt;
            // Callers pass 800 x 31, which matches the 31-pixel step the add handler uses to
            // compute pos.
            panel.Size = sz;
            panel.Visible = true;
            panel.Font = new Font("微软雅黑", 10.5f);

            // The labels and boxes read as one rule sentence, and every x offset is a fixed pixel
            // position, so widening one label means shifting every control to its right.
            panel.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "偏差率小于"));
            panel.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", kpeh, eh, null));
            panel.Controls.Add(newControlLabel(new Point(131, 4), new Size(77, 20), null, "%时，每低"));
            panel.Controls.Add(newControlTextBox(new Point(211, 1), new Size(40, 26), null, "", kpeh, eh, null));
            panel.Controls.Add(newControlLabel(new Point(254, 4), new Size(21, 20), null, "%"));
            // The combo box lists 扣 before 加; which item it shows at first depends on
            // newControlComBox.
            List<string> cbliststring = new List<string>();
            cbliststring.Add("扣");
            cbliststring.Add("加");
            panel.Controls.Add(newControlComBox(new Point(276, 0), new Size(40, 28), null, cbliststring));
            panel.Controls.Add(newControlTextBox(new Point(318, 1), new Size(40, 26), null, "", kpeh, eh, null));
            panel.Controls.Add(newControlLabel(new Point(361, 4), new Size(65, 20), null, "分，扣至"));
            panel.Controls.Add(newControlTextBox(new Point(428, 1), new Size(40, 26), null, "", kpeh, eh, null));
            panel.Controls.Add(newControlLabel(new Point(471, 4), new Size(37, 20), null, "分；"));

            // The delete link removes its parent panel, so it must stay a direct child of this row
            // panel.
            EventHandler ehClick = new EventHandler(DeleteControlPanel_ScoreLine_2);
            Control labBtnDel = newControlLabelButton(new Point(531, 1), new Size(93, 20), null, "删除当前条件", ehClick);
            panel.Controls.Add(labBtnDel);

            return panel;
        }

        /// <summary>
        /// 偏差率区间添加小于方法
        /// </summary>
        private void AddControlPanel_ScoreLine_2(object sender, System.EventArgs e)
        {
            // The sender must be a Label; a click raised by any other control type throws
            // InvalidCastException here.
            Label lb = (Label)sender;
            //当前窗体资源
            FlowLayoutPanel jinfom = null;

            // pos starts at 2 and grows by the 31-pixel row height for each existing row panel,
            // giving the new row's y position and the scroll target; with two rows already
            // present, pos = 2 + 31 * 2 = 64.
            int pos = 2;
            int high = 31;

            Boolean fmB = false;

            //查找添加面板所在元素
            foreach (Control c in lb.Parent.Parent.Controls)
            {
                // The list is matched by runtime type name and control name among the siblings of
                // the add label's parent, so renaming flp2_Score_Line or moving the label to
                // another container stops the match.
                if (c.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && c.Name == "flp2_Score_Line")
                {
                    foreach (Control c1 in c.Controls)
                    {
                        //设置面板资源
                        if (c1.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            pos += high;

                            // The break below leaves only this inner loop, so the outer loop keeps
                            // counting and pos reflects every row panel, blank or not.
                            foreach (Control c2 in c1.Controls)
                            {
                                // Because of Trim, a box holding only spaces counts as blank.
                                if (c2.GetType().ToString() == "System.Windows.Forms.TextBox" && c2.Text.ToString().Trim() == "")
                                {
                                    fmB = true;
                                    break;
                                }
                            }
                        }

                        // The hint label is hidden on every click that finds the list, even when
                        // the add is then refused.
                        if (c1.Name == "pan_Score_Line_FLP2_lb1")
                            c1.Visible = false;
                    }

                    jinfom = (FlowLayoutPanel)c;

                    break;
                }
            }

            // One blank text box in any existing row blocks the add. The prompt form opens
            // borderless at the mouse pointer, and ShowDialog blocks until it closes; Dispose is
            // needed because a form shown modally is not disposed when it closes.
            if (fmB == true)
            {
                Frm_restrictiveConditon frm_tostopd = new Frm_restrictiveConditon();
                frm_tostopd.StartPosition = FormStartPosition.Manual;
                frm_tostopd.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                frm_tostopd.TopMost = true;
                frm_tostopd.FormBorderStyle = FormBorderStyle.None;
                frm_tostopd.ShowDialog();
                frm_tostopd.Dispose();
            }
            else
            {
                //每个添加一个新面板 pos递增 以show出
                jinfom.Controls.Add(ControlPanel_ScoreLine_2(new Point(0, pos), new Size(800, 31)));
                // Scrolling to pos brings the newly appended row into view.
                jinfom.AutoScrollPosition = new Point(0, pos);
            }
        }

        /// <summary>
        /// 删除当前条件
        /// </summary>
        private void DeleteControlPanel_ScoreLine_2(object sender, System.EventArgs e)
        {
            // The clicked link's parent is the row panel, and the row panel's parent is the list
            // that holds the rows.
            Label lab = (Label)sender;
            Control c1 = lab.Parent;              //当前条件panel
            Control c2 = c1.Parent;               //自定义条件panel

            // Remove only detaches the row; it does not dispose the panel or its child controls.
            c2.Controls.Remove(c1);

            // A count of one means only the fixed child remains, which the existing comment calls
            // the add button. That is, the last row was just deleted, so the hint label returns;
            // while rows remain it stays hidden.
            if (c2.Controls.Count == 1) //添加按钮为1
                pan_Score_Line_FLP2_lb1.Visible = true;

            // Refresh repaints the list right away after the row is removed.
            c2.Refresh();
        }

        /// <summary>
        /// 同步tb4到tb5
        /// </summary>
        private void lineTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only the sender named pan_Score_Line_tb4 is acted on; any other sender falls into
            // the empty else and nothing happens. Every change to tb4 overwrites tb5, so text
            // typed straight into tb5 is lost at the next tb4 change.
            TextBox tb = sender as TextBox;
            if (tb.Name == "pan_Score_Line_tb4")
                pan_Score_Line_tb5.Text = pan_Score_Line_tb4.Text;
            else
            {
            }
        }
        #endregion

        #region 偏差率区间
        /// <summary>
        /// 初始化偏差率区间控件
        /// </summary>
        private void init_ScoreRange()
        {
            // Both init calls must run before the load below. init_ScoreRange_1 selects indices 0,
            // 1 and 2 in the three combo boxes, and those selections stay as defaults whenever a
            // saved code is not one of 01 to 05.
            init_ScoreRange_2(pan_Score_Range_flp2, pan_Score_Range_lb2);
            init_ScoreRange_1(pan_Score_Range_flp1, pan_Score_Range_lb1);

            #region 分值区间下的加分部分
            //偏差率>基本要求 加分部分
            try
            {
                //成功转换
                switch (this.factor.PriceFormula.ScoreCalculation.Minuend)
                {
                    // Codes 01 to 05 map to five price bases, and the same mapping is repeated for
                    // the subtrahend and divisor combos. An unknown or null code reaches default
                    // and keeps the preselected item.
                    case "01":
                        pan_Score_Range_cb1.Text = "评标价";
                        break;
                    case "02":
                        pan_Score_Range_cb1.Text = "评标基准价";
                        break;
                    case "03":
                        pan_Score_Range_cb1.Text = "最低评标价";
                        break;
                    case "04":
                        pan_Score_Range_cb1.Text = "平均评标价";
                        break;
                    case "05":
                        pan_Score_Range_cb1.Text = "最高评标价";
                        break;
                    default:
                        break;
                }
                switch (this.factor.PriceFormula.ScoreCalculation.Subtrahend)
                {
                    case "01":
                        pan_Score_Range_cb2.Text = "评标价";
                        break;
                    case "02":
                        pan_Score_Range_cb2.Text = "评标基准价";
                        break;
                    case "03":
                        pan_Score_Range_cb2.Text = "最低评标价";
                        break;
                    case "04":
                        pan_Score_Range_cb2.Text = "平均评标价";
                        break;
                    case "05":
                        pan_Score_Range_cb2.Text = "最高评标价";
                        break;
                    default:
                        break;
                }
                switch (this.factor.PriceFormula.ScoreCalculation.Divisor)
                {
                    case "01":
                        pan_Score_Range_cb3.Text = "评标价";
                        break;
                    case "02":
                        pan_Score_Range_cb3.Text = "评标基准价";
                        break;
                    case "03":
                        pan_Score_Range_cb3.Text = "最低评标价";
                        break;
                    case "04":
                        pan_Score_Range_cb3.Text = "平均评标价";
                        break;
                    case "05":
                        pan_Score_Range_cb3.Text = "最高评标价";
                        break;
                    default:
                        break;
                }
                // PriceScorePoint is read in its own try, so a failure there leaves tb1 empty
                // instead of jumping to the outer catch; a null value is also turned into an empty
                // string.
                string temp = "";
                try
                {
                    temp = this.factor.PriceFormula.ScoreCalculation.PriceScorePoint;

                }
                catch { }

                if (temp == null)
                {
                    temp = "";
                }
                pan_Score_Range_tb1.Text = temp;
                // Absolute is cast to CbaseScore on every read. If it holds another type, this
                // first cast throws and the outer catch runs, so tb2 to tb5 are not set and no
                // rows are created.
                pan_Score_Range_tb2.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).DeviateRangeMin;//最小偏差率值
                pan_Score_Range_tb3.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).DeviateRangeMax;//最大偏差率值
                pan_Score_Range_tb4.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).InDeviateRangeScore;//分数值
                pan_Score_Range_tb5.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).OtherDeviateRangeBaseScore;

                //偏差区间加分部分
                if (((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList != null
                    && ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem.Count > 0)
                    for (int i = 0; i < ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem.Count; i++)
                    {
                        // pos and high are reset for each item, so every new row is created at (0,
                        // 2); only the scroll target grows with the child count.
                        int pos = 2;
                        int high = 31;
                        // IsHighDeviate must equal the exact string "true". Any other value,
                        // including "True" or null, sends the item to the lower-deviation list
                        // flp2.
                        if (((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].IsHighDeviate == "true")
                        {
                            //当前窗体资源
                            FlowLayoutPanel jinfom = pan_Score_Range_flp1;
                            //记录添加前资源条数
                            int coun = jinfom.Controls.Count;
                            // coun is the child count before the add. Controls.Add appends at the
                            // end, so the new row is the (coun + 1)th child the foreach below
                            // visits, with iCon counting from 1.
                            int iCon = 0;

                            //添加前设置隐藏
                            pan_Score_Range_FLP1_lb1.Visible = false;
                            jinfom.Controls.Add(ControlPanel_ScoreRange_1(new Point(0, pos), new Size(800, 31)));
                            // Example: with one existing child, the scroll target is 2 + 31 * (1 +
                            // 1) = 64.
                            jinfom.AutoScrollPosition = new Point(0, pos + high * (coun + 1));


                            //设置新添加面板的初始值
                            foreach (Control panel in jinfom.Controls)
                            {
                                iCon++;

                                if (iCon == coun + 1)
                                {
                                    int tbcon = 1;

                                    foreach (Control tb in panel.Controls)
                                    {
                                        if (tb.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            // AddOrReduceType 01 selects 加 and 02 selects 扣; any
                                            // other code leaves the combo's initial text.
                                            if (((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].AddOrReduceType == "01")
                                                tb.Text = "加";
                                            if (((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].AddOrReduceType == "02")
                                                tb.Text = "扣";
                                        }

                                        // tbcon numbers the row's text boxes in the order
                                        // ControlPanel_ScoreRange_1 added them: start rate,
                                        // percent unit, per-unit value, default score. Reordering
                                        // the factory's text boxes would silently put these fields
                                        // in the wrong boxes.
                                        if (tb.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            switch (tbcon)
                                            {
                                                case 1:
                                                    tb.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviateRateStart;
                                                    break;
                                                case 2:
                                                    tb.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviatePercentUnit;
                                                    break;
                                                case 3:
                                                    tb.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DdeviatePercentValue;
                                                    break;
                                                case 4:
                                                    tb.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DefaultScore;
                                                    break;
                                                default:
                                                    break;
                                            }


                                            tbcon++;
                                        }
                                    }
                                    // Only the new row is filled, and this break ends the scan as
                                    // soon as it is done.
                                    break;
                                }
                            }

                        }
                        else
                        {
                            //当前窗体资源
                            FlowLayoutPanel jinfom = pan_Score_Range_flp2;
                            //记录添加前资源条数
                            int coun = jinfom.Controls.Count;
                            int iCon = 0;

                            //添加前设置隐藏
                            pan_Score_Range_FLP2_lb1.Visible = false;
                            // The lower-deviation branch repeats the steps above with flp2, its
                            // hint label and ControlPanel_ScoreRange_2. Those rows add their text
                            // boxes in the same order, so the same tbcon mapping applies.
                            jinfom.Controls.Add(ControlPanel_ScoreRange_2(new Point(0, pos), new Size(800, 31)));
                            jinfom.AutoScrollPosition = new Point(0, pos + high * (coun + 1));


                            //设置新添加面板的初始值
                            foreach (Control panel in jinfom.Controls)
                            {
                                iCon++;

                                if (iCon == coun + 1)
                                {
                                    int tbcon = 1;

                                    foreach (Control tb in panel.Controls)
                                    {
                                        if (tb.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            if (((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].AddOrReduceType == "01")
                                                tb.Text = "加";
                                            if (((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].AddOrReduceType == "02")
                                                tb.Text = "扣";
                                        }

                                        if (tb.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            switch (tbcon)
                                            {
                                                case 1:
                                                    tb.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviateRateStart;
                                                    break;
                                                case 2:
                                                    tb.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviatePercentUnit;
                                                    break;
                                                case 3:
                                                    tb.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DdeviatePercentValue;
                                                    break;
                                                case 4:
                                                    tb.Text = ((CbaseScore)this.factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DefaultScore;
                                                    break;
                                                default:
                                                    break;
                                            }

                                            tbcon++;
                                        }
                                    }
                                    break;
                                }
                            }

                        }
                    }
            }
            #endregion
            catch
            {
                // Any exception during the load lands here, and only the three combo texts are
                // reset. Rows and text boxes filled before the failure stay on the form.
                pan_Score_Range_cb1.Text = "评标价";
                pan_Score_Range_cb2.Text = "评标基准价";
                pan_Score_Range_cb3.Text = "最低评标价";
            }
        }


        /// <summary>
        /// 初始化分值区间>基本比率
        /// </summary>
        private void init_ScoreRange_1(FlowLayoutPanel gbb, Label lb)
        {
            // This wires hover colouring and the add handler onto the label. Calling it more than
            // once attaches Click again, so one click would run the add logic once per attachment.
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(AddControlPanel_ScoreRange_1);
            // These indices are the defaults for the minuend, subtrahend and divisor combos;
            // init_ScoreRange overwrites them when valid codes are saved.
            pan_Score_Range_cb1.SelectedIndex = 0;
            pan_Score_Range_cb2.SelectedIndex = 1;
            pan_Score_Range_cb3.SelectedIndex = 2;
        }


        /// <summary>
        /// 加分自定义添加内容
        /// </summary>
        private Panel ControlPanel_ScoreRange_1(System.Drawing.Point pt, System.Drawing.Size sz)
        {
            KeyPressEventHandler kpeh = new KeyPressEventHandler(TextBoxIsDouble_KeyPress);
            EventHandler eh = new EventHandler(TextBoxIsDouble_Leave);
            // Only the two percentage boxes get scoreTextBox_Add_TextChanged; the score and limit
            // boxes pass null for that handler.
            EventHandler ehAdd = new EventHandler(scoreTextBox_Add_TextChanged);

            Panel panel = new Panel();
            panel.Location = pt;
            panel.Size = sz;
            panel.Text = "";
            panel.Visible = true;
            panel.Font = new Font("微软雅黑", 10.5f);

            panel.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "偏差率大于"));
            panel.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", kpeh, eh, ehAdd));
            panel.Controls.Add(newControlLabel(new Point(131, 4), new Size(91, 20), null, "%时，每增加"));
            panel.Controls.Add(newControlTextBox(new Point(223, 1), new Size(40, 26), null, "", kpeh, eh, ehAdd));
            panel.Controls.Add(newControlLabel(new Point(266, 4), new Size(20, 20), null, "%"));
            List<string> cbliststring = new List<string>();
            cbliststring.Add("扣");
            cbliststring.Add("加");
            panel.Controls.Add(newControlComBox(new Point(289, 0), new Size(40, 28), null, cbliststring));
            panel.Controls.Add(newControlTextBox(new Point(329, 1), new Size(40, 26), null, "", kpeh, eh, null));
            panel.Controls.Add(newControlLabel(new Point(370, 4), new Size(121, 20), null, "分，依次类推扣至"));
            panel.Controls.Add(newControlTextBox(new Point(492, 1), new Size(40, 26), null, "", kpeh, eh, null));
            panel.Controls.Add(newControlLabel(new Point(535, 4), new Size(37, 20), null, "分；"));

            EventHandler ehClick = new EventHandler(deleteControlPanel_ScoreRange_1);
            Control labBtnDel = newControlLabelButton(new Point(575, 4), new Size(93, 20), null, "删除当前条件", ehClick);
            panel.Controls.Add(labBtnDel);

            // Anchoring to Left and Right lets this row stretch with its container's width; the
            // ScoreLine and ScoreRange_2 rows are not anchored this way.
            panel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;

            return panel;
        }

        /// <summary>
        /// 添加高于偏差范围条件加分
        /// </summary>
        private void AddControlPanel_ScoreRange_1(object sender, System.EventArgs e)
        {
            Label lb = (Label)sender;
            //当前窗体资源
            FlowLayoutPanel jinfom = null;

            int pos = 2;
            int high = 31;

            Boolean fmB = false;

            //查找添加面板所在元素
            foreach (Control c in lb.Parent.Parent.Controls)
            {
                // Same flow as AddControlPanel_ScoreLine_2, including the 31-pixel pos step and
                // the blank-box check, but it matches pan_Score_Range_flp1 and hides
                // pan_Score_Range_FLP1_lb1.
                if (c.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && c.Name == "pan_Score_Range_flp1")
                {
                    foreach (Control c1 in c.Controls)
                    {
                        //设置面板资源
                        if (c1.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            pos += high;

                            foreach (Control c2 in c1.Controls)
                            {
                                if (c2.GetType().ToString() == "System.Windows.Forms.TextBox" && c2.Text.ToString().Trim() == "")
                                {
                                    fmB = true;
                                    break;
                                }
                            }
                        }

                        if (c1.Name == "pan_Score_Range_FLP1_lb1")
                            c1.Visible = false;
                    }

                    jinfom = (FlowLayoutPanel)c;

                    break;
                }
            }

            // The add is refused while any higher-deviation row still has an empty box.
            if (fmB == true)
            {
                Frm_restrictiveConditon frm_tostopd = new Frm_restrictiveConditon();
                frm_tostopd.StartPosition = FormStartPosition.Manual;
                frm_tostopd.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                frm_tostopd.TopMost = true;
                frm_tostopd.FormBorderStyle = FormBorderStyle.None;
                frm_tostopd.ShowDialog();
                frm_tostopd.Dispose();
            }
            else
            {
                //每个添加一个新面板 pos递增 以show出
                jinfom.Controls.Add(ControlPanel_ScoreRange_1(new Point(0, pos), new Size(800, 31)));
                // The new row is appended last, and the view scrolls to the computed pos.
                jinfom.AutoScrollPosition = new Point(0, pos);
            }
        }

        /// <summary>
        /// 删除高于偏差范围条件加分
        /// </summary>
        private void deleteControlPanel_ScoreRange_1(object sender, System.EventArgs e)
        {
            Label lab = (Label)sender;
            Control c1 = lab.Parent;              //当前条件panel
            Control c2 = c1.Parent;               //自定义条件panel

            c2.Controls.Remove(c1);

            // After a removal, a single remaining child means the list holds only its fixed child,
            // so the flp1 hint label is shown again.
            if (c2.Controls.Count == 1) //添加按钮为1
                pan_Score_Range_FLP1_lb1.Visible = true;

            c2.Refresh();
        }



        /// <summary>
        /// 分值区间>基本分中的小于偏差的添加方法
        /// </summary>
        private void init_ScoreRange_2(FlowLayoutPanel gbb, Label lb)
        {
            // Unlike init_ScoreRange_1, this sets no combo defaults; it only wires hover colouring
            // and AddControlPanel_ScoreRange_2 onto the label.
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(AddControlPanel_ScoreRange_2);
        }

        /// <summary>
        /// 佛国分中的小于偏差自定义添加内容   扣分
        /// </summary>
        private Panel ControlPanel_ScoreRange_2(System.Drawing.Point pt, System.Drawing.Size sz)
        {
            KeyPressEventHandler kpeh = new KeyPressEventHandler(TextBoxIsDouble_KeyPress);
            EventHandler eh = new EventHandler(TextBoxIsDouble_Leave);
            // In a lower-deviation row, the two percentage boxes report changes to
            // scoreTextBox_Reduce_TextChanged instead of the add handler.
            EventHandler ehReduce = new EventHandler(scoreTextBox_Reduce_TextChanged);

            Panel panel = new Panel();
            panel.Location = pt;
            panel.Size = sz;
            panel.Visible = true;
            panel.Font = new Font("微软雅黑", 10.5f);

            panel.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "偏差率小于"));
            panel.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", kpeh, eh, ehReduce));
            panel.Controls.Add(newControlLabel(new Point(131, 4), new Size(91, 20), null, "%时，每降低"));
            panel.Controls.Add(newControlTextBox(new Point(223, 1), new Size(40, 26), null, "", kpeh, eh, ehReduce));
            panel.Controls.Add(newControlLabel(new Point(266, 4), new Size(20, 20), null, "%"));
            List<string> cbliststring = new List<string>();
            cbliststring.Add("扣");
            cbliststring.Add("加");
            panel.Controls.Add(newControlComBox(new Point(289, 0), new Size(40, 28), null, cbliststring));
            panel.Controls.Add(newControlTextBox(new Point(329, 1), new Size(40, 26), null, "", kpeh, eh, null));
            panel.Controls.Add(newControlLabel(new Point(370, 4), new Size(121, 20), null, "分，依次类推扣至"));
            panel.Controls.Add(newControlTextBox(new Point(492, 1), new Size(40, 26), null, "", kpeh, eh, null));
            panel.Controls.Add(newControlLabel(new Point(535, 4), new Size(37, 20), null, "分；"));

            EventHandler ehClick = new EventHandler(deleteControlPanel_ScoreRange_2);
            Control labBtnDel = newControlLabelButton(new Point(575, 1), new Size(93, 20), null, "删除当前条件", ehClick);
            panel.Controls.Add(labBtnDel);

            return panel;
        }

        /// <summary>
        /// 添加低于偏差范围条件减分
        /// </summary>
        private void AddControlPanel_ScoreRange_2(object sender, System.EventArgs e)
        {
            Label lb = (Label)sender;
            //当前窗体资源
            FlowLayoutPanel jinfom = null;

            int pos = 2;
            int high = 31;

            Boolean fmB = false;

            //查找添加面板所在元素
            foreach (Control c in lb.Parent.Parent.Controls)
            {
                // Matches pan_Score_Range_flp2 and its hint label; everything else mirrors the
                // other add handlers.
                if (c.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && c.Name == "pan_Score_Range_flp2")
                {
                    foreach (Control c1 in c.Controls)
                    {
                        //设置面板资源
                        if (c1.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            pos += high;

                            foreach (Control c2 in c1.Controls)
                            {
                                if (c2.GetType().ToString() == "System.Windows.Forms.TextBox" && c2.Text.ToString().Trim() == "")
                                {
                                    fmB = true;
                                    break;
                                }
                            }
                        }

                        if (c1.Name == "pan_Score_Range_FLP2_lb1")
                            c1.Visible = false;
                    }

                    jinfom = (FlowLayoutPanel)c;

                    break;
                }
            }

            // A blank box in any lower-deviation row shows the prompt instead of adding a row.
            if (fmB == true)
            {
                Frm_restrictiveConditon frm_tostopd = new Frm_restrictiveConditon();
                frm_tostopd.StartPosition = FormStartPosition.Manual;
                frm_tostopd.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                frm_tostopd.TopMost = true;
                frm_tostopd.FormBorderStyle = FormBorderStyle.None;
                frm_tostopd.ShowDialog();
                frm_tostopd.Dispose();
            }
            else
            {
                //每个添加一个新面板 pos递增 以show出
                jinfom.Controls.Add(ControlPanel_ScoreRange_2(new Point(0, pos), new Size(800, 31)));
                jinfom.AutoScrollPosition = new Point(0, pos);
            }
        }

        /// <summary>
        /// 删除低于偏差范围条件减分
        /// </summary>
        private void deleteControlPanel_ScoreRange_2(object sender, System.EventArgs e)
        {
            Label lab = (Label)sender;
            Control c1 = lab.Parent;              //当前条件panel
            Control c2 = c1.Parent;               //自定义条件panel

            c2.Controls.Remove(c1);

            // One remaining child means the last lower-deviation row is gone, so the flp2 hint
            // label returns.
            if (c2.Controls.Count == 1) //添加按钮为1
                pan_Score_Range_FLP2_lb1.Visible = true;

            c2.Refresh();
        }


        /// <summary>
        /// 所有偏差率区间条件指标value值统一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rangeTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            // As with the line section, only pan_Score_Range_tb4 is acted on: tb5 is overwritten
            // with tb4's text on every change, and other senders are ignored.
            if (tb.Name == "pan_Score_Range_tb4")
                pan_Score_Range_tb5.Text = pan_Score_Range_tb4.Text;
            else
            {
            }
        }
        #endregion
    }
}
