/*
 * Method that leaves only the compliance factors visible. Execute shows the compliance button and
 * hides the score and price buttons. It opens the compliance page through its click handler and
 * records QualifiedMethod. It runs even on first load and logs any exception. Adding a score
 * factor puts a "新建节点" child under the selected score node.
 */
using Comm.Library;
using System;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 合格制
    /// </summary>
    public class QualifiedMethod : EvalMethodBase
    {
        public override void Execute(EvalTypeBase evalTypeBase)
        {
            try
            {
                _evalTypeBase = evalTypeBase;
                if (evalTypeBase.context.IsFirstLoad)
                {
                    evalTypeBase.context.IsFirstLoad = false;
                }
                evalTypeBase.context.btnComplianceFactors.Visible = true;
                evalTypeBase.context.btnScoreFactors.Visible = false;
                evalTypeBase.context.btnPriceFactors.Visible = false;
                // Called with null sender and arguments, before _evalMethod is updated, so the
                // handler sees the previous method value.
                evalTypeBase.context.btnComplianceFactors_Click(null, null);
                evalTypeBase.context._evalMethod = EvalMethodEnum.QualifiedMethod;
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
