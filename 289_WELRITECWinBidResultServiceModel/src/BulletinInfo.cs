/*
 * BulletinInfo carries the detailed record of one bulletin as raw strings bound to camelCase names
 * in both XmlSerializer and Json.NET. Unlike Bulletin, it has no parsing or fallback members, and
 * its times use their own names such as bulletinPublishTime and submitEndTime. Nested data sits in
 * three lists: PackList of PackInfo, AttachmentList of AttachmentFile and ChangeInfoList of
 * ChangeInfo. The IsPack and HasChange flags are plain strings that nothing here ties to their
 * lists, so a flag and its list can disagree, and Json.NET leaves a list null when its key is
 * absent. AttachmentList has only a Json.NET name, so in XML it uses its property name. Because
 * PackList and ChangeInfoList carry XmlElement, XmlSerializer writes their items one after another
 * as repeated packList or changeInfoList elements with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml;
using Newtonsoft.Json;
using System.Xml.Serialization;
using WELRITEC.ProjectService.Model;
using WELRITEC.AttachmentModels;

namespace WELRITEC.WinBidResultService.Model
{
    /// <summary>
    /// 招标公告详细信息类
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
        /// 公告ID
        /// </summary>
        [XmlElement("bulletinId")]
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 公告名称
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 公告类型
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
        /// 采购类型
        /// </summary>
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }

        /// <summary>
        /// 公告发布时间
        /// </summary>
        [XmlElement("bulletinPublishTime")]
        [JsonProperty("bulletinPublishTime")]
        public string BulletinPublishTime { get; set; }

        /// <summary>
        /// 采购单位
        /// </summary>
        [XmlElement("projectBuyersName")]
        [JsonProperty("projectBuyersName")]
        public string ProjectBuyersName { get; set; }

        /// <summary>
        /// 获取招标文件开始时间
        /// </summary>
        [XmlElement("tenderDocumentReceiveStartTime")]
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }

        /// <summary>
        /// 获取招标文件结束时间
        /// </summary>
        [XmlElement("tenderDocumentReceiveEndTime")]
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// 投标截止时间
        /// </summary>
        [XmlElement("submitEndTime")]
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        /// <summary>
        /// 开始投标时间
        /// </summary>
        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// Raw text of priceBidEndTime, kept unparsed like every time in this class. It uses the
        /// same element name as ChangeInfo.PriceBidEndTime, so values read from both places can be
        /// compared as strings.
        /// </summary>
        [XmlElement("priceBidEndTime")]
        [JsonProperty("priceBidEndTime")]
        public string PriceBidEndTime { get; set; }

        /// <summary>
        /// Raw priceBidOpeningTime text with no conversion. An absent key leaves it null under
        /// Json.NET.
        /// </summary>
        [XmlElement("priceBidOpeningTime")]
        [JsonProperty("priceBidOpeningTime")]
        public string PriceBidOpeningTime { get; set; }

        /// <summary>
        /// 公告文件URL
        /// </summary>
        [XmlElement("bulletinFileUrl")]
        [JsonProperty("bulletinFileUrl")]
        public string BulletinFileUrl { get; set; }

        /// <summary>
        /// 是否是分包
        /// </summary>
        [XmlElement("isPack")]
        [JsonProperty("isPack")]
        public string IsPack { get; set; }

        /// <summary>
        /// 分包信息
        /// </summary>
        [XmlElement("packList")]
        [JsonProperty("packList")]
        public List<PackInfo> PackList { get; set; }

        /// <summary>
        /// 附件列表
        /// </summary>
        [JsonProperty("attachmentList")]
        public List<AttachmentFile> AttachmentList { get; set; }

        /// <summary>
        /// 是否有变更公告
        /// </summary>
        [XmlElement("hasChange")]
        [JsonProperty("hasChange")]
        public string HasChange { get; set; }

        /// <summary>
        /// 变更公告详细信息列表
        /// </summary>
        [XmlElement("changeInfoList")]
        [JsonProperty("changeInfoList")]
        public List<ChangeInfo> ChangeInfoList { get; set; }

        /// <summary>
        /// 公告开始时间
        /// </summary>
        [XmlElement("bulletinStartTime")]
        [JsonProperty("bulletinStartTime")]
        public string BulletinStartTime { get; set; }

        /// <summary>
        /// 公告结束时间
        /// </summary>
        [XmlElement("bulletinEndTime")]
        [JsonProperty("bulletinEndTime")]
        public string BulletinEndTime { get; set; }
    }
}
