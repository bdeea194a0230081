/*
 * Turns the price-formula form's control values into readable rule text, and validates those
 * values before they are used. strLimit and strOther return sampling-rule strings. The base-price
 * builders write the form fields strdecimal and strBasePrice. The score builders write
 * deviationFormula, scoreDecimals and scoreRule. The *_lastCheck methods pass a message to
 * lastCheckForm and return false at the first problem they find, and return true otherwise. Some
 * builders assign a field only when a radio button is checked, and one appends to it, so a field
 * can still hold text from an earlier call.
 */
using System;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseModel;
using Comm;


namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormula : SkinForm.FormUI.FrmSkin
    {

        #region"限价法"
        //处理限价法设置
        private string strLimit()
        {
            // The result is built in a fixed order: the range block under a "more than
            // tbLimitCount suppliers" heading, the remove-lowest rules, the remove-highest rules,
            // the equal-count block, and the score line. An empty text box leaves out its
            // sentence, and if every box is empty the method returns "".
            string strbz = "";
            // strtj1 holds the range conditions. The first box gives a lower percentage bound and
            // the second an upper one, each measured against the average named by the paired combo
            // box. Lines carry a fixed indent and are joined with "\n".
            string strtj1 = "";//限制范围
            if (!string.IsNullOrEmpty(tbLimitFirst.Text))
            {
                strtj1 = "              当选所有" + cbLimitFirst.Text + "平均值" + tbLimitFirst.Text + "%以上的有效评标价";
            }
            if (!string.IsNullOrEmpty(tbLimitSecond.Text))
            {
                // This join pattern recurs below: "\n" goes before a line only when the block
                // already has text, so a block's own conditions never leave an empty first line.
                if (strtj1.Length > 0)
                {
                    strtj1 = strtj1 + "\n              当选所有" + cbLimitSecond.Text + "平均值" + tbLimitSecond.Text + "%以下的有效评标价";
                }
                else
                {
                    strtj1 = "              当选所有" + cbLimitSecond.Text + "平均值" + tbLimitSecond.Text + "%以下的有效评标价";
                }
            }
            // The fallback note is added once when either range condition is present. For example,
            // with only tbLimitSecond = "20" the block has two lines: the below-20% condition and
            // this note.
            if (strtj1.Length > 0)
            {
                strtj1 = strtj1 + "\n              若符合条件一的有效评标价数量不足一家，则当前条件下的限制范围无效！";
            }
            // strtj2 collects the removal rules: strtj3p for the lowest bid (boxes three to five)
            // and strtj3n for the highest bid (boxes six to eight). Each comparison operator comes
            // from the paired combo box text.
            string strtj2 = "";
            string strtj3p = "";//选择偏离度情况
            string strtj3n = "";
            if (!string.IsNullOrEmpty(tbLimitThird.Text))//当满足以下任何一种情况时，去掉最低评标价
            {
                // The three lowest-side deviations are second lowest against lowest, third lowest
                // against second lowest, and third lowest against lowest.
                strtj3p = "              次低评标价与最低评标价偏离度" + cbLimitThird.Text + tbLimitThird.Text + "%";
            }
            if (!string.IsNullOrEmpty(tbLimitFourth.Text))//当满足以下任何一种情况时，去掉最低评标价
            {
                if (strtj3p.Length > 0)
                {
                    strtj3p = strtj3p + "\n              次次低评标价与次低评标价偏离度" + cbLimitFourth.Text + tbLimitFourth.Text + "%";
                }
                else
                {
                    strtj3p = "              次次低评标价与次低评标价偏离度" + cbLimitFourth.Text + tbLimitFourth.Text + "%";
                }
            }
            if (!string.IsNullOrEmpty(tbLimitFifth.Text))//当满足以下任何一种情况时，去掉最低评标价
            {
                if (strtj3p.Length > 0)
                {
                    strtj3p = strtj3p + "\n              次次低评标价与最低评标价偏离度" + cbLimitFifth.Text + tbLimitFifth.Text + "%";
                }
                else
                {
                    strtj3p = "              次次低评标价与最低评标价偏离度" + cbLimitFifth.Text + tbLimitFifth.Text + "%";
                }
            }
            // The lowest-bid header carries its own leading "\n", so it starts on a new line after
            // the range block. If it is the first text in the result, the returned string begins
            // with a newline.
            if (strtj3p.Length > 0)
            {
                strtj3p = "\n              当满足以下任何一种情况时，去掉最低评标价\n" + strtj3p;
                strtj2 = strtj3p;
            }
            if (!string.IsNullOrEmpty(tbLimitSixth.Text))//当满足以下任何一种情况时，去掉最高评标价
            {
                // The highest side mirrors the lowest side: highest against second highest, second
                // highest against third highest, and highest against third highest.
                strtj3n = "              最高评标价与次高评标价偏离度" + cbLimitSixth.Text + tbLimitSixth.Text + "%";
            }
            if (!string.IsNullOrEmpty(tbLimitSeventh.Text))//当满足以下任何一种情况时，去掉最高评标价
            {
                if (strtj3n.Length > 0)
                {
                    strtj3n = strtj3n + "\n              次高评标价与次次高评标价偏离度" + cbLimitSeventh.Text + tbLimitSeventh.Text + "%";
                }
                else
                {
                    strtj3n = "              次高评标价与次次高评标价偏离度" + cbLimitSeventh.Text + tbLimitSeventh.Text + "%";
                }
            }
            if (!string.IsNullOrEmpty(tbLimitEigth.Text))//当满足以下任何一种情况时，去掉最高评标价
            {
                if (strtj3n.Length > 0)
                {
                    strtj3n = strtj3n + "\n              最高评标价与次次高评标价偏离度" + cbLimitEigth.Text + tbLimitEigth.Text + "%";
                }
                else
                {
                    strtj3n = "              最高评标价与次次高评标价偏离度" + cbLimitEigth.Text + tbLimitEigth.Text + "%";
                }
            }
            if (strtj3n.Length > 0)
            {
                strtj3n = "              当满足以下任何一种情况时，去掉最高评标价\n" + strtj3n;
                if (strtj2.Length > 0)
                {
                    // The highest-bid header has no leading newline, so a "\n" is added before
                    // it after the lowest-bid block or the range block.
                    strtj2 = strtj2 + "\n" + strtj3n;
                }
                else
                {
                    strtj2 = (strtj1.Length > 0 ? "\n" : "") + strtj3n;
                }
            }
            // The "more than tbLimitCount suppliers" heading is written only when range conditions
            // exist; removal rules on their own are returned without it. For example, tbLimitCount
            // = "5" and tbLimitFirst = "10" give the heading line followed by the range block.
            if (strtj1.Length > 0)
            {
                strbz = "当有效供应商大于" + tbLimitCount.Text + "家时\n" + strtj1;

            }
            if (strtj2.Length > 0)
            {
                if (strbz.Length > 0)
                {
                    // strtj1 is non-empty here, so strtj2 already starts with "\n" in both of its
                    // forms and can be appended directly.
                    strbz = strbz + strtj2;
                }
                else
                {
                    strbz = strtj2;
                }
            }
            // strtj23 covers the case where the supplier count equals lbLimitCount. Box nine
            // compares the highest bid with the second highest. Box ten compares it with the
            // average of the other lbLimitCountReduce bids.
            string strtj23 = "";
            if (!string.IsNullOrEmpty(tbLimitNinth.Text))
            {
                strtj23 = "              若最高价" + cbLimitNinth.Text + "次高价的" + tbLimitNinth.Text + "%";

            }
            if (!string.IsNullOrEmpty(tbLimitTenth.Text))//去掉最高价
            {
                if (strtj23.Length > 0)
                {
                    strtj23 = strtj23 + "\n              若最高价" + cbLimitTenth.Text + "其他" + lbLimitCountReduce.Text + "个有效评标价平均值的" + tbLimitTenth.Text + "%";
                }
                else
                {
                    strtj23 = "              若最高价" + cbLimitTenth.Text + "其他" + lbLimitCountReduce.Text + "个有效评标价平均值的" + tbLimitTenth.Text + "%";
                }
            }
            if (strtj23.Length > 0)
            {
                // This header starts with "\n", so it begins on a new line after earlier text.
                // When it is the first block, the whole result begins with a newline.
                strtj23 = "\n       当有效供应商等于" + lbLimitCount.Text + "家时\n              当财时满足以下选中的情况时，去掉最高评标价\n" + strtj23;
                if (strbz.Length > 0)
                {
                    strbz = strbz + strtj23;
                }
                else
                {
                    strbz = strtj23;
                }
            }
            // The score sentence is added whenever tbLimitScore has text, even if no condition
            // block was produced, and it always starts with "\n".
            if (!string.IsNullOrEmpty(tbLimitScore.Text))
            {
                if (strbz.Length > 0)
                {
                    strbz = strbz + "\n        去掉的最高或最低的评标价不参与基准价计算，得分为" + tbLimitScore.Text + "分";
                }
                else
                {
                    strbz = "\n        去掉的最高或最低的评标价不参与基准价计算，得分为" + tbLimitScore.Text + "分";
                }
            }
            return strbz;
        }
        #endregion

        #region"其他方法"
        /// <summary>
        /// 处理其他方法设置
        /// </summary>
        /// <returns></returns>
        private string strOther()
        {
            // The captions of the checked range options are concatenated first. The not-qualified
            // sentence ending in the lead-in "其中X值" and the X definition are then appended
            // whatever is checked. rb1 to rb3 are tested independently, so the output follows
            // whichever of them are checked.
            string strother = "";
            if (pan_Range_Other_rb1.Checked)
            {
                strother = strother + pan_Range_Other_rb1.Text.ToString().Trim();
            }
            if (pan_Range_Other_rb2.Checked)
                strother = strother + pan_Range_Other_rb2.Text.ToString().Trim();
            // The third option's sentence takes four values: tb3 is the supplier-count threshold,
            // tb4 the percentage of X, tb5 how many of the lowest suppliers to take, and lb1 the
            // count for the take-all fallback.
            if (pan_Range_Other_rb3.Checked)
                strother = strother + "当有效供应商大于" + pan_Range_Other_tb3.Text.ToString() + "家时， 取不低于(>=)X值" + pan_Range_Other_tb4.Text.ToString() + "%（含）的最低的" + pan_Range_Other_tb5.Text.ToString() + "家供应商的有效评标价。当有效供应商小于等于" + pan_Range_Other_lb1.Text.ToString() + "家时，取全部供应商的有效评标价;";
            // An empty tb2 drops the score clause but keeps the trailing "其中X值", so the X
            // definition below always has its lead-in.
            if (pan_Range_Other_tb2.Text.ToString().Trim() != "")
                strother = strother + "不满足条件的不参与基准价计算，得分为" + pan_Range_Other_tb2.Text.ToString().Trim() + "分。其中X值";
            else
                strother = strother + "不满足条件的不参与基准价计算。其中X值";
            // X as a fixed amount uses tb1 in 万元. If neither X option is checked, the string ends
            // with the bare lead-in and no value.
            if (pan_Range_Other_Panel_rb1.Checked)
                strother = strother + "为" + pan_Range_Other_tb1.Text.ToString().Trim() + "万元";
            if (pan_Range_Other_Panel_rb2.Checked)
            {
                strother = strother + pan_Range_Other_Panel_rb2.Text.ToString().Trim();
            }
            return strother;
        }
        #endregion

        #region"算术平均值基准价"
        private void evaluate()
        {
            // Each base-price builder first overwrites strdecimal with the rounding sentence from
            // its own decimal-places box. For example, "2" gives "基准价保留小数2位，之后一位四舍五入。".
            strdecimal = "基准价保留小数" + pan_Price_Evaluate_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // Only a checked option replaces strBasePrice; with none checked it keeps what it held
            // before. If more than one were checked, the later test would win, so rb3 comes last.
            if (pan_Price_Evaluate_rb1.Checked)
                strBasePrice = pan_Price_Evaluate_rb1.Text.ToString().Trim();
            if (pan_Price_Evaluate_rb2.Checked)
                strBasePrice = pan_Price_Evaluate_rb2.Text.ToString().Trim();
            if (pan_Price_Evaluate_rb3.Checked)
                strBasePrice = pan_Price_Evaluate_rb3.Text.ToString().Trim();
        }
        private void figure()
        {
            strdecimal = "基准价保留小数" + pan_Price_Figure_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // The formula is "基准价=平均值" followed by the operator text from cb1, the percentage from
            // tb_2 and "%". For example, cb1 "-" and tb_2 "3" give "基准价=平均值-3%".
            strBasePrice = "基准价=平均值" + pan_Price_Figure_cb1.Text.ToString().Trim() + pan_Price_Figure_tb_2.Text.ToString().Trim() + "%";
            if (pan_Price_Figure_ch1.Checked)
            {
                // str_k separates this extra low-count clause from the formula. With ch1 unchecked
                // the formula stays a single expression.
                strBasePrice = strBasePrice + str_k + "当有效供应商小于等于" + pan_Price_Figure_tb3.Text.ToString().Trim() + "家时，评标基准价=评标价的最低价。";
            }
        }
        private void dynamic()
        {
            strdecimal = "基准价保留小数" + tbDynamicDecimal.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // With one group panel or none, the method leaves strBasePrice untouched after setting
            // strdecimal. strBasePrice is appended to with +=, so any text it already holds stays
            // in front of the new groups.
            if (flpDynamicContainer.Controls.Count <= 1)
            {
                return;
            }
            else
            {
                int cnt = 0;
                int subCnt = 0;
                // Each group panel keeps its condition controls in its first child. Every group
                // but the last contributes the texts of those controls except the final one,
                // followed by str_k. The last group contributes all of its texts, and then the
                // loop stops. Example with three groups: groups one and two each add all but their
                // last control plus str_k, and group three adds everything.
                foreach (Control c in flpDynamicContainer.Controls)
                {
                    if (cnt < flpDynamicContainer.Controls.Count - 1)
                    {
                        subCnt = 0;
                        foreach (Control cn in c.Controls[0].Controls)
                        {
                            // Reaching the last index ends the inner loop, so the final child of a
                            // non-last group is never read.
                            if (subCnt == c.Controls[0].Controls.Count - 1)
                            {
                                break;
                            }
                            else
                            {
                                strBasePrice += cn.Text;
                            }
                            subCnt++;
                        }
                        strBasePrice += str_k;
                    }
                    else
                    {
                        foreach (Control cn in c.Controls[0].Controls)
                        {
                            strBasePrice += cn.Text;
                        }
                        break;
                    }
                    cnt++;
                }
            }
        }
        private void addWeight()
        {
            strdecimal = "基准价保留小数" + pan_Price_AddWeight_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            foreach (Control c in this.pan_Price_AddWeight_pl1.Controls)
            {
                if (c.Visible)
                {
                    strBasePrice = strBasePrice + c.Text.ToString().Trim();
                }
            }
            // The formula starts from the combo-box choice, then appends only the visible parts in
            // the fixed order lb3, lb4, lb6, cb2, lb5, with a space after lb3. Which controls are
            // visible therefore decides the shape of the formula.
            strBasePrice = "基准价=" + pan_Price_AddWeight_cb1.Text.ToString().Trim();
            if (pan_Price_AddWeight_lb3.Visible)
                strBasePrice = strBasePrice + pan_Price_AddWeight_lb3.Text.ToString().Trim() + " ";
            if (pan_Price_AddWeight_lb4.Visible)
                strBasePrice = strBasePrice + pan_Price_AddWeight_lb4.Text.ToString().Trim();
            if (pan_Price_AddWeight_lb6.Visible)
                strBasePrice = strBasePrice + pan_Price_AddWeight_lb6.Text.ToString().Trim();
            if (pan_Price_AddWeight_cb2.Visible)
                strBasePrice = strBasePrice + pan_Price_AddWeight_cb2.Text.ToString().Trim();
            if (pan_Price_AddWeight_lb5.Visible)
                strBasePrice = strBasePrice + pan_Price_AddWeight_lb5.Text.ToString().Trim();
        }
        #endregion

        #region"得分计算公式"
        private void cost()
        {
            // Each score builder writes deviationFormula as "偏差率=(a-b)÷c x 100%", taking a, b and
            // c from its three combo boxes, and writes scoreDecimals from its own decimal box.
            deviationFormula = "偏差率=(" + pan_Score_Cost_cb1.Text.ToString().Trim() + "-" + pan_Score_Cost_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Cost_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + pan_Score_Cost_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // If neither option is checked, scoreRule keeps its previous value.
            if (pan_Score_Cost_rb1.Checked)
                scoreRule = pan_Score_Cost_rb1.Text.ToString().Trim();
            if (pan_Score_Cost_rb2.Checked)
                scoreRule = pan_Score_Cost_rb2.Text.ToString().Trim();
        }
        private void Line()
        {
            deviationFormula = "偏差率=(" + pan_Score_Line_cb1.Text.ToString().Trim() + "-" + pan_Score_Line_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Line_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + pan_Score_Line_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // scoreRule is rebuilt from scratch here. Its first sentence gives the inclusive range
            // [tb2%, tb3%] that scores tb4 points, and tb5 as the base for other ranges. For
            // example, 0, 5, 100 and 100 produce "偏差率范围在[0%（含）~5%（含）]之间得100分，其他区间基于100分进行扣（加）分；".
            scoreRule = "偏差率范围在[" + pan_Score_Line_tb2.Text.ToString().Trim() + "%（含）~" + pan_Score_Line_tb3.Text.ToString().Trim() + "%（含）]之间得" + pan_Score_Line_tb4.Text.ToString().Trim() + "分，其他区间基于" + pan_Score_Line_tb5.Text.ToString().Trim() + "分进行扣（加）分；";
            // Condition rows are appended in display order: the first flow panel, then the second.
            // A child counts as a row only if its runtime type is exactly Panel, because the full
            // type name is compared. Within a row, the trimmed text of every control is
            // concatenated except the one whose text is "删除当前条件".
            foreach (Control c in this.flp1_Score_Line.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control cc in c.Controls)
                    {
                        if (cc.Text.ToString() != "删除当前条件")
                            scoreRule = scoreRule + cc.Text.ToString().Trim();
                    }
                }
            }
            foreach (Control c in this.flp2_Score_Line.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control cc in c.Controls)
                    {
                        if (cc.Text.ToString() != "删除当前条件")
                            scoreRule = scoreRule + cc.Text.ToString().Trim();
                    }
                }
            }
        }
        private void range()
        {
            deviationFormula = "偏差率=(" + pan_Score_Range_cb1.Text.ToString().Trim() + "-" + pan_Score_Range_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Range_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + pan_Score_Range_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // Same layout as Line: the base range sentence, then the condition rows of the first
            // and second flow panels, collected the same way.
            scoreRule = "偏差率范围在[" + pan_Score_Range_tb2.Text.ToString().Trim() + "%（含）~" + pan_Score_Range_tb3.Text.ToString().Trim() + "%（含）]之间得" + pan_Score_Range_tb4.Text.ToString().Trim() + "分，其他区间基于" + pan_Score_Range_tb5.Text.ToString().Trim() + "分进行扣（加）分；";
            foreach (Control c in this.pan_Score_Range_flp1.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control cc in c.Controls)
                    {
                        if (cc.Text.ToString() != "删除当前条件")
                            scoreRule = scoreRule + cc.Text.ToString().Trim();
                    }
                }
            }
            foreach (Control c in this.pan_Score_Range_flp2.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control cc in c.Controls)
                    {
                        if (cc.Text.ToString() != "删除当前条件")
                            scoreRule = scoreRule + cc.Text.ToString().Trim();
                    }
                }
            }
        }
        private void price()
        {
            deviationFormula = "偏差率=(" + pan_Score_Price_cb1.Text.ToString().Trim() + "-" + pan_Score_Price_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Price_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + pan_Score_Price_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // Here the range is a price difference from the base price in 万元 rather than a
            // percentage. Condition rows are collected as in Line and range.
            scoreRule = "与基准价相比,价格相差范围在[" + pan_Score_Price_tb2.Text.ToString().Trim() + "万元（含）~" + pan_Score_Price_tb3.Text.ToString().Trim() + "万元（含）]之间得" + pan_Score_Price_tb4.Text.ToString().Trim() + "分，其他情况基于" + pan_Score_Price_tb5.Text.ToString().Trim() + "分进行扣（加）分；";
            foreach (Control c in this.pan_Score_Price_flp1.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control cc in c.Controls)
                    {
                        if (cc.Text.ToString() != "删除当前条件")
                            scoreRule = scoreRule + cc.Text.ToString().Trim();
                    }
                }
            }
            foreach (Control c in this.pan_Score_Price_flp2.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control cc in c.Controls)
                    {
                        if (cc.Text.ToString() != "删除当前条件")
                            scoreRule = scoreRule + cc.Text.ToString().Trim();
                    }
                }
            }
        }
        private void offset()
        {
            deviationFormula = "偏差率=(" + pan_Score_Offset_cb1.Text.ToString().Trim() + "-" + pan_Score_Offset_cb2.Text.ToString().Trim() + ")÷" + pan_Score_Offset_cb3.Text.ToString().Trim() + " x 100%";
            scoreDecimals = "得分小数位保留" + pan_Score_Offset_tb1.Text.ToString().Trim() + "位，之后一位四舍五入。";
            // scoreRule becomes the checked option's caption plus the minimum score from tb2,
            // which is not trimmed. If neither option is checked, scoreRule keeps its previous
            // value.
            if (pan_Score_Offset_rb1.Checked)
            {
                scoreRule = pan_Score_Offset_rb1.Text + ",最低得" + pan_Score_Offset_tb2.Text.ToString() + "分。";
            }
            if (pan_Score_Offset_rb2.Checked)
            {
                scoreRule = pan_Score_Offset_rb2.Text + ",最低得" + pan_Score_Offset_tb2.Text.ToString() + "分。";
            }
        }
        #endregion

        #region"最后检测:数据源判断输出参数"
        /// <summary>
        /// Clamps a percentage box. Values of 100 or more become "100". Other numbers are
        /// re-formatted through double unless the text ends with ".", which lets "12." stay while a
        /// decimal point is being typed. For example, "050" becomes "50" and "7.50" becomes "7.5".
        /// Text that does not parse is left as it is, because the exception is swallowed.
        /// </summary>
        private void percentTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox.Text.ToString().Trim() != "")
            {
                try
                {
                    if (double.Parse(textBox.Text.ToString().Trim()) >= 100.0)
                        textBox.Text = "100";
                    else
                    {
                        // IndexOf returns -1 when there is no point, and -1 is below Length - 1
                        // for any non-empty text, so whole numbers are re-formatted too.
                        if ((textBox.Text.ToString().Trim().IndexOf('.')) < textBox.Text.ToString().Trim().Length - 1)
                            textBox.Text = double.Parse(textBox.Text.ToString().Trim()).ToString();
                    }
                }
                catch
                { }
                // Assigning Text resets the selection, so the caret is put back at the end. An
                // empty box skips this step.
                textBox.SelectionStart = textBox.Text.Length;
            }
        }
        //            线性增加算法
        private bool count_lastCheck_old()
        {
            // Filter groups are validated only when pan_Range_Count_rb2 is checked; otherwise the
            // method returns true. In that mode, an empty condition container fails with the "not
            // set" message.
            bool flg = false;
            TextBox MaxCount = null;
            TextBox MinCount = null;
            TextBox Limt = null;
            if (pan_Range_Count_rb2.Checked)
            {
                if (p_Range_Condition.Controls.Count == 0)
                {
                    lastCheckForm("基准价取样设置->数据:过滤条件未设置");
                    return flg;
                }
                else
                {
                    foreach (Control co in this.p_Range_Condition.Controls)
                    {
                        if (co.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            foreach (Control c in co.Controls)
                            {
                                if (c.GetType().ToString() == "System.Windows.Forms.GroupBox")
                                {
                                    foreach (Control cc in c.Controls)
                                    {
                                        // TextBoxes in each GroupBox are assigned by position: the
                                        // first to MaxCount, the second to MinCount, and every
                                        // later one to Limt, so a fourth box would replace the
                                        // third. Types are compared by exact name, so subclasses
                                        // of TextBox are not counted.
                                        if (cc.GetType().ToString() == "System.Windows.Forms.TextBox")
                                        {
                                            if (MaxCount == null)
                                                MaxCount = cc as TextBox;
                                            else
                                                if (MinCount == null)
                                            {
                                                MinCount = cc as TextBox;
                                            }
                                            else
                                                Limt = cc as TextBox;
                                        }
                                    }
                                    if (MaxCount.Text.ToString().Trim() == "" || MinCount.Text.ToString().Trim() == "" || Limt.Text.ToString().Trim() == "")
                                    {
                                        lastCheckForm("基准价取样设置->数据:过滤条件中存在空值");
                                        return flg;
                                    }
                                    // The rule is MaxCount > MinCount + Limt. For example, 10, 3,
                                    // 2 passes (10 > 5), while 5, 3, 2 fails because 5 is not
                                    // greater than 5.
                                    if (!(long.Parse(MaxCount.Text.ToString().Trim()) > long.Parse(MinCount.Text.ToString().Trim()) + long.Parse(Limt.Text.ToString().Trim())))
                                    {
                                        lastCheckForm("基准价取样设置->数据:过滤条件中参数设置无效");
                                        return flg;
                                    }
                                    // Clearing the three references makes the next GroupBox start
                                    // again from its own first box.
                                    MaxCount = null;
                                    MinCount = null;
                                    Limt = null;
                                }
                            }
                        }
                    }
                }
            }
            flg = true;
            return flg;
        }
        private bool count_lastCheck()
        {
            // Unlike count_lastCheck_old, this runs whatever the radio state, accepts an empty
            // condition container, and also rejects groups where MinCount + Limt is zero.
            bool flg = false;
            TextBox MaxCount = null;
            TextBox MinCount = null;
            TextBox Limt = null;
            if (p_Range_Condition.Controls.Count > 0)
            {
                foreach (Control co in this.p_Range_Condition.Controls)
                {
                    if (co.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control c in co.Controls)
                        {
                            if (c.GetType().ToString() == "System.Windows.Forms.GroupBox")
                            {
                                foreach (Control cc in c.Controls)
                                {
                                    if (cc.GetType().ToString() == "System.Windows.Forms.TextBox")
                                    {
                                        if (MaxCount == null)
                                            MaxCount = cc as TextBox;
                                        else
                                            if (MinCount == null)
                                        {
                                            MinCount = cc as TextBox;
                                        }
                                        else
                                            Limt = cc as TextBox;
                                    }
                                }
                                if (MaxCount.Text.ToString().Trim() == "" || MinCount.Text.ToString().Trim() == "" || Limt.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("基准价取样设置->数据:过滤条件中存在空值");
                                    return flg;
                                }
                                // Worked examples: 10, 3, 2 passes; 5, 3, 2 fails because 5 is not
                                // greater than 5; 5, 0, 0 fails because the sum is zero, even
                                // though 5 > 0.
                                if (!(long.Parse(MaxCount.Text.ToString().Trim()) > long.Parse(MinCount.Text.ToString().Trim()) + long.Parse(Limt.Text.ToString().Trim()) && (long.Parse(MinCount.Text.ToString().Trim()) + long.Parse(Limt.Text.ToString().Trim())) != 0))
                                {
                                    lastCheckForm("基准价取样设置->数据:过滤条件中参数设置无效");
                                    return flg;
                                }
                                MaxCount = null;
                                MinCount = null;
                                Limt = null;
                            }
                        }
                    }
                }
            }
            flg = true;
            return flg;
        }
        private bool scatter_lastCheck()
        {
            bool flg = false;
            // Both boxes must have non-blank text; no numeric check is made. The second-highest
            // box is tested first, so only its message appears when both are blank.
            if (pan_Range_Scatter_tb2.Text.ToString().Trim() == "")
            {
                lastCheckForm("基准价取样设置->离散度:次高价设置不能为空");
                return flg;
            }
            if (pan_Range_Scatter_tb3.Text.ToString().Trim() == "")
            {
                lastCheckForm("基准价取样设置->离散度:次低价设置不能为空");
                return flg;
            }
            flg = true;
            return flg;
        }
        private bool Limit_lastCheck()
        {
            // Always passes. The limit boxes may all be empty, in which case strLimit leaves out
            // their sentences.
            return true;
        }
        private bool other_lastCheck()
        {
            bool flg = false;
            // Fails only when all three conditions hold: option three is checked, its percentage
            // box tb4 is blank, and the X amount box tb1 is filled. With tb1 blank, an empty tb4
            // passes.
            if (pan_Range_Other_tb4.Text.ToString().Trim() == "" && pan_Range_Other_rb3.Checked && pan_Range_Other_tb1.Text.ToString().Trim() != "")
            {
                lastCheckForm("基准价取样设置->其他:X值的百分比不能为空");
                return flg;
            }
            flg = true;
            return flg;
        }

        private bool evaluate_lastCheck()
        {
            bool flg = false;
            // No checks are made; evaluate reads only radio buttons and the decimals box.
            flg = true;
            return flg;
        }
        private bool figure_lastCheck()
        {
            bool flg = false;
            // Only the floating percentage is required; the decimals box and the ch1 clause's
            // count are not tested here.
            if (pan_Price_Figure_tb_2.Text.ToString().Trim() == "")
            {
                lastCheckForm("基准价设置->算术平均法:浮动值不能为空");
                return flg;
            }
            flg = true;
            return flg;
        }
        private bool dynamic_lastCheck()
        {
            bool flg = true;
            int cnt = 0;
            // The decimals text is not trimmed, so whitespace alone passes this test. An empty
            // group container passes as well.
            if (tbDynamicDecimal.Text.ToString() == "")
            {
                lastCheckForm("基准价设置->算术平均值动态浮动:小数点位数设置不能为空");
                return false;
            }
            if (flpDynamicContainer.Controls.Count <= 0)
            {
                return flg;
            }
            else
            {
                try
                {
                    // First pass: every TextBox in each group's first child must be non-blank. The
                    // loop stops after group Count - 1, so with three groups only the first two
                    // are checked. With a single group, cnt never equals zero, so that group is
                    // checked. Any exception, such as a group with no child controls, is reported
                    // and fails the check.
                    foreach (Control c in flpDynamicContainer.Controls)
                    {
                        cnt += 1;
                        foreach (Control cn in c.Controls[0].Controls)
                        {
                            if (cn.GetType().ToString() == "System.Windows.Forms.TextBox" && cn.Text.Trim() == "")
                            {
                                lastCheckForm("基准价设置->算术平均值动态浮动:第" + cnt.ToString() + "组条件内存在空值");
                                flg = false;
                                break;
                            }
                        }
                        if (flg == false)
                        {
                            break;
                        }
                        if (cnt == flpDynamicContainer.Controls.Count - 1)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                    lastCheckForm("基准价设置->算术平均值动态浮动:组条件内空值校验异常");
                    return false;
                }
                try
                {
                    // Second pass, for two or more groups: within each group, the value at child
                    // index 3 must be smaller than the value at index 7, so the check depends on
                    // the order of controls inside the group. The last group is skipped here too.
                    // For example, 5 and 8 pass, while 8 and 5, or 5 and 5, fail.
                    if (flg && flpDynamicContainer.Controls.Count >= 2)
                    {
                        cnt = 0;
                        foreach (Control c in flpDynamicContainer.Controls)
                        {
                            cnt += 1;
                            if (double.Parse(c.Controls[0].Controls[3].Text) >= double.Parse(c.Controls[0].Controls[7].Text))
                            {
                                lastCheckForm("基准价设置->算术平均值动态浮动:组条件校验第" + cnt.ToString() + "组条件范围内前面的数据【" + c.Controls[0].Controls[3].Text + "】要小于后面的数据【" + c.Controls[0].Controls[7].Text + "】");
                                flg = false;
                                break;
                            }
                            if (cnt == flpDynamicContainer.Controls.Count - 1)
                            {
                                break;
                            }
                        }
                    }
                }
                catch
                {
                    lastCheckForm("基准价设置->算术平均值动态浮动:同组条件内前面值小于后面值校验异常");
                    return false;
                }
                try
                {
                    if (flg && flpDynamicContainer.Controls.Count >= 2)
                    {
                        // Third pass: each group's condition from GetLastCondition must split on
                        // '-' into exactly four parts, and parts 1 and 3 are read as the lower and
                        // upper bounds. Indices run from 1 to Count - 2, so the last group is
                        // never compared.
                        string lastOne = GetLastCondition(flpDynamicContainer.Controls[0] as Panel);
                        string thisOne = "";
                        for (int i = 1; i < flpDynamicContainer.Controls.Count - 1; i++)
                        {
                            thisOne = GetLastCondition(flpDynamicContainer.Controls[i] as Panel);
                            if (lastOne.Split('-').Length == 4 && thisOne.Split('-').Length == 4)
                            {
                                // Each range must contain the previous one: its lower bound no
                                // higher and its upper bound no lower. For example, with a
                                // previous range of 2~8, 1~9 passes, 3~9 fails because 3 > 2, and
                                // 1~7 fails because 7 < 8.
                                if ((double.Parse(thisOne.Split('-')[1]) > double.Parse(lastOne.Split('-')[1]) || (double.Parse(thisOne.Split('-')[3]) < double.Parse(lastOne.Split('-')[3]))))
                                {
                                    lastCheckForm("基准价设置->算术平均值动态浮动:组条件校验第" + (i + 1).ToString() + "组条件范围【" + thisOne.Split('-')[1] + "~" + thisOne.Split('-')[3] + "】不应小于上一组的条件范围【" + lastOne.Split('-')[1] + "~" + lastOne.Split('-')[3] + "】");
                                    flg = false;
                                    break;
                                }
                            }
                            else
                            {
                                lastCheckForm("基准价设置->算术平均值动态浮动:组条件校验范围取值错误");
                                flg = false;
                                break;
                            }
                            // The comparison chains, so each group is tested only against the
                            // group immediately before it.
                            lastOne = thisOne;
                        }
                    }
                }
                catch
                {
                    lastCheckForm("基准价设置->算术平均值动态浮动:同组条件内前面值小于后面值校验异常");
                    return false;
                }
            }
            return flg;
        }
        private bool addWeight_lastCheck()
        {
            // No validation is made for the weighted method; the check always passes.
            bool flg = false;
            flg = true;
            return flg;
        }
        private bool cost_lastCheck()
        {
            // Always passes; the cost settings are not validated.
            bool flg = false;
            flg = true;
            return flg;
        }
        private bool line_lastCheck()
        {
            bool flg = false;
            // The lower bound, upper bound and in-range score are required; tb5, the base score
            // for other ranges, is not tested. The bounds may be equal: 5 and 5 pass, while 6 and
            // 5 fail.
            if (pan_Score_Line_tb2.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->直线插值法:偏差率范围最低值不能为空");
                return flg;
            }
            if (pan_Score_Line_tb3.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->直线插值法:偏差率范围最高值不能为空");
                return flg;
            }
            if (pan_Score_Line_tb4.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->直线插值法:偏差率范围内得分不能为空");
                return flg;
            }
            if (double.Parse(pan_Score_Line_tb2.Text.ToString().Trim()) > double.Parse(pan_Score_Line_tb3.Text.ToString().Trim()))
            {
                lastCheckForm("得分计算公式->直线插值法:请输入有效的偏差率范围");
                return flg;
            }
            // When the labels in both flow panels are visible, the check fails with the
            // no-condition message; one hidden label is enough to pass this step.
            if (pan_Score_Line_FLP1_lb1.Visible && pan_Score_Line_FLP2_lb1.Visible)
            {
                lastCheckForm("得分计算公式->直线插值法:未设置扣(加)分条件");
                return flg;
            }
            // Every TextBox in each condition row must be non-blank. Rows in the first panel
            // report the above-deviation message and rows in the second the below-deviation
            // message, and only the first blank box found is reported.
            if (flp1_Score_Line.Controls.Count > 0)
            {
                foreach (Control c in flp1_Score_Line.Controls)
                {
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control cc in c.Controls)
                        {
                            if (cc.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                if (cc.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->直线插值法:高于偏差率百分比条件参数设置不能为空");
                                    return flg;
                                }
                            }
                        }
                    }
                }
            }
            if (flp2_Score_Line.Controls.Count > 0)
            {
                foreach (Control c in flp2_Score_Line.Controls)
                {
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control cc in c.Controls)
                        {
                            if (cc.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                if (cc.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->直线插值法:低于偏差率百分比条件参数设置不能为空");
                                    return flg;
                                }
                            }
                        }
                    }
                }
            }
            flg = true;
            return flg;
        }
        private bool range_lastCheck()
        {
            bool flg = false;
            // Same sequence of checks as line_lastCheck, applied to the range method's controls
            // and messages.
            if (pan_Score_Range_tb2.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->区间偏离法:偏差率范围最低值不能为空");
                return flg;
            }
            if (pan_Score_Range_tb3.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->区间偏离法:偏差率范围最高值不能为空");
                return flg;
            }
            if (pan_Score_Range_tb4.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->区间偏离法:偏差率范围内得分不能为空");
                return flg;
            }
            if (double.Parse(pan_Score_Range_tb2.Text.ToString().Trim()) > double.Parse(pan_Score_Range_tb3.Text.ToString().Trim()))
            {
                lastCheckForm("得分计算公式->区间偏离法:请输入有效的偏差率范围");
                return flg;
            }
            if (pan_Score_Range_FLP1_lb1.Visible && pan_Score_Range_FLP2_lb1.Visible)
            {
                lastCheckForm("得分计算公式->区间偏离法:未设置扣(加)分条件");
                return flg;
            }
            if (pan_Score_Range_flp1.Controls.Count > 0)
            {
                foreach (Control c in pan_Score_Range_flp1.Controls)
                {
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control cc in c.Controls)
                        {
                            if (cc.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                if (cc.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->区间偏离法:高于偏差率百分比条件参数设置不能为空");
                                    return flg;
                                }
                            }
                        }
                    }
                }
            }
            if (pan_Score_Range_flp2.Controls.Count > 0)
            {
                foreach (Control c in pan_Score_Range_flp2.Controls)
                {
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control cc in c.Controls)
                        {
                            if (cc.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                if (cc.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->区间偏离法:低于偏差率百分比条件参数设置不能为空");
                                    return flg;
                                }
                            }
                        }
                    }
                }
            }
            flg = true;
            return flg;
        }
        private bool price_lastChect()
        {
            bool flg = false;
            // Same pattern as line_lastCheck, with amounts instead of percentages. The first and
            // second flow panels hold the conditions above and below the base price.
            if (pan_Score_Price_tb2.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->价格偏离法:价格偏离范围最低值不能为空");
                return flg;
            }
            if (pan_Score_Price_tb3.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->价格偏离法:价格偏离范围最高值不能为空");
                return flg;
            }
            if (pan_Score_Price_tb4.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->价格偏离法:价格偏离范围内得分不能为空");
                return flg;
            }
            if (double.Parse(pan_Score_Price_tb2.Text.ToString().Trim()) > double.Parse(pan_Score_Price_tb3.Text.ToString().Trim()))
            {
                lastCheckForm("得分计算公式->价格偏离法:请输入有效的价格偏离范围");
                return flg;
            }
            if (pan_Score_Price_FLP1_lb1.Visible && pan_Score_Price_FLP2_lb1.Visible)
            {
                lastCheckForm("得分计算公式->价格偏离法:未设置偏离基准价扣(加)分条件");
                return flg;
            }
            if (pan_Score_Price_flp1.Controls.Count > 0)
            {
                foreach (Control c in pan_Score_Price_flp1.Controls)
                {
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control cc in c.Controls)
                        {
                            if (cc.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                if (cc.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->价格偏离法:高于基准价条件参数设置不能为空");
                                    return flg;
                                }
                            }
                        }
                    }
                }
            }
            if (pan_Score_Price_flp2.Controls.Count > 0)
            {
                foreach (Control c in pan_Score_Price_flp2.Controls)
                {
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control cc in c.Controls)
                        {
                            if (cc.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                if (cc.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->价格偏离法:低于基准价条件参数设置不能为空");
                                    return flg;
                                }
                            }
                        }
                    }
                }
            }
            flg = true;
            return flg;
        }
        private bool offset_lastCheck()
        {
            // Always passes, so offset's minimum-score box tb2 may be blank.
            bool flg = false;
            flg = true;
            return flg;
        }
        #endregion
    }
}
