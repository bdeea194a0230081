namespace WELRITEC.BidPriceLibrary.Common
{
    /// <summary>
    /// 常量
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// bidPriceList
        /// </summary>
        public const string BID_OPENING_ROOT_NAME = "bidPriceList";

        /// <summary>
        /// These values are compared case-insensitively by SourceGridHelper, so "alignmentCenter"
        /// falls to its default branch and still gives centered text.
        /// </summary>
        public const string ALIGNMENT_CENTER="alignmentCenter";
        public const string ALIGNMENT_LEFT="alignmentLeft";
        public const string ALIGNMENT_RIGHT="alignmentRight";

        /// <summary>
        /// 横版表格
        /// </summary>
        public const string HorizontalTable = "02";
        /// <summary>
        /// 竖版表格
        /// </summary>
        public const string PortaitTable = "01";

        /// <summary>
        /// 招标文件（BiddingFile.扩展名）的后缀
        /// </summary>
        public static string BiddingFileNameExt = ".docx";


    }

}
