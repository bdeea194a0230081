namespace PDF.Interface
{
    /// <summary>
    /// 可搜索文本的控件接口
    /// </summary>
    public interface IPdfSearchText
    {
        /// <summary>
        /// 搜索文本
        /// </summary>
        /// <param name="text">搜索字符</param>
        /// <param name="matchCase">是否区分大小写</param>
        /// <returns>找到文本的页码，没有找到返回0</returns>
        int SearchText(string text, bool matchCase);
    }
}
