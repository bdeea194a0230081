namespace WELRITEC.EngineeringBill.Common.Enums
{
    /// <summary>
    /// 工程项目类型枚举
    /// </summary>
    public enum ProjectTypeEnum
    {
        /// <summary>
        /// 项目
        /// </summary>
        project,
        /// <summary>
        /// 单项工程
        /// </summary>
        singleProject,
        /// <summary>
        /// 单位工程
        /// </summary>
        unit

    }
}
