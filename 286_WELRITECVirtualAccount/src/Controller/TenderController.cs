/*
 * Looks up a pack's display name by its code in a tender project. If the project has no packs it
 * falls back to the tender name, and if it is null it returns an empty string.
 */
using WELRITEC.ProjectService.Model;

namespace WELRITEC.VirtualAccount.Controller
{
    internal class TenderController
    {
        public static string GetPackNameByPackCode(TenderProjectPacks projectInfo, string packCode)
        {
            if (projectInfo == null)
                return string.Empty;
            else
            {
                if (projectInfo.PackInfoList != null && projectInfo.PackInfoList.Count > 0)
                {
                    foreach (PackInfo item in projectInfo.PackInfoList)
                    {
                        if (item.PackCode == packCode)
                            return item.PackName;
                    }
                }
                else
                {
                    return projectInfo.TenderName;
                }

                // Reached when packs exist but none has exactly this packCode.
                return string.Empty;
            }
        }
    }
}
