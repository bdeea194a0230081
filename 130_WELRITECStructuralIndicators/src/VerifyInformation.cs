/*
 * Static string checks for validating input: whether a value already occurs in a list, whether it
 * is all digits, whether it is a plain decimal number, and whether it fits a FormatType. Every
 * check logs any exception through LogHelper and returns false instead of throwing, so a null list
 * or string that makes a check throw yields false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Comm.Library;
namespace WELRITEC.StructuralIndicators
{
    public class VerifyInformation
    {
        /// <summary>
        /// 是否重复
        /// </summary>
        /// <param name="sourceStr">源数值</param>
        /// <param name="targetStrList">目标数值</param>
        /// <returns>有重复,真;没有重复，假</returns>
        public static bool HasDuplicate(string sourceStr, List<string> targetStrList)
        {
            try
            {
                // == compares ordinally and is case-sensitive. A null list throws inside the try,
                // so the method returns false.
                foreach (var item in targetStrList)
                {
                    if (item == sourceStr)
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
        /// 是否是10进制的整数
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <returns></returns>
        public static bool IsInteger(string sourceStr)
        {
            try
            {
                // The * accepts zero digits, so an empty string counts as an integer, while signs,
                // spaces and decimal points fail. A null string makes IsMatch throw, which gives
                // false.
                Regex reg1 = new Regex(@"^[0-9]*$");
                if (reg1.IsMatch(sourceStr))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false; 
            }
        }
        /// <summary>
        /// 是否是任意数字
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <returns></returns>
        public static bool IsNumeral(string sourceStr)
        {
            try
            {
                // Accepts an optional leading minus, at least one digit, then an optional point
                // and more digits. -3, 2. and 2.5 pass; .5, +1, 1e3 and an empty string fail.
                Regex reg1 = new Regex(@"^[-]?\d+[.]?\d*$");
                if (reg1.IsMatch(sourceStr))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false; 
            }
        }

        /// <summary>
        /// 是否符合格式
        /// </summary>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static bool IsCorrectFormat(string sourceStr, FormatType ft)
        {
            try
            {
                switch (ft)
                {
                    case FormatType.ReviewContent://评审内容
                        // This branch is taken only when the text contains an ASCII or full-width
                        // comma. Full-width commas are turned into ASCII ones before splitting.
                        if (!(!sourceStr.Contains(",") &&
                            !sourceStr.Contains("，") &&
                            !sourceStr.Contains("，")) ||
                            sourceStr.Contains("，"))
                        {
                            sourceStr = sourceStr.Replace("，", ",").Replace("，", ",").Replace("，", ",");
                            string[] temp = sourceStr.Split(',');
                            // At most one comma passes: a,b gives two parts and true, a,b,c gives
                            // three and false. Text without a comma gives false.
                            if (temp.Length > 2)
                                return false;
                            else
                                return true;
                        }
                        else
                            return false;
                    case FormatType.OptionalValues://可选值
                        if (!(!sourceStr.Contains(",") &&
                            !sourceStr.Contains("，") &&
                            !sourceStr.Contains("，")) ||
                            sourceStr.Contains("，"))
                        {
                            sourceStr = sourceStr.Replace("，", ",").Replace("，", ",").Replace("，", ",");
                            string[] temp = sourceStr.Split(',');
                            // Every comma-separated part must be a number, so 1,2.5,-3 passes and
                            // 1,,2 fails on its empty part.
                            foreach (var item in temp)
                            {
                                if (!IsNumeral(item))
                                    return false;
                            }
                            return true;
                        }
                        else
                        {
                            // Without a comma, the whole text must be a single number.
                            if (IsNumeral(sourceStr))
                                return true;
                        }
                        return false;
                    default:
                        // Any other FormatType is rejected.
                        return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return false; 
            }
        }
    }
}
