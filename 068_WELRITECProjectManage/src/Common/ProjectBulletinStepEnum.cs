namespace WELRITEC.ProjectManage.Common
{
    /// <summary>
    /// 公告（邀请书）制作的十步：招标条件、项目概况、招标文件的获取、投标人资格要求、投标文件的递交、开标时间及地点、其他、监督部门、联系方式、公告
    /// </summary>
    public enum ProjectBulletinStepEnum
    {
        Condition = 1,
        ProjectOverview,
        BiddingFile,
        Requirement,
        Submission,
        OpeningTime,
        Other,
        MonitorDep,
        ContactInfo,
        Bulletin,
        // 邀请书的邀请名单（监督部门之后、联系方式之前）
        InvitationList
    }
}
