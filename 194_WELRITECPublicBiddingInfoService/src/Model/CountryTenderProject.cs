/*
 * Holds one tender project record as string, list and nested-object properties that XmlSerializer
 * and Json.NET read and write under the same camelCase keys, so one instance can be filled from,
 * or written to, either format. Amounts, times, flags and codes are all kept as strings, so the
 * class does no parsing, range checking or unit handling of its own. Bid sections go in
 * TenderInfoList and the agency in TenderAgencyInfo, and both stay null until they are set or
 * deserialized. The only computed member is UseStatusText, which turns the two known UseStatus
 * codes into Chinese display labels.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Comm.Library.XML;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// Gives the type the XML name countryTenderProject. Each property below pairs an XmlElement or
    /// XmlArray name with a JsonProperty name, so renaming a C# property keeps its wire key, while
    /// editing one attribute without the other makes the XML and JSON keys differ. Because
    /// TenderInfoList uses XmlArray, XML writes it as one tenderInfoList container that wraps its
    /// items, not as repeated elements. Serializable matters only to formatter-based serialization
    /// and does not change the XML or JSON shape.
    /// </summary>
    [XmlType("countryTenderProject")]
    [Serializable]
    public class CountryTenderProject
    {
        /// <summary>
        ///招标项目编码
        /// </summary>
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode { get; set; }

        /// <summary>
        ///项目编码
        /// </summary>
        [XmlElement("projectCode")]
        [JsonProperty("projectCode")]
        public string ProjectCode { get; set; }

        /// <summary>
        ///招标项目名称
        /// </summary>
        [XmlElement("tenderProjectName")]
        [JsonProperty("tenderProjectName")]
        public string TenderProjectName { get; set; }

        /// <summary>
        ///招标项目交易平台编码 
        /// </summary>
        [XmlElement("tradeplatTenderProjectCode")]
        [JsonProperty("tradeplatTenderProjectCode")]
        public string TradeplatTenderProjectCode { get; set; }

        /// <summary>
        ///标项目来源平台编码
        /// </summary>
        [XmlElement("sourcePlatTenderProjectCode")]
        [JsonProperty("sourcePlatTenderProjectCode")]
        public string SourcePlatTenderProjectCode { get; set; }

        /// <summary>
        ///立项项目编码
        /// </summary>
        [XmlElement("investProjectCode")]
        [JsonProperty("investProjectCode")]
        public string InvestProjectCode { get; set; }

        /// <summary>
        ///项目行业分类
        /// </summary>
        [XmlElement("tenderProjectIndustriesType")]
        [JsonProperty("tenderProjectIndustriesType")]
        public string TenderProjectIndustriesType { get; set; }

        /// <summary>
        ///项目行业分类名称
        /// </summary>
        [XmlElement("tenderProjectIndustriesName")]
        [JsonProperty("tenderProjectIndustriesName")]
        public string TenderProjectIndustriesName { get; set; }

        /// <summary>
        ///地域代码
        /// </summary>
        [XmlElement("regionCode")]
        [JsonProperty("regionCode")]
        public string RegionCode { get; set; }

        /// <summary>
        ///地域名称
        /// </summary>
        [XmlElement("regionName")]
        [JsonProperty("regionName")]
        public string RegionName { get; set; }

        /// <summary>
        ///项目简介：简要描述项目进行招标的源由、宗旨、主要内容、计划进度等
        /// </summary>
        [XmlElement("tenderContent")]
        [JsonProperty("tenderContent")]
        public CData TenderContent { get; set; }

        /// <summary>
        ///建设规模
        /// </summary>
        [XmlElement("tenderProjectScale")]
        [JsonProperty("tenderProjectScale")]
        public string TenderProjectScale { get; set; }

        /// <summary>
        ///资金来源
        /// </summary>
        [XmlElement("fundSource")]
        [JsonProperty("fundSource")]
        public string FundSource { get; set; }

        /// <summary>
        ///国有建设资金数额*
        /// </summary>
        [XmlElement("stateFunds")]
        [JsonProperty("stateFunds")]
        public string StateFunds { get; set; }

        /// <summary>
        ///非国有建设资金数额*
        /// </summary>
        [XmlElement("privateFunds")]
        [JsonProperty("privateFunds")]
        public string PrivateFunds { get; set; }

        /// <summary>
        ///外商、港澳台方投资资金数额
        /// </summary>
        [XmlElement("foreignFunds")]
        [JsonProperty("foreignFunds")]
        public string ForeignFunds { get; set; }

        /// <summary>
        ///企业自筹
        /// </summary>
        [XmlElement("selfFunds")]
        [JsonProperty("selfFunds")]
        public string SelfFunds { get; set; }

        /// <summary>
        ///其它资金
        /// </summary>
        [XmlElement("otherFunds")]
        [JsonProperty("otherFunds")]
        public string OtherFunds { get; set; }

        /// <summary>
        ///国外政府和企业贷款
        /// </summary>
        [XmlElement("foreignGovAndBussFunds")]
        [JsonProperty("foreignGovAndBussFunds")]
        public string ForeignGovAndBussFunds { get; set; }

        /// <summary>
        ///联合体投标
        /// </summary>
        [XmlElement("isUnion")]
        [JsonProperty("isUnion")]
        public string Isunion { get; set; }

        /// <summary>
        ///标段信息
        /// </summary>
        [XmlArray("tenderInfoList")]
        [JsonProperty("tenderInfoList")]
        public List<CountryTenderInfo> TenderInfoList { get; set; }

        /// <summary>
        ///联机信息
        /// </summary>
        [XmlElement("tenderAgencyInfo")]
        [JsonProperty("tenderAgencyInfo")]
        public CountryTenderAgencyInfo TenderAgencyInfo { get; set; }

        /// <summary>
        ///招标方式
        /// </summary>
        [XmlElement("tenderMode")]
        [JsonProperty("tenderMode")]
        public string TenderMode { get; set; }

        /// <summary>
        ///招标方式名称
        /// </summary>
        [XmlElement("tenderModeName")]
        [JsonProperty("tenderModeName")]
        public string TenderModeName { get; set; }

        /// <summary>
        ///招标组织形式
        /// </summary>
        [XmlElement("tenderOrganizeForm")]
        [JsonProperty("tenderOrganizeForm")]
        public string TenderOrganizeForm { get; set; }

        /// <summary>
        ///招标组织形式名称
        /// </summary>
        [XmlElement("tenderOrganizeFormName")]
        [JsonProperty("tenderOrganizeFormName")]
        public string TenderOrganizeFormName { get; set; }

        /// <summary>
        ///创建时间
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        ///主管部门代码
        /// </summary>
        [XmlElement("superviseDeptCode")]
        [JsonProperty("superviseDeptCode")]
        public string SuperviseDeptCode { get; set; }

        /// <summary>
        ///主管部门名称
        /// </summary>
        [XmlElement("superviseDeptName")]
        [JsonProperty("superviseDeptName")]
        public string SuperviseDeptName { get; set; }

        /// <summary>
        ///审批部门代码
        /// </summary>
        [XmlElement("approveDeptCode")]
        [JsonProperty("approveDeptCode")]
        public string ApproveDeptCode { get; set; }

        /// <summary>
        ///审批部门名称
        /// </summary>
        [XmlElement("approveDeptName")]
        [JsonProperty("approveDeptName")]
        public string ApproveDeptName { get; set; }

        /// <summary>
        ///审核人員姓名
        /// </summary>
        [XmlElement("examinerName")]
        [JsonProperty("examinerName")]
        public string ExaminerName { get; set; }

        /// <summary>
        ///附件唯一标识
        /// </summary>
        [XmlElement("attachmentCode")]
        [JsonProperty("attachmentCode")]
        public string AttachmentCode { get; set; }

        /// <summary>
        ///数据平台
        /// </summary>
        [XmlElement("dataPlat")]
        [JsonProperty("dataPlat")]
        public string DataPlat { get; set; }

        /// <summary>
        ///交易平台
        /// </summary>
        [XmlElement("tradePlat")]
        [JsonProperty("tradePlat")]
        public string TradePlat { get; set; }

        /// <summary>
        ///提交时间戳
        /// </summary>
        [XmlElement("submitTimestamp")]
        [JsonProperty("submitTimestamp")]
        public string SubmitTimestamp { get; set; }

        /// <summary>
        ///是否打包
        /// </summary>
        [XmlElement("isPack")]
        [JsonProperty("isPack")]
        public string IsPack { get; set; }

        /// <summary>
        ///使用状态
        /// </summary>
        [XmlElement("useStatus")]
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 使用状态--中文
        /// </summary>
        public string UseStatusText
        {
            // This property has no backing field and is worked out from UseStatus on every read,
            // so it cannot drift out of step with it. XmlSerializer leaves a property with no
            // setter out of XML. Json.NET sees no ignore attribute, so it still writes this
            // property under the key UseStatusText on output and skips it on input.
            get
            {
                // This is an exact, case-sensitive ordinal string match, so "00" picks the first
                // label, while "0" or "00 " with a trailing space does not.
                if (UseStatus == "00")
                {
                    // This is the label for the not-yet-associated state.
                    return "未关联";
                }
                else if (UseStatus == "01")
                {
                    // A UseStatus of exactly "01" returns the label for the associated state.
                    return "已关联";
                }
                // All other values fall through to here, such as null, empty, "0", " 01" with a
                // leading space, or an unlisted code like "02". Each of them gives an empty string
                // rather than null, so callers can show the result directly. Adding a new status
                // code means adding another branch above this line, because otherwise the new code
                // shows as blank.
                return "";
            }
        }
    }
}
