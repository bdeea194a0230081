using System.Collections.Generic;
using System.IO;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;

namespace WELRITEC.BidPrice.Common
{
    /// <summary>
    /// 报价帮助类
    /// </summary>
    public static class BidPriceHelper
    {
        /// <summary>
        /// 报价表加载完成
        /// </summary>
        public delegate void priceFormLoadedEvent();

        /// <summary>
        /// 报价币种：配置 bidPriceCurrency 中以逗号分隔的“代码|名称|单位”
        /// </summary>
        public static List<Model.CurrencyData> GetCurrencyTypeList()
        {
            List<Model.CurrencyData> list = new List<Model.CurrencyData>();
            string setting = System.Configuration.ConfigurationManager.AppSettings["bidPriceCurrency"] ?? string.Empty;
            foreach (string item in setting.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = item.Split('|');
                list.Add(new Model.CurrencyData { CurrencyCode = parts[0], CurrencyName = parts.Length > 1 ? parts[1] : parts[0], CurrencyUnit = parts.Length > 2 ? parts[2] : string.Empty });
            }
            return list;
        }

        /// <summary>
        /// 报价表合计变化（标段、合计）
        /// </summary>
        public delegate void TotalpriceChangeDelegate(string packId, double totalPrice);

        /// <summary>
        /// 币种选择变化（币种名称、币种代码）
        /// </summary>
        public delegate void CurrencySelectedChanged(string currencyName, string currencyCode);

        /// <summary>
        /// 多项报价表合价的计算方式：默认逐行计算；有层级时只计算父级行（序号列的层级）
        /// </summary>
        public enum MultCalcTotalPriceMethod
        {
            DEFALULT,
            MultiHasLevalOnlyCalcFather
        }

        /// <summary>
        /// 报价行的报价方式：默认（金额）、费率（可录入负数）
        /// </summary>
        public enum QuotePriceMethod
        {
            DEFALULT,
            RATE
        }

        /// <summary>
        /// 报价行的行类型：没有 IsBidPrice 标记时，此类型的行是报价行（多项报价表读取）
        /// </summary>
        public static string priceRowStr = "报价";

        /// <summary>
        /// 含税总价、不含税总价的编码（多项报价表加载时按 IsBidPrice 行设置）
        /// </summary>
        public static string taxTotalPriceCode;
        public static string noTaxTotalPriceCode;

        // Read by the multi-price table and set by no part: their defaults.
        public static string subTotalPriceCode;
        public static string highestRowLevel;

        /// <summary>
        /// 报价输入框可输入的格式
        /// </summary>
        public enum KeyBordType
        {
            /// <summary>
            /// 不限
            /// </summary>
            ALL,
            /// <summary>
            /// 可输入【数字】【字符】
            /// </summary>
            NORMAL,
            /// <summary>
            /// 可输入【数字，至多保留二位小数】
            /// </summary>
            DECIMAL,
            /// <summary>
            /// 可输入【数字，至多保留二位小数】（特殊项）
            /// </summary>
            DECIMAL_SPECIAL,
            /// <summary>
            /// 可输入【数字】
            /// </summary>
            NUMBER,
            /// <summary>
            /// 可输入【数字，小数点后指定位数】
            /// </summary>
            OTHERDIGIT
        }

        /// <summary>
        /// 外币报价的小数位数：[0] 以万为单位，[1] 以元为单位（设置 ForeignNumberAfterPoint，如“6,2”；
        /// 未设置时万元六位、元两位，即都到分）
        /// </summary>
        public static int[] GetForeignNumberAfterPointArray
        {
            get
            {
                int[] counts = { 6, 2 };
                string[] values = (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetForeignNumberAfterPoint() ?? "").Split(',');
                for (int i = 0; i < counts.Length && i < values.Length; i++)
                {
                    int count;
                    if (int.TryParse(values[i].Trim(), out count))
                        counts[i] = count;
                }
                return counts;
            }
        }

        /// <summary>
        /// 读取编辑目录中的招标文件目录索引（BidFileIndex.xml）
        /// </summary>
        public static List<BidFileIndexItem> ReadBidIndexFile()
        {
            string path = Path.Combine(Consts.BidEditPath, Consts.TENDER_DOCUMENT_XML_NAME);
            if (!File.Exists(path))
                return new List<BidFileIndexItem>();
            return XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(path, Consts.BID_FILE_INDEX_XML_ROOT_NAME) ?? new List<BidFileIndexItem>();
        }
    }
}
