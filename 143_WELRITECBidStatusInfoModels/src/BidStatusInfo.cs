/*
 * Plain data holder whose string properties map to named XML elements, letting XmlSerializer read
 * or write a bidStatusInfo record.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.BidStatusInfoModels
{
    [Serializable()]
    [XmlTypeAttribute("bidStatusInfo")]
    public class BidStatusInfo
    {
        /// <summary>
        /// A property left null is written with no element at all, since these elements are not
        /// marked nullable.
        /// </summary>
        [XmlElement("stageId")]
        public string StageId { get; set; }

        [XmlElement("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        [XmlElement("bidStage")]
        public string BidStage { get; set; }

        [XmlElement("chapterType")]
        public string ChapterType { get; set; }
    }
}
