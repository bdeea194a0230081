/*
 * Describes the measure-project section of a bill as an object tree mapped to XML by XmlSerializer
 * attributes. MeasureProjectEx holds one lump-sum measure part and one unit-price measure part,
 * each as a child element with a Chinese name, and PriceMeasure holds the unit-price bill rows.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    /// <summary>
    /// 措施项目清单
    /// </summary>
    public class MeasureProjectEx
    {
        private TotalMeasure totalMsure;
        /// <summary>
        /// 总价措施项目
        /// </summary>
        [XmlElement("总价措施")]
        public TotalMeasure TotalMsure
        {
            get
            {
                return totalMsure;
            }

            set
            {
                totalMsure = value;
            }
        }

        private PriceMeasure priceMsure;
        /// <summary>
        /// 单价措施项目
        /// </summary>
        [XmlElement("单价措施")]
        public PriceMeasure PriceMsure
        {
            get
            {
                return priceMsure;
            }

            set
            {
                priceMsure = value;
            }
        }
    }

    /// <summary>
    /// 单价措施
    /// </summary>
    public class PriceMeasure
    {
        /// <summary>
        /// Because the list is tagged with XmlElement, each item maps to a sibling 清单项目 element
        /// directly under 单价措施, with no wrapper element; the field starts null.
        /// </summary>
        private List<PriceMeasureBill> priceMsureBillList;
        /// <summary>
        /// 清单子项
        /// </summary>
        [XmlElement("清单项目")]
        public List<PriceMeasureBill> PriceMsureBillList
        {
            get
            {
                return priceMsureBillList;
            }
            set
            {
                priceMsureBillList = value;
            }
        }
    }
}
