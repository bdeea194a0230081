using WELRITEC.BaseLibrary;

namespace WELRITEC.AD.Common
{
    /// <summary>
    /// 广告请求所带的平台代码与工具代码
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 当前所选平台的代码（Services.config）
        /// </summary>
        public static string PlatformCode
        {
            get { return ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode(); }
        }

        /// <summary>
        /// 工具代码（Setting.config 的 ToolsCode）
        /// </summary>
        public static string ToolsCode
        {
            get { return SettingConfig.SystemConfigManager().GetAppSettingsToolsCode(); }
        }
    }
}
