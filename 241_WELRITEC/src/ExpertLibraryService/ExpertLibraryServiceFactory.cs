/*
 * Creates a new ExpertLibraryService by reflection from the executing assembly, using its full
 * type name; if that name is not found, null is returned.
 */
namespace WELRITEC.ExpertLibraryService
{
    public class ExpertLibraryServiceFactory
    {
        /// <summary>
        /// 创建 专家库 的服务接口实例
        /// </summary>
        /// <returns></returns>
        public static IExpertLibraryService GetExpertLibraryService()
        {
            return (IExpertLibraryService)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ExpertLibraryService.ExpertLibraryService");
        }
    }
}
