/*
 * Holds the response rules of a response file as repeated RespItem elements and looks them up by
 * scoring factor id.
 */
using Comm.Library.XML;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 定义响应文件中的响应规则列表集合
    /// </summary>
    [XmlType("respItems")]
    public class RespItems
    {
        /// <summary>
        /// 评分规则列表
        /// </summary>
        private List<RespItemInfo> respItemList = new List<RespItemInfo>();
        [XmlElement(ElementName = "RespItem")]
        public List<RespItemInfo> RespItemList
        {
            get { return respItemList; }
            set { respItemList = value; }
        }

        /// <summary>
        /// 根据定因素获取响应规则列表
        /// </summary>
        public List<RespItemInfo> GetRespItemListByEvalFactorId(string evalFactorId)
        {
            // Scans the whole list and returns a new list of every matching item in stored order.
            // With no match the result is empty, never null, and changing the result leaves
            // RespItemList unchanged.
            List<RespItemInfo> rpiList = new List<RespItemInfo>();

            foreach (RespItemInfo rpi in RespItemList)
            {
                if (rpi.EvalFactorId == evalFactorId)
                {
                    rpiList.Add(rpi);
                }
            }

            return rpiList;
        }
    }
}
