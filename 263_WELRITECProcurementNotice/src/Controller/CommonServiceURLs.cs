using WELRITEC.BaseLibrary;

namespace WELRITEC.ProcurementNotice.Controller
{
    /// <summary>
    /// 采购通知书服务地址（方法名接在其后）
    /// </summary>
    internal static class CommonServiceURLs
    {
        public static string ProcurementNoticeServiceURL
        {
            get { return SettingConfig.SystemConfigManager().GetProcurementNoticeServiceUrl().TrimEnd('/') + "/"; }
        }
    }
}
