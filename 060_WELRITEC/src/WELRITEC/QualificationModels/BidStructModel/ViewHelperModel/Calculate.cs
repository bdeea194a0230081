/*
 * Describes one calculation rule mapped to a calculate XML element: the names of two source
 * controls, the name of the control that gets the result, and the calculation method name, which
 * is a public field rather than a property.
 */
namespace WELRITEC.QualificationModels.BidStructModel.ViewHelperModel
{
    /// <summary>
    /// CalcWay starts as "Divide", so an XmlSerializer load keeps that value whenever the XML has
    /// no calcWay element.
    /// </summary>
    [System.Xml.Serialization.XmlType("calculate")]
    public class Calculate
    {
        /// <summary>
        /// 左侧控件名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("leftControlName")]
        public string LeftControlName { get; set; }

        /// <summary>
        /// 右侧控件名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("rightControlName")]
        public string RightControlName { get; set; }

        /// <summary>
        /// 结果控件名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("resultControlName")]
        public string ResultControlName { get; set; }

        /// <summary>
        /// 计算方法名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("calcWay")]
        public string CalcWay = "Divide";
    }
}
