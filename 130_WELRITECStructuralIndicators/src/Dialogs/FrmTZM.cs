namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 特征码检查步骤
    /// </summary>
    public class FrmTZM : FrmSimpleStep
    {
        public FrmTZM(EvalStep evaluationStep)
            : base(evaluationStep, EvalStepType.特征码检查, "特征码检查")
        {
        }
    }
}
