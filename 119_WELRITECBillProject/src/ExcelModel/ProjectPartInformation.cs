/*
 * Describes one 单位工程: its cost totals and rates as string XML attributes, and its detailed
 * sections as child elements of other model types. Each property is a plain get/set over a field
 * or an auto-property, so the class stores and serializes data without checking or computing
 * anything. SingelProjectInformation holds a list of these under the element name 单位工程. Each
 * section property here (分部分项, 措施项目, 其它项目 and the rest) becomes one child element when it is
 * non-null and is omitted when it is null.
 */
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    ///单位工程
    public class ProjectPartInformation
    {
        /// <summary>
        /// Backing field for Id. Because Id is XmlIgnore, this value never reaches the XML and is
        /// null after reading.
        /// </summary>
        private string id;
        /// <summary>
        ///  主键
        /// </summary>
        [XmlIgnore]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        private string code;
        /// <summary>
        /// 项目编码
        /// </summary>
        [XmlAttribute("编码")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private string name;
        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlAttribute("名称")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// ProjectStyle, written as 工程类别, is an attribute that neither SingelProjectInformation nor
        /// ProjectAllInfomation carries.
        /// </summary>
        private string projectStyle;
        /// <summary>
        /// 工程分类
        /// </summary>
        [XmlAttribute("工程类别")]
        public string ProjectStyle
        {
            get { return projectStyle; }
            set { projectStyle = value; }
        }
        private string total;
        /// <summary>
        /// 总价合计
        /// </summary>
        [XmlAttribute("总价")]
        public string Total
        {
            get { return total; }
            set { total = value; }
        }
        private string estimateTotal;
        /// <summary>
        /// 暂估价合计
        /// </summary>
        [XmlAttribute("暂估价")]
        public string EstimateTotal
        {
            get { return estimateTotal; }
            set { estimateTotal = value; }
        }
        /// <summary>
        /// 分部分项 names both this attribute, which holds the total, and the BQitem child element.
        /// XmlSerializer keeps attributes and elements apart, so the two coexist, and renaming
        /// either one changes only its own node.
        /// </summary>
        private string bQItemTotal;
        /// <summary>
        /// 分部分项工程合计
        /// </summary>
        [XmlAttribute("分部分项")]
        public string BQItemTotal
        {
            get { return bQItemTotal; }
            set { bQItemTotal = value; }
        }
        private string measureTotal;
        /// <summary>
        /// 措施项目费合计
        /// </summary>
        [XmlAttribute("措施项")]
        public string MeasureTotal
        {
            get { return measureTotal; }
            set { measureTotal = value; }
        }
        private string totalMeasure;
        /// <summary>
        /// 总价措施项目费
        /// </summary>
        [XmlAttribute("总价措施项")]
        public string TotalMeasure
        {
            get { return totalMeasure; }
            set { totalMeasure = value; }
        }
        private string singleMeasure;
        /// <summary>
        /// 单价措施项目费
        /// </summary>
        [XmlAttribute("单价措施项")]
        public string SingleMeasure
        {
            get { return singleMeasure; }
            set { singleMeasure = value; }
        }
        private string otherTotal;
        /// <summary>
        /// 其它项合计
        /// </summary>
        [XmlAttribute("其它项")]
        public string OtherTotal
        {
            get { return otherTotal; }
            set { otherTotal = value; }
        }
        private string safeTotal;
        /// <summary>
        /// 安全文明施工费合计
        /// </summary>
        [XmlAttribute("安全文明施工费")]
        public string SafeTotal
        {
            get { return safeTotal; }
            set { safeTotal = value; }
        }
        private string gfeeTotal;
        /// <summary>
        /// 规费合计
        /// </summary>
        [XmlAttribute("规费")]
        public string GfeeTotal
        {
            get { return gfeeTotal; }
            set { gfeeTotal = value; }
        }/// <summary>
        /// 税前工程造价
        /// </summary>
        [XmlAttribute("税前工程造价")]
        public string Pre_Tax_Construction_Cost
        {
            get;
            set;
        }

        /// <summary>
        /// 进项税额
        /// </summary>
        [XmlAttribute("进项税额")]
        public string Input_Tax
        {
            get;
            set;
        }
        /// <summary>
        /// 销项税额
        /// </summary>
        [XmlAttribute("销项税额")]
        public string Substituted_Tax
        {
            get;
            set;
        }
        /// <summary>
        /// 增值税应纳税额
        /// </summary>
        [XmlAttribute("增值税应纳税额")]
        public string Added_Value_Tax
        {
            get;
            set;
        }
        /// <summary>
        /// 附加税费
        /// </summary>
        [XmlAttribute("附加税费")]
        public string Additiona_Fees
        {
            get;
            set;
        }
        private string taxesTotal;
        /// <summary>
        /// 税金合计
        /// </summary>
        [XmlAttribute("税金")]
        public string TaxesTotal
        {
            get { return taxesTotal; }
            set { taxesTotal = value; }
        }
        private string equipmentTotal;
        /// <summary>
        /// 设备费
        /// </summary>
        [XmlAttribute("设备费")]
        public string EquipmentTotal
        {
            get { return equipmentTotal; }
            set { equipmentTotal = value; }
        }
        /// <summary>
        /// Remark (备注) has a backing field here, while the two parent classes have no 备注 attribute;
        /// it is null and omitted unless set.
        /// </summary>
        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        [XmlAttribute("备注")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// 分部分项
        /// </summary>
        private BQItem bQitem;

        /// <summary>
        /// 措施项目
        /// </summary>
        private MeasureProjectEx msure;
        /// <summary>
        /// 其它项目
        /// </summary>
        private OtherProjectEx othr;
        /// <summary>
        /// addTax, jxsTax, unitSum and materialOther take their XML names from the XmlElement
        /// attributes on AddTax, JxsTax, UnitSum and MaterialOther: 材料机械设备增值税, 增值税进项税额, 单位工程费汇总 and
        /// 主要材料设备明细.
        /// </summary>
        private AddTaxOther addTax;

        private JxsTaxOther jxsTax;
        
        private UnitSumary unitSum;
        private MaterialOther materialOther;

        /// <summary>
        /// 招标人供应材料设备明细
        /// </summary>
        private ZBR zbr;
        /// <summary>
        /// 文明施工基数
        /// </summary>
        [XmlElement("安全文明施工费取费基数")]
        public SafeFeeOther  SafeFeeOther
        {
            // SafeFeeOther and GFeeOther are auto-properties written as the child elements
            // 安全文明施工费取费基数 and 规费取费基数; when they are null, those elements are left out of the XML.
            get;
            set;
        }
        /// <summary>
        /// 规费取费基数
        /// </summary>
        [XmlElement("规费取费基数")]
        public GFeeOther GFeeOther
        {
            get;
            set;
        }
        /// <summary>
        /// 附加税费费率
        /// </summary>
        [XmlAttribute("附加税费费率")]
        public string FeeRate
        {
            // FeeRate and SalesTaxRate are kept as text. Nothing here applies them to
            // Additiona_Fees or Substituted_Tax, so the caller has to keep the stored rates and
            // amounts in step.
            get;
            set;
        }

        /// <summary>
        /// 销项税费率
        /// </summary>
        [XmlAttribute("销项税费率")]
        public string SalesTaxRate
        {
            get;
            set;
        }
        /// <summary>
        /// 设备费用清单计价明细
        /// </summary>
        [XmlElement("设备费用清单计价明细")]
        public DeviceOther DeviceOther
        {
             // DeviceOther is written as the child element 设备费用清单计价明细, separate from the 设备费
             // attribute of EquipmentTotal; this class does not tie the detail and the total
             // together.
             get;
            set;
        }

        /// <summary>
        /// 甲供材料设备费
        /// </summary>
        [XmlAttribute("甲供材料设备费")]
        public string MaterialDetailTotal
        {
            get;
            set;
        }
        /// <summary>
        /// 暂列金额
        /// </summary>
        [XmlAttribute("暂列金额")]
        public string ZLJE
        {
            // This is the same 暂列金额 attribute as in the parent classes, but here it is an
            // auto-property named ZLJE instead of Zlje over a field; the XML name, not the C#
            // name, is what must match.
            get;
            set;
        }
        /// <summary>
        /// Section elements are written only when their property is non-null, and on reading,
        /// XmlSerializer rebuilds each one from its child element. A section absent from the XML
        /// leaves its property null, so readers must check it before use.
        /// </summary>
        [XmlElement("分部分项")]
        public BQItem BQitem
        {
            get { return bQitem; }
            set { bQitem = value; }
        }
        [XmlElement("措施项目")]
        public MeasureProjectEx Msure
        {
            get { return msure; }
            set { msure = value; }
        }
        [XmlElement("其它项目")]
        public OtherProjectEx Othr
        {
            get { return othr; }
            set { othr = value; }
        }
        [XmlElement("材料机械设备增值税")]
        public AddTaxOther AddTax
        {
            get { return addTax; }
            set { addTax = value; }
        }
        [XmlElement("增值税进项税额")]
        public JxsTaxOther JxsTax
        {
            get { return jxsTax; }
            set { jxsTax = value; }
        }
        [XmlElement("单位工程费汇总")]
        public UnitSumary UnitSum
        {
            get { return unitSum; }
            set { unitSum = value; }
        }
        [XmlElement("主要材料设备明细")]
        public MaterialOther MaterialOther
        {
            get { return materialOther; }
            set { materialOther = value; }
        }
        [XmlElement("招标人供应材料设备明细")]
        public ZBR Zbr
        {
            get { return zbr; }
            set { zbr = value; }
        }
    }
}
