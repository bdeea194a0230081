namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 供应商需参加开标的已成交项目（调用方只传递此对象，不读取其字段）
    /// </summary>
    public class BidOpeningTenderInfo
    {
    }
}
