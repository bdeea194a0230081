using System.Text.RegularExpressions;
using WELRITEC.FormBase.Controls.RegularExpressionTxtBox;

namespace WELRITEC.Membership.Common
{
    /// <summary>
    /// 注册信息校验
    /// </summary>
    public static class Verification
    {
        /// <summary>
        /// 手机号码
        /// </summary>
        public static bool IsPhoneNumber(string phoneNumber)
        {
            return RegularExpressionRules.IsHandset(phoneNumber);
        }

        /// <summary>
        /// 密码：6-18位，字母、数字或常用符号
        /// </summary>
        public static bool IsCorrectPassword(string password)
        {
            return Regex.IsMatch(password ?? "", @"^[A-Za-z0-9!-/:-@\[-`{-~]{6,18}$");
        }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        public static bool IsEmail(string email)
        {
            return RegularExpressionRules.IsEmail(email);
        }
    }
}
