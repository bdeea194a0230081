/*
 * Describes one unit project, the lowest of the three project levels. SingelProjectInformation
 * keeps a list of these as 单位工程 elements. Its name, category, remark, money totals and rates are
 * strings written as Chinese-named attributes. Its detail sections (分部分项, 措施项目, 其它项目, the two tax
 * tables, the cost summary, the material lists, the fee bases and the equipment pricing) are child
 * objects written as nested elements. Nothing here computes or validates a value, and no code in
 * this class ties the totals on this object to the contents of its child sections.
 */
using WELRITEC.BillForm.ExcelModel;

namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 部分信息
    /// </summary>
    public class ProjectPartInformation
    {

        #region =================部分属性=======================
        /// <summary>
        /// XmlIgnore keeps Id out of the XML, as on the parent classes, so its value is lost on a
        /// round trip through a file.
        /// </summary>
        private string id;

        [System.Xml.Serialization.XmlIgnore()]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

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
        /// ProjectStyle maps to 工程类别. Neither the project class nor the single-project class has
        /// this attribute.
        /// </summary>
        private string projectStyle;

        /// <summary>
        /// 工程类别
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("工程类别")]
        public string ProjectStyle
        {
            get { return projectStyle; }
            set { projectStyle = value; }
        }

        /// <summary>
        /// The money attributes from here on reuse the names found on the single-project and
        /// project classes. A reader can therefore match a unit-project figure to the same figure
        /// one level up, but no code adds them together.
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
        /// The property name says estimate, but the XML attribute is 暂估价, matching the other two
        /// project levels.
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

        /// <summary>
        /// BQItemTotal is the 分部分项 attribute, while BQitem further down is a 分部分项 child element.
        /// XmlSerializer keeps attributes and elements in separate scopes, so the shared name does
        /// not clash. Turning either one into the other kind would make the names collide.
        /// </summary>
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
        /// The tax figures that follow are only stored. FeeRate and SalesTaxRate further down are
        /// not applied to Additiona_Fees or Substituted_Tax anywhere in this class.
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
        /// Remark maps to 备注. The project class has an Explain (说明) attribute, but this level does
        /// not.
        /// </summary>
        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("备注")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// From here most members are child objects rather than strings. Each is written as one
        /// nested element named by its XmlElement attribute, and a null reference leaves that
        /// element out entirely.
        /// </summary>
        private BQItem bQitem;

        /// <summary>
        /// 分部分项
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("分部分项")]
        public BQItem BQitem
        {
            get { return bQitem; }
            set { bQitem = value; }
        }

        /// <summary>
        /// Msure has type MeasureProjectEx and is written as 措施项目. Its content is defined by that
        /// type, not here.
        /// </summary>
        private MeasureProjectEx msure;
        /// <summary>
        /// 措施项目
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("措施项目")]
        public MeasureProjectEx Msure
        {
            get { return msure; }
            set { msure = value; }
        }

        /// <summary>
        /// Othr has type OtherProjectEx and is written as the 其它项目 element. The string OtherTotal
        /// is the separate 其它项 attribute, a name one character shorter.
        /// </summary>
        private OtherProjectEx othr;
        /// <summary>
        /// 其它项
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("其它项目")]
        public OtherProjectEx Othr
        {
            get { return othr; }
            set { othr = value; }
        }

        /// <summary>
        /// AddTax and JxsTax hold the two tax tables as elements. The string Input_Tax on this
        /// object is a separate 进项税额 attribute, and nothing links it to the JxsTax table.
        /// </summary>
        private AddTaxOther addTax;
        /// <summary>
        /// 材料机械设备增值税
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("材料机械设备增值税")]
        public AddTaxOther AddTax
        {
            get { return addTax; }
            set { addTax = value; }
        }

        private JxsTaxOther jxsTax;
        /// <summary>
        /// 增值税进项税额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("增值税进项税额")]
        public JxsTaxOther JxsTax
        {
            get { return jxsTax; }
            set { jxsTax = value; }
        }

        /// <summary>
        /// UnitSum has type UnitSumary, whose UnitSumaryBill rows become 子目 elements inside this
        /// 单位工程费汇总 element.
        /// </summary>
        private UnitSumary unitSum;
        /// <summary>
        /// 单位工程费汇总
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("单位工程费汇总")]
        public UnitSumary UnitSum
        {
            get { return unitSum; }
            set { unitSum = value; }
        }

        private MaterialOther materialOther;
        /// <summary>
        /// 主要材料设备明细
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("主要材料设备明细")]
        public MaterialOther MaterialOther
        {
            get { return materialOther; }
            set { materialOther = value; }
        }

        /// <summary>
        /// Zbr has type ZBR and is written as 招标人供应材料设备明细, separate from the MaterialOther element
        /// above it.
        /// </summary>
        private ZBR zbr;
        /// <summary>
        /// 招标人供应材料设备明细
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("招标人供应材料设备明细")]
        public ZBR Zbr
        {
            get { return zbr; }
            set { zbr = value; }
        }

        /// <summary>
        /// The fee-base objects for 安全文明施工费 and 规费 are written as child elements here. They sit
        /// apart from the SafeTotal and GfeeTotal amount attributes, and no shown code computes
        /// those amounts from them.
        /// </summary>
        private WELRITEC.BillForm.ExcelModel.SafeFeeOther safeFeeOther;

        /// <summary>
        /// 安全文明施工费取费基数
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("安全文明施工费取费基数")]
        public WELRITEC.BillForm.ExcelModel.SafeFeeOther SafeFeeOther
        {
            get { return this.safeFeeOther; }
            set { this.safeFeeOther = value; }
        }

        private WELRITEC.BillForm.ExcelModel.GFeeOther gFeeOther;

        /// <summary>
        /// 规费取费基数
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("规费取费基数")]
        public WELRITEC.BillForm.ExcelModel.GFeeOther GFeeOther
        {
            get { return this.gFeeOther; }
            set { this.gFeeOther = value; }
        }

        /// <summary>
        /// FeeRate and SalesTaxRate are rate strings, kept exactly as assigned. No percent sign or
        /// decimal form is enforced.
        /// </summary>
        private string feeRate;

        /// <summary>
        /// 附加税费费率
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("附加税费费率")]
        public string FeeRate
        {
            get { return this.feeRate; }
            set { this.feeRate = value; }
        }

        private string salesTaxRate;

        /// <summary>
        /// 销项税费率
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("销项税费率")]
        public string SalesTaxRate
        {
            get { return this.salesTaxRate; }
            set { this.salesTaxRate = value; }
        }

        /// <summary>
        /// DeviceOther is written as 设备费用清单计价明细. It is independent of the EquipmentTotal attribute.
        /// </summary>
        private WELRITEC.BillForm.ExcelModel.DeviceOther deviceOther;

        /// <summary>
        /// 设备费用清单计价明细
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("设备费用清单计价明细")]
        public WELRITEC.BillForm.ExcelModel.DeviceOther DeviceOther
        {
            get { return this.deviceOther; }
            set { this.deviceOther = value; }
        }

        private string materialDetailTotal;

        /// <summary>
        /// 甲供材料设备费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("甲供材料设备费")]
        public string MaterialDetailTotal
        {
            get { return this.materialDetailTotal; }
            set { this.materialDetailTotal = value; }
        }

        /// <summary>
        /// This class spells the property ZLJE, while the two parent classes use Zlje. Code that
        /// copies the 暂列金额 value between levels must use each class's spelling, even though the XML
        /// attribute name is the same.
        /// </summary>
        private string zlje;

        /// <summary>
        /// 暂列金额
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("暂列金额")]
        public string ZLJE
        {
            get { return this.zlje; }
            set { this.zlje = value; }
        }

        /// <summary>
        /// This is the only constructor, and XmlSerializer uses it when reading, so every member
        /// starts null until it is assigned or read from XML.
        /// </summary>
        public ProjectPartInformation()
        {

        }
        #endregion
    }
}
