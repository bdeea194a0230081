namespace WELRITEC.BidService.Model
{
    /// <summary>
    /// 投标基本信息（IBidService.ListTenderBidBaseInfo 的列表项）。
    /// Nothing reads a field of it, so it declares none.
    /// </summary>
    public class ListTenderBidBaseInfoVo
    {
    }
}
