/*
 * Serializable dataParam element holding a productList array of Product items and a baseCount
 * string. The list field starts as an empty list, so ProductList returns a list rather than null
 * unless a caller assigns null.
 */
using System.Collections.Generic;
using WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.EvaluationFactorsModels
{
    [System.Xml.Serialization.XmlType("dataParam")]
    public class DataParam
    {
        [System.Xml.Serialization.XmlArray("productList")]
        public List<Product> ProductList
        {
            get{
                return productList;
            }
            set{
                productList = value; 
            }
        }

        private List<Product> productList = new List<Product>();
        /// <summary>
        /// 平行数据要求最少供应商的个数
        /// </summary>
        [System.Xml.Serialization.XmlElement("baseCount")]
        public string BaseCount { get; set; }

    }
}
