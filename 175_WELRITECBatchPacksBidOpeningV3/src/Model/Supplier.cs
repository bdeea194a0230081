/*
 * Holds one supplier's bid opening data, mapped from XML element names and, for name, orgCode, bid
 * opening time and tender time, also from JSON. All other values are kept as strings. Prices live
 * in BidPriceList, whose entries feed the item count and the multi-price check. Cloning copies the
 * scalar fields and then replaces the price list reference with BidPriceList.Clone().
 */
using WELRITEC.PriceModels;
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;
namespace WELRITEC.BatchPacksBidOpeningV3.Model
{
    /// <summary>
    /// 定义供应商对象
    /// </summary>
    [XmlType("supplier")]
    public class Supplier : ICloneable
    {
        [XmlElement("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }

        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        [XmlElement("confirmBidOpeningResultPerson")]
        public string ConfirmBidOpeningResultPerson { get; set; }

        [XmlElement("uploadDecryptFileStatus")]
        public string UploadDecryptFileStatus { get; set; }

        [XmlElement("wasteBidStatus")]
        public string WasteBidStatus { get; set; }

        [XmlElement("wasteBidReason")]
        public string WasteBidReason { get; set; }

        [XmlElement("bidOpeningStatus")]
        public string BidOpeningStatus { get; set; }

        [XmlElement("bidOpeningOpinion")]
        public string BidOpeningOpinion { get; set; }

        [XmlElement("bidOpeningTime")]
        [JsonProperty("bidOpeningTime")]
        public string BidOpeningTime { get; set; }

        [XmlElement("tenderTime")]
        [JsonProperty("tenderTime")]
        public string TenderTime { get; set; }

        [XmlElement("tenderPrice")]
        public string TenderPrice { get; set; }

        [XmlElement("evaluationPrice")]
        public string EvaluationPrice { get; set; }

        [XmlElement("confirmBidOpeningResultTime")]
        public string ConfirmBidOpeningResultTime { get; set; }

        [XmlElement("signTime")]
        public string SignTime { get; set; }

        [XmlElement("signPerson")]
        public string SignPerson { get; set; }

        [XmlElement("bidPriceList")]
        public BidPriceInfoList BidPriceList { get; set; }

        /// <summary>
        /// Starts with a new price list so that BidPriceList is not null on a fresh instance.
        /// </summary>
        public Supplier()
        {
            BidPriceList = new BidPriceInfoList();
        }

        /// <summary>
        /// Adds up each price entry's own item count. Example: entries reporting 2 and 3 items give
        /// 5; no entries give 0.
        /// </summary>
        public int GetPriceItemCount()
        {
            int count = 0;
            foreach (BidPriceInfo bidPriceInfo in BidPriceList.BidPriceItems)
            {
                count += bidPriceInfo.GetPriceItemCount();
            }

            return count;
        }

        /// <summary>
        /// True only with two or more price entries; one or none gives false.
        /// </summary>
        public bool IsMultiPrice
        {
            get
            {
                return BidPriceList.BidPriceItems.Count > 1;
            }
        }

        /// <summary>
        /// MemberwiseClone copies every field, including the BidPriceList reference, so the list is
        /// then swapped for its own Clone result; without that step both objects would refer to the
        /// same list.
        /// </summary>
        public object Clone()
        {
            Supplier obj = (Supplier)this.MemberwiseClone();
            obj.BidPriceList = (BidPriceInfoList)BidPriceList.Clone();

            return obj;
        }
    }
}
