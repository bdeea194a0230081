/*
 * Lowest-bid method. Execute shows the compliance and score buttons and hides the price button. It
 * then opens the compliance page by calling the form's click handler directly and records
 * MinBidMethod. It runs fully even on first load and logs any exception. New score factors go
 * under the selected score-tree node.
 */
using Comm.Library;
using ObjectListViewEx;
using System;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 最低投标价法（合理低价法）【A.4.6】
    /// </summary>
    public class MinBidMethodRALVOBEX : EvalMethodBase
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
                evalTypeBase.context.btnScoreFactors.Visible = true;
                evalTypeBase.context.btnPriceFactors.Visible = false;
                // The handler is called with null sender and arguments, so it must not read them.
                // Because _evalMethod is set only afterwards, the handler sees the previous value.
                evalTypeBase.context.btnComplianceFactors_Click(null, null);
                evalTypeBase.context._evalMethod = EvalMethodEnum.MinBidMethod;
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
