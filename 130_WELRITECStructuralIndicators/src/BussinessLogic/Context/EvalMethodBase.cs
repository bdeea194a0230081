/*
 * Abstract base for evaluation-method strategies that set up the main form for one method. An
 * EvalTypeBase creates a method object and calls Execute, which stores that type so Context can
 * reach its form. The three abstract hooks are later reached through the type for tree setup,
 * factor content and adding score factors.
 */
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    public abstract class EvalMethodBase
    {
        /// <summary>
        /// 评标类型
        /// </summary>
        protected EvalTypeBase _evalTypeBase;
        /// <summary>
        /// 评标因子树
        /// </summary>
        protected TreeViewOperating _treeViewOperating = new TreeViewOperating();
        /// <summary>
        /// 评标主窗体
        /// </summary>
        public FrmMain Context
        {
            // Valid only after Execute has stored _evalTypeBase; before that, reading Context
            // throws NullReferenceException.
            get { return _evalTypeBase.context; }
        }
        /// <summary>
        /// 执行方法
        /// </summary>
        /// <param name="evalTypeBase"></param>
        public virtual void Execute(EvalTypeBase evalTypeBase)
        {
            _evalTypeBase = evalTypeBase;
            // On a freshly loaded form, the first Execute only clears IsFirstLoad and leaves
            // buttons and the method value unchanged; later calls apply the full default setup.
            if (evalTypeBase.context.IsFirstLoad)
            {
                evalTypeBase.context.IsFirstLoad = false;
                return;
            }
            evalTypeBase.context.btnComplianceFactors.Visible = true;
            evalTypeBase.context.btnScoreFactors.Visible = true;
            evalTypeBase.context.btnPriceFactors.Visible = true;
            _treeViewOperating = new TreeViewOperating();
            // This records DefaultMethod even when a subclass such as ExpertGroup11Method calls
            // this base.
            evalTypeBase.context._evalMethod = EvalMethodEnum.DefaultMethod;
        }

        public abstract void InitTreeOperator(Factor factorTypeClassName);
        public abstract void InitFactorContent(Factor factorTypeClassName);
        public abstract void AddNewScoreFactor(Factor factorTypeClassName);

    }
}
