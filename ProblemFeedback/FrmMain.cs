namespace ProblemFeedback
{
    /// <summary>
    /// 问题反馈窗体：会员组件的反馈窗体（匿名反馈）。
    /// </summary>
    public class FrmMain : WELRITEC.Membership.FrmFeedBackToRENTENO
    {
        public FrmMain() : base("", "")
        {
        }
    }
}
