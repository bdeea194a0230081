namespace WELRITEC.ProjectManagerCommonInfo
{
    /// <summary>
    /// Static, process-wide state: every caller shares the last assigned values, which stay null
    /// until first set.
    /// </summary>
    public class ProjectContext
    {
        /// <summary>
        /// 标书类型
        /// </summary>
        public static string FileType { get; set; }

        /// <summary>
        /// 公告类型
        /// </summary>
        public static string BulletinType { get; set; }

        /// <summary>
        /// 阶段类型
        /// </summary>
        public static string StageType { get; set; }
    }
}
