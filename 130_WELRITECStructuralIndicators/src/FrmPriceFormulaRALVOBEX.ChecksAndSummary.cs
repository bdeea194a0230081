/*
 * Validates the price-formula settings entered on this form and builds a text summary of the
 * chosen algorithm. summary() works in stages: range, base price, then score formula. Each stage
 * is chosen by a two-digit code field, and for the selected option it first calls the matching
 * check method and then the method that produces the text. Each check reads control text directly;
 * at the first problem it shows a modal message through lastCheckForm and returns false, which
 * makes summary return an empty string. Several checks find values by child position inside rows,
 * so they depend on each row's child order.
 */
using System;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManagerForChoice;
using SkinForm.FormUI;
using WELRITEC.StructuralIndicators;
namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormulaRALVOBEX : SkinForm.FormUI.FrmSkin
    {
        #region 基准价
        /// <summary>
        /// Validates the arithmetic-mean dynamic float settings in three passes over the rows of
        /// flpDynamicContainer: empty text boxes, then the order of two bounds within a row, then
        /// whether each row's range contains the previous row's. It returns false once a message
        /// has been shown. An empty container passes after only the decimal-places check.
        /// </summary>
        private bool dynamic_lastCheck()
        {
            // right carries a failure out of the nested loops, so the later passes are skipped
            // once a message has been shown.
            bool right = true;
            // i is the 1-based row number used in messages and also serves as the stopping
            // counter.
            int i = 0;
            //算术平均值动态浮动的小数位
            if (tbDynamicDecimal.Text.ToString() == "")
            {
                lastCheckForm("基准价设置->算术平均值动态浮动:小数点位数设置不能为空");
                return false;
            }
            else
            {
                if (flpDynamicContainer.Controls.Count > 0)
                {
                    //组条件内空值检测
                    try
                    {
                        // Each row's first child holds the inputs, and only TextBox children whose
                        // trimmed text is empty are flagged. The type test compares the full
                        // type-name string, so controls of classes derived from TextBox are not
                        // examined.
                        foreach (Control cc in flpDynamicContainer.Controls)
                        {
                            i++;
                            foreach (Control ccc in cc.Controls[0].Controls)
                            {
                                if (ccc.GetType().ToString() == "System.Windows.Forms.TextBox" && ccc.Text.Trim() == "")
                                {
                                    lastCheckForm("基准价设置->算术平均值动态浮动:第" + i.ToString() + "组条件内存在空值");
                                    right = false;
                                    break;
                                }
                            }
                            if (!right)
                            { break; }
                            // The loop stops after the next-to-last row. With rows A, B and C, i
                            // reaches 2 after B and breaks, so C is not examined. With a single
                            // row, i becomes 1 while Count-1 is 0, so that row is examined.
                            if (i == flpDynamicContainer.Controls.Count - 1)
                            { break; }
                        }
                    }
                    catch
                    {
                        // Any exception while walking the rows, such as a row without a first
                        // child, ends the whole check with this message.
                        lastCheckForm("基准价设置->算术平均值动态浮动:组条件内空值校验异常");
                        return false;
                    }

                    // This pass needs at least two rows, so with one row only the empty-value pass
                    // runs.
                    if (right && flpDynamicContainer.Controls.Count >= 2)
                    {
                        //同组条件内前面值要小于后面值
                        i = 0;
                        try
                        {
                            foreach (Control cc in flpDynamicContainer.Controls)
                            {
                                i++;
                                // Children 3 and 7 of a row's inner container hold the lower and
                                // upper bound. Equal values also fail, so 5 and 5 is rejected
                                // while 5 and 8 passes. Non-numeric text throws and is reported by
                                // the catch below.
                                if (Double.Parse(cc.Controls[0].Controls[3].Text) >= Double.Parse(cc.Controls[0].Controls[7].Text))
                                {
                                    lastCheckForm("基准价设置->算术平均值动态浮动:组条件校验第" + i.ToString() + "组条件范围内前面的数据【" + cc.Controls[0].Controls[3].Text + "】要小于后面的数据【" + cc.Controls[0].Controls[7].Text + "】");
                                    right = false;
                                    break;
                                }
                                // The same stop rule as the first pass applies, so the last row's
                                // bounds are not compared.
                                if (i == flpDynamicContainer.Controls.Count - 1)
                                { break; }
                            }
                        }
                        catch
                        {
                            lastCheckForm("基准价设置->算术平均值动态浮动:同组条件内前面值小于后面值校验异常");
                            return false;
                        }
                    }

                    //组条件“就高”的校验
                    if (right && flpDynamicContainer.Controls.Count >= 2)
                    {
                        try
                        {
                            // GetLastCondition's result is split on '-', and pieces 1 and 3 are
                            // compared as numbers, so each row's string must yield exactly four
                            // pieces.
                            string strCon = GetLastCondition(flpDynamicContainer.Controls[0] as Panel);
                            string strNewCon = "";
                            // i2 runs from the second row to the next-to-last row, comparing each
                            // with the row just before it.
                            for (int i2 = 1; i2 < flpDynamicContainer.Controls.Count - 1; i2++)
                            {
                                strNewCon = GetLastCondition(flpDynamicContainer.Controls[i2] as Panel);
                                if (strCon.Split('-').Length == 4 && strNewCon.Split('-').Length == 4)
                                {
                                    // A row fails if its lower value rises or its upper value
                                    // falls compared with the previous row. With previous 2~5, a
                                    // next row of 1~6 passes, 3~6 fails because 3 > 2, and 1~4
                                    // fails because 4 < 5.
                                    if (Double.Parse(strNewCon.Split('-')[1]) > Double.Parse(strCon.Split('-')[1]) || Double.Parse(strNewCon.Split('-')[3]) < Double.Parse(strCon.Split('-')[3]))
                                    {
                                        lastCheckForm("基准价设置->算术平均值动态浮动:组条件校验第" + (i2 + 1).ToString() + "组条件范围【" + strNewCon.Split('-')[1] + "~" + strNewCon.Split('-')[3] + "】不应小于上一组的条件范围【" + strCon.Split('-')[1] + "~" + strCon.Split('-')[3] + "】");
                                        right = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // Any string that does not split into exactly four pieces ends
                                    // the check here, for instance when a value itself contains
                                    // '-'.
                                    lastCheckForm("基准价设置->算术平均值动态浮动:组条件校验范围取值错误");
                                    right = false;
                                    break;
                                }
                                // The comparison chains: each row is checked against the row just
                                // before it, not against the first row.
                                strCon = strNewCon;
                            }
                        }
                        catch
                        {
                            lastCheckForm("基准价设置->算术平均值动态浮动:同组条件内前面值小于后面值校验异常");
                            return false;
                        }
                    }
                }
                return right;
            }
        }
        #endregion

        #region 基准价添加权重
        /// <summary>
        /// Accepts the weight settings without examining any control and always returns true.
        /// </summary>
        private bool addWeight_lastCheck()
        {
            var result = false;
            result = true;
            return result;
        }
        #endregion

        #region 得分计算公式

        #region 成本
        /// <summary>
        /// Always returns true; no cost setting is examined.
        /// </summary>
        private bool cost_lastCheck()
        {
            var result = false;
            result = true;
            return result;
        }
        #endregion

        #region 直线插值法

        /// <summary>
        /// Validates the straight-line interpolation score settings. Each branch returns false
        /// right after showing its message, so only the first problem found is reported.
        /// </summary>
        private bool line_lastCheck()
        {
            var result = false;
            // For the full-score range option, the minimum and maximum must be filled and the
            // minimum must not exceed the maximum, so equal values pass. double.Parse runs only
            // after both boxes are known to be non-empty, but non-numeric text throws and is not
            // caught in this method.
            if (rbRangeTypeConditionFullScore.IsSelected)
            {
                if (txtFullScoreLineDeviateRangeMin.Text.ToString().Trim() == "")
                {
                    lastCheckForm("得分计算公式->直线插值法:偏差率范围最低值不能为空");
                    return result;
                }
                else if (txtFullScoreLineDeviateRangeMax.Text.ToString().Trim() == "")
                {
                    lastCheckForm("得分计算公式->直线插值法:偏差率范围最高值不能为空");
                    return result;
                }
                else if (double.Parse(txtFullScoreLineDeviateRangeMin.Text.ToString().Trim()) > double.Parse(txtFullScoreLineDeviateRangeMax.Text.ToString().Trim()))
                {
                    lastCheckForm("得分计算公式->直线插值法:请输入有效的偏差率范围");
                    return result;
                }
            }

            // The other-score option also requires the in-range score box. Both options are tested
            // independently, so if both report selected, both sets of boxes are checked.
            if (rbRangeTypeConditionOtherScore.IsSelected)
            {
                if (txtScoreLineDeviateRangeMin.Text.ToString().Trim() == "")
                {
                    lastCheckForm("得分计算公式->直线插值法:偏差率范围最低值不能为空");
                    return result;
                }
                else if (txtScoreLineDeviateRangeMax.Text.ToString().Trim() == "")
                {
                    lastCheckForm("得分计算公式->直线插值法:偏差率范围最高值不能为空");
                    return result;
                }
                else if (txtScoreLineInDeviateRangeScore.Text.ToString().Trim() == "")
                {
                    lastCheckForm("得分计算公式->直线插值法:偏差率范围内得分不能为空");
                    return result;
                }
                else if (double.Parse(txtScoreLineDeviateRangeMin.Text.ToString().Trim()) > double.Parse(txtScoreLineDeviateRangeMax.Text.ToString().Trim()))
                {
                    lastCheckForm("得分计算公式->直线插值法:请输入有效的偏差率范围");
                    return result;
                }
            }


            // When both of these labels are visible, the check fails as having no deduction
            // condition. If only one label is visible, the check is accepted.
            if (pan_Score_Line_FLP1_lb1.Visible && pan_Score_Line_FLP2_lb1.Visible)
            {
                lastCheckForm("得分计算公式->直线插值法:未设置扣(加)分条件");
                return result;
            }
            else
            {
                // Only direct children whose type name is exactly Panel are searched, and only
                // their direct TextBox children. Controls nested deeper are not examined.
                if (flpScoreLineHighDeviate.Controls.Count > 0)
                {
                    foreach (Control cc in flpScoreLineHighDeviate.Controls)
                    {
                        if (cc.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            foreach (Control cc2 in cc.Controls)
                            {
                                if (cc2.GetType().ToString() == "System.Windows.Forms.TextBox" && cc2.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->直线插值法:高于偏差率百分比条件参数设置不能为空");
                                    return result;
                                }
                            }
                        }
                    }
                }

                if (flpScoreLineLowDeviate.Controls.Count > 0)
                {
                    foreach (Control cc in flpScoreLineLowDeviate.Controls)
                    {
                        if (cc.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            foreach (Control cc2 in cc.Controls)
                            {
                                if (cc2.GetType().ToString() == "System.Windows.Forms.TextBox" && cc2.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->直线插值法:低于偏差率百分比条件参数设置不能为空");
                                    return result;
                                }
                            }
                        }
                    }
                }
                // Reached only when every earlier test passed.
                result = true;
            }
            return result;
        }

        #endregion

        #region 区间偏离法
        /// <summary>
        /// Follows the same sequence as line_lastCheck for the range deviation method, except that
        /// the min, max and in-range score boxes are always required, with no dependence on a range
        /// option.
        /// </summary>
        private bool range_lastCheck()
        {
            var result = false;
            if (pan_Score_Range_tb2.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->区间偏离法:偏差率范围最低值不能为空");
                return result;
            }
            else if (pan_Score_Range_tb3.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->区间偏离法:偏差率范围最高值不能为空");
                return result;
            }
            else if (pan_Score_Range_tb4.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->区间偏离法:偏差率范围内得分不能为空");
                return result;
            }
            else if (double.Parse(pan_Score_Range_tb2.Text.ToString().Trim()) > double.Parse(pan_Score_Range_tb3.Text.ToString().Trim()))
            {
                lastCheckForm("得分计算公式->区间偏离法:请输入有效的偏差率范围");
                return result;
            }
            else if (pan_Score_Range_FLP1_lb1.Visible && pan_Score_Range_FLP2_lb1.Visible)
            {
                lastCheckForm("得分计算公式->区间偏离法:未设置扣(加)分条件");
                return result;
            }
            else
            {
                // flp1 holds the above-range conditions and flp2 the below-range ones, going by
                // the message each one raises.
                if (pan_Score_Range_flp1.Controls.Count > 0)
                {
                    foreach (Control cc in pan_Score_Range_flp1.Controls)
                    {
                        if (cc.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            foreach (Control cc2 in cc.Controls)
                            {
                                if (cc2.GetType().ToString() == "System.Windows.Forms.TextBox" && cc2.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->区间偏离法:高于偏差率百分比条件参数设置不能为空");
                                    return result;
                                }
                            }
                        }
                    }
                }

                if (pan_Score_Range_flp2.Controls.Count > 0)
                {
                    foreach (Control cc in pan_Score_Range_flp2.Controls)
                    {
                        if (cc.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            foreach (Control cc2 in cc.Controls)
                            {
                                if (cc2.GetType().ToString() == "System.Windows.Forms.TextBox" && cc2.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->区间偏离法:低于偏差率百分比条件参数设置不能为空");
                                    return result;
                                }
                            }
                        }
                    }
                }
                result = true;
            }
            return result;
        }
        #endregion

        #region 价格偏离法
        /// <summary>
        /// Uses the same pattern for the price deviation method: tb2 and tb3 are the range bounds
        /// and tb4 is the score inside that range. As elsewhere, a minimum equal to the maximum is
        /// accepted.
        /// </summary>
        private bool price_lastChect()
        {
            var result = false;
            if (pan_Score_Price_tb2.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->价格偏离法:价格偏离范围最低值不能为空");
                return result;
            }
            else if (pan_Score_Price_tb3.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->价格偏离法:价格偏离范围最高值不能为空");
                return result;
            }
            else if (pan_Score_Price_tb4.Text.ToString().Trim() == "")
            {
                lastCheckForm("得分计算公式->价格偏离法:价格偏离范围内得分不能为空");
                return result;
            }
            else if (double.Parse(pan_Score_Price_tb2.Text.ToString().Trim()) > double.Parse(pan_Score_Price_tb3.Text.ToString().Trim()))
            {
                lastCheckForm("得分计算公式->价格偏离法:请输入有效的价格偏离范围");
                return result;
            }
            else if (pan_Score_Price_FLP1_lb1.Visible && pan_Score_Price_FLP2_lb1.Visible)
            {
                lastCheckForm("得分计算公式->价格偏离法:未设置偏离基准价扣(加)分条件");
                return result;
            }
            else
            {
                if (pan_Score_Price_flp1.Controls.Count > 0)
                {
                    foreach (Control cc in pan_Score_Price_flp1.Controls)
                    {
                        if (cc.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            foreach (Control cc2 in cc.Controls)
                            {
                                if (cc2.GetType().ToString() == "System.Windows.Forms.TextBox" && cc2.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->价格偏离法:高于基准价条件参数设置不能为空");
                                    return result;
                                }
                            }
                        }
                    }
                }

                if (pan_Score_Price_flp2.Controls.Count > 0)
                {
                    foreach (Control cc in pan_Score_Price_flp2.Controls)
                    {
                        if (cc.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            foreach (Control cc2 in cc.Controls)
                            {
                                if (cc2.GetType().ToString() == "System.Windows.Forms.TextBox" && cc2.Text.ToString().Trim() == "")
                                {
                                    lastCheckForm("得分计算公式->价格偏离法:低于基准价条件参数设置不能为空");
                                    return result;
                                }
                            }
                        }
                    }
                }
                result = true;
            }
            return result;
        }
        #endregion

        #region 抛物线法
        /// <summary>
        /// Always returns true; no parabola setting is examined.
        /// </summary>
        private bool offset_lastCheck()
        {
            var result = false;
            result = true;
            return result;
        }
        #endregion

        #endregion

        #region 算法摘要
        /// <summary>
        /// Builds the base-price summary text and, as a side effect, sets scoreFormula. An empty
        /// return means a check failed and its message was already shown. On success the result
        /// always begins with the base-price header, so it is never empty.
        /// </summary>
        private string summary()
        {
            string strSummary = "";
            //第一步确定范围
            //范围一：计数
            if (baseRangeType == "01")
            {
                // Each range code runs its check before its text builder, so text is produced only
                // after validation passes. Codes other than 01, 02, 03, 05 and 06 add nothing.
                if (!count_lastCheck()) return "";
                strSummary += strCount();
            }

            //范围二：散点
            if (baseRangeType == "02")
            {
                if (!scatter_lastCheck()) return "";
                strSummary += strScatter();
            }
            //范围三：限定范围
            if (baseRangeType == "05")
            {
                if (!Limit_lastCheck()) return "";
                strSummary += strLimit();
            }
            //范围六：水深覆盖率
            if (baseRangeType == "06")
            {
                // Code 06 has no check step; its text is appended directly.
                strSummary += strSSMLimit();
            }

            if (baseRangeType == "03")
            {
                if (!other_lastCheck()) return "";
                strSummary += strOther();
            }
            // With no range text the header stands alone; otherwise str_k separates the header
            // from the range text.
            if (strSummary.Trim() == "")
            {
                strSummary = "基准价计算方法:";
            }
            else
            {
                strSummary = "基准价计算方法:" + str_k + strSummary;
            }
            //第二步根据确定的范围，确定基准价
            if (basePriceType == "01")
            {
                // Steps two and three are both picked from basePriceType, so only one of evaluate,
                // figure, dynamic or addWeight runs per call.
                if (!evaluate_lastCheck()) return "";
                evaluate();
            }
            if (basePriceType == "02")
            {
                if (!figure_lastCheck()) return "";
                figure();
            }

            //第三步根据计算的基准价，动态浮动
            if (basePriceType == "04")
            {
                if (!dynamic_lastCheck()) return "";
                dynamic();
            }

            //第三步根据所选择的值和平均值，添加权重
            if (basePriceType == "03")
            {
                if (!addWeight_lastCheck()) return "";
                addWeight();
            }
            //计算基准价方法
            if (strBasePrice.Trim().Length == 0)
            {
                // strBasePrice is read only after those branches have run. When it is blank, only
                // the decimal text follows, so no empty segment sits between two separators.
                strSummary = strSummary + str_k + strdecimal;
            }
            else
            {
                strSummary = strSummary + str_k + strBasePrice + str_k + strdecimal;
            }

            //第四步计算算法
            //得分计算方法成本
            if (scoreFormulaType == "01")
            {
                // scoreFormulaType selects one score method. Codes 05 and 06 both go through
                // offset_lastCheck and offset.
                if (!cost_lastCheck()) return "";
                cost();
            }
            //得分计算方法线
            if (scoreFormulaType == "02")
            {
                if (!line_lastCheck()) return "";
                Line();
            }
            //得分计算方法区间
            if (scoreFormulaType == "03")
            {
                if (!range_lastCheck()) return "";
                range();
            }
            //得分计算方法价
            if (scoreFormulaType == "04")
            {
                if (!price_lastChect()) return "";
                price();
            }
            //得分计算方法抛物
            if (scoreFormulaType == "05")
            {
                if (!offset_lastCheck()) return "";
                offset();
            }
            if (scoreFormulaType == "06")
            {
                if (!offset_lastCheck()) return "";
                offset();
            }

            //价格分计算方法
            scoreFormula = string.Format("价格分计算方法:{0}", str_k + deviationFormula + str_k + scoreRule + str_k + scoreDecimals + miniScore);
            // The value kept in scoreFormula joins the deviation formula, deviation decimals,
            // score rule and score decimals with str_k, then appends miniScore directly. It is
            // stored in a field and is not part of the returned summary.
            scoreFormula = string.Format("价格分计算方法:{0}", str_k + deviationFormula + str_k + deviationDecimals + str_k + scoreRule + str_k + scoreDecimals + miniScore);

            return strSummary;
        }
        #endregion

        #region 算法设置窗体通用方法
        /// <summary>
        /// 获取价格分算法共用公式
        /// </summary>
        private string GetScoreFormula()
        {
            string strScoreFormula = "基准价:" + str_k;


            // The method returns an empty string in every case.
            return "";
        }

        /// <summary>
        /// 弹出检测提示
        /// </summary>
        /// <param name="messge"></param>
        private void lastCheckForm(string messge)
        {
            // ShowDialog blocks until the dialog is closed, so the calling check does not return
            // false until the message is dismissed. The message goes into the form's Text
            // property. A form shown with ShowDialog is hidden, not disposed, on close, so Dispose
            // releases it afterwards.
            Frm_lastCheck frm = new Frm_lastCheck();
            frm.TopMost = true;
            frm.Text = messge;
            frm.ShowDialog();
            frm.Dispose();
        }
        #endregion
    }
}
