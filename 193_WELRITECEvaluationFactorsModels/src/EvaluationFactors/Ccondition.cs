/*
 * One price-condition row: a textual interval plus three optional count and filter settings.
 * Unlike most classes in this model, its fields start as null. XmlSerializer omits any unset
 * element, and a document missing an element leaves that value null rather than empty.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class Ccondition
    {
        /// <summary>
        /// The interval is kept as free text. Nothing here parses or checks its bounds or
        /// operators, so the reader of this value must handle that syntax.
        /// </summary>
        private string _include = null;
        /// <summary>
        /// 条件区间
        /// 描述：例如1.00＜X≤10.00，X 代表基准价
        /// </summary>        
        [System.Xml.Serialization.XmlElement(ElementName = "include")]
        public string Include
        {
            get { return _include; }
            set { _include = value; }
        }


        /// <summary>
        /// 几价以上,只有全部为“00”时，该对象为空，这样才不影响其他规格格式的读取
        /// </summary>
        private string _morethanCount = null;
        /// <summary>
        /// 几价以上,只有全部为“00”时，该对象为空，这样才不影响其他规格格式的读取
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "morethanCount")]
        public string MorethanCount
        {
            get { return _morethanCount; }
            set { _morethanCount = value; }
        }

        /// <summary>
        /// 条件修正 一共三个选项，最高先选择,只有全部为“00”时，该对象为空，这样才不影响其他规格格式的读取
        /// </summary>
        private string _filterHighest = null;
        /// <summary>
        /// 条件修正 一共三个选项，最高先选择,只有全部为“00”时，该对象为空，这样才不影响其他规格格式的读取
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "filterHighest")]
        public string FilterHighest
        {
            get { return _filterHighest; }
            set { _filterHighest = value; }
        }

        /// <summary>
        /// 条件修正 一共三个选项，最低先选择,只有全部为“00”时，该对象为空，这样才不影响其他规格格式的读取
        /// </summary>
        private string _filterLowest = null; 
        /// <summary>
        /// 条件修正 一共三个选项，最低先选择,只有全部为“00”时，该对象为空，这样才不影响其他规格格式的读取
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "filterLowest")]
        public string FilterLowest
        {
            get { return _filterLowest; }
            set { _filterLowest = value; }
        }


    }
}
