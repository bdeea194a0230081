/*
 * Hands out a new SweepCodeService behind its interface, one fresh instance per call.
 */
namespace WELRITEC.SweepCodeService
{
    /// <summary>
    /// 操作工厂类
    /// </summary>
    public class Factory
    {
        public static ISweepCodeService GetSweepCodeService() {
            return new SweepCodeService();
        }
    }
}
