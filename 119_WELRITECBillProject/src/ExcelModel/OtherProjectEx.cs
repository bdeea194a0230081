/*
 * Models the other-project section of a bill as classes mapped to XML by XmlSerializer attributes,
 * along with the safety-and-civilisation fee and regulatory fee lists. OtherProjectEx is the root
 * of the section and holds one child object per fee kind, each under its own Chinese element name.
 * The fee classes hold lists of item rows whose values are XML attributes. Every value is a
 * string, so nothing here parses, totals or checks amounts and rates.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    /// <summary>
    /// 其他项目清单
    /// </summary>
    public class OtherProjectEx
    {
        private ZLMoneyForOther zLMoney;
        /// <summary>
        /// 暂列金额
        /// </summary>
        [XmlElement("暂列金额")]
        public ZLMoneyForOther ZLMoney
        {
            get
            {
                return zLMoney;
            }
            set
            {
                zLMoney = value;
            }
        }

        private Estimate estimate;
        /// <summary>
        /// 暂估价
        /// </summary>
        [XmlElement("暂估价")]
        public Estimate Estimate
        {
            get
            {
                return estimate;
            }
            set
            {
                estimate = value;
            }
        }

        /// <summary>
        /// Material, equipment and specialist-works estimates (CLEstimate, SBEstimate, GCEstimate)
        /// share the EstimateOther type. Only the element name tells them apart in the XML, so
        /// renaming an element changes which property it fills on load.
        /// </summary>
        private EstimateOther clEstimate;
        /// <summary>
        /// 材料暂估价
        /// </summary>
        [XmlElement("材料暂估价")]
        public EstimateOther CLEstimate
        {
            get
            {
                return clEstimate;
            }
            set
            {
                clEstimate = value;
            }
        }

        private EstimateOther sbEstimate;
        /// <summary>
        /// 设备暂估价
        /// </summary>
        [XmlElement("设备暂估价")]
        public EstimateOther SBEstimate
        {
            get
            {
                return sbEstimate;
            }
            set
            {
                sbEstimate = value;
            }
        }

        private EstimateOther gcEstimate;
        /// <summary>
        /// 专业工程暂估价
        /// </summary>
        [XmlElement("专业工程暂估价")]
        public EstimateOther GCEstimate
        {
            get
            {
                return gcEstimate;
            }
            set
            {
                gcEstimate = value;
            }
        }

        private UnderTakeServiceCharge underTakeServiceCharge;
        /// <summary>
        /// 总承包服务费
        /// </summary>
        [XmlElement("总承包服务费")]
        public UnderTakeServiceCharge UnderTakeServiceCharge
        {
            get
            {
                return underTakeServiceCharge;
            }
            set
            {
                underTakeServiceCharge = value;
            }
        }
        /// <summary>
        /// The field is named dayWork, but the property, and so the member XmlSerializer sees, is
        /// DayWorkOther. The element name 计日工 comes from the attribute, not from either name.
        /// </summary>
        private DayWorkOther dayWork;
        /// <summary>
        /// 计日工
        /// </summary>
        [XmlElement("计日工")]
        public DayWorkOther DayWorkOther
        {
            get
            {
                return dayWork;
            }
            set
            {
                dayWork = value;
            }
        }
    }

    #region 安全文明措施费

    /// <summary>
    /// 安全文明措施费子目
    /// </summary>
    public class SafeFeeBill
    {
        /// <summary>
        /// 序号
        /// </summary>
        [XmlAttribute("序号")]
        public string DispNo
        {
            // These are auto-properties with no backing field. XmlSerializer writes each one as an
            // attribute of the 子目 element, and an unset (null) value produces no attribute at all.
            get;
            set;

        }
        /// <summary>
        /// 编码
        /// </summary>
        [XmlAttribute("编码")]
        public string Code
        {
            get;
            set;
        }
        /// <summary>
        /// 计价依据
        /// </summary>
        [XmlAttribute("计价依据")]
        public string ProjectName
        {
            get;
            set;
        }
        /// <summary>
        /// 取费基数
        /// </summary>
        [XmlAttribute("取费基数")]
        public string BaseAmount
        {
            get;
            set;
        }
        /// <summary>
        /// 取费类别
        /// </summary>
        [XmlAttribute("取费类别")]
        public string BaseType
        {
            get;
            set;
        }
        /// <summary>
        /// 费率
        /// </summary>
        [XmlAttribute("费率")]
        public string SafeFeeRate
        {
            // The rate is a string, so a value such as a percentage is stored exactly as written
            // in the source; no number conversion happens here.
            get;
            set;
        }
        /// <summary>
        /// 第二类别费率
        /// </summary>
        [XmlAttribute("第二类别费率")]
        public string SecSafeFeeRate
        {
            // The second-category rate and remark sit beside the first ones on the same row, so a
            // single 子目 can carry two rates for the same base amount.
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        [XmlAttribute("备注")]
        public string Remark
        {
            get;
            set;
        }
        /// <summary>
        /// 第二类别备注
        /// </summary>
        [XmlAttribute("第二类别备注")]
        public string SecRemark
        {
            get;
            set;
        }
        /// <summary>
        /// 金额
        /// </summary>
        [XmlAttribute("金额")]
        public string TotalAmount
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 安全文明措施费
    /// </summary>
    public class SafeFeeOther
    {
        /// <summary>
        /// 安全文明措施费子目
        /// </summary>
        [XmlElement("子目")]
        public List<SafeFeeBill> GFeeBills
        {
            // The property is named GFeeBills but holds SafeFeeBill rows. Each repeated 子目 element
            // under the safety-fee element becomes one list item.
            get;
            set;
        }
    }
    #endregion

    #region 规费

    /// <summary>
    /// A regulatory-fee row carries only number, code, pricing basis, base and rate, unlike
    /// SafeFeeBill, which also has category, remarks and amount.
    /// </summary>
    public class GFeeBill
    {
        [XmlAttribute("序号")]
        public string DispNo { get; set; }

        [XmlAttribute("编码")]
        public string Code { get; set; }

        [XmlAttribute("计价依据")]
        public string ProjectName { get; set; }

        [XmlAttribute("取费基数")]
        public string BaseAmount { get; set; }

        [XmlAttribute("费率")]
        public string GFeeRate { get; set; }
    }

    /// <summary>
    /// 规费
    /// </summary>
    public class GFeeOther
    {
        /// <summary>
        /// 规费子目
        /// </summary>
        [XmlElement("子目")]
        public List<GFeeBill> GFeeBills { get; set; }
    }
    #endregion
}
