/*
 * Builds the scan-code service by reflection. It asks the executing assembly for the type
 * WELRITEC.SweepCodeServiceV3.SweepCodeServiceV3 and casts the new instance to
 * ISweepCodeServiceV3.
 */
using System.Reflection;
namespace WELRITEC.SweepCodeServiceV3
{
    /// <summary>
    /// 获取
    /// </summary>
    public class SweepCodeServiceFactory
    {
        /// <summary>
        /// 获取扫码服务提供对象
        /// </summary>
        /// <returns>扫码服务提供对象</returns>
        public static WELRITEC.SweepCodeServiceV3.ISweepCodeServiceV3 GetSweepCodeServiceV3()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // CreateInstance returns null when the type name is not found, so this returns null
            // instead of throwing. The type needs a public parameterless constructor, and each
            // call creates a new instance.
            return (WELRITEC.SweepCodeServiceV3.ISweepCodeServiceV3)assembly.CreateInstance("WELRITEC.SweepCodeServiceV3.SweepCodeServiceV3");
        }
    }
}
