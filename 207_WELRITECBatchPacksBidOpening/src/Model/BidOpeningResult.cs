using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using WELRITEC.BaseModel.Utilities;
using WELRITEC.BaseModel;

namespace WELRITEC.BatchPacksBidOpening.Model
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
            SupplierList = new List<Supplier>();
        }

        public bool HasMultiSamePriceItems()
        {
            if (SupplierList.Count == 0) return false;
            foreach (Supplier supplier in SupplierList)
            {
                if ((null != supplier.BidPriceList) && !supplier.BidPriceList.AllItemNameSame()) 
                    return false;
            }
            Supplier first = SupplierList[0];
            Supplier supplierNext;
            for (int i = 1; i < SupplierList.Count; i++)
            {
                supplierNext = SupplierList[i];
                if ((null != first.BidPriceList) && !first.BidPriceList.BidPriceItems[0].AllPriceItemNameSame(supplierNext.BidPriceList.BidPriceItems[0]))
                    return false;
            }
            return true;
        }

        public bool HasPrice()
        {
            Supplier supplier = SupplierList[0];
            BidPriceInfo bidPriceInfo = supplier.BidPriceList.BidPriceItems[0];
            return !string.IsNullOrEmpty(bidPriceInfo.PriceItem.Name); 
        }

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
                        if (!retVal.Contains(priceItem.Name))
                        {
                            retVal.Add(priceItem.Name);
                        }
                    }
                }
            }
            return retVal;
        }
        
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

        public Supplier GetSupplierByName(string supplierName)
        {
            foreach (Supplier supplier in SupplierList)
            {
                if (supplier.SupplierName == supplierName)
                    return supplier;
            }
            return null;
        }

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

    public class SimplePrice
    {
        public string PriceName { set; get; }
        public string PriceValue { set; get; }
        public bool IsPriceItem { get; set; }

        public SimplePrice()
        {
        }
    }

    /// <summary>
    /// 投标人信息
    /// </summary>
    [XmlType("supplier")]
    public class Supplier:ICloneable
    {
        /// <summary>
        /// 供应商名称
        /// </summary>
        [XmlElement("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 供应商机构编号
        /// </summary>
        [XmlElement("orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        ///供应商开标确认人名称
        /// </summary>
        [XmlElement("confirmBidOpeningResultPerson")]
        public string ConfirmBidOpeningResultPerson { get; set; }

        /// <summary>
        /// 供应商是否已经上传解密文件状态（符合状态码描述
        /// </summary>
        [XmlElement("uploadDecryptFileStatus")]
        public string UploadDecryptFileStatus { get; set; }

        /// <summary>
        /// 供应商是否已经废标状态（符合状态码描述
        /// </summary>
        [XmlElement("wasteBidStatus")]
        public string WasteBidStatus { get; set; }

        /// <summary>
        /// 供应商废标原因
        /// </summary>
        [XmlElement("wasteBidReason")]
        public string WasteBidReason { get; set; }

        /// <summary>
        /// 供应商开标状态(开启，未开启，开启)
        /// </summary>
        [XmlElement("bidOpeningStatus")]
        public string BidOpeningStatus { get; set; }

        /// <summary>
        /// 供应商开标意见
        /// </summary>
        [XmlElement("bidOpeningOpinion")]
        public string BidOpeningOpinion { get; set; }

        /// <summary>
        /// 供应商开标时间
        /// </summary>
        [XmlElement("bidOpeningTime")]
        public string BidOpeningTime { get; set; }

        /// <summary>
        /// 供应商投标时间
        /// </summary>
        [XmlElement("tenderTime")]
        public string TenderTime { get; set; }

        /// <summary>
        /// 供应商投标价格
        /// </summary>
        [XmlElement("tenderPrice")]
        public string TenderPrice { get; set; }

        /// <summary>
        /// 供应商的评标价格
        /// </summary>
        [XmlElement("evaluationPrice")]
        public string EvaluationPrice { get; set; }

        /// <summary>
        /// 供应商开标结果确认时间
        /// </summary>
        [XmlElement("confirmBidOpeningResultTime")]
        public string ConfirmBidOpeningResultTime { get; set; }

        /// <summary>
        /// 签到时间（或者弃权时间)
        /// </summary>
        [XmlElement("signTime")]
        public string SignTime { get; set; }

        /// <summary>
        /// 签到人(或者弃权人)
        /// </summary>
        [XmlElement("signPerson")]
        public string SignPerson { get; set; }

        /// <summary>
        /// 供应商的报价清单
        /// </summary>
        [XmlElement("bidPriceList")]
        public BidPriceInfoList BidPriceList { get; set; }

        public Supplier()
        {
            BidPriceList = new BidPriceInfoList();
        }
        public int GetPriceItemCount()
        {
            int retVal = 0;
            foreach (BidPriceInfo bidPriceInfo in BidPriceList.BidPriceItems)
            {
                retVal += bidPriceInfo.GetPriceItemCount();
            }
            return retVal;
        }
        public bool IsMultiPrice
        {
            get 
            { 
                return BidPriceList.BidPriceItems.Count > 1; 
            }
        }

        public object Clone()
        {
            Supplier supplier = (Supplier)MemberwiseClone();
            supplier.BidPriceList = (BidPriceInfoList)BidPriceList.Clone();
            return supplier;
        }
    }
}
