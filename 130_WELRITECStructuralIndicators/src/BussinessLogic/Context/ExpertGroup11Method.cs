/*
 * Method for expert group 11, built on DefaultMethod. Execute first applies the base setup. On the
 * form's first load the base returns early, but the code below still runs. It then records Group11
 * on the form and calls ControlOperator, then ControlText, on the compliance, BOQ, price and score
 * trees.
 */
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 评审因素树形控件基本显示内容
    /// [参考开发资料 A.13.3 专家管理系统—A.13.2.2国有资金项目评审因素树形控件显示“大类”]
    /// </summary>
    public class ExpertGroup11Method : DefaultMethod
    {
        /// <summary>
        /// 真正实现--方法在该方法内实现
        /// </summary>
        public override void Execute(EvalTypeBase evalTypeBase)
        {
            base.Execute(evalTypeBase);
            // Context is usable here because base.Execute has just stored evalTypeBase.
            this.Context._expertNum = ExpertGroupEnum.Group11;
            evalTypeBase.context.ControlOperator(evalTypeBase.context.tvComplianceFactors);
            evalTypeBase.context.ControlOperator(evalTypeBase.context.tvBOQFactors);
            evalTypeBase.context.ControlOperator(evalTypeBase.context.tvPriceFactors);
            evalTypeBase.context.ControlOperator(evalTypeBase.context.tvScoreFactors);

            evalTypeBase.context.ControlText(evalTypeBase.context.tvComplianceFactors);
            evalTypeBase.context.ControlText(evalTypeBase.context.tvBOQFactors);
            evalTypeBase.context.ControlText(evalTypeBase.context.tvPriceFactors);
            evalTypeBase.context.ControlText(evalTypeBase.context.tvScoreFactors);

        }


        /// <summary>
        /// 初始化评审因素编辑界面
        /// </summary>
        /// <param name="factor">评审因素</param>
        public override void InitFactorContent(Factor factor)
        {
        }
    }
}
