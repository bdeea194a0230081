/*
 * Holds the suppliers read from a bid opening result XML and derives table data from them: column
 * titles, counts and a flat list with one row per bid. Several methods first narrow the list
 * through GetSupplierListRemoveUnTender to suppliers that have a tender time. The count methods
 * and HasMultiSamePriceItems walk every supplier. HasPrice and GetItemTitleNames read only the
 * first item of the first supplier, so they throw when that supplier, its bid price list or its
 * item list is missing or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using WELRITEC.PriceModels;

namespace WELRITEC.BatchPacksBidOpeningV3.Model
{
    [XmlType("bidOpeningResult")]
    public class BidOpeningResult
    {
        /// <summary>
        /// XML中supplierList节点
        /// </summary>
        [XmlArray("supplierList")]
        public List<Supplier> SupplierList { get; set; }

        public BidOpeningResult()
        {
            // Starts as an empty list so the loops below can run without a null check.
            SupplierList = new List<Supplier>();
        }

        /// <summary>
        /// True only when each supplier's bid list reports that all its item names match, and the
        /// first item of the first supplier matches the first item of every other supplier by
        /// AllPriceItemNameSame. An empty supplier list gives false.
        /// </summary>
        public bool HasMultiSamePriceItems()
        {
            if (SupplierList.Count == 0) return false;
            foreach (Supplier supplier in SupplierList)
            {
                // Suppliers without a bid price list are passed over here instead of failing the
                // check.
                if ((null != supplier.BidPriceList) && !supplier.BidPriceList.AllItemNameSame()) 
                    return false;
            }
            Supplier first = SupplierList[0];
            Supplier supplierNext;
            for (int i = 1; i < SupplierList.Count; i++)
            {
                supplierNext = SupplierList[i];
                // The comparison is skipped when either supplier has no list or no items, so such
                // suppliers never make the result false.
                if ((null != first.BidPriceList) && (first.BidPriceList.BidPriceItems.Count > 0) && (null != supplierNext.BidPriceList) && (supplierNext.BidPriceList.BidPriceItems.Count > 0) && !first.BidPriceList.BidPriceItems[0].AllPriceItemNameSame(supplierNext.BidPriceList.BidPriceItems[0]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Tells whether the first bid item of the first supplier has a named main price item.
        /// </summary>
        public bool HasPrice()
        {
            Supplier supplier = SupplierList[0];
            BidPriceInfo bidPriceInfo = supplier.BidPriceList.BidPriceItems[0];
            return !string.IsNullOrEmpty(bidPriceInfo.PriceItem.Name); 
        }

        /// <summary>
        /// Builds titles from the first supplier's first item only: the two fixed titles, then the
        /// main price item name if it has one, then each sub item name in order.
        /// </summary>
        public List<string> GetItemTitleNames()
        {
            List<string> retVal = new List<string>();
            retVal.Add("状态");
            retVal.Add("投标人");
            Supplier supplier = SupplierList[0];
            BidPriceInfo bidPriceInfo = supplier.BidPriceList.BidPriceItems[0];
            if (!string.IsNullOrEmpty(bidPriceInfo.PriceItem.Name))
            {
                retVal.Add(bidPriceInfo.PriceItem.Name);
            }
            foreach (PriceItem priceItem in bidPriceInfo.PriceItems)
            {
                retVal.Add(priceItem.Name);
            }
            return retVal;
        }
        /// <summary>
        /// 返回所有的报价项、供应商列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllPriceItemTitleNames(out List<string> priceItems)
        {
            // A main item name is copied to priceItems only when it is added to the title list
            // here, so priceItems keeps main price names in first-seen order. Example: supplier A
            // with main P and subs x, y, and supplier B with main P and subs x, z, give the two
            // fixed titles then P, x, y, z, with priceItems [P].
            priceItems = new List<string>();
            List<string> retVal = new List<string>();
            retVal.Add("状态");
            retVal.Add("投标人");
            List<Supplier> supplierList = GetSupplierListRemoveUnTender(); //获取所有写入投标价的供应商
            foreach (Supplier supplier in supplierList)
            {
                foreach (BidPriceInfo bidPriceInfo in supplier.BidPriceList.BidPriceItems)
                {
                    if (!string.IsNullOrEmpty(bidPriceInfo.PriceItem.Name) &&
                        !retVal.Contains(bidPriceInfo.PriceItem.Name))
                    {
                        retVal.Add(bidPriceInfo.PriceItem.Name);
                        if (!priceItems.Contains(bidPriceInfo.PriceItem.Name))
                        {
                            priceItems.Add(bidPriceInfo.PriceItem.Name);
                        }
                    }
                    foreach (PriceItem priceItem in bidPriceInfo.PriceItems)
                    {
                        // Titles are de-duplicated across all suppliers, so a name shared by
                        // several bids appears once.
                        if (!retVal.Contains(priceItem.Name))
                        {
                            retVal.Add(priceItem.Name);
                        }
                    }
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Counts bid items over all suppliers, including those with no tender time.
        /// </summary>
        public int GetAllSupplierBidPriceInfoCount()
        {
            int retVal = 0;
            foreach (Supplier supplier in SupplierList)
            {
                retVal+=  supplier.BidPriceList.BidPriceItems.Count;
            }
            return retVal;
        }

        public List<Supplier> GetAllSupplierBidPriceInfoList()
        {
            /**********************************
             * 返回所有供应商投标价信息
             * 列表(二维)
             * *******************************/

            List<Supplier> retVal = new List<Supplier>();
            List<Supplier> suppliers = GetSupplierListRemoveUnTender();
            Supplier supplierCloned;
            BidPriceInfo bidPriceInfoCloned;
            foreach (Supplier supplier in suppliers)
            {
                foreach (BidPriceInfo bidPriceInfo in supplier.BidPriceList.BidPriceItems)
                {
                    // Each row is a clone of the supplier whose item list is cleared and then
                    // given a clone of one bid item. For example, two tendered suppliers with
                    // three and two items give five rows.
                    supplierCloned = (Supplier)supplier.Clone();
                    supplierCloned.BidPriceList.BidPriceItems.Clear();
                    bidPriceInfoCloned = (BidPriceInfo)bidPriceInfo.Clone();
                    supplierCloned.BidPriceList.BidPriceItems.Add(bidPriceInfoCloned);
                    retVal.Add(supplierCloned);
                }
            }
            return retVal;
        }

        public int GetAllSupplierPriceItemCount()
        {
            int retVal = 0;
            foreach (Supplier supplier in SupplierList)
            {
                retVal+= supplier.GetPriceItemCount();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the first supplier whose name matches exactly, or null when none does.
        /// </summary>
        public Supplier GetSupplierByName(string supplierName)
        {
            foreach (Supplier supplier in SupplierList)
            {
                if (supplier.SupplierName == supplierName)
                    return supplier;
            }
            return null;
        }

        /// <summary>
        /// Keeps the suppliers whose TenderTime is not empty, in their original order.
        /// </summary>
        public List<Supplier> GetSupplierListRemoveUnTender()
        {
            List<Supplier> retVal = new List<Supplier>();
            foreach (Supplier supplier in SupplierList)
            {
                if (!string.IsNullOrEmpty(supplier.TenderTime))
                {
                    retVal.Add(supplier);
                }
            }
            return retVal;
        }
    }

    /// <summary>
    /// A name/value pair with a flag that marks a price item. It has no logic of its own.
    /// </summary>
    public class SimplePrice
    {
        public string PriceName { set; get; }
        public string PriceValue { set; get; }
        public bool IsPriceItem { get; set; }

        public SimplePrice()
        {
        }
    }
}
