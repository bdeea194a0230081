namespace WELRITEC.BiddingAndProcurementInfo.Model
{
    /// <summary>
    /// 备注实体
    /// </summary>
    public class BiddingDesc
    {
        /// <summary>
        /// This is a field, not a property, so property-based data binding does not pick it up. It
        /// always starts with the fixed "查看详情" text, unlike the other members, which start null.
        /// </summary>
        public string EnterProject = "查看详情";
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 公告类型
        /// </summary>
        public string BulletinType { get; set; }
        /// <summary>
        /// 招标方式
        /// </summary>
        public string TenderMethodStr { get; set; }

        /// <summary>
        /// 更多内容
        /// </summary>
        public string Info { get; set; }
        /// <summary>
        /// 公告编号
        /// </summary>
        public string TenderNo { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        public string TenderName { get; set; }
        /// <summary>
        /// 备注描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 资质审查方式
        /// </summary>
        public string QualificationMethod { get; set; }

        /// <summary>
        /// 报名状态
        /// </summary>
        public string BidStatus { get; set; }
    }
}
