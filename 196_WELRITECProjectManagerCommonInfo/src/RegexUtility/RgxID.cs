/*
 * Checks a string against an ID-number pattern fetched from SettingConfig on every call, and
 * treats any error as a failure.
 */
using System;
using System.Text.RegularExpressions;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManagerCommonInfo.RegexUtility
{
    /// <summary>
    /// 正则表达式身份证判断
    /// </summary>
    public class RgxID
    {
        public static  bool ID(string strValue)
        {
            try
            {
                Regex reg = new Regex(SettingConfig.SystemConfigManager().GetIDServiceUrl());
                if (reg.IsMatch(strValue))
                    return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("验证身份证号正则出错", e);
            }
            // Reached when the pattern does not match or after a logged exception, such as null
            // input or a pattern that does not compile.
            return false;
        }
    }
}
