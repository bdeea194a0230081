namespace WELRITEC.EngineeringBill
{
    /// <summary>
    /// Values run 0 to 3 in declaration order, one below the numbers in each member's comment.
    /// </summary>
    public enum TagType
    {
        /// <summary>
        /// 基础信息标签 01
        /// </summary>
        BasicInfo,
        /// <summary>
        /// 表格说明标签 02
        /// </summary>
        TableNotes,
        /// <summary>
        /// 格式说明标签 03
        /// </summary>
        EditIntroduce,
        /// <summary>
        /// 计价说明标签 04
        /// </summary>
        PriceIntroduce,

    }

}
