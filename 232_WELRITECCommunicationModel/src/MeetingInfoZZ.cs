/*
 * Holds one JSON record whose camel-case keys are bound to properties through Newtonsoft.Json
 * attributes. Each mapped field is a string except the integer port and the untyped remark. RealId
 * has no attribute and is derived from two mapped fields.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.Communication.Model
{
    public class MeetingInfoZZ
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("streamAddressIp")]
        public string StreamAddressIp { get; set; }
        /// <summary>
        /// Declared as int, so a payload without this key leaves it at 0.
        /// </summary>
        [JsonProperty("streamAddressPort")]
        public int StreamAddressPort { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("bookingCode")]
        public string BookingCode { get; set; }

        [JsonProperty("hostUsrName")]
        public string HostUsrName { get; set; }

        [JsonProperty("tenderProjectName")]
        public string TenderProjectName { get; set; }
        [JsonProperty("systemProxyUrl")]
        public string SystemProxyUrl { get; set; }

        [JsonProperty("messageData")]
        public string MessageData { get; set; }

        [JsonProperty("id")]
        public string ID { get; set; }

        public string RealId
        {
            get
            {
                // Uses StreamAddressIp when it is neither null nor empty, otherwise ID; for
                // example StreamAddressIp null and ID "7" gives "7", and null comes back if both
                // are unset.
                return !string.IsNullOrEmpty(StreamAddressIp) ? StreamAddressIp : ID;
            }
        }

        [JsonProperty("codeType")]
        public string CodeType { get; set; }

        [JsonProperty("codeNo")]
        public string CodeNo { get; set; }

        [JsonProperty("systemId")]
        public string SystemId { get; set; }

        [JsonProperty("codeName")]
        public string CodeName { get; set; }

        [JsonProperty("showName")]
        public string ShowName { get; set; }

        [JsonProperty("trueName")]
        public string TrueName { get; set; }

        [JsonProperty("updEmpNo")]
        public string UpdEmpNo { get; set; }

        [JsonProperty("updDate")]
        public string UpdDate { get; set; }

        /// <summary>
        /// Typed as object so any JSON value can land here without a type mismatch.
        /// </summary>
        [JsonProperty("remark")]
        public object Remark { get; set; }
    }
}
