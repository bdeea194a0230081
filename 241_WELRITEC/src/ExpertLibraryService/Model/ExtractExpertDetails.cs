/*
 * Holds one extracted expert as five strings (serial number, name, major, phone and remarks),
 * listed by getExtractExpertData in IExpertLibraryService. Properties pass their fields through
 * unchanged, and the major uses the all-lowercase wire name expertmajor.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
using WELRITEC.ExpertLibraryService.Model;

namespace WELRITEC.ExpertLibraryService.Model
{
    public  class ExtractExpertDetails
    {
        private string serialnumber;

        private string expertName;

        private string expertMajor;

        private string expertTel;

        private string remarks;

        /// <summary>
        /// Setting every field to "" means a freshly built instance reads empty strings instead of
        /// null. This also holds after deserializing input that omits a key, since both serializers
        /// build the object through this parameterless constructor before assigning keys.
        /// </summary>
        public ExtractExpertDetails()
        {
            expertMajor = "";
            expertName = "";
            expertTel = "";
            remarks = "";
            serialnumber = "";
        }
        [XmlElement("serialnumber")]
        [JsonProperty("serialnumber")]
        public string Serialnumber
        {
            get { return serialnumber; }
            set { serialnumber = value; }
        }
        [XmlElement("expertName")]
        [JsonProperty("expertName")]
        public string ExpertName
        {
            get { return expertName; }
            set { expertName = value; }
        }
        [XmlElement("expertmajor")]
        [JsonProperty("expertmajor")]
        public string Expertmajor
        {
            get { return expertMajor; }
            set { expertMajor = value; }
        }
        [XmlElement("expertTel")]
        [JsonProperty("expertTel")]
        public string ExpertTel
        {
            get { return expertTel; }
            set { expertTel = value; }
        }
        [XmlElement("remarks")]
        [JsonProperty("remarks")]
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
    }
}
