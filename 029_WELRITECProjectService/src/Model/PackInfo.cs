using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Comm.Library;
using Comm.Library.FileTransferV3;
using Newtonsoft.Json;
using WELRITEC.AttachmentModels;
using WELRITEC.BiddingDocumentsService.Model;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 分标（标段/包）信息：平台返回的分标数据，以及各界面在其上记录的显示与下载状态
    /// </summary>
    [XmlType("packInfo")]
    public class PackInfo
    {
        /// <summary>
        /// 分标ID
        /// </summary>
        [XmlElement("packId")]
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 分标编号
        /// </summary>
        [XmlElement("packCode")]
        [JsonProperty("packCode")]
        public string PackCode { get; set; }

        /// <summary>
        /// 分标序号
        /// </summary>
        [XmlElement("packNo")]
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 分标名称
        /// </summary>
        [XmlElement("packName")]
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 招标项目编号
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 招标项目编码尾数
        /// </summary>
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 招标项目名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 招标方式
        /// </summary>
        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }

        /// <summary>
        /// 阶段ID
        /// </summary>
        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 预登记阶段ID
        /// </summary>
        [XmlElement("preStageId")]
        [JsonProperty("preStageId")]
        public string PreStageId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 公告ID
        /// </summary>
        [XmlElement("bulletinId")]
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 采购文件ID
        /// </summary>
        [XmlElement("procfileId")]
        [JsonProperty("procfileId")]
        public string ProcfileId { get; set; }

        /// <summary>
        /// 招标文件版本
        /// </summary>
        [XmlElement("documentVersion")]
        [JsonProperty("documentVersion")]
        public string DocumentVersion { get; set; }

        /// <summary>
        /// 招标文件是否变更 01：是
        /// </summary>
        [XmlElement("documentHasChange")]
        [JsonProperty("documentHasChange")]
        public string DocumentHasChange { get; set; }

        /// <summary>
        /// 招标文件变更时间
        /// </summary>
        [XmlElement("biddingFileChangedTime")]
        [JsonProperty("biddingFileChangedTime")]
        public string BiddingFileChangedTime { get; set; }

        /// <summary>
        /// 预登记文件变更时间
        /// </summary>
        [XmlElement("preBiddingFileChangedTime")]
        [JsonProperty("preBiddingFileChangedTime")]
        public string PreBiddingFileChangedTime { get; set; }

        /// <summary>
        /// 是否已登记（登记审核状态）
        /// </summary>
        [XmlElement("isSignUp")]
        [JsonProperty("isSignUp")]
        public string IsSignUp { get; set; }

        /// <summary>
        /// 是否已预登记
        /// </summary>
        [XmlElement("preIsSignUp")]
        [JsonProperty("preIsSignUp")]
        public string PreIsSignUp { get; set; }

        /// <summary>
        /// 登记ID
        /// </summary>
        [XmlElement("signId")]
        [JsonProperty("signId")]
        public string SignId { get; set; }

        /// <summary>
        /// 登记状态
        /// </summary>
        [XmlElement("signupStatus")]
        [JsonProperty("signupStatus")]
        public string SignupStatus { get; set; }

        /// <summary>
        /// 登记开始时间
        /// </summary>
        [XmlElement("signupStartTime")]
        [JsonProperty("signupStartTime")]
        public string SignupStartTime { get; set; }

        /// <summary>
        /// 登记截止时间
        /// </summary>
        [XmlElement("signupEndTime")]
        [JsonProperty("signupEndTime")]
        public string SignupEndTime { get; set; }

        /// <summary>
        /// 是否需要登记
        /// </summary>
        [XmlElement("isNeedSignup")]
        [JsonProperty("isNeedSignup")]
        public string IsNeedSignup { get; set; }

        /// <summary>
        /// 投标状态 00：未投标 01：已投标 02：已撤标
        /// </summary>
        [XmlElement("bidStatus")]
        [JsonProperty("bidStatus")]
        public string BidStatus { get; set; }

        /// <summary>
        /// 投标开始时间
        /// </summary>
        [XmlElement("bidStartTime")]
        [JsonProperty("bidStartTime")]
        public string BidStartTime { get; set; }

        /// <summary>
        /// 投标截止时间
        /// </summary>
        [XmlElement("bidEndTime")]
        [JsonProperty("bidEndTime")]
        public string BidEndTime { get; set; }

        public string BidEndTimeToMinutes { get { return DateTimeConvert.ToMinutes(BidEndTime); } }

        /// <summary>
        /// 预登记投标截止时间
        /// </summary>
        [XmlElement("preBidEndTime")]
        [JsonProperty("preBidEndTime")]
        public string PreBidEndTime { get; set; }

        public string PreBidEndTimeToMinutes { get { return DateTimeConvert.ToMinutes(PreBidEndTime); } }

        /// <summary>
        /// 投标文件递交截止时间
        /// </summary>
        [XmlElement("submitEndTime")]
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        /// <summary>
        /// 提疑截止时间
        /// </summary>
        [XmlElement("submitQuestionsEndTime")]
        [JsonProperty("submitQuestionsEndTime")]
        public string SubmitQuestionsEndTime { get; set; }

        /// <summary>
        /// 异议截止时间
        /// </summary>
        [XmlElement("objectionEndTime")]
        [JsonProperty("objectionEndTime")]
        public string ObjectionEndTime { get; set; }

        /// <summary>
        /// 开标时间
        /// </summary>
        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// （经济标）开标时间
        /// </summary>
        [XmlElement("openingTime")]
        [JsonProperty("openingTime")]
        public string OpeningTime { get; set; }

        /// <summary>
        /// 商务技术标开标时间
        /// </summary>
        [XmlElement("technicalOpeningTime")]
        [JsonProperty("technicalOpeningTime")]
        public string TechnicalOpeningTime { get; set; }

        /// <summary>
        /// 开标状态 01：已开标
        /// </summary>
        [XmlElement("openingStatus")]
        [JsonProperty("openingStatus")]
        public string OpeningStatus { get; set; }

        /// <summary>
        /// 商务技术标开标状态 01：已开标
        /// </summary>
        [XmlElement("technicalOpeningStatus")]
        [JsonProperty("technicalOpeningStatus")]
        public string TechnicalOpeningStatus { get; set; }

        /// <summary>
        /// 供应商是否参加开标
        /// </summary>
        [XmlElement("supplierOpeningStatus")]
        [JsonProperty("supplierOpeningStatus")]
        public string SupplierOpeningStatus { get; set; }

        /// <summary>
        /// 供应商是否参加商务技术标开标
        /// </summary>
        [XmlElement("supplierTechnicalOpeningStatus")]
        [JsonProperty("supplierTechnicalOpeningStatus")]
        public string SupplierTechnicalOpeningStatus { get; set; }

        /// <summary>
        /// 开标结果是否确认 01：是
        /// </summary>
        [XmlElement("openingResultIsOk")]
        [JsonProperty("openingResultIsOk")]
        public string OpeningResultIsOk { get; set; }

        /// <summary>
        /// 商务技术标开标结果是否确认 01：是
        /// </summary>
        [XmlElement("technicalOpeningResultIsOk")]
        [JsonProperty("technicalOpeningResultIsOk")]
        public string TechnicalOpeningResultIsOk { get; set; }

        /// <summary>
        /// 开标解密时间
        /// </summary>
        [XmlElement("openingDecryptionTime")]
        [JsonProperty("openingDecryptionTime")]
        public string OpeningDecryptionTime { get; set; }

        /// <summary>
        /// 商务技术标解密时间
        /// </summary>
        [XmlElement("technicalopeningDecryptionTime")]
        [JsonProperty("technicalopeningDecryptionTime")]
        public string TechnicalopeningDecryptionTime { get; set; }

        /// <summary>
        /// 开标记录确认状态 00：待确认 01：通过 02：不通过
        /// </summary>
        [XmlElement("bidOpeningResultConfirmStatus")]
        [JsonProperty("bidOpeningResultConfirmStatus")]
        public string BidOpeningResultConfirmStatus { get; set; }

        /// <summary>
        /// 是否两阶段开标 01：是
        /// </summary>
        [XmlElement("isTwoBidOpening")]
        [JsonProperty("isTwoBidOpening")]
        public string IsTwoBidOpening { get; set; }

        /// <summary>
        /// 是否已提交报价 00：否
        /// </summary>
        [XmlElement("isSubmitBidPrice")]
        [JsonProperty("isSubmitBidPrice")]
        public string IsSubmitBidPrice { get; set; }

        /// <summary>
        /// 二阶段是否已开始 01：是
        /// </summary>
        [XmlElement("isStartTwoStage")]
        [JsonProperty("isStartTwoStage")]
        public string IsStartTwoStage { get; set; }

        /// <summary>
        /// 是否公共标段 01：是
        /// </summary>
        [XmlElement("isPublicSing")]
        [JsonProperty("isPublicSing")]
        public string IsPublicSing { get; set; }

        /// <summary>
        /// 是否远程开标 1/01：开启
        /// </summary>
        [XmlElement("isRemoteOpening")]
        [JsonProperty("isRemoteOpening")]
        public string IsRemoteOpening { get; set; }

        /// <summary>
        /// 项目分类（01：有浮动系数时开标后可抽取随机数，188）
        /// </summary>
        [XmlElement("projectClassification")]
        [JsonProperty("projectClassification")]
        public string ProjectClassification { get; set; }

        /// <summary>
        /// 是否有浮动系数 01：有
        /// </summary>
        [XmlElement("hasFloatingRate")]
        [JsonProperty("hasFloatingRate")]
        public string HasFloatingRate { get; set; }

        /// <summary>
        /// 投标文件解密方式 01：服务器证书解密
        /// </summary>
        [XmlElement("bidDocumentDecryptionMethod")]
        [JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get; set; }

        /// <summary>
        /// 投标文件总大小是否限制 1：限制
        /// </summary>
        [XmlElement("bidFileTotalSizeLimit")]
        [JsonProperty("bidFileTotalSizeLimit")]
        public string BidFileTotalSizeLimit { get; set; }

        /// <summary>
        /// 是否放弃投标
        /// </summary>
        [XmlElement("isGiveUpBid")]
        [JsonProperty("isGiveUpBid")]
        public string IsGiveUpBid { get; set; }

        /// <summary>
        /// 是否包含不公开投标
        /// </summary>
        [XmlElement("isIncludeNotPublicBid")]
        [JsonProperty("isIncludeNotPublicBid")]
        public string IsIncludeNotPublicBid { get; set; }

        /// <summary>
        /// 是否智能评标
        /// </summary>
        [XmlElement("isIntelligentEval")]
        [JsonProperty("isIntelligentEval")]
        public string IsIntelligentEval { get; set; }

        /// <summary>
        /// 是否商务智能审查
        /// </summary>
        [XmlElement("isIntelligentReview")]
        [JsonProperty("isIntelligentReview")]
        public string IsIntelligentReview { get; set; }

        /// <summary>
        /// 是否发票核验
        /// </summary>
        [XmlElement("isInvoiceVerification")]
        [JsonProperty("isInvoiceVerification")]
        public string IsInvoiceVerification { get; set; }

        /// <summary>
        /// 是否报价 00：否
        /// </summary>
        [XmlElement("isZwrQuote")]
        [JsonProperty("isZwrQuote")]
        public string IsZwrQuote { get; set; }

        /// <summary>
        /// 最高投标限价
        /// </summary>
        [XmlElement("limitPrice")]
        [JsonProperty("limitPrice")]
        public string LimitPrice { get; set; }

        /// <summary>
        /// 项目负责人
        /// </summary>
        [XmlElement("projectLeader")]
        [JsonProperty("projectLeader")]
        public string ProjectLeader { get; set; }

        /// <summary>
        /// 项目负责人电话
        /// </summary>
        [XmlElement("projectLeaderTel")]
        [JsonProperty("projectLeaderTel")]
        public string ProjectLeaderTel { get; set; }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        [XmlElement("emailAddress")]
        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// 是否收取文件费 0否 1是
        /// </summary>
        [XmlElement("isSaleDocfee")]
        [JsonProperty("isSaleDocfee")]
        public string IsSaleDocfee { get; set; }

        /// <summary>
        /// 预登记是否收取文件费
        /// </summary>
        [XmlElement("preIsSaleDocfee")]
        [JsonProperty("preIsSaleDocfee")]
        public string PreIsSaleDocfee { get; set; }

        /// <summary>
        /// 是否有投标文件
        /// </summary>
        [XmlElement("isHaveBidDoc")]
        [JsonProperty("isHaveBidDoc")]
        public string IsHaveBidDoc { get; set; }

        /// <summary>
        /// 预登记是否有投标文件
        /// </summary>
        [XmlElement("preIsHaveBidDoc")]
        [JsonProperty("preIsHaveBidDoc")]
        public string PreIsHaveBidDoc { get; set; }

        /// <summary>
        /// 文件费缴纳状态 01已提交 02已确认 03不通过
        /// </summary>
        [XmlElement("bidDocPayStatus")]
        [JsonProperty("bidDocPayStatus")]
        public string BidDocPayAuditStatus { get; set; }

        /// <summary>
        /// 预登记文件费缴纳状态
        /// </summary>
        [XmlElement("preBidDocPayStatus")]
        [JsonProperty("preBidDocPayStatus")]
        public string PreBidDocPayAuditStatus { get; set; }

        /// <summary>
        /// 文件费支付状态说明
        /// </summary>
        [XmlElement("bidDocPayStatusMemo")]
        [JsonProperty("bidDocPayStatusMemo")]
        public string BidDocPayStatusMemo { get; set; }

        /// <summary>
        /// 预登记文件费支付状态说明
        /// </summary>
        [XmlElement("preBidDocPayStatusMemo")]
        [JsonProperty("preBidDocPayStatusMemo")]
        public string PreBidDocPayStatusMemo { get; set; }

        /// <summary>
        /// 文件费订单号
        /// </summary>
        [XmlElement("bidDocFeeOrderNo")]
        [JsonProperty("bidDocFeeOrderNo")]
        public string BidDocFeeOrderNo { get; set; }

        /// <summary>
        /// 预登记文件费订单号
        /// </summary>
        [XmlElement("preBidDocFeeOrderNo")]
        [JsonProperty("preBidDocFeeOrderNo")]
        public string PreBidDocFeeOrderNo { get; set; }

        /// <summary>
        /// 采购文件出售开始时间
        /// </summary>
        [XmlElement("docSaleStartTime")]
        [JsonProperty("docSaleStartTime")]
        public string DocSaleStartTime { get; set; }

        public string DocSaleStartTimeToMinutes { get { return DateTimeConvert.ToMinutes(DocSaleStartTime); } }

        /// <summary>
        /// 采购文件出售截止时间
        /// </summary>
        [XmlElement("docSaleEndTime")]
        [JsonProperty("docSaleEndTime")]
        public string DocSaleEndTime { get; set; }

        public string DocSaleEndTimeToMinutes { get { return DateTimeConvert.ToMinutes(DocSaleEndTime); } }

        /// <summary>
        /// 预登记采购文件出售开始时间
        /// </summary>
        [XmlElement("preDocSaleStartTime")]
        [JsonProperty("preDocSaleStartTime")]
        public string PreDocSaleStartTime { get; set; }

        public string PreDocSaleStartTimeToMinutes { get { return DateTimeConvert.ToMinutes(PreDocSaleStartTime); } }

        /// <summary>
        /// 预登记采购文件出售截止时间
        /// </summary>
        [XmlElement("preDocSaleEndTime")]
        [JsonProperty("preDocSaleEndTime")]
        public string PreDocSaleEndTime { get; set; }

        public string PreDocSaleEndTimeToMinutes { get { return DateTimeConvert.ToMinutes(PreDocSaleEndTime); } }

        /// <summary>
        /// 采购文件下载开始时间
        /// </summary>
        [XmlElement("docDownloadStartTime")]
        [JsonProperty("docDownloadStartTime")]
        public string DocDownloadStartTime { get; set; }

        public string DocDownloadStartTimeToMinutes { get { return DateTimeConvert.ToMinutes(DocDownloadStartTime); } }

        /// <summary>
        /// 采购文件下载截止时间
        /// </summary>
        [XmlElement("docDownloadEndTime")]
        [JsonProperty("docDownloadEndTime")]
        public string DocDownloadEndTime { get; set; }

        public string DocDownloadEndTimeToMinutes { get { return DateTimeConvert.ToMinutes(DocDownloadEndTime); } }

        /// <summary>
        /// 预登记采购文件下载开始时间
        /// </summary>
        [XmlElement("preDocDownloadStartTime")]
        [JsonProperty("preDocDownloadStartTime")]
        public string PreDocDownloadStartTime { get; set; }

        public string PreDocDownloadStartTimeToMinutes { get { return DateTimeConvert.ToMinutes(PreDocDownloadStartTime); } }

        /// <summary>
        /// 预登记采购文件下载截止时间
        /// </summary>
        [XmlElement("preDocDownloadEndTime")]
        [JsonProperty("preDocDownloadEndTime")]
        public string PreDocDownloadEndTime { get; set; }

        public string PreDocDownloadEndTimeToMinutes { get { return DateTimeConvert.ToMinutes(PreDocDownloadEndTime); } }

        /// <summary>
        /// 标书价格
        /// </summary>
        [XmlElement("packPrice")]
        [JsonProperty("packPrice")]
        public string PackPrice { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [XmlElement("price")]
        [JsonProperty("price")]
        public string Price { get; set; }

        /// <summary>
        /// 价格单位
        /// </summary>
        [XmlElement("bidPriceUnit")]
        [JsonProperty("bidPriceUnit")]
        public string BidPriceUnit { get; set; }

        /// <summary>
        /// 文件售价
        /// </summary>
        [XmlElement("documentPrice")]
        [JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }

        /// <summary>
        /// 文件售价说明
        /// </summary>
        [XmlElement("documentPriceMsg")]
        [JsonProperty("documentPriceMsg")]
        public string DocumentPriceMsg { get; set; }

        /// <summary>
        /// 币种编码
        /// </summary>
        [XmlElement("currencyCode")]
        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// 币种
        /// </summary>
        [XmlElement("currencyName")]
        [JsonProperty("currencyName")]
        public string CurrencyName { get; set; }

        /// <summary>
        /// 支付状态 03：已支付
        /// </summary>
        [XmlElement("payStatus")]
        [JsonProperty("payStatus")]
        public string PayStatus { get; set; }

        /// <summary>
        /// 支付方式 02：线下
        /// </summary>
        [XmlElement("payType")]
        [JsonProperty("payType")]
        public string PayType { get; set; }

        /// <summary>
        /// 平台费支付状态 01：已支付
        /// </summary>
        [XmlElement("platformPayStatus")]
        [JsonProperty("platformPayStatus")]
        public string PlatformPayStatus { get; set; }

        /// <summary>
        /// 免费文件领取状态 01：已领取
        /// </summary>
        [XmlElement("freeDocumentPricePayStatus")]
        [JsonProperty("freeDocumentPricePayStatus")]
        public string FreeDocumentPricePayStatus { get; set; }

        /// <summary>
        /// 是否收取平台服务费 01：是
        /// </summary>
        [XmlElement("isSaleBidServicefee")]
        [JsonProperty("isSaleBidServicefee")]
        public string IsSaleBidServicefee { get; set; }

        /// <summary>
        /// 平台服务费是否已缴纳 01：是
        /// </summary>
        [XmlElement("hasPayBidServiceFee")]
        [JsonProperty("hasPayBidServiceFee")]
        public string HasPayBidServiceFee { get; set; }

        /// <summary>
        /// 平台服务费支付方式 01
        /// </summary>
        [XmlElement("bidServiceFeePayType")]
        [JsonProperty("bidServiceFeePayType")]
        public string BidServiceFeePayType { get; set; }

        /// <summary>
        /// 平台服务费
        /// </summary>
        [XmlElement("bidServiceFeePrice")]
        [JsonProperty("bidServiceFeePrice")]
        public string BidServiceFeePrice { get; set; }

        /// <summary>
        /// 平台使用费
        /// </summary>
        [XmlElement("bidServicePrice")]
        [JsonProperty("bidServicePrice")]
        public string BidServicePrice { get; set; }

        /// <summary>
        /// 已关联流水号
        /// </summary>
        [XmlElement("hstseqnum")]
        [JsonProperty("hstseqnum")]
        public string Hstseqnum { get; set; }

        /// <summary>
        /// 是否可转发 01：是
        /// </summary>
        [XmlElement("isCanForward")]
        [JsonProperty("isCanForward")]
        public string IsCanForward { get; set; }

        /// <summary>
        /// 是否被拒绝 01：是
        /// </summary>
        [XmlElement("isRejected")]
        [JsonProperty("isRejected")]
        public string IsRejected { get; set; }

        /// <summary>
        /// 是否线下办理 01：是
        /// </summary>
        [XmlElement("isOfflineProcess")]
        [JsonProperty("isOfflineProcess")]
        public string IsOfflineProcess { get; set; }

        /// <summary>
        /// 黑名单核查状态 00：在黑名单
        /// </summary>
        [XmlElement("checkedBlackSupplierStatus")]
        [JsonProperty("checkedBlackSupplierStatus")]
        public string CheckedBlackSupplierStatus { get; set; }

        /// <summary>
        /// 黑名单原因
        /// </summary>
        [XmlElement("blackReason")]
        [JsonProperty("blackReason")]
        public string BlackReason { get; set; }

        /// <summary>
        /// 招标文件发售方式 01
        /// </summary>
        [XmlElement("tenderDocumentSaleMethod")]
        [JsonProperty("tenderDocumentSaleMethod")]
        public string TenderDocumentSaleMethod { get; set; }

        /// <summary>
        /// 招标文件领取方式 01
        /// </summary>
        [XmlElement("tenderDocumentReceiveMethod")]
        [JsonProperty("tenderDocumentReceiveMethod")]
        public string TenderDocumentReceiveMethod { get; set; }

        /// <summary>
        /// 招标文件领取截止时间
        /// </summary>
        [XmlElement("tenderDocumentReceiveEndTime")]
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// 招标方式变更操作
        /// </summary>
        [XmlElement("tenderMethodChangeOperate")]
        [JsonProperty("tenderMethodChangeOperate")]
        public string TenderMethodChangeOperate { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        [XmlElement("operateTime")]
        [JsonProperty("operateTime")]
        public string OperateTime { get; set; }

        /// <summary>
        /// 代理机构收款码地址
        /// </summary>
        [XmlElement("agencyPaymentCodeUrl")]
        [JsonProperty("agencyPaymentCodeUrl")]
        public string AgencyPaymentCodeUrl { get; set; }

        /// <summary>
        /// 招标文件下载地址
        /// </summary>
        [XmlElement("downloadUrl")]
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 附件下载地址
        /// </summary>
        [XmlElement("downUrl")]
        [JsonProperty("downUrl")]
        public string DownUrl { get; set; }

        /// <summary>
        /// 附件列表
        /// </summary>
        [XmlElement("attachmentFiles")]
        [JsonProperty("attachmentFiles")]
        public List<AttachmentFile> AttachmentFiles { get; set; }

        /// <summary>
        /// 各类投标文件的投标状态
        /// </summary>
        [XmlElement("bidFileList")]
        [JsonProperty("bidFileList")]
        public List<BidStatusOfBidType> BidFileList { get; set; }

        /// <summary>
        /// 是否开启远程开标
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool HasRemoteOpening { get { return IsRemoteOpening == "1" || IsRemoteOpening == TenderProject.HASPACK; } }

        /// <summary>
        /// 平台服务费是否已缴纳
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsPayBidServiceFee { get { return HasPayBidServiceFee == TenderProject.HASPACK; } }

        /// <summary>
        /// [分标编号]分标名称
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string PackNameWithCode
        {
            get { return string.IsNullOrEmpty(PackCode) ? PackName : string.Format("[{0}]{1}", PackCode, PackName); }
        }

        /// <summary>
        /// 去掉文件名中不能出现的字符后的分标编号（用于目录名、文件名）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string PackCodeWithOutSpecialCharacters
        {
            get { return PackCode == null ? null : Regex.Replace(PackCode, "[\\\\/:*?\"<>|]", ""); }
        }

        /// <summary>
        /// 所属招标文件（购买标书界面）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public BiddingDocument BiddingDocument { get; set; }

        /// <summary>
        /// 招标文件本地保存路径
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string BiddingDocumentPath { get; set; }

        /// <summary>
        /// 本地招标文件与平台版本比较后是否已变更
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool HasDocumentChanged { get; set; }

        /// <summary>
        /// 是否已过登记截止时间
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool HasOverSignupTime { get; set; }

        /// <summary>
        /// 招标文件是否正在下载
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsFileDownloading { get; set; }

        /// <summary>
        /// 下载进度（百分比）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public int DownloadProgressPercentage { get; set; }

        /// <summary>
        /// 下载剩余时间与速度
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string DownloadRemaining { get; set; }

        /// <summary>
        /// 正在进行的下载
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public IDownloadFile IDownloadFile { get; set; }

        /// <summary>
        /// 选择分标：是否勾选
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool ChoosePackCheckBoxState { get; set; }

        /// <summary>
        /// 选择分标：是否显示勾选框
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool ChoosePackIsShowCheckBox { get; set; }

        /// <summary>
        /// 参与项目：招标类型
        /// </summary>
        [XmlElement("projectType")]
        [JsonProperty("projectType")]
        public string ProjectType { get; set; }

        /// <summary>
        /// 参与项目：中标时间
        /// </summary>
        [XmlElement("bidTime")]
        [JsonProperty("bidTime")]
        public string BidTime { get; set; }

        /// <summary>
        /// 参与项目：投标报价金额
        /// </summary>
        [XmlElement("totalAmount")]
        [JsonProperty("totalAmount")]
        public string TotalAmount { get; set; }

        /// <summary>
        /// 参与项目：成交金额（中标金额）
        /// </summary>
        [XmlElement("finalTotalAmount")]
        [JsonProperty("finalTotalAmount")]
        public string FinalTotalAmount { get; set; }

        /// <summary>
        /// 参与项目：是否中标
        /// </summary>
        [XmlElement("isWinBidding")]
        [JsonProperty("isWinBidding")]
        public string IsWinBidding { get; set; }

        /// <summary>
        /// 选择分标：显示的价格
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string ChoosePackPrice { get; set; }

        /// <summary>
        /// 选择分标：价格颜色
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Color ChoosePackPriceFontColor { get; set; }

        /// <summary>
        /// 选择分标：状态说明
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string ChoosePackStateDescription { get; set; }

        /// <summary>
        /// 选择分标：状态说明颜色
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Color ChoosePackStateDescriptionFontColor { get; set; }
    }
}
