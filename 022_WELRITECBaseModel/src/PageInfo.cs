namespace WELRITEC.BaseModel
{
    /// <summary>
    /// All paging values are strings, so callers must parse them before doing arithmetic.
    /// </summary>
    public class PageInfo
    {
        /// <summary>
        /// 总页数
        /// </summary>
        public string Total { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public string CurrentPage { get; set; }

        /// <summary>
        /// 页长度
        /// </summary>
        public string PageSize { get; set; }

        /// <summary>
        /// 页数数量
        /// </summary>
        public string Pages { get; set; }
    }
}
