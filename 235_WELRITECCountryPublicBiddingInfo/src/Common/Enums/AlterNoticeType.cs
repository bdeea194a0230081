/*
 * Types a change notice can target; each member reuses the NoticeType number, so a value casts
 * between the two enums unchanged.
 */
namespace WELRITEC.CountryPublicBiddingInfo.Common.Enums
{
    /// <summary>
    /// 变更公告类型
    /// </summary>
    public enum AlterNoticeType
    {
        BiddingBulletin = (int)NoticeType.BiddingBulletin,
        PreQualificationBulletin = (int)NoticeType.PreQualificationBulletin,
        CandidateBulletin =(int)NoticeType.CandidateBulletin,
        BiddingResult = (int)NoticeType.BiddingResult,
        ChangeNoticeInfo = (int)NoticeType.ChangeNoticeInfo,
        ContractNotice = (int)NoticeType.ContractNotice,
        SelectionBulletin = (int)NoticeType.SelectionBulletin,
        /// <summary>
        /// Project is 0, a value no NoticeType member uses, so it cannot clash.
        /// </summary>
        Project = 0
    }
}
