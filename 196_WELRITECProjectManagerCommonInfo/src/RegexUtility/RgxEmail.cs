/*
 * Checks a string against an email pattern fetched from SettingConfig on every call, and treats
 * any error as a pass.
 */
using System;
using System.Text.RegularExpressions;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManagerCommonInfo.RegexUtility
{
    /// <summary>
    /// 正则表达式邮箱判断
    /// </summary>
    public class RgxEmail
    {
        public static bool IsMatchEmail(string strValue)
        {
            try
            {
                Regex reg = new Regex(SettingConfig.SystemConfigManager().GetEmailServiceUrl());
                if (!reg.IsMatch(strValue))
                    return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("正则匹配邮箱失败", e);
            }
            // Reached on a match or after a logged exception, such as null input or a pattern
            // string that does not compile.
            return true;
        }
    }
}
