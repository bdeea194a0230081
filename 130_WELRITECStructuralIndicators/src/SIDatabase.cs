namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 顺序操作:调换次序、升序、降序
    /// </summary>
    public enum TreeNodeMoveType
    {
        /// <summary>
        /// 向上调换次序
        /// MoveUp=0
        /// </summary>
        MoveUp,

        /// <summary>
        /// 向下调换次序
        /// MoveDown=1
        /// </summary>
        MoveDown,

        /// <summary>
        /// 无操作
        /// </summary>
        None
    }

    /// <summary>
    /// Pack操作:修改、复制、导入
    /// </summary>
    public enum PackOperatorType
    {
        /// <summary>
        /// 修改
        /// ChangePack=0
        /// </summary>
        ChangePack,

        /// <summary>
        /// 复制
        /// CopyPack=1
        /// </summary>
        CopyPack,

        /// <summary>
        /// 导入
        /// ImportPack=2
        /// </summary>
        ImportPack
    }
}
