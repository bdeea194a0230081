/*
 * Builds service instances by reflection from this assembly; each call returns a new object, or
 * null if the type isn't found or doesn't implement the interface.
 */
namespace WELRITEC.CommonService
{
    public class CommonServiceNormalFactory
    {
        public static ICommonServiceNormal GetCommonService()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.CommonService.CommonServiceNormal") as ICommonServiceNormal;
        }

        public static ITraditionService GetCommonService(string platformType)
        {
            return System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.CommonService.TraditionService") as ITraditionService;
        }
    }
}
