using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators.Views.EvaluationSteps
{
    /// <summary>
    /// 评审步骤列表：每个步骤一项（Tag 为步骤），按顺序自上而下排列；点击一项时发出 ShowOperateBarEvent。
    /// </summary>
    public class CtrlStepList : UserControl
    {
        public event Action<Control, EvalStep> ShowOperateBarEvent;

        private readonly Control _container;
        private readonly bool _isReadOnly;
        private readonly FlowLayoutPanel _flpSteps;
        private List<EvalStep> _evalStepList = new List<EvalStep>();

        public CtrlStepList(Control container, bool isReadOnly)
        {
            _container = container;
            _isReadOnly = isReadOnly;
            Dock = DockStyle.Fill;
            BackColor = Color.White;
            _flpSteps = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(20) };
            Controls.Add(_flpSteps);
        }

        public void CreateStepsContent(List<EvalStep> evalStepList)
        {
            _evalStepList = evalStepList ?? new List<EvalStep>();
            _flpSteps.SuspendLayout();
            _flpSteps.Controls.Clear();
            for (int i = 0; i < _evalStepList.Count; i++)
            {
                var step = _evalStepList[i];
                var lbl = new Label
                {
                    AutoSize = false,
                    Size = new Size(360, 36),
                    Margin = new Padding(0, 0, 0, 8),
                    BorderStyle = BorderStyle.FixedSingle,
                    Image = StepHelper.GetStepIcons(step.StepType)[0],
                    ImageAlign = ContentAlignment.MiddleLeft,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = "      " + (i + 1) + ". " + step.StepName,
                    Cursor = Cursors.Hand,
                    Tag = step
                };
                lbl.Click += StepItem_Click;
                _flpSteps.Controls.Add(lbl);
            }
            _flpSteps.ResumeLayout();
            SetContentLocation();
        }

        public void AddStep(EvalStep evalStep, List<EvalStep> evalStepList)
        {
            CreateStepsContent(evalStepList);
        }

        public void Modify(EvalStep evalStep)
        {
            CreateStepsContent(_evalStepList);
        }

        public void Delete(EvalStep evalStep)
        {
            _evalStepList.Remove(evalStep);
            CreateStepsContent(_evalStepList);
        }

        public void ForwordMove(EvalStep evalStep, List<EvalStep> evalStepList)
        {
            CreateStepsContent(evalStepList);
        }

        public void BackMove(EvalStep evalStep, List<EvalStep> evalStepList)
        {
            CreateStepsContent(evalStepList);
        }

        /// <summary>
        /// 步骤项宽度随容器
        /// </summary>
        public void SetContentLocation()
        {
            int width = Math.Max(200, (_container ?? this).Width - 80);
            foreach (Control item in _flpSteps.Controls)
            {
                item.Width = width;
            }
        }

        private void StepItem_Click(object sender, EventArgs e)
        {
            if (!_isReadOnly && ShowOperateBarEvent != null)
            {
                var ctrl = (Control)sender;
                ShowOperateBarEvent(ctrl, ctrl.Tag as EvalStep);
            }
        }
    }
}
