using System;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    /// <summary>
    /// Serialized as a "TemplateCategory" element. Every field is a plain string, so values such as
    /// isShow are never parsed or checked here.
    /// </summary>
    [XmlTypeAttribute("TemplateCategory")]
    public class TemplateCategory : ICloneable
    {
        [XmlElement("id")]
        public string id { get; set; }      

        [XmlElement("code")]
        public string code{get;set;}

        [XmlElement("name")]
        public string Name{get;set;}

        [XmlElement("FileType")]
        public string FileType{get;set;}

        [XmlElement("filepath")]
        public string filepath{get;set;}

        [XmlElement("frmClassName")]
        public string frmClassName{get;set;}

        [XmlElement("isShow")]
        public string isShow{get;set;}

        [XmlElement("imagePath")]
        public string imagePath{get;set;}

        [XmlElement("ExeStartType")]
        public string ExeStartType{get;set;}

        [XmlElement("uploadFileType")]
        public string uploadFileType { get; set; }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy. All members are strings, so changing the clone
            // leaves the original as it was.
            TemplateCategory e = (TemplateCategory)MemberwiseClone();
            return e;
        }
    }
}
