/*
 * Default platform info from Factory; leaves isShowTemplateType false.
 */
using WELRITEC.MaterialsManager.Models;

namespace WELRITEC.MaterialsManager
{
    public class WELRITECServiceBaseInfo : IPlatfomBasicInfo
    {

    }
}
