/*
 * Describes one extraction row returned by getExtractDetails in IExpertLibraryService, carrying an
 * expert extraction's major, area, condition, resource library, counts, contact and status as
 * strings. Every property but IsAddExtractCondition passes its field through unchanged.
 * IsAddExtractCondition translates between the wire code "00" and the display words "否" and "是".
 * Serializers read and write through the properties, so that translation shapes both what is
 * stored after deserializing and what is written back out. ExtracExpertAddress is the one property
 * whose wire name, extractArea, differs from its own name.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ExpertLibraryService.Model
{
    public class ExtractDetails
    {
        //抽取专业
        private string extractMajor;
        //抽取区域
        private string extracExpertAddress;
        //抽取条件
        private string extractConditionCode;
        //资源库
        private string extractResourceLibrary;
        //新增抽取条件
        private string isAddExtractCondition;        
        //申请抽取专家数量
        private string extractApplyNum;
        //抽取数       
        private string extractNum;
        //联系人
        private string extractContacts;
        ///联系电话
        private string contactsInformation;
        //状态      
        private string extractStatues;
        //cid串联同个评审专家的所有信息
        private string cid;       

        [XmlElement("cid")]
        [JsonProperty("cid")]
        public string Cid
        {
            get { return cid; }
            set { cid = value; }
        }      
        
        [JsonProperty("extractConditionCode")]
        [XmlElement("extractConditionCode")]
        public string ExtractConditionCode
        {
            get { return extractConditionCode; }
            set { extractConditionCode = value; }
        }

        [JsonProperty("extractResourceLibrary")]
        [XmlElement("extractResourceLibrary")]
        public string ExtractResourceLibrary
        {
            get { return extractResourceLibrary; }
            set { extractResourceLibrary = value; }
        }

        [XmlElement("isAddExtractCondition")]
        [JsonProperty("isAddExtractCondition")]
        public string IsAddExtractCondition
        {
            // Only the exact code "00" reads as "否", and every other stored value reads as "是".
            // For example "01" reads "是", and so does a fresh instance whose field is still null.
            get
            {
                if (isAddExtractCondition=="00")
                {
                    return "否";
                }
                else
                {
                    return "是";
                }
            }
            // The setter turns "否" back into "00" and stores anything else unchanged, so setting
            // "否" reads back "否", while setting "是" stores "是" itself and still reads "是".
            // Json.NET writes the getter's words, not the code.
            set
            {
                isAddExtractCondition = value == "否" ? "00" : value;
            }
        }
        [JsonProperty("extractApplyNum")]
        [XmlElement("extractApplyNum")]
        public string ExtractApplyNum
        {
            get { return extractApplyNum; }
            set { extractApplyNum = value; }
        }
       
        [JsonProperty("extractNum")]
        [XmlElement("extractNum")]
        public string ExtractNum
        {
            get { return extractNum; }
            set { extractNum = value; }
        }
       
        [XmlElement("extractContacts")]
        [JsonProperty("extractContacts")]
        public string ExtractContacts
        {
            get { return extractContacts; }
            set { extractContacts = value; }
        }

        [JsonProperty("contactsInformation")]
        [XmlElement("contactsInformation")]
        public string ContactsInformation
        {
            get { return contactsInformation; }
            set { contactsInformation = value; }
        }
        [XmlElement("extractStatues")]
        [JsonProperty("extractStatues")]
        public string ExtractStatues
        {
            get { return extractStatues; }
            set { extractStatues = value; }
        }
      
        [XmlElement("extractMajor")]
        [JsonProperty("extractMajor")]
        public string ExtractMajor
        {
            get { return extractMajor; }
            set { extractMajor = value; }
        }

        [XmlElement("extractArea")]
        [JsonProperty("extractArea")]
        public string ExtracExpertAddress
        {
            get { return extracExpertAddress; }
            set { extracExpertAddress = value; }
        }      
    }
}
