/*
 * Weighted average-price basis with no members beyond the inherited _basePricePoint field.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CavgPriceByWeight : CBasePrice
  {
  }
}
