/*
 * Summarises one extraction application, returned by getExtractDetails in IExpertLibraryService
 * together with its list of ExtractDetails rows. It holds the project code and name, application
 * code, counts, times, place and status as strings. Seven properties pass their field through.
 * ApplyTime and EvaluationBidTime trim the text they return the same way the time getters of
 * ExtractExpertProjectInfo do. Serializers read through those getters, so XML or JSON written from
 * an instance carries the shortened times.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using WELRITEC.ExpertLibraryService.Model;


namespace WELRITEC.ExpertLibraryService.Model
{
    public  class ExtractProjectInfo
    {
        private string tenderProjectCode;
        private string tenderProjectName;
        private string extractApplyCode;
        private string applyNum; 
        private string applyTime;
        private string evaluationBidTime;
        private string evaluationAddress;
        private string extractNum;
        private string extractStatues;

        [JsonProperty("tenderProjectCode")]
        [XmlElement("tenderProjectCode")]
        public string TenderProjectCode
        {
            get { return tenderProjectCode; }
            set { tenderProjectCode = value; }
        }
        [XmlElement("tenderProjectName")]
        [JsonProperty("tenderProjectName")]
        public string TenderProjectName
        {
            get { return tenderProjectName; }
            set { tenderProjectName = value; }
        }
        [XmlElement("extractApplyCode")]
        [JsonProperty("extractApplyCode")]
        public string ExtractApplyCode
        {
            get { return extractApplyCode; }
            set { extractApplyCode = value; }
        }
        [XmlElement("applyNum")]
        [JsonProperty("applyNum")]
        public string ApplyNum
        {
            get { return applyNum; }
            set { applyNum = value; }
        }
        /// <summary>
        /// A '.' after the first character makes the getter drop the last two characters of the
        /// value it returns; the stored field keeps the raw text.
        /// </summary>
        [JsonProperty("applyTime")]
        [XmlElement("applyTime")]
        public string ApplyTime
        {
            get
            {
                // Null or empty text skips the check and comes back unchanged.
                if (!String.IsNullOrEmpty(applyTime))
                {
                    // Only the first dot's existence matters, not its place. "a.0" becomes "a",
                    // "a.123" becomes "a.1" and "a." becomes an empty string, while ".5" stays as
                    // is because a dot at index 0 fails the test.
                    if (applyTime.IndexOf('.') > 0)
                    {
                        return applyTime.Substring(0, applyTime.Length - 2);
                    }
                }
                return applyTime;
            }
            set { applyTime = value; }
        }
        /// <summary>
        /// The same two-character trim as ApplyTime, on the returned value only.
        /// </summary>
        [JsonProperty("evaluationBidTime")]
        [XmlElement("evaluationBidTime")]
        public string EvaluationBidTime
        {
            get
            {
                if (!String.IsNullOrEmpty(evaluationBidTime))
                {
                    // A passing check guarantees at least two characters, so the Substring length
                    // never goes negative.
                    if (evaluationBidTime.IndexOf('.') > 0)
                    {
                        return evaluationBidTime.Substring(0, evaluationBidTime.Length - 2);
                    }
                }
                // Text with no dot, such as a time with no fractional seconds, is returned exactly
                // as stored.
                return evaluationBidTime;
            }
            set { evaluationBidTime = value; }
        }
        [JsonProperty("evaluationAddress")]
        [XmlElement("evaluationAddress")]
        public string EvaluationAddress
        {
            get { return evaluationAddress; }
            set { evaluationAddress = value; }
        }
        [XmlElement("extractNum")]
        [JsonProperty("extractNum")]
        public string ExtractNum
        {
            get { return extractNum; }
            set { extractNum = value; }
        }
        [JsonProperty("extractStatues")]
        [XmlElement("extractStatues")]
        public string ExtractStatues
        {
            get { return extractStatues; }
            set { extractStatues = value; }
        }
       
    }
}
