/*
 * One process-wide platform setting that reads as Restful until assigned.
 */
namespace WELRITEC.ProjectManagerCommonInfo.Common
{
    public class PlatformInfo
    {
        public static PlatFormType PlatForm { get; set; }
    }
}
