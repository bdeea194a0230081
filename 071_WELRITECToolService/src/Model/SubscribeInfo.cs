namespace WELRITEC.ToolService.Model
{
    /// <summary>
    /// 订阅信息（工具服务的应答；成员随调用方补充）
    /// </summary>
    public class SubscribeInfo
    {
    }
}
