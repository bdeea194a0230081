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
        public List<PackInfo> PackInfoList { get; set; }
    }
}
