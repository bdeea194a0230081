namespace WELRITEC.BiddingTemplateMaker.Enums
{
    /// <summary>
    /// 投标文件结构中的控件类型
    /// 1.投标文件结构界面控件
    /// 2.开标一览表界面控件
    /// </summary>
    public enum BiddingFileFormatTagType
    {
        /// <summary>
        /// 投标文档结构
        /// </summary>
        TenderStruct,
        /// <summary>
        /// 投标文件结构
        /// </summary>
        TenderStructText,
        /// <summary>
        /// 开标一览表
        /// </summary>
        BidOpeningList
    }
}
