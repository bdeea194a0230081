using WELRITEC.ToolService.Model;

namespace WELRITEC.BiddingInfoV2
{
    /// <summary>
    /// 查看招报标详情的委托
    /// </summary>
    /// <param name="bulletin"></param>
    public delegate void BulletinItemShowDetailDelegate(Bulletin bulletin);
}
