/*
 * Checks a WinForms TextBox's text against a rule chosen by RegexTypes.RegexType, and is called as
 * an extension method on the box. Every pattern comes from a SettingConfig.SystemConfigManager()
 * getter and is compiled anew on each call. On a failed check it shows a message box owned by the
 * box's form, moves focus to the box and returns false. ValidValue does this for the
 * single-pattern cases. Passing input, enum values with no case and any exception all yield true,
 * and an exception is logged first.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using System.Text.RegularExpressions;
using Comm.Library.Log;

namespace WELRITEC.Utility
{
    public static class TextBoxValidate
    {
        /// <summary>
        /// 验证文本框输入的值是否符合要求
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="regex"></param>
        /// <param name="mess">错误提示信息</param>
        /// <returns></returns>
        public static bool Validate(this TextBox textBox, RegexTypes.RegexType regex, string mess = "")
        {
            try
            {
                string strRegex1;
                switch (regex)
                {
                    case RegexTypes.RegexType.Null:
                        // Trim makes whitespace-only text count as empty; mess is used only here,
                        // as the prefix of the warning.
                        if (string.IsNullOrEmpty(textBox.Text.Trim()))
                        {
                            MessageBox.Show(textBox.FindForm(), mess + "不能为空!");
                            textBox.Focus();
                            return false;
                        }
                        break;
                    case RegexTypes.RegexType.Phone:
                        strRegex1 = SettingConfig.SystemConfigManager().GetPhoneNumberServiceUrl();
                        return ValidValue(textBox, strRegex1, "请输入正确的手机号码!");
                    case RegexTypes.RegexType.Telephone:
                        strRegex1 = SettingConfig.SystemConfigManager().GetTelNumberServiceUrl();
                        return ValidValue(textBox, strRegex1, "请输入正确的电话号码!");
                    case RegexTypes.RegexType.PhoneAndTelephone:
                        strRegex1 = SettingConfig.SystemConfigManager().GetPhoneNumberServiceUrl();
                        // A mobile mismatch shows no warning; only a failed landline check warns.
                        bool result = new Regex(strRegex1).IsMatch(textBox.Text);
                        // Text that matches the mobile pattern is accepted without the landline
                        // check.
                        if (!result)
                        {
                            strRegex1 = SettingConfig.SystemConfigManager().GetTelNumberServiceUrl();
                            result = ValidValue(textBox, strRegex1, "请输入正确的电话号码!");
                        }
                        return result;
                    case RegexTypes.RegexType.Email:
                        strRegex1 = SettingConfig.SystemConfigManager().GetEmailServiceUrl();
                        return ValidValue(textBox, strRegex1, "请输入正确的邮箱!");
                    case RegexTypes.RegexType.ID:
                        strRegex1 = SettingConfig.SystemConfigManager().GetIDServiceUrl();
                        return ValidValue(textBox, strRegex1, "请输入正确的身份证号码!");
                    // This combined flag is 3, not PhoneAndTelephone (16), yet it runs the same
                    // mobile-then-landline check.
                    case RegexTypes.RegexType.Phone | RegexTypes.RegexType.Telephone://手机和固话
                        strRegex1 = SettingConfig.SystemConfigManager().GetPhoneNumberServiceUrl();
                        Regex regex1 = new Regex(strRegex1);
                        if (!regex1.IsMatch(textBox.Text))
                        {
                            strRegex1 = SettingConfig.SystemConfigManager().GetTelNumberServiceUrl();
                            regex1 = new Regex(strRegex1);
                            if (!regex1.IsMatch(textBox.Text))
                            {
                                strRegex1 = SettingConfig.SystemConfigManager().GetTelNumberServiceUrl();
                                MessageBox.Show(textBox.FindForm(), "请输入正确的电话号码!");
                                textBox.Focus();
                                return false;
                            }
                        }
                        return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Test");
                LogHelper.WriteLog("文本控件正则校验出错", ex);
            }

            // The Null case breaks to here when text is present. LinkMan, Mail and IDCard equal
            // Null, Email and ID, so they take those same cases.
            return true;
        }
        private static bool ValidValue(TextBox textBox, string strRegex1, string mess)
        {

            // A null or malformed pattern makes the Regex constructor throw, which Validate
            // catches and turns into true. IsMatch finds a match anywhere in the text unless the
            // pattern itself is anchored.
            Regex regex = new Regex(strRegex1);
            if (!regex.IsMatch(textBox.Text))
            {
                MessageBox.Show(textBox.FindForm(), mess);
                textBox.Focus();
                return false;
            }
            else
                return true;
        }
    }   
}
