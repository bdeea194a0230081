/*
 * Describes one chapter index entry of a technology standard for XML, linking a display name to a
 * data pack and its files.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    ///     技术标准章节索引
    /// </summary>
    [XmlType("technologyStandardInfo")]
    public class TechnologyStandardIndex
    {
        private string name;

        /// <summary>
        ///     描述
        /// </summary>
        [XmlElement("name")]
        public string Name
        {
            get
            {
                // An unset or empty name falls back to PackName. XmlSerializer reads this getter
                // when writing, so the fallback is also emitted as the name element.
                if (string.IsNullOrEmpty(name)) return PackName;
                else return name;
            }
            set { name = value; }
        }

        /// <summary>
        ///     资料包ID
        /// </summary>
        [XmlElement("packId")]
        public string PackId { get; set; }

        /// <summary>
        ///     资料包编号
        /// </summary>
        [XmlElement("packCode")]
        public string PackCode { get; set; }

        /// <summary>
        ///     资料包名称
        /// </summary>
        [XmlElement("packName")]
        public string PackName { get; set; }

        /// <summary>
        ///     文件名称
        /// </summary>
        [XmlElement("fileName")]
        public string FileName { get; set; }

        /// <summary>
        ///     文件实际名称
        /// </summary>
        [XmlElement("actualFileName")]
        public string ActualFileName { get; set; }

        /// <summary>
        /// As a public field it is still mapped by XmlSerializer, and it keeps "00" when the input
        /// has no hasLoadingData element.
        /// </summary>
        [XmlElement("hasLoadingData")] public string HasLoadingData = "00";
    }
}
