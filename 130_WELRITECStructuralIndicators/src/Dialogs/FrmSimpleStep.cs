using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 只有名称和说明的评审步骤（签到、特征码检查、多轮报价、推荐中标候选人）的新增/修改窗体。
    /// </summary>
    public class FrmSimpleStep : FrmTemplate
    {
        protected TextBox txtName;
        protected TextBox txtMemo;
        private readonly string _stepType;

        public FrmSimpleStep(EvalStep evaluationStep, string stepType, string stepName)
        {
            _evaluationStep = evaluationStep;
            _stepType = stepType;
            Text = evaluationStep == null ? "新增评标步骤" : "修改评标步骤";
            ClientSize = new Size(700, 420);
            lblTips.Text = "请填写" + stepName + "步骤的名称和说明。";
            picIcon.Image = StepHelper.GetStepIcons(stepType)[0];
            panelEx3.Controls.Add(new Label { Text = "步骤名称", Location = new Point(30, 22), AutoSize = true });
            txtName = new TextBox { Name = "txtName", Location = new Point(120, 18), Width = 500, Text = evaluationStep == null ? stepName : evaluationStep.StepName };
            panelEx3.Controls.Add(txtName);
            panelEx3.Controls.Add(new Label { Text = "步骤说明", Location = new Point(30, 62), AutoSize = true });
            txtMemo = new TextBox { Location = new Point(120, 58), Size = new Size(500, 100), Multiline = true, Text = evaluationStep == null ? "" : evaluationStep.StepMemo };
            panelEx3.Controls.Add(txtMemo);
            btnSave.Click += (s, e) => SaveData();
            btnClose.Click += (s, e) => DialogResult = DialogResult.Cancel;
        }

        protected virtual bool CheckValidate()
        {
            if (string.IsNullOrEmpty(txtName.Text))
            {
                FrmMessage.ShowModal("步骤名称不能为空！");
                txtName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 步骤的评审指标（无指标的步骤为空）
        /// </summary>
        protected virtual List<EvalStepFactor> GetStepFactors(string stepId)
        {
            return null;
        }

        private void SaveData()
        {
            if (!CheckValidate())
            {
                return;
            }
            if (_evaluationStep == null) { _evaluationStep = new EvalStep(); }
            if (_evaluationStep.Params == null) { _evaluationStep.Params = new Dictionary<string, object>(); }
            if (string.IsNullOrEmpty(_evaluationStep.Id)) { _evaluationStep.Id = Guid.NewGuid().ToString("N"); }
            _evaluationStep.StepType = _stepType;
            _evaluationStep.StepName = txtName.Text;
            _evaluationStep.StepMemo = txtMemo.Text;
            _evaluationStep.EvalStepFactorList = GetStepFactors(_evaluationStep.Id);
            DialogResult = DialogResult.OK;
        }
    }
}
