using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BulletinPre
{
    /// <summary>
    /// 资格预审公告第二步：项目概况（同招标公告的一步，公告类型为当前的 21）
    /// </summary>
    public class CtrlBiddingNoticeOverviewPre : CtrlBiddingNoticeOverview
    {
    }
}
