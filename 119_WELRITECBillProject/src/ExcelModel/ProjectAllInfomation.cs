/*
 * Models the top of the cost hierarchy: a whole project's totals as string XML attributes and a
 * list of SingelProjectInformation entries, each written as a 单项工程 child element; those entries in
 * turn hold ProjectPartInformation entries. All amounts are stored as text and pass through
 * unchanged, and no arithmetic links Total to the parts. Objects are built either empty, for
 * XmlSerializer, or through the positional constructor that fills the main totals, with the
 * remaining values set afterwards through properties.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    /// <summary>
    /// Amounts are carried as strings, so any rounding or formatting must already be applied by the
    /// caller; the class stores the text exactly as given.
    /// </summary>
    public class ProjectAllInfomation
    {
        /// <summary>
		///  主键
		/// </summary>
		private string id;

        /// <summary>
        /// 项目编码
        /// </summary>
		private string code;

        /// <summary>
        /// 项目名称
        /// </summary>
		private string name;

        /// <summary>
        /// 总价合计
        /// </summary>
        private string total;

        /// <summary>
        /// 暂估价合计
        /// </summary>
        private string estimateTotal;
        /// <summary>
        /// 分部分项工程合计
        /// </summary>
        private string bQItemTotal;

        /// <summary>
        /// 措施项目费合计
        /// </summary>
        private string measureTotal;

        /// <summary>
        /// 总价措施项目费
        /// </summary>
        private string totalMeasure;

        /// <summary>
        /// 单价措施项目费
        /// </summary>
        private string singleMeasure;

        /// <summary>
        /// 其它项合计
        /// </summary>
        private string otherTotal;
        /// <summary>
        /// 安全文明施工费合计
        /// </summary>
        private string safeTotal;

        /// <summary>
        /// 规费合计
        /// </summary>
        private string gfeeTotal;

        /// <summary>
        /// 税金合计
        /// </summary>
        private string taxesTotal;

        /// <summary>
        /// 设备费
        /// </summary>
        private string equipmentTotal;

        /// <summary>
        /// 单项工程费
        /// </summary>
        private List<SingelProjectInformation> singelProjectInfoList;
        /// <summary>
        /// Id is marked XmlIgnore, so it is never written and comes back null after
        /// deserialization; only code that keeps the object in memory sees it.
        /// </summary>
        [XmlIgnore]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        [XmlAttribute("编码")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        [XmlAttribute("名称")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Explain has no constructor parameter, so it stays null, and 说明 is omitted, unless it is
        /// set through the property.
        /// </summary>
        [XmlAttribute("说明")]
        public string Explain
        {
            get;
            set;
        }

        [XmlAttribute("总价")]
        public string Total
        {
            get { return total; }
            set { total = value; }
        }

        [XmlAttribute("暂估价")]
        public string EstimateTotal
        {
            get { return estimateTotal; }
            set { estimateTotal = value; }
        }
        [XmlAttribute("分部分项")]
        public string BQItemTotal
        {
            get { return bQItemTotal; }
            set { bQItemTotal = value; }
        }
        [XmlAttribute("措施项")]
        public string MeasureTotal
        {
            get { return measureTotal; }
            set { measureTotal = value; }
        }
        [XmlAttribute("总价措施项")]
        public string TotalMeasure
        {
            get { return totalMeasure; }
            set { totalMeasure = value; }
        }
        [XmlAttribute("单价措施项")]
        public string SingleMeasure
        {
            get { return singleMeasure; }
            set { singleMeasure = value; }
        }
        [XmlAttribute("其它项")]
        public string OtherTotal
        {
            get { return otherTotal; }
            set { otherTotal = value; }
        }
        [XmlAttribute("安全文明施工费")]
        public string SafeTotal
        {
            get { return safeTotal; }
            set { safeTotal = value; }
        }
        [XmlAttribute("规费")]
        public string GfeeTotal
        {
            get { return gfeeTotal; }
            set { gfeeTotal = value; }
        }
        /// <summary>
        /// These five tax fields are auto-properties that the constructor does not cover, so they
        /// stay null, and their attributes are left out, unless they are set separately.
        /// </summary>
        [XmlAttribute("税前工程造价")]
        public string Pre_Tax_Construction_Cost
        {
            get;
            set;
        }
        [XmlAttribute("进项税额")]
        public string Input_Tax
        {
            get;
            set;
        }
        [XmlAttribute("销项税额")]
        public string Substituted_Tax
        {
            get;
            set;
        }
        [XmlAttribute("增值税应纳税额")]
        public string Added_Value_Tax
        {
            get;
            set;
        }
        [XmlAttribute("附加税费")]
        public string Additiona_Fees
        {
            get;
            set;
        }
        [XmlAttribute("税金")]
        public string TaxesTotal
        {
            get { return taxesTotal; }
            set { taxesTotal = value; }
        }
        [XmlAttribute("设备费")]
        public string EquipmentTotal
        {
            get { return equipmentTotal; }
            set { equipmentTotal = value; }
        }
        [XmlAttribute("建筑面积")]
        public string Scale
        {
            get;
            set;
        }
        [XmlAttribute("甲供材料设备费")]
        public string MaterialDetailTotal
        {
            get;
            set;
        }
        [XmlElement("单项工程")]
        public List<SingelProjectInformation> SingelProjectInfoList
        {
            get { return singelProjectInfoList; }
            set { singelProjectInfoList = value; }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. Declaring the other constructor
        /// removes the implicit one, so this empty one has to stay.
        /// </summary>
        public ProjectAllInfomation()
        {

        }

        /// <summary>
        /// All eleven value parameters are strings, so a swapped pair of arguments still compiles.
        /// They map by position; e.g. the ninth, _fees, goes to GfeeTotal (规费) and the tenth,
        /// _taxes, to TaxesTotal (税金). Explain, TotalMeasure, SingleMeasure, Scale,
        /// MaterialDetailTotal, Zlje, Id and the five tax breakdown fields are not set here and
        /// remain null.
        /// </summary>
        public ProjectAllInfomation(string _code, string _name, string _total, string _estimate, string _bQItem,
            string _measure, string _other, string _safe, string _fees, string _taxes, string _equipment,
            List<SingelProjectInformation> _singelInfo)
        {
            this.Code = _code;
            this.Name = _name;
            this.Total = _total;
            this.EstimateTotal = _estimate;
            this.BQItemTotal = _bQItem;
            this.MeasureTotal = _measure;
            this.OtherTotal = _other;
            this.SafeTotal = _safe;
            this.GfeeTotal = _fees;
            this.TaxesTotal = _taxes;
            this.EquipmentTotal = _equipment;
            // The list reference is stored, not copied, so later changes to the caller's list show
            // up in this object's 单项工程 output.
            this.SingelProjectInfoList = _singelInfo;
        }
        //暂列金额
        private string zlje;

        /// <summary>
        /// 暂列金额
        /// </summary>
        [XmlAttribute("暂列金额")]
        public string Zlje
        {
            // Zlje is declared after the constructors but serializes like the other attributes, as
            // 暂列金额, and it is null unless set through the property.
            get { return zlje; }
            set { zlje = value; }
        }
    }
}
