/*
 * Describes one template record, such as those returned by GetTemplateListByTypeOrName: string
 * properties for id, name, type, profession, industry, version, submitter, audit state and
 * opinion, remark and download URL, plus a list of OperationInfoList history entries. Each
 * property uses the same name as its XML element and its JSON key, and the class itself serializes
 * as the XML type templateInfo. Clone gives a shallow copy.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.BiddingService.Model
{
    /// <summary>
    /// 模板信息
    /// </summary>
    [XmlType("templateInfo")]
    public class TemplateInfo:System.ICloneable
    {
        /// <summary>
        /// MemberwiseClone copies the string properties, which are immutable, but copies only the
        /// reference held in operationInfoList, so the clone and the original share one list, and
        /// an entry added or removed through either shows in both; the OperationInfoList items
        /// themselves are shared as well.
        /// </summary>
        public object Clone()
        {
            TemplateInfo info = null;
            // The new TemplateInfo starts with the same property values as this one; a null
            // operationInfoList stays null in the copy.
            info = (TemplateInfo)this.MemberwiseClone();
            return info;
        }

        /// <summary>
        /// 模板Id
        /// </summary>
        [XmlElement("templateId"), JsonProperty("templateId")]
        public string templateId { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        [XmlElement("templateName"), JsonProperty("templateName")]
        public string templateName { get; set; }

        /// <summary>
        /// 模板类型编码
        /// </summary>
        [XmlElement("templateType"), JsonProperty("templateType")]
        public string templateType { get; set; }

        /// <summary>
        /// 专业编码
        /// </summary>
        [XmlElement("professionalCode"), JsonProperty("professionalCode")]
        public string professionalCode { get; set; }

        /// <summary>
        /// 专业名称
        /// </summary>
        [XmlElement("professionalName"), JsonProperty("professionalName")]
        public string professionalName { get; set; }

        /// <summary>
        /// 行业类型编码
        /// </summary>
        [XmlElement("industryType"), JsonProperty("industryType")]
        public string industryType { get; set; }

        /// <summary>
        /// 行业名称
        /// </summary>
        [XmlElement("industryName"), JsonProperty("industryName")]
        public string industryName { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [XmlElement("versionNumber"), JsonProperty("versionNumber")]
        public string versionNumber { get; set; }

        /// <summary>
        /// 模板提交人
        /// </summary>
        [XmlElement("templateSubmitter"), JsonProperty("templateSubmitter")]
        public string templateSubmitter { get; set; }

        /// <summary>
        /// 审批状态
        /// </summary>
        [XmlElement("auditState"), JsonProperty("auditState")]
        public string auditState { get; set; }

        /// <summary>
        /// 审批意见
        /// </summary>
        [XmlElement("auditOpinion"), JsonProperty("auditOpinion")]
        public string auditOpinion { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remark"), JsonProperty("remark")]
        public string remark { get; set; }

        /// <summary>
        /// 模板下载地址
        /// </summary>
        [XmlElement("templateDownUrl"), JsonProperty("templateDownUrl")]
        public string templateDownUrl { get; set; }

        /// <summary>
        /// 操作信息列表
        /// </summary>
        [XmlElement("operationInfoList"), JsonProperty("operationInfoList")]
        public List<OperationInfoList> operationInfoList { get; set; }
    }
}
