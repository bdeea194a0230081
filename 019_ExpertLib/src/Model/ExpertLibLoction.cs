namespace ExpertLib.Model
{
    /// <summary>
    /// 专家库（Config\expertLibServices.xml 的一项）及其服务开通状态
    /// </summary>
    public class ExpertLibLoction
    {
        /// <summary>
        /// 专家库标识
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 专家库名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 服务开始时间
        /// </summary>
        public string ServiceStartTime { get; set; }

        /// <summary>
        /// 服务结束时间
        /// </summary>
        public string ServiceEndTime { get; set; }

        /// <summary>
        /// 服务状态：1已开通，0未开通
        /// </summary>
        public string ServiceStatus { get; set; }

        /// <summary>
        /// 开通申请的审核意见
        /// </summary>
        public string ServiceApplyAuditOpinion { get; set; }

        /// <summary>
        /// 开通申请状态：00草稿 01审核 02通过 03不通过
        /// </summary>
        public string Status { get; set; }
    }
}
