namespace WELRITEC.ProjectManager.Model
{
    /// <summary>
    /// 项目类型导航项（最近项目、我参与的项目）
    /// </summary>
    public class PrjType
    {
        /// <summary>
        /// 导航标识：00 最近项目，01 我参与的平台项目
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name { get; set; }
    }
}
