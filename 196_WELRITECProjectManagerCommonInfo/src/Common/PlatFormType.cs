/*
 * Platform kinds; Restful is the zero and therefore default value.
 */
namespace WELRITEC.ProjectManagerCommonInfo.Common
{
    public enum PlatFormType
    {
        Restful = 0,//新平台
        Traditon = 1,//老平台
    }
}
