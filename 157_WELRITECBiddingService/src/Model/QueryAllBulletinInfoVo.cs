using System.Collections.Generic;

using Newtonsoft.Json;

namespace WELRITEC.BiddingService.Model
{

    /// <summary>
    /// 查询所有公告信息（包含组件）
    /// </summary>
    public class QueryAllBulletinInfoVo
    {
        /// <summary>
        /// 答疑截止时间
        /// </summary>
        [JsonProperty("acceptAnsweringQuestionsEndTime")]
        public string AcceptAnsweringQuestionsEndTime { get; set; }
        /// <summary>
        /// agentCode
        /// </summary>
        [JsonProperty("agentCode")]
        public string AgentCode { get; set; }
        /// <summary>
        /// 代理机构id
        /// </summary>
        [JsonProperty("agentId")]
        public string AgentId { get; set; }
        /// <summary>
        /// 代理机构联系人地址
        /// </summary>
        [JsonProperty("agentLinkerAddress")]
        public string AgentLinkerAddress { get; set; }
        /// <summary>
        /// 代理机构联系人电子邮箱
        /// </summary>
        [JsonProperty("agentLinkerEmail")]
        public string AgentLinkerEmail { get; set; }
        /// <summary>
        /// 代理机构联系人姓名
        /// </summary>
        [JsonProperty("agentLinkerName")]
        public string AgentLinkerName { get; set; }
        /// <summary>
        /// 代理机构联系人电话
        /// </summary>
        [JsonProperty("agentLinkerTel")]
        public string AgentLinkerTel { get; set; }
        /// <summary>
        /// 代理机构名称
        /// </summary>
        [JsonProperty("agentName")]
        public string AgentName { get; set; }
        /// <summary>
        /// 保证金金额
        /// </summary>
        [JsonProperty("bailPrice")]
        public string BailPrice { get; set; }
        /// <summary>
        /// 退还保证金的银行账户信息
        /// </summary>
        [JsonProperty("bailPriceReceiveChannel")]
        public string BailPriceReceiveChannel { get; set; }
        /// <summary>
        /// bidDocumentDecryptionMethod
        /// </summary>
        [JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get; set; }
        /// <summary>
        /// 电子标书上传地址
        /// </summary>
        [JsonProperty("bidDocumentSubmitAddress")]
        public string bidDocumentSubmitAddress { get; set; }
        /// <summary>
        /// 建设工程投标开标信息 上传通道
        /// </summary>
        [JsonProperty("bidDocumentSubmitChannel")]
        public string BidDocumentSubmitChannel { get; set; }
        /// <summary>
        /// bidDocumentSubmitDetailAddress
        /// </summary>
        [JsonProperty("bidDocumentSubmitDetailAddress")]
        public string BidDocumentSubmitDetailAddress { get; set; }
        /// <summary>
        /// 工程地点
        /// </summary>
        [JsonProperty("buildAddress")]
        public string BuildAddress { get; set; }
        /// <summary>
        /// 工程地点编码
        /// </summary>
        [JsonProperty("buildAddressCode")]
        public string BuildAddressCode { get; set; }
        /// <summary>
        /// 详细建设地点
        /// </summary>
        [JsonProperty("buildDetailAddress")]
        public string BuildDetailAddress { get; set; }
        /// <summary>
        /// 公告Id
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }
        /// <summary>
        /// bulletinPublishMethod
        /// </summary>
        [JsonProperty("bulletinPublishMethod")]
        public string BulletinPublishMethod { get; set; }
        /// <summary>
        /// 公告发布时间
        /// </summary>
        [JsonProperty("bulletinPublishTime")]
        public string BulletinPublishTime { get; set; }
        /// <summary>
        /// 公告类型
        /// </summary>
        [JsonProperty("bulletinType")]
        public string BulletinType { get; set; }
        /// <summary>
        /// 采购人编码
        /// </summary>
        [JsonProperty("buyersCode")]
        public string BuyersCode { get; set; }
        /// <summary>
        /// 采购人Id
        /// </summary>
        [JsonProperty("buyersId")]
        public string BuyersId { get; set; }
        /// <summary>
        /// 招标人联系人地址
        /// </summary>
        [JsonProperty("buyersLinkerAddress")]
        public string BuyersLinkerAddress { get; set; }
        /// <summary>
        /// 招标人联系人电子邮箱
        /// </summary>
        [JsonProperty("buyersLinkerEmail")]
        public string BuyersLinkerEmail { get; set; }
        /// <summary>
        /// 招标人联系人姓名
        /// </summary>
        [JsonProperty("buyersLinkerName")]
        public string BuyersLinkerName { get; set; }
        /// <summary>
        /// 招标人联系人电话
        /// </summary>
        [JsonProperty("buyersLinkerTel")]
        public string BuyersLinkerTel { get; set; }
        /// <summary>
        /// 采购人名称
        /// </summary>
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }
        /// <summary>
        /// createTime
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// createUser
        /// </summary>
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }
        /// <summary>
        /// deliveryAddress
        /// </summary>
        [JsonProperty("deliveryAddress")]
        public string DeliveryAddress { get; set; }
        /// <summary>
        /// deliveryAddressCode
        /// </summary>
        [JsonProperty("deliveryAddressCode")]
        public string DeliveryAddressCode { get; set; }
        /// <summary>
        /// deliveryDetailAddress
        /// </summary>
        [JsonProperty("deliveryDetailAddress")]
        public string DeliveryDetailAddress { get; set; }
        /// <summary>
        /// 交货时间
        /// </summary>
        [JsonProperty("deliveryTime")]
        public string DeliveryTime { get; set; }
        /// <summary>
        /// 文件价格
        /// </summary>
        [JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }
        /// <summary>
        /// Kept as the raw string from the JSON field economicOpenBidStartTime, like the other
        /// times in this class. Nothing here parses it, checks its format or orders it against
        /// OpenBidStartTime or SubmitEndTime, so a missing or malformed value shows up only where a
        /// caller parses it.
        /// </summary>
        [JsonProperty("economicOpenBidStartTime")]
        public string EconomicOpenBidStartTime { get; set; }
        /// <summary>
        /// 是否可联合体投标
        /// </summary>
        [JsonProperty("isPermitConsortiumBid")]
        public string IsPermitConsortiumBid { get; set; }
        /// <summary>
        /// 允许自然人参与投标(0:否 1:是)
        /// </summary>
        [JsonProperty("isPermitNaturalPersonBid")]
        public string IsPermitNaturalPersonBid { get; set; }
        /// <summary>
        /// 是否公示招标范围
        /// </summary>
        [JsonProperty("isPublishTenderScale")]
        public string IsPublishTenderScale { get; set; }
        /// <summary>
        /// 是否公示保证金
        /// </summary>
        [JsonProperty("isReceiveTenderBailPrice")]
        public string IsReceiveTenderBailPrice { get; set; }
        /// <summary>
        /// 是否公示标书价格
        /// </summary>
        [JsonProperty("isReceiveTenderDocumentPrice")]
        public string IsReceiveTenderDocumentPrice { get; set; }
        /// <summary>
        /// 是否可以在线缴纳标书价和保证金
        /// </summary>
        [JsonProperty("isSubmitBidPrice")]
        public string IsSubmitBidPrice { get; set; }
        /// <summary>
        /// 两阶段开标(0:否 1:是)
        /// </summary>
        [JsonProperty("isTwoBidOpening")]
        public string IsTwoBidOpening { get; set; }
        /// <summary>
        /// 传媒单位
        /// </summary>
        [JsonProperty("mediaPartners")]
        public string MediaPartners { get; set; }
        /// <summary>
        /// 开标地点省市编码
        /// </summary>
        [JsonProperty("openBidAddress")]
        public string OpenBidAddress { get; set; }
        /// <summary>
        /// 详细开标地点
        /// </summary>
        [JsonProperty("openBidDetailAddress")]
        public string OpenBidDetailAddress { get; set; }
        /// <summary>
        /// 开标时间
        /// </summary>
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }
        /// <summary>
        /// 标包Id
        /// </summary>
        [JsonProperty("packIds")]
        public string PackIds { get; set; }
        /// <summary>
        /// 计划施工工期
        /// </summary>
        [JsonProperty("planConstructionPeriod")]
        public string PlanConstructionPeriod { get; set; }
        /// <summary>
        /// 项目总金额
        /// </summary>
        [JsonProperty("projectMoney")]
        public string ProjectMoney { get; set; }
        /// <summary>
        /// 交易环境：招投标环境
        /// </summary>
        [JsonProperty("publishStatus")]
        public string PublishStatus { get; set; }
        /// <summary>
        /// 标段(包)划分
        /// </summary>
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }
        /// <summary>
        /// 质量要求
        /// </summary>
        [JsonProperty("qualityRequirement")]
        public string QualityRequirement { get; set; }
        /// <summary>
        /// 公告包对象
        /// </summary>
        [JsonProperty("queryAllBulletinPackInfoVos")]
        public List<QueryAllBulletinPackInfoVo> QueryAllBulletinPackInfoVoList { get; set; }
        /// <summary>
        /// receiveBailPriceMethod
        /// </summary>
        [JsonProperty("receiveBailPriceMethod")]
        public string ReceiveBailPriceMethod { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }
        /// <summary>
        /// 所属阶段
        /// </summary>
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }
        /// <summary>
        /// 投标截止时间
        /// </summary>
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }
        /// <summary>
        /// 技术标评审截止时间
        /// </summary>
        [JsonProperty("technicalOpenBidStartTime")]
        public string TechnicalOpenBidStartTime { get; set; }
        /// <summary>
        /// tenderDocumentReceiveAddress
        /// </summary>
        [JsonProperty("tenderDocumentReceiveAddress")]
        public string TenderDocumentReceiveAddress { get; set; }
        /// <summary>
        /// tenderDocumentReceiveDetailAddress
        /// </summary>
        [JsonProperty("tenderDocumentReceiveDetailAddress")]
        public string TenderDocumentReceiveDetailAddress { get; set; }
        /// <summary>
        /// 获取标书结束时间
        /// </summary>
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }
        /// <summary>
        /// 获取方式
        /// </summary>
        [JsonProperty("tenderDocumentReceiveMethod")]
        public string TenderDocumentReceiveMethod { get; set; }
        /// <summary>
        /// 获取标书开始时间
        /// </summary>
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }
        /// <summary>
        /// tenderDocumentSaleMethod
        /// </summary>
        [JsonProperty("tenderDocumentSaleMethod")]
        public string TenderDocumentSaleMethod { get; set; }
        /// <summary>
        /// tenderId
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        /// <summary>
        /// 招标方式
        /// </summary>
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }
        /// <summary>
        /// tenerMethodDesc
        /// </summary>
        public string TenderMethodDesc
        {
            // This property has no setter and no JsonProperty. Json.NET still writes it out under
            // the name TenderMethodDesc when this object is serialized, but skips it on read, so
            // the label never comes from the platform. It is worked out again on every read from
            // TenderMethod, so changing TenderMethod changes the label at once.
            get
            {
                // The match is an exact, case-sensitive comparison of the whole string. A null
                // TenderMethod falls through to default rather than throwing.
                switch (TenderMethod)
                {
                    // Codes are two-character strings. "00" matches, but "0", a JSON number 0 that
                    // Json.NET turns into the string "0", or " 00" with padding do not, and all of
                    // these show as 未知.
                    case "00":
                        return "公开招标";
                    case "01":
                        return "邀请招标";
                    case "02":
                        return "竞争性谈判";
                    // Only the five codes "00" to "04" have labels here. Any other code, such as
                    // "05", gets no label of its own and displays as 未知.
                    case "03":
                        return "询价";
                    case "04":
                        return "单一来源";
                    // Null, empty, unknown and mis-formatted codes all end up here and get one
                    // fixed label instead of an exception. A caller that must tell these cases
                    // apart has to read TenderMethod itself.
                    default:
                        return "未知";
                }
            }
        }
        /// <summary>
        /// 监管部门名称-招标
        /// </summary>
        [JsonProperty("tenderMonitorDepName")]
        public string TenderMonitorDepName { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        /// <summary>
        /// tenderNoNumber
        /// </summary>
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }
        /// <summary>
        /// 招标范围
        /// </summary>
        [JsonProperty("tenderScale")]
        public string TenderScale { get; set; }
        /// <summary>
        /// 招标勘察现场-招标
        /// </summary>
        [JsonProperty("tenderSurvey")]
        public string TenderSurvey { get; set; }
        /// <summary>
        /// 发布状态
        /// </summary>
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }
        /// <summary>
        /// 招标地区
        /// </summary>
        [JsonProperty("tenderingArea")]
        public string TenderingArea { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }
        /// <summary>
        /// 开标方式(0:公开开标 1:不公开开标)
        /// </summary>
        [JsonProperty("twoBidOpeningMethod")]
        public string TwoBidOpeningMethod { get; set; }
        /// <summary>
        /// 文件下载开始时间
        /// </summary>
        [JsonProperty("docDownloadStartTime")]
        public string docDownloadStartTime { get; set; }
        /// <summary>
        /// 文件下载截止时间
        /// </summary>
        [JsonProperty("docDownloadEndTime")]
        public string docDownloadEndTime { get; set; }
        /// <summary>
        /// 文件售卖地点
        /// </summary>
        [JsonProperty("docSalePlace")]
        public string docSalePlace { get; set; }
        /// <summary>
        /// 投标文件递交时间
        /// </summary>
        [JsonProperty("submitEndDate")]
        public string submitEndDate { get; set; }
        /// <summary>
        /// 开标地址
        /// </summary>
        [JsonProperty("bidOpenAddr")]
        public string bidOpenAddr { get; set; }
    }
    /// <summary>
    /// 查询所有公告信息（包含组件）包对象
    /// </summary>
    public class QueryAllBulletinPackInfoVo
    {
        /// <summary>
        /// 保证金金额
        /// </summary>
        [JsonProperty("bailPrice")]
        public string BailPrice { get; set; }
        /// <summary>
        /// 文件价格
        /// </summary>
        [JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }
        /// <summary>
        /// 包id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 标包名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// stageId
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }
        /// <summary>
        /// 资格要求数据集
        /// </summary>
        [JsonProperty("queryAllBulletinPackInfoVos")]
        public List<BidtBulletinTenderQualificationEntityVo> BidtBulletinTenderQualificationEntityVoList { get; set; }
    }
    /// <summary>
    /// 公告资格实体类
    /// </summary>
    public class BidtBulletinTenderQualificationEntityVo
    {
        /// <summary>
        /// createTime
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 前段展示为空
        /// </summary>
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }
        /// <summary>
        /// 资格要求ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 标包ID
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 资格要求说明
        /// </summary>
        [JsonProperty("qualificationRequirement")]
        public string QualificationRequirement { get; set; }
        /// <summary>
        /// 模板ID
        /// </summary>
        [JsonProperty("qualificationTemplateId")]
        public string QualificationTemplateId { get; set; }
        /// <summary>
        /// 类型00:企业资格, 01:业绩信誉 02:企业信誉 03:财务状况
        /// </summary>
        [JsonProperty("qualificationType")]
        public string QualificationType { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        [JsonProperty("sortNo")]
        public string SortNo { get; set; }
        /// <summary>
        /// stageId
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }
        /// <summary>
        /// tenderId
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        /// <summary>
        /// updateTime
        /// </summary>
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }
        /// <summary>
        /// updateUser
        /// </summary>
        [JsonProperty("updateUser")]
        public string UpdateUser { get; set; }
    }
}
