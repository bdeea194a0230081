/*
 * Loads the bid-price parsing settings from BidPriceParse.Config under the application resource
 * config path and answers keyword lookups from them. GetInstance deserializes a fresh object from
 * disk on each call. The string indexer finds an item's value by key, and GetConfigItemKeywords
 * splits that value on commas. TitleIsBidPrice uses those keywords, or a built-in list when the
 * key is absent, to decide whether a title names a price.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidPrice
{
	[XmlRoot("bidPriceParseConfig")]
	public class BidPriceParseConfig
	{
		/// <summary>
		/// Items are kept in file order, and the indexer returns the first match, so a later
		/// duplicate key is ignored.
		/// </summary>
		private List<BidPriceParseConfigItem> configs = new List<BidPriceParseConfigItem>();

		public static BidPriceParseConfig GetInstance()
		{
            BidPriceParseConfig priceParseConfig =
                XmlSerializerHelper.DeserializerFromFile<BidPriceParseConfig>(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationResConfigPath() + @"\BidPriceParse.Config");
            return priceParseConfig;
		}

        public bool TitleIsBidPrice(string title)
        {
            string[] parseChars = { "投标报价", "总报价", "总金额", "折扣率", "下浮率", "总价", "总额", "报价", "金额", "折扣", "下浮" };
            BidPriceParseConfig strConfig = BidPriceParseConfig.GetInstance();
            //获得配置的关键字
            string[] configKeyWords = strConfig.GetConfigItemKeywords("bidPriceItemKeywords");
            // A configured list replaces the built-in one entirely rather than extending it.
            if (configKeyWords != null) parseChars = configKeyWords;

            foreach (string str in parseChars)
            {
                //包含报价文字且不大于投标报价
                if (title.Contains(str) && ((!title.Contains("大")) || (title.Contains("小"))))
                {
                    return true;
                }
            }
            return false;
        }

		[XmlArray("configs")]
		public List<BidPriceParseConfigItem> Configs
		{
			get
			{
				return configs;
			}
			set
			{
				configs = value;
			}
		}

		public string this[string key]
		{
			get
			{
				foreach (BidPriceParseConfigItem item in configs)
				{
					if (item.Key == key)
					{
						return item.Value;
					}
				}

				return null;
			}
		}

        /// <summary>
        /// 获得以,号分隔的配置项
        /// </summary>
        /// <param name="configItemKey"></param>
        /// <returns></returns>
        public string[] GetConfigItemKeywords(string configItemKey)
        {
            string valString = this[configItemKey];
            if (valString == null) return null;
            // Parts are not trimmed, so "总价, 报价" yields " 报价" with a leading space.
            return valString.Split(',');
        }
	}

	[XmlType("item")]
	public class BidPriceParseConfigItem
	{
		[XmlElement("Key")]
		public string Key { get; set; }

		[XmlElement("Value")]
		public string Value { get; set; }
	}
}
