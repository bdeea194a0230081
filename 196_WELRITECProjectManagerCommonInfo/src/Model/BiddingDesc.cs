namespace WELRITEC.ProjectManagerCommonInfo.Model
{
    /// <summary>
    /// 报名文件
    /// </summary>
    public class BiddingDesc
    {
        /// <summary>
        /// 类型
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 公告类型描述
        /// </summary>
        public string BulletinType { get; set; }

        public string TenderMethodStr { get; set; }

        public string Info { get; set; }
        /// <summary>
        ///项目名称
        /// </summary>
        public string TenderName { get; set; }
        /// <summary>
        /// 招标编号
        /// </summary>
        public string TenderNo { get; set; }

        public string Desc { get; set; }

        /// <summary>
        /// Kept apart from TenderNo. Both are plain strings with no format check.
        /// </summary>
        public string TenderNoNumber { set; get; }

        public string TenderType { set; get; }
        /// <summary>
        /// 报名截止时间
        /// </summary>
        public string EndTime { set; get; }

        /// <summary>
        /// 已无效
        /// </summary>
        public bool NotValid { get; set; }

        public string QualificationMethod { get; set; }
    }
}
