namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 绝对值算法
    /// </summary>
    public class Cabsolute : CbaseScore
    {
    }
}
