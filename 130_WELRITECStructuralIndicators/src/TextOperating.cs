using System;
using Comm.Library;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// TEXT字符类
    /// 对应功能在：VerifyInformation中
    /// 
    /// </summary>
    public class TextOperating
    {
        /// <summary>
        /// 规范钉要求验证 不能有特殊符号 长度 255个字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsReviewContent(string str)
        {
            try
            {
                // Blank or whitespace-only text passes without any format check. Otherwise the
                // untrimmed string is what IsCorrectFormat receives.
                if (string.IsNullOrEmpty(str.Trim())) return true;
                return VerifyInformation.IsCorrectFormat(str, FormatType.ReviewContent);
            }
            catch (Exception ex)
            {
                // A null str fails at Trim and ends here, so null is rejected while empty text is
                // accepted; the same holds for every check below.
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 可选值允许输入字母或者数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsOptionalValues(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                return VerifyInformation.IsCorrectFormat(str, FormatType.OptionalValues);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 须本地化分值必须为数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsScores(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    double numeral = Convert.ToDouble(str);
                    // Zero and every positive value pass: "0" and "12.5" return true, while "-0.5"
                    // parses but returns false.
                    if (numeral >= 0) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 数字范围验证
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNum(string str,int min,int max)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    double numeral = Convert.ToDouble(str);
                    // Both bounds are inclusive and the comparison is done as double. With min 1
                    // and max 5, "5" and "2.5" pass while "5.01" fails.
                    if (numeral>=min && numeral <=max) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 投标权重必须为数字必须为0-100之间
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsRate(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    double numeral = Convert.ToDouble(str);
                    // Inclusive 0 to 100: "100" passes and "100.5" fails.
                    if (numeral >= 0 && numeral <= 100) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 投标比例必须为数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsFluctuateRange(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    // The text is neither parsed nor bounded, so whatever IsNumeral accepts
                    // passes.
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 控制价百分比必须为96-98数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsControlPriceRate(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {

                    double numeral = Convert.ToDouble(str);
                    // Inclusive 96 to 98: "97.5" passes, while "95" and "98.1" fail.
                    if (numeral >= 96 && numeral <= 98) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 否决票百分比必须为3-6数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsVetoBidRate(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    double numeral = Convert.ToDouble(str);
                    // Inclusive 3 to 6: "6" passes and "6.5" fails.
                    if (numeral >= 3 && numeral <= 6) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 低于成本价至投标价百分比
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsBelowCostRate(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    double numeral = Convert.ToDouble(str);
                    // Inclusive 3 to 10: "3" and "10" pass and "2.9" fails.
                    if (numeral >= 3 && numeral <= 10) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }     

        /// <summary>
        /// 报价有效性不通过的偏离度数值(高)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsHighDeviateValue(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    double numeral = Convert.ToDouble(str);
                    // Inclusive 2 to 4, the same fixed bounds that IsHighDeviatePercentValue uses.
                    if (numeral >= 2 && numeral <= 4) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 报价有效性不通过的偏离度数值(低)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsLowDeviateValue(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    double numeral = Convert.ToDouble(str);
                    // Inclusive 1 to 3: "1" passes and "0.5" fails.
                    if (numeral >= 1 && numeral <= 3) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 报价有效性不通过的偏离度百分比数值(高)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsHighDeviatePercentValue(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    double numeral = Convert.ToDouble(str);
                    // Same inclusive 2 to 4 test as IsHighDeviateValue.
                    if (numeral >= 2 && numeral <= 4) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 报价有效性不通过的偏离度百分比数值(低)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsLowDeviatePercentValue(string str, int minPercent, int maxPercent)
        {
            try
            {
                if (string.IsNullOrEmpty(str.Trim())) return true;
                if (VerifyInformation.IsNumeral(str))
                {
                    double numeral = Convert.ToDouble(str);
                    // The bounds come from the caller rather than being fixed. If minPercent is
                    // greater than maxPercent, no number passes and only blank text is accepted.
                    if (numeral >= minPercent && numeral <= maxPercent) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false;
            }
        }

        /// <summary>
        /// 自适应Label长度
        /// </summary>
        /// <param name="control"></param>
        /// <param name="textPadding"></param>
        /// <returns></returns>
        public static System.Drawing.Size AutoSizeControl(System.Windows.Forms.Control control,int textPadding)
        {
            // The Graphics from CreateGraphics is disposed after measuring. MeasureString returns
            // a fractional SizeF, which ToSize truncates, so 59.8 wide becomes 59.
            System.Drawing.Graphics g = control.CreateGraphics();

            // Get size of current text in current font 
            System.Drawing.Size size = g.MeasureString(control.Text, control.Font).ToSize();

            // win forms controls include 8 px padding on either side of the bounds (16 px wide) so add some extra padding.
            control.ClientSize = new System.Drawing.Size(size.Width + textPadding + 16, size.Height);

            // tidy up managed resources
            g.Dispose();
            // The measured text size is returned, not the client size just assigned.
            return size;
        }
    }
}
