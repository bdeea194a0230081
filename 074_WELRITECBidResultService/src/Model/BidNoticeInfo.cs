/*
 * Carries one bid result notice as read from the service's bidNoticeInfoList array, which the
 * service deserializes into a list of these objects. Each property wraps a private field. All
 * properties except BulletinInfo name their JSON key through JsonProperty, so renaming a C#
 * property does not change the wire format. All scalar values, dates and times included, are kept
 * as strings exactly as sent.
 */
using WELRITEC.BaseModel;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.BidResultService.Model
{
    public class BidNoticeInfo
    {
        /// <summary>
        /// The fields have no defaults, so any key missing from the JSON leaves its value null.
        /// </summary>
        private string tenderNo;	
	    private string tenderName;	
	    private string packName;	
	    private string packCode;	
	    private string noticeTitle;	
	    private string noticeContent;	
	    private string noticeType;	
	    /// <summary>
	    /// Dates and times stay unparsed strings, so any format the service sends passes through
	    /// without a deserialization error and callers must parse them themselves.
	    /// </summary>
	    private string releaseDate;	
	    private string noticeDownUrl;	
	    private string noticeAttachmentName;	
	    private string bulletinId;	
	    private string signUpStartTime;	
	    private string signUpEndTime;	
	    /// <summary>
	    /// Typed as object, so a nested JSON object here arrives as a Json.NET JObject and a plain
	    /// value as its matching primitive, not as a typed model.
	    /// </summary>
	    private object bulletinInfo;
        private List<AttachmentFile> attachmentFileList;


        /// <summary>
        /// 招标项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo
        {
            get { return tenderNo; }
            set { tenderNo = value; }
        }


        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName
        {
            get { return tenderName; }
            set { tenderName = value; }
        }

        /// <summary>
        /// 标段名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName
        {
            get { return packName; }
            set { packName = value; }
        }


        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packCode")]
        public string PackCode
        {
            get { return packCode; }
            set { packCode = value; }
        }

        /// <summary>
        /// 公告标题
        /// </summary>
        [JsonProperty("noticeTitle")]
        public string NoticeTitle
        {
            get { return noticeTitle; }
            set { noticeTitle = value; }
        }


        /// <summary>
        /// 公告内容
        /// </summary>
        [JsonProperty("noticeContent")]
        public string NoticeContent
        {
            get { return noticeContent; }
            set { noticeContent = value; }
        }

        /// <summary>
        /// 公告类型
        /// </summary>
        [JsonProperty("noticeType")]
        public string NoticeType
        {
            get { return noticeType; }
            set { noticeType = value; }
        }


        /// <summary>
        /// 发布日期
        /// </summary>
        [JsonProperty("releaseDate")]
        public string ReleaseDate
        {
            get { return releaseDate; }
            set { releaseDate = value; }
        }

        /// <summary>
        /// 文件下载地址
        /// </summary>
        [JsonProperty("noticeDownUrl")]
        public string NoticeDownUrl
        {
            get { return noticeDownUrl; }
            set { noticeDownUrl = value; }
        }

        /// <summary>
        /// 公告附件名称
        /// </summary>
        [JsonProperty("noticeAttachmentName")]
        public string NoticeAttachmentName
        {
            get { return noticeAttachmentName; }
            set { noticeAttachmentName = value; }
        }

        /// <summary>
        /// 公告ID
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId
        {
            get { return bulletinId; }
            set { bulletinId = value; }
        }

        /// <summary>
        /// 报名开始时间
        /// </summary>
        [JsonProperty("signUpStartTime")]
        public string SignUpStartTime
        {
            get { return signUpStartTime; }
            set { signUpStartTime = value; }
        }

        /// <summary>
        /// 报名结束时间
        /// </summary>
        [JsonProperty("signUpEndTime")]
        public string SignUpEndTime
        {
            get { return signUpEndTime; }
            set { signUpEndTime = value; }
        }


        /// <summary>
        /// Without JsonProperty, Json.NET still fills this from a bulletinInfo key when reading,
        /// since its name matching falls back to ignoring case; when writing, the key comes out as
        /// BulletinInfo.
        /// </summary>
        public object BulletinInfo
        {
            get { return bulletinInfo; }
            set { bulletinInfo = value; }
        }




        /// <summary>
        /// The list is null when the key is absent or null and empty for an empty array, so callers
        /// should check for both before iterating.
        /// </summary>
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList
        {
            get { return attachmentFileList; }
            set { attachmentFileList = value; }
        }


    }
}
