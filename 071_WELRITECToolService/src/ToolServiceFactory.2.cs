/*
 * Builds an IToolService by reflection, creating a type in the running assembly by its full name.
 */
using System.Reflection;

namespace WELRITEC.ToolService
{
    /// <summary>
    /// 工具箱接口工厂
    /// </summary>
    public class ToolServiceFactory
    {

        /// <summary>
        /// 获取工具箱接口
        /// </summary>
        public static IToolService GetToolService()
        {
            // When no type with this exact name exists in the executing assembly, CreateInstance
            // returns null, and the method then returns null.
            return (IToolService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ToolService.ToolService");

        }

    }
}
