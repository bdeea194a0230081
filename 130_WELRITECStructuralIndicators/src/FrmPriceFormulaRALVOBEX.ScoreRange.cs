/*
 * Builds and restores the condition rows of a price-formula form's deviation-range scoring
 * section. Each row is a Panel of labels, four numeric TextBoxes, an add/deduct ComboBox and a
 * delete label. Rows go into pan_Score_Range_flp1 when they apply above a deviation rate and into
 * pan_Score_Range_flp2 when they apply below it, while a separate list, flpScoreLineLowDeviate,
 * holds CtrlScoreLineLowDeviate controls. init_ScoreRange wires the add labels and sets default
 * operand choices, then overwrites those choices and recreates rows from the saved
 * factor.PriceFormula.ScoreCalculation data. The add handlers refuse a new row while any existing
 * row has a blank TextBox and show a small dialog at the mouse instead; the delete handlers remove
 * a row and show the list's hint label again when only one control is left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Controls;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormulaRALVOBEX : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// 第二类：偏离度区间满足条件时计算评标价
        /// </summary>
        private Panel ControlPanel_ScoreLine_2(Point pt, Size sz)
        {
            // Both handlers are created once and shared by every numeric TextBox in this row.
            KeyPressEventHandler isDoubleKeyPress = new KeyPressEventHandler(TextBoxIsDouble_KeyPress);
            EventHandler isDoubleLeave = new EventHandler(TextBoxIsDouble_Leave);

            // Children sit at fixed pixel offsets in a row 31 high, and the labels between them
            // read as one sentence, so the four TextBoxes have a fixed order: rate bound, rate
            // step, score step and the score limit.
            Panel panel = new Panel();
            panel.Location = pt; panel.Size = sz; panel.Visible = true;
            panel.Font = new Font("微软雅黑", 10.5f);
            panel.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "偏差率小于"));
            panel.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, null));
            panel.Controls.Add(newControlLabel(new Point(131, 4), new Size(77, 20), null, "%时，每低"));
            panel.Controls.Add(newControlTextBox(new Point(211, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, null));
            panel.Controls.Add(newControlLabel(new Point(254, 4), new Size(21, 20), null, "%"));
            List<string> cbitems = new List<string>();
            cbitems.Add("扣");
            cbitems.Add("加");
            // The combo lists 扣 at index 0 and 加 at index 1.
            panel.Controls.Add(newControlComBox(new Point(276, 0), new Size(40, 28), null, cbitems));
            panel.Controls.Add(newControlTextBox(new Point(318, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, null));
            panel.Controls.Add(newControlLabel(new Point(361, 4), new Size(65, 20), null, "分，扣至"));
            panel.Controls.Add(newControlTextBox(new Point(428, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, null));
            panel.Controls.Add(newControlLabel(new Point(471, 4), new Size(37, 20), null, "分；"));

            // The delete label is wired to DeleteControlPanel_ScoreLine_2, which casts its sender
            // to CtrlScoreLineLowDeviate.
            EventHandler Delete_Click = new EventHandler(DeleteControlPanel_ScoreLine_2);
            panel.Controls.Add(newControlLabelButton(new Point(531, 1), new Size(93, 20), null, "删除当前条件", Delete_Click));
            return panel;
        }
        private void AddControlPanel_ScoreLine_2(Object sender, EventArgs e)
        {
            // Adds a CtrlScoreLineLowDeviate to flpScoreLineLowDeviate, but only when every
            // existing one reports no empty value.
            bool HasEmptyValue = false;
            // The hint label is hidden before the check, so it stays hidden even when the add is
            // refused.
            pan_Score_Line_FLP2_lb1.Visible = false;
            try
            {
                // When no control is incomplete, tempCtrl ends as the last control scanned, or
                // null when the list has none, and it is passed to the new control's constructor.
                CtrlScoreLineLowDeviate tempCtrl = null;

                //判断已存在的限定条件是否有空余文本框
                foreach (Control c in flpScoreLineLowDeviate.Controls)
                {
                    // Only CtrlScoreLineLowDeviate children are checked; children of any other
                    // type are skipped.
                    if (c is CtrlScoreLineLowDeviate)
                    {
                        CtrlScoreLineLowDeviate ctrl = (CtrlScoreLineLowDeviate)c;
                        if (ctrl.HasEmptyValue())
                        {
                            // One incomplete control is enough to refuse the add, so the scan
                            // stops at the first one.
                            HasEmptyValue = true;
                            break;
                        }
                        tempCtrl = ctrl;
                    }
                }
                if (HasEmptyValue)
                {
                    //当前偏差大于设定的区间存在空白的文本框，不能新增下一条限定设置
                    Frm_restrictiveConditon frm = new Frm_restrictiveConditon();
                    // The refusal dialog opens at the cursor, borderless and on top; ShowDialog
                    // blocks until it closes, then it is disposed and the handler returns without
                    // adding anything.
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    frm.TopMost = true; frm.FormBorderStyle = FormBorderStyle.None;
                    frm.ShowDialog();
                    frm.Dispose();
                    return;
                }
                else
                {
                    CtrlScoreLineLowDeviate newCtrl = new CtrlScoreLineLowDeviate(tempCtrl, factor);
                    // Subscribing here lets the new control ask the form to remove it through
                    // DeleteControlPanel_ScoreLine_2.
                    newCtrl.deleteControlPanelScoreLine += new EventHandler(DeleteControlPanel_ScoreLine_2);
                    flpScoreLineLowDeviate.Controls.Add(newCtrl);

                    int top = 2;//面板元素间距Y
                    int height = 31;//面板元素高度
                    FlowLayoutPanel gbb = flpScoreLineLowDeviate;
                    int newPanelCount = gbb.Controls.Count;
                    // The count includes the new control, so with 3 controls the scroll target Y
                    // is 2 + 31 × 4 = 126.
                    gbb.AutoScrollPosition = new Point(0, top + height * (newPanelCount + 1));
                    gbb.Refresh();
                }
            }
            catch (Exception ex)
            { LogHelper.WriteLog(ex.Message); }
        }
        private void DeleteControlPanel_ScoreLine_2(Object sender, EventArgs e)
        {
            try
            {
                // The count is read before Remove: two controls now means one will remain once
                // this one goes, and the hint label is shown again.
                if (flpScoreLineLowDeviate.Controls.Count == 2) { pan_Score_Line_FLP2_lb1.Visible = true; }
                // The sender must be the CtrlScoreLineLowDeviate itself; any other sender makes
                // the cast throw, and the catch logs it without removing anything.
                CtrlScoreLineLowDeviate ctrl = (CtrlScoreLineLowDeviate)sender;
                flpScoreLineLowDeviate.Controls.Remove(ctrl);
                flpScoreLineLowDeviate.Refresh();
            }
            catch (Exception ex)
            { LogHelper.WriteLog(ex.Message); }

        }
        /// <summary>
        /// 零界偏离度-绝对得分TextBox_TextChanged事件
        /// </summary>
        private void lineTextBox_TextChanged(object sender, EventArgs e)
        {
            // The sender must be a TextBox, because a null from the as-cast would throw on the
            // Name read. For the box named pan_Score_Line_tb4 the text copied comes from
            // txtScoreLineInDeviateRangeScore, not from the sender.
            TextBox tb = sender as TextBox;
            if (tb.Name == "pan_Score_Line_tb4")
                txtScoreLineOtherDeviateRangeBaseScore.Text = txtScoreLineInDeviateRangeScore.Text;
        }

        /// <summary>
        /// 初始化偏离度区间绝对得分计算
        /// </summary>
        private void init_ScoreRange()
        {
            // Both init calls must run first. init_ScoreRange_1 selects indexes 0, 1 and 2, and
            // the switches below overwrite those choices only for the codes 01 to 05, so an
            // unknown or empty code keeps the default.
            init_ScoreRange_2(pan_Score_Range_flp2, pan_Score_Range_lb2);
            init_ScoreRange_1(pan_Score_Range_flp1, pan_Score_Range_lb1);
            //数字变文字
            bool combosRestored = false;
            try
            {
                // All three saved operand codes use the same map: 01 评标价, 02 评标基准价, 03 最低评标价, 04
                // 平均评标价, 05 最高评标价.
                switch (factor.PriceFormula.ScoreCalculation.Minuend)
                {
                    case "01": pan_Score_Range_cb1.Text = "评标价"; break;
                    case "02": pan_Score_Range_cb1.Text = "评标基准价"; break;
                    case "03": pan_Score_Range_cb1.Text = "最低评标价"; break;
                    case "04": pan_Score_Range_cb1.Text = "平均评标价"; break;
                    case "05": pan_Score_Range_cb1.Text = "最高评标价"; break;
                }
                switch (factor.PriceFormula.ScoreCalculation.Subtrahend)
                {
                    case "01": pan_Score_Range_cb2.Text = "评标价"; break;
                    case "02": pan_Score_Range_cb2.Text = "评标基准价"; break;
                    case "03": pan_Score_Range_cb2.Text = "最低评标价"; break;
                    case "04": pan_Score_Range_cb2.Text = "平均评标价"; break;
                    case "05": pan_Score_Range_cb2.Text = "最高评标价"; break;
                }
                switch (factor.PriceFormula.ScoreCalculation.Divisor)
                {
                    case "01": pan_Score_Range_cb3.Text = "评标价"; break;
                    case "02": pan_Score_Range_cb3.Text = "评标基准价"; break;
                    case "03": pan_Score_Range_cb3.Text = "最低评标价"; break;
                    case "04": pan_Score_Range_cb3.Text = "平均评标价"; break;
                    case "05": pan_Score_Range_cb3.Text = "最高评标价"; break;
                }
                // String concatenation treats null as empty, so combosRestored is false only when
                // all three codes are null or empty; for example, Minuend "01" with the other two
                // null gives "01" and true.
                combosRestored = !string.IsNullOrEmpty(factor.PriceFormula.ScoreCalculation.Minuend + factor.PriceFormula.ScoreCalculation.Subtrahend + factor.PriceFormula.ScoreCalculation.Divisor);
                string priceScorePoint = "";
                // An exception while reading PriceScorePoint is swallowed here so the restore goes
                // on, and a null value becomes an empty box.
                try { priceScorePoint = factor.PriceFormula.ScoreCalculation.PriceScorePoint; }
                catch { }
                if (priceScorePoint == null) priceScorePoint = "";
                pan_Score_Range_tb1.Text = priceScorePoint;
                // Absolute must be a CbaseScore. Otherwise the cast throws and the outer catch
                // logs the failure, keeping the restored combos.
                pan_Score_Range_tb2.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).DeviateRangeMin;
                pan_Score_Range_tb3.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).DeviateRangeMax;
                pan_Score_Range_tb4.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).InDeviateRangeScore;
                pan_Score_Range_tb5.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).OtherDeviateRangeBaseScore;

                // Saved deviation items become rows only when the list exists and is non-empty; an
                // item goes to flp1 when IsHighDeviate is exactly the string "true" and to flp2
                // otherwise.
                if (((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList != null && ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem.Count > 0)
                {
                    for (int i = 0; i < ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem.Count; i++)
                    {
                        // These match the add handlers' layout: a start Y of 2 and a row height of
                        // 31.
                        int top = 2;
                        int height = 31;
                        if (((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].IsHighDeviate == "true")
                        {
                            FlowLayoutPanel gbb = pan_Score_Range_flp1;
                            // The count is read before Add, so the new row is the control at
                            // 1-based position newPanelCount + 1, which the loop below finds by
                            // counting.
                            int newPanelCount = gbb.Controls.Count;
                            int num = 0;
                            // A restored row means the list is not empty, so its hint label is
                            // hidden.
                            pan_Score_Range_FLP1_lb1.Visible = false;
                            gbb.Controls.Add(ControlPanel_ScoreRange_1(new Point(0, top), new Size(800, height)));
                            // For example, with 2 controls before the add, the scroll target is 2
                            // + 31 × 3 = 95.
                            gbb.AutoScrollPosition = new Point(0, top + height * (newPanelCount + 1));
                            foreach (Control p in gbb.Controls)
                            {
                                num++;
                                if (num == newPanelCount + 1)
                                {
                                    // textlen numbers the row's TextBoxes in child order from 1 to
                                    // 4, matching the order in which ControlPanel_ScoreRange_1
                                    // adds them.
                                    int textlen = 1;
                                    foreach (Control c in p.Controls)
                                    {

                                        // The test compares the exact runtime type name, so only a
                                        // control whose type is exactly ComboBox or TextBox
                                        // matches.
                                        if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            // AddOrReduceType 01 selects 加 and 02 selects 扣; any
                                            // other value leaves the combo's text as built.
                                            if (((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].AddOrReduceType == "01")
                                                c.Text = "加";
                                            if (((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].AddOrReduceType == "02")
                                                c.Text = "扣";
                                        }
                                        if (c.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            // The TextBox order fixes the mapping as
                                            // DeviateRateStart, DeviateRateEnd, DeviatePercentUnit
                                            // and then DdeviatePercentValue; reordering the row's
                                            // controls would put the saved values in other boxes.
                                            switch (textlen)
                                            {
                                                case 1:
                                                    c.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviateRateStart;
                                                    break;
                                                case 2:
                                                    c.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviateRateEnd;
                                                    break;
                                                case 3:
                                                    c.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviatePercentUnit;
                                                    break;
                                                case 4:
                                                    c.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DdeviatePercentValue;
                                                    break;
                                            }
                                            textlen++;
                                        }
                                    }
                                    // Only the newly added row is filled, so the scan stops after
                                    // it.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // This is the same restore for an item that is not high-deviate, using
                            // flp2, its hint label and rows from ControlPanel_ScoreRange_2.
                            FlowLayoutPanel gbb = pan_Score_Range_flp2;
                            int newPanelCount = gbb.Controls.Count;
                            int num = 0;
                            pan_Score_Range_FLP2_lb1.Visible = false;
                            gbb.Controls.Add(ControlPanel_ScoreRange_2(new Point(0, top), new Size(800, height)));
                            gbb.AutoScrollPosition = new Point(0, top + height * (newPanelCount + 1));
                            foreach (Control p in gbb.Controls)
                            {
                                num++;
                                if (num == newPanelCount + 1)
                                {
                                    int textlen = 1;
                                    foreach (Control c in p.Controls)
                                    {

                                        if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                        {
                                            if (((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].AddOrReduceType == "01")
                                                c.Text = "加";
                                            if (((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].AddOrReduceType == "02")
                                                c.Text = "扣";
                                        }
                                        if (c.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            switch (textlen)
                                            {
                                                case 1:
                                                    c.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviateRateStart;
                                                    break;
                                                case 2:
                                                    c.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviateRateEnd;
                                                    break;
                                                case 3:
                                                    c.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DeviatePercentUnit;
                                                    break;
                                                case 4:
                                                    c.Text = ((CbaseScore)factor.PriceFormula.ScoreCalculation.Absolute).CdeviateItemList.DeviateItem[i].DdeviatePercentValue;
                                                    break;
                                            }
                                            textlen++;
                                        }

                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure above lands here and is logged. The three combos are reset only
                // when no saved codes were read. Rows and text filled before the failure stay.
                LogHelper.WriteLog(ex.Message);
                if (!combosRestored)
                {
                    // These texts replace whatever init_ScoreRange_1 selected; cb2 and cb3 both
                    // get 评标基准价.
                    pan_Score_Range_cb1.Text = "评标价";
                    pan_Score_Range_cb2.Text = "评标基准价";
                    pan_Score_Range_cb3.Text = "评标基准价";
                }
            }
        }

        /// <summary>
        /// 偏离度区间绝对得分计算Add初始化
        /// </summary>
        private void init_ScoreRange_1(FlowLayoutPanel gbb, Label lb)
        {
            // Wires hover colouring and the click that adds a greater-than row; each call adds one
            // more Click subscription.
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(AddControlPanel_ScoreRange_1);
            // These are the default operands by index, and init_ScoreRange overwrites them
            // afterwards from the saved codes.
            pan_Score_Range_cb1.SelectedIndex = 0;
            pan_Score_Range_cb2.SelectedIndex = 1;
            pan_Score_Range_cb3.SelectedIndex = 2;
        }

        /// <summary>
        /// 偏离度区间绝对得分计算添加（大于）控件
        /// </summary>
        private Panel ControlPanel_ScoreRange_1(Point pt, Size sz)

        {
            // Only the first two TextBoxes of this row get scoreTextBox_Add_TextChanged; the score
            // step and score limit boxes get no TextChanged handler.
            KeyPressEventHandler isDoubleKeyPress = new KeyPressEventHandler(TextBoxIsDouble_KeyPress);//key事件
            EventHandler isDoubleLeave = new EventHandler(TextBoxIsDouble_Leave);//leave事件
            EventHandler Add_TextChanged = new EventHandler(scoreTextBox_Add_TextChanged);//加分TextChange事件

            Panel panel = new Panel();
            panel.Location = pt; panel.Size = sz; panel.Text = ""; panel.Visible = true;
            panel.Font = new Font("微软雅黑", 10.5f);
            panel.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "偏差率大于"));
            panel.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, Add_TextChanged));
            panel.Controls.Add(newControlLabel(new Point(131, 4), new Size(91, 20), null, "%时，每增加"));
            panel.Controls.Add(newControlTextBox(new Point(223, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, Add_TextChanged));
            panel.Controls.Add(newControlLabel(new Point(266, 4), new Size(20, 20), null, "%"));
            List<string> cbitems = new List<string>();
            cbitems.Add("扣");
            cbitems.Add("加");
            panel.Controls.Add(newControlComBox(new Point(289, 0), new Size(40, 28), null, cbitems));
            panel.Controls.Add(newControlTextBox(new Point(329, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, null));
            panel.Controls.Add(newControlLabel(new Point(370, 4), new Size(121, 20), null, "分，依次类推扣至"));
            panel.Controls.Add(newControlTextBox(new Point(492, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, null));
            panel.Controls.Add(newControlLabel(new Point(535, 4), new Size(37, 20), null, "分；"));

            EventHandler Delete_Click = new EventHandler(deleteControlPanel_ScoreRange_1);
            panel.Controls.Add(newControlLabelButton(new Point(575, 4), new Size(93, 20), null, "删除当前条件", Delete_Click));
            // Only this greater-than row also anchors to the right, so it is the only row kind
            // here that stretches with its container's width.
            panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            return panel;
        }
        /// <summary>
        /// 偏离度区间绝对得分大于添加事件
        /// </summary>
        private void AddControlPanel_ScoreRange_1(Object sender, EventArgs e)
        {
            // The sender must be the add label; the flow panel is looked up among the children of
            // the label's grandparent by its exact type and the name pan_Score_Range_flp1.
            Label cc = (Label)sender;

            FlowLayoutPanel gbb = null;
            // top becomes the new row's Y, 2 plus 31 for each existing Panel, so two rows give 2 +
            // 62 = 64.
            int top = 2;
            int height = 31;
            bool _break = false;
            foreach (Control p in cc.Parent.Parent.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && p.Name == "pan_Score_Range_flp1")
                {
                    foreach (Control c in p.Controls)
                    {
                        if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            top = top + height;
                            foreach (Control c2 in c.Controls)
                            {
                                // A blank or whitespace-only TextBox in any existing row blocks
                                // the add. The break leaves only that row's TextBox loop, so the
                                // counting for top goes on over the later rows.
                                if (c2.GetType().ToString() == "System.Windows.Forms.TextBox" && c2.Text.ToString().Trim() == "")
                                {
                                    _break = true;
                                    break;
                                }
                            }
                        }
                        // The hint label sits in this same flow panel and is hidden on every add
                        // attempt, even one that is refused.
                        if (c.Name == "pan_Score_Range_FLP1_lb1") c.Visible = false;
                    }
                    gbb = (FlowLayoutPanel)p;
                    break;
                }
            }
            // A refusal shows the same cursor-placed, borderless, topmost dialog as the other add
            // handlers and adds nothing.
            if (_break)
            {
                Frm_restrictiveConditon frm = new Frm_restrictiveConditon();
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                frm.TopMost = true; frm.FormBorderStyle = FormBorderStyle.None;
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                // This needs the named flow panel to have been found above; gbb is null otherwise.
                gbb.Controls.Add(ControlPanel_ScoreRange_1(new Point(0, top), new Size(800, height)));
                // Scrolling to the new row's own Y brings it into view.
                gbb.AutoScrollPosition = new Point(0, top);
            }

        }
        private void deleteControlPanel_ScoreRange_1(Object sender, EventArgs e)
        {
            // The sender is the delete label; its parent is the row Panel, and the row's parent is
            // the flow panel it is removed from.
            Label cc = (Label)sender;
            Control c = cc.Parent;
            Control gbb = c.Parent;
            gbb.Controls.Remove(c);
            // The count is read after removal: one remaining control is the hint label alone, so
            // it is shown again.
            if (gbb.Controls.Count == 1) pan_Score_Range_FLP1_lb1.Visible = true;
            gbb.Refresh();
        }

        /// <summary>
        /// 偏离度区间绝对得分计算添加（小于）方法
        /// </summary>
        private void init_ScoreRange_2(FlowLayoutPanel gbb, Label lb)
        {
            // Rows below the range need only the click and hover wiring; the operand defaults are
            // set in init_ScoreRange_1.
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(AddControlPanel_ScoreRange_2);
        }
        /// <summary>
        /// 偏离度区间绝对得分计算控件-小于
        /// </summary>
        private Panel ControlPanel_ScoreRange_2(Point pt, Size sz)
        {
            KeyPressEventHandler isDoubleKeyPress = new KeyPressEventHandler(TextBoxIsDouble_KeyPress);
            EventHandler isDoubleLeave = new EventHandler(TextBoxIsDouble_Leave);
            // Only the first two TextBoxes of this row get scoreTextBox_Reduce_TextChanged; the
            // score boxes get none.
            EventHandler Reduce_TextChanged = new EventHandler(scoreTextBox_Reduce_TextChanged);//减分TextChange事件
            Panel panel = new Panel();
            panel.Location = pt; panel.Size = sz; panel.Visible = true;
            panel.Font = new Font("微软雅黑", 10.5f);
            panel.Controls.Add(newControlLabel(new Point(9, 4), new Size(79, 20), null, "偏差率小于"));
            panel.Controls.Add(newControlTextBox(new Point(88, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, Reduce_TextChanged));
            panel.Controls.Add(newControlLabel(new Point(131, 4), new Size(91, 20), null, "%时，每降低"));
            panel.Controls.Add(newControlTextBox(new Point(223, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, Reduce_TextChanged));
            panel.Controls.Add(newControlLabel(new Point(266, 4), new Size(20, 20), null, "%"));
            List<string> cbitems = new List<string>();
            cbitems.Add("扣");
            cbitems.Add("加");
            panel.Controls.Add(newControlComBox(new Point(289, 0), new Size(40, 28), null, cbitems));
            panel.Controls.Add(newControlTextBox(new Point(329, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, null));
            panel.Controls.Add(newControlLabel(new Point(370, 4), new Size(121, 20), null, "分，依次类推扣至"));
            panel.Controls.Add(newControlTextBox(new Point(492, 1), new Size(40, 26), null, "", isDoubleKeyPress, isDoubleLeave, null));
            panel.Controls.Add(newControlLabel(new Point(535, 4), new Size(37, 20), null, "分；"));

            EventHandler Delete_Click = new EventHandler(deleteControlPanel_ScoreRange_2);
            panel.Controls.Add(newControlLabelButton(new Point(575, 1), new Size(93, 20), null, "删除当前条件", Delete_Click));
            return panel;
        }
        /// <summary>
        ///偏离度区间小于添加事件 
        /// </summary>
        private void AddControlPanel_ScoreRange_2(Object sender, EventArgs e)
        {
            // This handler is the counterpart of AddControlPanel_ScoreRange_1 for
            // pan_Score_Range_flp2 and its hint label, with the same rules for top, blank
            // TextBoxes and refusal.
            Label cc = (Label)sender;

            FlowLayoutPanel gbb = null;
            int top = 2;
            int height = 31;
            bool _break = false;
            foreach (Control p in cc.Parent.Parent.Controls)
            {
                // The lookup relies on the exact type name and the control name, so renaming
                // pan_Score_Range_flp2 would leave gbb null.
                if (p.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && p.Name == "pan_Score_Range_flp2")
                {
                    foreach (Control c in p.Controls)
                    {
                        if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            top = top + height;
                            foreach (Control c2 in c.Controls)
                            {
                                if (c2.GetType().ToString() == "System.Windows.Forms.TextBox" && c2.Text.ToString().Trim() == "")
                                {
                                    _break = true;
                                    break;
                                }
                            }
                        }
                        if (c.Name == "pan_Score_Range_FLP2_lb1") c.Visible = false;
                    }
                    gbb = (FlowLayoutPanel)p;
                    break;
                }
            }
            if (_break)
            {
                Frm_restrictiveConditon frm = new Frm_restrictiveConditon();
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                frm.TopMost = true; frm.FormBorderStyle = FormBorderStyle.None;
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                gbb.Controls.Add(ControlPanel_ScoreRange_2(new Point(0, top), new Size(800, height)));
                // The scroll target is the new row's Y; with one existing row that is 2 + 31 = 33.
                gbb.AutoScrollPosition = new Point(0, top);
            }
        }

        /// <summary>
        ///偏离度区间小于删除事件 
        /// </summary>
        private void deleteControlPanel_ScoreRange_2(Object sender, EventArgs e)
        {
            // The sender must be the row's delete label, whose parent Panel is removed from its
            // own parent flow panel.
            Label cc = (Label)sender;
            Control c = cc.Parent;
            Control gbb = c.Parent;
            gbb.Controls.Remove(c);
            // As with the greater-than rows, a single remaining control is the hint label, so it
            // becomes visible again.
            if (gbb.Controls.Count == 1) pan_Score_Range_FLP2_lb1.Visible = true;
            gbb.Refresh();
        }

        /// <summary>
        /// 偏离区间绝对得分值计算-最大偏离度与最小偏离度TextBox_TextChanged事件
        /// </summary>
        private void rangeTextBox_TextChanged(object sender, EventArgs e)
        {
            // The sender must be a TextBox. When it is named pan_Score_Range_tb4, its text is
            // copied into pan_Score_Range_tb5, so the base score for other ranges follows the
            // in-range score as it is typed.
            TextBox tb = sender as TextBox;
            if (tb.Name == "pan_Score_Range_tb4")
                pan_Score_Range_tb5.Text = pan_Score_Range_tb4.Text;
        }
    }
}
