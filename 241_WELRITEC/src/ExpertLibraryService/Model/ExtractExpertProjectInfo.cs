/*
 * Carries the project and meeting details shown with an expert extraction, returned by
 * getExtractExpertData in IExpertLibraryService next to its list of ExtractExpertDetails. Most
 * properties hand their field straight through. UnlockTime and EvaluationBidTime cut a tail from
 * the time text they return and leave the stored field as received. The cut depends only on where
 * a dot appears and on the string's length, not on parsing a time, so text in any format passes
 * through. XmlSerializer and Json.NET read through the getters, so a serialized copy carries the
 * trimmed times, and each wire name matches its field name.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using WELRITEC.ExpertLibraryService.Model;


namespace WELRITEC.ExpertLibraryService.Model
{
    public class ExtractExpertProjectInfo
    {
        //项目名称
        private string tenderProjectName;

        //抽取地点
        private string evaluationAddress;

        //招标方式
        private string tenderModes;

        // 抽取会场
        private string extractTerminal;

        //解锁抽取时间
        private string unlockTime;

        //评标时间
        private string evaluationBidTime;

        //组织形式
        private string tenderOrganizationalForm;

        //监督单位
        private string examineUnit;
        //监督单位电话
        private string examineUnitTel;
        //招标人名称
        private string tenderName;

        //招标联系人
        private string tendererContacts;

        //招标联系人电话
        private string tendererContactsTel;

        //招标人代理名称
        private string tenderAgencyName;

        //招标人代理联系人
        private string tenderAgencyContacts;

        //招标人代理联系人电话
        private string tenderAgencyContactsTel;

        /// <summary>
        /// The getter trims the value it returns; the stored field keeps the raw text, so the
        /// setter's value and the value read back can differ.
        /// </summary>
        [XmlElement("unlockTime")]
        [JsonProperty("unlockTime")]
        public string UnlockTime
        {
            get
            {
                // Null or empty text skips the trim and is returned as is.
                if (!String.IsNullOrEmpty(unlockTime))
                {
                    // IndexOf finds the first '.', and a dot at index 0 does not count, so ".5"
                    // comes back unchanged. Once this check passes the length is at least 2, so
                    // Substring never gets a negative length, and "a." gives an empty string.
                    if (unlockTime.IndexOf('.') > 0)
                    {
                        // Only the returned value is trimmed; the field keeps the raw text, so
                        // every read gives the same result.
                        return unlockTime.Substring(0, unlockTime.Length - 2);
                    }
                }
                return unlockTime;
            }
            set { unlockTime = value; }
        }

        [XmlElement("extractTerminal")]
        [JsonProperty("extractTerminal")]
        public string ExtractTerminal
        {
            get
            {
             
                return extractTerminal;
            }
            set { extractTerminal = value; }
        }

        [XmlElement("tenderProjectName")]
        [JsonProperty("tenderProjectName")]
        public string TenderProjectName
        {
            get { return tenderProjectName; }
            set { tenderProjectName = value; }
        }
        [JsonProperty("evaluationAddress")]
        [XmlElement("evaluationAddress")]
        public string EvaluationAddress
        {
            get { return evaluationAddress; }
            set { evaluationAddress = value; }
        }
        [XmlElement("tenderModes")]
        [JsonProperty("tenderModes")]
        public string TenderModes
        {
            get { return tenderModes; }
            set { tenderModes = value; }
        }
        /// <summary>
        /// The same two-character fraction trim as UnlockTime, on the returned value only.
        /// </summary>
        [JsonProperty("evaluationBidTime")]
        [XmlElement("evaluationBidTime")]
        public string EvaluationBidTime
        {
            get {
                // Exactly two characters are removed whatever the fraction's length. "10:30:00.0"
                // becomes "10:30:00", but "10:30:00.123" becomes "10:30:00.1", and null or empty
                // text is returned untouched.
                if (!String.IsNullOrEmpty(evaluationBidTime))
                {
                    if (evaluationBidTime.IndexOf('.') > 0)
                    {
                        // The dot only has to exist somewhere after the first character; its
                        // position plays no part in the cut, so "1.2.3" returns "1.2".
                        return evaluationBidTime.Substring(0, evaluationBidTime.Length - 2);
                    }
                }
                // Text with no dot after its first character, such as "10:30:00", is returned
                // exactly as stored.
                return evaluationBidTime;
            }
            set { evaluationBidTime = value; }
        }
        [XmlElement("tenderOrganizationalForm")]
        [JsonProperty("tenderOrganizationalForm")]
        public string TenderOrganizationalForm
        {
            get { return tenderOrganizationalForm; }
            set { tenderOrganizationalForm = value; }
        }
        [JsonProperty("examineUnit")]
        [XmlElement("examineUnit")]
        public string ExamineUnit
        {
            get { return examineUnit; }
            set { examineUnit = value; }
        }

        [JsonProperty("examineUnitTel")]
        [XmlElement("examineUnitTel")]
        public string ExamineUnitTel
        {
            get { return examineUnitTel; }
            set { examineUnitTel = value; }
        }

    
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName
        {
            get
            {
               
                return tenderName;
            }
            set { tenderName = value; }
        }
        [JsonProperty("tendererContacts")]
        [XmlElement("tendererContacts")]
        public string TendererContacts
        {
            get { return tendererContacts; }
            set { tendererContacts = value; }
        }
        [XmlElement("tendererContactsTel")]
        [JsonProperty("tendererContactsTel")]
        public string TendererContactsTel
        {
            get { return tendererContactsTel; }
            set { tendererContactsTel = value; }
        }
        [JsonProperty("tenderAgencyName")]
        [XmlElement("tenderAgencyName")]
        public string TenderAgencyName
        {
            get { return tenderAgencyName; }
            set { tenderAgencyName = value; }
        }
        [JsonProperty("tenderAgencyContacts")]
        [XmlElement("tenderAgencyContacts")]
        public string TenderAgencyContacts
        {
            get { return tenderAgencyContacts; }
            set { tenderAgencyContacts = value; }
        }
        [XmlElement("tenderAgencyContactsTel")]
        [JsonProperty("tenderAgencyContactsTel")]
        public string TenderAgencyContactsTel
        {
            get { return tenderAgencyContactsTel; }
            set { tenderAgencyContactsTel = value; }
        }
       
    }
}
