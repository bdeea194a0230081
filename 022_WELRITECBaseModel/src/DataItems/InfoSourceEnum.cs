using System.Xml.Serialization;

namespace WELRITEC.BaseModel.DataItems
{
    /// <summary>
    /// XML holds the two-digit codes, not member names; any other text fails to deserialize.
    /// </summary>
    public enum InfoSourceEnum
    {                         
        [XmlEnum("00")] Null,
        [XmlEnum("01")] Bulletin,
        [XmlEnum("02")] Project,
        // The tender document maker's (167) third source: the enrolment data of the platform.
        [XmlEnum("03")] Enroll
    }
}
