/*
 * Tests a string against a pattern read from SettingConfig on each call and returns true only on a
 * successful match.
 */
using System;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using System.Text.RegularExpressions;

namespace WELRITEC.ProjectManagerCommonInfo.RegexUtility
{
    /// <summary>
    /// 正则 ID
    /// </summary>
    public class RgxID
    {
        public static bool ID(string strValue)
        {
            try
            {
                string url = SettingConfig.SystemConfigManager().GetIDServiceUrl();
                Regex regIdName = new Regex(url);
                if (regIdName.IsMatch(strValue))
                    return true;
            }
            catch (Exception ex)
            {
                // Unlike the e-mail check, an exception here is logged and falls through to return
                // false, so a null value or bad pattern is rejected.
                LogHelper.WriteLog("验证身份证号正则出错", ex);
            }

            return false;
        }
    }
}
