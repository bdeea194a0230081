/*
 * Holds one supplier's bid-opening record as XML-serialized text fields plus a list of bid prices,
 * and can count its price items, tell whether it has more than one bid price entry, and copy
 * itself. The constructor fills the price list first, so the counting members can read it right
 * away. Clone copies every field, then swaps in a cloned price list.
 */
using System;
using System.Xml.Serialization;
using WELRITEC.BaseModel;
using WELRITEC.PriceModels;

namespace WELRITEC.ProjectManager.Model
{
    [XmlType("supplier")]
    public class Supplier : ICloneable
    {
        /// <summary>
        /// 供应商名称
        /// </summary>
        [XmlElement("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 供应商组织机构代码
        /// </summary>
        [XmlElement("orgCode")]
        public string OrgCode { get; set; }
 
        /// <summary>
        /// 当前供应商审核开标结果的评标专家名称(多个以逗号分隔)
        /// </summary>
        [XmlElement("confirmBidOpeningResultPerson")]
        public string ConfirmBidOpeningResultPerson { get; set; }

        /// <summary>
        /// 加载开标大厅无法解密的文件状态
        /// </summary>
        [XmlElement("uploadDecryptFileStatus")]
        public string UploadDecryptFileStatus { get; set; }

        /// <summary>
        /// 废标状态
        /// </summary>
        [XmlElement("wasteBidStatus")]
        public string WasteBidStatus { get; set; }

        /// <summary>
        /// 废标原因
        /// </summary>
        [XmlElement("wasteBidReason")]
        public string WasteBidReason { get; set; }

        /// <summary>
        /// 开标状态,如唱标
        /// </summary>
        [XmlElement("bidOpeningStatus")]
        public string BidOpeningStatus { get; set; }

        /// <summary>
        /// 开标意见
        /// </summary>
        [XmlElement("bidOpeningOpinion")]
        public string BidOpeningOpinion { get; set; }

        /// <summary>
        /// 开标时间
        /// </summary>
        [XmlElement("bidOpeningTime")]
        public string BidOpeningTime { get; set; }

        /// <summary>
        /// 投标时间
        /// </summary>
        [XmlElement("tenderTime")]
        public string  TenderTime { get; set; }

        /// <summary>
        /// 投标总价
        /// </summary>
        [XmlElement("tenderPrice")]
        public string TenderPrice { get; set; }

        /// <summary>
        /// 折扣报价
        /// </summary>
        [XmlElement("evaluationPrice")]
        public string EvaluationPrice { get; set; }

        /// <summary>
        /// 确认开标结果时间
        /// </summary>
        [XmlElement("confirmBidOpeningResultTime")]
        public string ConfirmBidOpeningResultTime { get; set; }

        /// <summary>
        /// 投标人签到时间
        /// </summary>
        [XmlElement("signTime")]
        public string SignTime { get; set; }

        /// <summary>
        /// 签到人
        /// </summary>
        [XmlElement("signPerson")]
        public string SignPerson { get; set; }

        /// <summary>
        /// Every other field is a plain string, including times and prices, so any parsing or
        /// formatting of these values happens outside this class.
        /// </summary>
        [XmlElement("bidPriceList")]
        public BidPriceInfoList BidPriceList { get; set; }

        public Supplier()
        {
            // Without this list, GetPriceItemCount and IsMultiPrice would throw on a supplier
            // built in code; a null assigned later through the setter brings that back.
            this.BidPriceList = new BidPriceInfoList();
        }
        /// <summary>
        /// 获取投标价格总数
        /// </summary>
        /// <returns></returns>
        public int GetPriceItemCount()
        {
            int count = 0;
            // Sums the per-entry counts rather than counting entries: for example, two entries
            // holding 3 and 2 items give 5, not 2.
            foreach (BidPriceInfo bidPrice in this.BidPriceList.BidPriceItems)
            {
                count += bidPrice.GetPriceItemCount();
            }
            return count;
        }

        /// <summary>
        /// 判断该供应商在投标中是否处理多价格情况下
        /// </summary>
        public bool IsMultiPrice
        {
            // True only for two or more entries; an empty list or a single entry counts as one
            // price, whatever that entry holds inside.
            get { return this.BidPriceList.BidPriceItems.Count > 1; }
        }

        #region ICloneable 成员

        public object Clone()
        {
            // The memberwise copy shares each string reference, which is harmless because strings
            // cannot change, but it also shares the price list reference.
            Supplier s = (Supplier)base.MemberwiseClone();
            // Replaces the shared list reference with the list's own Clone result, so the copy
            // does not point at this supplier's list.
            s.BidPriceList = (BidPriceInfoList)this.BidPriceList.Clone();
            return s;
        }

        #endregion
    }
}
