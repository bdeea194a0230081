/*
 * Validates phone numbers against mobile and landline patterns fetched from SettingConfig at each
 * call. TelAndPhoneNumber accepts a match on either pattern, while TelNumber and PhoneNumber each
 * test one. In all three methods, an error fetching or compiling a pattern, or a null input, is
 * logged and the value counts as valid.
 */
using System;
using System.Text.RegularExpressions;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManagerCommonInfo.RegexUtility
{
    /// <summary>
    /// 正则表达式电话号码判断
    /// </summary>
    public class RgxPhoneNumber
    {
        /// <summary>
        /// 手机号及座机判断
        /// </summary>
        public static bool TelAndPhoneNumber(string strValue)
        {
            try
            {
                string strPhone = SettingConfig.SystemConfigManager().GetPhoneNumberServiceUrl();
                Regex reg = new Regex(strPhone);
                string strTel = SettingConfig.SystemConfigManager().GetTelNumberServiceUrl();
                // Both patterns are compiled before any matching. An invalid landline pattern
                // therefore throws and gives true even when the input is not a mobile number.
                Regex reg2 = new Regex(strTel);
                // Returns false only when neither pattern matches, so a string matching either one
                // passes.
                if (!reg.IsMatch(strValue) && !reg2.IsMatch(strValue))
                    return false;
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("验证电话号码出错", e);
                return true;
            }
        }

        /// <summary>
        /// 固话判断
        /// </summary>
        public static  bool TelNumber(string strValue)
        {
            try
            {
                string str = SettingConfig.SystemConfigManager().GetTelNumberServiceUrl();
                Regex reg = new Regex(str);
                if (!reg.IsMatch(strValue))
                    return false;
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("验证固话号码出错", e);
                return true;
            }
        }

        /// <summary>
        /// 手机判断
        /// </summary>
        public static bool PhoneNumber(string strValue)
        {
            try
            {
                Regex reg = new Regex(SettingConfig.SystemConfigManager().GetPhoneNumberServiceUrl());
                if (!reg.IsMatch(strValue))
                    return false;
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("验证手机号码出错", e);
                return true;
            }
        }
    }
}
