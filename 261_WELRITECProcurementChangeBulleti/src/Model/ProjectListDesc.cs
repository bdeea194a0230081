/*
 * Describes one row of the project or bulletin list. It pairs display strings with the identifiers
 * needed to open a pack, and it carries the pack and bulletin objects behind the row.
 * TenderMethodStr is derived from the TenderMethod code and cannot be set directly.
 */
using WELRITEC.ProjectManager.NonTender.Models;

namespace WELRITEC.ProcurementChangeBulletion.Model
{
    public class ProjectListDesc
    {
        /// <summary>
        /// 项目名称
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 项目名称 tip 标题
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// 报价截止时间
        /// </summary>
        public string QuoteEndTime { get; set; }
        /// <summary>
        /// 采购方式
        /// </summary>
        public string TenderMethod { get; set; }
        /// <summary>
        /// 采购方式
        /// </summary>
        public string TenderMethodStr
        {
            get 
            {
                // Codes "10" and "11" both map to the same label. A null or unlisted code gives an
                // empty string.
                switch (TenderMethod)
                {
                    case "10":
                    case "11":
                        return "询价";
                    case "12":
                        return "竞争性谈判";
                    case "13":
                        return "竞争性磋商";
                    case "14":
                        return "公开竞价";
                    case "15":
                        return "邀请竞价";
                    case "16":
                        return "单一来源";
                    default:
                        return "";
                }
            }
            // Assignments are ignored, so the label always follows TenderMethod.
            set { }
        }
        /// <summary>
        /// 采购人
        /// </summary>
        public string ProjectBuyersName { get; set; }
        /// <summary>
        /// 项目包Id
        /// </summary>
        public string PackId { get; set; }
        /// <summary>
        /// 项目id
        /// </summary>
        public string BizId { get; set; }

        /// <summary>
        /// 流程实例编号
        /// </summary>
        public string NegRecordCode { get; set; }

        /// <summary>
        /// 环节编号
        /// </summary>
        public string StageNo { get; set; }
        /// <summary>
        /// 项目详情
        /// </summary>
        public NonTenderTenderProjectPacks ProjectInfo { get; set; }

        /// <summary>
        /// Only code in the same assembly can set this value; other code can only read it.
        /// </summary>
        public NonTenderBulletinInfo BulletinInfo { get; internal set; }
    }
}
