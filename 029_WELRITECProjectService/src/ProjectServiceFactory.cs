/*
 * Creates the project service by looking up its implementing class by full name in this assembly
 * through reflection.
 */
using System.Reflection;

namespace WELRITEC.ProjectService
{
    public class ProjectServiceFactory
    {
        public static IProjectService GetProjectService()
        {
            // If no type has this name in the executing assembly, CreateInstance returns null, so
            // callers get null.
            return (IProjectService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ProjectService.ProjectService");
        }
    }
}
