namespace WELRITEC.CountryPublicBiddingInfo.Common.Enums
{
    /// <summary>
    /// 公告类型
    /// </summary>
    public enum NoticeType
    {
        /// <summary>
        /// 招标公告
        /// </summary>
        BiddingBulletin = 1,
        /// <summary>
        /// 资审公告
        /// </summary>
        PreQualificationBulletin = 2,
        /// <summary>
        /// 中标候选
        /// </summary>
        CandidateBulletin = 3,
        /// <summary>
        /// 中标结果
        /// </summary>
        BiddingResult = 4,
        /// <summary>
        /// 变更公告
        /// </summary>
        ChangeNoticeInfo = 5,
        /// <summary>
        /// 合同公告
        /// </summary>
        ContractNotice = 6,
        /// <summary>
        /// 抽签公告
        /// </summary>
        SelectionBulletin = 7,
        /// <summary>
        /// These values are kept well above the bulletin types 1–7, so list views cannot collide
        /// with a notice type.
        /// </summary>
        PublicNotice = 100,
        ProjectList = 101
    }
}
