/*
 * Wraps the unit-project cost summary: every UnitSumaryBill in the list is written as a repeated
 * 子目 element with no wrapper, and a null list writes none.
 */
using System.Collections.Generic;

namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 单位工程费汇总
    /// </summary>
    public class UnitSumary
    {
        private List<UnitSumaryBill> unitSumList;

        /// <summary>
        /// 子目
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("子目")]
        public List<UnitSumaryBill> UnitSumList
        {
            get { return unitSumList; }
            set { unitSumList = value; }
        }

    }
}
