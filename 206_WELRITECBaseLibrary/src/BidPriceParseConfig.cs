/*
 * Loads the bid price parsing settings from the XML file BidPriceParse.Config in the application
 * resource config folder, as a list of key/value items. The indexer and GetConfigItemKeywords read
 * one item's value and split it into a keyword array. TitleIsBidPrice uses that array, or a
 * built-in keyword list, to decide whether a column or row title names the bid price.
 */
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseLibrary
{
    [XmlRoot("bidPriceParseConfig")]
    public class BidPriceParseConfig
    {
        [XmlArray("configs")]
        public List<BidPriceParseConfigItem> Configs
        {
            get
            {
                return _configs;
            }
            set
            {
                _configs = value;
            }
        }

        /// <summary>
        /// Each call reads and deserializes the file again; nothing is cached here.
        /// </summary>
        public static BidPriceParseConfig GetInstance()
        {
            return XmlSerializerHelper.DeserializerFromFile<BidPriceParseConfig>(Application.GetApplicationResConfigPath() + @"\BidPriceParse.Config");
        }

        public bool TitleIsBidPrice(string title)
        {
            string[] bidPriceKeywords = { "投标报价", "总报价", "总金额", "折扣率", "下浮率", "总价", "总额", "报价", "金额", "折扣", "下浮" };
            // Reloads the file on every call and ignores this instance's own Configs.
            BidPriceParseConfig bidPriceParseConfig = GetInstance();
            string[] keywords = bidPriceParseConfig.GetConfigItemKeywords("bidPriceItemKeywords");
            if (keywords != null)
                bidPriceKeywords = keywords;
            foreach (var item in bidPriceKeywords)
            {
                if (title.Contains(item))
                {
                    // A keyword match counts unless the title contains 大 without also containing
                    // 小, e.g. a title with 大写 is rejected and one with 小写 is accepted.
                    if (!title.Contains("大") || title.Contains("小"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public string this[string key]
        {
            get
            {
                // Linear search; with duplicate keys the first item wins, and a missing key yields
                // null.
                foreach (BidPriceParseConfigItem item in _configs)
                {
                    if (item.Key == key)
                        return item.Value;
                }
                return null;
            }
        }

        public string[] GetConfigItemKeywords(string configItemKey)
        {
            string value = this[configItemKey];
            if (value == null) return null;
            // No trimming is done, and an empty value gives one empty keyword, which Contains
            // matches in every title.
            return value.Split(',');
        }

        private List<BidPriceParseConfigItem> _configs = new List<BidPriceParseConfigItem>();
    }

    /// <summary>
    /// Each element's Key and Value are plain pass-through properties over private fields.
    /// </summary>
    [XmlType("item")]
    public class BidPriceParseConfigItem
    {        
        [XmlElement("Key")]
        public string Key
        {
            get
            {
                return this.Key1;
            }            
            set
            {
                this.Key1 = value;                
            }
        }

        [XmlElement("Value")]
        public string Value
        {
            get
            {
                return this.Value1;
            }
            set
            {
                this.Value1 = value;
            }
        }

        private string Key1;
        private string Value1;
    }
}
