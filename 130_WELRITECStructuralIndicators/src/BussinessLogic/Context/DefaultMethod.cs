/*
 * Generic evaluation method created by EvalTypeBase.InitialEvalMethod. It keeps the base Execute
 * and does nothing for tree or content setup. It adds a score factor as a "新建节点" child under
 * whichever node is selected in the score-factor tree.
 */
using Comm.Library;
using ObjectListViewEx;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 默认的业务上下文方法--通用
    /// </summary>
    public class DefaultMethod : EvalMethodBase
    {
        public override void InitTreeOperator(Factor factorTypeClassName) { }

        public override void InitFactorContent(Factor factorTypeClassName) { }

        public override void AddNewScoreFactor(Factor factorTypeClassName)
        {
            Context.TreeViewOperatingInstance
                .AddNewSubNode(Context.tvScoreFactors, Context.tvScoreFactors.SelectedObject as Factor, "新建节点", "", "", "");
        }
    }
}
