namespace WELRITEC.ProjectManage.Common
{
    /// <summary>
    /// 预览的公告种类（决定其 PDF 文件的类型标识）
    /// </summary>
    public enum BulletinTypeEnum
    {
        Bulletin,
        InvitationLetter,
        CandidateBulletin,
        ResultBulletin,
        Purfileid
    }
}
