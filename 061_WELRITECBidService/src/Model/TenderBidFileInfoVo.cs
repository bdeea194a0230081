namespace WELRITEC.BidService.Model
{
    /// <summary>
    /// 投标文件信息（IBidService.GetTenderBidFileInfo 的结果）。
    /// Nothing reads a field of it, so it declares none.
    /// </summary>
    public class TenderBidFileInfoVo
    {
    }
}
