/*
 * Summarizes one tender project for the XML element countryTenderProjectOverview and for JSON. It
 * holds both project codes, the project name, the union flag, the tenderer list, the agency, and
 * the IsPack flag used when a win-bid notice is a candidate publicity notice. All members are null
 * until set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    [XmlType("countryTenderProjectOverview")]
    [Serializable]
    public  class CountryTenderProjectOverview
    {

        /// <summary>
        /// TenderProjectCode is the platform's internal number, and ProjectCode below is the
        /// unified public-resource code, so the two must not be swapped.
        /// </summary>
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode { get; set; }//招标项目编号： 交易平台内部编号，非公共资源统一编码
        [XmlElement("projectCode")]
        [JsonProperty("projectCode")]
        public string ProjectCode { get; set; }//项目编码：公共资源统一编码
        [XmlElement("tenderProjectName")]
        [JsonProperty("tenderProjectName")]
        public string TenderProjectName { get; set; }//招标项目名称
        [XmlElement("isunion")]
        [JsonProperty("isunion")]
        public string Isunion { get; set; }//是否联合体
        /// <summary>
        /// The list is wrapped in tenderInfoList here, not tenderInfo as in
        /// CountryChangeNoticeInfo.
        /// </summary>
        [XmlArray("tenderInfoList")]
        [JsonProperty("tenderInfoList")]
        public List<CountryTenderInfo> TenderInfoList { get; set; } //被代理人信息
        [XmlElement("tenderAgencyInfo")]
        [JsonProperty("tenderAgencyInfo")]
        public CountryTenderAgencyInfo TenderAgencyInfo { get; set; }//代理机构信息
        //用于中标公告中是否是中标候选人公示接口
        [XmlElement("isPack")]
        [JsonProperty("isPack")]
        public string IsPack { get; set; }//是否是中标候选人公示 1是 0 不是
    }
}
