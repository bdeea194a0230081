/*
 * Holds the current purchasing project, matchmaking trade project and package as static
 * properties, so all code in the process reads and replaces one shared set of values.
 */
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManager.NonTender.Context
{
    public class TenderInfo
    {
        /// <summary>
        /// 采购项目实体
        /// </summary>
        public static NonTenderTenderProjectPacks TenderProjectInfo { get; set; }
        /// <summary>
        /// 撮合交易项目实体
        /// </summary>
        public static TenderProjectPacks TenderProjectPacks { get; set; }
        /// <summary>
        /// 第几包
        /// </summary>
        public static PackInfo PackInfo { get; set; }
    }
}
