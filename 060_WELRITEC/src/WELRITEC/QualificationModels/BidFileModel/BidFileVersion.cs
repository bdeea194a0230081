using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.BidFileModel
{
    /// <summary>
    /// 资质库配置文件版本（BidFileVersion.xml）
    /// </summary>
    [XmlType("BidFileVersion")]
    public class BidFileVersion
    {
        public string Type { get; set; }

        public string FilePath { get; set; }

        public string Version { get; set; }
    }
}
