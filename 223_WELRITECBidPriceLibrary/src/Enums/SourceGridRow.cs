using System.Windows.Forms;

namespace WELRITEC.BidPriceLibrary.Enums
{
    /// <summary>
    /// 对齐枚举
    /// </summary>
    public enum AlignmentEnum
    {
        /// <summary>
        /// 往左
        /// </summary>
        alignmentLeft = 0,
        /// <summary>
        /// 单元格居中
        /// </summary>
        alignmentCenter = 1,
        /// <summary>
        /// 往右
        /// </summary>
        alignmentRight = 2
    }

    /// <summary>
    /// grid类型
    /// </summary>
    public enum SourceGridEnum
    {
        /// <summary>
        /// The other values are powers of two, yet the code shown compares them only one at a time,
        /// never as combined flags.
        /// </summary>
        DEFAULT = 0,
        /// <summary>
        /// 投标报价， 单键其报价单
        /// </summary>
        SINGLE_PRICE = 1,
        /// <summary>
        /// 投标报价，总价报价单
        /// </summary>
        TOTAL_PRICE = 2,
        /// <summary>
        /// 投标报价， 总价报价单 附件表
        /// </summary>
        BID_ATTACHED_TABLE = 4,
        /// <summary>
        /// 样表
        /// </summary>
        BID_SAMPLE_TABLE = 8,
        /// <summary>
        /// 报价文件——单价报价单，货物服务类报价单
        /// </summary>
        GOODS_PRICE = 16,
        // The other tables the import, export and formula helpers name (none of them needs its
        // own handling there).
        BID_MANUAL = 32,
        BID_SPECIFIC_LIST = 64,
        BID_PARAMETER_LIST = 128,
        LIST_WITHOUT_GOODS = 256,
        GOODS_DETAIL_COMBOX = 512,
        GOODS_PRICE_LIST = 1024,
        STAGE_PRICE = 2048,
        GOODS_PRICE_NEW = 4096,
        VOLUMN_PRICE_NEW = 8192,
        BIDDING_FLOW = 16384,
        OTHER_TABLE = 32768,
        业绩表 = 65536,
        项目经理表 = 131072,
        机械设备表 = 262144,
        仪表检定 = 524288,
        // The multi-price table (168's FrmMulPrice) builds, imports and exports its item grid and its total grid by these;
        // its total grid is the summation grid (rows by rowType, a title cell each), built as TOTAL_PRICE.
        MultiPrice = 1048576,
        TotalPrice = TOTAL_PRICE,
        // The names the other multi-price tables (offer, formula, master-detail) give their item grid and total grid.
        MulPrice = MultiPrice,
        MulitPrice = MultiPrice,
        Client = MultiPrice,
        BidFileSecondPackage = MultiPrice,
        Total = TOTAL_PRICE,
        BidFileSecondPackageTotal = TOTAL_PRICE
    }
}
