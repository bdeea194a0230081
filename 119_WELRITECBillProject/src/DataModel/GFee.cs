using System;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 工程费（企业管理费和利润）
    /// </summary>
    public class GFee : BillBase
    {
        /// <summary>
        /// 表Id
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public int ID{get;set;}
        /// <summary>
        /// 编号
        /// </summary>
        public string DispNo{get;set;}
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName{get;set;}
        /// <summary>
        /// 计算基数
        /// </summary>
        public double? BaseAmount{get;set;}
        /// <summary>
        /// 费率
        /// </summary>
        public double? GFeeRate{get;set;}
        /// <summary>
        /// 金额
        /// </summary>
        public double? TotalAmount
        {
            // The amount is always computed on read and never stored, so assigned values are
            // ignored. It is null whenever BaseAmount or GFeeRate is null; for example a base of
            // 1000 and a rate of 0.05 give 50. The empty setter only lets serializers round-trip
            // the property.
            get{return  BaseAmount * GFeeRate;}
            set{}
        }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string PROJECT_ID { get; set; }
    }

    /// <summary>
    /// 无效行
    /// </summary>
    public class InvalidRowModel
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// 行索引
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// 获取或设置 行所在sheet的第几列
        /// </summary>
        public string ColumnIndex { get; set; }

        /// <summary>
        /// 获取或设置 对应的列的值
        /// </summary>
        public string RowValue { get; set; }

        /// <summary>
        /// 获取或设置 原因
        /// </summary>
        public string Reason { get; set; }
    }
}
