/*
 * Holds one line item of a supplier's quote and is the element type of
 * BasePriceInfo.SubjectInfoList. It pairs the buyer's requirement (product, quantity, unit,
 * budget, delivery) with the supplier's answer (brand, model, tax rate, unit and total price).
 * Quantities, prices and rates are all kept as strings exactly as received, so this class does no
 * arithmetic and no range checks. Only PurchaseTypeStr derives anything, turning the purchase type
 * code into text. The file list and FileName are JsonIgnore, so they never come from or go into
 * the JSON payload and only hold values set in code.
 */
using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels
{
    /// <summary>
    /// 报价明细
    /// </summary>
    public class SubjectInfo
    {
        /// <summary>
        /// 报价明细序号
        /// </summary>
        [XmlElement("index")]
        [JsonProperty("index")]
        public string Index { get; set; }
        /// <summary>
        /// 采购方名称
        /// </summary>
        [XmlElement("buyersName")]
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }
        /// <summary>
        /// 商品参数
        /// </summary>
        [XmlElement("commodityParameter")]
        [JsonProperty("commodityParameter")]
        public string CommodityParameter { get; set; }
        /// <summary>
        /// 交货详细地址
        /// </summary>
        [XmlElement("deliveryAdress")]
        [JsonProperty("deliveryAdress")]
        public string DeliveryAdress { get; set; }
        /// <summary>
        /// 交货地
        /// </summary>
        [XmlElement("deliveryAreaName")]
        [JsonProperty("deliveryAreaName")]
        public string DeliveryAreaName { get; set; }
        /// <summary>
        /// 交货日期
        /// </summary>
        [XmlElement("deliveryDate")]
        [JsonProperty("deliveryDate")]
        public string DeliveryDate { get; set; }
        /// <summary>
        /// 最快交货时间
        /// </summary>
        [XmlElement("fastestDeliveryDate")]
        [JsonProperty("fastestDeliveryDate")]
        public string FastestDeliveryDate { get; set; }
        /// <summary>
        /// 明细ID
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 是否包含附件
        /// </summary>
        [XmlElement("isContainAttachment")]
        [JsonProperty("isContainAttachment")]
        public string IsContainAttachment { get; set; }
        /// <summary>
        /// 报价Id
        /// </summary>
        [XmlElement("offerId")]
        [JsonProperty("offerId")]
        public string OfferId { get; set; }
        /// <summary>
        /// 采购项明细Id
        /// </summary>
        [XmlElement("planDetailId")]
        [JsonProperty("planDetailId")]
        public string PlanDetailId { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        [XmlElement("productBrand")]
        [JsonProperty("productBrand")]
        public string ProductBrand { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        [XmlElement("productModel")]
        [JsonProperty("productModel")]
        public string ProductModel { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        [XmlElement("productName")]
        [JsonProperty("productName")]
        public string ProductName { get; set; }
        /// <summary>
        /// 物料编码
        /// </summary>
        [XmlElement("productNo")]
        [JsonProperty("productNo")]
        public string ProductNo { get; set; }
        /// <summary>
        /// 服务描述
        /// </summary>
        [XmlElement("productSpecs")]
        [JsonProperty("productSpecs")]
        public string ProductSpecs { get; set; }
        /// <summary>
        /// 采购说明
        /// </summary>
        [XmlElement("purchaseDesc")]
        [JsonProperty("purchaseDesc")]
        public string PurchaseDesc { get; set; }
        /// <summary>
        /// 明细编号
        /// </summary>
        [XmlElement("purchaseNo")]
        [JsonProperty("purchaseNo")]
        public string PurchaseNo { get; set; }
        /// <summary>
        /// 采购类型00 物资  01  施工 02 服务
        /// </summary>
        [XmlElement("purchaseType")]
        [JsonProperty("purchaseType")]
        public string PurchaseType { get; set; }
        /// <summary>
        /// Being get-only, this text is skipped by XmlSerializer, while Json.NET writes it on
        /// serialization under the name PurchaseTypeStr.
        /// </summary>
        public string PurchaseTypeStr
        {
            get
            { 
                // Maps "00" to 物资, "01" to 施工 and "02" to 服务.
                switch(PurchaseType)
                {
                    case "00":
                        return "物资";
                    case "01":
                        return "施工";
                    case "02":
                        return "服务";
                    default:
                        // Any other code, null included, gives empty text rather than a
                        // placeholder.
                        return "";
                }
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
        [XmlElement("quantity")]
        [JsonProperty("quantity")]
        public string Quantity { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remark")]
        [JsonProperty("remark")]
        public string Remark { get; set; }
        /// <summary>
        /// 总价（含税总价 小写）
        /// </summary>
        [XmlElement("singleTotalOfferPrice")]
        [JsonProperty("singleTotalOfferPrice")]
        public string SingleTotalOfferPrice { get; set; }
        /// <summary>
        /// 标的物文件类型
        /// </summary>
        [XmlElement("subjectMatterFileType")]
        [JsonProperty("subjectMatterFileType")]
        public string SubjectMatterFileType { get; set; }
        /// <summary>
        /// Carries no summary of its own; it travels as subjectMatterId in both formats, and this
        /// class attaches no rule to it.
        /// </summary>
        [XmlElement("subjectMatterId")]
        [JsonProperty("subjectMatterId")]
        public string SubjectMatterId { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        [XmlElement("taxRate")]
        [JsonProperty("taxRate")]
        public string TaxRate { get; set; }
        /// <summary>
        /// 含税单价
        /// </summary>
        [XmlElement("taxUnitPrice")]
        [JsonProperty("taxUnitPrice")]
        public string TaxUnitPrice { get; set; }
        /// <summary>
        /// 总预算价
        /// </summary>
        [XmlElement("totalBudget")]
        [JsonProperty("totalBudget")]
        public string TotalBudget { get; set; }
        /// <summary>
        /// 采购计量单位
        /// </summary>
        [XmlElement("unit")]
        [JsonProperty("unit")]
        public string Unit { get; set; }
        /// <summary>
        /// 预算单价
        /// </summary>
        [XmlElement("unitBudget")]
        [JsonProperty("unitBudget")]
        public string UnitBudget { get; set; }
        /// <summary>
        /// 报价明细部分的文件
        /// </summary>
        [JsonIgnore]
        public List<FilesInfo> FileInfolist { get; set; }
        /// <summary>
        /// JsonIgnore without XmlIgnore applies to both FileName and FileInfolist above: they stay
        /// out of JSON, yet XmlSerializer still writes and reads them under their property names.
        /// </summary>
        [JsonIgnore]
        public string FileName { get; set; }
    }
}
