/*
 * Creates the SweepCodeServiceV4 implementation by reflection from its full type name in this
 * assembly. Each call returns a new instance, which needs its own SetServiceUrl.
 */
namespace WELRITEC.SweepCodeServiceV4
{
    public class SweepCodeServiceFactory
    {
        /// <summary>
        /// 获取线控终端扫码接口
        /// </summary>
        /// <returns></returns>
        public static ISweepCodeServiceV4 GetSweepCodeServiceV4()
        {
            return (ISweepCodeServiceV4)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.SweepCodeServiceV4.SweepCodeServiceV4");
        }
    }
}
