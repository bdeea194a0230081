/*
 * Loads a saved price-scoring formula (`factor.PriceFormula.ScoreCalculation`) into two scoring
 * panels of the form: the price panel, with its lists of condition rows, and the offset-range
 * panel. Condition rows are built in code as one panel per row, placed into one of two flow
 * panels, and added or removed through clickable labels. Each of the five header buttons shows one
 * scoring panel, hides the others and records a formula type code. Loading relies on the defaults
 * from the init helpers being set before the saved values overwrite them. Small factory methods
 * and key handlers shared by the dynamic rows close the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    //最高限价法公式设置界面
    public partial class FrmPriceFormulaRALVOBEX : SkinForm.FormUI.FrmSkin
    {
        #region  其他
        //初始化其他
        private void init_ScorePrice()
        {
            //初始化限制条件的事件
            init_ScorePrice_2(pan_Score_Price_flp2,pan_Score_Price_lb2);
            // The default combo selections (0, 1, 2) are set in init_ScorePrice_1, and this
            // happens before the saved codes are read below, so a saved code overrides the
            // default. A missing or unknown code keeps the default.
            init_ScorePrice_1(pan_Score_Price_flp1, pan_Score_Price_lb1);

            // Any exception in the property chain below lands in the catch. Controls already
            // filled before the exception keep their loaded values; the catch resets the three
            // combos only when the saved codes were not read.
            bool codesLoaded = false;
            try
            {
                #region CBase
                //需要i计算分值的清单--被减数--scoreCalculation的minuend元素
                switch (factor.PriceFormula.ScoreCalculation.Minuend)
                {
                    case "01":
                        pan_Score_Price_cb1.Text = "评标价";
                        break;
                    case "02":
                        pan_Score_Price_cb1.Text = "评标基准价";
                        break;
                    case "03":
                        pan_Score_Price_cb1.Text = "最低评标价";
                        break;
                    case "04":
                        pan_Score_Price_cb1.Text = "平均评标价";
                        break;
                    case "05":
                        pan_Score_Price_cb1.Text = "最高评标价";
                        break;
                }
                //基准价或评标价--减数--scoreCalculation的Subtrahend元素
                switch (factor.PriceFormula.ScoreCalculation.Subtrahend)
                {
                    case "01":
                        pan_Score_Price_cb2.Text = "评标价";
                        break;
                    case "02":
                        pan_Score_Price_cb2.Text = "评标基准价";
                        break;
                    case "03":
                        pan_Score_Price_cb2.Text = "最低评标价";
                        break;
                    case "04":
                        pan_Score_Price_cb2.Text = "平均评标价";
                        break;
                    case "05":
                        pan_Score_Price_cb2.Text = "最高评标价";
                        break;
                }
                //基准价或评标价--除数--scoreCalculation的Divisor元素
                switch (factor.PriceFormula.ScoreCalculation.Divisor)
                {
                    case "01":
                        pan_Score_Price_cb3.Text = "评标价";
                        break;
                    case "02":
                        pan_Score_Price_cb3.Text = "评标基准价";
                        break;
                    case "03":
                        pan_Score_Price_cb3.Text = "最低评标价";
                        break;
                    case "04":
                        pan_Score_Price_cb3.Text = "平均评标价";
                        break;
                    case "05":
                        pan_Score_Price_cb3.Text = "最高评标价";
                        break;
                }
                // In C# a null string joins as empty, so this is true when at least one of the
                // three codes is non-empty. For example, Minuend "01" with the other two null
                // gives "01", which counts as loaded. If the chain above throws first, this line
                // never runs and the flag stays false.
                codesLoaded = !string.IsNullOrEmpty(factor.PriceFormula.ScoreCalculation.Minuend + factor.PriceFormula.ScoreCalculation.Subtrahend + factor.PriceFormula.ScoreCalculation.Divisor);
                //完全满足评标价分值--scoreCalculation的PriceScorePoint元素
                string str = "";
                try
                {
                    // An exception on this read alone is swallowed here, so str stays "" and
                    // loading carries on with the deviation fields.
                    str = factor.PriceFormula.ScoreCalculation.PriceScorePoint;
                }
                catch
                {
                }
                if (str == null)
                    str = "";
                pan_Score_Price_tb1.Text = str;

                //CbaseScore的DeviateRangeMin元素--超出基准价值
                pan_Score_Price_tb2.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.DeviateRangeMin;
                ////CbaseScore的DeviateRangeMax元素--每超过万元
                pan_Score_Price_tb3.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.DeviateRangeMax;
                //CbaseScore的InDeviateRangeScore元素--每下降1%，加X分
                pan_Score_Price_tb4.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.InDeviateRangeScore;
                //CbaseScore的OtherDeviateRangeBaseScore元素--扣至X分/加至X分
                pan_Score_Price_tb5.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.OtherDeviateRangeBaseScore;

                // Saved deviation items are rebuilt as condition rows only when the item list
                // exists and has at least one entry. Otherwise both flow panels keep the controls
                // they already have.
                if (factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList != null && factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem.Count > 0)
                {
                    for (int i = 0; i < factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem.Count; i++)
                    {
                        // Always evaluates to 2. The row is added to a FlowLayoutPanel, which
                        // places its children in flow order, so this location does not set the
                        // row's final position.
                        int y = 2 + 0 * 31;
                        // The match is case-sensitive: only the exact string "true" sends the item
                        // to the above-base-price list (flp1). Every other value, including null,
                        // goes to the below-base-price list (flp2).
                        if (factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].IsHighDeviate == "true")
                        {
                            var flp = pan_Score_Price_flp1;
                            // The child count is taken before the new row is added, so the new row
                            // is at position count+1 when enumerating. For example, with only the
                            // placeholder label present, count is 1 and the new row is the second
                            // child visited.
                            int count = flp.Controls.Count;
                            int index = 0;
                            // The placeholder label is hidden as soon as the list has a real row.
                            // deleteControlPanel_ScorePrice_1 shows it again when the last row is
                            // removed.
                            pan_Score_Price_FLP1_lb1.Visible = false;
                            flp.Controls.Add(ControlPanel_ScorePrice_1(new Point(0, y), new Size(800, 31)));
                            foreach(Control con in flp.Controls)
                            {
                                index++;
                                if(index ==count+1)
                                {
                                    int subindex = 1;
                                    foreach (Control item in con.Controls)
                                    {
                                        // The type is matched by its full name, so only a plain
                                        // ComboBox qualifies, not a subclass. The row has one
                                        // combo, which is a DropDownList. Setting its Text selects
                                        // the matching item, and a code other than "01" or "02"
                                        // keeps the default "扣".
                                        if (item.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            if (factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].AddOrReduceType == "01")
                                                item.Text = "加";
                                            if (factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].AddOrReduceType == "02")
                                                item.Text = "扣";
                                        }
                                        if (item.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            // subindex counts only the TextBoxes, in the order
                                            // ControlPanel_ScorePrice_1 added them. The boxes at x
                                            // = 88, 253, 359 and 466 receive DeviateRateStart,
                                            // DeviateRateEnd, DeviatePercentUnit and
                                            // DdeviatePercentValue, in that order. Changing the
                                            // row layout order changes this mapping.
                                            switch (subindex)
                                            {
                                                case 1:
                                                    item.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].DeviateRateStart;
                                                    break;
                                                case 2:
                                                    item.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].DeviateRateEnd;
                                                    break;
                                                case 3:
                                                    item.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].DeviatePercentUnit;
                                                    break;
                                                case 4:
                                                    item.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].DdeviatePercentValue;
                                                    break;
                                            }
                                            subindex++;
                                        }
                                    }
                                    // Only the newly added row is filled, so the loop stops once
                                    // it has been handled.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // This mirrors the branch above for the below-base-price list. The row
                            // comes from ControlPanel_ScorePrice_2 and the placeholder is FLP2's
                            // label. Its textbox order, and so its field mapping, is the same as
                            // the above-base-price row.
                            var flp = pan_Score_Price_flp2;
                            int count = flp.Controls.Count;
                            int index = 0;
                            pan_Score_Price_FLP2_lb1.Visible = false;
                            flp.Controls.Add(ControlPanel_ScorePrice_2(new Point(0, y), new Size(800, 31)));
                            foreach (Control con in flp.Controls)
                            {
                                index++;
                                if (index == count + 1)
                                {
                                    int subindex = 1;
                                    foreach (Control item in con.Controls)
                                    {
                                        if (item.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            if (factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].AddOrReduceType == "01")
                                                item.Text = "加";
                                            if (factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].AddOrReduceType == "02")
                                                item.Text = "扣";
                                        }
                                        if (item.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            switch (subindex)
                                            {
                                                case 1:
                                                    item.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].DeviateRateStart;
                                                    break;
                                                case 2:
                                                    item.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].DeviateRateEnd;
                                                    break;
                                                case 3:
                                                    item.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].DeviatePercentUnit;
                                                    break;
                                                case 4:
                                                    item.Text = factor.PriceFormula.ScoreCalculation.PriceDeviateA.CdeviateItemList.DeviateItem[i].DdeviatePercentValue;
                                                    break;
                                            }
                                            subindex++;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch
            {
                // The combos are set by Text here, so the strings must equal items already in each
                // combo, or the DropDownList keeps its current selection.
                if (!codesLoaded)
                {
                    //被减数
                    pan_Score_Price_cb1.Text = "评标价";
                    //基准价
                    pan_Score_Price_cb2.Text = "评标基准价";
                    //被除数--计算的时候，会再次改变
                    pan_Score_Price_cb3.Text = "评标基准价";
                }
            }
        }
        /// <summary>
        /// 初始化限制条件事件——价格高于基准价情况
        /// </summary>
        /// <param name="gbb"></param>
        private void init_ScorePrice_1(FlowLayoutPanel gbb,Label lb)
        {
            // Makes the "add condition" label act like a link: it is blue, turns orange on hover,
            // and adds a row to flp1 when clicked. The click handler finds flp1 through the
            // label's grandparent, not through gbb.
            LabelMouseOverForeColor(lb);
            lb.Click += AddControlPanel_ScorePrice_1;
            // Default formula parts: minuend is item 0, subtrahend item 1, divisor item 2. This
            // assumes each combo has at least three items.
            pan_Score_Price_cb1.SelectedIndex = 0;
            pan_Score_Price_cb2.SelectedIndex = 1;
            pan_Score_Price_cb3.SelectedIndex = 2;
        }
        /// <summary>
        /// 生成限制条件——价格高于基准价
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        private Panel ControlPanel_ScorePrice_1(Point pt, Size sz)
        {
            // Every textbox in the row gets the decimal-input key filter and the shared leave
            // handler. The TextChanged argument is null, so no change handler is attached.
            KeyPressEventHandler eh_keyPress = TextBoxIsDouble_KeyPress;
            EventHandler eh_leave = TextBoxIsDouble_Leave;
            Panel mp = new Panel();
            mp.Location = pt;
            mp.Size = sz;
            mp.Text = "";
            mp.Visible = true;
            mp.Font = new Font("微软雅黑", 10.5f);
            // A null font makes each child use its parent's font, so all the row's labels and
            // boxes take the panel's 微软雅黑 10.5. None of these labels has width 20, so each keeps
            // its given size rather than AutoSize.
            mp.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "高于基准价"));
            mp.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", eh_keyPress,eh_leave,null));
            mp.Controls.Add(newControlLabel(new Point(131, 4), new Size(121, 20),null, "万元以上时，每高"));
            mp.Controls.Add(newControlTextBox(new Point(253, 1), new Size(40, 26), null, "", eh_keyPress, eh_leave, null));
            mp.Controls.Add(newControlLabel(new Point(296, 4), new Size(21, 20), null, "%"));
            List<string> comboBoxItems = new List<string>();
            comboBoxItems.Add("扣");
            comboBoxItems.Add("加");
            // The items go in as "扣" then "加", and newControlComBox selects index 0, so a new row
            // starts as "扣".
            mp.Controls.Add(newControlComBox(new Point(319, 0), new Size(40, 28),null , comboBoxItems));
            mp.Controls.Add(newControlTextBox(new Point(359, 1), new Size(40, 26), null, "", eh_keyPress, eh_leave, null));
            mp.Controls.Add(newControlLabel(new Point(400, 4), new Size(65, 20), null,  "分，扣至"));
            mp.Controls.Add(newControlTextBox(new Point(466, 1), new Size(40, 26), null, "", eh_keyPress, eh_leave, null));
            mp.Controls.Add(newControlLabel(new Point(509, 4), new Size(37, 20), null, "分；"));
            // The delete label-button removes its own row. Its handler reaches the row through the
            // label's Parent, so the label must stay a direct child of the row panel.
            EventHandler t = deleteControlPanel_ScorePrice_1;
            mp.Controls.Add(newControlLabelButton(new Point(575, 4), new Size(93, 20),null, "删除当前条件",t));
            // The anchors let the row stretch with the flow panel's width.
            mp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            return mp;
        }
        private void AddControlPanel_ScorePrice_1(object sender, EventArgs e)
        {
            // The sender is the add label. Its grandparent is expected to hold the FlowLayoutPanel
            // named pan_Score_Price_flp1, which is found by name and type.
            Label lb = (Label)sender;
            FlowLayoutPanel flp=null;
            int y = 2;
            int h = 31;
            bool isEmpty = false;
            // One pass does three things: counts existing rows to work out the new y, checks every
            // row for a blank textbox, and hides the placeholder label.
            foreach (Control con in lb.Parent.Parent.Controls)
            {
                if (con.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && con.Name == "pan_Score_Price_flp1")
                {
                    foreach (Control con2 in con.Controls)
                    {
                        if (con2.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            // Each existing row moves y down by 31. For example, two rows give y =
                            // 2 + 31 + 31 = 64. The break below only leaves the textbox loop, so
                            // every row is still counted.
                            y = y + h;
                            foreach (Control con3 in con2.Controls)
                            {
                                // A textbox that is empty after trimming marks the list as
                                // incomplete. A single blank box in any row blocks adding a new
                                // one.
                                if (con3.GetType().ToString() == "System.Windows.Forms.TextBox" && con3.Text.ToString().Trim() == "")
                                {
                                    isEmpty = true;
                                    break;
                                }
                            }
                        }
                        // The placeholder is hidden before the completeness check is known, so it
                        // is also hidden when no row ends up being added.
                        if (con2.Name == "pan_Score_Price_FLP1_lb1")
                            con2.Visible = false;
                    }
                    flp = (FlowLayoutPanel)con;
                    break;
                }
            }

            if (isEmpty) //说明填的不全
            {
                // When a row is incomplete, a borderless, topmost modal prompt opens at the mouse
                // position. It is disposed after it closes, and no row is added.
                Frm_restrictiveConditon frc = new Frm_restrictiveConditon();
                frc.StartPosition = FormStartPosition.Manual;
                frc.Location = new Point(MousePosition.X, MousePosition.Y);
                frc.TopMost = true;
                frc.FormBorderStyle = FormBorderStyle.None;
                frc.ShowDialog();
                frc.Dispose();
                return;
            }
            else
            {
                // The new row gets the computed y, and the flow panel scrolls to the same offset
                // so the new row comes into view.
                Panel mp = ControlPanel_ScorePrice_1(new Point(0, y), new Size(800, 31));
                flp.Controls.Add(mp);
                flp.AutoScrollPosition = new Point(0, y);
            }
        }
        private void deleteControlPanel_ScorePrice_1(object sender, EventArgs e)
        {
            // The sender is the row's delete label. Its parent is the row panel, and that panel's
            // parent is the flow panel.
            Label lb = (Label)sender;
            Control con = lb.Parent;
            Control con1 = con.Parent;
            con1.Controls.Remove(con);
            // A count of 1 is taken to mean only the placeholder label is left, so it is shown
            // again. This relies on the placeholder being the flow panel's only non-row child.
            if (con1.Controls.Count == 1) pan_Score_Price_FLP1_lb1.Visible = true;
            // Redraws the flow panel after a row is removed.
            con1.Refresh();
        }
        /// <summary>
        /// 初始化限制条件事件——价格低于基准价情况
        /// </summary>
        /// <param name="gbb"></param>
        private void init_ScorePrice_2(FlowLayoutPanel gbb,Label lb)
        {
            // This only wires the add label for flp2. The shared combo defaults are already set by
            // init_ScorePrice_1.
            LabelMouseOverForeColor(lb);
            lb.Click += AddControlPanel_ScorePrice_2;
        }
        /// <summary>
        /// 生成限制条件——价格低于基准价
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        private Panel ControlPanel_ScorePrice_2(Point pt, Size sz)
        {
            // Builds the same layout as ControlPanel_ScorePrice_1 with below-base-price wording.
            // This row sets no Anchor.
            KeyPressEventHandler eh_keyPress = TextBoxIsDouble_KeyPress;
            EventHandler eh_leave = TextBoxIsDouble_Leave;
            Panel mp = new Panel();
            mp.Location = pt;
            mp.Size = sz;
            mp.Visible = true;
            mp.Font=new Font("微软雅黑", 10.5f); 
            mp.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "低于基准价"));
            mp.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null , "", eh_keyPress,eh_leave,null));
            mp.Controls.Add(newControlLabel(new Point(131, 4), new Size(121, 20), null , "万元以上时，每低"));
            mp.Controls.Add(newControlTextBox(new Point(253, 1), new Size(40, 26), null , "",eh_keyPress,eh_leave,null));
            mp.Controls.Add(newControlLabel(new Point(296, 4), new Size(21, 20), null , "%"));
            List<string> comboBoxItems = new List<string>();
            comboBoxItems.Add("扣");
            comboBoxItems.Add("加");
            mp.Controls.Add(newControlComBox(new Point(319, 0), new Size(40, 28), null , comboBoxItems));
            mp.Controls.Add(newControlTextBox(new Point(359, 1), new Size(40, 26), null , "", eh_keyPress,eh_leave,null));
            mp.Controls.Add(newControlLabel(new Point(400, 4), new Size(65, 20), null, "分，扣至"));
            mp.Controls.Add(newControlTextBox(new Point(466, 1), new Size(40, 26), null, "", eh_keyPress, eh_leave, null));
            mp.Controls.Add(newControlLabel(new Point(509, 4), new Size(37, 20), null, "分；"));
            EventHandler t = deleteControlPanel_ScorePrice_2;
            mp.Controls.Add(newControlLabelButton(new Point(575, 4), new Size(93, 20), null, "删除当前条件", t));
            return mp;
        }
        /// <summary>
        /// 增加限制条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddControlPanel_ScorePrice_2(object sender, EventArgs e)
        {
            // Same steps as AddControlPanel_ScorePrice_1, but it searches the grandparent for
            // pan_Score_Price_flp2 and hides pan_Score_Price_FLP2_lb1.
            Label lb = (Label)sender;
            FlowLayoutPanel flp = null;
            int y = 2;
            int h = 31;
            bool isEmpty = false;
            foreach (Control con in lb.Parent.Parent.Controls)
            {
                if (con.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && con.Name == "pan_Score_Price_flp2")
                {
                    foreach (Control con2 in con.Controls)
                    {
                        if (con2.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            // Same y rule: 31 pixels per existing row, starting at 2.
                            y = y + h;
                            foreach (Control con3 in con2.Controls)
                            {
                                if (con3.GetType().ToString() == "System.Windows.Forms.TextBox" && con3.Text.ToString().Trim() == "")
                                {
                                    isEmpty = true;
                                    break;
                                }
                            }
                        }
                        if (con2.Name == "pan_Score_Price_FLP2_lb1")
                            con2.Visible = false;
                    }
                    flp = (FlowLayoutPanel)con;
                    break;
                }
            }

            // Adding is refused while any textbox in the list is blank, using the same prompt as
            // the above-base-price list.
            if (isEmpty) //说明填的不全
            {
                Frm_restrictiveConditon frc = new Frm_restrictiveConditon();
                frc.StartPosition = FormStartPosition.Manual;
                frc.Location = new Point(MousePosition.X, MousePosition.Y);
                frc.TopMost = true;
                frc.FormBorderStyle = FormBorderStyle.None;
                frc.ShowDialog();
                frc.Dispose();
                return;
            }
            else
            {
                Panel mp = ControlPanel_ScorePrice_2(new Point(0, y), new Size(800, 31));
                flp.Controls.Add(mp);
                flp.AutoScrollPosition = new Point(0, y);
            }
        }
        private void deleteControlPanel_ScorePrice_2(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            Control con = lb.Parent;
            Control con1 = con.Parent;
            con1.Controls.Remove(con);
            // Shows FLP2's placeholder again once only one control is left in the flow panel.
            if (con1.Controls.Count == 1) pan_Score_Price_FLP2_lb1.Visible = true;
            con1.Refresh();
        }
        private void priceTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Only pan_Score_Price_tb4 is mirrored: whatever is typed there is copied into
            // pan_Score_Price_tb5. Changes to other boxes are ignored.
            if (tb.Name == "pan_Score_Price_tb4")
                pan_Score_Price_tb5.Text = pan_Score_Price_tb4.Text;
            else { }
        }
        #endregion

        #region  偏移区间公式
        //初始化
        private void init_ScoreOffset()
        {
            // This follows the same load steps as init_ScorePrice for the offset panel. It has no
            // condition rows; its extra fields are the radio pair and a default score.
            bool codesLoaded = false;
            try
            {
                //需要i计算分值的清单--被减数--scoreCalculation的minuend元素
                switch (factor.PriceFormula.ScoreCalculation.Minuend)
                {
                    case "01":
                        pan_Score_Offset_cb1.Text = "评标价";
                        break;
                    case "02":
                        pan_Score_Offset_cb1.Text = "评标基准价";
                        break;
                    case "03":
                        pan_Score_Offset_cb1.Text = "最低评标价";
                        break;
                    case "04":
                        pan_Score_Offset_cb1.Text = "平均评标价";
                        break;
                    case "05":
                        pan_Score_Offset_cb1.Text = "最高评标价";
                        break;
                }
                //基准价或评标价--减数--scoreCalculation的Subtrahend元素
                switch (factor.PriceFormula.ScoreCalculation.Subtrahend)
                {
                    case "01":
                        pan_Score_Offset_cb2.Text = "评标价";
                        break;
                    case "02":
                        pan_Score_Offset_cb2.Text = "评标基准价";
                        break;
                    case "03":
                        pan_Score_Offset_cb2.Text = "最低评标价";
                        break;
                    case "04":
                        pan_Score_Offset_cb2.Text = "平均评标价";
                        break;
                    case "05":
                        pan_Score_Offset_cb2.Text = "最高评标价";
                        break;
                }
                //基准价或评标价--除数--scoreCalculation的Divisor元素
                switch (factor.PriceFormula.ScoreCalculation.Divisor)
                {
                    case "01":
                        pan_Score_Offset_cb3.Text = "评标价";
                        break;
                    case "02":
                        pan_Score_Offset_cb3.Text = "评标基准价";
                        break;
                    case "03":
                        pan_Score_Offset_cb3.Text = "最低评标价";
                        break;
                    case "04":
                        pan_Score_Offset_cb3.Text = "平均评标价";
                        break;
                    case "05":
                        pan_Score_Offset_cb3.Text = "最高评标价";
                        break;
                }
                // True when any of the three codes is non-empty, so the catch below keeps the
                // combos the switches already filled.
                codesLoaded = !string.IsNullOrEmpty(factor.PriceFormula.ScoreCalculation.Minuend + factor.PriceFormula.ScoreCalculation.Subtrahend + factor.PriceFormula.ScoreCalculation.Divisor);
                //完全满足评标价分值--scoreCalculation的PriceScorePoint元素
                string str = "";
                try
                {
                    str = factor.PriceFormula.ScoreCalculation.PriceScorePoint;
                }
                catch
                {
                }
                if (str == null)
                    str = "";
                pan_Score_Offset_tb1.Text = str;
                // "01" selects rb1 and "02" selects rb2, and each branch sets both buttons
                // explicitly. Any other value leaves the radios unchanged.
                if(factor.PriceFormula.ScoreCalculation.StageDeviate.AbsoluteType=="01")
                {
                    pan_Score_Offset_rb1.Checked = true;
                    pan_Score_Offset_rb2.Checked = false;
                }
                if (factor.PriceFormula.ScoreCalculation.StageDeviate.AbsoluteType == "02")
                {
                    pan_Score_Offset_rb1.Checked = false;
                    pan_Score_Offset_rb2.Checked = true;
                }
                // StageDeviate is read again here. If it was null, the exception already happened
                // at the AbsoluteType check, so this line is only reached when it exists.
                pan_Score_Offset_tb2.Text = factor.PriceFormula.ScoreCalculation.StageDeviate.DefaultScore;
            }
            catch
            {
                // Unlike the price panel's catch, defaults are set by index (0, 1, 2). As on the
                // price panel, any selections already loaded are kept.
                if (!codesLoaded)
                {
                    //被减数
                    pan_Score_Offset_cb1.SelectedIndex = 0;
                    //基准价
                    pan_Score_Offset_cb2.SelectedIndex = 1;
                    //被除数--计算的时候，会再次改变
                    pan_Score_Offset_cb3.SelectedIndex = 2;
                }
                //折算分值绝对值
                pan_Score_Offset_rb1.Checked = true ;
                //折算分值算术平均值
                pan_Score_Offset_rb2.Checked = false;
            }
        }
        private void offsetTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox tb=sender as TextBox;
            // A blank or whitespace-only box is replaced by "0". That assignment raises
            // TextChanged again, but "0" is not blank, so it stops after one extra call.
            if (tb.Text.ToString().Trim() == "")
                tb.Text = "0";
        }
        #endregion

        #region  表头按钮左右滑动事件
        /// <summary>
        /// 成本报价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Cost_Click(object sender, EventArgs e)
        {
            // The Panel children of pan_Score are switched as a set. Exactly one matching panel is
            // made visible and the others are hidden. pan_LineScore is skipped, so its visibility
            // is never changed here.
            Control con = pan_Score;
            // Only the tab that was clicked is marked selected. The other four tab controls are
            // cleared so only one header shows as active.
            uc_Score_Cost.IsSelected = true;
            uc_Score_Line.IsSelected = false;
            uc_Score_Range.IsSelected = false;
            uc_Score_Price.IsSelected = false;
            uc_Score_Offset.IsSelected = false;
            foreach (Control item in con.Controls)
            {
                if (item.GetType().ToString() == "System.Windows.Forms.Panel" && item.Name != "pan_LineScore")
                {
                    if (item.Name == "pan_Score_Cost")
                    {
                        item.Visible = true;
                        // "01" marks the cost method. scoreFormulaType is set only if a panel
                        // named pan_Score_Cost exists under pan_Score.
                        scoreFormulaType = "01";
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// 评标基准价直线内插法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Line_Click(object sender, EventArgs e)
        {
            Control con = pan_Score;
            uc_Score_Cost.IsSelected = false;
            uc_Score_Line.IsSelected = true;
            uc_Score_Range.IsSelected = false;
            uc_Score_Price.IsSelected = false;
            uc_Score_Offset.IsSelected = false;
            foreach (Control item in con.Controls)
            {
                if (item.GetType().ToString() == "System.Windows.Forms.Panel" && item.Name != "pan_LineScore")
                {
                    if (item.Name == "pan_Score_Line")
                    {
                        item.Visible = true;
                        // Formula type "02" is recorded when pan_Score_Line is found and shown.
                        scoreFormulaType = "02";
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// 评标基准价区间折减法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Range_Click(object sender, EventArgs e)
        {
            Control con = pan_Score;
            uc_Score_Cost.IsSelected = false;
            uc_Score_Line.IsSelected = false;
            uc_Score_Range.IsSelected = true;
            uc_Score_Price.IsSelected = false;
            uc_Score_Offset.IsSelected = false;
            foreach (Control item in con.Controls)
            {
                if (item.GetType().ToString() == "System.Windows.Forms.Panel" && item.Name != "pan_LineScore")
                {
                    if (item.Name == "pan_Score_Range")
                    {
                        item.Visible = true;
                        // Formula type "03" is recorded when pan_Score_Range is found and shown.
                        scoreFormulaType = "03";
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// 低价优先评标价规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Price_Click(object sender, EventArgs e)
        {
            Control con = pan_Score;
            uc_Score_Cost.IsSelected = false;
            uc_Score_Line.IsSelected = false;
            uc_Score_Range.IsSelected = false;
            uc_Score_Price.IsSelected = true;
            uc_Score_Offset.IsSelected = false;
            foreach (Control item in con.Controls)
            {
                if (item.GetType().ToString() == "System.Windows.Forms.Panel" && item.Name != "pan_LineScore")
                {
                    if (item.Name == "pan_Score_Price")
                    {
                        item.Visible = true;
                        // Formula type "04" is the price panel whose condition rows are built by
                        // init_ScorePrice.
                        scoreFormulaType = "04";
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// 偏移区间取整法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Offset_Click(object sender, EventArgs e)
        {
            Control con = pan_Score;
            uc_Score_Cost.IsSelected = false;
            uc_Score_Line.IsSelected = false;
            uc_Score_Range.IsSelected = false;
            uc_Score_Price.IsSelected = false;
            uc_Score_Offset.IsSelected = true;
            foreach (Control item in con.Controls)
            {
                if (item.GetType().ToString() == "System.Windows.Forms.Panel" && item.Name != "pan_LineScore")
                {
                    if (item.Name == "pan_Score_Offset")
                    {
                        item.Visible = true;
                        // Formula type "05" is the offset panel loaded by init_ScoreOffset.
                        scoreFormulaType = "05";
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
            }
        }
        #endregion

        #region  通用
        /// <summary>
        /// Gives a label link-style colors: DodgerBlue at rest and orange while the mouse is over
        /// it. Each call adds another pair of handlers.
        /// </summary>
        private void LabelMouseOverForeColor(Label la)
        {
            la.MouseEnter += LabelForeColor_MouseEnter;
            la.MouseLeave += LabelForeColor_MouseLeave;
            la.ForeColor = Color.DodgerBlue;
        }
        private void LabelForeColor_MouseEnter(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            lb.ForeColor = Color.Orange;
        }
        private void LabelForeColor_MouseLeave(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            lb.ForeColor = Color.DodgerBlue;
        }
        /// <summary>
        /// The three handler arguments are attached with +=. Attaching a null delegate adds
        /// nothing, so callers pass null for events they do not need. A null font lets the box take
        /// its parent's font.
        /// </summary>
        private TextBox newControlTextBox(Point pt, Size sz,Font ft,string str, KeyPressEventHandler eh_KeyPress,EventHandler eh_Leave,EventHandler eh_TextChanged)
        {
            TextBox tb = new TextBox();
            tb.Size = sz;
            tb.Font = ft;
            tb.Text = str;
            tb.Location = pt;
            tb.KeyPress += eh_KeyPress;
            tb.Leave += eh_Leave;
            tb.TextChanged += eh_TextChanged;
            tb.TextAlign = HorizontalAlignment.Center;
            tb.Visible = true;
            return tb;
        }
        private Label newControlLabel(Point pt, Size sz,Font ft,string str)
        {
            Label la = new Label();
            la.Font = ft;
            la.Text = str;
            la.Location = pt;
            // Width exactly 20 is a flag for AutoSize, and every other width is used as the fixed
            // size. For example, the "%" label uses 21, so it keeps 21x20.
            if (sz.Width == 20)
                la.AutoSize = true;
            else la.Size = sz;
            la.Visible = true;
            return la;
        }
        private Label newControlLabelButton(Point pt, Size sz,Font ft, string str, EventHandler eh)
        {
            Label lb = new Label();
            lb.Font = ft;
            lb.Text = str;
            lb.Size = sz;
            lb.Location = pt;
            lb.Visible = true;
            lb.ForeColor = Color.DodgerBlue;
            // LabelMouseOverForeColor already attaches the hover handlers, and the next two lines
            // attach them again, so each runs twice per event. Both set a fixed color, so the
            // visible result is the same.
            LabelMouseOverForeColor(lb);
            lb.Click += eh;
            lb.MouseEnter += LabelForeColor_MouseEnter;
            lb.MouseLeave += LabelForeColor_MouseLeave;
            return lb;
        }
        private ComboBox newControlComBox(Point pt,Size sz,Font ft, List<string> lt)
        {
            ComboBox cb = new ComboBox();
            // Items are added in list order and the first one is selected. An empty list leaves
            // the combo with no selection.
            if (lt.Count > 0)
            {
                foreach (string item in lt)
                    cb.Items.Add(item.ToString());
                cb.SelectedIndex = 0;
            }
            // DropDownList stops free typing, so setting Text only works when it equals an
            // existing item.
            cb.DropDownStyle=ComboBoxStyle.DropDownList;
            cb.Location = pt;
            cb.Font = ft;
            cb.Size = sz;
            cb.Visible = true;
            return cb;
        }
        private void TextBoxIsInt32_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) always passes so the user can delete. Every other non-digit key
            // is swallowed.
            if (e.KeyChar == (char)8)
                return;
            if ((!char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }
        private void TextBoxIsInt32_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Non-blank text is parsed and rewritten to its normal form, for example "007" becomes
            // "7". Text that fails to parse, including a value too large for int, clears the box.
            if (tb.Text.ToString().Trim() != "")
            {
                try
                {
                    tb.Text = int.Parse(tb.Text.ToString().Trim()).ToString();
                }
                catch
                {
                    tb.Text = "";
                }
            }
        }
        private void TextBoxIsDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            bool isSecondsDot = false;
            if (tb.Text.ToString().Trim().IndexOf('.') > -1)
                isSecondsDot = true;
            // Digits pass, and so do '.', backspace and '-' (46, 8 and 45). '-' is not limited to
            // the first position.
            if (e.KeyChar != (char)46 &&e.KeyChar != (char)8 && e.KeyChar!=(char)45)
            {
                if ((!char.IsDigit(e.KeyChar)))
                    e.Handled = true;
                else { }
            }
            // A second '.' is refused. If the current text parses, it is first rewritten to its
            // normal form; for example, under a culture with '.' as the decimal point, "2.50"
            // becomes "2.5". The caret is then moved to the end, since rewriting Text moves it to
            // the start.
            if (e.KeyChar == (char)46 && isSecondsDot)
            {
                double value;
                if (double.TryParse(tb.Text, out value))
                    tb.Text = value.ToString();
                tb.SelectionStart = tb.Text.Length;
                e.Handled = true;
            }
        }
        #endregion

    }
}
