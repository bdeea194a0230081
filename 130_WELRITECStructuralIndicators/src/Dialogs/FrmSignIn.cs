namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 签到步骤
    /// </summary>
    public class FrmSignIn : FrmSimpleStep
    {
        public FrmSignIn(EvalStep evaluationStep)
            : base(evaluationStep, EvalStepType.签到, "签到")
        {
        }
    }
}
