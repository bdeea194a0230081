/*
 * Bid-application data: a file id plus the file's change flag, change-time value and change
 * content, each bound to explicit XML and JSON names.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.BiddingDocumentChangedModel
{
    public class BidApplyModel
    {
        [XmlElement("fileRelationId")]
        [JsonProperty("fileRelationId")]
        public string FileId { get; set; }
        [XmlElement("hasChange")]
        [JsonProperty("hasChange")]
        public string DocumentHasChange { get; set; }
        /// <summary>
        /// Has no serialization attribute, so it keeps its C# name and is not set from the string
        /// DocumentHasChange.
        /// </summary>
        public bool HasDocumentChanged { get; set; }
        [XmlElement("biddingFileChangedTime")]
        [JsonProperty("biddingFileChangedTime")]
        public string DocumentVersion { get; set; }
        [XmlElement("documentChangeContent")]
        [JsonProperty("documentChangeContent")]
        public string DocumentChangeContent { get; set; }
    }
}
