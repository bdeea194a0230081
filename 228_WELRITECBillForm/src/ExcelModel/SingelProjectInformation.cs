/*
 * Models one single project, the middle level of the XML tree. ProjectAllInfomation lists these as
 * 单项工程 elements, and each one lists ProjectPartInformation objects as 单位工程 elements. Its money
 * figures, 工程费 and building area are strings written as Chinese-named attributes, using the same
 * names as the other two levels. Nothing here parses or sums them. Id stays out of the XML.
 */
using WELRITEC.BillForm.ExcelModel;
using System.Collections.Generic;

namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 项目信息
    /// </summary>
    public class SingelProjectInformation
    {

        #region =================单项属性=======================
        /// <summary>
        /// Ignored by XmlSerializer, so Id exists only in memory and is null after reading a file.
        /// </summary>
        private string id;

        [System.Xml.Serialization.XmlIgnore()]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 编码 and 名称 repeat at each level, so a single project's code is an attribute on its own
        /// element and is never inherited from the parent.
        /// </summary>
        private string code;

        /// <summary>
        /// 编码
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

        /// <summary>
        /// Total and the figures after it are free text. A value is written exactly as assigned,
        /// and a null one produces no attribute.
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
        /// The XML attribute is 暂估价, as at the other project levels, regardless of the summary
        /// text.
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
        /// The measure split into 总价措施项 and 单价措施项 is stored alongside MeasureTotal. No code here
        /// checks that the two parts add up to it.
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
        /// The tax breakdown attributes from here on are filled only through their setters. The
        /// parameterised constructor does not touch them.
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
        /// Among the three project classes, only this one has EngineeringCost (工程费). Neither
        /// constructor fills it.
        /// </summary>
        private string engineeringCost;

        /// <summary>
        /// 工程费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("工程费")]
        public string EngineeringCost
        {
            get { return this.engineeringCost; }
            set { this.engineeringCost = value; }
        }

        /// <summary>
        /// Scale is written as 建筑面积 and holds whatever text is assigned, with no unit.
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
        /// Each ProjectPartInformation in the list becomes a sibling 单位工程 element under this single
        /// project, in list order. There is no wrapper element, and a null list writes none.
        /// </summary>
        private List<ProjectPartInformation> partInfoList;

        /// <summary>
        /// 部分信息
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("单位工程")]
        public List<ProjectPartInformation> PartInfoList
        {
            get { return partInfoList; }
            set { partInfoList = value; }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build the object while
        /// reading.
        /// </summary>
        public SingelProjectInformation()
        {

        }

        /// <summary>
        /// Assigns the eleven strings and the list in parameter order; for example, _safe goes to
        /// SafeTotal and _equipment to EquipmentTotal. The list reference is kept, not copied.
        /// EngineeringCost, Scale, MaterialDetailTotal, Zlje, the measure split and the tax
        /// breakdown fields are left null.
        /// </summary>
        public SingelProjectInformation(string _code, string _name, string _total, string _estimate, string _bQItem, string _measure,
            string _other, string _safe, string _fees, string _taxes, string _equipment, List<ProjectPartInformation> _partInfoList)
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
            PartInfoList = _partInfoList;
        }

        /// <summary>
        /// Although declared after the constructors, Zlje is a public read-write property, so it
        /// still maps to the 暂列金额 attribute.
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
