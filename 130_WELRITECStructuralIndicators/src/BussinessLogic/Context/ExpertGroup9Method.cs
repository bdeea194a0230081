/*
 * Method for expert group 9, derived directly from EvalMethodBase. Execute applies the base setup,
 * which returns early on first load without stopping the lines below. It then records Group9 and
 * runs ControlOperator and then ControlText on the compliance, BOQ, price and score trees. Unlike
 * groups 7 and 11, it has no DefaultMethod behaviour to inherit.
 */
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 评审因素树形控件基本显示内容
    /// [参考开发资料 A.13.3 专家管理系统—A.13.2.2国有资金项目评审因素树形控件显示“大类”]
    /// </summary>
    public class ExpertGroup9Method : EvalMethodBase
    {
        /// <summary>
        /// 真正实现--方法在该方法内实现
        /// </summary>
        public override void Execute(EvalTypeBase evalTypeBase)
        {
            base.Execute(evalTypeBase);
            // Context is usable here because base.Execute has just stored evalTypeBase.
            this.Context._expertNum = ExpertGroupEnum.Group9;
            evalTypeBase.context.ControlOperator(evalTypeBase.context.tvComplianceFactors);
            evalTypeBase.context.ControlOperator(evalTypeBase.context.tvBOQFactors);
            evalTypeBase.context.ControlOperator(evalTypeBase.context.tvPriceFactors);
            evalTypeBase.context.ControlOperator(evalTypeBase.context.tvScoreFactors);

            evalTypeBase.context.ControlText(evalTypeBase.context.tvComplianceFactors);
            evalTypeBase.context.ControlText(evalTypeBase.context.tvBOQFactors);
            evalTypeBase.context.ControlText(evalTypeBase.context.tvPriceFactors);
            evalTypeBase.context.ControlText(evalTypeBase.context.tvScoreFactors);

        }

        public override void InitTreeOperator(Factor factorTypeClassName) { }
        /// <summary>
        /// 初始化评审因素编辑界面
        /// </summary>
        /// <param name="factorTypeClassName">评审因素</param>
        public override void InitFactorContent(Factor factorTypeClassName)
        {
        }

        /// <summary>
        /// Adds no node, so asking for a new score factor does nothing under this method.
        /// </summary>
        public override void AddNewScoreFactor(Factor factorTypeClassName) { }
    }

}
