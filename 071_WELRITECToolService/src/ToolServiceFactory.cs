/*
 * Hands callers an IToolService by creating, through reflection, the type named
 * WELRITEC.ToolService.ToolService from the executing assembly.
 */
namespace WELRITEC.ToolService
{
    /// <summary>
    /// 招标SDK
    /// 服务层工厂
    /// </summary>
    public class ToolServiceFactory
    {
        /// <summary>
        /// 返回一个招标查询服务
        /// </summary>
        /// <returns></returns>
        public static IToolService GetToolService()
        {
            // The type name must match exactly; if no such type exists, CreateInstance returns
            // null, and so does this method.
            return (IToolService)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ToolService.ToolService");
        }
    }
}
