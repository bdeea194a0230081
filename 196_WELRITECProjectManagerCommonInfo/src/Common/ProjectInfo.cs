/*
 * Process-wide slot for a TenderProjectPacks, separate from Consts.tenderProjectPacks.
 */
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManagerCommonInfo.Common
{
    public class ProjectInfo
    {
        public static TenderProjectPacks TenderProjectPacks { get; set; }
    }
}
