/*
 * Describes one 子目 row of the unit-project cost summary inside a UnitSumary. It holds a sequence
 * number, name, base expression text, rate, amount, and labour, material and machinery totals, all
 * strings written as attributes. Nothing here evaluates the base or applies the rate.
 */
namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 单位工程费汇总子目
    /// </summary>
    public class UnitSumaryBill
    {
        /// <summary>
        /// DisNo maps to the same 序号 attribute that the other row classes expose as OrderNumber.
        /// Only the property name differs.
        /// </summary>
        private string disNo;

        /// <summary>
        /// 序号
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("序号")]
        public string DisNo
        {
            get { return disNo; }
            set { disNo = value; }
        }

        private string name;

        /// <summary>
        /// 名称
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("名称")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Formula holds the 计算基数 expression as text. It is stored, not evaluated, so Total must be
        /// set separately.
        /// </summary>
        private string formula;

        /// <summary>
        /// 计算基数
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("计算基数")]
        public string Formula
        {
            get { return formula; }
            set { formula = value; }
        }

        private string rate;

        /// <summary>
        /// 费率
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("费率")]
        public string Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        private string total;

        /// <summary>
        /// 金额
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("金额")]
        public string Total
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// RgTotal, ClTotal and JxTotal use the same 人工费, 材料费 and 机械费 attribute names as Labour,
        /// Material and Equiment on the measure rows.
        /// </summary>
        private string rgTotal;

        /// <summary>
        /// 人工费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("人工费")]
        public string RgTotal
        {
            get { return rgTotal; }
            set { rgTotal = value; }
        }

        private string clTotal;

        /// <summary>
        /// 材料费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("材料费")]
        public string ClTotal
        {
            get { return clTotal; }
            set { clTotal = value; }
        }

        private string jxTotal;

        /// <summary>
        /// 机械费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("机械费")]
        public string JxTotal
        {
            get { return jxTotal; }
            set { jxTotal = value; }
        }
    }
}
