/*
 * Holds the supplier self-evaluation items, written as repeated SelfEvaluateItem elements, with
 * the XML file name given by SelfEvaluatesXMLName. It finds an item by scoring factor id.
 */
using Comm.Library.XML;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 定义响应规则列表集合
    /// </summary>
    [XmlType("SelfEvaluates")]
    public class SelfEvaluates
    {
        /// <summary>
        /// 供应商评标列表XML文件名
        /// </summary>
        public const string SelfEvaluatesXMLName = "SelfEvaluates.xml";

        /// <summary>
        /// 自评分列表
        /// </summary>
        private List<SelfEvaluateItem> selfEvaluateList = new List<SelfEvaluateItem>();
        [XmlElement(ElementName = "SelfEvaluateItem")]
        public List<SelfEvaluateItem> SelfEvaluateItemList
        {
            get { return selfEvaluateList; }
            set { selfEvaluateList = value; }
        }

        /// <summary>
        /// 根据供应商自评分选项
        /// </summary>
        /// <param name="evalFactorId">评分规则ID</param>
        /// <returns>供应商自评分选项</returns>
        public SelfEvaluateItem GetSelfEvaluateItemByEvalFactorId(string evalFactorId)
        {
            SelfEvaluateItem seItem = new SelfEvaluateItem();
            // Returns the first item whose EvalFactorId equals the argument under ==, so a later
            // duplicate is never returned. With no match the result is null, not the empty item
            // created above.
            foreach (SelfEvaluateItem s in SelfEvaluateItemList)
            {
                if (s.EvalFactorId == evalFactorId)
                {
                    seItem = s;
                    return seItem;
                }
            }

            return null;
        }
    }
}
