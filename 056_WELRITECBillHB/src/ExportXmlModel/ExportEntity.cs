using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using WELRITEC.Bill.HB.Model;
using WELRITEC.Bill.HB.ExportXmlModel;

namespace WELRITEC.Bill.HB.ExportXmlModel
{
    #region 导出10层

    /// <summary>
    /// 总工程信息
    /// </summary>
    public class ProjectAllInfomation
    {
        /// <summary>
        /// Every amount is held as a string, so the serializer writes it exactly as given and
        /// rounding or decimal formatting must happen before assignment. A null value leaves that
        /// attribute out of the element.
        /// </summary>
        private String code;
        private String name;
        private String explain;
        private String total;
        private String estimateTotal;
        private String bQItemTotal;
        private String measureTotal;
        private String otherTotal;
        private String safeTotal;
        private String gfeeTotal;
        private String taxesTotal;
        private String equipmentTotal;
        /// <summary>
        /// Each single project becomes its own 单项工程 element directly under 总工程, with no wrapping
        /// list element, because the property carries [XmlElement] rather than [XmlArray]. A null
        /// or empty list writes no child elements.
        /// </summary>
        private List<SingelProjectInformation> sigelProjectInfoList;

        /// <summary>
        /// 编码
        /// </summary>
        [XmlAttribute("编码")]
        public String Code { get => code; set => code = value; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("名称")]
        public String Name { get => name; set => name = value; }

        /// <summary>
        /// 说明
        /// </summary>
        [XmlAttribute("说明")]
        public String Explain { get => explain; set => explain = value; }

        /// <summary>
        /// 总价
        /// </summary>
        [XmlAttribute("总价")]
        public String Total { get => total; set => total = value; }

        /// <summary>
        /// 暂估价
        /// </summary>
        [XmlAttribute("暂估价")]
        public String EstimateTotal { get => estimateTotal; set => estimateTotal = value; }

        /// <summary>
        /// 分部分项
        /// </summary>
        [XmlAttribute("分部分项")]
        public String BQItemTotal { get => bQItemTotal; set => bQItemTotal = value; }

        /// <summary>
        /// 措施费
        /// </summary>
        [XmlAttribute("措施费")]
        public String MeasureTotal { get => measureTotal; set => measureTotal = value; }

        /// <summary>
        /// 其它费用
        /// </summary>
        [XmlAttribute("其它费用")]
        public String OtherTotal { get => otherTotal; set => otherTotal = value; }

        /// <summary>
        /// 安全文明施工费
        /// </summary>
        [XmlAttribute("安全文明施工费")]
        public String SafeTotal { get => safeTotal; set => safeTotal = value; }

        /// <summary>
        /// 规费
        /// </summary>
        [XmlAttribute("规费")]
        public String GfeeTotal { get => gfeeTotal; set => gfeeTotal = value; }

        /// <summary>
        /// 税金
        /// </summary>
        [XmlAttribute("税金")]
        public String TaxesTotal { get => taxesTotal; set => taxesTotal = value; }

        /// <summary>
        /// 设备费
        /// </summary>
        [XmlAttribute("设备费")]
        public String EquipmentTotal { get => equipmentTotal; set => equipmentTotal = value; }

        /// <summary>
        /// 单项工程
        /// </summary>
        [XmlElement("单项工程")]
        public List<SingelProjectInformation> SigelProjectInfoList { get => sigelProjectInfoList; set => sigelProjectInfoList = value; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor on every type it handles and
        /// refuses the type without one, even when only writing. Keep this even if nothing else
        /// calls it.
        /// </summary>
        public ProjectAllInfomation()
        {

        }


        /// <summary>
        /// All arguments are strings taken by position, so swapping two totals still compiles and
        /// writes each under the other's attribute name. _fees fills 规费 (GfeeTotal), and
        /// _singelInfo is stored by reference, not copied.
        /// </summary>
        public ProjectAllInfomation(String _code, String _name, String _explain, String _total, String _estimate, String _bQItem, String _measure, String _other, String _safe, String _fees, String _taxes, String _equipment, List<SingelProjectInformation> _singelInfo)
        {
            this.Code = _code;
            this.Name = _name;
            this.Explain = _explain;
            this.Total = _total;
            this.EstimateTotal = _estimate;
            this.BQItemTotal = _bQItem;
            this.MeasureTotal = _measure;
            this.OtherTotal = _other;
            this.SafeTotal = _safe;
            this.GfeeTotal = _fees;
            this.TaxesTotal = _taxes;
            this.EquipmentTotal = _equipment;
            this.SigelProjectInfoList = _singelInfo;
        }

    }
    /// <summary>
    /// 总措施项定额子目
    /// </summary>
    public class TotalDEBill
    {
        /// <summary>
        /// Carries the same attribute set as TotalMeasureBill but no child list; instances appear
        /// as 定额子目 elements inside a 清单项目.
        /// </summary>
        private String orderNumber;
        private String code;
        private String name;
        private String moneyAmount;
        private String rate;
        private String labour;
        private String material;
        private String equiment;

        /// <summary>
        /// 序号
        /// </summary>
        [XmlAttribute("序号")]
        public String OrderNumber { get => orderNumber; set => orderNumber = value; }

        /// <summary>
        /// 编码
        /// </summary>
        [XmlAttribute("编码")]
        public String Code { get => code; set => code = value; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("名称")]
        public String Name { get => name; set => name = value; }

        /// <summary>
        /// 金额
        /// </summary>
        [XmlAttribute("金额")]
        public String MoneyAmount { get => moneyAmount; set => moneyAmount = value; }

        /// <summary>
        /// 费率
        /// </summary>
        [XmlAttribute("费率")]
        public String Rate { get => rate; set => rate = value; }

        /// <summary>
        /// 人工费
        /// </summary>
        [XmlAttribute("人工费")]
        public String Labour { get => labour; set => labour = value; }

        /// <summary>
        /// 材料费
        /// </summary>
        [XmlAttribute("材料费")]
        public String Material { get => material; set => material = value; }

        /// <summary>
        /// 机械费
        /// </summary>
        [XmlAttribute("机械费")]
        public String Equiment { get => equiment; set => equiment = value; }
    }
    /// <summary>
    /// 总承包服务费项
    /// </summary>
    public class UnderTakeServiceCharge
    {
        private String orderNumber;
        private String unit;
        private String moneyAmount;
        private String remark;
        private List<UnderTakeServiceChargeBill> underTakeServiceChargeBill;

        /// <summary>
        /// 序号
        /// </summary>
        [XmlAttribute("序号")]
        public String OrderNumber { get => orderNumber; set => orderNumber = value; }

        /// <summary>
        /// 计量单位
        /// </summary>
        [XmlAttribute("计量单位")]
        public String Unit { get => unit; set => unit = value; }

        /// <summary>
        /// 金额
        /// </summary>
        [XmlAttribute("金额")]
        public String MoneyAmount { get => moneyAmount; set => moneyAmount = value; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlAttribute("备注")]
        public String Remark { get => remark; set => remark = value; }

        /// <summary>
        /// 子目
        /// </summary>
        [XmlElement("总承包服务费子目")]
        internal List<UnderTakeServiceChargeBill> UnderTakeServiceChargeBill { get => underTakeServiceChargeBill; set => underTakeServiceChargeBill = value; }
    }
    /// <summary>
    /// 总承包服务费子目
    /// </summary>
    public class UnderTakeServiceChargeBill
    {
        /// <summary>
        /// Name is written as 项目名称 and ServiceStyle as 类型, not as their property names. Only the
        /// attribute string decides the XML name: renaming a property leaves the file unchanged,
        /// but editing the string changes it for every reader of the file.
        /// </summary>
        private String orderNumber;
        private String name;
        private String calculateBase;
        private String projectCost;
        private String serviceContent;
        private String rate;
        private String moneyAmount;
        private String serviceStyle;

        /// <summary>
        /// 序号
        /// </summary>
        [XmlAttribute("序号")]
        public String OrderNumber { get => orderNumber; set => orderNumber = value; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("项目名称")]
        public String Name { get => name; set => name = value; }

        /// <summary>
        /// 计算基础
        /// </summary>
        [XmlAttribute("计算基础")]
        public String CalculateBase { get => calculateBase; set => calculateBase = value; }

        /// <summary>
        /// 项目价值
        /// </summary>
        [XmlAttribute("项目价值")]
        public String ProjectCost { get => projectCost; set => projectCost = value; }

        /// <summary>
        /// 服务内容
        /// </summary>
        [XmlAttribute("服务内容")]
        public String ServiceContent { get => serviceContent; set => serviceContent = value; }

        /// <summary>
        /// 费率
        /// </summary>
        [XmlAttribute("费率")]
        public String Rate { get => rate; set => rate = value; }

        /// <summary>
        /// 金额
        /// </summary>
        [XmlAttribute("金额")]
        public String MoneyAmount { get => moneyAmount; set => moneyAmount = value; }

        /// <summary>
        /// 服务类别
        /// </summary>
        [XmlAttribute("类型")]
        public String ServiceStyle { get => serviceStyle; set => serviceStyle = value; }
    }
    /// <summary>
    /// 单位工程费用费汇总子目
    /// </summary>
    public class UnitSumary
    {
        /// <summary>
        /// Each row becomes a 子目 element directly inside 单位工程费汇总, in list order.
        /// </summary>
        private List<UnitSumaryBill> unitSumList;

        /// <summary>
        /// 子目
        /// </summary>
        [XmlElement("子目")]
        public List<UnitSumaryBill> UnitSumList { get => unitSumList; set => unitSumList = value; }
    }
    /// <summary>
    /// 单位工程费用费汇总
    /// </summary>
    public class UnitSumaryBill
    {
        /// <summary>
        /// Formula and Rate are copied into the file as text and are never evaluated here, so Total
        /// must already hold the computed amount.
        /// </summary>
        private String disNo;
        private String name;
        private String formula;
        private String rate;
        private String total;
        private String rgTotal;
        private String clTotal;
        private String jxTotal;

        /// <summary>
        /// 序号
        /// </summary>
        [XmlAttribute("序号")]
        public String DisNo { get => disNo; set => disNo = value; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("名称")]
        public String Name { get => name; set => name = value; }

        /// <summary>
        /// 计算基数
        /// </summary>
        [XmlAttribute("计算基数")]
        public String Formula { get => formula; set => formula = value; }

        /// <summary>
        /// 费率
        /// </summary>
        [XmlAttribute("费率")]
        public String Rate { get => rate; set => rate = value; }

        /// <summary>
        /// 金额
        /// </summary>
        [XmlAttribute("金额")]
        public String Total { get => total; set => total = value; }

        /// <summary>
        /// 人工费
        /// </summary>
        [XmlAttribute("人工费")]
        public String RgTotal { get => rgTotal; set => rgTotal = value; }

        /// <summary>
        /// 材料费
        /// </summary>
        [XmlAttribute("材料费")]
        public String ClTotal { get => clTotal; set => clTotal = value; }

        /// <summary>
        /// 机械费
        /// </summary>
        [XmlAttribute("机械费")]
        public String JxTotal { get => jxTotal; set => jxTotal = value; }
    }

    /// <summary>
    /// 设备费用清单计价-明细表
    /// </summary>
    public class DeviceOther
    {
        /// <summary>
        /// Rows become repeated 子目 elements directly inside 设备费用清单计价明细.
        /// </summary>
        private List<DeviceCost> materialList;

        /// <summary>
        /// 子目
        /// </summary>
        [XmlElement("子目")]
        public List<DeviceCost> MaterialList { get => materialList; set => materialList = value; }
    }

    /// <summary>
    /// 总招标人供应材料设备明细
    /// </summary>
    public class ZBR
    {
        /// <summary>
        /// Rows become repeated 子目 elements directly inside 招标人供应材料设备明细.
        /// </summary>
        private List<ZBRbill> materialList;

        /// <summary>
        /// 子目
        /// </summary>
        [XmlElement("子目")]
        public List<ZBRbill> MaterialList { get => materialList; set => materialList = value; }
    }
    /// <summary>
    /// 招标人供应材料设备明细
    /// </summary>
    public class ZBRbill
    {
        /// <summary>
        /// Sdsj is written as 供应时间 and SDDD as 送达地点. Qty, Price and Total are independent strings,
        /// so nothing here keeps 合价 equal to 数量 × 单价; for 2 at 15.50 the caller must supply 31.00
        /// itself.
        /// </summary>
        private String disNo;
        private String name;
        private String specification;
        private String unit;
        private String qty;
        private String price;
        private String total;
        private String zldj;
        private String sdsj;
        private String sddd;
        private String remark;

        /// <summary>
        /// 序号
        /// </summary>
        [XmlAttribute("序号")]
        public String DisNo { get => disNo; set => disNo = value; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("名称")]
        public String Name { get => name; set => name = value; }

        /// <summary>
        /// 规格型号
        /// </summary>
        [XmlAttribute("规格型号")]
        public String Specification { get => specification; set => specification = value; }

        /// <summary>
        /// 单位
        /// </summary>
        [XmlAttribute("单位")]
        public String Unit { get => unit; set => unit = value; }

        /// <summary>
        /// 数量
        /// </summary>
        [XmlAttribute("数量")]
        public String Qty { get => qty; set => qty = value; }

        /// <summary>
        /// 单价
        /// </summary>
        [XmlAttribute("单价")]
        public String Price { get => price; set => price = value; }

        /// <summary>
        /// 合价
        /// </summary>
        [XmlAttribute("合价")]
        public String Total { get => total; set => total = value; }

        /// <summary>
        /// 质量等级
        /// </summary>
        [XmlAttribute("质量等级")]
        public String Zldj { get => zldj; set => zldj = value; }

        /// <summary>
        /// 供应时间
        /// </summary>
        [XmlAttribute("供应时间")]
        public String Sdsj { get => sdsj; set => sdsj = value; }

        /// <summary>
        /// 送达地点
        /// </summary>
        [XmlAttribute("送达地点")]
        public String SDDD { get => sddd; set => sddd = value; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlAttribute("备注")]
        public String Remark { get => remark; set => remark = value; }
    }
    /// <summary>
    /// 暂列金额明细项目
    /// </summary>
    public class ZLMoneyBill
    {
        /// <summary>
        /// Name is written as 项目名称 and Unit as 计量单位, matching ZLMoneyForOther rather than the 名称
        /// and 单位 used by ZBRbill.
        /// </summary>
        private String orderNumber;
        private String name;
        private String unit;
        private String moneyAmount;

        /// <summary>
        /// 序号
        /// </summary>
        [XmlAttribute("序号")]
        public String OrderNumber { get => orderNumber; set => orderNumber = value; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("项目名称")]
        public String Name { get => name; set => name = value; }

        /// <summary>
        /// 单位
        /// </summary>
        [XmlAttribute("计量单位")]
        public String Unit { get => unit; set => unit = value; }

        /// <summary>
        /// 金额
        /// </summary>
        [XmlAttribute("金额")]
        public String MoneyAmount { get => moneyAmount; set => moneyAmount = value; }
    }
    /// <summary>
    /// 单位工程
    /// </summary>
    public class ProjectPartInformation
    {
        /// <summary>
        /// Id is kept in memory only; the [XmlIgnore] on its property keeps it out of the file, so
        /// it is null on any object read back from XML.
        /// </summary>
        private String id;
        private String code;
        private String name;
        private String projectStyle;
        private String total;
        private String estimateTotal;
        private String bQItemTotal;
        private String measureTotal;
        /// <summary>
        /// MeasureTotal, SumMeasure and PriceMeasure are separate strings; nothing in this class
        /// ties 措施项 to 总价措施项 plus 单价措施项.
        /// </summary>
        private String sumMeasure;
        private String priceMeasure;
        private String otherTotal;
        private String safeTotal;
        private String gfeeTotal;
        private String taxesTotal;
        private String equipmentTotal;
        private String remark;
        /// <summary>
        /// Child elements are written in the order these properties are declared, so reordering the
        /// properties reorders the sections inside 单位工程. A null section leaves its element out of
        /// the file entirely.
        /// </summary>
        private BQItem bQitem;
        private MeasureProjectEx msure;
        private OtherProjectEx othr;
        private AddTaxOther addTax;
        private JxsTaxOther jxsTax;
        private UnitSumary unitSum;
        private MaterialOther materialOther;
        private ZBR zbr;
        private DeviceOther devcosttb;

        /// <summary>
        /// Id
        /// </summary>
        [XmlIgnore]
        public String Id { get => id; set => id = value; }

        /// <summary>
        /// 编码
        /// </summary>
        [XmlAttribute("编码")]
        public String Code { get => code; set => code = value; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("名称")]
        public String Name { get => name; set => name = value; }

        /// <summary>
        /// 工程类别
        /// </summary>
        [XmlAttribute("工程类别")]
        public String ProjectStyle { get => projectStyle; set => projectStyle = value; }

        /// <summary>
        /// 总价
        /// </summary>
        [XmlAttribute("总价")]
        public String Total { get => total; set => total = value; }

        /// <summary>
        /// 暂估价
        /// </summary>
        [XmlAttribute("暂估价")]
        public String EstimateTotal { get => estimateTotal; set => estimateTotal = value; }

        /// <summary>
        /// 分部分项
        /// </summary>
        [XmlAttribute("分部分项")]
        public String BQItemTotal { get => bQItemTotal; set => bQItemTotal = value; }

        /// <summary>
        /// 措施项
        /// </summary>
        [XmlAttribute("措施项")]
        public String MeasureTotal { get => measureTotal; set => measureTotal = value; }

        /// <summary>
        /// 总价措施项
        /// </summary>
        [XmlAttribute("总价措施项")]
        public String SumMeasure { get => sumMeasure; set => sumMeasure = value; }

        /// <summary>
        /// 单价措施项
        /// </summary>
        [XmlAttribute("单价措施项")]
        public String PriceMeasure { get => priceMeasure; set => priceMeasure = value; }

        /// <summary>
        /// 其它项
        /// </summary>
        [XmlAttribute("其它项")]
        public String OtherTotal { get => otherTotal; set => otherTotal = value; }

        /// <summary>
        /// 安全文明施工费
        /// </summary>
        [XmlAttribute("安全文明施工费")]
        public String SafeTotal { get => safeTotal; set => safeTotal = value; }

        /// <summary>
        /// 规费
        /// </summary>
        [XmlAttribute("规费")]
        public String GfeeTotal { get => gfeeTotal; set => gfeeTotal = value; }

        /// <summary>
        /// 税金
        /// </summary>
        [XmlAttribute("税金")]
        public String TaxesTotal { get => taxesTotal; set => taxesTotal = value; }

        /// <summary>
        /// 设备费
        /// </summary>
        [XmlAttribute("设备费")]
        public String EquipmentTotal { get => equipmentTotal; set => equipmentTotal = value; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlAttribute("备注")]
        public String Remark { get => remark; set => remark = value; }

        /// <summary>
        /// 分部分项
        /// </summary>
        [XmlElement("分部分项")]
        public BQItem BQitem { get => bQitem; set => bQitem = value; }

        /// <summary>
        /// 措施项目
        /// </summary>
        [XmlElement("措施项目")]
        public MeasureProjectEx Msure { get => msure; set => msure = value; }

        /// <summary>
        /// 其它项目
        /// </summary>
        [XmlElement("其它项目")]
        public OtherProjectEx Othr { get => othr; set => othr = value; }

        /// <summary>
        /// 材料机械设备增值税
        /// </summary>
        [XmlElement("材料机械设备增值税")]
        public AddTaxOther AddTax { get => addTax; set => addTax = value; }

        /// <summary>
        /// 增值税进项税额
        /// </summary>
        [XmlElement("增值税进项税额")]
        public JxsTaxOther JxsTax { get => jxsTax; set => jxsTax = value; }

        /// <summary>
        /// 单位工程费用费汇总
        /// </summary>
        [XmlElement("单位工程费汇总")]
        public UnitSumary UnitSum { get => unitSum; set => unitSum = value; }

        /// <summary>
        /// 主要材料设备明细
        /// </summary>
        [XmlElement("主要材料设备明细")]
        public MaterialOther MaterialOther { get => materialOther; set => materialOther = value; }

        /// <summary>
        /// 招标管理人供应材料设备原价表
        /// </summary>
        [XmlElement("招标人供应材料设备明细")]
        public ZBR Zbr { get => zbr; set => zbr = value; }

        /// <summary>
        /// 设备费用清单计价明细
        /// </summary>
        [XmlElement("设备费用清单计价明细")]
        public DeviceOther DevCostTB { get => devcosttb; set => devcosttb = value; }
    }
    /// <summary>
    /// 单项工程
    /// </summary>
    public class SingelProjectInformation
    {
        /// <summary>
        /// Id is kept in memory only; [XmlIgnore] on its property keeps it out of the file.
        /// </summary>
        private String id;
        private String code;
        private String name;
        private String total;
        private String estimateTotal;
        private String bQItemTotal;
        private String measureTotal;
        private String otherTotal;
        private String safeTotal;
        private String gfeeTotal;
        private String taxesTotal;
        private String equipmentTotal;
        /// <summary>
        /// Each unit project becomes its own 单位工程 element directly under 单项工程, in list order.
        /// </summary>
        private List<ProjectPartInformation> partInfoList;

        /// <summary>
        /// Id
        /// </summary>
        [XmlIgnore]
        public String Id { get => id; set => id = value; }

        /// <summary>
        /// 编码
        /// </summary>
        [XmlAttribute("编码")]
        public String Code { get => code; set => code = value; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("名称")]
        public String Name { get => name; set => name = value; }

        /// <summary>
        /// 总价
        /// </summary>
        [XmlAttribute("总价")]
        public String Total { get => total; set => total = value; }
        
        /// <summary>
        /// 暂估价
        /// </summary>
        [XmlAttribute("暂估价")]
        public String EstimateTotal { get => estimateTotal; set => estimateTotal = value; }
        
        /// <summary>
        /// 分部分项
        /// </summary>
        [XmlAttribute("分部分项")]
        public String BQItemTotal { get => bQItemTotal; set => bQItemTotal = value; }
        
        /// <summary>
        /// 措施项
        /// </summary>
        [XmlAttribute("措施项")]
        public String MeasureTotal { get => measureTotal; set => measureTotal = value; }
        
        /// <summary>
        /// 其它项
        /// </summary>
        [XmlAttribute("其它项")]
        public String OtherTotal { get => otherTotal; set => otherTotal = value; }
        
        /// <summary>
        /// 安全文明施工费
        /// </summary>
        [XmlAttribute("安全文明施工费")]
        public String SafeTotal { get => safeTotal; set => safeTotal = value; }
        
        /// <summary>
        /// 规费
        /// </summary>
        [XmlAttribute("规费")]
        public String GfeeTotal { get => gfeeTotal; set => gfeeTotal = value; }
        
        /// <summary>
        /// 税金
        /// </summary>
        [XmlAttribute("税金")]
        public String TaxesTotal { get => taxesTotal; set => taxesTotal = value; }
        
        /// <summary>
        /// 设备费
        /// </summary>
        [XmlAttribute("设备费")]
        public String EquipmentTotal { get => equipmentTotal; set => equipmentTotal = value; }
        
        /// <summary>
        /// 单位工程
        /// </summary>
        [XmlElement("单位工程")]
        public List<ProjectPartInformation> PartInfoList { get => partInfoList; set => partInfoList = value; }


        /// <summary>
        /// Required by XmlSerializer in the same way as the one on ProjectAllInfomation.
        /// </summary>
        public SingelProjectInformation()
        {

        }

        /// <summary>
        /// Arguments are positional strings, as in ProjectAllInfomation, so the order must match
        /// exactly. Id is not among them and stays null after this constructor.
        /// </summary>
        public SingelProjectInformation(String _code, String _name, String _total, String _estimate, String _bQItem, String _measure, String _other, String _safe, String _fees, String _taxes, String _equipment, List<ProjectPartInformation> _partInfoList)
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
            this.PartInfoList = _partInfoList;
        }
    }
    /// <summary>
    /// 总措施项目清单
    /// </summary>
    public class TotalMeasure
    {
        /// <summary>
        /// Each entry becomes a 清单项目 element directly inside this element, with no wrapping list
        /// element.
        /// </summary>
        private List<TotalMeasureBill> totalMsureBillList;

        /// <summary>
        /// 清单项目
        /// </summary>
        [XmlElement("清单项目")]
        public List<TotalMeasureBill> TotalMsureBillList { get => totalMsureBillList; set => totalMsureBillList = value; }
        
    }
    /// <summary>
    /// 总措施项目清单项
    /// </summary>
    public class TotalMeasureBill
    {
        private String orderNumber;
        private String code;
        private String name;
        private String moneyAmount;
        private String rate;
        private String labour;
        private String material;
        private String equiment;
        /// <summary>
        /// Each entry becomes a 定额子目 element directly inside this 清单项目, in list order.
        /// </summary>
        private List<TotalDEBill> totalDEList;

        /// <summary>
        /// 序号
        /// </summary>
        [XmlAttribute("序号")]
        public String OrderNumber { get => orderNumber; set => orderNumber = value; }

        /// <summary>
        /// 编码
        /// </summary>
        [XmlAttribute("编码")]
        public String Code { get => code; set => code = value; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("名称")]
        public String Name { get => name; set => name = value; }
        
        /// <summary>
        /// 金额
        /// </summary>
        [XmlAttribute("金额")]
        public String MoneyAmount { get => moneyAmount; set => moneyAmount = value; }
        
        /// <summary>
        /// 费率
        /// </summary>
        [XmlAttribute("费率")]
        public String Rate { get => rate; set => rate = value; }
        
        /// <summary>
        /// 人工费
        /// </summary>
        [XmlAttribute("人工费")]
        public String Labour { get => labour; set => labour = value; }
        
        /// <summary>
        /// 材料费
        /// </summary>
        [XmlAttribute("材料费")]
        public String Material { get => material; set => material = value; }
        
        /// <summary>
        /// 机械费
        /// </summary>
        [XmlAttribute("机械费")]
        public String Equiment { get => equiment; set => equiment = value; }
        
        /// <summary>
        /// 子目
        /// </summary>
        [XmlElement("定额子目")]
        public List<TotalDEBill> TotalDEList { get => totalDEList; set => totalDEList = value; }
        
    }
    /// <summary>
    /// 总暂列金额
    /// </summary>
    public class ZLMoneyForOther
    {
        /// <summary>
        /// Unit is written as 计量单位. The detail rows follow as repeated 暂列金额项目 elements directly
        /// inside this element.
        /// </summary>
        private String orderNumber;
        private String unit;
        private String moneyAmount;
        private String remark;
        private List<ZLMoneyBill> projectForZLList;

        /// <summary>
        /// 序号
        /// </summary>
        [XmlAttribute("序号")]
        public String OrderNumber { get => orderNumber; set => orderNumber = value; }

        /// <summary>
        /// 单位
        /// </summary>
        [XmlAttribute("计量单位")]
        public String Unit { get => unit; set => unit = value; }

        /// <summary>
        /// 金额
        /// </summary>
        [XmlAttribute("金额")]
        public String MoneyAmount { get => moneyAmount; set => moneyAmount = value; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlAttribute("备注")]
        public String Remark { get => remark; set => remark = value; }
        
        /// <summary>
        /// 暂列金额项目列表
        /// </summary>
        [XmlElement("暂列金额项目")]
        public List<ZLMoneyBill> ProjectForZLList { get => projectForZLList; set => projectForZLList = value; }
        
    }
    /// <summary>
    /// 项目报价
    /// </summary>
    [Serializable()]
    public class HB_Bill_ExportXmlModel
    {
        /// <summary>
        /// With no [XmlRoot] attribute, the document element takes the class name
        /// HB_Bill_ExportXmlModel unless the serializer is given a root override, so renaming this
        /// class renames the root of every exported file. [Serializable] plays no part in
        /// XmlSerializer output.
        /// </summary>
        private String version;
        private String style;
        /// <summary>
        /// Child elements follow declaration order: 招标信息, then 投标信息, then 总工程.
        /// </summary>
        private CallBidsInformation callBidsInfo;
        private BidInformation bidInfo;
        private ProjectAllInfomation pAInfo;

        /// <summary>
        /// 清单格式版本
        /// </summary>
        [XmlAttribute("清单版本")]
        public String Version { get => version; set => version = value; }

        /// <summary>
        /// 清单报价标准类别
        /// </summary>
        [XmlAttribute("清单类别")]
        public String Style { get => style; set => style = value; }

        /// <summary>
        /// 招标信息
        /// </summary>
        [XmlElement("招标信息")]
        public CallBidsInformation CallBidsInfo { get => callBidsInfo; set => callBidsInfo = value; }

        /// <summary>
        /// 投标信息
        /// </summary>
        [XmlElement("投标信息")]
        public BidInformation BidInfo { get => bidInfo; set => bidInfo = value; }

        /// <summary>
        /// 总工程
        /// </summary>
        [XmlElement("总工程")]
        public ProjectAllInfomation PAInfo { get => pAInfo; set => pAInfo = value; }

        /// <summary>
        /// Required by XmlSerializer for the root type; removing it makes creating the serializer
        /// throw.
        /// </summary>
        public HB_Bill_ExportXmlModel()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_version"></param>
        /// <param name="_style"></param>
        /// <param name="_callBidInfo"></param>
        /// <param name="_bidInfo"></param>
        /// <param name="_pAInfo"></param>
        public HB_Bill_ExportXmlModel(String _version, String _style, CallBidsInformation _callBidInfo, BidInformation _bidInfo, ProjectAllInfomation _pAInfo)
        {
            // The three child objects are stored by reference, so changes made to them after
            // construction still appear in the exported file.
            this.Version = _version;
            this.Style = _style;
            this.CallBidsInfo = _callBidInfo;
            this.BidInfo = _bidInfo;
            this.PAInfo = _pAInfo;
        }
    }

    #endregion

}
