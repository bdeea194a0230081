/*
 * Holds the lump-sum measure rows of a measure section. XmlSerializer writes each TotalMeasureBill
 * as a repeated 清单项目 element directly under 总价措施, and the list starts null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    /// <summary>
    /// 总价措施
    /// </summary>
    public class TotalMeasure
    {
        private List<TotalMeasureBill> totalMsureBillList;
        /// <summary>
        /// 项目行
        /// </summary>
        [XmlElement("清单项目")]
        public List<TotalMeasureBill> TotalMsureBillList
        {
            get
            {
                return totalMsureBillList;
            }
            set
            {
                totalMsureBillList = value;
            }
        }
    }
}
