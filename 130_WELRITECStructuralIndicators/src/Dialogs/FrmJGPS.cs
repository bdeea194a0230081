using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 价格评审步骤：名称、说明和本步骤评审的价格指标。
    /// </summary>
    public class FrmJGPS : FrmSimpleStep
    {
        private readonly CheckedListBox clbFactors;
        private readonly List<Factor> _canSelectFactors;

        public FrmJGPS(List<Factor> canSelectFactors, EvalStep evaluationStep)
            : this(canSelectFactors, null, evaluationStep)
        {
        }

        public FrmJGPS(List<Factor> canSelectFactors, List<Factor> selectedFactors, EvalStep evaluationStep)
            : base(evaluationStep, EvalStepType.价格评审, "价格评审")
        {
            _canSelectFactors = canSelectFactors ?? new List<Factor>();
            panelEx3.Controls.Add(new Label { Text = "价格指标", Location = new Point(30, 172), AutoSize = true });
            clbFactors = new CheckedListBox { Location = new Point(120, 168), Size = new Size(500, 80), CheckOnClick = true };
            foreach (var factor in _canSelectFactors)
            {
                bool selected = selectedFactors == null
                    || (evaluationStep != null && evaluationStep.EvalStepFactorList != null && evaluationStep.EvalStepFactorList.Exists(x => x.FactorCode == factor.Code));
                clbFactors.Items.Add(factor.Name, selected);
            }
            panelEx3.Controls.Add(clbFactors);
        }

        protected override bool CheckValidate()
        {
            if (!base.CheckValidate())
            {
                return false;
            }
            if (clbFactors.CheckedIndices.Count == 0)
            {
                FrmMessage.ShowModal("请选择评审指标！");
                return false;
            }
            return true;
        }

        protected override List<EvalStepFactor> GetStepFactors(string stepId)
        {
            return clbFactors.CheckedIndices.Cast<int>().Select(i => new EvalStepFactor
            {
                StepId = stepId,
                FactorId = _canSelectFactors[i].Id,
                FactorCode = _canSelectFactors[i].Code,
                FactorType = "02"
            }).ToList();
        }
    }
}
