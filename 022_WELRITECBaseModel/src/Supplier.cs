/*
 * Holds one supplier's bid-opening record, mostly as strings, and maps it to XML through the
 * XmlElement names and to JSON through JsonProperty names where they are given. Properties without
 * a JsonProperty attribute keep their C# names in JSON. Pricing lives in BidPriceList, which the
 * constructor creates so the counting members and Clone have a list to read. Clone copies the
 * scalar fields and gives the copy its own cloned price list.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using WELRITEC.PriceModels;
namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 供应商信息
    /// </summary>
    [XmlTypeAttribute("supplier")]
    public class Supplier:ICloneable
    {
        /// <summary>
        /// 供应商名称
        /// </summary>
        [JsonProperty("supplierName")]
        [XmlElement("supplierName")]
        public string SupplierName { get; set; }
        /// <summary>
        /// 组织机构代码
        /// </summary>
        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 确认开标结果的人(开标大厅确认其他人代替时才赋值)
        /// </summary>
        [XmlElement("confirmBidOpeningResultPerson")]
        public string ConfirmBidOpeningResultPerson { get; set; }
        /// <summary>
        /// 上传解密文件状态(不是上传解密文件时使用)
        /// </summary>
        [XmlElement("uploadDecryptFileStatus")]
        public string UploadDecryptFileStatus { get; set; }
        /// <summary>
        /// 是否投递标书
        /// </summary>
        [JsonProperty("wasteBidStatus")]
        [XmlElement("wasteBidStatus")]
        public string WasteBidStatus { get; set; }
        /// <summary>
        /// 未投递标书原因
        /// </summary>
        [XmlElement("wasteBidReason")]
        public string WasteBidReason { get; set; }
        /// <summary>
        /// 是否参加开标
        /// </summary>
        [JsonProperty("bidOpeningStatus")]
        [XmlElement("bidOpeningStatus")]
        public string BidOpeningStatus { get; set; }
        /// <summary>
        /// 供应商不参加开标时的原因
        /// </summary>
        [XmlElement("bidOpeningOpinion")]
        public string BidOpeningOpinion { get; set; }
        /// <summary>
        /// 供应商参加开标时的代表签字时间
        /// </summary>
        [JsonProperty("bidOpeningTime")]
        [XmlElement("bidOpeningTime")]
        public string BidOpeningTime { get; set; }
        /// <summary>
        /// 投标时间
        /// </summary>
        [XmlElement("tenderTime")]
        [JsonProperty("tenderTime")]
        public string TenderTime { get; set; }
        /// <summary>
        /// 报价金额
        /// </summary>
        [XmlElement("tenderPrice")]
        public string TenderPrice { get; set; }
        /// <summary>
        /// 评估价格
        /// </summary>
        [XmlElement("evaluationPrice")]
        public string EvaluationPrice { get; set; }
        /// <summary>
        /// 确认结果的时间
        /// </summary>
        [XmlElement("confirmBidOpeningResultTime")]
        public string ConfirmBidOpeningResultTime { get; set; }
        /// <summary>
        /// 确认开标结果签字时间
        /// </summary>
        [XmlElement("signTime")]
        [JsonProperty("signTime")]
        public string SignTime { get; set; }
        /// <summary>
        /// 确认开标结果签字人
        /// </summary>
        [XmlElement("signPerson")]
        public string SignPerson { get; set; }
        /// <summary>
        /// 报价清单
        /// </summary>
        [JsonProperty("bidPriceList")]
        [XmlElement("bidPriceList")]
        public BidPriceInfoList BidPriceList { get; set; }

        public Supplier()
        {
            // Starting with an empty list means a new supplier reports zero price items and
            // IsMultiPrice false. Without it, those members would throw until a list is assigned,
            // although a later set to null would bring the same failure back.
            BidPriceList = new BidPriceInfoList();
           
        }
        /// <summary>
        /// 获取报价记录条目数
        /// </summary>
        /// <returns></returns>
        public int GetPriceItemCount()
        {
            // The result is the total number of price items across all price entries, not the
            // number of entries. For example, two entries with 3 and 2 items give 5, and an empty
            // list gives 0.
            int iCount = 0;
            foreach (BidPriceInfo bidPrice in this.BidPriceList.BidPriceItems)
            {
                iCount += bidPrice.GetPriceItemCount();
            }
            return iCount;
        }
        /// <summary>
        /// 是否是多报价
        /// </summary>
        public bool IsMultiPrice
        {
            get
            {
                // Counts entries rather than items, so one entry holding 5 items still gives
                // false, while two entries give true.
                return this.BidPriceList.BidPriceItems.Count > 1;
            }
        }

        #region ICloneable 成员

        public object Clone()
        {
            // MemberwiseClone copies every field, so the copy would share the original's
            // BidPriceList reference. The strings it shares are immutable, so sharing them is
            // harmless.
            Supplier cl = (Supplier)this.MemberwiseClone();
            // Replacing the reference with the list's own Clone result stops edits to the copy's
            // price list from reaching the original's list object.
            cl.BidPriceList = (BidPriceInfoList)this.BidPriceList.Clone();
            return cl;
        }

        #endregion
    }
}
