/*
 * Carries the data parameters as XML: a productList array of Product entries, a baseCount value
 * and a conditionList array of Condition entries. XmlArray writes each list inside a wrapper
 * element. Both lists start empty, so their getters return an empty list rather than null unless
 * null is assigned.
 */
using System.Collections.Generic;
using Comm.Library.XML;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    [XmlType("dataParam")]
    public class DataParam
    {
        /// <summary>
        /// 产品列表
        /// </summary>
        private List<Product> productList = new List<Product>();
        [XmlArray("productList")]
        public List<Product> ProductList
        {
            get { return productList; }
            set { productList = value; }
        }

        /// <summary>
        /// 基础数量
        /// </summary>
        [XmlElement("baseCount")]
        public string BaseCount { get; set; }

        /// <summary>
        /// 评标条件列表
        /// </summary>
        private List<Condition> conditionList = new List<Condition>();
        [XmlArray("conditionList")]
        public List<Condition> ConditionList
        {
            get { return conditionList; }
            set { conditionList = value; }
        }
    }
}
