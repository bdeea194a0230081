/*
 * Keeps numeric text boxes valid, switches among the three settings panels, turns current control
 * values into readable Chinese formula text, and validates individual sections before saving. The
 * str* builders return their sentence, evaluate, figure, dynamic and addWeight write the shared
 * fields strdecimal and strBasePrice, and cost, Line, range, price and offset write
 * deviationFormula, scoreDecimals and scoreRule. Each *_lastCheck method reports its first problem
 * through lastCheckForm and returns false, otherwise true. dynamic appends to strBasePrice without
 * clearing it, so repeated calls accumulate text unless the field is reset first.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using Newtonsoft.Json;
using SkinForm.FormUI;
using System.Linq;
using Newtonsoft.Json.Linq;
using WELRITEC.StructuralIndicators.Controls;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormulaRALVOBEX : FrmSkin
    {
        /// <summary>
        /// 带小数点的正数，只能输入一个小数点
        /// delphi:TextBoxIsDoubleUnnegative_KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxIsDoubleUnnegative_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The handler expects to be attached only to TextBox controls; any other sender leaves
            // textBoxIsDouble null.
            TextBox textBoxIsDouble = sender as TextBox;
            bool tag = false;
            // tag records whether the current text already contains a decimal point, which decides
            // below whether another '.' may be typed.
            if (textBoxIsDouble.Text.ToString().Trim().IndexOf('.') > -1) tag = true;
            // Backspace (char 8) and '.' pass this filter and every other non-digit key is
            // swallowed, so a minus sign can never be typed; for example 'a' is dropped and '5'
            // goes through.
            if (e.KeyChar != '.' && e.KeyChar != (char)8)
            {
                if (!Char.IsDigit(e.KeyChar)) e.Handled = true;
            }

            // A second '.' is rejected, but first the text is reparsed and rewritten, so typing
            // '.' on "3." turns it into "3", while "3.5" stays "3.5".
            if (e.KeyChar == '.' && tag == true)
            {
                double parsedValue;
                if (double.TryParse(textBoxIsDouble.Text, out parsedValue))
                    textBoxIsDouble.Text = parsedValue.ToString();
                // Rewriting Text moves the caret, so it is put back at the end for typing to
                // continue after the last character.
                textBoxIsDouble.SelectionStart = textBoxIsDouble.Text.Length;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 失去焦点，将字符串转换成数字形式
        /// delphi:TextBoxIsDouble_Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxIsDouble_Leave(object sender, EventArgs e)
        {
            // On leaving the box, non-empty text is rewritten in its parsed form, e.g. "007.50"
            // becomes "7.5"; empty or whitespace-only text is left as it is.
            TextBox textBoxIsDouble = sender as TextBox;
            if (textBoxIsDouble.Text.ToString().Trim() != "")
            {
                try
                {
                    // double.Parse uses the current culture and accepts surrounding whitespace, so
                    // " 5 " becomes "5".
                    textBoxIsDouble.Text = double.Parse(textBoxIsDouble.Text).ToString();
                }
                catch
                {
                    // Text that does not parse, such as a lone ".", is cleared instead of being
                    // kept.
                    textBoxIsDouble.Text = "";
                }
            }
        }

        /// <summary>
        /// “基准价取样设置”菜单选中时执行
        /// delphi:btn_RangeClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Range_Click(object sender, EventArgs e)
        {
            // 显示相应的面板
            pan_Range.Visible = true;
            // Exactly one of the three panels is shown; the three menu handlers mirror each other,
            // so adding a panel means updating all of them.
            pan_Price.Visible = false;
            pan_Score.Visible = false;

            // 改变相应的按钮颜色
            btn_Range.BackColor = btn_active_cb;
            // The selected menu button takes the active colours and the other two take the
            // inactive ones, all from form-level colour fields.
            btn_Range.ForeColor = btn_active_cf;

            btn_Score.BackColor = btn_unactive_cb;
            btn_Score.ForeColor = btn_unactive_cf;

            btn_Price.BackColor = btn_unactive_cb;
            btn_Price.ForeColor = btn_unactive_cf;
        }

        /// <summary>
        /// “基准价设置”菜单选中时执行
        /// delphi:btn_PriceClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Price_Click(object sender, EventArgs e)
        {
            pan_Range.Visible = false;
            pan_Price.Visible = true;
            pan_Score.Visible = false;

            // Same pattern as btn_Range_Click, with the price panel and button marked active.
            btn_Price.BackColor = btn_active_cb;
            btn_Price.ForeColor = btn_active_cf;

            btn_Score.BackColor = btn_unactive_cb;
            btn_Score.ForeColor = btn_unactive_cf;

            btn_Range.BackColor = btn_unactive_cb;
            btn_Range.ForeColor = btn_unactive_cf;
        }

        /// <summary>
        /// “分值及评分办法”菜单选中时执行
        /// delphi:btn_ScoreClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Click(object sender, EventArgs e)
        {
            pan_Range.Visible = false;
            pan_Price.Visible = false;
            pan_Score.Visible = true;

            // Same pattern again, with the score panel and button marked active.
            btn_Score.BackColor = btn_active_cb;
            btn_Score.ForeColor = btn_active_cf;

            btn_Range.BackColor = btn_unactive_cb;
            btn_Range.ForeColor = btn_unactive_cf;

            btn_Price.BackColor = btn_unactive_cb;
            btn_Price.ForeColor = btn_unactive_cf;
        }

        /// <summary>
        /// 鼠标移到按钮上时触发
        /// delphi:btn_MouseEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
        }

        /// <summary>
        /// 鼠标移开按钮时触发
        /// delphi:btn_MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
        }

        /// <summary>
        /// 组合过滤条件
        /// delphi:sr := strCount
        /// </summary>
        /// <returns></returns>
        private string strCount()
        {
            // Builds the filter-condition sentence from the condition rows added to
            // p_Range_Condition.
            string sr = "";
            // With no condition rows at all, a fixed sentence is returned and the removed-price
            // sentence below is not added.
            if (p_Range_Condition.Controls.Count == 0)
            {
                sr = "取全部有效投标价";
            }
            else
            {
                foreach (Control ctr in this.p_Range_Condition.Controls)
                {
                    // Type names are compared as exact strings, so only plain Panel and GroupBox
                    // instances are walked; subclasses are skipped.
                    if (ctr.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control gbCtrl in ctr.Controls)
                        {
                            if (gbCtrl.GetType().ToString() == "System.Windows.Forms.GroupBox")
                            {
                                foreach (Control gbInnerCtrl in gbCtrl.Controls)
                                {
                                    // Every control text inside the group box is concatenated
                                    // except the one whose caption is the delete-row text, so
                                    // labels, text boxes and combos read as one phrase.
                                    if (gbInnerCtrl.Text.ToString().Trim() != "删除当前条件")
                                        sr = sr + gbInnerCtrl.Text.ToString().Trim();
                                }
                            }
                        }
                    }
                    // A semicolon ends each top-level child, including children that are not
                    // panels and so added no text.
                    sr += ";";
                }
                // The removed-price sentence is always appended, with the score from
                // pan_Range_Count_tb1 only when that box is non-empty.
                if (this.pan_Range_Count_tb1.Text.ToString().Trim() != "")
                    sr = sr + "去掉的最高或最低的评标价不参与基准价计算，得分为" + this.pan_Range_Count_tb1.Text.ToString().Trim() + "分。";
                else
                    sr = sr + "去掉的最高或最低的评标价不参与基准价计算。";
            }

            return sr;
        }

        /// <summary>
        /// 组合数据范围-离散度
        /// delphi:Range_Lab3Click
        /// </summary>
        /// <returns></returns>
        private string strScatter()
        {
            string sr = "";
            // The two branches differ only in the score clause taken from tb4; the other box and
            // label texts are inserted as they are, even when empty.
            if (this.pan_Range_Scatter_tb4.Text.ToString().Trim() != "")
                sr = "当有效供应商大于" + this.pan_Range_Scatter_tb1.Text.ToString().Trim() + "家，有效评标价中，最高价高于次高价" + this.pan_Range_Scatter_tb2.Text.ToString().Trim() + "%(含 1.0 %)" +
                        "，最低价低于次低价" + this.pan_Range_Scatter_tb3.Text.ToString().Trim() + "%(含 1.0 %)，则最高价和最低价不参与基准价计算，得分为" + this.pan_Range_Scatter_tb4.Text.ToString().Trim() + "分；当有效供应商小于" +
                        this.pan_Range_Scatter_lb1.Text.ToString().Trim() + "家时，取全部有效评标价。";
            else
                sr = "当有效供应商大于" + this.pan_Range_Scatter_tb1.Text.ToString().Trim() + "家，有效评标价中，最高价高于次高价" + this.pan_Range_Scatter_tb2.Text.ToString().Trim() + "%(含 1.0 %)" +
                        "，最低价低于次低价" + this.pan_Range_Scatter_tb3.Text.ToString().Trim() + "%(含 1.0 %)，则最高价和最低价不参与基准价计算；当有效供应商小于" +
                        this.pan_Range_Scatter_lb1.Text.ToString().Trim() + "家时，取全部有效评标价。";

            return sr;
        }

        /// <summary>
        /// 组合数据范围-限制范围s
        /// delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Range_Lab4Click(Sender: TObject);
        /// </summary>
        /// <returns></returns>
        private string strLimit()
        {
            // Assembles up to four blocks in order: condition one (average-based range),
            // lowest-price removal, highest-price removal, the equal-count block, and finally the
            // score sentence.
            string sr = "";
            var sr_1 = "";//符合条件一存放器
            // IsNullOrEmpty does not trim, so a box holding only spaces counts as filled
            // throughout this method.
            if (!string.IsNullOrEmpty(tbLimitFirst.Text))
            {
                sr_1 = "              当选所有" + cbLimitFirst.Text + "平均值" + tbLimitFirst.Text + "%以上的有效评标价";
            }
            if (!string.IsNullOrEmpty(tbLimitSecond.Text))
            {
                // Each later clause is joined to the earlier ones with a newline; without earlier
                // clauses it starts the block with no leading newline.
                if (sr_1.Length > 0)
                {
                    sr_1 = sr_1 + "\n              当选所有" + cbLimitSecond.Text + "平均值" + tbLimitSecond.Text + "%以下的有效评标价";
                }
                else
                {
                    sr_1 = "              当选所有" + cbLimitSecond.Text + "平均值" + tbLimitSecond.Text + "%以下的有效评标价";
                }

            }
            if (sr_1.Length > 0)
            {
                // The closing note for condition one is added once whenever either clause exists.
                sr_1 = sr_1 + "\n              若符合条件一的有效评标价数量不足一家，则当前条件下的限制范围无效！";
            }
            var sr_2 = "";//符合条件二存放器
            var sr_21 = "";//符合条件二下半部分存放器
            var sr_22 = "";//符合条件二下半部分存放器
            // The three low-side deviation checks fill sr_22 and the three high-side checks fill
            // sr_21.
            if (!string.IsNullOrEmpty(tbLimitThird.Text))
            {
                sr_22 = "              次低评标价与最低评标价偏离度" + cbLimitThird.Text + tbLimitThird.Text + "%";
            }
            if (!string.IsNullOrEmpty(tbLimitFourth.Text))
            {
                if (sr_22.Length > 0)
                {
                    sr_22 = sr_22 + "\n              次次低评标价与次低评标价偏离度" + cbLimitFourth.Text + tbLimitFourth.Text + "%";
                }
                else
                {
                    sr_22 = "              次次低评标价与次低评标价偏离度" + cbLimitFourth.Text + tbLimitFourth.Text + "%";
                }

            }
            if (!string.IsNullOrEmpty(tbLimitFifth.Text))
            {
                if (sr_22.Length > 0)
                {
                    sr_22 = sr_22 + "\n              次次低评标价与最低评标价偏离度" + cbLimitFifth.Text + tbLimitFifth.Text + "%";
                }
                else
                {
                    sr_22 = "              次次低评标价与最低评标价偏离度" + cbLimitFifth.Text + tbLimitFifth.Text + "%";
                }

            }
            if (sr_22.Length > 0)
            {
                // The lowest-removal block gets its header with a leading newline and becomes
                // sr_2.
                sr_22 = "\n              当满足以下任何一种情况时，去掉最低评标价\n" + sr_22;
                sr_2 = sr_22;
            }

            if (!string.IsNullOrEmpty(tbLimitSixth.Text))
            {
                sr_21 = "              最高评标价与次高评标价偏离度" + cbLimitSixth.Text + tbLimitSixth.Text + "%";

            }

            if (!string.IsNullOrEmpty(tbLimitSeventh.Text))
            {
                if (sr_21.Length > 0)
                {
                    sr_21 = sr_21 + "\n              次高评标价与次次高评标价偏离度" + cbLimitSeventh.Text + tbLimitSeventh.Text + "%";
                }
                else
                {
                    sr_21 = "              次高评标价与次次高评标价偏离度" + cbLimitSeventh.Text + tbLimitSeventh.Text + "%";
                }

            }
            if (!string.IsNullOrEmpty(tbLimitEigth.Text))
            {
                if (sr_21.Length > 0)
                {
                    sr_21 = sr_21 + "\n              最高评标价与次次高评标价偏离度" + cbLimitEigth.Text + tbLimitEigth.Text + "%";
                }
                else
                {
                    sr_21 = "              最高评标价与次次高评标价偏离度" + cbLimitEigth.Text + tbLimitEigth.Text + "%";
                }

            }
            if (sr_21.Length > 0)
            {
                // The highest-removal header goes before its clauses; it is joined after the
                // lowest-removal block when that exists.
                sr_21 = "              当满足以下任何一种情况时，去掉最高评标价\n" + sr_21;
                if (sr_2.Length > 0)
                {
                    sr_2 = sr_2 + "\n" + sr_21;
                }
                else
                {
                    // Standing alone, the highest-removal block gets a leading newline only when
                    // condition one precedes it. Example: only tbLimitSixth filled gives sr_2
                    // equal to the header plus one clause, with no newline in front.
                    sr_2 = (sr_1.Length > 0 ? "\n" : "") + sr_21;
                }

            }
            // The supplier-count header from tbLimitCount is added only in front of condition one,
            // so sr_2 can open the text without any header.
            if (sr_1.Length > 0)
            {
                sr = "当有效供应商大于" + tbLimitCount.Text + "家时\n" + sr_1;
            }
            if (sr_2.Length > 0)
            {
                if (sr.Length > 0)
                {
                    sr = sr + sr_2;
                }
                else
                {
                    sr = sr_2;
                }

            }
            var sr_3 = "";
            // The ninth and tenth boxes build the block for the case where the supplier count
            // equals lbLimitCount.
            if (!string.IsNullOrEmpty(tbLimitNinth.Text))
            {
                sr_3 = "              若最高价" + cbLimitNinth.Text + "次高价的" + tbLimitNinth.Text + "%";
            }
            if (!string.IsNullOrEmpty(tbLimitTenth.Text))
            {
                if (sr_3.Length > 0)
                {
                    // This clause also inserts lbLimitCountReduce as the number of other prices
                    // averaged.
                    sr_3 = sr_3 + "\n              若最高价" + cbLimitTenth.Text + "其他" + lbLimitCountReduce.Text + "个有效评标价平均值的" + tbLimitTenth.Text + "%";
                }
                else
                {
                    sr_3 = "              若最高价" + cbLimitTenth.Text + "其他" + lbLimitCountReduce.Text + "个有效评标价平均值的" + tbLimitTenth.Text + "%";
                }

            }
            if (sr_3.Length > 0)
            {
                // The block is prefixed with its own header and appended after whatever text
                // already exists.
                sr_3 = "\n       当有效供应商等于" + lbLimitCount.Text + "家时\n              当财时满足以下选中的情况时，去掉最高评标价\n" + sr_3;
                if (sr.Length > 0)
                {
                    sr = sr + sr_3;
                }
                else
                {
                    sr = sr_3;
                }
            }
            // The score sentence is appended last and is kept even when no other block was
            // produced.
            if (!string.IsNullOrEmpty(tbLimitScore.Text))
            {
                if (sr.Length > 0)
                {
                    sr = sr + "\n        去掉的最高或最低的评标价不参与基准价计算，得分为" + tbLimitScore.Text + "分";
                }
                else
                {
                    sr = "\n        去掉的最高或最低的评标价不参与基准价计算，得分为" + tbLimitScore.Text + "分";
                }
            }
            // An empty string comes back when every box in this section is empty.
            return sr;
        }
        /// <summary>
        /// 组合数据范围-限制范围ssm
        /// delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.lblSequentialispersionMethodClick(Sender: TObject);
        /// </summary>
        /// <returns></returns>
        private string strSSMLimit()
        {
            // Builds the sequential-deviation text from three optional clauses and returns an
            // empty string when all three boxes are empty.
            string sr = "";
            var sr_1 = "";

            //组合数据范围-限制范围-ssm
            if (!string.IsNullOrEmpty(tbSSMOne.Text))
            {
                sr_1 = "              最高评标价与次高评标价偏离度" + cmbSSMOne.Text + tbSSMOne.Text + "%，去掉最高价。";
            }
            if (!string.IsNullOrEmpty(tbSSMTwo.Text))
            {
                if (sr_1.Length > 0)
                {
                    sr_1 = sr_1 + "\n              次高评标价与次次高评标价偏离度" + cmbSSMTwo.Text + tbSSMTwo.Text + "%，去掉最高价与次高价。";
                }
                else
                {
                    // The wording of the second clause depends on the first: after the first
                    // clause it says to remove the highest and second-highest, alone it says to
                    // remove only the second-highest.
                    sr_1 = "              次高评标价与次次高评标价偏离度" + cmbSSMTwo.Text + tbSSMTwo.Text + "%，去掉次高价。";
                }
            }
            if (!string.IsNullOrEmpty(tbSSMThree.Text))
            {
                if (sr_1.Length > 0)
                {
                    sr_1 = sr_1 + "\n              次低评标价与最低评标价偏离度" + cmbSSMThree.Text + tbSSMThree.Text + "%，去掉最低价。";
                }
                else
                {
                    sr_1 = "              次低评标价与最低评标价偏离度" + cmbSSMThree.Text + tbSSMThree.Text + "%，去掉最低价。";
                }
            }
            if (sr_1.Length > 0)
            {
                // The header with the supplier count is added only when at least one clause
                // exists, followed by str_k and the label text.
                sr = "当有效供应商大于" + tbSSMLimitCount.Text + "家时\n" + sr_1 + str_k + lblSequentialispersionMethodTig.Text + "。";
            }

            return sr;
        }


        /// <summary>
        /// 组合数据范围-其他
        /// Delphi:Range_Other_CheckBoxClick
        /// </summary>
        /// <returns></returns>
        private string strOther()
        {
            string sr = "";
            // The three options are tested independently, so the texts of all checked ones are
            // concatenated in order rb1, rb2, rb3.
            if (pan_Range_Other_rb1.Checked)
            {
                sr = sr + pan_Range_Other_rb1.Text.ToString().Trim();
            }
            if (pan_Range_Other_rb2.Checked)
            {
                sr = sr + pan_Range_Other_rb2.Text.ToString().Trim();
            }
            if (pan_Range_Other_rb3.Checked)
            {
                sr = sr + "当有效供应商大于" + pan_Range_Other_tb3.Text.ToString() + "家时， 取不低于(>=)X值" + pan_Range_Other_tb4.Text.ToString() +
                        "%（含）的最低的" + pan_Range_Other_tb5.Text.ToString() + "家供应商的有效评标价。当有效供应商小于等于" + pan_Range_Other_lb1.Text.ToString() + "家时，" +
                        "取全部供应商的有效评标价;";
            }
            // The not-qualified sentence is always appended, even with no option checked, and ends
            // with the lead-in for the X value.
            if (pan_Range_Other_tb2.Text.ToString().Trim() != "")
                sr = sr + "不满足条件的不参与基准价计算，得分为" + pan_Range_Other_tb2.Text.ToString().Trim() + "分。其中X值";
            else
                sr = sr + "不满足条件的不参与基准价计算。其中X值";
            // The X value is completed either as a fixed amount from tb1 in 万元 or with rb2's
            // caption; with neither checked nothing follows the lead-in.
            if (pan_Range_Other_Panel_rb1.Checked) sr = sr + "为" + pan_Range_Other_tb1.Text.ToString().Trim() + "万元";
            if (pan_Range_Other_Panel_rb2.Checked)
            {
                sr = sr + pan_Range_Other_Panel_rb2.Text.ToString().Trim();
            }

            return sr;
        }

        /// <summary>
        /// 组合基准价-平均值
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Price_Lab1Click(Sender: TObject);
        /// </summary>
        private void evaluate()
        {
            // The decimals text is rebuilt on every call from the raw box value, e.g. "2" gives
            // "基准价保留小数2位，之后一位四舍五入。".
            strdecimal = "基准价保留小数" + this.pan_Price_Evaluate_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // strBasePrice becomes the caption of the checked option; checks run in order, so if
            // several read checked the last wins, and with none checked it keeps its previous
            // value.
            if (pan_Price_Evaluate_rb1.Checked) strBasePrice = pan_Price_Evaluate_rb1.Text.ToString().Trim();
            if (pan_Price_Evaluate_rb2.Checked) strBasePrice = pan_Price_Evaluate_rb2.Text.ToString().Trim();
            if (pan_Price_Evaluate_rb3.Checked) strBasePrice = pan_Price_Evaluate_rb3.Text.ToString().Trim();
        }

        /// <summary>
        /// 组合基准价-算术平均
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Price_Lab2Click(Sender: TObject);
        /// </summary>
        private void figure()
        {
            // Unlike dynamic, this overwrites strBasePrice. Example: cb1 text "X" and tb_2 text
            // "5" give "基准价=平均值X5%".
            strdecimal = "基准价保留小数" + this.pan_Price_Figure_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            strBasePrice = "基准价=平均值" + this.pan_Price_Figure_cb1.Text.ToString().Trim() + this.pan_Price_Figure_tb_2.Text.ToString().Trim() + "%";
            // The checkbox appends str_k and the fallback clause with the supplier count from tb3.
            if (pan_Price_Figure_ch1.Checked)
            {
                strBasePrice
                    = strBasePrice + str_k + "当有效供应商小于等于" + pan_Price_Figure_tb3.Text.ToString().Trim() + "家时，评标基准价=评标价的最低价。";
            }
        }

        /// <summary>
        ///组合“基准价取样设置->基准价设置”Click事件
        ///Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Price_Lab3Click(Sender: TObject);
        /// </summary>
        private void dynamic()
        {
            // strdecimal is always updated, even when the early return below leaves strBasePrice
            // untouched.
            strdecimal = "基准价保留小数" + tbDynamicDecimal.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // With zero or one child in the container nothing is appended to strBasePrice.
            if (flpDynamicContainer.Controls.Count <= 1)
            {
                return;
            }

            var curPanelIndex = 0;
            var curControlIndex = 0;
            // Each child is expected to hold its row controls inside its first child control, read
            // through Controls[0].
            foreach (Control ctrPanel in flpDynamicContainer.Controls)
            {
                if (curPanelIndex < flpDynamicContainer.Controls.Count - 1)
                {
                    curControlIndex = 0;
                    // Every row except the last contributes the text of all its controls but the
                    // final one, then str_k. Example with three rows: rows one and two each drop
                    // their last control, row three contributes everything.
                    foreach (Control ctr in ctrPanel.Controls[0].Controls)
                    {
                        // The index check breaks out before the last control of the row, in
                        // Controls collection order.
                        if (curControlIndex == ctrPanel.Controls[0].Controls.Count - 1)
                        {
                            break;
                        }

                        strBasePrice += ctr.Text;
                        curControlIndex++;
                    }
                    strBasePrice += str_k;
                }
                else
                {
                    // The last row contributes all of its controls and the loop ends.
                    foreach (Control ctr in ctrPanel.Controls[0].Controls)
                    {
                        strBasePrice += ctr.Text;
                    }
                    break;
                }

                curPanelIndex++;
            }
        }

        /// <summary>
        ///组合“基准价取样设置->基准价设置”Click事件
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Price_Lab4Click(Sender: TObject);
        /// </summary>
        private void addWeight()
        {
            // The decimals text comes from tb1 as in the other base-price builders.
            strdecimal = "基准价保留小数" + this.pan_Price_AddWeight_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            foreach (Control ctr in this.pan_Price_AddWeight_pl1.Controls)
            {
                if (ctr.Visible)
                {
                    strBasePrice += ctr.Text.ToString().Trim();
                }
            }

            // strBasePrice is reassigned here, starting from "基准价=" and the cb1 text, then the
            // optional parts follow in a fixed order: lb3 with a trailing space, lb4, lb6, cb2,
            // lb5.
            strBasePrice = "基准价=" + pan_Price_AddWeight_cb1.Text.ToString().Trim();
            // Visible reads false whenever a control or any of its parents is hidden, so these
            // parts appear only while their containing panels are shown.
            if (pan_Price_AddWeight_lb3.Visible) strBasePrice = strBasePrice + pan_Price_AddWeight_lb3.Text.ToString().Trim() + " ";
            if (pan_Price_AddWeight_lb4.Visible) strBasePrice += pan_Price_AddWeight_lb4.Text.ToString().Trim();
            if (pan_Price_AddWeight_lb6.Visible) strBasePrice += pan_Price_AddWeight_lb6.Text.ToString().Trim();
            if (pan_Price_AddWeight_cb2.Visible) strBasePrice += pan_Price_AddWeight_cb2.Text.ToString().Trim();
            if (pan_Price_AddWeight_lb5.Visible) strBasePrice += pan_Price_AddWeight_lb5.Text.ToString().Trim();
        }

        /// <summary>
        /// 组合分值及评分办法-费用报价
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Score_Lab1Click(Sender: TObject);
        /// </summary>
        private void cost()
        {
            // Builds "偏差率=(A-B)÷C x 100%" from the three combo boxes, A, B and C in order. The
            // other scoring methods build deviationFormula the same way from their own combos.
            deviationFormula = "偏差率=(" + pan_Score_Cost_cb1.Text.ToString().Trim() + "-" + pan_Score_Cost_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Cost_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + pan_Score_Cost_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // If neither option is checked, scoreRule keeps its previous value.
            if (pan_Score_Cost_rb1.Checked)
            {
                scoreRule = pan_Score_Cost_rb1.Text.ToString().Trim();
            }

            // Tested after rb1, so when both read checked the rb2 caption is the one kept.
            if (pan_Score_Cost_rb2.Checked)
            {
                scoreRule = pan_Score_Cost_rb2.Text.ToString().Trim();
            }
        }

        /// <summary>
        /// Builds the scoring-line text: deviationFormula, scoreDecimals, and also
        /// deviationDecimals and miniScore, then scoreRule from the selected range type followed by
        /// the text of every high and low deviation row.
        /// </summary>
        private void Line()
        {
            deviationFormula = "偏差率=(" + pan_Score_Line_cb1.Text.ToString().Trim() + "-" + pan_Score_Line_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Line_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + txtScoreLinePriceScorePoint.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // deviationDecimals is set only by this scoring method.
            deviationDecimals = "偏差率保留" + txtScoreLineDeviateRatePoint.Text.ToString().Trim() + "位，之后一位四舍五入。";

            //计算最低得分和最大扣除分组合
            if (rbLowestScore.IsSelected)
            {
                // Each format joins option name, box value and unit label and ends with "。".
                miniScore = string.Format("{0}{1}{2}。", this.rbLowestScore.RadioButtonName, this.txtLowestScore.Text, this.lblLowestScore.Text);
            }
            else
            {
                // Whenever the lowest-score option is not selected this branch runs, so miniScore
                // is always produced, even with neither option selected.
                miniScore = string.Format("{0}{1}{2}。", this.rbMaxReduceScore.RadioButtonName, this.txtMaxReduceScore.Text, this.lblMaxReduceScore.Text);
            }

            //根据最低得分和最大扣除分设置组合分数
            if (rbRangeTypeFullScore.IsSelected)
            {
                // If none of the three range types is selected, scoreRule keeps its previous value
                // and the row texts below are appended to it.
                scoreRule = this.lblRangeTypeFullScore.Text;
            }
            else if (rbRangeTypeConditionFullScore.IsSelected)
            {
                // Five parts alternate labels and the min and max deviation boxes.
                scoreRule = string.Format("{0}{1}{2}{3}{4}", new object[] { 
                    this.lblConditionFullScoreFirst.Text, this.txtFullScoreLineDeviateRangeMin.Text, this.lblConditionFullScoreSecond.Text, this.txtFullScoreLineDeviateRangeMax.Text, this.lblConditionFullScoreThird.Text 
                    });
            }
            else if (rbRangeTypeConditionOtherScore.IsSelected)
            {
                // Nine parts alternate labels with min, max, in-range score and base score boxes.
                scoreRule = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}", new object[] { 
                    this.lblConditionOtherScoreFirst.Text, this.txtScoreLineDeviateRangeMin.Text, this.lblConditionOtherScoreSecond.Text, this.txtScoreLineDeviateRangeMax.Text, 
                    this.lblConditionOtherScoreThird.Text, this.txtScoreLineInDeviateRangeScore.Text, this.lblConditionOtherScoreForth.Text, this.txtScoreLineOtherDeviateRangeBaseScore.Text,
                    this.lblConditionOtherScoreFive.Text
                     });
            }

            // High-deviation rows are appended first, in container order; other controls in the
            // panel are skipped.
            foreach (Control ctr in this.flpScoreLineHighDeviate.Controls)
            {
                if (ctr is CtrlScoreLineHighDeviate)
                {
                    CtrlScoreLineHighDeviate ctrHighDeviate = ctr as CtrlScoreLineHighDeviate;
                    scoreRule += ctrHighDeviate.GetText();
                }
            }

            // Low-deviation rows are appended after all high-deviation rows.
            foreach (Control ctr in this.flpScoreLineLowDeviate.Controls)
            {
                if (ctr is CtrlScoreLineLowDeviate)
                {
                    CtrlScoreLineLowDeviate ctrLowDeviate = ctr as CtrlScoreLineLowDeviate;
                    scoreRule += ctrLowDeviate.GetText();
                }
            }
        }

        /// <summary>
        /// 组合分值及评分办法-插值法
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Score_Lab2Click(Sender: TObject);
        /// </summary>
        private void range()
        {
            // Interpolation variant: scoreRule is reassigned here and then extended with the texts
            // of the condition rows.
            deviationFormula = "偏差率=(" + pan_Score_Range_cb1.Text.ToString().Trim() + "-" + pan_Score_Range_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Range_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + pan_Score_Range_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // Example: tb2 "-3", tb3 "0", tb4 "100", tb5 "100" give
            // "偏差率范围在[-3%（含）~0%（含）]之间得100分，其他区间基于100分进行扣（加）分；".
            scoreRule = "偏差率范围在[" + pan_Score_Range_tb2.Text.ToString().Trim() + "%（含）~" + pan_Score_Range_tb3.Text.ToString().Trim() + "%（含）]之间得" + pan_Score_Range_tb4.Text.ToString().Trim() + "分，其他区间基于" + pan_Score_Range_tb5.Text.ToString().Trim() + "分进行扣（加）分；";
            // Only the direct children of plain Panel rows are read, with no GroupBox level, and
            // pieces are joined with no separator.
            foreach (Control ctr in pan_Score_Range_flp1.Controls)
            {
                if (ctr.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control gbCtrl in ctr.Controls)
                    {
                        // The delete-row caption is compared untrimmed here, unlike in strCount.
                        if (gbCtrl.Text.ToString() != "删除当前条件") scoreRule = scoreRule + gbCtrl.Text.ToString().Trim();
                    }
                }
            }

            // Rows from the second flow panel are appended after all rows of the first.
            foreach (Control ctr in pan_Score_Range_flp2.Controls)
            {
                if (ctr.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control gbCtrl in ctr.Controls)
                    {
                        if (gbCtrl.Text.ToString() != "删除当前条件") scoreRule = scoreRule + gbCtrl.Text.ToString().Trim();
                    }
                }
            }
        }

        /// <summary>
        /// 组合分值及评分办法-按价格差
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Score_Lab3Click(Sender: TObject);
        /// </summary>
        private void price()
        {
            // Price-difference variant with the same structure as range, but the range and wording
            // are in 万元.
            deviationFormula = "偏差率=(" + pan_Score_Price_cb1.Text.ToString().Trim() + "-" + pan_Score_Price_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Price_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + pan_Score_Price_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // Example: tb2 "0", tb3 "5", tb4 "100", tb5 "100" give
            // "与基准价相比,价格相差范围在[0万元（含）~5万元（含）]之间得100分，其他情况基于100分进行扣（加）分；".
            scoreRule = "与基准价相比,价格相差范围在[" + pan_Score_Price_tb2.Text.ToString().Trim() + "万元（含）~" + pan_Score_Price_tb3.Text.ToString().Trim() + "万元（含）]之间得" + pan_Score_Price_tb4.Text.ToString().Trim() + "分，其他情况基于" + pan_Score_Price_tb5.Text.ToString().Trim() + "分进行扣（加）分；";
            // Row texts from the first then the second flow panel are appended exactly as in
            // range.
            foreach (Control ctr in pan_Score_Price_flp1.Controls)
            {
                if (ctr.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control gbCtrl in ctr.Controls)
                    {
                        if (gbCtrl.Text.ToString() != "删除当前条件") scoreRule = scoreRule + gbCtrl.Text.ToString().Trim();
                    }
                }
            }

            foreach (Control ctr in pan_Score_Price_flp2.Controls)
            {
                if (ctr.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control gbCtrl in ctr.Controls)
                    {
                        if (gbCtrl.Text.ToString() != "删除当前条件") scoreRule = scoreRule + gbCtrl.Text.ToString().Trim();
                    }
                }
            }
        }

        /// <summary>
        /// 组合分值及评分办法-按百分比
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Score_Lab4Click(Sender: TObject);
        /// </summary>
        private void offset()
        {
            deviationFormula = "偏差率=(" + pan_Score_Offset_cb1.Text.ToString().Trim() + "-" + pan_Score_Offset_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Offset_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + pan_Score_Offset_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // If neither option is checked, scoreRule keeps its previous value. Both options take the
            // minimum score from pan_Score_Offset_tb2.
            if (pan_Score_Offset_rb1.Checked) scoreRule = pan_Score_Offset_rb1.Text + ",最低得" + pan_Score_Offset_tb2.Text.ToString() + "分。";
            // Tested after rb1, so rb2's caption is kept if both read checked.
            if (pan_Score_Offset_rb2.Checked) scoreRule = pan_Score_Offset_rb2.Text + ",最低得" + pan_Score_Offset_tb2.Text.ToString() + "分。";
        }

        /// <summary>
        /// 不能输入大于100的数，即评分分数不能大于100分
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Score_edit_Unnegative_OnChangePrice_Score(Sender: TObject);
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void percentTextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit; empty or whitespace-only text is ignored.
            TextBox textBoxIsDouble = sender as TextBox;
            if (textBoxIsDouble.Text.ToString().Trim() != "")
            {
                try
                {
                    // Any value of 100 or more is replaced, e.g. "150" and "100.5" both become
                    // "100". Text that fails to parse, such as "-" or "abc", throws and the empty
                    // catch leaves it as typed.
                    if (double.Parse(textBoxIsDouble.Text.ToString().Trim()) >= 100)
                        textBoxIsDouble.Text = "100";
                    else
                    {
                        // A trailing dot or a decimal ending in zero is left alone so the user can
                        // keep typing decimals; other text is normalized, for example "012" becomes
                        // "12". Values of 100 or more were already replaced by "100" above.
                        if (textBoxIsDouble.Text.ToString().Trim().IndexOf('.') < textBoxIsDouble.Text.ToString().Trim().Length - 1
                            && !(textBoxIsDouble.Text.ToString().Trim().IndexOf('.') > -1 && textBoxIsDouble.Text.ToString().Trim().EndsWith("0")))
                            textBoxIsDouble.Text = double.Parse(textBoxIsDouble.Text.ToString().Trim()).ToString();
                    }
                }
                catch
                { }
                // The caret is sent to the end after every non-empty change, rewritten or not.
                textBoxIsDouble.SelectionStart = textBoxIsDouble.Text.Length;
            }
        }

        /// <summary>
        /// 检查“基准价取样设置->数据”栏目输入是否正确
        /// Delphi:function TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Count_lastCheck_old
        /// </summary>
        /// <returns></returns>
        private bool count_lastCheck_old()
        {
            // Validates the filter-condition rows only when pan_Range_Count_rb2 is checked;
            // otherwise it passes at once.
            bool pass = false;
            TextBox tb = null;//优先级
            TextBox tb1 = null;//条件下限
            TextBox tb2 = null;//票数
            if (pan_Range_Count_rb2.Checked)
            {
                #region old
                // With rb2 checked, at least one condition row is required.
                if (this.p_Range_Condition.Controls.Count == 0)
                {
                    lastCheckForm("基准价取样设置->数据:过滤条件未设置");
                    return pass;
                }
                foreach (Control ctrl in this.p_Range_Condition.Controls)
                {
                    if (ctrl.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control gbCtrl in ctrl.Controls)
                        {
                            if (gbCtrl.GetType().ToString() == "System.Windows.Forms.GroupBox")
                            {
                                foreach (Control tbCtrl in gbCtrl.Controls)
                                {
                                    // Text boxes in each group box are taken in collection order:
                                    // the first is tb, the second tb1, and any later one
                                    // overwrites tb2. Each group box is expected to hold at least
                                    // three.
                                    if (tbCtrl.GetType().ToString() == "System.Windows.Forms.TextBox")
                                    {
                                        if (tb == null)
                                            tb = tbCtrl as TextBox;
                                        else if (tb1 == null)
                                        {
                                            tb1 = tbCtrl as TextBox;
                                        }
                                        else
                                            tb2 = tbCtrl as TextBox;
                                    }
                                }

                                // All three values must be non-empty; only the first failing row
                                // is reported.
                                if (tb.Text.ToString().Trim() == "" || tb1.Text.ToString().Trim() == "" || tb2.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("基准价取样设置->数据:过滤条件中存在空值");
                                    return pass;
                                }
                                // Values are read with long.Parse, which throws for text such as
                                // "2.5". tb must exceed tb1 + tb2: 5, 2, 3 fails since 5 <= 5,
                                // while 6, 2, 3 passes.
                                if (long.Parse(tb.Text.ToString().Trim()) <= (long.Parse(tb1.Text.ToString().Trim()) + long.Parse(tb2.Text.ToString().Trim())))
                                {
                                    lastCheckForm("基准价取样设置->数据:过滤条件中参数设置无效");
                                    return pass;
                                }
                                // Cleared so the next group box collects its own three boxes.
                                tb = null;
                                tb1 = null;
                                tb2 = null;
                            }
                        }
                    }
                }
                #endregion
            }
            pass = true;
            return pass;
        }
        /// <summary>
        /// Unlike count_lastCheck_old, it runs whether or not rb2 is checked, passes when there are
        /// no condition rows, and also rejects a row whose tb1 + tb2 is zero.
        /// </summary>
        private bool count_lastCheck()
        {
            bool pass = false;
            TextBox tb = null;//优先级
            TextBox tb1 = null;//条件下限
            TextBox tb2 = null;//票数
            #region new
            if (this.p_Range_Condition.Controls.Count > 0)
            {
                foreach (Control ctrl in this.p_Range_Condition.Controls)
                {
                    if (ctrl.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control gbCtrl in ctrl.Controls)
                        {
                            if (gbCtrl.GetType().ToString() == "System.Windows.Forms.GroupBox")
                            {
                                foreach (Control tbCtrl in gbCtrl.Controls)
                                {
                                    if (tbCtrl.GetType().ToString() == "System.Windows.Forms.TextBox")
                                    {
                                        if (tb == null)
                                            tb = tbCtrl as TextBox;
                                        else if (tb1 == null)
                                        {
                                            tb1 = tbCtrl as TextBox;
                                        }
                                        else
                                            tb2 = tbCtrl as TextBox;
                                    }
                                }

                                if (tb.Text.ToString().Trim() == "" || tb1.Text.ToString().Trim() == "" || tb2.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("基准价取样设置->数据:过滤条件中存在空值");
                                    return pass;
                                }
                                // Example: 3, 0, 0 passes the first test since 3 > 0, but the zero
                                // sum makes the row invalid; 6, 2, 3 passes both tests.
                                if (long.Parse(tb.Text.ToString().Trim()) <= (long.Parse(tb1.Text.ToString().Trim()) + long.Parse(tb2.Text.ToString().Trim())) || (long.Parse(tb1.Text.ToString().Trim()) + long.Parse(tb2.Text.ToString().Trim()) == 0))
                                {
                                    lastCheckForm("基准价取样设置->数据:过滤条件中参数设置无效");
                                    return pass;
                                }
                                tb = null;
                                tb1 = null;
                                tb2 = null;
                            }
                        }
                    }
                }
            }
            #endregion
            pass = true;
            return pass;
        }

        /// <summary>
        /// 检查“基准价取样设置->离散度”栏目输入是否正确
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Range_Lab3Click(Sender: TObject);
        /// </summary>
        /// <returns></returns>
        private bool scatter_lastCheck()
        {
            bool pass = false;
            // Only the second-highest and second-lowest boxes are required, checked in that order,
            // so only the first empty one is reported; tb1 and tb4 are not checked.
            if (pan_Range_Scatter_tb2.Text.ToString().Trim() == "")
            {
                lastCheckForm("基准价取样设置->离散度:次高价设置不能为空");
                return pass;
            }
            if (pan_Range_Scatter_tb3.Text.ToString().Trim() == "")
            {
                lastCheckForm("基准价取样设置->离散度:次低价设置不能为空");
                return pass;
            }
            pass = true;
            return pass;
        }

        /// <summary>
        /// 检查“基准价取样设置->限制范围s”栏目输入是否正确
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Range_Lab4Click(Sender: TObject);
        /// </summary>
        /// <returns></returns>
        private bool Limit_lastCheck()
        {
            bool pass = false;
            pass = true;
            return pass;
        }

        /// <summary>
        /// 检查“基准价取样设置->其他”栏目输入是否正确
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Range_Other_CheckBoxClick(Sender: TObject);
        /// </summary>
        /// <returns></returns>
        private bool other_lastCheck()
        {
            bool pass = false;
            // Fails only when rb3 is checked, the percentage box tb4 is empty and tb1 holds an
            // amount; with tb1 also empty the check passes.
            if (pan_Range_Other_tb4.Text.ToString().Trim() == "" && pan_Range_Other_rb3.Checked && pan_Range_Other_tb1.Text.ToString().Trim() != "")
            {
                lastCheckForm("基准价取样设置->其他:X值的百分比不能为空");
                return pass;
            }
            pass = true;
            return pass;
        }

        /// <summary>
        /// 检查“基准价设置”菜单的平均值选中时
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Price_Lab1Click(Sender: TObject)
        /// </summary>
        private bool evaluate_lastCheck()
        {
            bool pass = false;
            pass = true;
            return pass;
        }

        /// <summary>
        /// 检查“基准价设置”菜单的算术平均选中时
        /// Delphi:procedure TBidPriceBaseValuePriceFormulaRALVOBEXFrm.Price_Lab2Click(Sender: TObject);
        /// </summary>
        /// <returns></returns>
        private bool figure_lastCheck()
        {
            bool pass = false;
            // Only the floating value box is required; the decimals box and the optional supplier
            // count are not checked.
            if (pan_Price_Figure_tb_2.Text.ToString().Trim() == "")
            {
                lastCheckForm("基准价设置->算术平均法:浮动值不能为空");
                return pass;
            }
            pass = true;
            return pass;
        }
    }
}
