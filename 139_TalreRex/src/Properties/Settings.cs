using System.Configuration;

namespace TalreRex.Properties
{
    /// <summary>
    /// 用户设置（签章设置对话框 UserSetting）：环境检测方式 USECP / USUTCBPC，签章方式 SEALTYPE；
    /// 值为 PRIDEVIOFlags.SetCode 的整数文本，默认同 UserSetting.ResetUserSetting
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public string SEALTYPE
        {
            get { return (string)this["SEALTYPE"]; }
            set { this["SEALTYPE"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public string USECP
        {
            get { return (string)this["USECP"]; }
            set { this["USECP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public string USUTCBPC
        {
            get { return (string)this["USUTCBPC"]; }
            set { this["USUTCBPC"] = value; }
        }
    }
}
