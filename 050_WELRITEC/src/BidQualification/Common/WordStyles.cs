namespace WELRITEC.BidQualification.Common
{
    /// <summary>
    /// 资格章节Word文档用到的段落样式名（095 AsposeHelper.CreateDocument 建立的样式）
    /// </summary>
    public enum WordStyles
    {
        StyleContent,
        StyleLevel1WithoutLevel
    }
}
