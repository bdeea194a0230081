/*
 * Builds a text summary of a price formula in three stages: the range rule chosen by
 * baseRangeType, the base price method chosen by basePriceType, and the price score method chosen
 * by scoreFormulaType. Each stage first runs the matching *_lastCheck method and returns an empty
 * string if it reports false. Range text and base price text are returned, while the score text is
 * stored in scoreFormula instead. lastCheckForm shows a modal, topmost dialog whose title is the
 * given message.
 */
using System;
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormula : FrmSkin
    {
        #region //公式
        /// <summary>
        /// 计算方法
        /// </summary>
        /// <returns></returns>
        private string summary()
        {
            // str collects the range rule text, and the base price text is appended to it later.
            string str = "";
            #region//确定采信范围规则
            //确定采信范围规则
            if (baseRangeType == "01")
            {
                // A false check ends the whole summary with "", so no partial formula is returned.
                if (!count_lastCheck())
                {
                    return "";
                }
                str += strCount();
            }
            if (baseRangeType == "02")
            {
                if (!scatter_lastCheck())
                {
                    return "";
                }
                str += strScatter();
            }
            if (baseRangeType == "05")
            {
                if (!Limit_lastCheck())
                {
                    return "";
                }
                str += strLimit();
            }
            if (baseRangeType == "03")
            {
                if (!other_lastCheck())
                {
                    return "";
                }
                str += strOther();
            }
            // If no range code matched, or its text is blank, only the heading is kept and str_k
            // is not added.
            if (str.Trim() == "")
            {
                str = "基准价计算方法:";
            }
            else
            {
                // For example, heading + str_k + range text when the range text is not blank.
                str = "基准价计算方法:" + str_k + str;
            }
            #endregion

            #region//基准价计算方法
            // The codes are tested with separate if statements, not else-if. An unmatched code
            // runs no check, and this stage then adds only the fields read below.
            if (basePriceType == "01")
            {
                if (!evaluate_lastCheck())
                {
                    return "";
                }
                evaluate();
            }
            if (basePriceType == "02")
            {
                if (!figure_lastCheck())
                {
                    return "";
                }
                figure();
            }
            if (basePriceType == "04")
            {
                if (!dynamic_lastCheck())
                {
                    return "";
                }
                @dynamic();
            }
            if (basePriceType == "03")
            {
                if (!addWeight_lastCheck())
                {
                    return "";
                }
                addWeight();
            }
            //计算方法
            if (strBasePrice.Trim().Length == 0)
            {
                // A blank strBasePrice skips its own separator, so only str_k + strdecimal is
                // appended.
                str += str_k + strdecimal;
            }
            else
            {
                str += str_k + strBasePrice + str_k + strdecimal;
            }
            #endregion

            #region//价格分计算方法
            //价格分计算方法
            if (scoreFormulaType == "01")
            {
                if (!cost_lastCheck())
                {
                    return "";
                }
                cost();
            }
            if (scoreFormulaType == "02")
            {
                if (!line_lastCheck())
                {
                    return "";
                }
                Line();
            }
            if (scoreFormulaType == "03")
            {
                if (!range_lastCheck())
                {
                    return "";
                }
                range();
            }
            if (scoreFormulaType == "04")
            {
                if (!price_lastChect())
                {
                    return "";
                }
                price();
            }
            if (scoreFormulaType == "05")
            {
                if (!offset_lastCheck())
                {
                    return "";
                }
                offset();
            }

            // The score text is written to the scoreFormula field, not to str, so callers read it
            // separately after summary returns.
            scoreFormula = string.Format("价格分计算方法:{0}", str_k + deviationFormula + str_k + scoreRule + str_k + scoreDecimals);
            #endregion
            return str;
        }
        /// <summary>
        /// 得拼出的公式
        /// </summary>
        /// <returns></returns>
        private string GetScoreFormula()
        {
            //拼出公式
            string formula = "基准价:" + str_k; 
            return "";
        }


        #endregion

        private void lastCheckForm(string messge)
        {
            // The using block disposes the dialog once ShowDialog returns.
            using (Frm_lastCheck frm = new Frm_lastCheck())
            {
                frm.TopMost = true;
                // The message appears as the window title.
                frm.Text = messge;
                frm.ShowDialog();
            }
        }
    }
}
