namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 按权重计算的均价
    /// </summary>
    public class CavgPriceByWeight : CBasePrice
    {
    }
}
