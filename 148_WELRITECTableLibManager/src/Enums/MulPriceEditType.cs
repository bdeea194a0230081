namespace WELRITEC.TableLibManager.Enums
{
    /// <summary>
    /// 可编辑的类型
    /// </summary>
    public enum MulPriceEditType
    {
        /// <summary>
        /// 可编辑标头（标题）
        /// </summary>
        Title = 0,
        /// <summary>
        /// 可编辑标头名称
        /// </summary>
        Name = 1,
        /// <summary>
        /// 可编辑标头（单位）
        /// </summary>
        Unit = 2,
        /// <summary>
        /// 可编辑的表格区
        /// </summary>
        GridCol = 3,
        /// <summary>
        /// 可编辑填写说明区
        /// </summary>
        Instruction = 4
    }
}
