namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 需要数字认证的分标详细信息（调用方只传递此对象，不读取其字段）
    /// </summary>
    public class PackDetailInfo
    {
    }
}
