using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WELRITEC.BidWinNoticeService.Model
{
    /// <summary>
    /// Wire names come from the XmlElement and JsonProperty attributes, not the property names, so
    /// properties can be renamed without changing the XML or JSON. Casing differs field by field on
    /// the wire (StageId but noticeId), so each attribute name must stay exactly as it is. Amounts
    /// and status codes are plain strings, so nothing here parses or checks them. XmlSerializer
    /// needs a public parameterless constructor, so adding one with parameters also requires
    /// keeping an empty one.
    /// </summary>
    public class BidNoticeInfo
    {
        /// <summary>
        /// 中标通知书的ID
        /// </summary>
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string NoticeId { get; set; }

        /// <summary>
        /// 中标通知书的标题
        /// </summary>
        [XmlElement("noticeTitle")]
        [JsonProperty("noticeTitle")]
        public string NoticeTitle { get; set; }

        /// <summary>
        ///中标通知书的类型
        /// </summary>
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { get; set; }

        /// <summary>
        /// 中标通知书的下载路径
        /// </summary>
        [XmlElement("noticeDownUrl")]
        [JsonProperty("noticeDownUrl")]
        public string NoticeDownUrl { get; set; }

        /// <summary>
        /// 标段环节ID
        /// </summary>
        [XmlElement("StageId")]
        [JsonProperty("StageId")]
        public string stageId { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        [XmlElement("AccountId")]
        [JsonProperty("AccountId")]
        public string accountId { get; set; }

        /// <summary>
        /// 账户编号
        /// </summary>
        [XmlElement("AccountNo")]
        [JsonProperty("AccountNo")]
        public string accountNo { get; set; }

        /// <summary>
        /// 中标账户担保金额
        /// </summary>
        [XmlElement("BailAmount")]
        [JsonProperty("BailAmount")]
        public string bailAmount { get; set; }

        /// <summary>
        /// 中标账户冻结总金额
        /// </summary>
        [XmlElement("TotalBalance")]
        [JsonProperty("TotalBalance")]
        public string totalBalance { get; set; }

        /// <summary>
        /// 服务费金额
        /// </summary>
        [XmlElement("serviceAmount")]
        [JsonProperty("serviceAmount")]
        public string ServiceAmount { get; set; }

        /// <summary>
        /// 服务费缴纳状态【 0： 不是中标单位； 1： 未缴费； 2： 已缴费】
        /// </summary>
        [XmlElement("payStatus")]
        [JsonProperty("payStatus")]
        public string PayStatus { get; set; }

        /// <summary>
        /// 差额退还状态
        /// </summary>
        [XmlElement("balanceStatus")]
        [JsonProperty("balanceStatus")]
        public string BalanceStatus { get; set; }

        /// <summary>
       /// 包名称
        /// </summary>
       [XmlElement("packName")]
        [JsonProperty("packName")]
        public string PackName { get; set; }
    }

}
