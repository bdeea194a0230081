namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 分标虚拟子账户缴费信息（调用方只传递此对象，不读取其字段）
    /// </summary>
    public class PackVirtualAccountPayInfo
    {
    }
}
