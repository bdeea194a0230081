namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 多轮报价步骤
    /// </summary>
    public class FrmDLBJ : FrmSimpleStep
    {
        public FrmDLBJ(EvalStep evaluationStep)
            : base(evaluationStep, EvalStepType.多轮报价, "多轮报价")
        {
        }
    }
}
