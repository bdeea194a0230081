/*
 * Builds ProjectManageService by reflection from this assembly by full type name; if the name
 * stops matching, CreateInstance yields null.
 */
using System.Reflection;

namespace WELRITEC.ProjectManageService
{
    public class ProjectManageServiceFactory
    {
        public static IProjectManageService GetProjectService()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            return (IProjectManageService)asm.CreateInstance("WELRITEC.ProjectManageService.ProjectManageService");
        }
    }
}
