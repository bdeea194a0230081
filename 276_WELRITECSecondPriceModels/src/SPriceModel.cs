/*
 * Data models for a second-round bidding flow that are read from and written to both XML
 * (System.Xml.Serialization) and JSON (Newtonsoft). The shapes cover a per-bidder price summary, a
 * bidder's second-round entry page, a factor table of header rows plus supplier value rows, and a
 * supplier with its bid price. Status flags arrive as short code strings, and each has a bool
 * helper that compares against "01". These helpers do not all treat a missing flag the same way,
 * so check each one before reusing its result. No type here calls another; they only nest through
 * their properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using WELRITEC.PriceModels;

namespace WELRITEC.SecondPriceModels
{
    /// <summary>
    /// Holds a single PriceItem under the JSON key "priceItem" and a list under "item". It has no
    /// XML attributes, so XmlSerializer names its elements after the C# properties, PriceItem and
    /// PriceItems, not after the JSON keys.
    /// </summary>
    public class SBidPriceInfo
    {
        [JsonProperty("priceItem")]
        public PriceItem PriceItem { get; set; }

        [JsonProperty("item")]
        public List<PriceItem> PriceItems { get; set; }

    }

    /// <summary>
    /// Unlike the page models below, the id is mapped as an XML element, not an attribute.
    /// </summary>
    public class SecondPriceApplyModel
    {
        /// <summary>
        /// 二轮开标ID
        /// </summary>
        [XmlElement("fileRelationId")]
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }
    }

    /// <summary>
    /// 单轮报价页
    /// </summary>
    public class SecondPriceInfoForAllBidders
    {
        /// <summary>
        /// Every scalar here is an XML attribute and a JSON key with the same name, so one instance
        /// reads the same field names from either format.
        /// </summary>
        [XmlAttribute("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        [XmlAttribute("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        [XmlAttribute("bidOpeningTime")]
        [JsonProperty("bidOpeningTime")]
        public string BidOpeningTime { get; set; }

        [XmlAttribute("tenderTime")]
        [JsonProperty("tenderTime")]
        public string TenderTime { get; set; }

        /// <summary>
        /// 二次降价状态：01是：09否
        /// </summary>
        [XmlAttribute("offerStage")]
        [JsonProperty("offerStage")]
        public string OfferStage { get; set; }
        /// <summary>
        /// 二次降价状态：01是：09否
        /// </summary>
        [XmlIgnore]
        public bool IsOfferStage
        {
            get
            {
                // Equals is an ordinal, case-sensitive comparison, so only the exact text "01"
                // gives true, and null, empty or any other code gives false. The null check comes
                // first so a missing attribute does not throw.
                return !string.IsNullOrEmpty(OfferStage) && OfferStage.Equals("01");
            }
        }


        /// <summary>
        /// Being an int, a missing attribute or key leaves 0, while a non-numeric XML value makes
        /// deserialization fail instead of being kept as text.
        /// </summary>
        [XmlAttribute("supplierId")]
        [JsonProperty("supplierId")]
        public int SupplierId { get; set; }

        [XmlAttribute("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// Amounts are double, so decimal prices are held in binary floating point and may not
        /// compare or add exactly.
        /// </summary>
        [XmlAttribute("inclusiveAmount")]
        [JsonProperty("inclusiveAmount")]
        public double InclusiveAmount { get; set; }

        [XmlAttribute("noInclusiveAmount")]
        [JsonProperty("noInclusiveAmount")]
        public double NoInclusiveAmount { get; set; }
    }

    /// <summary>
    /// 投标人进入二轮报价页
    /// </summary>
    public class SecondPriceInfoForBidder
    {
        /// <summary>
        /// All date and time fields in this class are plain strings; nothing here parses or checks
        /// their format.
        /// </summary>
        [XmlAttribute("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlAttribute("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlAttribute("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [XmlAttribute("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 包名称
        /// </summary>
        [XmlAttribute("packName")]
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 包编号
        /// </summary>
        [XmlAttribute("packNo")]
        [JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// 包ID
        /// </summary>
        [XmlAttribute("packId")]
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 二次报价说明
        /// </summary>
        [XmlAttribute("offerContent")]
        [JsonProperty("offerContent")]
        public string OfferContent { get; set; }

        /// <summary>
        /// 报价创建时间
        /// </summary>
        [XmlAttribute("offerCreateDateTime")]
        [JsonProperty("offerCreateDateTime")]
        public string OfferCreateDateTime { get; set; }

        /// <summary>
        /// 报价截止时间
        /// </summary>
        [XmlAttribute("offerEndDateTime")]
        [JsonProperty("offerEndDateTime")]
        public string OfferEndDateTime { get; set; }
        /// <summary>
        /// 报价时间
        /// </summary>
        [XmlAttribute("offerDateTime")]
        [JsonProperty("offerDateTime")]
        public string OfferDateTime { get; set; }

        /// <summary>
        /// 状态01开启/09未开启
        /// </summary>
        [XmlAttribute("offerStage")]
        [JsonProperty("offerStage")]
        public string OfferStage { get; set; }

        /// <summary>
        /// 报价次数
        /// </summary>
        [XmlAttribute("offerTimes")]
        [JsonProperty("offerTimes")]
        public int OfferTimes { get; set; }

        /// <summary>
        /// 二次报价文件Title
        /// </summary>
        [XmlAttribute("offerTitle")]
        [JsonProperty("offerTitle")]
        public string OfferTitle { get; set; }

        /// <summary>
        /// 下载自编代码
        /// </summary>
        [XmlAttribute("bidingFileDownloadUrl")]
        [JsonProperty("bidingFileDownloadUrl")]
        public string BidingFileDownloadUrl { get; set; }

        /// <summary>
        /// 二次报价文件下载URL
        /// </summary>
        [XmlAttribute("bidPriceFileDownloadUrl")]
        [JsonProperty("bidPriceFileDownloadUrl")]
        public string BidPriceFileDownloadUrl { get; set; }

        /// <summary>
        /// 一次报价文件下载URL
        /// </summary>
        [XmlAttribute("prevBidPriceFileDownloadUrl")]
        [JsonProperty("prevBidPriceFileDownloadUrl")]
        public string PrevBidPriceFileDownloadUrl { get; set; }

        /// <summary>
        /// 01-》成套  ==》09
        /// </summary>
        [XmlAttribute("isPack")]
        [JsonProperty("isPack")]
        public string IsPack { get; set; }

        /// <summary>
        /// 原报价包Id
        /// </summary>
        [XmlAttribute("bidPrice")]
        [JsonProperty("bidPrice")]
        public string OriBidPrice { get; set; }

        /// <summary>
        /// 最终二次报价
        /// </summary>
        [XmlAttribute("finalRound")]
        [JsonProperty("finalRound")]
        public string FinalRound { get; set; }

         /// <summary>
        /// 最终二次报价
        /// </summary>
        public string FinalRoundStr
        {
            // Read-only text built from FinalRound, with no serializer attribute. Because it has
            // no setter, it is never filled from XML or JSON input.
            get
            {
                // Null and empty are caught first so Equals is never called on null, and the
                // result is never null, which lets callers show it directly.
                if (string.IsNullOrEmpty(FinalRound))
                {
                    return "";
                }
                else
                {
                    // Only the exact code "01" produces the label. Any other value, such as "09",
                    // falls through to the empty string, the same result as a missing flag.
                    if (FinalRound.Equals("01"))
                    {
                        return "最终轮";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
        }

        /// <summary>
        /// 二次降价状态：01是：09否
        /// </summary>
        [XmlIgnore]
        public bool IsOfferStage
        {
            get
            {
                // Same rule as SecondPriceInfoForAllBidders.IsOfferStage: true only for the exact
                // string "01".
                return !string.IsNullOrEmpty(OfferStage) && OfferStage.Equals("01");
            }
        }

        /// <summary>
        /// 原报价
        /// </summary>
        [XmlAttribute("prevBidPrice")]
        [JsonProperty("prevBidPrice")]
        public string PrevBidPrice { get; set; }

        /// <summary>
        /// 01-》允许 ==》09
        /// </summary>
        [XmlAttribute("isBigPrevBidPrice")]
        [JsonProperty("isBigPrevBidPrice")]
        public string IsBigPrevBidPrice { get; set; }
        /// <summary>
        /// 01-》允许 ==》09
        /// </summary>
        [XmlIgnore]
        public bool IsOkBigPrevBidPrice
        {
            get
            {
                // A missing or empty IsBigPrevBidPrice gives false, so the larger-price case is
                // off unless the data sends "01".
                return !string.IsNullOrEmpty(IsBigPrevBidPrice) && IsBigPrevBidPrice.Equals("01");
            }
        }

        /// <summary>
        /// 01-》超过 ==》09
        /// </summary>
        [XmlAttribute("isBidPrice")]
        [JsonProperty("isBidPrice")]
        public string IsBidPrice { get; set; }
        /// <summary>
        /// 01-》超过 ==》09
        /// </summary>
        [XmlIgnore]
        public bool IsOkBidPrice
        {
            get
            {
                // Unlike the neighbouring helpers, a missing flag counts as true here. For
                // example, an absent isBidPrice attribute gives true, while "09" gives false.
                if (string.IsNullOrEmpty(IsBidPrice))
                {
                    // Changing this default changes the outcome for every record that omits
                    // isBidPrice.
                    return true;
                }
                else
                {
                    return IsBidPrice.Equals("01");
                }
            }
        }

        /// <summary>
        /// 第一次检验否超出原始报价（大于或低于上轮） 01-》超过 ==》09
        /// </summary>
        [XmlAttribute("isCheckBidPrice")]
        [JsonProperty("isCheckBidPrice")]
        public string IsCheckBidPrice { get; set; }
        /// <summary>
        /// 第一次检验否超出原始报价（大于或低于上轮） 01-》超过 ==》09
        /// </summary>
        [XmlIgnore]
        public bool IsOkCheckBidPrice
        {
            get
            {
                // Here an absent flag gives false, the opposite of IsOkBidPrice above, so a
                // missing check result reads as "not exceeded".
                if (string.IsNullOrEmpty(IsCheckBidPrice))
                {
                    return false;
                }
                else
                {
                    return IsCheckBidPrice.Equals("01");
                }
            }
        }

        /// <summary>
        /// 是否超过封顶价 01-》超过 ==》09
        /// </summary>
        [XmlAttribute("endBidPrice")]
        [JsonProperty("endBidPrice")]
        public string EndBidPrice { get; set; }


        /// <summary>
        /// 是否超过封顶价 01-》超过 ==》09
        /// </summary>
        [XmlIgnore]
        public bool IsendBidPrice
        {
            get
            {
                // A missing endBidPrice reads as not over the cap; only "01" returns true.
                if (string.IsNullOrEmpty(EndBidPrice))
                {
                    return false;
                }
                else
                {
                    return EndBidPrice.Equals("01");
                }
            }
        }

        /// <summary>
        /// 报价文件名
        /// </summary>
        [XmlAttribute("bidPriceFileName")]
        [JsonProperty("bidPriceFileName")]
        public string BidPriceFileName { get; set; }

        /// <summary>
        /// 报价转Excel的Url
        /// </summary>
        [XmlAttribute("bidPriceFileUrl")]
        [JsonProperty("bidPriceFileUrl")]
        public string BidPriceFileUrl { get; set; }

        /// <summary>
        /// 二次报价的Id，这个可能是评标的那个
        /// </summary>
        [XmlAttribute("reEvalVersion")]
        [JsonProperty("reEvalVersion")]
        public string ReEvalVersion { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [XmlAttribute("againEvaluateName")]
        [JsonProperty("againEvaluateName")]
        public string AgainEvaluateName { get; set; }

        /// <summary>
        /// 二次报价历史报价信息
        /// </summary>
        [XmlAttribute("priceHistoryStatus")]
        [JsonProperty("priceHistoryStatus")]
        public string PriceHistoryStatus { get; set; }

        /// <summary>
        /// 【招代要求】     投标人二次报价状态 -- 投标人是否二次报价:01-否；02-是
        /// </summary>
        [XmlElement("isZwrQuote")]
        [JsonProperty("isZwrQuote")]
        public string IsZwrQuote { get; set; }
        
    }

    /// <summary>
    /// One supplier's row in the factor table: its factor values plus supplier identity. SupplierId
    /// is a string here, not the int used in SecondPriceInfoForAllBidders, so values from the two
    /// models need converting before comparison.
    /// </summary>
    public class DetailModel
    {
        [JsonProperty("bidtOpenTenderOpeningBidSupplierItem")]
        public List<DetailViewModel> DetailViewModels { get; set; }

        [JsonProperty("supplierId")]
        public string supplierId { get; set; }

        [JsonProperty("supplierName")]
        public string supplierName { get; set; }

        [JsonProperty("mainId")]
        public string mainId { get; set; }

    }

    /// <summary>
    /// Inherits FactorName and FactorUnit from the header type, so each value row also carries the
    /// factor's name and unit.
    /// </summary>
    public class DetailViewModel : HeaderDetailModel
    {
        /// <summary>
        /// Declares Id again, hiding the base Id. This one binds to "factorId", while the inherited
        /// one binds to "id". Code that holds the object as a HeaderDetailModel reads the base
        /// property, which is a separate value.
        /// </summary>
        [JsonProperty("factorId")]
        public string Id { get; set; }


        /// <summary>
        /// 因素值
        /// </summary>
        [JsonProperty("factorValue")]
        public string FactorValue { get; set; }

        /// <summary>
        /// 因素类型 date数字 ，string为文字 ，money
        /// </summary>
        [JsonProperty("factorType")]
        public string FactorType { get; set; }
        /// <summary>
        /// //单位，如果factorUnit 为null 时，factorCurrency 作为单位
        /// </summary>
        [JsonProperty("factorCurrency")]
        public string FactorCurrency { get; set; }
    }

    /// <summary>
    /// One header row of the factor table. The JSON key that carries the list of these rows is set
    /// by the JsonProperty on SecondPriceDetailView.headerDetails.
    /// </summary>
    [JsonObject("bidtOpenTenderOpeningBidFactor")]
    public class HeaderDetailModel
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("factorName")]
        public string FactorName { get; set; }

        [JsonProperty("factorUnit")]
        public string FactorUnit { get; set; }
     
    }

    /// <summary>
    /// Pairs the header list with the supplier rows as two independent lists. The class keeps no
    /// link between a value and its header beyond the ids each row carries.
    /// </summary>
    public class SecondPriceDetailView
    {
        [JsonProperty("bidtOpenTenderOpeningBidFactor")]
        public List<HeaderDetailModel> headerDetails { get; set; }

         [JsonProperty("supplierDetailInfo")]
        public List<DetailModel> detailViewModels { get; set; }
    }

    public class SecondPriceViewModel
    {
        /// <summary>
        /// The property names here are lower-case but still bound explicitly, so renaming a
        /// property in C# does not change its JSON key.
        /// </summary>
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("packId")]
        public string packId { get; set; }

        [JsonProperty("stageId")]
        public string stageId { get; set; }

        /// <summary>
        /// offerTimes is a string in this model, whereas SecondPriceInfoForBidder.OfferTimes is an
        /// int, so the two are not directly interchangeable.
        /// </summary>
        [JsonProperty("offerTimes")]
        public string offerTimes { get; set; }

         /// <summary>
         /// The nested detail view holds both the factor headers and the per-supplier values for
         /// this stage and pack.
         /// </summary>
         [JsonProperty("bidOpeningDetailInfoVo")]
        public SecondPriceDetailView secondPriceDetailView{get;set;}
    }

    public class Supplier
    {
        /// <summary>
        /// Fields are XML elements rather than attributes, which lets BidPrice hold a nested
        /// object.
        /// </summary>
        [XmlElement("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }
        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// In XML the nested price object's children are named PriceItem and PriceItems, taken from
        /// SBidPriceInfo's property names. In JSON they are "priceItem" and "item", so the two
        /// formats use different names for the same data.
        /// </summary>
        [XmlElement("bidPrice")]
        [JsonProperty("bidPrice")]
        public SBidPriceInfo BidPrice { get; set; }
    }
}
