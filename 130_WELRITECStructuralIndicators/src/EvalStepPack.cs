using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 一个标段的评审步骤（EvaluationSteps.xml 中每个标段一项）。
    /// Written from 130's uses (FrmMain, FrmESMain; no part declares it): the pack's id, code, name and its steps,
    /// read from and written to the steps file; each step's extra parameters are kept as EvalStep's own file keeps
    /// them (a params element in the step).
    /// </summary>
    [XmlType("evalStepPack")]
    public class EvalStepPack
    {
        private const string Root = "evalStepPackModel";

        [XmlElement("packId")]
        public string PackId { get; set; }

        [XmlElement("packCode")]
        public string PackCode { get; set; }

        [XmlElement("packName")]
        public string PackName { get; set; }

        [XmlArray("evaluationStepModel")]
        [XmlArrayItem("evaluationStep")]
        public List<EvalStep> EvalStepList { get; set; }

        /// <summary>
        /// 将各标段的评审步骤保存到文件
        /// </summary>
        public static void SerializerToFile(List<EvalStepPack> evalStepPackList, string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            XmlElement root = doc.CreateElement(Root);
            doc.AppendChild(root);
            foreach (EvalStepPack pack in evalStepPackList)
            {
                XmlElement packNode = doc.CreateElement("evalStepPack");
                AppendText(doc, packNode, "packId", pack.PackId);
                AppendText(doc, packNode, "packCode", pack.PackCode);
                AppendText(doc, packNode, "packName", pack.PackName);
                // The steps as EvalStep writes them (its params included).
                XmlDocument steps = new XmlDocument();
                steps.LoadXml(EvalStep.SerializerToFile(pack.EvalStepList ?? new List<EvalStep>(), null));
                packNode.AppendChild(doc.ImportNode(steps.DocumentElement, true));
                root.AppendChild(packNode);
            }
            doc.Save(fileName);
        }

        /// <summary>
        /// 从文件读取各标段的评审步骤
        /// </summary>
        public static List<EvalStepPack> DeserializerFromFile(string fileName)
        {
            List<EvalStepPack> list = new List<EvalStepPack>();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);
            foreach (XmlNode packNode in doc.SelectNodes("/" + Root + "/evalStepPack"))
            {
                EvalStepPack pack = new EvalStepPack
                {
                    PackId = packNode.SelectSingleNode("packId")?.InnerText,
                    PackCode = packNode.SelectSingleNode("packCode")?.InnerText,
                    PackName = packNode.SelectSingleNode("packName")?.InnerText,
                    EvalStepList = new List<EvalStep>()
                };
                XmlNode steps = packNode.SelectSingleNode("evaluationStepModel");
                if (steps != null)
                {
                    // Read back through EvalStep's own reader, which restores the params.
                    string temp = Path.GetTempFileName();
                    try
                    {
                        File.WriteAllText(temp, steps.OuterXml);
                        pack.EvalStepList = EvalStep.DeserializerFromFile(temp) ?? new List<EvalStep>();
                    }
                    finally
                    {
                        File.Delete(temp);
                    }
                }
                list.Add(pack);
            }
            return list;
        }

        private static void AppendText(XmlDocument doc, XmlElement parent, string name, string value)
        {
            XmlElement element = doc.CreateElement(name);
            element.InnerText = value ?? string.Empty;
            parent.AppendChild(element);
        }
    }
}
