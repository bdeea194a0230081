/*
 * Holds one supplier's interim evaluation outcome read from JSON and turns its accessment code
 * into a won or not-won label. NoticeSendingStatus is excluded from JSON. The file also defines
 * SupplierInfo, a supplier contact record mapped for XML and JSON. Its Fax property has only a
 * JSON name, so in XML it is written under the element name Fax.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 供应商评审结果
    /// </summary>
    public class SupplierEvaluationStep
    {
        /// <summary>排序</summary>
        public int Order { get; set; }
        [JsonProperty("supplierName")]
        public string SupplierName{get ;set;}
        /// <summary>
        /// Raw code read from the accessment key. IsWinBidding is the only member here that
        /// interprets it.
        /// </summary>
        [JsonProperty("accessment")]
        public string accessment { get; set; }
        /// <summary>
        /// Private, so neither serializer writes it. It only holds the label most recently computed
        /// by IsWinBidding, which overwrites it on every read.
        /// </summary>
        [JsonIgnore()]
        private string _accessment;
        /// <summary>
        /// 中间结果是否中标
        /// </summary>
        public string IsWinBidding
        {
            get
            {
                // Only "01" gives 中标. "00", null and every other value fall through to 未中标, so
                // unlike the labels in SupplierEvaluationResult, an unknown code never shows as
                // blank.
                switch (accessment)
                {
                    case "00":
                        _accessment = "未中标";
                        break;
                    case "01":
                        _accessment = "中标";
                        break;
                    default:
                        _accessment = "未中标";
                        break;
                }
                return _accessment;
            }
        }
        /// <summary>
        /// 发送状态
        /// </summary>
        [JsonIgnore()]
        public string NoticeSendingStatus { get; set; }
    }

    /// <summary>
    /// 供应商单位
    /// </summary>
    [Serializable]
    [XmlType("supplierInfo")]
    public class SupplierInfo
    {
        /// <summary>
        /// 供应商进入云交易的单位编码，根据这个字段去获取供应商营业执照等资质内容
        /// </summary>
        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 供应商单位
        /// </summary>
        [XmlElement("departname")]
        [JsonProperty("departname")]
        public string Departname { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [XmlElement("address")]
        [JsonProperty("address")]
        public string Address { get; set; }
        /// <summary>
        /// 联系人姓名
        /// </summary>
        [XmlElement("linkname")]
        [JsonProperty("linkname")]
        public string Linkname { get; set; }
        /// <summary>
        /// 单位联系电话
        /// </summary>
        [XmlElement("linktel")]
        [JsonProperty("linktel")]
        public string Linktel { get; set; }
        /// <summary>
        /// 联系人身份证号
        /// </summary>
        [XmlElement("idNumber")]
        [JsonProperty("idNumber")]
        public string IdNumber { get; set; }
        /// <summary>
        /// 单位邮编
        /// </summary>
        [XmlElement("orgPostCode")]
        [JsonProperty("orgPostCode")]
        public string OrgPostCode { get; set; }
        /// <summary>
        /// 报名时填写备注
        /// </summary>
        [XmlElement("memo")]
        [JsonProperty("memo")]
        public string Memo { get; set; }
        /// <summary>
        /// 电子邮件
        /// </summary>
        [XmlElement("email")]
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        [JsonProperty("fax")]
        public string Fax { get; set; }
    }
}
