namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 项目归档文件信息（调用方只传递此对象，不读取其字段）
    /// </summary>
    public class ProjectArchiveFileInfo
    {
    }
}
