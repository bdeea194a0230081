/*
 * Picks the service implementation by type name and creates it by reflection from the executing
 * assembly. It uses MaterialsManagerMicroService by default, or MaterialsManagerService when the
 * IsMicroService app setting equals "00".
 */
using System.Reflection;
using WELRITEC.BaseLibrary;

namespace WELRITEC.MaterialsManagerService
{
    public class MaterialsManagerServiceFactory
    {
        public static IMaterialsManagerService GetBiddingService()
        {
            string type = "WELRITEC.MaterialsManagerService.MaterialsManagerMicroService";
            if (SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsMicroService") == "00")
            {
                type = "WELRITEC.MaterialsManagerService.MaterialsManagerService";
            }
            return (IMaterialsManagerService)Assembly.GetExecutingAssembly().CreateInstance(type);
        }
    }
}
