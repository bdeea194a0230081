/*
 * Selects and clears evaluation factors according to the chapter they are bound to. Each method
 * walks the supplied factor list and looks at each factor's EvaluationContentList, treating a null
 * or empty list as having no bindings. A factor is linked to a chapter when one of its content
 * entries carries the chapter's RelChapterType; IsSetEvalPoint also counts an entry whose DataCode
 * equals it. The methods keep no state of their own. DeleteAllEvalPoint changes the passed factors
 * in place, so later calls on the same list see no bindings.
 */
using System;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.TenderStructure.Model;
using EvaluationContent = WELRITEC.BaseModel.EvaluationFactors.EvaluationContent;

namespace WELRITEC.TenderStructure.BussinessLogic.FileHelper
{
    /// <summary>
    /// 评分内对象
    /// </summary>
    public class EvaluatePointOperating
    {
        /// <summary>
        /// 通过章节信息获取对应《评标因素》内容
        /// </summary>
        /// <returns></returns>
        public static List<Factor> GetEvalPointByChapterItem(ChapterItem chapterItem, List<Factor> allFactors,out List<Factor> EvaluationContentData)
        {
            // The out list is created before the try, so the caller always receives a list. If an
            // exception is caught, it may still hold the factors added before the failure, while
            // the return value is empty.
            EvaluationContentData = new List<Factor>();
            try
            {
                List<Factor> retEvalPoint = new List<Factor>();
                foreach (Factor item in allFactors)
                {
                    if (item.EvaluationContentList != null && item.EvaluationContentList.Count > 0)
                    {
                        //判断是否直接关联用户选中的章节
                        bool hasBindCurrentChapter = item.EvaluationContentList.Exists(delegate(EvaluationContent evalPoint)
                        {
                            if (chapterItem.RelChapterType == evalPoint.RelChapterType)
                            {
                                return true;
                            }
                            return false;
                        });

                        if (hasBindCurrentChapter)
                        {
                            // Exists stops at the first matching entry, so a factor is added once
                            // per list however many of its entries match.
                            retEvalPoint.Add(item);
                        }

                        //判断是否直接关联用户选中的内容
                        bool hasBindCurrentContent = item.EvaluationContentList.Exists(delegate(EvaluationContent evalPoint)
                        {
                            // This test narrows the one above by DataCode. Example: for a chapter
                            // with RelChapterType "A", an entry {RelChapterType "A", DataCode "A"}
                            // puts its factor in the returned list only, while an entry {"A", "B"}
                            // puts it in both lists.
                            if (chapterItem.RelChapterType == evalPoint.RelChapterType
                                && chapterItem.RelChapterType != evalPoint.DataCode)
                            {
                                return true;
                            }
                            return false;
                        });
                        if (hasBindCurrentContent)
                        {
                            EvaluationContentData.Add(item);
                        }

                    }
                }

                return retEvalPoint;
            }
            catch (Exception exc)
            {
                // Any failure, such as a null allFactors or chapterItem, is only logged by its
                // message and becomes an empty result.
                LogHelper.WriteLog(exc.Message);
                return new List<Factor>();
            }
        }

        /// <summary>
        /// 获取所有设置评分因子的数据
        /// </summary>
        /// <param name="allFactors"></param>
        /// <returns></returns>
        public static List<Factor> GetAllEvalPoint(List<Factor> allFactors)
        {
            try
            {
                List<Factor> retEvalPoint = new List<Factor>();
                foreach (Factor item in allFactors)
                {
                    if (item.EvaluationContentList != null
                        && item.EvaluationContentList.Count > 0)
                    {
                        // Factors are added as they are, not copied, so a change made through the
                        // result also shows in the caller's list.
                        retEvalPoint.Add(item);
                    }
                }
                return retEvalPoint;
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message);
                return new List<Factor>();
            }
        }

        /// <summary>
        /// 删除所有设置评分因子的数据
        /// </summary>
        /// <param name="allFactors"></param>
        public static void DeleteAllEvalPoint(List<Factor> allFactors)
        {
            try
            {

                List<Factor> retEvalPoint = new List<Factor>();
                foreach (Factor item in allFactors)
                {
                    if (item.EvaluationContentList != null
                        && item.EvaluationContentList.Count > 0)
                    {
                        // Clears the existing list rather than replacing it, so every other holder
                        // of the same list also sees it empty. Factors whose list is null keep
                        // null.
                        item.EvaluationContentList.Clear();
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are only logged, and factors cleared before the failure stay cleared.
                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 判断是否已经设置评分因子
        /// </summary>
        /// <param name="chapterItem"></param>
        /// <param name="allFactors"></param>
        /// <returns></returns>
        public static bool IsSetEvalPoint(ChapterItem chapterItem, List<Factor> allFactors)
        {
            // Nothing is caught here. A null allFactors throws to the caller, and so does a null
            // chapterItem once an entry is compared.
            foreach (Factor factor in allFactors)
            {
                if (factor.EvaluationContentList != null)
                {
                    foreach (EvaluationContent evalPoint in factor.EvaluationContentList)
                    {
                        if (chapterItem.RelChapterType == evalPoint.RelChapterType
                            || chapterItem.RelChapterType == evalPoint.DataCode)
                        {
                            // Returns at the first matching entry, so later factors are not
                            // examined.
                            return true;
                        }
                    }
                }
            }

            // Also reached when allFactors is empty or no factor has entries.
            return false;
        }
    }
}
