namespace WELRITEC.BidFileBaseData
{
    /// <summary>
    /// 主操作类型（Consts.CurrentOperType）：步骤与编辑器据此决定保存时是否提示
    /// </summary>
    public enum MainOperType
    {
        /// <summary>
        /// 其他类型
        /// </summary>
        t_其他类型,
        /// <summary>
        /// 切换界面操作
        /// </summary>
        切换界面操作,
        /// <summary>
        /// 章节保存操作
        /// </summary>
        章节保存操作,
        /// <summary>
        /// 单章节检查
        /// </summary>
        单章节检查,
        /// <summary>
        /// 做好标书
        /// </summary>
        b_做好标书,
        /// <summary>
        /// 退出操作
        /// </summary>
        退出退出操作,
        /// <summary>
        /// 保存当前步骤
        /// </summary>
        SaveSinglePart,
        /// <summary>
        /// 导入投标文件
        /// </summary>
        Import,
        /// <summary>
        /// 关闭工具
        /// </summary>
        Exiting,
        /// <summary>
        /// 章节变更
        /// </summary>
        change,
        /// <summary>
        /// 生成投标文件
        /// </summary>
        Generate,
        /// <summary>
        /// 关闭文档
        /// </summary>
        Close
    }
}
