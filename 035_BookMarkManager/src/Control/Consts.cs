namespace BookMarkManager.Control
{
    /// <summary>
    /// 启动参数（文档变量 startUpPara）给出的设置
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// 该招标文件类型是否允许插入表格书签（参数 tableVisible）
        /// </summary>
        public static bool TableIsVisble;
    }
}
