namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 推荐中标候选人步骤
    /// </summary>
    public class FrmCandidate : FrmSimpleStep
    {
        public FrmCandidate(EvalStep evaluationStep)
            : base(evaluationStep, EvalStepType.推荐中标候选人, "推荐中标候选人")
        {
        }
    }
}
