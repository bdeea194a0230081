using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService.Model;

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
    }
}
