/*
 * Holds the price tables of a bid. Each BidPriceInfo has one main PriceItem and a list of other
 * items, and BidPriceInfoList holds the tables and writes them to XML through XmlSerializerHelper.
 * The types give deep and shallow copies, counts of named items, duplicate-name checks, and a
 * check that all tables use the same item names in the same order.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.PriceModels
{
    [System.Xml.Serialization.XmlType("bidPrice")]
    public class BidPriceInfo : ICloneable
    {
        public object Clone()
        {
            // MemberwiseClone copies the scalar members. The list and the main item are then
            // replaced with clones so the copy can be edited without changing this instance.
            BidPriceInfo bidPrice = (BidPriceInfo)this.MemberwiseClone();
            // The list is always replaced, so the copy never shares the original's list instance.
            if (this._priceItems != null)
            {
                List<PriceItem> items = new List<PriceItem>();
                foreach (PriceItem item in this._priceItems)
                {
                    PriceItem titem = (PriceItem)item.Clone();
                    items.Add(titem);
                }
                bidPrice._priceItems = items;
            }

            // The main item is cloned even when the list is null.
            bidPrice.PriceItem = (PriceItem)this.PriceItem.Clone();
            return bidPrice;
        }

        /// <summary>
        /// 克隆副本(只处理报价值的机制)
        /// </summary>
        /// <returns></returns>
        public object CloneOnlyValueProperty()
        {
            // A shallow copy: the list and the main PriceItem stay shared with the original, so a
            // change to an item in one shows in the other.
            BidPriceInfo bidPrice = (BidPriceInfo)this.MemberwiseClone();
            return bidPrice;
        }

        #region 属性
        /// <summary>
        /// 明细报价表名
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("priceDetailFileName")]
        public string PriceDetailFileName { get; set; }

        /// <summary>
        /// 一级标（小计标识）
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isSubtotal")]
        public bool IsSubtotal { get; set; }

        /// <summary>
        /// 报价项
        /// </summary>
        [System.Xml.Serialization.XmlElement("priceItem")]
        [Newtonsoft.Json.JsonProperty("priceItem")]
        public PriceItem PriceItem { get; set; }

        /// <summary>
        /// 其他项
        /// </summary>
        [System.Xml.Serialization.XmlElement("item")]
        [Newtonsoft.Json.JsonProperty("item")]
        public List<PriceItem> PriceItems
        {
            get { return _priceItems; }
            set
            {
                _priceItems = value;
            }
        }

        /// <summary>
        /// Counts every item in the list, plus one when the main item has a name. For example,
        /// three other items and a named main item give 4.
        /// </summary>
        public int GetPriceItemCount()
        {
            int rCount = PriceItems.Count;
            if (!string.IsNullOrEmpty(this.PriceItem.Name))
                rCount++;
            return rCount;
        }
        #endregion
        private List<PriceItem> _priceItems;
        /// <summary>
        /// Both members start non-null, so GetPriceItemCount and HasPriceItem can read them
        /// straight away on a new instance.
        /// </summary>
        public BidPriceInfo()
        {
            _priceItems = new List<PriceItem>();
            PriceItem = new PriceItem();
        }
        public bool HasPriceItem()
        {
            return !string.IsNullOrEmpty(this.PriceItem.Name);
        }
        /// <summary>
        /// 报价表_保存时如果有重复项要提示用户
        /// </summary>
        /// <returns></returns>
        public string HasSameKey()
        {
            // Compares every pair of distinct items by trimmed name text, so "Tax" and "Tax "
            // count as duplicates. It returns the first repeated name found, or "" when all names
            // differ. The main PriceItem is not part of the check.
            foreach (PriceItem item in _priceItems)
            {
                foreach (PriceItem item2 in _priceItems)
                {
                    if (item2 != item && item2.Name.ToString().Trim() == item.Name.ToString().Trim())
                    {
                        return item2.Name;
                    }
                }
            }
            return "";
        }

        public static readonly string BidPriceId = "gxebdprice_lowercase";

        /// <summary>
        /// 校验项是否完全相等
        /// </summary>
        /// <returns></returns>
        public bool AllPriceItemNameSame(BidPriceInfo bidPriceInfo)
        {
            // Requires the same main-item name, the same number of other items, and the same names
            // at each index. The same names in a different order therefore give false.
            if (!bidPriceInfo.PriceItem.Name.Value.Equals(this.PriceItem.Name.Value))
                return false;
            if (PriceItems.Count != bidPriceInfo.PriceItems.Count)
                return false;
            for (int i = 0; i < PriceItems.Count; i++)
            {
                // Tables of different lengths were already rejected above, so this check is
                // symmetric.
                if (i >= bidPriceInfo.PriceItems.Count)
                    return false;
                PriceItem firstOne = PriceItems[i];
                PriceItem currentOne = bidPriceInfo.PriceItems[i];
                if (firstOne.Name.Value != currentOne.Name.Value)
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// 报价表映射
    /// </summary>
    [System.Xml.Serialization.XmlType("bidPriceList")]
    public class BidPriceInfoList : ICloneable
    {
        /// <summary>
        /// Deep copy of every table via BidPriceInfo.Clone; the copy always gets a list of its
        /// own.
        /// </summary>
        public object Clone()
        {
            BidPriceInfoList priceInfoList = (BidPriceInfoList)this.MemberwiseClone();
            if (_bidPriceInfoItems != null)
            {
                List<BidPriceInfo> items = new List<BidPriceInfo>();
                foreach (BidPriceInfo item in this._bidPriceInfoItems)
                {
                    BidPriceInfo titem = (BidPriceInfo)item.Clone();
                    items.Add(titem);
                }
                priceInfoList._bidPriceInfoItems = items;
            }
            return priceInfoList;
        }

        private List<BidPriceInfo> _bidPriceInfoItems;

        /// <summary>
        /// 报价表文件名
        /// </summary>
        public static readonly string BidPriceFileName = "BidPrice.xml";

        public BidPriceInfoList()
        {
            _bidPriceInfoItems = new List<BidPriceInfo>();
        }

        /// <summary>
        /// Adds up the per-table counts. For example, tables counting 4 and 2 give 6.
        /// </summary>
        public int GetPriceItemCount()
        {
            int rCount = 0;
            foreach (BidPriceInfo item in this.BidPriceItems)
            {
                rCount += item.GetPriceItemCount();
            }
            return rCount;
        }
        [System.Xml.Serialization.XmlElement("bidPrice")]
        public List<BidPriceInfo> BidPriceItems
        {
            get { return _bidPriceInfoItems; }
            set
            {
                _bidPriceInfoItems = value;
            }
        }
        /// <summary>
        /// Collects the first duplicate name found in each table, joined by CRLF. For example,
        /// duplicates "A" and "B" in two tables give "A\r\nB". It returns "" when no table has
        /// duplicates.
        /// </summary>
        public string HasSameKey()
        {
            string rname = "";
            foreach (BidPriceInfo item in BidPriceItems)
            {
                string key = item.HasSameKey();
                if (key == "")
                    continue;
                if (rname == "")
                    rname = key;
                else
                    rname += "\r\n" + key;
            }
            return rname;
        }

        /// <summary>
        /// 报价表保存到xml
        /// </summary>
        /// <param name="filePath"></param>
        public void SaveToXml(string filePath)
        {
            // Serializes the whole list, with every table and item, to the given file path.
            XmlSerializerHelper.SerializerToFile(this, filePath);
        }

        /// <summary>
        /// 校验所有报价项是否完全一致
        /// </summary>
        /// <returns></returns>
        public bool AllItemNameSame()
        {
            // An empty or single-table list counts as consistent. Otherwise every later table is
            // compared with the first, and the first mismatch returns false.
            if (this.BidPriceItems.Count <= 1)
                return true;
            BidPriceInfo first = this.BidPriceItems[0];
            for (int i = 1; i < BidPriceItems.Count; i++)
            {
                var bidPriceInfo = BidPriceItems[i];
                if (!first.AllPriceItemNameSame(bidPriceInfo))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
