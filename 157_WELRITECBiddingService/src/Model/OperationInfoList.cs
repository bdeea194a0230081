/*
 * Holds one entry of a template's change history as four string properties (modification time,
 * submitter, content, version number), each bound to the same name as both XML element and JSON
 * key, and supports shallow copying through ICloneable.
 */
using System;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.BiddingService.Model
{
    /// <summary>
    /// 操作信息实体
    /// </summary>
    [XmlType("OperationInfoList")]
    public class OperationInfoList:ICloneable
    {
        /// <summary>
        /// Returns a MemberwiseClone; every property is an immutable string, so changing a property
        /// on the copy leaves the original untouched.
        /// </summary>
        public object Clone()
        {
            OperationInfoList info = null;
            info = (OperationInfoList)this.MemberwiseClone();
            return info;
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        [XmlElement("modificationTime"), JsonProperty("modificationTime")]
        public string modificationTime { get; set; }

        /// <summary>
        /// 模版提交人
        /// </summary>
        [XmlElement("templateSubmitter"), JsonProperty("templateSubmitter")]
        public string templateSubmitter { get; set; }

        /// <summary>
        /// 修改内容
        /// </summary>
        [XmlElement("modificationContent"), JsonProperty("modificationContent")]
        public string modificationContent { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [XmlElement("versionNumber"), JsonProperty("versionNumber")]
        public string versionNumber { get; set; }
    }
}
