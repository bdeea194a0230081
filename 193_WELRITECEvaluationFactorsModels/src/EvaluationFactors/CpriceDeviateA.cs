namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 价格偏离体系A
    /// </summary>
    public class CpriceDeviateA : CbaseScore
    {
    }
}
