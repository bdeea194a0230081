/*
 * Checks a string against an e-mail pattern read from SettingConfig, building a new Regex from
 * that configured string on every call.
 */
using System;
using System.Text.RegularExpressions;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManagerCommonInfo.RegexUtility
{
    /// <summary>
    /// 正则邮箱
    /// </summary>
    public class RgxEmail
    {
        /// <summary>
        /// 匹配邮箱
        /// </summary>
        /// <param name="strValue">邮箱</param>
        /// <returns>是否匹配</returns>
        public static bool IsMatchEmail(string strValue)
        {
            try
            {
                string url = SettingConfig.SystemConfigManager().GetEmailServiceUrl();
                Regex regEmail = new Regex(url);
                if (!regEmail.IsMatch(strValue))
                    return false;
            }
            catch (Exception ex)
            {
                // Any exception, such as a null strValue or an invalid configured pattern, is only
                // logged and control falls through to return true.
                LogHelper.WriteLog("正则匹配邮箱失败", ex);
            }
            // Only a completed non-match returns false.
            return true;
        }
    }
}
