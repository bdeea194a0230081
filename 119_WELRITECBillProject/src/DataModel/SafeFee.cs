using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 安全生产费相关数据类
    /// </summary>
    public class SafeFee : BillBase
    {
        /// <summary>
        /// Guid
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            get;
            set;
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 序号
        /// </summary>
        public string DispNo
        {
            get;
            set;
        }
        /// <summary>
        /// 工程项目名
        /// </summary>
        public string ProjectName
        {
            get;
            set;
        }
        /// <summary>
        /// 基数
        /// </summary>
        public double? BaseAmount
        {
            get;
            set;
        }
        /// <summary>
        /// 安全生产费费率
        /// </summary>
        public double? SafeFeeRate
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get;
            set;
        }
        /// <summary>
        /// 二级安全生产费费率
        /// </summary>
        public double? SecSafeFeeRate
        {
            get;
            set;
        }
        /// <summary>
        /// 二级安全生产费备注
        /// </summary>
        public string SecRemark
        {
            get;
            set;
        }
        /// <summary>
        /// 总额
        /// </summary>
        public double? TotalAmount
        {
            get
            {
                // Always derived, never stored. Null when either the base or the rate is null. For
                // example, a base of 200000 at a rate of 0.015 gives 3000.
                return BaseAmount * SafeFeeRate;
            }
            // Assignments are accepted but have no effect, so a serializer can still write this
            // property back. The value always comes from the getter above.
            set
            {
            }
        }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string PROJECT_ID
        {
            get;
            set;
        }
    }
}
