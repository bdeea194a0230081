/*
 * Specimen-range settings that decide which quotes enter the price calculation. A SpecimenType
 * code sits beside three optional rule groups: Count, Dispersion and Other. Each group starts null
 * and is omitted from XML when unset.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 式样范围
    /// </summary>
    public class CspecimenRange
    {
        private string _specimenType = "";
        /// <summary>
        /// 式样类型
        /// 00：包括特殊式样的数量和其他式样
        /// 01：仅包括特殊式样的数量
        /// </summary>        
        [System.Xml.Serialization.XmlElement(ElementName = "specimenType")]
        public string SpecimenType
        {
            get { return _specimenType; }
            set { _specimenType = value; }
        }

        /// <summary>
        /// Any combination of the three groups may be present. Nothing here requires one of them or
        /// rejects having several.
        /// </summary>
        private Ccount _count = null;
        /// <summary>
        /// 数量
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "count")]
        public Ccount Count
        {
            get { return _count; }
            set { _count = value; }
        }

        private Cdispersion _dispersion = null;
        /// <summary>
        /// 离散
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "dispersion")]
        public Cdispersion Dispersion
        {
            get { return _dispersion; }
            set { _dispersion = value; }
        }

        private Cother _other = null;
        /// <summary>
        /// 其他
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "other")]
        public Cother Other
        {
            get { return _other; }
            set { _other = value; }
        }
    }
}
