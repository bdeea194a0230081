/*
 * Sets up the main form for this evaluation type and loads the chosen evaluation method.
 * InitialCustomComponent must run first because it stores the form in context, which every other
 * method reads. It also hides several optional sections and relabels the factor buttons, depending
 * on whether this is prequalification. Loading a method finds the combo box's selected key in the
 * "name" column of the first table of ds. A type is then built from that row's "class" and "para"
 * columns by reflection and run with Execute(this). A user's change of method goes through a
 * confirmation dialog first, and isChangeMethod carries that answer to the index-change handler.
 */
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Model;
using System;
using System.Linq;
using System.Windows.Forms;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using KeyValuePairItem = WELRITEC.TenderStructure.Models.KeyValuePairItem;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 工程建设服务-施工监理
    /// </summary>
    public class NORRETRAServiceEvalType : EvalTypeBase
    {
        int lastSelectedIndex = -1;
        bool firstLoad = true;
        bool isChangeMethod = false;

        public override void InitialCustomComponent(FrmMain frm)
        {
            this.context = frm;

            Consts.IsShowDefaultIndicatorsTemplate = false;
            Consts.IsShowExpertGroup = false;
            Consts.IsShowEnterpriseAptitude = false;
            Consts.IsShowScoreRange = false;
            Consts.IsShowScoreOffset = false;
            Consts.IsShowTitle = false;

            context.pnlExSelectEvaluationMethod.Visible = true;
            context.btnBOQ.Visible = false;

            // Prequalification has no price-review step, so its button is hidden and only two
            // captions change.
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

        public override void InitialEvalMethod()
        {
            if (context.cbxEvalMethod.Items.Count > 0)
            {
                // The handlers are detached so that setting SelectedValue in code does not start
                // the confirmation or reload. They are attached again below even when loading
                // fails, because the catch only logs the error.
                context.cbxEvalMethod.SelectedIndexChanged -= new EventHandler(cbxEvalMethod_SelectedIndexChanged);
                context.cbxEvalMethod.SelectionChangeCommitted -= new EventHandler(cbxEvalMethod_SelectionChangeCommitted);

                try
                {
                    // The enum value is formatted to two digits, so 3 becomes "03".
                    context.cbxEvalMethod.SelectedValue = ((int)context._evalMethod).ToString("00");
                    // If no item has that value, SelectedValue stays null and the first item is
                    // used instead.
                    if (context.cbxEvalMethod.SelectedValue == null)
                    {
                        context.cbxEvalMethod.SelectedIndex = 0;
                    }

                    ComboBox comboBox = context.cbxEvalMethod;
                    // Select(...)[0] throws when no row has that name. Here the catch below
                    // absorbs that exception.
                    var row = ds.Tables[0].Select("name='" + ((KeyValuePairItem)comboBox.SelectedItem).Key + "'")[0];
                    object[] _args = null;
                    // An empty "para" leaves _args null, so the parameterless constructor is used.
                    // Otherwise a value such as "a,b" becomes two string constructor arguments.
                    if (row["para"].ToString() != "")
                    {
                        _args = row["para"].ToString().Split(',');
                    }
                    var assemblyName = typeof(EvalTypeBase).Assembly.GetName().Name;
                    // The type must sit in EvalTypeBase's namespace and assembly, and the name is
                    // matched case-sensitively because ignoreCase is false.
                    var typeName = string.Format("{0}.{1}", typeof(EvalTypeBase).Namespace, row["class"].ToString());
                    evalMethodBase = (EvalMethodBase)System.Reflection.Assembly.Load(assemblyName).CreateInstance(typeName, false, System.Reflection.BindingFlags.Default, null, _args, null, null);
                    evalMethodBase.Execute(this);

                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message);
                }

                context.cbxEvalMethod.SelectionChangeCommitted += new EventHandler(cbxEvalMethod_SelectionChangeCommitted);
                context.cbxEvalMethod.SelectedIndexChanged += new EventHandler(cbxEvalMethod_SelectedIndexChanged);


            }
        }

        private void cbxEvalMethod_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //已经选定的评标办法与要切换的评标办法一致
            if (context.cbxEvalMethod.SelectedValue.ToString().PadLeft(2, '0') == ((int)context._evalMethod).ToString("00"))
            {
                isChangeMethod = false;
                return;
            }

            var dr = WELRITEC.FrmMessageBox.FrmMessage.Show("是否切换评标方法？", WELRITEC.BaseLibrary.FrmMessageType.YesNo);

            if (dr != DialogResult.Yes)
            {
                isChangeMethod = false;
                // Restoring the old value raises SelectedIndexChanged, but isChangeMethod is
                // already false, so no reload happens.
                context.cbxEvalMethod.SelectedValue = ((int)context._evalMethod).ToString("00");
                return;
            }
            // Nothing clears this flag after the reload, so it stays true until the next commit.
            isChangeMethod = true;
        }

        private void cbxEvalMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a selection the user confirmed reaches the reflection load below.
            if (!isChangeMethod)
            {
                return;
            }
            // The sender must be a ComboBox whose items are KeyValuePairItem, otherwise the next
            // line throws.
            var cmb = sender as ComboBox;
            var row = ds.Tables[0].Select("name='" + ((KeyValuePairItem)cmb.SelectedItem).Key + "'")[0];
            object[] _args = null;
            if (row["para"].ToString() != "")
            {
                _args = row["para"].ToString().Split(',');
            }
            var assemblyName = typeof(EvalTypeBase).Assembly.GetName().Name;
            var typeName = string.Format("{0}.{1}", typeof(EvalTypeBase).Namespace, row["class"].ToString());
            evalMethodBase = (EvalMethodBase)System.Reflection.Assembly.Load(assemblyName).CreateInstance(typeName, false, System.Reflection.BindingFlags.Default, null, _args, null, null);
            evalMethodBase.Execute(this);
        }

        #region 基本上所有类型的  都相同  抽出去 或 不抽去

        #region Tree操作
        /// <summary>
        /// Does nothing for this evaluation type.
        /// </summary>
        public override void InitTreeOperator(Factor factorTypeClassName)
        {
        }
        #endregion

        #region 编辑区域初始化
        /// <summary>
        /// A factor with a null or empty PId is top-level and shows the weight and score-type
        /// panels, while child factors hide them.
        /// </summary>
        public override void InitFactorContent(Factor factorTypeClassName)
        {
            //通用初始化 列表指标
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
        #endregion

        #region 新增指标
        /// <summary>
        /// This is a no-op until a method has been assigned to evalMethodBase.
        /// </summary>
        public override void AddNewScoreFactor(Factor factorTypeClassName)
        {
            if (evalMethodBase != null)
            {
                evalMethodBase.AddNewScoreFactor(factorTypeClassName);
            }
        }
        #endregion






        #endregion
    }
}
