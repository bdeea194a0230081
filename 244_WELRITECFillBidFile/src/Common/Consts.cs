using System.IO;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.PDFSignatureLibrary;

namespace WELRITEC.FillBidFile.Common
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 填写报价一览表
        /// </summary>
        public const string BidPriceLetterChapterType = "PriceFile";
        /// <summary>
        /// 填写投标保证金 
        /// </summary>
        public const string BidBoundChapterType = "BidSecurityLetterOrTeleTransferCertificate";

        /// <summary>
        /// 横表
        /// </summary>
        public const string HorizontalTable = "02";
        /// <summary>
        /// 竖表
        /// </summary>
        public const string PortaitTable = "01";
        /// <summary>
        /// 行自建Key（一行多个值） 自增加的
        /// </summary>
        public const string BUILD_BY_ONESELF_ROW = "buildByOneselfRow";
        /// <summary>
        /// 表格高度
        /// </summary>
        public const int CELL_HEIGHT = 35;
        /// <summary>
        /// 单位名称
        /// </summary>
        public static string OrganizationName = "";
        /// <summary>
        /// 开标时间
        /// </summary>
        public static string BidStartTime = "";
        /// <summary>
        /// 投标截至时间
        /// </summary>
        public static string BidEndTime = "";
        /// <summary>
        /// 标段名称
        /// </summary>
        public static string TenderName = "";
        /// <summary>
        /// 包名称
        /// </summary>
        public static string PackName = "";
        /// <summary>
        /// 报价（大写）
        /// </summary>
        public static string UpCasePrice = "";
        /// <summary>
        /// 报价小写
        /// </summary>
        public static string LowCasePrice = "";
        /// <summary>
        /// 标段(包)编号
        /// </summary>
        public static string TenderNo = "";
        /// <summary>
        /// 包号
        /// </summary>
        public static string PackCode = "";
        /// <summary>
        /// 业主名称
        /// </summary>
        public static string ProjectBuyersName = "";


        /// <summary>
        /// DocProps Xml文件名
        /// </summary>
        public static string DocPropsFileName = "DocProps.xml";

        /// <summary>
        /// 投标人所在编辑缓存目录
        /// </summary>
        public static string EditBufferPath = "";
        /// <summary>
        /// 图片存放目录
        /// </summary>
        public static string ImagePath = Path.Combine(EditBufferPath, @"XFBImage");


        /// <summary>
        /// 新版正文编辑控件
        /// </summary>
        public static CtrlPDFPreview PDFEditorForFinish = null;
        /// <summary>
        /// 新版正文编辑控件中签名印章处理类
        /// </summary>
        public static CtrlPDFPreview PDFEditorSign = null;
        /// <summary>
        /// 报价一览表小写的dataItemId
        /// </summary>
        public static string BidPriceXXDataItemId = "bidPrice";
        /// <summary>
        /// 报价一览表大写的dataItemId
        /// </summary>
        public static string BidPriceDXDataItemId = "bidPrice_DX";
        /// <summary>
        /// 报价一览表大小写的dataItemId
        /// </summary>
        public static string BidPriceDataItemId = "bidPriceXX_bidPriceDX";
        /// <summary>
        /// 报价一览表的dataItemId集合
        /// </summary>
        public static string BidPriceALLDataItemId = "bidPriceALLDataItemId";
        /// <summary>
        /// This is a static field, not a const, so it can be reassigned at run time, and every
        /// reader in the process then sees the new value.
        /// </summary>
        public static string ALLDataItemInfoXMLName = "ALLDataItemInfo.xml";
       
        /// <summary>
        /// 投标保证金小写的dataItemId
        /// </summary>
        public static string BidBoundDataItemId = "bidBound";
        /// <summary>
        /// 投标保证金 2
        /// </summary>
        public static string BidBoundDataItemId_2 = "bidBound2";
        /// <summary>
        /// 投标保证金  大写
        /// </summary>
        public static string BidBoundDataItemId_DaXie = "bidBoundDaXie";
        /// <summary>
        /// 投标保证金的dataItemId集合
        /// </summary>
        public static string BidBoundALLDataItemId = "bidBoundALLDataItemId";

    }
}
