namespace WELRITEC.ToolService.Model
{
    /// <summary>
    /// 用户订单（工具服务的应答；成员随调用方补充）
    /// </summary>
    public class UserOrderInfo
    {
    }
}
