/*
 * Price type with no members of its own, so its XML is exactly CBasicPrice's.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CavgPriceByWeight : CBasicPrice
    {
    }
}
