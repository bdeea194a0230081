/*
 * Defines string-based data holders for non-tender procurement records: bid status, bulletins and
 * their change entries, chapters, award notices, orders, payment and procurement file descriptors,
 * and order line items. Most properties carry matching XmlElement and JsonProperty names, so one
 * camelCase field name binds in both XmlSerializer and Json.NET. Where an attribute is missing,
 * that serializer falls back to the C# property name. Every value, including times, amounts and
 * status codes, stays a string and is never parsed or validated here. A few get-only properties
 * build display text from these fields. XmlSerializer skips them because they have no setter,
 * while Json.NET writes them when serializing and has nothing to set when reading.
 */
using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;

using System.Xml.Serialization;


namespace WELRITEC.ProjectManager.NonTender.Models
{
    /// <summary>
    /// Status record for one bid, with four fields mapped one-to-one to camelCase XML and JSON
    /// names. It has no XmlType attribute, so XmlSerializer uses the class name as its XML type
    /// name. BidTime is kept as raw text, so ordering or comparing bid times needs parsing by the
    /// caller.
    /// </summary>
    public class BidStatusOfBidType
    {
        /// <summary>
        /// 投标投包ID
        /// </summary>
        [XmlElement("bidId")]
        [JsonProperty("bidId")]
        public string BidId { get; set; }

        /// <summary>
        /// 投标时间
        /// </summary>
        [XmlElement("bidTime")]
        [JsonProperty("bidTime")]
        public string BidTime { get; set; }

        /// <summary>
        /// 投标类型
        /// </summary>
        [XmlElement("bidType")]
        [JsonProperty("bidType")]
        public string BidType { get; set; }

        /// <summary>
        /// 投标状态
        /// </summary>
        [XmlElement("bidStatus")]
        [JsonProperty("bidStatus")]
        public string BidStatus { get; set; }
    }

    /// <summary>
    /// One change entry of a bulletin; NonTenderBulletinInfo keeps a list of these in
    /// ChangeInfoList. Its fields (bizId, title, relDate, quoteEndTime, contentText, dowloadUrl,
    /// changeType) use the same wire names as the matching fields of NonTenderBulletinInfo. The
    /// attribute names, including the spelling dowloadUrl, are what bind incoming data, so changing
    /// any of them stops that field from being filled in both XML and JSON.
    /// </summary>
    [XmlType("changeInfo")]
    public class ChangeInfo
    {
        /// <summary>
        /// 业务ID
        /// </summary>
        [XmlElement("bizId")]
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        [XmlElement("relDate")]
        [JsonProperty("relDate")]
        public string RelDate { get; set; }

        /// <summary>
        /// 报价截止时间
        /// </summary>
        [XmlElement("quoteEndTime")]
        [JsonProperty("quoteEndTime")]
        public string QuoteEndTime { get; set; }

        /// <summary>
        /// 公告内容
        /// </summary>
        [XmlElement("contentText")]
        [JsonProperty("contentText")]
        public string ContentText { get; set; }

        /// <summary>
        /// 附件下载地址
        /// </summary>
        [XmlElement("dowloadUrl")]
        [JsonProperty("dowloadUrl")]
        public string DowloadUrl { get; set; }

        /// <summary>
        /// 变更类型
        /// </summary>
        [XmlElement("changeType")]
        [JsonProperty("changeType")]
        public string ChangeType { get; set; }
    }

    /// <summary>
    /// Node of a chapter tree: ParentId refers to another chapter's Id and Level holds the chapter
    /// level as text, and nothing here checks that the parent exists or that levels agree. The
    /// class has XmlElement names but no JsonProperty attributes, so Json.NET reads and writes the
    /// PascalCase property names (Id, Name, ParentId and so on) rather than the camelCase names
    /// used in XML.
    /// </summary>
    [XmlType("chapter")]
    public class Chapter
    {
        /// <summary>
        /// Value that other chapters point to through their ParentId; matching is plain string
        /// equality done by whatever builds the tree.
        /// </summary>
        [XmlElement("id")]
        public string Id { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("chapterType")]
        public string ChapterType { get; set; }

        /// <summary>
        /// Has no XmlElement attribute, so XmlSerializer reads and writes it under the element name
        /// PdfFile, unlike the camelCase names of the other fields in this class.
        /// </summary>
        public string PdfFile { get; set; }

        [XmlElement("title")]
        public string Title { get; set; }

        [XmlElement("tenderSection")]
        public string TenderSection { get; set; }

        /// <summary>
        /// 父节点ID
        /// </summary>
        [XmlElement("parentId")]
        public string ParentId { get; set; }

        /// <summary>
        /// 章节等级
        /// </summary>
        [XmlElement("level")]
        public string Level { get; set; }

        /// <summary>
        /// 是否需要答复
        /// </summary>
        [XmlElement("isNeedResponse")]
        public string IsNeedResponse { get; set; }

        /// <summary>
        /// 绑定章节类型
        /// </summary>
        [XmlElement("relChapterType")]
        public string RelChapterType { get; set; }
    }

    /// <summary>
    /// Schedule and content of a change bulletin. Every time field is a string whose documented
    /// layout (YYYY-MM-DD HH:MM) is not enforced, so code that compares or sorts these times must
    /// parse them first, and a value in another layout passes through unchanged. With no XmlType
    /// attribute the XML type name is the class name.
    /// </summary>
    public class NonChangeInfo
    {
        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 变更公告发布日期(YYYY-MM-DD HH:MM)
        /// </summary>
        [XmlElement("changeBulletinPublishTime")]
        [JsonProperty("changeBulletinPublishTime")]
        public string ChangeBulletinPublishTime { get; set; }

        /// <summary>
        /// 开始领取(答复会议召开时间)(YYYY-MM-DD HH:MM)
        /// </summary>
        [XmlElement("tenderDocumentReceiveStartTime")]
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }

        /// <summary>
        /// 结束领取(答复会议结束时间)(YYYY-MM-DD HH:MM)
        /// </summary>
        [XmlElement("tenderDocumentReceiveEndTime")]
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// 投标截止时间(文件递交截止时间)(YYYY-MM-DD HH:MM)
        /// </summary>
        [XmlElement("submitEndTime")]
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        /// <summary>
        /// 开标开始时间(YYYY-MM-DD HH:MM)
        /// </summary>
        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// 文件递交开始时间(YYYY-MM-DD HH:MM)
        /// </summary>
        [XmlElement("priceBidStartTime")]
        [JsonProperty("priceBidStartTime")]
        public string PriceBidStartTime { get; set; }

        /// <summary>
        /// 文件递交结束时间(YYYY-MM-DD HH:MM)
        /// </summary>
        [XmlElement("priceBidEndTime")]
        [JsonProperty("priceBidEndTime")]
        public string PriceBidEndTime { get; set; }

        /// <summary>
        /// 开评标开始时间(YYYY-MM-DD HH:MM)
        /// </summary>
        [XmlElement("priceBidOpeningTime")]
        [JsonProperty("priceBidOpeningTime")]
        public string PriceBidOpeningTime { get; set; }

        /// <summary>
        /// 变更公告ID
        /// </summary>
        [XmlElement("changedBulletinId")]
        [JsonProperty("changedBulletinId")]
        public string ChangedBulletinId { get; set; }

        /// <summary>
        /// 是否变更内容(0:是、1:否)
        /// </summary>
        [XmlElement("hasContentChange")]
        [JsonProperty("hasContentChange")]
        public string HasContentChange { get; set; }

        /// <summary>
        /// 变更内容
        /// </summary>
        [XmlElement("contentChangeInfo")]
        [JsonProperty("contentChangeInfo")]
        public string ContentChangeInfo { get; set; }
    }

    /// <summary>
    /// Award notice addressed to a supplier, linked to a package through PackId and to a winning
    /// result through WinningResultId. The property ToticeId binds to the wire name noticeId, so C#
    /// code uses ToticeId while XML and JSON payloads use noticeId.
    /// </summary>
    public class NonNoticeInfo
    {
        /// <summary>
        /// Carries no serialization attributes, so both XmlSerializer and Json.NET use the name No.
        /// By contrast, OrderInfo and ProcurementFile map their No to lowercase no.
        /// </summary>
        public string No { get; set; }

        /// <summary>
        /// 结果公告id
        /// </summary>
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string ToticeId { get; set; }

        /// <summary>
        /// 包ID
        /// </summary>
        [XmlElement("packId")]
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 通知书标题
        /// </summary>
        [XmlElement("noticeTitle")]
        [JsonProperty("noticeTitle")]
        public string NoticeTitle { get; set; }

        /// <summary>
        /// 采购人/供应商 联系人
        /// </summary>
        [XmlElement("contacts")]
        [JsonProperty("contacts")]
        public string Contacts { get; set; }

        /// <summary>
        /// 采购人/供应商 联系电话
        /// </summary>
        [XmlElement("contactsTelephone")]
        [JsonProperty("contactsTelephone")]
        public string ContactsTelephone { get; set; }

        /// <summary>
        /// 发送时间
        /// </summary>
        [XmlElement("sendTime")]
        [JsonProperty("sendTime")]
        public string SendTime { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        [XmlElement("supplierId")]
        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [XmlElement("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 尾递价成交结果ID
        /// </summary>
        [XmlElement("winningResultId")]
        [JsonProperty("winningResultId")]
        public string WinningResultId { get; set; }

        /// <summary>
        /// 通知书下载地址
        /// </summary>
        [XmlElement("noticeDownUrl")]
        [JsonProperty("noticeDownUrl")]
        public string NoticeDownUrl { get; set; }

        /// <summary>
        /// 通知书内容
        /// </summary>
        [XmlElement("noticeContext")]
        [JsonProperty("noticeContext")]
        public string NoticeContext { get; set; }

    }

    /// <summary>
    /// Bulletin record that mixes serialized fields with get-only display helpers
    /// (TenderNoAndTenderName, Type, Buyer, BuyerMemo). AttachmentList has XmlElement on a list, so
    /// XmlSerializer writes each attachment as a repeated attachmentList element with no wrapper.
    /// ChangeInfoList has only JsonProperty, so in XML it uses a wrapper element named after the
    /// property.
    /// </summary>
    [XmlType("nonTenderBulletinInfo")]
    public class NonTenderBulletinInfo
    {
        [XmlElement("tenderId")]
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        [XmlElement("contentText")]
        [JsonProperty("contentText")]
        public string ContentText { get; set; }

        [XmlElement("packId")]
        [JsonProperty("packId")]
        public string PackId { get; set; }

        [XmlElement("invitationPublishTime")]
        [JsonProperty("invitationPublishTime")]
        public string InvitationPublishTime { get; set; }

        [XmlElement("relDate")]
        [JsonProperty("relDate")]
        public string RelDate { get; set; }

        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// Builds the display title from TenderNo and TenderName. For example, TenderNo "A01" and
        /// TenderName "Road works" give "[A01]Road works". A null or empty TenderNo returns
        /// TenderName as is, which may itself be null.
        /// </summary>
        public string TenderNoAndTenderName
        {
            // Computed on each read and never stored, so it always reflects the current TenderNo
            // and TenderName.
            get
            {
                if (string.IsNullOrEmpty(TenderNo))
                {
                    return TenderName;
                }
                else
                {
                    // string.Format turns a null TenderName into an empty string, so a number with
                    // no name gives "[A01]".
                    return string.Format("[{0}]{1}", TenderNo, TenderName);
                }
            }

        }

        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType { get; set; }

        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        [XmlElement("buyersName")]
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }

        [XmlElement("agentName")]
        [JsonProperty("agentName")]
        public string AgentName { get; set; }

        [XmlElement("bizId")]
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        [XmlElement("buyerExecutorName")]
        [JsonProperty("buyerExecutorName")]
        public string BuyerExecutorName { get; set; }

        [XmlElement("isOperation")]
        [JsonProperty("isOperation")]
        public string IsOperation { get; set; }

        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }


        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }
        /// <summary>
        /// 公告标题
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 附件列表
        /// </summary>
        [XmlElement("attachmentList")]
        [JsonProperty("attachmentList")]
        public List<AttachmentFile> AttachmentList { get; set; }

        /// <summary>
        /// Returns the fixed label 询价 for every instance, whatever TenderMethod or TenderType
        /// contain.
        /// </summary>
        public string Type { get { return "询价"; } }

        /// <summary>
        /// Mirrors BuyersName, so it is null whenever buyersName was absent from the input.
        /// </summary>
        public string Buyer { get { return BuyersName; } }

        /// <summary>
        /// Constant caption text that does not depend on any field of the instance.
        /// </summary>
        public string BuyerMemo { get { return "采购人:"; } }

        /// <summary>
        /// 报价截止时间
        /// </summary>
        [XmlElement("quoteEndTime")]
        [JsonProperty("quoteEndTime")]
        public string QuoteEndTime { get; set; }

        /// <summary>
        /// 附件下载地址
        /// </summary>
        [XmlElement("dowloadUrl")]
        [JsonProperty("dowloadUrl")]
        public string DowloadUrl { get; set; }

        /// <summary>
        /// 变更类型
        /// </summary>
        [XmlElement("changeType")]
        [JsonProperty("changeType")]
        public string ChangeType { get; set; }

        /// <summary>
        /// 变更详情
        /// </summary>
        [JsonProperty("changeInfoList")]
        public List<ChangeInfo> ChangeInfoList { get; set; }
    }

    /// <summary>
    /// Purchase order with billing, delivery, package, project and supplier references. Codes such
    /// as OrderStatus, TenderMethod and IsPushContract stay raw strings. The matching properties
    /// ending in Str turn them into Chinese labels by exact string comparison and return an empty
    /// string for any other value, null included. Amounts such as OrderTotalMoney are text as well,
    /// so totals need parsing before any arithmetic.
    /// </summary>
    [XmlType("orderInfo")]
    public class OrderInfo
    {

        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("no")]
        [JsonProperty("no")]
        public string No { get; set; }
        /// <summary>
        /// 废单原因
        /// </summary>
        [XmlElement("abolishReason")]
        [JsonProperty("abolishReason")]
        public string AbolishReason { get; set; }

        /// <summary>
        /// 废单时间
        /// </summary>
        [XmlElement("abolishTime")]
        [JsonProperty("abolishTime")]
        public string AbolishTime { get; set; }

        /// <summary>
        /// 委托单位部门ID
        /// </summary>
        [XmlElement("agentDepartId")]
        [JsonProperty("agentDepartId")]
        public string AgentDepartId { get; set; }

        /// <summary>
        /// 委托单位部门名称
        /// </summary>
        [XmlElement("agentDepartName")]
        [JsonProperty("agentDepartName")]
        public string AgentDepartName { get; set; }

        /// <summary>
        /// 开户账号
        /// </summary>
        [XmlElement("billingAccountNo")]
        [JsonProperty("billingAccountNo")]
        public string BillingAccountNo { get; set; }

        /// <summary>
        /// 开户地址
        /// </summary>
        [XmlElement("billingAddress")]
        [JsonProperty("billingAddress")]
        public string BillingAddress { get; set; }

        /// <summary>
        /// 开户银行
        /// </summary>
        [XmlElement("billingBank")]
        [JsonProperty("billingBank")]
        public string BillingBank { get; set; }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [XmlElement("billingDutyParagraph")]
        [JsonProperty("billingDutyParagraph")]
        public string BillingDutyParagraph { get; set; }

        /// <summary>
        /// 是否需开发票:1是0否
        /// </summary>
        [XmlElement("billingRemarks")]
        [JsonProperty("billingRemarks")]
        public string BillingRemarks { get; set; }

        /// <summary>
        /// 开户人电话
        /// </summary>
        [XmlElement("billingTel")]
        [JsonProperty("billingTel")]
        public string BillingTel { get; set; }

        /// <summary>
        /// 开票类型：0-个人 1-企业
        /// </summary>
        [XmlElement("billingType")]
        [JsonProperty("billingType")]
        public string BillingType { get; set; }

        /// <summary>
        /// 接单时间
        /// </summary>
        [XmlElement("confirmTime")]
        [JsonProperty("confirmTime")]
        public string ConfirmTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 报价单位
        /// </summary>
        [XmlElement("currency")]
        [JsonProperty("currency")]
        public string Currency { get; set; }

        /// <summary>
        /// 收货地址
        /// </summary>
        [XmlElement("deliveryAddress")]
        [JsonProperty("deliveryAddress")]
        public string DeliveryAddress { get; set; }

        /// <summary>
        /// 收获地点行政地区编码
        /// </summary>
        [XmlElement("deliveryAreaCode")]
        [JsonProperty("deliveryAreaCode")]
        public string DeliveryAreaCode { get; set; }

        /// <summary>
        /// 收获地点行政地区名称
        /// </summary>
        [XmlElement("deliveryAreaName")]
        [JsonProperty("deliveryAreaName")]
        public string DeliveryAreaName { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 内部意见
        /// </summary>
        [XmlElement("internalOpinion")]
        [JsonProperty("internalOpinion")]
        public string InternalOpinion { get; set; }

        /// <summary>
        /// 是否推送合同
        /// </summary>
        [XmlElement("isPushContract")]
        [JsonProperty("isPushContract")]
        public string IsPushContract { get; set; }

        /// <summary>
        /// Exact ordinal match only. "00" gives 否 and "0" gives 是. Any other value, such as "1",
        /// "01", null or padded text like " 0", gives an empty string.
        /// </summary>
        public string IsPushContractStr
        {
            get
            {
                // "00" is tested before "0". Since == compares whole strings, the order does not
                // change the result; each branch matches exactly one value.
                if (IsPushContract == "00")
                {
                    return "否";
                }
                else if (IsPushContract == "0")
                {
                    return "是";
                }
                else{
                    return "";
                }
            }
        }

        /// <summary>
        /// 成交记录编号
        /// </summary>
        [XmlElement("negRecordCode")]
        [JsonProperty("negRecordCode")]
        public string NegRecordCode { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        [XmlElement("orderCode")]
        [JsonProperty("orderCode")]
        public string OrderCode { get; set; }

        /// <summary>
        /// 订单名称
        /// </summary>
        [XmlElement("orderName")]
        [JsonProperty("orderName")]
        public string OrderName { get; set; }

        /// <summary>
        /// 订单状态 09-已确认,  04-待确认,  05-废单,  20-执行中,  21-已完成 ''
        /// 未确认，已确认，已交货，验收完成，已完结，执行中
        /// </summary>
        [XmlElement("orderStatus")]
        [JsonProperty("orderStatus")]
        public string OrderStatus { get; set; }

        /// <summary>
        /// Of the codes listed on OrderStatus, only 09, 04 and 05 get labels here. Codes 20 and 21
        /// fall through to an empty string, as do null and unknown codes.
        /// </summary>
        public string OrderStatusStr
        {
            get
            {
                // Compares whole strings, so "9" or " 09" does not match and yields an empty
                // string.
                if (OrderStatus == "09")
                {
                    return "已接单";
                }
                else if (OrderStatus == "04")
                {
                    return "待接单";
                }
                else if (OrderStatus == "05")
                {
                    return "已废单";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 付款条件
        /// </summary>
        [XmlElement("orderTerms")]
        [JsonProperty("orderTerms")]
        public string OrderTerms { get; set; }

        /// <summary>
        /// 订单总金额
        /// </summary>
        [XmlElement("orderTotalMoney")]
        [JsonProperty("orderTotalMoney")]
        public string OrderTotalMoney { get; set; }

        /// <summary>
        /// 包ID
        /// </summary>
        [XmlElement("packId")]
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 包名称
        /// </summary>
        [XmlElement("packName")]
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 包编号
        /// </summary>
        [XmlElement("packNo")]
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 采购单位部门ID
        /// </summary>
        [XmlElement("purchaseDepartId")]
        [JsonProperty("purchaseDepartId")]
        public string PurchaseDepartId { get; set; }

        /// <summary>
        /// 采购单位部门名称
        /// </summary>
        [XmlElement("purchaseDepartName")]
        [JsonProperty("purchaseDepartName")]
        public string PurchaseDepartName { get; set; }

        /// <summary>
        /// 来源类型
        /// </summary>
        [XmlElement("sourceType")]
        [JsonProperty("sourceType")]
        public string SourceType { get; set; }

        /// <summary>
        /// 履约阶段ID
        /// </summary>
        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        [XmlElement("tenderId")]
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 采购方式 11 询价 12 单一来源  13 竞争性谈判
        /// </summary>
        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }

        /// <summary>
        /// Maps the procurement-method code to its label: "11" gives 询价, "12" gives 单一来源 and "13"
        /// gives 竞争性谈判. Because string == is ordinal and exact, "11 " with a trailing space or the
        /// number-like "011" also yield an empty string.
        /// </summary>
        public string TenderMethodStr
        {
            get
            {
                if (TenderMethod == "11")
                {
                    return "询价";
                }
                else if (TenderMethod == "12")
                {
                    return "单一来源";
                }
                else if (TenderMethod == "13")
                {
                    return "竞争性谈判";
                }
                else 
                {
                    // Fallback for null, empty and unlisted codes, so callers can bind the result
                    // directly without a null check.
                    return "";
                }

            }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 采购组织方式类型 0-混合调整 1-批量集中 2-部门集中 3-分散采购
        /// </summary>
        [XmlElement("tenderOrgMethod")]
        [JsonProperty("tenderOrgMethod")]
        public string TenderOrgMethod { get; set; }

        /// <summary>
        /// 成交供应商编码
        /// </summary>
        [XmlElement("winningDepartId")]
        [JsonProperty("winningDepartId")]
        public string WinningDepartId { get; set; }

        /// <summary>
        /// 成交供应商名称
        /// </summary>
        [XmlElement("winningDepartName")]
        [JsonProperty("winningDepartName")]
        public string WinningDepartName { get; set; }

    }
    /// <summary>
    /// Two file-type codes and a file ID, all raw text. FileTypeAttment and FileTypeContent
    /// document the same code set (1, 2 and 3) but bind to separate element names, so each is
    /// filled only from its own field.
    /// </summary>
    [XmlType("paymentInfo")]
    public class PaymentInfo
    {
        /// <summary>
        /// 附件类型1--交易文件(代理机构)2--交易文件(二级供应商 采购人) 3--成交结果通知书
        /// </summary>
        [XmlElement("fileTypeAttment")]
        [JsonProperty("fileTypeAttment")]
        public string FileTypeAttment { get; set; }

        /// <summary>
        /// 附件类型1--交易文件(代理机构)2--交易文件(二级供应商 采购人) 3--成交结果通知书
        /// </summary>
        [XmlElement("fileTypeContent")]
        [JsonProperty("fileTypeContent")]
        public string FileTypeContent { get; set; }

        /// <summary>
        /// Bound to procfileId and stored as received. Nothing here links it to a ProcurementFile
        /// instance.
        /// </summary>
        [XmlElement("procfileId")]
        [JsonProperty("procfileId")]
        public string ProcfileId { get; set; }
    }
    /// <summary>
    /// Metadata of a stored file. Its name (Title) and extension (Extend) are kept apart and joined
    /// by TitleStr, while Path and Mode describe where and how the file is stored, and Status stays
    /// raw text.
    /// </summary>
    [XmlType("procurementFile")]
    public class ProcurementFile
    {
        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("no")]
        [JsonProperty("no")]
        public string No { get; set; }
        /// <summary>
        /// 文件id
        /// </summary>
        [XmlElement("fileId")]
        [JsonProperty("fileId")]
        public string FileId { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Joins name and extension with a dot. For example, Title "合同" and Extend "pdf" give
        /// "合同.pdf".
        /// </summary>
        public string TitleStr
        {
            get 
            {
                // A null or empty Title gives an empty string even when Extend is set. A Title
                // with a null Extend gives a trailing dot, e.g. "合同.", because string.Format
                // writes null as empty.
                if (!string.IsNullOrEmpty(Title))
                {
                    return string.Format("{0}{1}{2}", Title, ".", Extend);
                }
                else return "";
            }
        }

        /// <summary>
        /// 文件后缀名
        /// </summary>
        [XmlElement("extend")]
        [JsonProperty("extend")]
        public string Extend { get; set; }

        /// <summary>
        /// 业务领域 cg.cgwj 采购文件
        /// </summary>
        [XmlElement("fileType")]
        [JsonProperty("fileType")]
        public string FileType { get; set; }

        /// <summary>
        /// 业务id  项目id
        /// </summary>
        [XmlElement("bizId")]
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        [XmlElement("path")]
        [JsonProperty("path")]
        public string Path { get; set; }

        /// <summary>
        /// 保存方式 0 fastdfs 1 mysql 'cg.cgwj'
        /// </summary>
        [XmlElement("mode")]
        [JsonProperty("mode")]
        public string Mode { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [XmlElement("status")]
        [JsonProperty("status")]
        public string Status { get; set; }
    }

    /// <summary>
    /// One order line item, tied to its order by OrderId and numbered by Id and LineItemNumber.
    /// Quantity, UnitPrice and TaxRate are strings, so any price or tax arithmetic needs parsing by
    /// the caller, and nothing here computes a line total.
    /// </summary>
    [XmlType("productInfo")]
    public class ProductInfo
    {
        /// <summary>
        /// 商品类参
        /// </summary>
        [XmlElement("commodityParameter")]
        [JsonProperty("commodityParameter")]
        public string  CommodityParameter { get; set; }

        /// <summary>
        /// 交货期/工期
        /// </summary>
        [XmlElement("deliveryTime")]
        [JsonProperty("deliveryTime")]
        public string DeliveryTime { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }


        /// <summary>
        /// 行项目号
        /// </summary>
        [XmlElement("lineItemNumber")]
        [JsonProperty("lineItemNumber")]
        public string LineItemNumber { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        [XmlElement("orderId")]
        [JsonProperty("orderId")]
        public string OrderId { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        [XmlElement("productBrand")]
        [JsonProperty("productBrand")]
        public string ProductBrand { get; set; }

        /// <summary>
        /// 标的物类型
        /// </summary>
        [XmlElement("productCategory")]
        [JsonProperty("productCategory")]
        public string ProductCategory { get; set; }

        /// <summary>
        /// Maps the subject-matter code to its label: "01" gives 货物, "02" gives 施工 and "03" gives
        /// 服务. It uses the same exact-match pattern as the Str properties of OrderInfo, so "1",
        /// null or any unlisted code give an empty string.
        /// </summary>
        public string ProductCategoryStr { 
            get 
            {
                // The branches test "02" before "01". Each test is an exact whole-string match, so
                // the order does not change which label is returned.
                if (ProductCategory == "02")
                {
                    return "施工";
                }
                else if (ProductCategory == "01")
                {
                    return "货物";
                }
                else if (ProductCategory == "03")
                {
                    return "服务";
                }
                else
                {
                    return "";
                }
            } }

        /// <summary>
        /// 商品描述
        /// </summary>
        [XmlElement("productDescribe")]
        [JsonProperty("productDescribe")]
        public string ProductDescribe { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        [XmlElement("productModel")]
        [JsonProperty("productModel")]
        public string ProductModel { get; set; }

        /// <summary>
        /// 标的物名称
        /// </summary>
        [XmlElement("productName")]
        [JsonProperty("productName")]
        public string ProductName { get; set; }

        /// <summary>
        /// 产品编码
        /// </summary>
        [XmlElement("productNo")]
        [JsonProperty("productNo")]
        public string ProductNo { get; set; }

        /// <summary>
        /// 标的物规格
        /// </summary>
        [XmlElement("packId")]
        [JsonProperty("packId")]
        public string ProductSpecs { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [XmlElement("quantity")]
        [JsonProperty("quantity")]
        public string Quantity { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        [XmlElement("taxRate")]
        [JsonProperty("taxRate")]
        public string TaxRate { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [XmlElement("unit")]
        [JsonProperty("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        [XmlElement("unitPrice")]
        [JsonProperty("unitPrice")]
        public string UnitPrice { get; set; }
    }
}
