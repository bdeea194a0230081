/*
 * Base of CavgPrice and CevaluationPrice. It is a separate type from CbasePrice.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CBasePrice
    {
        public string _basePricePoint = "";
    }
}
