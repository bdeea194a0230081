namespace WELRITEC.InvalidClause.Common.Enums
{
    /// <summary>
    /// 编辑状态
    /// </summary>
    public enum EditStatus
    {
        UnEdit,//未编辑状态
        Edit//编辑状态
    }
}
