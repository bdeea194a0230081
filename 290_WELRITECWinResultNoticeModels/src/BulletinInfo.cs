using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.WinResultNoticeModels
{
    /// <summary>
    /// 开标一览表信息
    /// </summary>
    public class BulletinInfo
    {
        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 开标一览表编号
        /// </summary>
        [XmlElement("bulletinId")]
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 开标一览表标题
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 开标一览表类型
        /// </summary>
        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType { get; set; }

        /// <summary>
        /// 采购方式
        /// </summary>
        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }

        /// <summary>
        /// 采购类别
        /// </summary>
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }

        /// <summary>
        /// 开标一览表发布时间
        /// </summary>
        [XmlElement("bulletinPublishTime")]
        [JsonProperty("bulletinPublishTime")]
        public string BulletinPublishTime { get; set; }

        /// <summary>
        /// 开标一览表附件URL
        /// </summary>
        [XmlElement("bulletinFileUrl")]
        [JsonProperty("bulletinFileUrl")]
        public string BulletinFileUrl { get; set; }

        /// <summary>
        /// 开标一览表附件url集合
        /// </summary>
        [JsonProperty("attachmentList")]
        public List<AttachmentFile> AttachmentList { get; set; }

        /// <summary>
        /// 开标一览表开始公布时间-活动
        /// </summary>
        [XmlElement("bulletinStartTime")]
        [JsonProperty("bulletinStartTime")]
        public string BulletinStartTime { get; set; }

        /// <summary>
        /// 开标一览表结束公布时间-活动
        /// </summary>
        [XmlElement("bulletinEndTime")]
        [JsonProperty("bulletinEndTime")]
        public string BulletinEndTime { get; set; }
    }

}
