/*
 * Holds the top-level project record in a form System.Xml.Serialization.XmlSerializer can write
 * and read. Every money figure and the building area are plain strings, written as Chinese-named
 * attributes on this object. The SingelProjectInformation children become repeated 单项工程 elements
 * beneath it. Nothing here parses, checks or sums a value: whatever text a caller assigns is
 * written as it stands, and a null string leaves its attribute out of the output. Only Id is kept
 * out of the XML.
 */
using WELRITEC.BillForm.ExcelModel;
using System.Collections.Generic;

namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 工程项目
    /// </summary>
    public class ProjectAllInfomation
    {
        #region =================工程属性=======================

        /// <summary>
        /// XmlIgnore excludes Id from the XML, so it is neither written nor read. After
        /// deserialization it stays null until code sets it.
        /// </summary>
        private string id;

        [System.Xml.Serialization.XmlIgnore()]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Code and Name map to the 编码 and 名称 attributes. The single-project and unit-project
        /// classes use the same attribute names, so each nesting level carries its own pair.
        /// </summary>
        private string code;

        ///  <summary>
        ///  编码
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("编码")]
        public string Code
        {
            get { return code; }
            set { code = value; }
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

        private string explain;

        /// <summary>
        /// 说明
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("说明")]
        public string Explain
        {
            get { return this.explain; }
            set { this.explain = value; }
        }

        /// <summary>
        /// This total and the ones after it are strings. A value such as 12345.67 is written
        /// character for character, so any formatting, rounding or summing across children must
        /// happen before assignment.
        /// </summary>
        private string total;

        /// <summary>
        /// 总价
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("总价")]
        public string Total
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// The property is named EstimateTotal, but its XML attribute is 暂估价, not the summary text.
        /// Anything reading or writing the file must use 暂估价.
        /// </summary>
        private string estimateTotal;

        /// <summary>
        /// 估价
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("暂估价")]
        public string EstimateTotal
        {
            get { return estimateTotal; }
            set { estimateTotal = value; }
        }

        private string bQItemTotal;

        /// <summary>
        /// 分部分项
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("分部分项")]
        public string BQItemTotal
        {
            get { return bQItemTotal; }
            set { bQItemTotal = value; }
        }

        private string measureTotal;

        /// <summary>
        /// 措施项
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("措施项")]
        public string MeasureTotal
        {
            get { return measureTotal; }
            set { measureTotal = value; }
        }

        /// <summary>
        /// TotalMeasure and SingleMeasure are separate attributes next to MeasureTotal. Nothing in
        /// this class ties the three together, so MeasureTotal is not derived from the other two.
        /// </summary>
        private string totalMeasure;

        /// <summary>
        /// 总价措施项
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("总价措施项")]
        public string TotalMeasure
        {
            get { return totalMeasure; }
            set { totalMeasure = value; }
        }

        private string singleMeasure;

        /// <summary>
        /// 单价措施项
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("单价措施项")]
        public string SingleMeasure
        {
            get { return singleMeasure; }
            set { singleMeasure = value; }
        }

        private string otherTotal;

        /// <summary>
        /// 其它项
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("其它项")]
        public string OtherTotal
        {
            get { return otherTotal; }
            set { otherTotal = value; }
        }

        private string safeTotal;

        /// <summary>
        /// 安全文明施工费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("安全文明施工费")]
        public string SafeTotal
        {
            get { return safeTotal; }
            set { safeTotal = value; }
        }

        private string gfeeTotal;

        /// <summary>
        /// 规费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("规费")]
        public string GfeeTotal
        {
            get { return gfeeTotal; }
            set { gfeeTotal = value; }
        }

        /// <summary>
        /// The pre-tax cost, input tax, output tax, VAT payable and surcharge attributes that
        /// follow are set only through their properties. The parameterised constructor leaves every
        /// one of them null.
        /// </summary>
        private string preTaxConstructionCost;

        /// <summary>
        /// 税前工程造价
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("税前工程造价")]
        public string Pre_Tax_Construction_Cost
        {
            get { return this.preTaxConstructionCost; }
            set { this.preTaxConstructionCost = value; }
        }

        private string inputTax;

        /// <summary>
        /// 进项税额
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("进项税额")]
        public string Input_Tax
        {
            get { return this.inputTax; }
            set { this.inputTax = value; }
        }

        private string substitutedTax;

        /// <summary>
        /// 销项税额
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("销项税额")]
        public string Substituted_Tax
        {
            get { return this.substitutedTax; }
            set { this.substitutedTax = value; }
        }

        private string addedValueTax;

        /// <summary>
        /// 增值税应纳税额
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("增值税应纳税额")]
        public string Added_Value_Tax
        {
            get { return this.addedValueTax; }
            set { this.addedValueTax = value; }
        }

        private string additionalFees;

        /// <summary>
        /// 附加税费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("附加税费")]
        public string Additiona_Fees
        {
            get { return this.additionalFees; }
            set { this.additionalFees = value; }
        }

        private string taxesTotal;

        /// <summary>
        /// 税金
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("税金")]
        public string TaxesTotal
        {
            get { return taxesTotal; }
            set { taxesTotal = value; }
        }

        private string equipmentTotal;

        /// <summary>
        /// 设备费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("设备费")]
        public string EquipmentTotal
        {
            get { return equipmentTotal; }
            set { equipmentTotal = value; }
        }

        /// <summary>
        /// Scale is written as the 建筑面积 attribute. Like the money fields, it is free text with no
        /// unit or numeric check.
        /// </summary>
        private string scale;

        /// <summary>
        /// 建筑面积
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("建筑面积")]
        public string Scale
        {
            get { return this.scale; }
            set { this.scale = value; }
        }

        private string materialDetailTotal;

        /// <summary>
        /// 甲供材料设备费
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("甲供材料设备费")]
        public string MaterialDetailTotal
        {
            get { return this.materialDetailTotal; }
            set { this.materialDetailTotal = value; }
        }

        /// <summary>
        /// XmlElement on a List writes each SingelProjectInformation as its own 单项工程 child element,
        /// directly under the project, in list order. There is no wrapping list element, and a null
        /// list writes no children.
        /// </summary>
        private List<SingelProjectInformation> singelProjectInfoList;

        /// <summary>
        /// 单项工程List
        /// </summary>
        [System.Xml.Serialization.XmlElement("单项工程")]
        public List<SingelProjectInformation> SingelProjectInfoList
        {
            get { return singelProjectInfoList; }
            set { singelProjectInfoList = value; }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object when
        /// reading. Every field starts null.
        /// </summary>
        public ProjectAllInfomation()
        { }

        /// <summary>
        /// Copies eleven strings and the child list into the matching properties in parameter
        /// order; for example, _fees goes to GfeeTotal and _taxes to TaxesTotal. The list reference
        /// is stored, not copied, so later changes the caller makes to that list show up here. Id,
        /// Explain, Scale, MaterialDetailTotal, Zlje, TotalMeasure, SingleMeasure and the tax
        /// breakdown fields are not parameters and stay null.
        /// </summary>
        public ProjectAllInfomation(string _code, string _name, string _total, string _estimate, string _bQItem, string _measure,
            string _other, string _safe, string _fees, string _taxes, string _equipment, List<SingelProjectInformation> _singelInfo)
        {
            Code = _code;
            Name = _name;
            Total = _total;
            EstimateTotal = _estimate;
            BQItemTotal = _bQItem;
            MeasureTotal = _measure;
            OtherTotal = _other;
            SafeTotal = _safe;
            GfeeTotal = _fees;
            TaxesTotal = _taxes;
            EquipmentTotal = _equipment;
            SingelProjectInfoList = _singelInfo;
        }

        /// <summary>
        /// Zlje is declared after the constructors but still maps to the 暂列金额 attribute. Where a
        /// public read-write property sits in the class does not stop XmlSerializer from handling
        /// it.
        /// </summary>
        private string zlje;

        /// <summary>
        /// 暂列金额
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("暂列金额")]
        public string Zlje
        {
            get { return zlje; }
            set { zlje = value; }
        }
        #endregion
    }
}
