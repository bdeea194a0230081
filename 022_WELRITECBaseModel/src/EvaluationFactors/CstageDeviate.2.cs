/*
 * Holds stage deviation scoring settings: an absolute deviation type and base score B as XML
 * elements, plus four public underscore fields that XmlSerializer also writes under their own
 * names.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CstageDeviate
  {
    private string _absoluteType = "";
    private string _defaultScore = "";

    public string _minuend = "";
    public string _subtrahend = "";
    public string _divisor = "";
    public string _priceScorePoint = "";

    /// <summary>
    /// 计分基础--绝对偏差类型
    /// </summary>
    [XmlElement(ElementName = "absoluteType")]
    public string AbsoluteType
    {
      get { return _absoluteType; }
      set { _absoluteType = value; }
    }

    /// <summary>
    /// 计分基础--基准分值B
    /// </summary>
    [XmlElement(ElementName = "defaultScore")]
    public string DefaultScore
    {
      get { return _defaultScore; }
      set { _defaultScore = value; }
    }
  }
}
