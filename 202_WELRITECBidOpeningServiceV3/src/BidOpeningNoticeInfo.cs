using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BidOpeningServiceV3
{
    /// <summary>
    /// 开标通知记录信情
    /// </summary>
    [Serializable]
    public class BidOpeningNoticeInfo
    {
        /// <summary>
        /// 开标通知信息列表
        /// </summary>
        [XmlElement("bidOpeningNoticeInfoList")]
        [JsonProperty("bidOpeningNoticeInfoList")]
        public List<BidOpeningNoticeInfo> BidOpeningNoticeInfoList { get; set; }

        /// <summary>
        /// 发布人
        /// </summary>
        [XmlElement("sender")]
        [JsonProperty("sender")]
        public string Sender { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        [XmlElement("sendTime")]
        [JsonProperty("sendTime")]
        public string SendTime { get; set; }

        /// <summary>
        /// 通知内容
        /// </summary>
        [XmlElement("noticeContents")]
        [JsonProperty("noticeContents")]
        public string NoticeContents { get; set; }
    }
}
