/*
 * Creates the internal ApplyService through reflection by its full type name and returns it as
 * IApplyService; if the name is not found, the result is null.
 */
using System.Reflection;

namespace WELRITEC.ApplyService
{
    public class ApplyServiceFactory
    {
        /// <summary>
        /// 获取类实例
        /// </summary>
        public static IApplyService GetApplyService()
        {
            return (IApplyService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ApplyService.ApplyService");
        }
    }
}
