using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.BiddingDocumentChangedModel
{
    /// <summary>
    /// 投标文件变更相关信息
    /// </summary>
    public class BiddingDocumentChangedInfo
    {
        /// <summary>
        /// 投标文件是否存在变更 true,false
        /// </summary>
        [XmlElement("hasChange")]
        [JsonProperty("hasChange")]
        public string DocumentHasChange { get; set; }
        /// <summary>
        /// 投标文件是否存在变更 true,false
        /// </summary>
        public bool HasDocumentChanged { get; set; }
        /// <summary>
        /// 文件修改后的版本
        /// </summary>
        [XmlElement("biddingFileChangedTime")]
        [JsonProperty("biddingFileChangedTime")]
        public string DocumentVersion { get; set; }
        /// <summary>
        /// 变更的数据信息
        /// </summary>
        [XmlElement("documentChangeContent")]
        [JsonProperty("documentChangeContent")]
        public string DocumentChangeContent { get; set; }
    }
}
