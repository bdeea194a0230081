/*
 * Defines plain data classes that XmlSerializer writes out as the exported bill XML.
 * HB_Bill_ExportXmlModel is the root, and the other classes describe single rows of a cost table.
 * Every value is held as a string, so amounts, rates and quantities appear exactly as the caller
 * formatted them, with no parsing, rounding or arithmetic here. Each public property maps to an
 * XML attribute or element through its Chinese attribute name. Renaming a C# property leaves the
 * file format unchanged, but editing an attribute name changes the output.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.ExcelModel;

namespace WELRITEC.BillProject.ExcelModel
{
    #region 导出10层

    /// <summary>
    /// 总承包服务费子目
    /// </summary>
    public class UnderTakeServiceChargeBill
    {
        /// <summary>
        /// Backing fields for plain get/set properties. A field left null makes XmlSerializer omit
        /// that attribute rather than write an empty one.
        /// </summary>
        private String orderNumber;
        /// <summary>
        /// Name is written under the attribute "项目名称", not "名称" as in UnitSumaryBill, so the two
        /// row types differ in their XML even where their C# names match.
        /// </summary>
        private String name;
        private String calculateBase;
        private String projectCost;
        private String serviceContent;
        /// <summary>
        /// Rate and the amount are separate text values. Nothing here computes the amount from the
        /// project value and the rate, so the caller must keep them consistent.
        /// </summary>
        private String rate;
        private String moneyAmount;
        /// <summary>
        /// ServiceStyle is serialized as the attribute "类型", so code reading the XML must look for
        /// that name, not the one in the summary.
        /// </summary>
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
    /// 单位工程费用费汇总
    /// </summary>
    public class UnitSumaryBill
    {
        /// <summary>
        /// One summary line of a unit project. Every figure is text, so a rate of 3.5 is written as
        /// whatever string the caller supplies, for example "3.5" or "3.50".
        /// </summary>
        private String disNo;
        private String name;
        /// <summary>
        /// Formula holds the calculation base as text and is written verbatim as "计算基数". It is
        /// never evaluated here.
        /// </summary>
        private String formula;
        private String rate;
        private String total;
        /// <summary>
        /// The labour, material and machinery figures sit beside the total as independent strings.
        /// Their sum is not checked against Total.
        /// </summary>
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
        /// Because both lists carry XmlElement rather than XmlArray, each DeviceCost becomes a
        /// sibling "子目" element and each DeviceBill a sibling "设备" element directly inside this
        /// element, with no wrapping list element. A null or empty list writes nothing.
        /// </summary>
        private List<DeviceCost> materialList;

        /// <summary>
        /// 子目
        /// </summary>
        [XmlElement("子目")]
        public List<DeviceCost> MaterialList { get => materialList; set => materialList = value; }

        /// <summary>
        /// 设备（各列以文本读出的设备行）
        /// </summary>
        [XmlElement("设备")]
        public List<DeviceBill> DeviceBillList { get; set; }
    }

    /// <summary>
    /// 设备费用清单计价明细的一行（obe_device_table 各列的文本）
    /// </summary>
    public class DeviceBill
    {
        /// <summary>
        /// Auto-properties with no backing fields. Each column of a device row becomes one
        /// attribute of a "设备" element.
        /// </summary>
        [XmlAttribute("序号")]
        public string DispNo { get; set; }

        [XmlAttribute("设备名称")]
        public string DeviceName { get; set; }

        /// <summary>
        /// Param holds the specification and model column and is written as "规格型号".
        /// </summary>
        [XmlAttribute("规格型号")]
        public string Param { get; set; }

        [XmlAttribute("单位")]
        public string Unit { get; set; }

        /// <summary>
        /// Quantity, unit price and total price are separate text values. TotalPrice is not derived
        /// from Quantity times UnitPrice, so a row with "2" and "100" keeps whatever total the
        /// caller set.
        /// </summary>
        [XmlAttribute("数量")]
        public string Quantity { get; set; }

        [XmlAttribute("单价")]
        public string UnitPrice { get; set; }

        [XmlAttribute("合价")]
        public string TotalPrice { get; set; }

        /// <summary>
        /// Remark is the last attribute. A null remark drops the attribute from the element
        /// entirely.
        /// </summary>
        [XmlAttribute("备注")]
        public string Remark { get; set; }
    }

    /// <summary>
    /// 招标人供应材料设备明细
    /// </summary>
    public class ZBRbill
    {
        /// <summary>
        /// Backing fields for a row of tenderer-supplied materials and equipment. Every property is
        /// a plain pass-through to one of these fields.
        /// </summary>
        private String disNo;
        private String name;
        private String specification;
        private String unit;
        /// <summary>
        /// Quantity, price and total are text. They are written as given, and no arithmetic links
        /// them.
        /// </summary>
        private String qty;
        private String price;
        private String total;
        /// <summary>
        /// Quality grade, supply time and delivery place are free text. The supply time is not
        /// parsed as a date, so its format is whatever the caller passes.
        /// </summary>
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
        /// Backing fields for one provisional-sum line. It carries only a number, a name, a unit
        /// and an amount, all as text.
        /// </summary>
        private String orderNumber;
        private String name;
        /// <summary>
        /// Unit is written as "计量单位", unlike the other row types, which use "单位".
        /// </summary>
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
    /// 项目报价
    /// </summary>
    [Serializable()]
    public class HB_Bill_ExportXmlModel
    {
        /// <summary>
        /// State of the root element. The two strings become attributes of the root, and the three
        /// object references become its child elements.
        /// </summary>
        private String version;
        private String style;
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
        /// XmlSerializer requires a public parameterless constructor to build the serializer for
        /// this type and to create instances when reading XML back, so removing it breaks both
        /// directions.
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
            // Values are assigned through the properties and kept as given. The references are
            // stored without copying or validation, so changes the caller later makes to those
            // objects appear in the serialized output, and a null child leaves its element out.
            this.Version = _version;
            this.Style = _style;
            this.CallBidsInfo = _callBidInfo;
            this.BidInfo = _bidInfo;
            this.PAInfo = _pAInfo;
        }
    }

    #endregion

}
