/*
 * Holds one tender-round negotiation record for a supplier and pack as string properties. Each
 * property maps to the same camel-case name for both Newtonsoft JSON and XmlSerializer, so the two
 * formats share one shape. Most properties pass their backing field through unchanged. The two
 * time properties keep the raw string on set and parse and reformat it on every get.
 */
using System.Xml.Serialization;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// Gives XmlSerializer the lower-case name tenderTurnNegoInfo for this type instead of the
    /// class name.
    /// </summary>
    [XmlType("tenderTurnNegoInfo")]
    public class TenderTurnNegoInfo
    {
        /// <summary>
        /// This field and the next hold whatever string was assigned; no parsing happens until the
        /// matching property is read.
        /// </summary>
        private string responseEndTime;
        private string tenderTurnNegoResponseOrRefuseTime;
        private string tenderName;
        private string tenderNo;
        private string tenderNoNumber;
        private string packCode;
        private string packId;
        private string packName;
        private string tenderTurnNegoResponseStatus;
        private string confirmationLetterUrl;
        private string stageId;
        private string stageType;
        private string supplierId;
        private string supplierName;
        private string corporation;

        /// <summary>
        /// Each property pairs a JsonProperty and an XmlElement with the same name, so renaming
        /// only one of them makes the JSON and XML forms disagree.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderName")]
        [XmlElement("tenderName")]
        public string TenderName
        {
            get { return tenderName; }
            set { tenderName = value; }
        }

        [Newtonsoft.Json.JsonProperty("tenderNo")]
        [XmlElement("tenderNo")]
        public string TenderNo
        {
            get { return tenderNo; }
            set { tenderNo = value; }
        }

        [Newtonsoft.Json.JsonProperty("tenderNoNumber")]
        [XmlElement("tenderNoNumber")]
        public string TenderNoNumber
        {
            get { return tenderNoNumber; }
            set { tenderNoNumber = value; }
        }

        [Newtonsoft.Json.JsonProperty("packCode")]
        [XmlElement("packCode")]
        public string PackCode
        {
            get { return packCode; }
            set { packCode = value; }
        }

        [Newtonsoft.Json.JsonProperty("packId")]
        [XmlElement("packId")]
        public string PackId
        {
            get { return packId; }
            set { packId = value; }
        }

        [Newtonsoft.Json.JsonProperty("packName")]
        [XmlElement("packName")]
        public string PackName
        {
            get { return packName; }
            set { packName = value; }
        }

        [Newtonsoft.Json.JsonProperty("responseEndTime")]
        [XmlElement("responseEndTime")]
        public string ResponseEndTime
        {
            // Parses the stored text with Convert.ToDateTime under the current culture and
            // rewrites it as "yyyy-MM-dd HH:mm:ss" with a 24-hour clock, so 9:07 PM becomes
            // 21:07:00. A null field gives "0001-01-01 00:00:00" and text that cannot be parsed
            // throws FormatException. Serializers read this getter, so that exception also
            // surfaces while serializing.
            get { return System.Convert.ToDateTime(responseEndTime).ToString("yyyy-MM-dd HH:mm:ss"); }
            // Stores input without checking it, so a bad value is only caught on read; reading and
            // writing back normalizes the text to the getter's format.
            set { this.responseEndTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("tenderTurnNegoResponseStatus")]
        [XmlElement("tenderTurnNegoResponseStatus")]
        public string TenderTurnNegoResponseStatus
        {
            get { return tenderTurnNegoResponseStatus; }
            set { tenderTurnNegoResponseStatus = value; }
        }

        [Newtonsoft.Json.JsonProperty("tenderTurnNegoResponseOrRefuseTime")]
        [XmlElement("tenderTurnNegoResponseOrRefuseTime")]
        public string TenderTurnNegoResponseOrRefuseTime
        {
            // Uses the same parse-and-reformat as ResponseEndTime, with the same null result and
            // FormatException on text that cannot be parsed.
            get { return System.Convert.ToDateTime(tenderTurnNegoResponseOrRefuseTime).ToString("yyyy-MM-dd HH:mm:ss"); }
            // Like the ResponseEndTime setter, this keeps the raw string, so whatever format the
            // caller sends is held until the getter reformats it.
            set { this.tenderTurnNegoResponseOrRefuseTime = value; }
        }


        /// <summary>
        /// 确认函地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("confirmationLetterUrl")]
        [XmlElement("confirmationLetterUrl")]
        public string ConfirmationLetterUrl
        {
            get { return confirmationLetterUrl; }
            set { confirmationLetterUrl = value; }
        }

        [Newtonsoft.Json.JsonProperty("stageId")]
        [XmlElement("stageId")]
        public string StageId
        {
            get { return stageId; }
            set { stageId = value; }
        }

        [Newtonsoft.Json.JsonProperty("stageType")]
        [XmlElement("stageType")]
        public string StageType
        {
            get { return stageType; }
            set { stageType = value; }
        }

        [Newtonsoft.Json.JsonProperty("supplierId")]
        [XmlElement("supplierId")]
        public string SupplierId
        {
            get { return supplierId; }
            set { supplierId = value; }
        }

        [Newtonsoft.Json.JsonProperty("supplierName")]
        [XmlElement("supplierName")]
        public string SupplierName
        {
            get { return supplierName; }
            set { supplierName = value; }
        }

        [Newtonsoft.Json.JsonProperty("corporation")]
        [XmlElement("corporation")]
        public string Corporation
        {
            get { return corporation; }
            set { corporation = value; }
        }
    }
}
