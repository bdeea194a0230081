/*
 * Holds one screening condition for price factors as XML elements. Unlike the sibling classes, its
 * backing fields start as null. An unset property is therefore left out of the written XML, and an
 * element that is absent on reading stays null, not "". A call such as Include.Length then throws.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class Ccondition
    {
        /// <summary>
        /// 供应商报价不足员工最低工资,判为废标
        /// </summary>
        private string _include = null;
        /// <summary>
        /// 超投标人数及以上家报价，家报价超标判为废标
        /// </summary>
        private string _morethanCount = null;
        /// <summary>
        /// 去掉最高
        /// </summary>
        private string _filterHighest = null;
        /// <summary>
        /// 去掉最低
        /// </summary>
        private string _filterLowest = null;

        /// <summary>
        /// 供应商报价不足员工最低工资,判为废标
        /// </summary>
        [XmlElement(ElementName = "include")]
        public string Include
        {
            get { return _include; }
            set { _include = value; }
        }

        /// <summary>
        /// 超投标人数及以上家报价，家报价超标判为废标
        /// </summary>
        [XmlElement(ElementName = "morethanCount")]
        public string MorethanCount
        {
            // MorethanCount is plain text; nothing here checks that it holds a number.
            get { return _morethanCount; }
            set { _morethanCount = value; }
        }

        /// <summary>
        /// 去掉最高
        /// </summary>
        [XmlElement(ElementName = "filterHighest")]
        public string FilterHighest
        {
            // FilterHighest and FilterLowest are independent strings; nothing here ties them to
            // each other or to MorethanCount.
            get { return _filterHighest; }
            set { _filterHighest = value; }
        }

        /// <summary>
        /// 去掉最低
        /// </summary>
        [XmlElement(ElementName = "filterLowest")]
        public string FilterLowest
        {
            get { return _filterLowest; }
            set { _filterLowest = value; }
        }
    }
}
