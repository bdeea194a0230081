/*
 * Represents one objection against a pack as a JSON-only data object. The first group of fields
 * describes the objection as submitted, and the second holds its recovery details and receipt
 * state. Every property simply stores and returns its field with no validation, so all times,
 * types and statuses pass through as raw strings. Attachments are single name and URL strings
 * rather than lists, unlike BidOpeningObjectionInfo.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectService.Model
{
    public class Objection
    {
        private string id;
        private string code;
        private string readStatus;
        private string packCode;
        private string packName;
        private string objectionTitle;
        private string objectionContent;
        private string objectionAttachmentName;
        private string objectionAttachmentUrl;
        private string objectionType;
        private string questionType;
        private string creationTime;

        /// <summary>
        /// The recovery fields are independent of the objection fields above. Nothing ties
        /// recoveryStatus to whether the other recovery values are filled, so readers must check
        /// each one.
        /// </summary>
        private string recoveryStatus;
        private string recoveryTime;
        private string recoveryTitle;
        private string recoveryContent;
        private string recoveryAttachmentName;
        private string recoveryAttachmentUrl;
        private string recoveryReceiptStatus;
        private string recoveryRecepitUrl;

        /// <summary>
        /// Explicitly bound to id, so output uses the lower-case key here, whereas Clarify writes
        /// Id.
        /// </summary>
        [JsonProperty("id")]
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

        /// <summary>
        /// Mapped to the plural JSON key packCodes, the same key Clarify uses, so both models read
        /// pack codes from identically named JSON.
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
        /// <summary>
        /// Unlike its neighbours, this has no JsonProperty, so Json.NET writes it as PackName with
        /// a capital P. Reading still accepts packName because key matching is case-insensitive by
        /// default.
        /// </summary>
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

        [JsonProperty("objectionTitle")]
        public string ObjectionTitle
        {
            get
            {
                return objectionTitle;
            }
            set
            {
                objectionTitle = value;
            }
        }

        [JsonProperty("objectionContent")]
        public string ObjectionContent
        {
            get
            {
                return objectionContent;
            }
            set
            {
                objectionContent = value;
            }
        }

        /// <summary>
        /// Only one attachment can be described per objection, as a name and URL pair that nothing
        /// here keeps in step.
        /// </summary>
        [JsonProperty("objectionAttachmentName")]
        public string ObjectionAttachmentName
        {
            get
            {
                return objectionAttachmentName;
            }
            set
            {
                objectionAttachmentName = value;
            }
        }

        [JsonProperty("objectionAttachmentUrl")]
        public string ObjectionAttachmentUrl
        {
            get
            {
                return objectionAttachmentUrl;
            }
            set
            {
                objectionAttachmentUrl = value;
            }
        }

        /// <summary>
        /// ObjectionType and QuestionType are separate free strings, and neither is checked against
        /// a list of allowed values here.
        /// </summary>
        [JsonProperty("objectionType")]
        public string ObjectionType
        {
            get
            {
                return objectionType;
            }
            set
            {
                objectionType = value;
            }
        }

        [JsonProperty("questionType")]
        public string QuestionType
        {
            get
            {
                return questionType;
            }
            set
            {
                questionType = value;
            }
        }

        /// <summary>
        /// Stored as text rather than a date, so ordering by this value is only correct if the
        /// producer uses a sortable format.
        /// </summary>
        [JsonProperty("creationTime")]
        public string CreationTime
        {
            get
            {
                return creationTime;
            }
            set
            {
                creationTime = value;
            }
        }

        [JsonProperty("recoveryStatus")]
        public string RecoveryStatus
        {
            get
            {
                return recoveryStatus;
            }
            set
            {
                recoveryStatus = value;
            }
        }

        [JsonProperty("recoveryTime")]
        public string RecoveryTime
        {
            get
            {
                return recoveryTime;
            }
            set
            {
                recoveryTime = value;
            }
        }

        [JsonProperty("recoveryTitle")]
        public string RecoveryTitle
        {
            get
            {
                return recoveryTitle;
            }
            set
            {
                recoveryTitle = value;
            }
        }

        [JsonProperty("recoveryContent")]
        public string RecoveryContent
        {
            get
            {
                return recoveryContent;
            }
            set
            {
                recoveryContent = value;
            }
        }

        [JsonProperty("recoveryAttachmentName")]
        public string RecoveryAttachmentName
        {
            get
            {
                return recoveryAttachmentName;
            }
            set
            {
                recoveryAttachmentName = value;
            }
        }

        [JsonProperty("recoveryAttachmentUrl")]
        public string RecoveryAttachmentUrl
        {
            get
            {
                return recoveryAttachmentUrl;
            }
            set
            {
                recoveryAttachmentUrl = value;
            }
        }

        /// <summary>
        /// The receipt state of the recovery is tracked apart from RecoveryStatus, so a record may
        /// carry one without the other.
        /// </summary>
        [JsonProperty("recoveryReceiptStatus")]
        public string RecoveryReceiptStatus
        {
            get
            {
                return recoveryReceiptStatus;
            }
            set
            {
                recoveryReceiptStatus = value;
            }
        }

        /// <summary>
        /// The field and property keep the Recepit spelling while the JSON key is
        /// recoveryReceiptUrl, the same key Clarify maps.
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
