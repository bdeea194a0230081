using WELRITEC.Internationalized;
using WELRITEC.BaseLibrary;

namespace WELRITEC.Membership.Common
{
    /// <summary>
    /// 常量
    /// </summary>
    public class Consts
    {
        private static LangHelper langHelper;

        /// <summary>
        /// 实例
        /// </summary>
        public static Consts Instance { get; } = new Consts();

        /// <summary>
        /// 登录窗口提供的登录方式：P 账号密码（总有），S 扫码（ShowQRCodeLogin），C CA（ShowCALogin）
        /// </summary>
        public string ShowLoginLoadType()
        {
            string types = "P";
            if (SettingConfig.SystemConfigManager().GetAppSettingsShowQRCodeLogin())
                types += "S";
            if (SettingConfig.SystemConfigManager().GetAppSettingsShowCALogin())
                types += "C";
            return types;
        }

        /// <summary>
        /// 投标等操作前的身份验证方式（Setting.config 的 ValidateType）：01 CA，02 扫码（可含CA），03 不验证，
        /// 其它为不含CA的扫码（UserAuthentication.CoerceUserAuthentication）
        /// </summary>
        public string GetValidateTypeSetting()
        {
            return SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("ValidateType");
        }

        /// <summary>
        /// 获取多语言帮助工具（资源名WELRITEC.Membership，创建一次后重用）
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.Membership");
            return langHelper;
        }
    }
}
