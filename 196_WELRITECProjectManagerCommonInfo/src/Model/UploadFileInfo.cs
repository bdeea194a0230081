/*
 * A plain record of fourteen string properties covering an access token, user name, tender
 * numbers, stage, file type and file name details. Each property is bound to the same camelCase
 * name for both XmlSerializer and Json.NET, so one object maps to identical element and key names
 * in either format.
 */
namespace WELRITEC.ProjectManagerCommonInfo.Model
{
    using Newtonsoft.Json;
    using System.Xml.Serialization;

    /// <summary>
    /// Nothing is validated or defaulted. Unset properties stay null: XmlSerializer then leaves the
    /// element out, while Json.NET by default writes a null value.
    /// </summary>
    public class UploadFileInfo
    {
        [XmlElement("accessToken")]
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
        [XmlElement("userName")]
        [JsonProperty("userName")]
        public string UserName { get; set; }
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        [XmlElement("stageType")]
        [JsonProperty("stageType")]
        public string StageType { get; set; }
        [XmlElement("fileType")]
        [JsonProperty("fileType")]
        public string FileType { get; set; }
        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        [XmlElement("mode")]
        [JsonProperty("mode")]
        public string Mode { get; set; }
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }
        [XmlElement("fileRelationId")]
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }
        [XmlElement("openStageType")]
        [JsonProperty("openStageType")]
        public string OpenStageType { get; set; }
        [XmlElement("stageIds")]
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }
        [XmlElement("useStatus")]
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        [XmlElement("fileExt")]
        [JsonProperty("fileExt")]
        public string FileExt { get; set; }
        [XmlElement("fullFileName")]
        [JsonProperty("fullFileName")]
        public string FullFileName { get; set; }
    }
}
