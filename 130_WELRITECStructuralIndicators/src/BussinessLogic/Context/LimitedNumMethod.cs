/*
 * Limited-quantity method. Execute stores the type and clears the first-load flag without
 * returning early. It then shows the score-factor button and records LimitedNumMethod. Because it
 * doesn't call the base Execute, the other factor buttons keep their current visibility.
 * Exceptions are written to the log instead of being raised. Adding a score factor puts a "新建节点"
 * child under the selected score node.
 */
using System;
using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 有限数量制-可以设置可选工程量清单的项数及允许增加的项数【A.4.5】
    /// </summary>
    public class LimitedNumMethod : EvalMethodBase
    {

        /// <summary>
        /// 有限数量制-可以设置可选工程量清单的项数及允许增加的项数【A.4.5】
        /// </summary>
        /// <param name="evalTypeBase"></param>
        public override void Execute(EvalTypeBase evalTypeBase)
        {
            try
            {
                _evalTypeBase = evalTypeBase;
                // Unlike the base class, the first-load case still continues to the rest of the
                // setup.
                if (evalTypeBase.context.IsFirstLoad)
                {
                    evalTypeBase.context.IsFirstLoad = false;
                }
                evalTypeBase.context.btnScoreFactors.Visible = true;
                evalTypeBase.context._evalMethod = EvalMethodEnum.LimitedNumMethod;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        public override void InitTreeOperator(Factor factorTypeClassName) { }

        public override void InitFactorContent(Factor factorTypeClassName) { }

        public override void AddNewScoreFactor(Factor factorTypeClassName)
        {
            Context.TreeViewOperatingInstance
                .AddNewSubNode(Context.tvScoreFactors, Context.tvScoreFactors.SelectedObject as Factor, "新建节点", "", "", "");
        }
    }
}
