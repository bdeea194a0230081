using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 公共的接口
    /// </summary>
    public class QueryAllBulletinInfoVo
    {
        /// <summary>
        /// 答疑截止时间
        /// </summary>
        [JsonProperty("acceptAnsweringQuestionsEndTime")]
        public string AcceptAnsweringQuestionsEndTime { get;set; }

        /// <summary>
        /// 代理机构行政区划代码
        /// </summary>
        [JsonProperty("agentCode")]
        public string AgentCode { get;set; }

        /// <summary>
        /// 代理机构ID
        /// </summary>
        [JsonProperty("agentId")]
        public string AgentId { get;set; }


        /// <summary>
        /// 代理机构地址
        /// </summary>
        [JsonProperty("agentLinkerAddress")]
        public string AgentLinkerAddress { get;set; }


        /// <summary>
        /// 代理机构邮箱
        /// </summary>
        [JsonProperty("agentLinkerEmail")]
        public string AgentLinkerEmail { get;set; }


        /// <summary>
        /// 代理机构联系人名称
        /// </summary>
        [JsonProperty("agentLinkerName")]
        public string AgentLinkerName { get;set; }


        /// <summary>
        /// 代理机构电话
        /// </summary>
        [JsonProperty("agentLinkerTel")]
        public string AgentLinkerTel { get;set; }

        /// <summary>
        /// 代理机构名称
        /// </summary>
        [JsonProperty("agentName")]
        public string AgentName { get;set; }

        /// <summary>
        /// 投标保证金
        /// </summary>
        [JsonProperty("bailPrice")]
        public string BailPrice { get;set; }

        /// <summary>
        /// 投标保证金接收渠道
        /// </summary>
        [JsonProperty("bailPriceReceiveChannel")]
        public string BailPriceReceiveChannel { get;set; }

        /// <summary>
        /// 投标文件解密方式
        /// </summary>
        [JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get;set; }

        /// <summary>
        /// 投标文件递交地点
        /// </summary>
        [JsonProperty("bidDocumentSubmitAddress")]
        public string BidDocumentSubmitAddress { get;set; }

        /// <summary>
        /// 投标文件递交渠道
        /// </summary>
        [JsonProperty("bidDocumentSubmitChannel")]
        public string BidDocumentSubmitChannel { get;set; }

        /// <summary>
        /// 投标文件递交地点
        /// </summary>
        [JsonProperty("bidDocumentSubmitDetailAddress")]
        public string BidDocumentSubmitDetailAddress { get;set; }

        /// <summary>
        /// 项目工地地址行政区划
        /// </summary>
        [JsonProperty("buildAddress")]
        public string BuildAddress { get;set; }

        /// <summary>
        /// 项目工地地址行政区划代码
        /// </summary>
        [JsonProperty("buildAddressCode")]
        public string BuildAddressCode { get;set; }

        /// <summary>
        /// 施工场地详细地址
        /// </summary>
        [JsonProperty("buildDetailAddress")]
        public string BuildDetailAddress { get;set; }

        /// <summary>
        /// 公告ID
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get;set; }

        /// <summary>
        /// 招标公示发布方式 00：发布PDF文件 01：电子公示
        /// </summary>
        [JsonProperty("bulletinPublishMethod")]
        public string BulletinPublishMethod { get;set; }

        /// <summary>
        /// 公告发布时间（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        [JsonProperty("bulletinPublishTime")]
        public string BulletinPublishTime { get;set; }

        /// <summary>
        /// 公告类型 资格预审 预审信息变更 招标公告 招标公告修定 招标异常公告 中标候选人公示 中标结果公告 单一来源采购公告
        /// </summary>
        [JsonProperty("bulletinType")]
        public string BulletinType { get;set; }

        /// <summary>
        /// 采购人行政区划代码
        /// </summary>
        [JsonProperty("buyersCode")]
        public string BuyersCode { get;set; }

        /// <summary>
        /// 采购人ID
        /// </summary>
        [JsonProperty("buyersId")]
        public string BuyersId { get;set; }

        /// <summary>
        /// 采购人地址
        /// </summary>
        [JsonProperty("buyersLinkerAddress")]
        public string BuyersLinkerAddress { get;set; }

        /// <summary>
        /// 采购人邮箱
        /// </summary>
        [JsonProperty("buyersLinkerEmail")]
        public string BuyersLinkerEmail { get;set; }

        /// <summary>
        /// 采购人联系人姓名
        /// </summary>
        [JsonProperty("buyersLinkerName")]
        public string BuyersLinkerName { get;set; }

        /// <summary>
        /// 采购人电话
        /// </summary>
        [JsonProperty("buyersLinkerTel")]
        public string BuyersLinkerTel { get;set; }

        /// <summary>
        /// 采购人名称
        /// </summary>
        [JsonProperty("buyersName")]
        public string BuyersName { get;set; }

        /// <summary>
        /// Times, amounts and yes/no flags in this type are all kept as the text the service sends.
        /// Nothing here parses or validates them, so callers must convert them and handle null
        /// themselves.
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get;set; }

        [JsonProperty("createUser")]
        public string CreateUser { get;set; }

        /// <summary>
        /// 项目交付地点行政区划
        /// </summary>
        [JsonProperty("deliveryAddress")]
        public string DeliveryAddress { get;set; }

        /// <summary>
        /// 项目交付地址行政区划代码
        /// </summary>
        [JsonProperty("deliveryAddressCode")]
        public string DeliveryAddressCode { get;set; }

        /// <summary>
        /// 详细的物料交付地址
        /// </summary>
        [JsonProperty("deliveryDetailAddress")]
        public string DeliveryDetailAddress { get;set; }

        /// <summary>
        ///            要求物料到货时间，格式为yyyy-MM-dd hh:mm:ss
        /// </summary>
        [JsonProperty("deliveryTime")]
        public string DeliveryTime { get;set; }

        /// <summary>
        ///            招标文件费用
        /// </summary>
        [JsonProperty("documentPrice")]
        public string DocumentPrice { get;set; }

        /// <summary>
        /// 开标： 商务报价开标开始时间
        /// </summary>
        [JsonProperty("economicOpenBidStartTime")]
        public string EconomicOpenBidStartTime { get;set; }

        /// <summary>
        ///            是否允许联合体投标 00：是 01：否（默认为否）
        /// </summary>
        [JsonProperty("isPermitConsortiumBid")]
        public string IsPermitConsortiumBid { get;set; }

        /// <summary>
        /// 是否允许自然人投标 00：是 01：否（默认为否）
        /// </summary>
        [JsonProperty("isPermitNaturalPersonBid")]
        public string IsPermitNaturalPersonBid { get;set; }

        /// <summary>
        ///            是否发布预算价 00：是 01：否（默认为否）
        /// </summary>
        [JsonProperty("isPublishTenderScale")]
        public string IsPublishTenderScale { get;set; }

        /// <summary>
        /// 是否接受投标保证金 00：是 01：否（默认为否）
        /// </summary>
        [JsonProperty("isReceiveTenderBailPrice")]
        public string IsReceiveTenderBailPrice { get;set; }

        /// <summary>
        /// 是否收取投标文件费用 00：是 01：否（默认为否）
        /// </summary>
        [JsonProperty("isReceiveTenderDocumentPrice")]
        public string IsReceiveTenderDocumentPrice { get;set; }

        /// <summary>
        /// 是否需要提交投标报价
        /// </summary>
        [JsonProperty("isSubmitBidPrice")]
        public string IsSubmitBidPrice { get;set; }

        /// <summary>
        /// 是否进行两阶段开标 00：是 01：否（默认为否）
        /// </summary>
        [JsonProperty("isTwoBidOpening")]
        public string IsTwoBidOpening { get;set; }

        /// <summary>
        ///            纸质媒介合作伙伴
        /// </summary>
        [JsonProperty("mediaPartners")]
        public string MediaPartners { get; set; }

        /// <summary>
        /// 开标地点
        /// </summary>
        [JsonProperty("openBidAddress")]
        public string OpenBidAddress { get;set; }

        /// <summary>
        /// 开标详细地址
        /// </summary>
        [JsonProperty("openBidDetailAddress")]
        public string OpenBidDetailAddress { get;set; }

        /// <summary>
        /// 开标时间
        /// </summary>
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get;set; }

        /// <summary>
        /// 包名
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get;set; }

        /// <summary>
        /// 计划工期
        /// </summary>
        [JsonProperty("planConstructionPeriod")]
        public string PlanConstructionPeriod { get;set; }

        /// <summary>
        /// 项目预算
        /// </summary>
        [JsonProperty("projectMoney")]
        public string ProjectMoney { get;set; }

        /// <summary>
        /// 公告发布状态 00：未发布 01：已发布
        /// </summary>
        [JsonProperty("publishStatus")]
        public string PublishStatus { get;set; }

        /// <summary>
        ///            资格要求
        /// </summary>
        [JsonProperty("qualificationList")]
        public List<BidtBulletinTenderQualificationEntityVo> QualificationList { get; set; }

        /// <summary>
        /// 资格要求
        /// </summary>
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get;set; }

        /// <summary>
        /// 质量要求
        /// </summary>
        [JsonProperty("qualityRequirement")]
        public string QualityRequirement { get;set; }

        /// <summary>
        /// 投标保证金接收方式 00：线下 01：线上
        /// </summary>
        [JsonProperty("receiveBailPriceMethod")]
        public string ReceiveBailPriceMethod { get;set; }

        [JsonProperty("remark")]
        public string Remark { get;set; }

        /// <summary>
        /// 投标截止时间
        /// </summary>
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get;set; }

        /// <summary>
        /// 技术标开标开始时间
        /// </summary>
        [JsonProperty("technicalOpenBidStartTime")]
        public string TechnicalOpenBidStartTime { get;set; }

        /// <summary>
        /// 招标文件领取地点
        /// </summary>
        [JsonProperty("tenderDocumentReceiveAddress")]
        public string TenderDocumentReceiveAddress { get;set; }

        /// <summary>
        /// 招标文件领取详地点
        /// </summary>
        [JsonProperty("tenderDocumentReceiveDetailAddress")]
        public string TenderDocumentReceiveDetailAddress { get;set; }

        /// <summary>
        /// 招标文件发售结束时间
        /// </summary>
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get;set; }

        /// <summary>
        /// 招标文件领取方式 线上 ONLINE("00", "线上"), 线下 OFFLINE("01", "线下")
        /// </summary>
        [JsonProperty("tenderDocumentReceiveMethod")]
        public string TenderDocumentReceiveMethod { get;set; }

        /// <summary>
        /// 招标文件发售开始时间
        /// </summary>
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get;set; }

        /// <summary>
        /// 招标文件发售方式 线上 ONLINE("00", "线上"), 线下 OFFLINE("01", "线下"), 线上线下 ONLINEOFFLINE("02",
        /// "线上，线下"), 无 NULL("99", "无"),
        /// </summary>
        [JsonProperty("tenderDocumentSaleMethod")]
        public string TenderDocumentSaleMethod { get;set; }

        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get;set; }

        /// <summary>
        /// 招标方式编码 00：公开招标 01：邀请招标 02：竞争性谈判 03：询价 04：单一来源
        /// </summary>
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get;set; }

        /// <summary>
        /// 招标方式
        /// </summary>
        public string TenderMethodDesc
        {
            // Derived and read-only: Json.NET writes it as "TenderMethodDesc" and ignores it on
            // read. The codes 00 to 04 map to the labels listed on TenderMethod.
            get
            {
                // A string switch compares ordinally and case-sensitively, so "0", " 00" or any
                // other spelling falls to the default.
                switch (TenderMethod)
                {
                    case "00":
                        return "公开招标";
                    case "01":
                        return "邀请招标";
                    case "02":
                        return "竞争性谈判";
                    case "03":
                        return "询价";
                    case "04":
                        return "单一来源";
                    // Also reached when TenderMethod is null; a switch on a null string matches no
                    // case and does not throw.
                    default:
                        return "未知";
                }
            }
        }

        /// <summary>
        /// 招标监管单位
        /// </summary>
        [JsonProperty("tenderMonitorDepName")]
        public string TenderMonitorDepName { get;set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get;set; }

        ///<summary>
        /// 招标编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get;set; }

        /// <summary>
        /// 项目编码
        /// </summary>
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get;set; }

        /// <summary>
        ///             预算价
        /// </summary>
        [JsonProperty("tenderScale")]
        public string TenderScale { get;set; }

        /// <summary>
        /// 现场踏勘 00.是 01.否
        /// </summary>
        [JsonProperty("tenderSurvey")]
        public string TenderSurvey { get;set; }

        /// <summary>
        /// 物料信息
        /// </summary>
        [JsonProperty("tenderType")]
        public string TenderType { get;set; }

        /// <summary>
        /// 物料发生机构对应行政区划代码
        /// </summary>
        [JsonProperty("tenderingArea")]
        public string TenderingArea { get;set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get;set; }

        /// <summary>
        /// 两阶段开标方式 00：提交投标文件截止时间前开标方式 01：收到投标文件后一定时间开标方式 02：自定义开标方式
        /// </summary>
        [JsonProperty("twoBidOpeningMethod")]
        public string TwoBidOpeningMethod { get;set; }

    }
}
