/*
 * Stage codes plus two derived checks that read the shared Consts.tenderProjectPacks.
 * IsQualifition returns true only when QualificationMethod equals the Qualifition code "00"; a
 * null pack, an empty method or any other value gives false.
 */
using WELRITEC.ProjectManagerCommonInfo.Common;
using System;

namespace WELRITEC.ProjectManagerCommonInfo.Common.Explains
{
    public class StageTypeExplain
    {
        /// <summary>
        /// 资格预审
        /// </summary>
        public static string Qualifition
        {
            get
            {
                return "00";
            }
        }
        /// <summary>
        /// 招标(商务、经济、技术)
        /// </summary>
        public static string Tender
        {
            get
            {
                return "01";
            }
        }
        /// <summary>
        /// 资审阶段
        /// </summary>
        public static bool IsQualifition
        {
            get
            {
                if (Consts.tenderProjectPacks != null && !string.IsNullOrEmpty(Consts.tenderProjectPacks.QualificationMethod))
                {
                    if (Consts.tenderProjectPacks.QualificationMethod.Equals(StageTypeExplain.Qualifition)) return true;
                    else if (Consts.tenderProjectPacks.QualificationMethod.Equals(StageTypeExplain.Tender)) return false;
                    else return false;
                }
                else return false;
            }
        }

        /// <summary>
        /// 初步评审(招标、技术、商务)
        /// </summary>
        public static bool StageTypeBid
        {
            get
            {
                #region 小包下，如果没有开启资格预审那么所有的文件都是使用资格预审,如果开启那么使用的资格预审的标段，除了评标办法为技术、商务的以外
                // Requires Consts.tenderProjectPacks to be non-null, since QualificationMethod is
                // read here without a check. The result is true only when all three hold:
                // QualificationMethod is "00", IsStartTwoStage is "01" and
                // ProjectContext.StageType is "00". For example, "00", "01" and "01" yield false.
                if (Consts.tenderProjectPacks.QualificationMethod == "00")
                {//阶段类型0-资格预审 1-招标 2-技术 3-商务 (该字段非常重要，程序中用该字段来区分场景)
                    if (Consts.tenderProjectPacks.IsStartTwoStage == "01")
                    {
                        if (ProjectContext.StageType == "00")
                        {
                            return true;
                        }
                    }
                }
                #endregion
                return false;
            }
        }
    }
}
