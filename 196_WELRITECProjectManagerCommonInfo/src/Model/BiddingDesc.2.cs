namespace WELRITEC.ProjectManagerCommonInfo.Model
{
    /// <summary>
    /// Plain data holder for a bid notice. EndTime is kept as text, so nothing here parses or
    /// checks it. NotValid defaults to false, and every string stays null until assigned.
    /// </summary>
    public class BiddingDesc
    {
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
        /// 采购人信息
        /// </summary>
        public string Info { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string TenderName { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string TenderNo { get; set; }
        /// <summary>
        /// 项目简介
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// 项目流水号
        /// </summary>
        public string TenderNoNumber { get; set; }
        /// <summary>
        /// 交易品目
        /// </summary>
        public string TenderType { get; set; }
        /// <summary>
        /// 报名截止时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 是否有限
        /// </summary>
        public bool NotValid { get; set; }

        /// <summary>
        /// 资格审查方式
        /// </summary>
        public string QualificationMethod { get; set; }

        /// <summary>
        /// 交易平台
        /// </summary>
        public string PlatformStr { get; set; }
    }
}
