using System;
using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// 投标人基本情况表
    /// </summary>
    [Serializable]
    public class BidderBasicInfo : BidFileFillBaseInfo
    {
        [XmlIgnore]
        public override string FirstCompareStr
        {
            get { return this.CompanyName; }
        }

        /// <summary>
        /// 投标人名称
        /// </summary>
        [XmlElement("companyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// 模板分类（人员、机械）
        /// </summary>
        [XmlElement("mtType")]
        public string MtType { get; set; }

        public override string ChapTerType
        {
            get { return "EQ_BidderBasicInfo"; }
        }
    }
}
