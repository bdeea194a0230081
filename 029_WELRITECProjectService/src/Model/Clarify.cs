/*
 * Carries one clarification record for a pack as a JSON-only data object: title, content, type,
 * step, read and receipt state, and attachment details. It has no XML attributes, so only Json.NET
 * naming applies. Properties do nothing beyond storing and returning their fields. Several C#
 * names differ from their JSON keys, so the key in each JsonProperty, not the property name, is
 * what incoming or outgoing JSON must match.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.BaseModel;

namespace WELRITEC.ProjectService.Model
{
    public class Clarify
    {
        private string id;
        private string packCode;
        private string packName;
        private string code;
        private string clarifyTitle;
        private string clarifyContent;
        private string clarifyType;
        private string clarifyStep;
        private string readStatus;
        private string receiptStatus;
        private string createTime;
        private string clarifyAttachmentName;
        private string clarifyAttachmentUrl;
        private string recoveryRecepitUrl;
        private List<AttachmentFile> attachmentFileList;

        /// <summary>
        /// Has no JsonProperty, so Json.NET writes it under the property name Id. Json.NET matches
        /// keys case-insensitively when reading by default, so an incoming id also fills it.
        /// </summary>
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Bound to the plural key packCodes even though it holds a single string, so the whole
        /// value of that key lands here unsplit.
        /// </summary>
        [JsonProperty("packCodes")]
        public string PackCode
        {
            get
            {
                return packCode;
            }
            set
            {
                packCode = value;
            }
        }

        [JsonProperty("packName")]
        public string PackName
        {
            get
            {
                return packName;
            }
            set
            {
                packName = value;
            }
        }

        [JsonProperty("code")]
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        [JsonProperty("clarifyTitle")]
        public string ClarifyTitle
        {
            get
            {
                return clarifyTitle;
            }
            set
            {
                clarifyTitle = value;
            }
        }

        [JsonProperty("clarifyContent")]
        public string ClarifyContent
        {
            get
            {
                return clarifyContent;
            }
            set
            {
                clarifyContent = value;
            }
        }

        [JsonProperty("clarifyType")]
        public string ClarifyType
        {
            get
            {
                return clarifyType;
            }
            set
            {
                clarifyType = value;
            }
        }

        [JsonProperty("clarifyStep")]
        public string ClarifyStep
        {
            get
            {
                return clarifyStep;
            }
            set
            {
                clarifyStep = value;
            }
        }

        [JsonProperty("readStatus")]
        public string ReadStatus
        {
            get
            {
                return readStatus;
            }
            set
            {
                readStatus = value;
            }
        }

        [JsonProperty("receiptStatus")]
        public string ReceiptStatus
        {
            get
            {
                return receiptStatus;
            }
            set
            {
                receiptStatus = value;
            }
        }

        /// <summary>
        /// The C# name is CreatTime but the JSON key is creationTime, the same key the other models
        /// here use.
        /// </summary>
        [JsonProperty("creationTime")]
        public string CreatTime
        {
            get
            {
                return createTime;
            }
            set
            {
                createTime = value;
            }
        }

        /// <summary>
        /// Not initialized, so it stays null until it is set or filled by deserialization. A JSON
        /// record without attachmentFileList yields null rather than an empty list.
        /// </summary>
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList
        {
            get
            {
                return attachmentFileList;
            }
            set
            {
                attachmentFileList = value;
            }
        }

        /// <summary>
        /// A single attachment name and URL pair, kept alongside the list above; nothing here keeps
        /// the two in step.
        /// </summary>
        [JsonProperty("clarifyAttachmentName")]
        public string ClarifyAttachmentName
        {
            get
            {
                return clarifyAttachmentName;
            }
            set
            {
                clarifyAttachmentName = value;
            }
        }

        [JsonProperty("clarifyAttachmentUrl")]
        public string ClarifyAttachmentUrl
        {
            get
            {
                return clarifyAttachmentUrl;
            }
            set
            {
                clarifyAttachmentUrl = value;
            }
        }

        /// <summary>
        /// The property and field spell it Recepit, but the JSON key is recoveryReceiptUrl. Change
        /// the key only together with every producer and consumer of this JSON.
        /// </summary>
        [JsonProperty("recoveryReceiptUrl")]
        public string RecoveryRecepitUrl
        {
            get
            {
                return recoveryRecepitUrl;
            }
            set
            {
                recoveryRecepitUrl = value;
            }
        }
    }
}
