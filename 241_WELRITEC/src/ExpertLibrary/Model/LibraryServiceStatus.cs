/*
 * Holds the status of an expert library service as eight plain strings, read back by
 * getExpertLibraryServiceStatus in IExpertLibraryService through its ref LibraryServiceStatus
 * parameter. Each property only reads or writes its backing field, with no parsing, trimming or
 * defaulting, so times and status codes stay exactly as received. The XmlElement and JsonProperty
 * attributes give each property the same wire name for XmlSerializer and Json.NET. Renaming a C#
 * property leaves both formats unchanged, while editing an attribute changes the key both formats
 * read and write.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ExpertLibrary.Model
{
    public class LibraryServiceStatus
    {
        /// <summary>
        /// Every field starts as null because nothing assigns a default, so a key missing from the
        /// input leaves its property null rather than empty.
        /// </summary>
        private string serviceStartTime;

        private string serviceEndTime;

        private string serviceApplyStatus;

        private string serviceApplyAuditOpinion;         

        private string serviceApplyAuditor;

        private string serviceApplyAuditorTime; 

        private string serviceApplyName;

        private string serviceStatus;

        [XmlElement("serviceStartTime")]
        [JsonProperty("serviceStartTime")]
        public string ServiceStartTime
        {
            get { return serviceStartTime; }
            set { serviceStartTime = value; }
        }

        [XmlElement("serviceEndTime")]
        [JsonProperty("serviceEndTime")]
        public string ServiceEndTime
        {
            get { return serviceEndTime; }
            set { serviceEndTime = value; }
        }

        [XmlElement("serviceApplyStatus")]
        [JsonProperty("serviceApplyStatus")]
        public string ServiceApplyStatus
        {
            get { return serviceApplyStatus; }
            set { serviceApplyStatus = value; }
        }


        [XmlElement("serviceApplyAuditOpinion")]
        [JsonProperty("serviceApplyAuditOpinion")]
        public string ServiceApplyAuditOpinion
        {
            get { return serviceApplyAuditOpinion; }
            set { serviceApplyAuditOpinion = value; }
        }

        [XmlElement("serviceApplyAuditor")]
        [JsonProperty("serviceApplyAuditor")]
        public string ServiceApplyAuditor
        {
            get { return serviceApplyAuditor; }
            set { serviceApplyAuditor = value; }
        }

        [XmlElement("serviceApplyAuditorTime")]
        [JsonProperty("serviceApplyAuditorTime")]
        public string ServiceApplyAuditorTime
        {
            get { return serviceApplyAuditorTime; }
            set { serviceApplyAuditorTime = value; }
        }

        [XmlElement("serviceApplyName")]
        [JsonProperty("serviceApplyName")]
        public string ServiceApplyName
        {
            get { return serviceApplyName; }
            set { serviceApplyName = value; }
        }      

        [XmlElement("serviceStatus")]
        [JsonProperty("serviceStatus")]
        public string ServiceStatus
        {
            get { return serviceStatus; }
            set { serviceStatus = value; }
        }
    }
}
