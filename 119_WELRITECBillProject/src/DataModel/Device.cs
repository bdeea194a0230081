using System;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 设备
    /// </summary>
    public class Device : BillBase
    {
        /// <summary>
        /// 设备表Id
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            // Guid is derived from the integer ID, so an unset ID yields the string "0".
            // Assignments to Guid are discarded, which means the identity can only be changed
            // through ID.
            get { return ID.ToString(); }
            set { }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public string DispNo { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public string Param { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public double? Quantity { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public double? UnitPrice { get; set; }
        /// <summary>
        /// 合价
        /// </summary>
        public double? TotalPrice { get; set; }
        /// <summary>
        ///  备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public int SORT_NO { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string PROJECT_ID { get; set; }
    }
}
