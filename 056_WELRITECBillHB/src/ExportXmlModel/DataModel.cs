/*
 * Describes the shape of a bill-of-quantities and bid XML export that XmlSerializer writes. Each
 * class becomes one element. Each XmlAttribute property becomes an attribute with a Chinese name,
 * and each XmlElement list becomes repeated child elements with no wrapper element. Container
 * classes such as AddTaxOther, DayWorkOther, Estimate, JxsTaxOther, MaterialOther and BQItem hold
 * lists of row classes, BQItemBill rows in turn hold BQDEBill rows, and BQItemPartial groups
 * BQItemBill rows under a partial heading. Every attribute value is held as a string, so amounts
 * appear exactly as the caller formatted them, and a null property or list produces no attribute
 * or element. None of the classes holds logic or shared state: callers fill them and pass the root
 * object to the serializer.
 */
using System.Collections.Generic;

namespace WELRITEC.BillProject.ExcelModel
{
    using System.Xml.Serialization;

    /// <summary>
    /// 附加税
    /// </summary>
    public class AddTaxOther
    {
        private List<AddTaxBill> addTaxList;

        /// <summary>
        /// Because this is XmlElement on a list, each entry is written as its own 子目 child directly
        /// under this element, with no list wrapper; a null or empty list writes no children.
        /// </summary>
        [XmlElement("子目")]
        public List<AddTaxBill> AddTaxList { get => addTaxList; set => addTaxList = value; }
    }

    /// <summary>
    /// 附加税子目
    /// </summary>
    public class AddTaxBill
    {
        private string code;
        private string name;
        private string unit;
        private string qty;
        private string csxs;
        private string hsjg;
        private string hsjghj;
        private string csjg;
        private string csjghj;
        private string jxsehj;
        private string xxsehj;

        /// <summary>
        /// All eleven attributes are plain strings written in declaration order; a property left
        /// null is omitted from the element rather than written empty.
        /// </summary>
        [XmlAttribute("编码")]
        public string Code { get => code; set => code = value; }

        [XmlAttribute("名称及型号规格")]
        public string Name { get => name; set => name = value; }

        [XmlAttribute("单位")]
        public string Unit { get => unit; set => unit = value; }

        [XmlAttribute("数量")]
        public string Qty { get => qty; set => qty = value; }

        /// <summary>
        /// No arithmetic links the coefficient, the tax-inclusive and tax-exclusive prices, or the
        /// tax totals here, so keeping Hsjg, Csjg, their totals and the input and output tax
        /// amounts consistent is entirely the job of whoever fills the object.
        /// </summary>
        [XmlAttribute("除税系数")]
        public string Csxs { get => csxs; set => csxs = value; }

        [XmlAttribute("含税价格")]
        public string Hsjg { get => hsjg; set => hsjg = value; }

        [XmlAttribute("含税价格合计")]
        public string Hsjghj { get => hsjghj; set => hsjghj = value; }

        [XmlAttribute("除税价格")]
        public string Csjg { get => csjg; set => csjg = value; }

        [XmlAttribute("除税价格合计")]
        public string Csjghj { get => csjghj; set => csjghj = value; }

        [XmlAttribute("进项税额合计")]
        public string Jxsehj { get => jxsehj; set => jxsehj = value; }

        [XmlAttribute("销项税额合计")]
        public string Xxsehj { get => xxsehj; set => xxsehj = value; }
    }

    /// <summary>
    /// 投标人信息
    /// </summary>
    public class BidInformation
    {
        private string companyName;
        private string companyCode;
        private string legalRepresentative;
        private string linkMan;
        private string phoneNumber;

        [XmlAttribute("企业名称")]
        public string CompanyName { get => companyName; set => companyName = value; }

        [XmlAttribute("企业编码")]
        public string CompanyCode { get => companyCode; set => companyCode = value; }

        [XmlAttribute("法定代表人")]
        public string LegalRepresentative { get => legalRepresentative; set => legalRepresentative = value; }

        [XmlAttribute("联系人")]
        public string LinkMan { get => linkMan; set => linkMan = value; }

        [XmlAttribute("联系电话")]
        public string PhoneNumber { get => phoneNumber; set => phoneNumber = value; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and declaring the five-argument
        /// one below removes the implicit one, so this empty constructor must stay or serializing
        /// the type fails.
        /// </summary>
        public BidInformation()
        {

        }

        /// <summary>
        /// Copies the five arguments straight into the properties with no checks; any argument
        /// passed as null leaves that attribute out of the output.
        /// </summary>
        public BidInformation(string _companyName, string _companyCode, string _legalRepresentative, string _linkMan, string _phoneNumber)
        {
            this.CompanyName = _companyName;
            this.CompanyCode = _companyCode;
            this.LegalRepresentative = _legalRepresentative;
            this.LinkMan = _linkMan;
            this.PhoneNumber = _phoneNumber;
        }
    }

    /// <summary>
    /// 分部分项总价项目
    /// </summary>
    public class BQItem
    {
        private List<BQItemBill> bQitemBillList;
        /// <summary>
        /// Flat bill items are written as 清单项目 children of this element.
        /// </summary>
        [XmlElement("清单项目")]
        public List<BQItemBill> BQitemBillList { get => bQitemBillList; set => bQitemBillList = value; }

        /// <summary>
        /// 分部工程（各分部下的清单项目）
        /// </summary>
        [XmlElement("分部工程")]
        public List<BQItemPartial> ProjectBill { get; set; }

        /// <summary>
        /// Kept for XmlSerializer, which cannot create the type through the one-argument
        /// constructor.
        /// </summary>
        public BQItem()
        {

        }

        /// <summary>
        /// Sets only the flat item list, so ProjectBill stays null and no 分部工程 children are written
        /// unless it is assigned afterwards.
        /// </summary>
        public BQItem(List<BQItemBill> _bQitemBillList)
        {
            this.BQitemBillList = _bQitemBillList;
        }
    }

    /// <summary>
    /// 分部分项总价项目子目
    /// </summary>
    public class BQItemBill
    {
        private string orderNumber;
        private string code;
        private string name;
        private string feature;
        private string unit;
        private string quantity;
        private string content;
        private string calculation_rule;
        private string engineering_type;
        private string price;
        private string total;
        private string labour;
        private string material;
        private string equiment;
        private string manage;
        private string profit;
        /// <summary>
        /// Backs DeBillList; each BQItemBill can carry its own list of quota rows, nested under its
        /// 清单项目 element.
        /// </summary>
        private List<BQDEBill> deBillList;


        [XmlAttribute("序号")]
        public string OrderNumber { get => orderNumber; set => orderNumber = value; }

        [XmlAttribute("编码")]
        public string Code { get => code; set => code = value; }

        [XmlAttribute("名称")]
        public string Name { get => name; set => name = value; }

        [XmlAttribute("项目特征")]
        public string Feature { get => feature; set => feature = value; }

        [XmlAttribute("计量单位")]
        public string Unit { get => unit; set => unit = value; }

        [XmlAttribute("工程量")]
        public string Quantity { get => quantity; set => quantity = value; }

        [XmlAttribute("工作内容")]
        public string Content { get => content; set => content = value; }

        /// <summary>
        /// Neither this attribute nor 工程类型 below is set by the long constructor; both must be
        /// assigned separately to appear in the output.
        /// </summary>
        [XmlAttribute("计算规则")]
        public string CalculationRule { get => calculation_rule; set => calculation_rule = value; }

        [XmlAttribute("工程类型")]
        public string EngineeringType { get => engineering_type; set => engineering_type = value; }
        [XmlAttribute("综合单价")]
        public string Price { get => price; set => price = value; }

        [XmlAttribute("综合合价")]
        public string Total { get => total; set => total = value; }

        [XmlAttribute("人工费")]
        public string Labour { get => labour; set => labour = value; }

        [XmlAttribute("材料费")]
        public string Material { get => material; set => material = value; }

        [XmlAttribute("机械费")]
        public string Equiment { get => equiment; set => equiment = value; }

        [XmlAttribute("管理费")]
        public string Manage { get => manage; set => manage = value; }

        [XmlAttribute("利润")]
        public string Profit { get => profit; set => profit = value; }

        /// <summary>
        /// These four auto-properties and Kind below are also absent from the long constructor, so
        /// they default to null and are omitted unless set.
        /// </summary>
        [XmlAttribute("暂估价")]
        public string Zgj { get; set; }

        [XmlAttribute("暂估合价")]
        public string ZgjTotal { get; set; }

        [XmlAttribute("直接工程费单价")]
        public string ZjgcfPrice { get; set; }

        [XmlAttribute("直接工程费合价")]
        public string ZjgcfTotal { get; set; }

        [XmlAttribute("类型")]
        public string Kind { get; set; }

        /// <summary>
        /// Written as 定额子目 children inside this item's own element, giving a three-level nesting:
        /// container, 清单项目, 定额子目.
        /// </summary>
        [XmlElement("定额子目")]
        public List<BQDEBill> DeBillList { get => deBillList; set => deBillList = value; }

        /// <summary>
        /// Parameterless constructor kept for XmlSerializer, since the fourteen-argument one would
        /// otherwise hide it.
        /// </summary>
        public BQItemBill()
        {
        }

        /// <summary>
        /// All fourteen parameters are strings, so passing them in the wrong order still compiles
        /// and silently writes values under the wrong attribute names. Note that content comes
        /// before price here, and that calculation rule, engineering type, the provisional and
        /// direct-cost fields, Kind and DeBillList are not taken.
        /// </summary>
        public BQItemBill(string _orderNumber, string _code, string _name, string _feature, string _unit, string _quantity, string _content, string _price, string _total, string _labour, string _material, string _equiment, string _manage, string _profit)
        {
            this.OrderNumber = _orderNumber;
            this.Code = _code;
            this.Name = _name;
            this.Feature = _feature;
            this.Unit = _unit;
            this.Quantity = _quantity;
            this.Content = _content;
            this.Price = _price;
            this.Total = _total;
            this.Labour = _labour;
            this.Material = _material;
            this.Equiment = _equiment;
            this.Manage = _manage;
            this.Profit = _profit;
        }
    }

    /// <summary>
    /// 招标人信息
    /// </summary>
    public class CallBidsInformation
    {
        private string name;
        private string legalRepresentative;
        private string projectLeader;
        private string phoneNumber;

        [XmlAttribute("招标人名称")]
        public string Name { get => name; set => name = value; }

        [XmlAttribute("法定代表人")]
        public string LegalRepresentative { get => legalRepresentative; set => legalRepresentative = value; }

        [XmlAttribute("项目负责人")]
        public string ProjectLeader { get => projectLeader; set => projectLeader = value; }

        [XmlAttribute("联系电话")]
        public string PhoneNumber { get => phoneNumber; set => phoneNumber = value; }

        /// <summary>
        /// Needed by XmlSerializer alongside the four-argument constructor.
        /// </summary>
        public CallBidsInformation()
        {

        }

        /// <summary>
        /// Four string parameters assigned in order with no validation; swapping two of them would
        /// not be caught by the compiler.
        /// </summary>
        public CallBidsInformation(string _name, string _legalRepresentative, string _projectLeader, string _phoneNumber)
        {
            this.Name = _name;
            this.LegalRepresentative = _legalRepresentative;
            this.ProjectLeader = _projectLeader;
            this.PhoneNumber = _phoneNumber;
        }
    }

    /// <summary>
    /// 分部分项总价项目定额子目
    /// </summary>
    public class BQDEBill
    {
        /// <summary>
        /// Uses the same attribute names as BQItemBill except 计算规则 and 工程类型, and has no child list,
        /// so a quota row is always a leaf element.
        /// </summary>
        private string orderNumber;
        private string code;
        private string name;
        private string feature;
        private string unit;
        private string quantity;
        private string content;
        private string price;
        private string total;
        private string labour;
        private string material;
        private string equiment;
        private string manage;
        private string profit;


        [XmlAttribute("序号")]
        public string OrderNumber { get => orderNumber; set => orderNumber = value; }

        [XmlAttribute("编码")]
        public string Code { get => code; set => code = value; }

        [XmlAttribute("名称")]
        public string Name { get => name; set => name = value; }

        [XmlAttribute("项目特征")]
        public string Feature { get => feature; set => feature = value; }

        [XmlAttribute("计量单位")]
        public string Unit { get => unit; set => unit = value; }

        [XmlAttribute("工程量")]
        public string Quantity { get => quantity; set => quantity = value; }

        [XmlAttribute("工作内容")]
        public string Content { get => content; set => content = value; }

        [XmlAttribute("综合单价")]
        public string Price { get => price; set => price = value; }

        [XmlAttribute("综合合价")]
        public string Total { get => total; set => total = value; }

        [XmlAttribute("人工费")]
        public string Labour { get => labour; set => labour = value; }

        [XmlAttribute("材料费")]
        public string Material { get => material; set => material = value; }

        [XmlAttribute("机械费")]
        public string Equiment { get => equiment; set => equiment = value; }

        [XmlAttribute("管理费")]
        public string Manage { get => manage; set => manage = value; }

        [XmlAttribute("利润")]
        public string Profit { get => profit; set => profit = value; }

        [XmlAttribute("暂估价")]
        public string Zgj { get; set; }

        [XmlAttribute("暂估合价")]
        public string ZgjTotal { get; set; }

        [XmlAttribute("直接工程费单价")]
        public string ZjgcfPrice { get; set; }

        [XmlAttribute("直接工程费合价")]
        public string ZjgcfTotal { get; set; }

        [XmlAttribute("类型")]
        public string Kind { get; set; }
    }

    /// <summary>
    /// 计日工
    /// </summary>
    public class DayWorkOther
    {
        /// <summary>
        /// The amount and remark describe the day-work section as a whole, while its individual
        /// rows sit in projectForDayList.
        /// </summary>
        private string orderNumber;
        private string moneyAmount;
        private string remark;
        private List<DayWorkBill> projectForDayList;

        [XmlAttribute("序号")]
        public string OrderNumber { get => orderNumber; set => orderNumber = value; }

        [XmlAttribute("金额")]
        public string MoneyAmount { get => moneyAmount; set => moneyAmount = value; }

        [XmlAttribute("备注")]
        public string Remark { get => remark; set => remark = value; }

        /// <summary>
        /// Each DayWorkBill is written as a 子目 child of this element; null or empty means none are
        /// written.
        /// </summary>
        [XmlElement("子目")]
        public List<DayWorkBill> ProjectForDayList { get => projectForDayList; set => projectForDayList = value; }
    }

    /// <summary>
    /// 计日工子目
    /// </summary>
    public class DayWorkBill
    {
        private string orderNumber;
        private string name;
        private string code;
        private string unit;
        private string qty;
        private string price;
        private string moneyAmount;

        [XmlAttribute("序号")]
        public string OrderNumber { get => orderNumber; set => orderNumber = value; }

        [XmlAttribute("名称")]
        public string Name { get => name; set => name = value; }

        /// <summary>
        /// Despite the property name, this value is written under the 规格型号 attribute, not 编码, so
        /// XML readers find it there.
        /// </summary>
        [XmlAttribute("规格型号")]
        public string Code { get => code; set => code = value; }

        [XmlAttribute("计量单位")]
        public string Unit { get => unit; set => unit = value; }

        [XmlAttribute("数量")]
        public string Qty { get => qty; set => qty = value; }

        [XmlAttribute("综合单价")]
        public string Price { get => price; set => price = value; }

        /// <summary>
        /// Here the row amount is written as 合价, while the parent DayWorkOther uses 金额 for its own
        /// amount.
        /// </summary>
        [XmlAttribute("合价")]
        public string MoneyAmount { get => moneyAmount; set => moneyAmount = value; }
    }

    /// <summary>
    /// 暂估价
    /// </summary>
    public class Estimate
    {
        private string orderNumber;
        private string moneyAmount;
        private string remark;
        /// <summary>
        /// Backs EstBillList, whose rows become 暂估价项目 children rather than the 子目 name used by most
        /// other containers.
        /// </summary>
        private List<EstimateBill> estBillList;

        [XmlAttribute("序号")]
        public string OrderNumber { get => orderNumber; set => orderNumber = value; }

        [XmlAttribute("金额")]
        public string MoneyAmount { get => moneyAmount; set => moneyAmount = value; }

        [XmlAttribute("备注")]
        public string Remark { get => remark; set => remark = value; }

        /// <summary>
        /// One 暂估价项目 element per EstimateBill, placed directly under this element; null or empty
        /// writes none.
        /// </summary>
        [XmlElement("暂估价项目")]
        public List<EstimateBill> EstBillList { get => estBillList; set => estBillList = value; }
    }

    /// <summary>
    /// 暂估价子目
    /// </summary>
    public class EstimateBill
    {
        private string orderNumber;
        private string name;
        private string unit;
        private string remark;
        private string moneyAmount;

        [XmlAttribute("序号")]
        public string OrderNumber { get => orderNumber; set => orderNumber = value; }

        [XmlAttribute("项目名称")]
        public string Name { get => name; set => name = value; }

        [XmlAttribute("计量单位")]
        public string Unit { get => unit; set => unit = value; }

        [XmlAttribute("备注")]
        public string Remark { get => remark; set => remark = value; }

        [XmlAttribute("金额")]
        public string MoneyAmount { get => moneyAmount; set => moneyAmount = value; }
    }

    /// <summary>
    /// 材料暂估价、设备暂估价、专业工程暂估价
    /// </summary>
    public class EstimateOther
    {
        /// <summary>
        /// Has the same three attributes as Estimate but no item list, so the element it produces
        /// carries only the number, amount and remark.
        /// </summary>
        private string orderNumber;
        private string moneyAmount;
        private string remark;

        [XmlAttribute("序号")]
        public string OrderNumber { get => orderNumber; set => orderNumber = value; }
        [XmlAttribute("金额")]
        public string MoneyAmount { get => moneyAmount; set => moneyAmount = value; }
        [XmlAttribute("备注")]
        public string Remark { get => remark; set => remark = value; }
    }

    /// <summary>
    /// 税金子目
    /// </summary>
    public class JxsTaxBill
    {
        /// <summary>
        /// Uses the serial number, name and amount as the only three attributes, each written only
        /// when non-null.
        /// </summary>
        private string disNo;
        private string name;
        private string total;

        [XmlAttribute("序号")]
        public string DisNo { get => disNo; set => disNo = value; }

        [XmlAttribute("项目名称")]
        public string Name { get => name; set => name = value; }

        [XmlAttribute("金额")]
        public string Total { get => total; set => total = value; }
    }

    /// <summary>
    /// 税金
    /// </summary>
    public class JxsTaxOther
    {
        private List<JxsTaxBill> jxsBillList;

        /// <summary>
        /// Each JxsTaxBill becomes a 子目 child; the element name alone does not distinguish these
        /// rows from other containers' 子目 rows, only the parent element does.
        /// </summary>
        [XmlElement("子目")]
        public List<JxsTaxBill> JxsBillList { get => jxsBillList; set => jxsBillList = value; }
    }

    //————下面为人材机汇总导出———————————————————
    /// <summary>
    /// 主材
    /// </summary>
    public class MaterialBill
    {
        /// <summary>
        /// Row of the material summary; like every other class here it holds display-ready strings,
        /// so quantity times price is not checked against the total.
        /// </summary>
        private string disNo;
        private string code;
        private string name;
        private string specification;
        private string unit;
        private string qty;
        private string price;
        private string total;
        private string remark;


        [XmlAttribute("序号")]
        public string DisNo { get => disNo; set => disNo = value; }

        [XmlAttribute("编码")]
        public string Code { get => code; set => code = value; }

        [XmlAttribute("名称")]
        public string Name { get => name; set => name = value; }

        [XmlAttribute("规格型号")]
        public string Specification { get => specification; set => specification = value; }

        [XmlAttribute("单位")]
        public string Unit { get => unit; set => unit = value; }

        [XmlAttribute("数量")]
        public string Qty { get => qty; set => qty = value; }

        [XmlAttribute("单价")]
        public string Price { get => price; set => price = value; }

        [XmlAttribute("合价")]
        public string Total { get => total; set => total = value; }

        [XmlAttribute("备注")]
        public string Remark { get => remark; set => remark = value; }

        /// <summary>
        /// ProductionPlace and Manufactor are auto-properties written after the remark attribute;
        /// they are null, and so omitted, unless set.
        /// </summary>
        [XmlAttribute("产地")]
        public string ProductionPlace { get; set; }

        [XmlAttribute("厂家")]
        public string Manufactor { get; set; }
    }

    /// <summary>
    /// 分部工程：分部本身的序号、编码、名称、合价等（与清单项目同名的属性由清单项目的分部行赋值）及其下的清单项目
    /// </summary>
    public class BQItemPartial
    {
        /// <summary>
        /// Carries only the partial's serial number, code, name and total, with no unit price or
        /// cost breakdown attributes.
        /// </summary>
        [XmlAttribute("序号")]
        public string OrderNumber { get; set; }

        [XmlAttribute("编码")]
        public string Code { get; set; }

        [XmlAttribute("名称")]
        public string Name { get; set; }

        [XmlAttribute("综合合价")]
        public string Total { get; set; }

        /// <summary>
        /// Uses the same BQItemBill shape as the flat list in BQItem, so items under a partial can
        /// also carry their own 定额子目 quota rows.
        /// </summary>
        [XmlElement("清单项目")]
        public List<BQItemBill> BQitemBillList { get; set; }
    }

    /// <summary>
    /// Wraps MaterialBill rows for the material summary export, written as 子目 children like the
    /// surcharge, day-work and tax containers, so a reader must rely on the parent element to know
    /// which row type a 子目 holds.
    /// </summary>
    public class MaterialOther
    {
        private List<MaterialBill> materialList;

        /// <summary>
        /// Null or empty leaves the element without children.
        /// </summary>
        [XmlElement("子目")]
        public List<MaterialBill> MaterialList { get => materialList; set => materialList = value; }
    }

}
