namespace WELRITEC.ToolService.Model
{
    /// <summary>
    /// 会员支付记录（工具服务的应答；成员随调用方补充）
    /// </summary>
    public class VipPayInfo
    {
    }
}
