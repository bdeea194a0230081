namespace WELRITEC.BidFileDataCheckV2.Common
{
    /// <summary>
    /// These are string codes compared against make-type strings. CheckBidPrice tests for ECONOMICS
    /// by substring containment.
    /// </summary>
    public class BidFileMakerTypeEnum
    {
        /// <summary>
        /// 做标 - 商务标
        /// </summary>
        public static string BUSINESS = "01";
        /// <summary>
        /// 做标 - 技术标
        /// </summary>
        public static string TECHNOLOGY = "02";
        /// <summary>
        /// 做标 - 经济标
        /// </summary>
        public static string  ECONOMICS= "03";
        /// <summary>
        /// 做标 - 01,02
        /// </summary>
        public static string BUSINESS_TECHNOLOGY = "0102";
        /// <summary>
        /// 做标 - 01,02,03
        /// </summary>
        public static string BUSINESS_TECHNOLOGY_ECONOMICS = "010203";
    }
    /// <summary>
    /// 检查项类型
    /// </summary>
    public enum CheckResultTypeEnum
    {
        /// <summary>
        /// 未添加水印
        /// </summary>
        WITHOUT_WATER_MARK = 0x1,
        /// <summary>
        /// 未添加印章
        /// </summary>
        WITHOUT_SIGN = 0x2,
        /// <summary>
        /// 检查文件丢失（必需文件存在缺失）
        /// </summary>
        DATA_LOSS = 0x4,
        /// <summary>
        /// PDF单据文件加载错误
        /// </summary>
        PDF_FILE_LOSS = 0x8,
        /// <summary>
        /// 新报价信息未填写
        /// </summary>
        DATA_NOT_FILLED = 0x10,
        /// <summary>
        /// 无法添加离线评标挂接数据
        /// </summary>
        DATA_NOT_IMPORT = 0x20,
        /// <summary>
        /// 无法生成投标文件
        /// </summary>
        UNABLED_COMBINE_ATTACHED_LOSS =0x40
    }
}
