/*
 * Holds the evaluation-step record that is written to and read from XML under an
 * evaluationStepModel root, along with a small dictionary helper, code tables and factor and item
 * records. SerializerToFile runs the standard XmlSerializer over a step list, then reopens the
 * output as an XmlDocument and appends a params element to each step node, because the Params
 * dictionary is marked XmlIgnore and the serializer cannot write it. DeserializerFromFile does the
 * reverse: it lets XmlSerializerHelper build the list, then reloads the same file and fills each
 * step's Params from its params element. Both methods pair steps with XML nodes only through the
 * id element text, so Id is what ties a dictionary to its step.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Comm.Library.XML;

namespace WELRITEC.StructuralIndicators
{
    #region 评审步骤
    /// <summary>
    /// 评审步骤
    /// </summary>
    [XmlType("evaluationStep")]
    public class EvalStep
    {
        /// <summary>
        /// 样例
        ///     <evaluationStep>
        //        <id>1376037162359</id>
        //        <stepName>商务暗标内容检查</stepName>
        //        <tenderId>34</tenderId>
        //        <stepMemo></stepMemo>
        //        <weight>0</weight>
        //        <score>0</score>
        //        <sortNo>7</sortNo>
        //        <stepType>01</stepType>
        //        <evalBidType>00</evalBidType>
        //        <filterType>00</filterType>
        //        <passType>00</passType>
        //        <stepStatus>0</stepStatus>
        //        <controlStatus>0</controlStatus>
        //        <roleType>00</roleType>
        //        <finalistNumber></finalistNumber>
        //    </evaluationStep>
        /// </summary>
        #region 属性

        /// <summary>
        /// 步骤Id
        /// </summary>
        [XmlElement("id")]
        public string Id { get; set; }

        /// <summary>
        /// 评审步骤名称
        /// </summary>
        [XmlElement("stepName")]
        public string StepName { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        [XmlElement("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("stepMemo")]
        public string StepMemo { get; set; }

        /// <summary>
        /// 权重
        /// </summary>
        [XmlElement("weight")]
        public string Weight { get; set; }

        /// <summary>
        /// 分值
        /// </summary>
        [XmlElement("score")]
        public string Score { get; set; }

        /// <summary>
        /// 评审步骤排序
        /// </summary>
        [XmlElement("sortNo")]
        public string SortNo { get; set; }

        /// <summary>
        /// 步骤类型
        /// </summary>
        [XmlElement("stepType")]
        public string StepType { get; set; }

        /// <summary>
        /// 招评标类型
        /// </summary>
        [XmlElement("evalBidType")]
        public string EvalBidType { get; set; }

        /// <summary>
        /// 筛选标准
        /// </summary>
        [XmlElement("filterType")]
        public string FilterType { get; set; }

        /// <summary>
        /// 通过类型
        /// </summary>
        [XmlElement("passType")]
        public string PassType { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [XmlElement("stepStatus")]
        public string StepStatus { get; set; }

        /// <summary>
        /// 控制状态
        /// </summary>
        [XmlElement("controlStatus")]
        public string ControlStatus { get; set; }

        /// <summary>
        /// 执行角色类别
        /// </summary>
        [XmlElement("roleType")]
        public string RoleType { get; set; }

        /// <summary>
        /// 进入下一步骤的入围数量
        /// </summary>
        [XmlElement("finalistNumber")]
        public string FinalistNumber { get; set; }

        /// <summary>
        /// 汇总方式
        /// </summary>
        [XmlElement("summaryType")]
        public string SummaryType { get; set; }

        ///<summary>
        /// 暗标相关
        ///</summary> 
        [XmlElement("darkEvaluation")]
        public string DarkEvaluation {get;set;}
        
        /// <summary>
        /// 步骤对应指标列表
        /// </summary>
        [XmlArray("factorList")]
        public List<EvalStepFactor> EvalStepFactorList { get; set; }

        /// <summary>
        /// 扩展属性
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object> Params { get; set; }

        #endregion



        #region 静态方法
        /// <summary>
        /// 将集合转换为指定路径下的xml
        /// </summary>
        /// <param name="evaluationStepList">评审步骤集合</param>
        /// <param name="fileName">文件名称，如果不为空，则转换后直接生成文件</param>
        /// <returns>xml内容</returns>
        public static string SerializerToFile(List<EvalStep> evaluationStepList, string fileName)
        {
            // The root name must equal the one DeserializerFromFile uses, and it also feeds the
            // XPath below, so the two methods only round-trip while both use this same name.
            string root = "evaluationStepModel";
            XmlRootAttribute xRoot = new XmlRootAttribute(root);
            xRoot.Namespace = "";
            // An empty root namespace plus an empty prefix mapping keep the serializer from adding
            // the xsi and xsd namespace declarations, so the root is a bare evaluationStepModel
            // element that the plain XPath below can match.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            // Passing the XmlRootAttribute renames the list's root element; without it the default
            // array root name would not match the XPath used later.
            XmlSerializer xs = new XmlSerializer(typeof(List<EvalStep>), xRoot);

            MemoryStream stream = new MemoryStream();
            // Writer and reader use the same BOM-less UTF-8 encoding, so the bytes in the stream
            // decode back to the same text.
            XmlTextWriter xtWriter = new XmlTextWriter(stream, new UTF8Encoding(false));
            xs.Serialize(xtWriter, evaluationStepList, ns);
            // Serializing leaves the position at the end of the stream; rewinding is needed or
            // ReadToEnd would return an empty string.
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(stream, new UTF8Encoding(false));
            string xml = sr.ReadToEnd();



            XmlDocument doc = new XmlDocument();

            XmlDeclaration xDeclare = doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            doc.AppendChild(xDeclare);
            doc.LoadXml(xml);

            // Each evaluationStep node is one serialized step, visited in list order.
            XmlNodeList nodeList = doc.SelectNodes("/" + root + "/evaluationStep");
            foreach (XmlNode node in nodeList)
            {
                if (node.ChildNodes == null || node.ChildNodes.Count == 0)
                    continue;
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    // Only the id child is used: its text is the one link from the serialized node
                    // back to the source step object.
                    if (childNode.Name == "id")
                    {
                        // Find returns the first step with an equal Id, so if two steps share an
                        // Id both nodes receive the first step's params; a step with a null Id has
                        // no id element written and never receives params.
                        EvalStep step = evaluationStepList.Find(x => x.Id == childNode.InnerText);
                        if (step != null)
                        {
                            // Steps with null or empty Params get no params element at all, which
                            // DeserializerFromFile treats as nothing to restore.
                            if (step.Params != null && step.Params.Count > 0)
                            {
                                XmlElement paramEle = doc.CreateElement("params");
                                foreach (KeyValuePair<string, object> item in step.Params)
                                {
                                    // Each key becomes an element name, so keys must be valid XML
                                    // names; a key such as "1st" or one containing a space makes
                                    // CreateElement throw an XmlException.
                                    XmlElement ele = doc.CreateElement(item.Key);
                                    // Every entry gets the same fixed text in its class attribute;
                                    // DeserializerFromFile reads only element names and text, not
                                    // this attribute.
                                    ele.SetAttribute("class", "以后再加类型");
                                    // Values are saved as ToString text and null as an empty
                                    // string, so types are lost: a stored int 5 comes back from
                                    // DeserializerFromFile as the string "5", and null comes back
                                    // as "".
                                    ele.InnerText = item.Value == null ? "" : item.Value.ToString();
                                    paramEle.AppendChild(ele);
                                }
                                // The params element is appended after all serialized children, so
                                // it becomes the last child of the step node.
                                node.AppendChild(paramEle);
                            }

                        }
                    }
                }
            }



            // The file is written only for a non-empty fileName; the XML string is returned either
            // way.
            if (!string.IsNullOrEmpty(fileName))
            {
                doc.Save(fileName);
            }

            XmlNode rootNode = doc.SelectSingleNode("/" + root);

            // Only the root element's markup is returned, without any declaration that precedes it
            // in the document.
            string resultXml = rootNode == null ? "" : rootNode.OuterXml;

            return resultXml;
        }

        /// <summary>
        /// 指定路径下读取评审步骤xml，转换为评审步骤集合
        /// </summary>
        /// <param name="fileName">文件名称包含路径，如果为空，则根据文件路径获取</param>
        /// <returns>评审步骤集合</returns>
        public static List<EvalStep> DeserializerFromFile(string fileName)
        {
            // Must equal the root name SerializerToFile writes, or the XPath below finds no steps.
            string root = "evaluationStepModel";
            List<EvalStep> evaluationStepList = XmlSerializerHelper.DeserializerFromFile<List<EvalStep>>(fileName, root);
            // A null or empty list is returned as is, without parsing the file a second time.
            if (evaluationStepList == null || evaluationStepList.Count == 0)
                return evaluationStepList;

            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            doc.XmlResolver = null;

            XmlDeclaration xDeclare = doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            doc.AppendChild(xDeclare);

            doc.Load(fileName);

            // The file is parsed twice: the helper builds the typed list, and this document is
            // walked only to recover the params elements the serializer ignores.
            XmlNodeList nodeList = doc.SelectNodes("/" + root + "/evaluationStep");
            foreach (XmlNode node in nodeList)
            {
                if (node.ChildNodes == null || node.ChildNodes.Count == 0)
                    continue;
                EvalStep step = null;
                XmlNode paramListNode = null;
                // If a node has several id or params children, the last of each wins, since later
                // matches overwrite step and paramListNode.
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode.Name == "id")
                    {
                        step = evaluationStepList.Find(x => x.Id == childNode.InnerText);
                    }
                    if (childNode.Name == "params")
                    {
                        paramListNode = childNode;
                    }
                }
                // Nodes with no matching step or no params element are skipped, leaving that
                // step's Params as the helper produced it.
                if (step != null && paramListNode != null)
                {
                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    // Every child of params becomes one entry named by its element and valued by
                    // its text, so all restored values are strings whatever type was saved.
                    foreach (XmlNode param in paramListNode)
                    {
                        // Add throws ArgumentException on a repeated element name; files written
                        // by SerializerToFile cannot contain one, since dictionary keys are
                        // unique.
                        dic.Add(param.Name, param.InnerText);
                    }
                    step.Params = dic;
                }
            }
            return evaluationStepList;
        }
        #endregion
    }
    #endregion
    #region 字典操作
    /// <summary>
    /// 字典帮助类
    /// </summary>
    public static class DicHelper
    {
        /// <summary>
        /// 获取字典中的值
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static object GetValue(Dictionary<string, object> dic,string key)
        {
            // A null dictionary and a missing key both yield an empty string, so callers cannot
            // tell an absent key from one stored as ""; a null key with a non-null dictionary
            // throws ArgumentNullException from ContainsKey.
            if (dic == null)
            {
                return "";
            }
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Inserts or overwrites the key; returns false only when the dictionary is null, and true
        /// after every write.
        /// </summary>
        public static bool SetValue(Dictionary<string, object> dic,string key, object value)
        {
            if (dic == null)
            {
                return false;
            }
            if (dic.ContainsKey(key))
            {
                dic[key] = value;
            }
            else
            {
                dic.Add(key, value);
            }
            return true;
        }
    }
    #endregion
    #region 常量集合
    /// <summary>
    /// 专家类型
    /// </summary>
    public static class ExpertType
    {
        /// <summary>
        /// 所有专家
        /// </summary>
        public static readonly string 所有专家 = "00";
        /// <summary>
        /// 专家组长
        /// </summary>
        public static readonly string 专家组长 = "01";
        /// <summary>
        /// 项目经理
        /// </summary>
        public static readonly string 项目经理 = "02";
        /// <summary>
        /// 指定专家
        /// </summary>
        public static readonly string 指定专家 = "03";
        /// <summary>
        /// 按评标角色
        /// </summary>
        public static readonly string 按评标角色 = "04";
        /// <summary>
        /// 商务技术专家 
        /// 主要服务商提出的
        /// </summary>
        public static readonly string 商务技术专家 = "04";
        /// <summary>
        /// 按评审要素分组
        /// </summary>
        public static readonly string 按评审要素分组 = "05";
    }

    /// <summary>
    /// 入围入选类型
    /// </summary>
    public static class PassType
    {
        /// <summary>
        /// 全部入围
        /// </summary>
        public static readonly string 全部入围 = "00";
        /// <summary>
        /// 筛选入围
        /// </summary>
        public static readonly string 筛选入围 = "01";
        /// <summary>
        /// 一票否决
        /// </summary>
        public static readonly string 一票否决 = "00";
        /// <summary>
        /// 少数服从多数
        /// </summary>
        public static readonly string 少数服从多数 = "01";
    }

    /// <summary>
    /// 评审步骤类型
    /// </summary>
    public static class EvalStepType
    {
        /// <summary>
        /// 签到
        /// </summary>
        public static readonly string 签到 = "01";
        /// <summary>
        /// 特征码检查
        /// </summary>
        public static readonly string 特征码检查 = "02";
        /// <summary>
        /// 符合性评审
        /// </summary>
        public static readonly string 符合性评审 = "04";
        /// <summary>
        /// 价格评审
        /// </summary>
        public static readonly string 价格评审 = "06";
        /// <summary>
        /// 多轮报价
        /// </summary>
        public static readonly string 多轮报价 = "13";
        /// <summary>
        /// 打分评审
        /// </summary>
        public static readonly string 打分评审 = "05";

        /// <summary>
        /// 打分评审 新定档规则
        /// </summary>
        public static readonly string 打分评审_定档规则 = "21";
        /// <summary>
        /// 推荐中标候选人
        /// </summary>
        public static readonly string 推荐中标候选人 = "07";
    }

    #endregion
    #region 指标实体

    /// <summary>
    /// 指标
    /// </summary>
    [XmlType("factor")]
    public class EvalStepFactor
    {
        /// <summary>
        /// 所属步骤ID
        /// </summary>
        [XmlIgnore]
        public string StepId { get; set; }
        /// <summary>
        /// 指标Id
        /// </summary>
        [XmlElement("factorId")]
        public string FactorId { get; set; }
        /// <summary>
        /// 指标编码
        /// </summary>
        [XmlElement("factorCode")]
        public string FactorCode { get; set; }
        /// <summary>
        /// 评审要素类型
        /// </summary>
        [XmlElement("factorType")]
        public string FactorType { get; set; }
    }

    /// <summary>
    /// 评审步骤项
    /// </summary>
    public class EvalStepItem
    {
        ///<summary>
        /// 步骤Id
        ///</summary>  
        public string Id { get; set; }

        ///<summary>
        /// 是否可以多选
        ///</summary>      
        public bool IsMulti { get; set; }

        ///<summary>
        /// 步骤名称
        ///</summary> 
        public string StepName { get; set; }        

        ///<summary>
        /// 命名空间
        ///</summary> 
        public string Namespace { get; set; }

        ///<summary>
        /// 类名称
        ///</summary> 
        public string ClassName { get; set; }
    }

    #endregion
}
