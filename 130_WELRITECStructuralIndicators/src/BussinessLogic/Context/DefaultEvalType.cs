/*
 * Default evaluation type, used when platform evaluation is off or the configured platform class
 * can't be created. It shows the price-factor button and hides the BOQ button and the
 * method-selection panel. It runs the base DefaultMethod setup and passes new score factors on to
 * that method object.
 */
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 默认的定制类
    /// </summary>
    public class DefaultEvalType : EvalTypeBase
    {
        public override void InitialCustomComponent(FrmMain frm)
        {
            // context must be set first, because the list and score-grid setup that
            // EvalTypeContext calls next reads it.
            context = frm;
            context.btnPriceFactors.Visible = true;
            context.btnBOQ.Visible = false;
            context.pnlExSelectEvaluationMethod.Visible = false;
        }

        public override void InitialEvalMethod()
        {
            base.InitialEvalMethod();
        }

        public override void InitTreeOperator(Factor factorTypeClassName) { }

        public override void InitFactorContent(Factor factorTypeClassName) { }

        public override void AddNewScoreFactor(Factor factorTypeClassName)
        {
            // evalMethodBase is assigned only by InitialEvalMethod, so that call must come before
            // this one.
            evalMethodBase.AddNewScoreFactor(factorTypeClassName);
        }
    }
}
