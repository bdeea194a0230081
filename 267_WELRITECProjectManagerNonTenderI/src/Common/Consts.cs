using WELRITEC.AppFrame;

namespace WELRITEC.ProjectManager.NonTender.Common
{
    /// <summary>
    /// 非招标项目管理插件的共享状态
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 宿主（Mount 时设置）
        /// </summary>
        public static ISmartPluginContainer Host { get; set; }
    }
}
