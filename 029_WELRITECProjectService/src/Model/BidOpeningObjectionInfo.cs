/*
 * Holds one bid-opening objection and the recovery fields recorded against it, as plain string
 * fields plus two attachment lists, so the same object can be written to or read from both XML and
 * JSON. Each property only reads or writes its backing field. No value is parsed, checked or
 * derived, so times, statuses and contact details stay as whatever text the sender supplied. The
 * XML and JSON names are set separately on each property, and changing either attribute changes
 * the wire format for that format alone.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using WELRITEC.BaseModel;

namespace WELRITEC.ProjectService.Model{
    public class BidOpeningObjectionInfo
    {
        private string id;
        private string title;
        private string content;
        private string linker;
        private string linkerTel;
        private string linkerEMail;
        /// <summary>
        /// Kept as a string, not a date type, so its format is whatever the producer sends and any
        /// comparison is textual.
        /// </summary>
        private string creationTime;
        /// <summary>
        /// Status values are free strings; this class does not restrict them to any set, so the
        /// meaning of each value lives with whoever sets it.
        /// </summary>
        private string recoveryStatus;
        private string recoveryTime;
        private string recoveryLinker;
        private string recoveryLinkerTel;
        private string recoveryContent;
        /// <summary>
        /// Starts as an empty list so a newly built instance exposes an empty collection rather
        /// than null. The setter can still replace it, including with null, so code reading outside
        /// input should not assume it is non-null.
        /// </summary>
        private List<AttachmentFile> recoveryAttFileList = new List<AttachmentFile>();
        private string readStatus;
        private List<AttachmentFile> attFileList = new List<AttachmentFile>();

        [XmlElement("id")]
        [JsonProperty("id")]
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        [XmlElement("content")]
        [JsonProperty("content")]
        public string Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }

        [XmlElement("linker")]
        [JsonProperty("linker")]
        public string Linker
        {
            get
            {
                return this.linker;
            }
            set
            {
                this.linker = value;
            }
        }

        [XmlElement("linkerTel")]
        [JsonProperty("linkerTel")]
        public string LinkerTel
        {
            get
            {
                return this.linkerTel;
            }
            set
            {
                this.linkerTel = value;
            }
        }

        [XmlElement("linkerEMail")]
        [JsonProperty("linkerEMail")]
        public string LinkerEMail
        {
            get
            {
                return this.linkerEMail;
            }
            set
            {
                this.linkerEMail = value;
            }
        }

        [XmlElement("creationTime")]
        [JsonProperty("creationTime")]
        public string CreationTime
        {
            get
            {
                return this.creationTime;
            }
            set
            {
                this.creationTime = value;
            }
        }

        [XmlElement("recoveryStatus")]
        [JsonProperty("recoveryStatus")]
        public string RecoveryStatus
        {
            get
            {
                return this.recoveryStatus;
            }
            set
            {
                this.recoveryStatus = value;
            }
        }

        [XmlElement("recoveryTime")]
        [JsonProperty("recoveryTime")]
        public string RecoveryTime
        {
            get
            {
                return this.recoveryTime;
            }
            set
            {
                this.recoveryTime = value;
            }
        }

        [XmlElement("recoveryLinker")]
        [JsonProperty("recoveryLinker")]
        public string RecoveryLinker
        {
            get
            {
                return this.recoveryLinker;
            }
            set
            {
                this.recoveryLinker = value;
            }
        }

        [XmlElement("recoveryLinkerTel")]
        [JsonProperty("recoveryLinkerTel")]
        public string RecoveryLinkerTel
        {
            get
            {
                return this.recoveryLinkerTel;
            }
            set
            {
                this.recoveryLinkerTel = value;
            }
        }

        [XmlElement("recoveryContent")]
        [JsonProperty("recoveryContent")]
        public string RecoveryContent
        {
            get
            {
                return this.recoveryContent;
            }
            set
            {
                this.recoveryContent = value;
            }
        }

        /// <summary>
        /// The XML wrapper element is named RecoveryAttachmentFileList with a leading capital,
        /// while the JSON key starts lower case. The two names are matched independently, so code
        /// reading either format must use the exact spelling shown.
        /// </summary>
        [XmlArray("RecoveryAttachmentFileList")]
        [JsonProperty("recoveryAttachmentFileList")]
        public List<AttachmentFile> RecoveryAttachmentFileList
        {
            get
            {
                return this.recoveryAttFileList;
            }
            set
            {
                this.recoveryAttFileList = value;
            }
        }

        [XmlElement("readStatus")]
        [JsonProperty("readStatus")]
        public string ReadStatus
        {
            get
            {
                return this.readStatus;
            }
            set
            {
                this.readStatus = value;
            }
        }

        /// <summary>
        /// Written as a wrapper element holding one child per AttachmentFile in XML and as an array
        /// in JSON. Like the recovery list, it is empty rather than null on a new instance.
        /// </summary>
        [XmlArray("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList
        {
            get
            {
                return this.attFileList;
            }
            set
            {
                this.attFileList = value;
            }
        }
    }
}
