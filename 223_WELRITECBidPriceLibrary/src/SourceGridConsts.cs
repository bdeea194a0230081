/*
 * Gathers the shared string codes for row build types, price calculation types and table column
 * codes, the fixed integer cell sizes, and the grid colors. The strings and integers are
 * compile-time constants. The colors are static readonly copies of TableStyles values, taken when
 * SourceGridConsts is first used.
 */
using System.Drawing;
using WELRITEC.Res;

namespace WELRITEC.BidPriceLibrary
{
    public class SourceGridConsts
    {

        /// <summary>
        /// 自报行类型【就是在表格的右键，新增中显示的部分】
        /// </summary>
        public const string BUILD_BY_ONESELF_ROW = "buildByOneselfRow";//自报行类型【就是在表格的右键，新增中显示的部分】
        /// <summary>
        /// These three values name price calculation types, and each string must match its stored
        /// text exactly, since string comparison is case-sensitive by default.
        /// </summary>
        public const string TOTAL_PRICE_TYPE_STR = "totalPrice";//计算总价(主设备+备品+外购+配套)
        public const string NO_TAX_TOTAL_PRICE_TYPE_STR = "noTaxTotalPrice";//计算不含税总价
        public const string SINGLE_UNIT_TOTAL_PRICE_TYPE_STR = "subItemTotalPrice";//计算单位总价

        /// <summary>
        /// These short codes, and the column codes that follow, are lowercase camel-case literals,
        /// so any text compared with them must use exactly the same spelling and case.
        /// </summary>
        public const string HEADER_TYPE_STR = "header";
        public const string DATA_TYPE_STR = "data";
        public const string INDEX_STR = "index";
        public const string NAME_STR = "name";
        public const string NUMBER_COL_STR = "number";
        /// <summary>
        /// 报税率
        /// </summary>
        public const string TAX_RATE_COL_STR = "taxRate";
        public const string SINGLE_PRICE_COL_STR = "singlePrice";
        public const string PRICE_COL_STR = "price";
        /// <summary>
        /// 不含税报价
        /// </summary>
        public const string NO_TAX_SINGLE_PRICE_COL_STR = "noTaxSinglePrice";
        public const string NO_TAX_PRICE_COL_STR = "noTaxPrice";
        /// <summary>
        /// 项目预估价
        /// </summary>
        public const string Pro_Estimate_COL_STR = "proEstimate";
        public const string Quote_Price_Method_COL_STR = "quotePriceMethod";
        public const string Self_Report_Origin_COL_STR = "selfReportOrigin";//原产地
        public const string Self_Report_Brand_COL_STR = "selfReportBrand";//品牌
        public const string Self_Report_DeliveryDate_COL_STR = "selfReportDeliveryDate";//交货期
        /// <summary>
        /// SAP税码
        /// </summary>
        public const string TAX_SELECTED_FOR_SAP = "taxSelectedForSAP";
        /// <summary>
        /// SAP税率
        /// </summary>
        public const string TAX_RATE_FOR_SAP = "taxRateForSAP";
        /// <summary>
        /// SAP实际运算的税率值
        /// </summary>
        public const string TAX_NUMBER_FOR_SAP = "taxNumberForSAP";


        /// <summary>
        /// 主设备价格类型
        /// </summary>
        public const string FACTORY_PRICE_COL_STR = "factoryPrice";
        /// <summary>
        /// 运费
        /// </summary>
        public const string FREIGHT_PRICE_COL_STR = "freight";
        /// <summary>
        /// 装卸费
        /// </summary>
        public const string UNLOADING_PRICE_COL_STR = "unloading";
        /// <summary>
        /// Two separate codes hold the tender quantity, "quantity" for goods and related services
        /// and "engineeringNum" for installation work, so code that looks up a quantity must check
        /// the one that fits the kind of table.
        /// </summary>
        public const string TENDER_NUMBER_QUAORSERVER_COL_STR = "quantity"; //招标数量 货物及其相关服务
        public const string TENDER_NUMBER_ENGINEERING_COL_STR = "engineeringNum"; //招标数量 安装工程
        /// <summary>
        /// Fixed integer sizes: a two-line cell is 8 taller than a normal 30-high cell, and a title
        /// cell is 5 taller.
        /// </summary>
        public const int CELL_MIN_WIDTH = 30;
        public const int CELL_HEIGHT = 30;
        public const int CELL_DOUBLE_LINES_HEIGHT = 38;
        public const int TITLE_CELL_HEIGHT = 35;

        /// <summary>
        /// Color is a struct and not a compile-time constant, so static readonly is needed; each
        /// value is copied from TableStyles once, when the class is first used, and later changes
        /// in TableStyles do not reach these copies.
        /// </summary>
        public static readonly Color SourceGridBackColor = TableStyles.TABLE_BACKCOLOR;//表格的背景颜色
        public static readonly Color NotEditCellColor = TableStyles.TABLE_NOEIDTCELL_BACKCOLOR;
        public static readonly Color EditCellColor = TableStyles.TABLE_EIDTCELL_BACKCOLOR;
        public static readonly Color TotalPriceCellColor = TableStyles.TABLE_TOTALPRICECELL_BACKCOLOR;//总价
        public static readonly Color HEADER_BACKCOLOR = TableStyles.TABLE_HEADER_BACKCOLOR;
        public static readonly Color highestRowColor = TableStyles.TABLE_HIGHESTROW_COLOR;


    }
}
