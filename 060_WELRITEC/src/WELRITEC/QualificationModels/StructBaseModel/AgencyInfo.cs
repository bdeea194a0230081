using System;
using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// 委托代理人
    /// </summary>
    [Serializable]
    public class AgencyInfo : BidFileFillBaseInfo
    {
        [XmlIgnore]
        public override string FirstCompareStr
        {
            get { return this.bidderAgentName; }
        }

        [XmlElement("bidderAgentName")]
        public string bidderAgentName { get; set; }

        [XmlElement("bidderAgentIDNum")]
        public string bidderAgentIDNum { get; set; }

        public override string ChapTerType
        {
            get { return "Agency"; }
        }
    }
}
