/*
 * Carries a full notice: identifiers and links to related notices, the content as a CData value,
 * and document, bidding and opening schedules. It also carries bid-section, tenderer and
 * attachment lists, agency and payment details, and loan and consulting fields. Nearly every value
 * is a string that XmlSerializer, under the countryNoticeInfo type name, and Json.NET read and
 * write with matching keys. Some C# names differ from their wire names, such as ProjectAreaName
 * written as noticeIndustriesName and AuditStates as auditState. Five properties use explicit
 * fields with non-null defaults, so their elements appear on a fresh instance. The other
 * properties and all lists stay null until set.
 */
using Comm.Library.XML;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 国土资源格式化公告信息
    /// 若是变更公告，需要变更的标票段编号TenderProjectCode
    /// bidSectionCodes字段是针对多标段项目的处理
    /// </summary>
    [XmlType("countryNoticeInfo")]
    [System.Serializable]
    public class CountryNoticeInfo : INoticeInfo
    {
        #region 变更公告相关属性
        /// <summary>
        /// 需要变更的 标段编号
        /// </summary>
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode { set; get; }

        /// <summary>
        /// 交易项目名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { set; get; }
        #endregion

        /// <summary>
        /// 标段编号字段，针对多类型项目
        /// 以“,”分隔
        /// </summary>
        [XmlElement("bidSectionCodes")]
        [JsonProperty("bidSectionCodes")]
        public string BidSectionCodes { set; get; }

        /// <summary>
        /// 标段信息列表
        /// </summary>
        [XmlArray("bidSectionInfoList")]
        [JsonProperty("bidSectionInfoList")]
        public List<CountryBidSectionInfo> BidSectionInfoList { set; get; }

        /// <summary>
        /// 交易项目编号
        /// </summary>
        [XmlElement("tenderCode")]
        [JsonProperty("tenderCode")]
        public string TenderCode { set; get; }

        /// <summary>
        /// 公告ID
        /// 自平台提交后公告ID由SPEL平台生成并返回
        /// </summary>
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string NoticeId
        {
            // Returns the stored ID as it is. Before any assignment this is the empty string from
            // the field initializer, so a notice that never received an ID still writes an empty
            // noticeId element rather than omitting it.
            get
            {
                return _noticeId;
            }
            // Stores the value unchanged, with no trimming or format check. Assigning null
            // replaces the empty default; after that XmlSerializer leaves the element out and
            // Json.NET writes null.
            set
            {
                _noticeId = value;
            }
        }

        /// <summary>
        /// 资格预审、招标、开标 这三个公告关联的公告ID
        /// 对发出变更公告所关联的公告项目，公告ID关联到 relationId上
        /// </summary>
        [XmlElement("relationId")]
        [JsonProperty("relationId")]
        public string RelationId
        {
            // Returns the ID of the linked notice as stored. With no link set it gives the empty
            // string, not null, so a test for "no relation" has to check for emptiness rather than
            // only for null.
            get
            {
                return _relationId;
            }
            // Accepts any string, null included. Nothing ties this value to NoticeId or checks
            // that the referenced notice exists; the two IDs are independent fields.
            set
            {
                _relationId = value;
            }
        }

        /// <summary>
        /// 公告名称
        /// 项目名称+公告类型
        /// </summary>
        [XmlElement("noticeName")]
        [JsonProperty("noticeName")]
        public string NoticeName { set; get; }

        /// <summary>
        /// 公告性质，由平台根据企业针对此项目发布的公告类型自动识别
        /// 见《附录A：公告类型列表》
        /// </summary>
        [XmlElement("noticeNature")]
        [JsonProperty("noticeNature")]
        public string NoticeNature { set; get; }

        /// <summary>
        /// 公告内容
        /// </summary>
        [XmlElement("noticeContent")]
        [JsonProperty("noticeContent")]
        public CData NoticeContent { set; get; }

        /// <summary>
        /// 行业类型
        /// 详见《附录B行业类型列表》
        /// </summary>
        [XmlElement("noticeIndustriesType")]
        [JsonProperty("noticeIndustriesType")]
        public string NoticeIndustriesType { set; get; }

        /// <summary>
        /// 行业名称
        /// </summary>
        [XmlElement("noticeIndustriesName")]
        [JsonProperty("noticeIndustriesName")]
        public string ProjectAreaName { set; get; }

        /// <summary>
        /// 项目所在区域名称
        /// </summary>
        [XmlElement("regionName")]
        [JsonProperty("regionName")]
        public string RegionName { set; get; }

        /// <summary>
        /// 项目所在区域代码(区划)
        /// </summary>
        [XmlElement("regionCode")]
        [JsonProperty("regionCode")]
        public string RegionCode { set; get; }

        /// <summary>
        /// 发布时间
        /// </summary>
        [XmlElement("noticeSendTime")]
        [JsonProperty("noticeSendTime")]
        public string NoticeSendTime { set; get; }

        /// <summary>
        /// 获取文件开始时间
        /// </summary>
        [XmlElement("docGetStartTime")]
        [JsonProperty("docGetStartTime")]
        public string DocGetStartTime { set; get; }

        /// <summary>
        /// 获取文件结束时间
        /// </summary>
        [XmlElement("docGetEndTime")]
        [JsonProperty("docGetEndTime")]
        public string DocGetEndTime { set; get; }

        /// <summary>
        /// 获取文件方式
        /// </summary>
        [XmlElement("docGetMethod")]
        [JsonProperty("docGetMethod")]
        public string DocGetMethod { set; get; }

        /// <summary>
        /// 获取文件链接地址
        /// </summary>
        [XmlElement("bidUrl")]
        [JsonProperty("bidUrl")]
        public string BidUrl { set; get; }

        /// <summary>
        /// 投标文件递交截止时间（投标截止时间）
        /// </summary>
        [XmlElement("bidDocReferEndTime")]
        [JsonProperty("bidDocReferEndTime")]
        public string BidDocReferEndTime { set; get; }

        /// <summary>
        /// 投标文件递交方式
        /// </summary>
        [XmlElement("bidDocReferMethod")]
        [JsonProperty("bidDocReferMethod")]
        public string BidDocReferMethod { set; get; }

        /// <summary>
        /// 辛迪加贷款提示信息
        /// </summary>
        [XmlElement("syndicatedFlag")]
        [JsonProperty("syndicatedFlag")]
        public string SyndicatedFlag { set; get; }

        /// <summary>
        /// 资质要求
        /// 资质级别字典见：6.4 	资质要求
        /// </summary>
        [XmlElement("qualLevel")]
        [JsonProperty("qualLevel")]
        public string QualLevel { set; get; }

        /// <summary>
        /// 投标人资格要求资质详细内容
        /// </summary>
        [XmlElement("biddingRequirement")]
        [JsonProperty("biddingRequirement")]
        public string BiddingRequirement { set; get; }

        /// <summary>
        /// 是否已经延期开标（-1否  1是）
        /// </summary>
        [XmlElement("isPostpone")]
        [JsonProperty("isPostpone")]
        public string IsPostpone { set; get; }

        /// <summary>
        /// 开标时间
        /// </summary>
        [XmlElement("bidOpenTime")]
        [JsonProperty("bidOpenTime")]
        public string BidOpenTime { set; get; }

        /// <summary>
        /// 开标地点
        /// </summary>
        [XmlElement("bidOpenPlace")]
        [JsonProperty("bidOpenPlace")]
        public string BidOpenPlace { set; get; }

        /// <summary>
        /// 是否联合体投标
        /// -1：不允许 1：允许
        /// </summary>
        [XmlElement("isunion")]
        [JsonProperty("isunion")]
        public string Isunion { set; get; }

        /// <summary>
        /// 招标人信息集合
        /// </summary>
        [XmlArray("tenderInfo")]
        [JsonProperty("tenderInfo")]
        public List<CountryTenderInfo> TenderInfoList { set; get; }

        /// <summary>
        /// 招标代理机构信息
        /// </summary>
        [XmlElement("tenderAgencyInfo")]
        [JsonProperty("tenderAgencyInfo")]
        public CountryTenderAgencyInfo TenderAgencyInfo { set; get; }

        /// <summary>
        /// 是否多媒体公告
        /// </summary>
        [XmlElement("noticeMedia")]
        [JsonProperty("noticeMedia")]
        public string NoticeMedia { set; get; }

        /// <summary>
        /// 多媒体地址
        /// </summary>
        [XmlElement("noticeUrl")]
        [JsonProperty("noticeUrl")]
        public string NoticeUrl { set; get; }

        /// <summary>
        /// 公告类型
        /// See附录A：公告类型列表
        /// 若变更公告，此字段引用变更前的公告类型：如对资格预审公告发变更,则此字段填02。
        /// 若需要对澄清、补充修改的变更公告，可使用“其他公告”类型，此时，变更内容信息可通过“OtherContent”属性来填写提交。
        /// </summary>
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { set; get; }

        /// <summary>
        /// 公告类型其他说明内容
        /// </summary>
        [XmlElement("otherContent")]
        [JsonProperty("otherContent")]
        public string OtherContent { set; get; }

        /// <summary>
        /// 目标层级编码
        /// </summary>
        [XmlElement("noticeDuty")]
        [JsonProperty("noticeDuty")]
        public string NoticeDuty { set; get; }

        /// <summary>
        /// 信息发布人
        /// </summary>
        [XmlElement("examinerName")]
        [JsonProperty("examinerName")]
        public string ExaminerName { set; get; }

        /// <summary>
        /// 信息附件
        /// </summary>
        [XmlElement("attachmentCode")]
        [JsonProperty("attachmentCode")]
        public string AttachmentCode { set; get; }

        /// <summary>
        /// 数据平台
        /// </summary>
        [XmlElement("dataPlat")]
        [JsonProperty("dataPlat")]
        public string DataPlat { set; get; }

        /// <summary>
        /// 交易平台
        /// </summary>
        [XmlElement("tradePlat")]
        [JsonProperty("tradePlat")]
        public string TradePlat { set; get; }

        /// <summary>
        /// 公告提交时间，时间戳类型
        /// </summary>
        [XmlElement("submitTimestamp")]
        [JsonProperty("submitTimestamp")]
        public string SubmitTimestamp { set; get; }

        /// <summary>
        /// 下载路径
        /// 用于发送公告时空
        /// </summary>
        [XmlElement("downUrl")]
        [JsonProperty("downUrl")]
        public string DownUrl { set; get; }


        /// <summary>
        /// 公告审核状态
        /// 审核状态字典见：6.8 审核状态类型(自定义)
        /// </summary>
        [XmlElement("auditState")]
        [JsonProperty("auditState")]
        public string AuditStates
        {
            // Writes straight to the public auditStatus field. Code that assigns the field and
            // code that uses this property therefore share one value, and the setter does not
            // validate or normalise the code it receives.
            set
            {
                auditStatus = value;
            }
            // Reads that same field. Its empty-string default means a notice whose state was never
            // assigned writes an empty auditState element, and AuditStatusStr gives the empty
            // label for it.
            get
            {
                return auditStatus;
            }
        }

        /// <summary>
        /// 审核状态类型字符串
        /// </summary>
        public string AuditStatusStr
        {
            // A chain of exact comparisons on the two-character review code picks a message. The
            // first match wins, and because the codes are distinct, reordering the tests would not
            // change any result. This property is read-only with no attributes, so Json.NET also
            // writes it under the name AuditStatusStr.
            get
            {
                // Example: AuditStates "00" returns the under-review message. "0" or " 00" reaches
                // the final branch instead, since no trimming or numeric parsing happens.
                if (AuditStates == "00")
                {
                    return "报名完成，审核中...";
                }
                else if (AuditStates == "01")
                {
                    // Only the exact string "01" selects this approved message. Any other spelling
                    // of the same number falls through the rest of the chain.
                    return "报名完成,审核通过";
                }
                else if (AuditStates == "02")
                {
                    return "报名完成,审核未通过";
                }
                else if (AuditStates == "03")
                {
                    // "03" is the last code this chain recognises. It maps to the draft label, the
                    // same wording CountryNotice uses for that code.
                    return "暂存";
                }
                else
                {
                    // Reached for null, for the empty string and for every other code, including
                    // "04", which CountryNotice labels but this chain does not list. The label
                    // alone therefore cannot tell an unknown code from an unset one.
                    return "";
                }
            }
        }


        /// <summary>
        /// 信息附件列表
        /// </summary>
        [XmlArray("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<CountryAttachmentFile> AttachmentFileList { set; get; }

        /// <summary>
        /// 评标办法
        /// 0：合理低价法；1：公扺法；2：最低评标价法；3：综合评分法
        /// </summary>
        [XmlElement("assessmentMethod")]
        [JsonProperty("assessmentMethod")]
        public string AssessmentMethod { set; get; }

        /// <summary>
        /// 是否拥有二维码
        /// 0：否，1：是 ，如填写值也为，生成二维码的时间 为发布的当天且当前时间为9点前或者16点后，则不显示二维码,
        /// PDF生成可以看见，但是 到网站后不现实
        /// </summary>
        [XmlElement("isQRCodeSignature")]
        [JsonProperty("isQRCodeSignature")]
        public string IsQRCodeSignature { set; get; }

        /// <summary>
        /// 是否生成pdf
        /// 0：否，1：是 默认是0
        /// </summary>
        [XmlElement("isCreatePdf")]
        [JsonProperty("isCreatePdf")]
        public string IsCreatePdf
        {
            // Accepts any string, including null. Once null is assigned, XmlSerializer omits the
            // isCreatePdf element instead of writing the "00" default, and Json.NET writes null.
            set
            {
                _isCreatgePdf = value;
            }
            // Returns "00" until something assigns a value. The default has two characters, so a
            // check written as == "0" does not match an untouched instance.
            get
            {
                return _isCreatgePdf;
            }
        }

        /// <summary>
        /// 公告附件名称
        /// 此字段不为空时，采用文件名加上项目编号为公告页面的附件名称
        /// </summary>
        [XmlElement("wordAttachmentName")]
        [JsonProperty("wordAttachmentName")]
        public string WordAttachmentName
        {
            // Stores the value as given. Assigning null rather than the empty string drops the
            // wordAttachmentName element from XML output, while JSON then carries null.
            set
            {
                _wordAttachmentName = value;
            }
            // Gives the empty string for an untouched instance. A caller testing whether a name
            // was supplied should use string.IsNullOrEmpty to cover both that default and an
            // explicit null.
            get
            {
                return _wordAttachmentName;
            }
        }

        /// <summary>
        /// 招标代理机构是否盖章
        /// [0:未加盖; 1:已加盖] [2015年全国统一文件版本is_sign_company为非必填项，无需填写此字段。]
        /// </summary>
        [XmlElement("isSignCompany")]
        [JsonProperty("isSignCompany")]
        public string IsSignCompany { set; get; }

        /// <summary>
        /// 法人是否盖章
        /// [0:未加盖; 1:已加盖]
        /// </summary>
        [XmlElement("isSignPersonal")]
        [JsonProperty("isSignPersonal")]
        public string IsSignPersonal { set; get; }

        /// <summary>
        /// 平台编码
        /// 指交易平台编码
        /// </summary>
        [XmlElement("platformCode")]
        [JsonProperty("platformCode")]
        public string PlatformCode { set; get; }

        /// <summary>
        /// 客户端编码
        /// 由于一个交易平台可以对应到多个客户端，这个编码知识来表示发布公告的终端类型
        /// 指交易平台编码
        /// </summary>
        [XmlElement("clientCode")]
        [JsonProperty("clientCode")]
        public string ClientCode { set; get; }

        /// <summary>
        ///  招标组织机构
        ///</summary>
        [XmlElement("orgName")]
        [JsonProperty("orgName")]
        public string OrgName { set; get; }

        /// <summary>
        ///  文件获取时间
        ///</summary>
        [XmlElement("docViewTime")]
        [JsonProperty("docViewTime")]
        public string DocViewTime { set; get; }

        /// <summary>
        ///  文件获取时间
        ///</summary>
        [XmlElement("docViewTimeEnd")]
        [JsonProperty("docViewTimeEnd")]
        public string DocViewTimeEnd { set; get; }

        /// <summary>
        ///  招标代理机构名称
        ///</summary>
        [XmlElement("remittanceOrgName")]
        [JsonProperty("remittanceOrgName")]
        public string RemittanceOrgName { set; get; }

        /// <summary>
        ///  划账银行
        ///</summary>
        [XmlElement("remittanceBankName")]
        [JsonProperty("remittanceBankName")]
        public string RemittanceBankName { set; get; }

        /// <summary>
        ///  统一账号
        ///</summary>
        [XmlElement("remittanceBankAccount")]
        [JsonProperty("remittanceBankAccount")]
        public string RemittanceBankAccount { set; get; }

        /// <summary>
        ///  文件获取地点
        ///</summary>
        [XmlElement("docViewAddr")]
        [JsonProperty("docViewAddr")]
        public string DocViewAddr { set; get; }

        /// <summary>
        ///  工期
        ///</summary>
        [XmlElement("constructionPeriod")]
        [JsonProperty("constructionPeriod")]
        public string ConstructionPeriod { set; get; }

        /// <summary>
        ///  工期类型
        ///   01：招标人要求工期
        /// 02：投标人承诺工期
        ///</summary>
        [XmlElement("constructionPeriodType")]
        [JsonProperty("constructionPeriodType")]
        public string ConstructionPeriodType { set; get; }

        /// <summary>
        ///  工期说明
        ///</summary>
        [XmlElement("constructionPeriodContent")]
        [JsonProperty("constructionPeriodContent")]
        public string ConstructionPeriodContent { set; get; }

        /// <summary>
        ///  招标文件售价（单位元）
        ///</summary>
        [XmlElement("biddingFilePrice")]
        [JsonProperty("biddingFilePrice")]
        public string BiddingFilePrice { set; get; }

        /// <summary>
        ///  付款形式
        ///   01：网银；02：银行卡
        ///</summary>
        [XmlElement("payMode")]
        [JsonProperty("payMode")]
        public string PayMode { set; get; }

        /// <summary>
        ///  招标文件邮寄费（单位元）
        ///</summary>
        [XmlElement("biddingFileSendMethod")]
        [JsonProperty("biddingFileSendMethod")]
        public string BiddingFileSendMethod { set; get; }

        /// <summary>
        ///  投标保证金金额（单位元）
        ///</summary>
        [XmlElement("bidDeposit")]
        [JsonProperty("bidDeposit")]
        public string BidDeposit { set; get; }

        /// <summary>
        ///  投标邀请书发布日期
        ///</summary>
        [XmlElement("bidInvitationDate")]
        [JsonProperty("bidInvitationDate")]
        public string BidInvitationDate { set; get; }

        /// <summary>
        ///  采购指南号
        ///</summary>
        [XmlElement("procurementGuideVersion")]
        [JsonProperty("procurementGuideVersion")]
        public string ProcurementGuideVersion { set; get; }

        /// <summary>
        /// 亚行项目名称
        /// 字符串类型，非必填
        /// 备注：二期平台迁移字段
        /// </summary>
        [XmlElement("aBankProjectName")]
        [JsonProperty("aBankProjectName")]
        public string ABankProjectName { set; get; }

        /// <summary>
        /// 亚行项目编码
        /// 字符串类型，非必填
        /// 备注：二期平台迁移字段
        /// </summary>
        [XmlElement("aBankLoanCode")]
        [JsonProperty("aBankLoanCode")]
        public string ABankLoanCode { set; get; }

        /// <summary>
        /// 亚行合同名称
        /// 字符串类型，非必填
        /// 备注：二期平台迁移字段
        /// </summary>
        [XmlElement("aBankContractName")]
        [JsonProperty("aBankContractName")]
        public string ABankContractName { set; get; }

        /// <summary>
        /// 亚行合同编码
        /// 字符串类型，非必填
        /// 备注：二期平台迁移字段
        /// </summary>
        [XmlElement("aBankContractCode")]
        [JsonProperty("aBankContractCode")]
        public string ABankContractCode { set; get; }

        /// <summary>
        ///  亚行其他公告信息
        /// </summary>
        [XmlElement("aBankOtherNoticeContent")]
        [JsonProperty("aBankOtherNoticeContent")]
        public string ABankOtherNoticeContent { set; get; }

        /// <summary>
        ///  咨询服务项目名称
        /// </summary>
        [XmlElement("consultTitle")]
        [JsonProperty("consultTitle")]
        public string ConsultTitle { set; get; }

        /// <summary>
        ///  咨询服务费用总额
        /// </summary>
        [XmlElement("consultAmount")]
        [JsonProperty("consultAmount")]
        public string ConsultAmount { set; get; }

        /// <summary>
        ///  咨询服务货币
        ///    1，人民币
        ///    2，美元
        ///    3，其他币种
        /// </summary>
        [XmlElement("consultAmountCurrency")]
        [JsonProperty("consultAmountCurrency")]
        public string ConsultAmountCurrency { set; get; }

        /// <summary>
        ///  咨询服务内容
        ///       1，可行性研究
        ///      2，设计服务
        ///      3，工程监理
        ///      4，采购服务
        ///      5，业主/项目经理联络服务
        ///      9，其他
        /// </summary>
        [XmlElement("consultEngageRange")]
        [JsonProperty("consultEngageRange")]
        public string ConsultEngageRange { set; get; }

        /// <summary>
        /// 其他咨询服务内容
        /// </summary>
        [XmlElement("consultEngageRangeStr")]
        [JsonProperty("consultEngageRangeStr")]
        public string ConsultEngageRangeStr { set; get; }

        /// <summary>
        ///  基金类型
        /// </summary>
        [XmlElement("budgetType")]
        [JsonProperty("budgetType")]
        public string BudgetType { set; get; }

        /// <summary>
        /// 基金类型
        /// </summary>
        [XmlElement("consultEngageSubject")]
        [JsonProperty("consultEngageSubject")]
        public string ConsultEngageSubject { set; get; }

        /// <summary>
        /// 其他基金类型
        /// </summary>
        [XmlElement("consultEngageSubjectStr")]
        [JsonProperty("consultEngageSubjectStr")]
        public string ConsultEngageSubjectStr { set; get; }

        /// <summary>
        /// 截止日期
        /// </summary>
        [XmlElement("consultDeadLine")]
        [JsonProperty("consultDeadLine")]
        public string ConsultDeadLine { set; get; }

        /// <summary>
        /// 纳入技术或者价格标准：
        /// 1、价格标准 
        /// 3、质量价格标准 
        /// 5、质量标准
        /// </summary>
        [XmlElement("proposalType")]
        [JsonProperty("proposalType")]
        public string ProposalType { set; get; }

        /// <summary>
        /// 	遴选方式：
        /// 0、0、价格标准 
        /// QCBS：质量和价格标准 
        /// 2、QCS 1、质量标准 
        /// LBS 2、最低报价 2 预算报价(确定邀请方式) BSS 3、基于预算
        /// </summary>
        [XmlElement("selectionMethod")]
        [JsonProperty("selectionMethod")]
        public string SelectionMethod { set; get; }

        /// <summary>
        /// 发布日期
        /// </summary>
        [XmlElement("releaseDate")]
        [JsonProperty("releaseDate")]
        public string ReleaseDate { set; get; }

        /// <summary>
        /// 资金获取方式
        ///  1. All (Loan Financing for the Complete Procurement Package) 
        ///  2. FP Financing for the Portion of Procurement Package) 
        ///  3. AF (Additional Financing for Procurement Package) 
        /// </summary>
        [XmlElement("fundsObtainType")]
        [JsonProperty("fundsObtainType")]
        public string FundsObtainType { set; get; }

        /// <summary>
        /// 	资金性质
        ///  1. (Loan) 
        ///  2. (Grant)
        ///  3. 双 (Loan and Grant)
        /// </summary>
        [XmlElement("fundsAttribute")]
        [JsonProperty("fundsAttribute")]
        public string FundsAttribute { set; get; }

        /// <summary>
        /// 业务代码，是否经过亚行审核 
        /// </summary>
        [XmlElement("practiceCode")]
        [JsonProperty("practiceCode")]
        public string PracticeCode { set; get; }

        /// <summary>
        /// 招标文件邮寄费（数字）
        /// </summary>
        [XmlElement("biddingFilePostage")]
        [JsonProperty("biddingFilePostage")]
        public string BiddingFilePostage { set; get; }

        /// <summary>
        /// 能交费形式
        /// </summary>
        [XmlElement("payInfo")]
        [JsonProperty("payInfo")]
        public string PayInfo { set; get; }

        /// <summary>
        /// Default for NoticeId is the empty string, not null. The noticeId element stays present
        /// until null is assigned, and string members such as Length can be used on a fresh
        /// instance's ID without a null check.
        /// </summary>
        private string _noticeId = "";
        /// <summary>
        /// Default for RelationId, also the empty string, with the same effect on the relationId
        /// element and on null checks.
        /// </summary>
        private string _relationId = "";
        /// <summary>
        /// Storage behind AuditStates. Because it is a public field, both XmlSerializer and
        /// Json.NET see it as a member of its own named auditStatus, next to the auditState
        /// property. When JSON is read, whichever of the two keys comes last sets the shared value.
        /// </summary>
        public string auditStatus = string.Empty;
        /// <summary>
        /// Default for IsCreatePdf, the two-character string "00". This is what gets serialized
        /// whenever the property is never set.
        /// </summary>
        private string _isCreatgePdf = "00";
        /// <summary>
        /// Default for WordAttachmentName, the empty string. A new notice therefore writes a blank
        /// element for it rather than omitting it.
        /// </summary>
        private string _wordAttachmentName = "";
    }
}
