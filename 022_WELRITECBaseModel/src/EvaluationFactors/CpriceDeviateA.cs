/*
 * Scoring type that adds nothing to CbaseScore and serializes exactly its inherited members.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CpriceDeviateA : CbaseScore
    {
    }
}
