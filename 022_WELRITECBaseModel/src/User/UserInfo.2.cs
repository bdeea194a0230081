using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.User
{
    /// <summary>
    /// The rest of UserInfo (UserInfo.cs holds the other members and the fallback getters).
    /// </summary>
    public partial class UserInfo
    {
        private string _telphone;

        private string _idNumber;

        private string _handleCAState;

        [JsonProperty("telphone")]
        public string Telphone
        {
            get => _telphone;
            set => _telphone = value;
        }

        [JsonProperty("idNumber")]
        public string IdNumber
        {
            get => _idNumber;
            set => _idNumber = value;
        }

        [JsonProperty("handleCAState")]
        [XmlElement("handleCAState")]
        public string HandleCAState
        {
            get => _handleCAState;
            set => _handleCAState = value;
        }
    }
}
