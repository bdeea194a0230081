/*
 * Validates phone input against two configured patterns, one from GetPhoneNumberServiceUrl and one
 * from GetTelNumberServiceUrl, both read from SettingConfig and compiled into a fresh Regex on
 * every call. TelAndPhoneNumber accepts a value matching either pattern, while TelNumber and
 * PhoneNumber each test just one. In all three methods, any exception is logged and the method
 * returns true, so only a completed non-match yields false.
 */
using System;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using System.Text.RegularExpressions;

namespace WELRITEC.ProjectManagerCommonInfo.RegexUtility
{
    /// <summary>
    /// 正则电话号码
    /// </summary>
    public class RgxPhoneNumber
    {
        /// <summary>
        /// 正则匹配：电话或者固话 
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool TelAndPhoneNumber(string strValue)
        {
            try
            {
                string phone = SettingConfig.SystemConfigManager().GetPhoneNumberServiceUrl();
                Regex regPhone = new Regex(phone);
                string tel = SettingConfig.SystemConfigManager().GetTelNumberServiceUrl();
                // Both patterns are built before either is tested, so an invalid tel pattern
                // throws and leads to true even for input that the phone pattern alone would
                // reject.
                Regex regTel = new Regex(tel);
                // Returns false only when neither pattern matches; a value matching just the tel
                // pattern or just the phone pattern passes.
                if (!regPhone.IsMatch(strValue) && !regTel.IsMatch(strValue))
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("验证电话号码出错", ex);
                // A null strValue makes IsMatch throw, so it reaches this branch and is accepted.
                return true;
            }
        }

        /// <summary>
        /// 正则匹配：固话
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool TelNumber(string strValue)
        {
            try
            {
                string tel = SettingConfig.SystemConfigManager().GetTelNumberServiceUrl();
                Regex regTel = new Regex(tel);
                if (!regTel.IsMatch(strValue))
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("验证固话号码出错", ex);
                // As in the combined check, an exception is logged and treated as a pass.
                return true;
            }
        }

        /// <summary>
        /// 正则匹配：手机
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool PhoneNumber(string strValue)
        {
            try
            {
                string phone = SettingConfig.SystemConfigManager().GetPhoneNumberServiceUrl();
                Regex regPhone = new Regex(phone);
                if (!regPhone.IsMatch(strValue))
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("验证手机号码出错", ex);
                // An exception from reading the phone pattern, compiling it or matching it is
                // logged and counted as a match here as well.
                return true;
            }
        }
    }
}
