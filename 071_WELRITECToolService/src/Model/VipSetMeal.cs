namespace WELRITEC.ToolService.Model
{
    /// <summary>
    /// 会员套餐（工具服务的应答；成员随调用方补充）
    /// </summary>
    public class VipSetMeal
    {
    }
}
