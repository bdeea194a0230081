/*
 * Wraps the 总价措施项目 list: each TotalMeasureBill is written as a repeated 清单项目 element directly
 * under this object, with no wrapper element.
 */
using System.Collections.Generic;

namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 总价措施项目
    /// </summary>
    public class TotalMeasure
    {

        private List<TotalMeasureBill> totalMsureBillList;

        /// <summary>
        /// 清单项目
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("清单项目")]
        public List<TotalMeasureBill> TotalMsureBillList
        {
            get { return totalMsureBillList; }
            set { totalMsureBillList = value; }
        }

    }
}
