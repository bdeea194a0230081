/*
 * Holds one contact person's details: name, identity number, mobile, mailbox, landline and fax.
 * Each is a string property mapped to a JSON name through JsonProperty, with no XML attributes, so
 * it is shaped for Newtonsoft.Json only.
 */
using Newtonsoft.Json;

namespace WELRITEC.ApplyService.Model
{
    /// <summary>
    /// 联系人信息实体类
    /// </summary>
    public class BidLinkerInfo
    {
        private string linkerName;
        /// <summary>
        /// 联系人名称
        /// </summary>
        [JsonProperty("linkerName")]
        public string LinkerName
        {
            get { return linkerName; }
            set { linkerName = value; }
        }

        /// <summary>
        /// The property LinkerID is written as linkerId in JSON, so the key's casing differs from
        /// the property name.
        /// </summary>
        private string linkerID;
        /// <summary>
        /// 联系人身份证
        /// </summary>
        [JsonProperty("linkerId")]
        public string LinkerID
        {
            get { return linkerID; }
            set { linkerID = value; }
        }

        private string cellPhone;
        /// <summary>
        /// 联系人手机
        /// </summary>
        [JsonProperty("cellPhone")]
        public string CellPhone
        {
            get { return cellPhone; }
            set { cellPhone = value; }
        }

        /// <summary>
        /// The mailbox value travels under the key mailBoxUrl.
        /// </summary>
        private string mailBoxUrl;
        /// <summary>
        /// 邮箱
        /// </summary>
        [JsonProperty("mailBoxUrl")]
        public string MailBoxUrl
        {
            get { return mailBoxUrl; }
            set { mailBoxUrl = value; }
        }

        private string telephone;
        /// <summary>
        /// 固定电话
        /// </summary>
        [JsonProperty("telephone")]
        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }

        /// <summary>
        /// Fax maps to the JSON key fax, like the other properties that keep their lower-camel name
        /// as the key.
        /// </summary>
        private string fax;
        /// <summary>
        /// 传真
        /// </summary>
        [JsonProperty("fax")]
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }
    }
}
