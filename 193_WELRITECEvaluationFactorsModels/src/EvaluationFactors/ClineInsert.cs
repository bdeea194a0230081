namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 线性插入偏离类法、 相对值
    /// </summary>
    public class ClineInsert : CbaseScore
    {
    }
}
