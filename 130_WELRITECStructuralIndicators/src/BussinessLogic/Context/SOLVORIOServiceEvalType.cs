/*
 * Prepares the main form for one evaluation type and swaps in an evaluation-method object chosen
 * from a combo box. InitialCustomComponent must run first, because it stores the form in context,
 * which every other member dereferences; it sets the button captions and visibility but leaves the
 * Consts display flags alone. InitialEvalMethod then selects the entry for context._evalMethod,
 * builds the matching EvalMethodBase by reflection from a row of ds and runs it. Later user picks
 * go through two handlers linked by isChangeMethod: one asks for confirmation, and the other
 * rebuilds the method only when confirmed.
 */
using WELRITEC.StructuralIndicators.Model;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.BaseLibrary;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using KeyValuePairItem = WELRITEC.TenderStructure.Models.KeyValuePairItem;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    public class SOLVORIOServiceEvalType : EvalTypeBase
    {
        public override void InitialCustomComponent(FrmMain frm)
        {
            context = frm;

            // Shown here, but hidden again below in prequalification mode.
            context.btnPriceFactors.Visible = true;
            context.btnBOQ.Visible = false;
            context.pnlExSelectEvaluationMethod.Visible = true;

            // Only the ordinary branch writes the Consts name fields; in prequalification they
            // keep earlier values.
            if (Consts.IsPrequalification)
            {
                context.btnComplianceFactors.Text = "符合性指标";
                context.btnScoreFactors.Text = "打分指标";
                context.btnPriceFactors.Visible = false;
            }
            else
            {
                context.btnComplianceFactors.Text = "符合性指标";
                context.btnScoreFactors.Text = "打分指标";
                context.btnPriceFactors.Text = "价格指标";
                Consts.ScoreFactorsName = "打分指标";
                Consts.PriceFactorsName = "价格指标";
                Consts.ComplianceFactorsName = "符合性指标";
                context.btnPriceFactors.Visible = true;
            }
           
        }

        public override void InitialEvalMethod()
        {
            if (context.cbxEvalMethod.Items.Count > 0)
            {
                // Detaching first stops the programmatic selection below from prompting or
                // rebuilding. Removing an absent handler does nothing, and both are re-added at
                // the end, so repeated calls do not stack subscriptions.
                context.cbxEvalMethod.SelectedIndexChanged -= new EventHandler(cbxEvalMethod_SelectedIndexChanged);
                context.cbxEvalMethod.SelectionChangeCommitted -= new EventHandler(cbxEvalMethod_SelectionChangeCommitted);


                try
                {
                    // Values are two-digit strings, so an _evalMethod of 2 selects "02"; with no
                    // matching item, the value reads null and index 0 is used.
                    context.cbxEvalMethod.SelectedValue = ((int)context._evalMethod).ToString("00");
                    if (context.cbxEvalMethod.SelectedValue == null)
                    {
                        context.cbxEvalMethod.SelectedIndex = 0;
                    }

                    ComboBox evalTypeListCmb = context.cbxEvalMethod as ComboBox;

                    var type = ds.Tables[0].Select("name='" + (evalTypeListCmb.SelectedItem as KeyValuePairItem).Key + "'")[0];
                    object[] para = null;
                    // An empty para column uses the parameterless constructor; otherwise "a,b"
                    // becomes two string arguments.
                    if (type["para"].ToString() != "")
                    {
                        para = type["para"].ToString().Split(',');
                    }
                    string asmName = typeof(EvalTypeBase).Assembly.GetName().Name;
                    // The class name is resolved within EvalTypeBase's namespace and assembly. If
                    // it is unknown, CreateInstance returns null, Execute throws into the catch,
                    // and evalMethodBase remains null.
                    string className = string.Format("{0}.{1}", typeof(EvalTypeBase).Namespace, type["class"].ToString());
                    evalMethodBase = (EvalMethodBase)(Assembly.Load(asmName)).CreateInstance(className, false, BindingFlags.Default, null, para, null, null);

                    evalMethodBase.Execute(this);
                }
                catch (Exception ex)
                {
                    // Only the message is logged, and the handlers are reattached anyway.
                    LogHelper.WriteLog(ex.Message);
                }

                context.cbxEvalMethod.SelectionChangeCommitted += new EventHandler(cbxEvalMethod_SelectionChangeCommitted);
                context.cbxEvalMethod.SelectedIndexChanged += new EventHandler(cbxEvalMethod_SelectedIndexChanged);
            }
        }
        
        //当评标方法下拉框被修改时
        private void cbxEvalMethod_SelectionChangeCommitted(object sender, EventArgs e)
        {

            DialogResult result;
            // Padding lets a value of "2" match the current "02"; choosing the method already in
            // use needs no prompt.
            if (context.cbxEvalMethod.SelectedValue.ToString().PadLeft(2, '0') == ((int)context._evalMethod).ToString("00"))
            {
                isChangeMethod = false;
                return;
            }
            
            result = FrmMessage.Show("是否切换评标方法？", FrmMessageType.Question);
            if (result != DialogResult.Yes)
            {
                isChangeMethod = false;
                // Declining restores the current method; the index change this causes is ignored
                // because isChangeMethod is false.
                context.cbxEvalMethod.SelectedValue = ((int)context._evalMethod).ToString("00");
                return;
            }
            
            isChangeMethod = true;
        }

        private void cbxEvalMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While isChangeMethod is false, every index change, whether user or programmatic,
            // stops here.
            if (!isChangeMethod)
            {
                return;
            }

            //创建一个实例

            ComboBox evalTypeListCmb = sender as ComboBox;
            
            // Same lookup and reflection as InitialEvalMethod, taking the item from sender;
            // without a catch here, a missing row or class throws out of the handler.
            var type = ds.Tables[0].Select("name='" + (evalTypeListCmb.SelectedItem as KeyValuePairItem).Key + "'")[0];
            object[] para = null;
            if (type["para"].ToString() != "")
            {
                para = type["para"].ToString().Split(',');
            }
            string asmName = typeof(EvalTypeBase).Assembly.GetName().Name;
            string className = string.Format("{0}.{1}", typeof(EvalTypeBase).Namespace, type["class"].ToString());
            evalMethodBase = (EvalMethodBase)(Assembly.Load(asmName)).CreateInstance(className, false, BindingFlags.Default, null, para, null, null);
            evalMethodBase.Execute(this);
        }
        #region 特有的实现
        private int lastSelectedIndex = -1;
        private bool firstLoad = true;
        /// <summary>
        /// Shared by the two handlers; it starts false, so nothing is rebuilt until a confirmed
        /// change.
        /// </summary>
        private bool isChangeMethod = false;
        #endregion 特有的实现

        public override void InitTreeOperator(Factor factorTypeClassName)
        {
        }

        public override void InitFactorContent(Factor factorTypeClassName)
        {
            // A null or empty PId marks a top-level factor, which shows the weight and score-type
            // panels; child factors hide them.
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
            // Forwarding is skipped until a method object exists, such as before InitialEvalMethod
            // succeeds.
            if (evalMethodBase != null)
            {
                evalMethodBase.AddNewScoreFactor(factorTypeClassName);
            }
        }
    }
}
