using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService.Model;
using Comm.Library;

namespace WELRITEC.BiddingInfoService.Model
{
    /// <summary>
    /// 公告详情（getBulletinInfo 的 bulletinInfo）：公告的基本信息加正文、下载地址、附件、包件与报名时间。
    /// </summary>
    public class BulletinInfo : Bulletin
    {
        /// <summary>
        /// 公告正文
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 公告文件下载地址
        /// </summary>
        [JsonProperty("downUrl")]
        public string DownUrl { get; set; }

        /// <summary>
        /// 报名开始时间
        /// </summary>
        [JsonProperty("signUpStartTime")]
        public string SignUpStartTime { get; set; }

        /// <summary>
        /// 报名结束时间
        /// </summary>
        [JsonProperty("signUpEndTime")]
        public string SignUpEndTime { get; set; }

        /// <summary>
        /// 附件
        /// </summary>
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList { get; set; }

        /// <summary>
        /// 公告所属包件
        /// </summary>
        [JsonProperty("packInfoList")]
        public List<PackBaseInfo> PackInfoList { get; set; }

        // Members the bidder-side screens read (079, 101, 205), as the platform names them.

        /// <summary>
        /// 公告标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 采购人（招标人）名称
        /// </summary>
        [JsonProperty("projectBuyersName")]
        public string ProjectBuyersName { get; set; }

        /// <summary>
        /// 招标文件获取截止时间
        /// </summary>
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// 资格审查方式（阶段类型）
        /// </summary>
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }

        /// <summary>
        /// 投标状态（01 已投标）
        /// </summary>
        [JsonProperty("bidStatus")]
        public string BidStatus { get; set; }

        /// <summary>
        /// 投标截止时间
        /// </summary>
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        /// <summary>
        /// 开标（商务技术标开标）时间
        /// </summary>
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// 经济标开标时间（两阶段开标）
        /// </summary>
        [JsonProperty("priceBidOpeningTime")]
        public string PriceBidOpeningTime { get; set; }

        /// <summary>
        /// 是否有变更（01 有）
        /// </summary>
        [JsonProperty("hasChange")]
        public string HasChange { get; set; }

        /// <summary>
        /// 变更公告与澄清函
        /// </summary>
        [JsonProperty("changeInfoList")]
        public List<ChangeInfo> ChangeInfoList { get; set; }

        /// <summary>
        /// 公告附件（文件服务器上的文件）
        /// </summary>
        [JsonProperty("attachmentList")]
        public List<WELRITEC.AttachmentModels.AttachmentFile> AttachmentList { get; set; }

        /// <summary>
        /// 公告文件（PDF）的下载地址
        /// </summary>
        [JsonProperty("bulletinFileUrl")]
        public string BulletinFileUrl { get; set; }

        /// <summary>
        /// 公告所属包件（项目包件的全部字段）
        /// </summary>
        [JsonIgnore]
        public List<PackInfo> PackList
        {
            get { return PackInfoList == null ? null : PackInfoList.ConvertAll(x => (PackInfo)x); }
        }

        // Members 079's bulletin detail and 205's registration forms read (194's copy of the
        // model holds the same fields).

        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }

        [JsonProperty("isPack")]
        public string IsPack { get; set; }

        [JsonIgnore]
        public bool HasPack { get { return IsPack == "1"; } }

        [JsonIgnore]
        public string SignUpEndTimeToMinutes { get { return DateTimeConvert.ToMinutes(SignUpEndTime); } }

        /// <summary>
        /// 投标文件递交截止时间
        /// </summary>
        [JsonProperty("bidEndTime")]
        public string BidEndTime { get; set; }

        [JsonIgnore]
        public string BidEndTimeToMinutes { get { return DateTimeConvert.ToMinutes(BidEndTime); } }

        /// <summary>
        /// 申报状态，如果没有则为未申报
        /// </summary>
        [JsonProperty("applyStatus")]
        public string ApplyStatus { get; set; }

        /// <summary>
        /// 阶段状态
        /// </summary>
        [JsonProperty("stageType")]
        public string StageType { get; set; }

        /// <summary>
        /// 是否使用CA数字证书报名
        /// </summary>
        [JsonProperty("isApplyByCA")]
        public string IsApplyByCA { get; set; }

        [JsonIgnore]
        public bool IsMustApplyByCA { get { return IsApplyByCA == "01" || IsApplyByCA == "1"; } }

        [JsonProperty("applyExplain")]
        public string ApplyExplain { get; set; }

        /// <summary>
        /// 邀请状态（00 已拒绝，01 已接受，02 待答复，03 审核中）
        /// </summary>
        [JsonProperty("invitationStateType")]
        public string InvitationStateType { get; set; }

        /// <summary>
        /// 是否允许报名（01-允许），为空时按公告类型
        /// </summary>
        [JsonProperty("isAllowSignup")]
        public string IsAllowSignup { get; set; }

        public bool IsAllowSignupBool() { return "01".Equals(IsAllowSignup); }

        /// <summary>
        /// 是否允许联合体报名（01-允许）
        /// </summary>
        [JsonProperty("isCanComboApply")]
        public string IsCanComboApply { get; set; }

        /// <summary>
        /// 报名是否须上传附件（01-须上传）
        /// </summary>
        [JsonProperty("isNeedUploadApplyFile")]
        public string IsNeedUploadApplyFile { get; set; }

        /// <summary>
        /// 报名资格要求（00/01/02）
        /// </summary>
        [JsonProperty("applyGradeRequirement")]
        public string ApplyGradeRequirement { get; set; }

        [JsonProperty("inquireCompareType")]
        public string InquireCompareType { get; set; }

        [JsonIgnore]
        public bool IsInquireCompareTender { get { return !string.IsNullOrEmpty(InquireCompareType); } }

        public bool IsAnonymousBool() { return "01".Equals(IsAnonymous); }
    }
}
