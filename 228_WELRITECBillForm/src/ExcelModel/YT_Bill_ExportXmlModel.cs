/*
 * Defines the object graph that XmlSerializer turns into the exported bill XML.
 * YT_Bill_ExportXmlModel is the root: it holds a version and a category as attributes and the
 * tender, bid and whole-project objects as child elements. ZBR wraps a list of ZBRbill line items,
 * and ZLMoneyForOther wraps ZLMoneyBill entries. Every class here has a public parameterless
 * constructor and public get/set properties, which XmlSerializer needs in order to write these
 * objects and read them back.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 最终导出的xml文件对象
    /// </summary>
    [Serializable()]
    public class YT_Bill_ExportXmlModel
    {
        /// <summary>
        /// XmlSerializer ignores private fields, so only the attributes on the properties below
        /// decide the output.
        /// </summary>
        private string version;
        private string style;
        private CallBidsInformation callBidsInfo;
        private BidInformation bidInfo;
        private ProjectAllInfomation pAInfo;

        /// <summary>
        /// 版本号
        /// </summary>
        [XmlAttribute("清单版本")]
        public string Version
        {
            // Written as the attribute 清单版本 on the root element; when the value is null, the
            // serializer leaves the attribute out instead of writing an empty one.
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// 最终清单类别
        /// </summary>
        [XmlAttribute("清单类别")]
        public string Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// 招标信息
        /// </summary>
        [XmlElement("招标信息")]
        public CallBidsInformation CallBidsInfo
        {
            // XmlElement renames this child to 招标信息; when CallBidsInfo is null, no element is
            // written for it.
            get { return callBidsInfo; }
            set { callBidsInfo = value; }
        }

        /// <summary>
        /// 投标信息
        /// </summary>
        [XmlElement("投标信息")]
        public BidInformation BidInfo
        {
            get { return bidInfo; }
            set { bidInfo = value; }
        }

        /// <summary>
        /// 总工程Entity对象
        /// </summary>
        [XmlElement("总工程")]
        public ProjectAllInfomation PAInfo
        {
            get { return pAInfo; }
            set { pAInfo = value; }
        }


        /// <summary>
        /// XmlSerializer uses this parameterless constructor when reading XML back; every property
        /// starts out null.
        /// </summary>
        public YT_Bill_ExportXmlModel()
        {
        }

        /// <summary>
        /// 最终导出的xml文件对象构造函数
        /// </summary>
        /// <param name="_version">版本号</param>
        /// <param name="_style">最终清单类别</param>
        /// <param name="_callBidInfo">招标信息Entity</param>
        /// <param name="_bidInfo">投标信息Entity</param>
        /// <param name="_pAInfo">总工程Entity对象</param>
        public YT_Bill_ExportXmlModel(string _version, string _style, CallBidsInformation _callBidInfo, BidInformation _bidInfo, ProjectAllInfomation _pAInfo)
        {
            // Each assignment goes through a setter that only stores the value, so any argument
            // may be null and is kept as given.
            this.Version = _version;
            this.Style = _style;
            this.CallBidsInfo = _callBidInfo;
            this.BidInfo = _bidInfo;
            this.PAInfo = _pAInfo;
        }
    }

    /// <summary>
    /// 子目序列化类
    /// </summary>
    public class ZBR
    {
        /// <summary>
        /// Stays null until assigned; with a null list the serializer writes no 子目 elements at all.
        /// </summary>
        private System.Collections.Generic.List<ZBRbill> materialList;

        /// <summary>
        /// 子目序列化类
        /// </summary>
        [XmlElement("子目")]
        public System.Collections.Generic.List<ZBRbill> MaterialList
        {
            // XmlElement on a list flattens it: each ZBRbill becomes its own 子目 element directly
            // under the parent, with no wrapping collection element. Two items give two sibling 子目
            // elements.
            get
            {
                return this.materialList;
            }
            set
            {
                this.materialList = value;
            }
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; MaterialList stays null.
        /// </summary>
        public ZBR() { }

    }

    /// <summary>
    /// 导出xml的zmu元素的每一项子目元素
    /// </summary>
    public class ZBRbill
    {
        /// <summary>
        /// 序号
        /// </summary>
        private string disNo;

        /// <summary>
        /// 名称
        /// </summary>
        private string name;

        /// <summary>
        /// 规格型号
        /// </summary>
        private string specification;

        /// <summary>
        /// 单位
        /// </summary>
        private string unit;

        /// <summary>
        /// 数量
        /// </summary>
        private string qty;

        /// <summary>
        /// 单价
        /// </summary>
        private string price;

        /// <summary>
        /// 合价
        /// </summary>
        private string total;

        /// <summary>
        /// 质量等级
        /// </summary>
        private string zldj;

        /// <summary>
        /// 供应时间
        /// </summary>
        private string sdsj;

        /// <summary>
        /// 送达地点
        /// </summary>
        private string sddd;

        /// <summary>
        /// 备注
        /// </summary>
        private string remark;

        /// <summary>
        /// Every ZBRbill value, including quantity, price and total, is a string written as an
        /// attribute, so the serializer outputs it exactly as stored, with no number formatting or
        /// validation.
        /// </summary>
        [XmlAttribute("序号")]
        public string DisNo
        {
            get
            {
                return this.disNo;
            }
            set
            {
                this.disNo = value;
            }
        }

        [XmlAttribute("名称")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [XmlAttribute("规格型号")]
        public string Specification
        {
            get
            {
                return this.specification;
            }
            set
            {
                this.specification = value;
            }
        }

        [XmlAttribute("单位")]
        public string Unit
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
            }
        }

        /// <summary>
        /// Qty, Price and Total are independent strings; nothing here recomputes Total from the
        /// other two.
        /// </summary>
        [XmlAttribute("数量")]
        public string Qty
        {
            get
            {
                return this.qty;
            }
            set
            {
                this.qty = value;
            }
        }

        [XmlAttribute("单价")]
        public string Price
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }

        [XmlAttribute("合价")]
        public string Total
        {
            get
            {
                return this.total;
            }
            set
            {
                this.total = value;
            }
        }

        [XmlAttribute("质量等级")]
        public string Zldj
        {
            get
            {
                return this.zldj;
            }
            set
            {
                this.zldj = value;
            }
        }

        /// <summary>
        /// The attribute name 供应时间 is given explicitly, so renaming the Sdsj property does not
        /// change the XML.
        /// </summary>
        [XmlAttribute("供应时间")]
        public string Sdsj
        {
            get
            {
                return this.sdsj;
            }
            set
            {
                this.sdsj = value;
            }
        }

        [XmlAttribute("送达地点")]
        public string SDDD
        {
            get
            {
                return this.sddd;
            }
            set
            {
                this.sddd = value;
            }
        }

        [XmlAttribute("备注")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer.
        /// </summary>
        public ZBRbill() { }

    }

    /// <summary>
    /// 暂支款项子目序列化实体类
    /// </summary>
    public class ZLMoneyBill
    {
        /// <summary>
        /// 序号
        /// </summary>
        private string orderNumber;

        /// <summary>
        /// 名称
        /// </summary>
        private string name;

        /// <summary>
        /// 单位
        /// </summary>
        private string unit;

        /// <summary>
        /// 金额
        /// </summary>
        private string moneyAmount;


        /// <summary>
        /// Uses the same 序号 and 名称 attribute names as ZBRbill, but a single 金额 replaces the price
        /// columns.
        /// </summary>
        [XmlAttribute("序号")]
        public string OrderNumber
        {
            get
            {
                return this.orderNumber;
            }
            set
            {
                this.orderNumber = value;
            }
        }

        [XmlAttribute("名称")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Written as 计量单位 here, whereas ZBRbill.Unit writes 单位, so the two item kinds differ in
        /// that attribute name.
        /// </summary>
        [XmlAttribute("计量单位")]
        public string Unit
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
            }
        }

        [XmlAttribute("金额")]
        public string MoneyAmount
        {
            get
            {
                return this.moneyAmount;
            }
            set
            {
                this.moneyAmount = value;
            }
        }


        /// <summary>
        /// Parameterless constructor for XmlSerializer.
        /// </summary>
        public ZLMoneyBill() { }

    }

    /// <summary>
    /// 暂支款项序列化实体类
    /// </summary>
    public class ZLMoneyForOther
    {
        /// <summary>
        /// 序号
        /// </summary>
        private string orderNumber;

        /// <summary>
        /// 计量单位
        /// </summary>
        private string unit;

        /// <summary>
        /// 金额
        /// </summary>
        private string moneyAmount;

        /// <summary>
        /// 备注
        /// </summary>
        private string remark;

        /// <summary>
        /// 子目集合
        /// </summary>
        private System.Collections.Generic.List<ZLMoneyBill> projectForZLList;

        /// <summary>
        /// ZLMoneyForOther has no Name property, so its element carries only the 序号, 计量单位, 金额 and
        /// 备注 attributes plus any 子目 children.
        /// </summary>
        [XmlAttribute("序号")]
        public string OrderNumber
        {
            get
            {
                return this.orderNumber;
            }
            set
            {
                this.orderNumber = value;
            }
        }

        [XmlAttribute("计量单位")]
        public string Unit
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
            }
        }

        [XmlAttribute("金额")]
        public string MoneyAmount
        {
            get
            {
                return this.moneyAmount;
            }
            set
            {
                this.moneyAmount = value;
            }
        }

        [XmlAttribute("备注")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }

        /// <summary>
        /// 子目集合
        /// </summary>
        [XmlElement("子目")]
        public System.Collections.Generic.List<ZLMoneyBill> ProjectForZLList
        {
            // Each ZLMoneyBill is written as a repeated 子目 child. ZBR items use the same element
            // name but different attributes, so the parent element tells the two apart.
            get
            {
                return this.projectForZLList;
            }
            set
            {
                this.projectForZLList = value;
            }
        }
        /// <summary>
        /// Parameterless constructor for XmlSerializer; ProjectForZLList stays null until it is
        /// set.
        /// </summary>
        public ZLMoneyForOther() {
        }




    }
}
