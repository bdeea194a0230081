/*
 * Evaluation type for the RALVOBEXService platform, reached by name from EvalTypeContext.
 * InitialCustomComponent turns off several Consts display flags, shows the method-selection panel
 * and relabels the factor buttons for prequalification or normal bidding. InitialEvalMethod
 * selects the form's current method in cbxEvalMethod and finds that method's row in ds. It builds
 * the class named in the row's "class" column by reflection, passing the "para" column split on
 * commas as constructor arguments. Two combo-box events then let the user switch methods after
 * confirming, with lastSelectedIndex tracking the index already applied.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BaseLibrary;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Model;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using KeyValuePairItem = WELRITEC.TenderStructure.Models.KeyValuePairItem;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 质监中心定制类
    /// </summary>
    public class RALVOBEXServiceEvalType : EvalTypeBase
    {
        /// <summary>
        /// 执行自定义的构件
        /// </summary>
        /// <param name="frm"></param>
        public override void InitialCustomComponent(FrmMain frm)
        {
            context = frm;

            // These flags are set on Consts itself, not on this form, so they stay off for all
            // code that reads them.
            Consts.IsShowDefaultIndicatorsTemplate = false;
            Consts.IsShowExpertGroup = false;
            Consts.IsShowEnterpriseAptitude = false;
            Consts.IsShowScoreRange = false;
            Consts.IsShowScoreOffset = false;
            Consts.IsShowTitle = false;
            context.pnlExSelectEvaluationMethod.Visible = true;
            context.btnBOQ.Visible = false;

            // Prequalification hides the price button. Otherwise all three buttons and the
            // matching Consts names get the preliminary-review, non-price detailed and price
            // detailed labels.
            if (Consts.IsPrequalification)
            {
                context.btnComplianceFactors.Text = "符合性审查";
                context.btnScoreFactors.Text = "评分标准";
                context.btnPriceFactors.Visible = false;
            }
            else
            {
                context.btnComplianceFactors.Text = "初步评审";
                context.btnScoreFactors.Text = "非价格详评";
                context.btnPriceFactors.Text = "价格详评";

                Consts.ScoreFactorsName = "非价格详评";
                Consts.PriceFactorsName = "价格详评";

                Consts.ComplianceFactorsName = "初步评审";
                context.btnPriceFactors.Visible = true;
            }
        }

        /// <summary>
        /// -1 means no method has been applied yet, so any real first selection differs from it.
        /// </summary>
        private int lastSelectedIndex = -1;
        private bool firstLoad = true;

        public override void InitialEvalMethod()
        {
            // With no items, for example when the XML file was missing, no method object is
            // created, and AddNewScoreFactor then does nothing.
            if (context.cbxEvalMethod.Items.Count > 0)
            {
                // The handlers are detached so that setting SelectedValue below doesn't trigger
                // the confirm-and-switch logic. Removing a handler that isn't attached is
                // harmless, so repeated calls don't stack handlers.
                context.cbxEvalMethod.SelectedIndexChanged -= cbxEvalMethod_SelectedIndexChanged;
                context.cbxEvalMethod.SelectionChangeCommitted -= cbxEvalMethod_SelectionChangeCommitted;

                try
                {
                    // The enum's integer is formatted as two digits to match the XML value column;
                    // for example 3 becomes "03".
                    context.cbxEvalMethod.SelectedValue = ((int)(context._evalMethod)).ToString("00");
                    // If no item has that value, SelectedValue reads back as null and the first
                    // entry is used.
                    if (context.cbxEvalMethod.SelectedValue == null)
                    {
                        context.cbxEvalMethod.SelectedIndex = 0;
                    }
                    var cbx = context.cbxEvalMethod;

                    // Rows are matched by display name, not by value. If no row matches, [0]
                    // throws, the catch logs it, and the previous method object stays.
                    var dr = ds.Tables[0].Select("name='" + ((KeyValuePairItem)(cbx.SelectedItem)).Key + "'")[0];
                    object[] param = null;
                    // An empty "para" leaves param null, which selects the parameterless
                    // constructor. Otherwise each comma-separated piece is passed as a string, so
                    // "a,b" needs a constructor taking two string arguments.
                    if (dr["para"].ToString() != "")
                    {
                        var paramString = dr["para"].ToString().Split(',');
                        param = paramString;
                    }

                    var assemblyName = typeof(EvalTypeBase).Assembly.GetName().Name;
                    // "class" holds a bare class name resolved in this namespace and assembly. An
                    // unknown name makes CreateInstance return null, and the Execute call then
                    // throws into the catch.
                    var className = string.Format("{0}.{1}", typeof(EvalTypeBase).Namespace, dr["class"].ToString());
                    evalMethodBase = (EvalMethodBase)Assembly
                        .Load(assemblyName)
                        .CreateInstance(className, false, BindingFlags.Default, null, param, null, null);

                    // lastSelectedIndex records the index applied by this setup.
                    evalMethodBase.Execute(this);
                    lastSelectedIndex = cbx.SelectedIndex;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }

                // The handlers are re-attached even when setup failed, so the user can still pick
                // a method.
                context.cbxEvalMethod.SelectionChangeCommitted += cbxEvalMethod_SelectionChangeCommitted;
                context.cbxEvalMethod.SelectedIndexChanged += cbxEvalMethod_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 在兼容控件中评标方法change时，执行方法前弹框提示，是否确定
        /// 本事件在下拉框内选择改变之后，没有丢失焦点之前执行，和SelectedIndexChanged事件配合使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private  void cbxEvalMethod_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //若未更改评标办法选择或第一次加载，则不更改
            if (context.cbxEvalMethod.SelectedIndex == lastSelectedIndex)
            {
                return;
            }

            //否则进行提示
            var dlt = FrmMessage.Show("是否切换评标方法？", FrmMessageType.Confirm);
            // Any answer other than Yes counts as declining and restores the entry that was last
            // applied.
            if (dlt != DialogResult.Yes)
            {
                context.cbxEvalMethod.SelectedIndex = lastSelectedIndex;
            }
        }

        /// <summary>
        /// 评标方法change时，切换相应的行为类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private  void cbxEvalMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            //若未更改评标办法选择或第一次加载，则不更改
            if (context.cbxEvalMethod.SelectedIndex == lastSelectedIndex)
            {
                return;
            }

            // Recorded before the method is built, so later events for this same index are
            // ignored.
            lastSelectedIndex = context.cbxEvalMethod.SelectedIndex;

            var cbx = sender as ComboBox;

            //构造行为类
            var dr = ds.Tables[0].Select("name='" + ((KeyValuePairItem)(cbx.SelectedItem)).Key + "'")[0];
            // Same row lookup, argument split and reflective construction as in InitialEvalMethod.
            object[] param = null;
            if (dr["para"].ToString() != "")
            {
                var paramString = dr["para"].ToString().Split(',');
                param = paramString;
            }

            var assemblyName = typeof(EvalTypeBase).Assembly.GetName().Name;
            var className = string.Format("{0}.{1}", typeof(EvalTypeBase).Namespace, dr["class"].ToString());

            evalMethodBase = (EvalMethodBase)Assembly
                .Load(assemblyName)
                .CreateInstance(className, false, BindingFlags.Default, null, param, null, null);

            //执行相应行为类
            evalMethodBase.Execute(this);
        }
        public override void InitTreeOperator(Factor factorTypeClassName) { }

        public override void InitFactorContent(Factor factorTypeClassName)
        {
            // Only factors whose PId is null or empty show the weight and factor-type panels; all
            // others hide them.
            if (string.IsNullOrEmpty(factorTypeClassName.PId))
            {
                context._ctrlScoreFactor.pnlExWeight.Visible = true;
                context._ctrlScoreFactor.pnlExScoreFactorType.Visible = true;
            }
            else
            {
                context._ctrlScoreFactor.pnlExWeight.Visible = false;
                context._ctrlScoreFactor.pnlExScoreFactorType.Visible = false;
            }
        }

        public override void AddNewScoreFactor(Factor factorTypeClassName)
        {
            // The null check covers the case where InitialEvalMethod created no method, such as an
            // empty combo box.
            if(evalMethodBase != null)
            evalMethodBase.AddNewScoreFactor(factorTypeClassName);
        }
    }
}
