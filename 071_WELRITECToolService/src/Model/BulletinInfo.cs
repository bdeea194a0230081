namespace WELRITEC.ToolService.Model
{
    /// <summary>
    /// 公告详情（工具服务的应答；成员随调用方补充）
    /// </summary>
    public class BulletinInfo
    {
    }
}
