/*
 * Models one 单项工程 in the middle of the hierarchy. ProjectAllInfomation lists these under 单项工程, and
 * each one carries its own totals as string attributes plus a list of ProjectPartInformation
 * written as 单位工程 child elements. Values are stored exactly as set; the part totals are not summed
 * into these fields. It follows the same two-constructor pattern as ProjectAllInfomation: an empty
 * one for XmlSerializer and a positional one for the main totals.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    public class SingelProjectInformation
    {
        /// <summary>
		///  主键
		/// </summary>
		private string id;
        /// <summary>
        /// Id is XmlIgnore, so it exists only in memory and is null after deserialization.
        /// </summary>
        [XmlIgnore]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 项目编码
        /// </summary>
		private string code;
        [XmlAttribute("编码")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
		private string name;
        [XmlAttribute("名称")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 总价合计
        /// </summary>
        private string total;
        [XmlAttribute("总价")]
        public string Total
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// 暂估价合计
        /// </summary>
        private string estimateTotal;
        /// <summary>
        /// Getters that read through this. return the same field as the plain ones; the prefix
        /// changes nothing.
        /// </summary>
        [XmlAttribute("暂估价")]
        public string EstimateTotal
        {
            get { return this.estimateTotal; }
            set { estimateTotal = value; }
        }
        /// <summary>
        /// 分部分项工程合计
        /// </summary>
        private string bQItemTotal;
        [XmlAttribute("分部分项")]
        public string BQItemTotal
        {
            get { return bQItemTotal; }
            set { bQItemTotal = value; }
        }
        /// <summary>
        /// 措施项目费合计
        /// </summary>
        private string measureTotal;
        [XmlAttribute("措施项")]
        public string MeasureTotal
        {
            get { return this.measureTotal; }
            set { measureTotal = value; }
        }
        /// <summary>
        /// 总价措施项目费
        /// </summary>
        private string totalMeasure;
        [XmlAttribute("总价措施项")]
        public string TotalMeasure
        {
            get { return this.totalMeasure; }
            set { totalMeasure = value; }
        }
        /// <summary>
        /// 单价措施项目费
        /// </summary>
        private string singleMeasure;
        [XmlAttribute("单价措施项")]
        public string SingleMeasure
        {
            get { return this.singleMeasure; }
            set { singleMeasure = value; }
        }
        /// <summary>
        /// 其它项合计
        /// </summary>
        private string otherTotal;
        [XmlAttribute("其它项")]
        public string OtherTotal
        {
            get { return this.otherTotal; }
            set { otherTotal = value; }
        }

        /// <summary>
        /// 安全文明施工费合计
        /// </summary>
        private string safeTotal;
        [XmlAttribute("安全文明施工费")]
        public string SafeTotal
        {
            get { return this.safeTotal; }
            set { safeTotal = value; }
        }
        /// <summary>
        /// 规费合计
        /// </summary>
        private string gfeeTotal;
        [XmlAttribute("规费")]
        public string GfeeTotal
        {
            get { return gfeeTotal; }
            set { gfeeTotal = value; }
        }

        /// <summary>
        /// 税前工程造价
        /// </summary>
        [XmlAttribute("税前工程造价")]
        public string Pre_Tax_Construction_Cost
        {
            // The five tax-related auto-properties are outside the positional constructor. They
            // stay null unless assigned, and while null their attributes are omitted.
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

        /// <summary>
        /// 税金合计
        /// </summary>
        private string taxesTotal;
        [XmlAttribute("税金")]
        public string TaxesTotal
        {
            get { return taxesTotal; }
            set { taxesTotal = value; }
        }

        /// <summary>
        /// 设备费
        /// </summary>
        private string equipmentTotal;
        [XmlAttribute("设备费")]
        public string EquipmentTotal
        {
            get { return equipmentTotal; }
            set { equipmentTotal = value; }
        }
        /// <summary>
        /// 合计工程费小计
        /// </summary>
         [XmlAttribute("工程费")]
        public string EngineeringCost
        {
            // EngineeringCost (工程费) is an attribute that only this level has among the three
            // project classes, and nothing here fills it automatically.
            get;
            set;
        }
        /// <summary>
        /// 建筑面积
        /// </summary>
        [XmlAttribute("建筑面积")]
        public string Scale
        {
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
        /// 单位工程
        /// </summary>
        private List<ProjectPartInformation> partInfoList;
        /// <summary>
        /// Each ProjectPartInformation becomes a direct 单位工程 child with no wrapping element; a null
        /// list writes none.
        /// </summary>
        [XmlElement("单位工程")]
        public List<ProjectPartInformation> PartInfoList
        {
            get { return partInfoList; }
            set { partInfoList = value; }
        }

        /// <summary>
        /// Kept empty so that XmlSerializer can construct the object; without it, the positional
        /// constructor would be the only one.
        /// </summary>
        public SingelProjectInformation()
        {

        }
        

        /// <summary>
        /// Parameters map by position onto the eleven string totals and the list; e.g. _safe goes
        /// to SafeTotal (安全文明施工费) and _equipment to EquipmentTotal (设备费). Because all of them are
        /// strings, a swapped pair still compiles. TotalMeasure, SingleMeasure, EngineeringCost,
        /// Scale, MaterialDetailTotal, Zlje, Id and the tax breakdown fields stay null.
        /// </summary>
        public SingelProjectInformation(string _code, string _name, string _total, string _estimate, string _bQItem,
            string _measure, string _other, string _safe, string _fees, string _taxes, string _equipment, List<ProjectPartInformation> _partInfoList)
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
            // The caller's list is stored by reference, so parts added to it later also appear in
            // this object's output.
            this.PartInfoList = _partInfoList;
        }
        //暂列金额
        private string zlje;

        /// <summary>
        /// 暂列金额
        /// </summary>
        [XmlAttribute("暂列金额")]
        public string Zlje
        {
            // Zlje sits after the constructors but serializes like the other attributes, as 暂列金额,
            // and it stays null unless set.
            get { return zlje; }
            set { zlje = value; }
        }
    }
}
