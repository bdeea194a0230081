using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 步骤操作工具条：修改、删除、前移、后移（作用于点击的步骤），点击一项或离开后关闭。
    /// </summary>
    public class FrmToolbar : Form
    {
        public event Action<EvalStep, EvalStepPack> ModifyEvent;
        public event Action<EvalStep, EvalStepPack> DeleteEvent;
        public event Action<EvalStep, EvalStepPack> ForwordEvent;
        public event Action<EvalStep, EvalStepPack> BackEvent;

        public FrmToolbar(EvalStep evalStep, EvalStepPack evalStepPack)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            Size = new Size(240, 27);
            var flp = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            Controls.Add(flp);
            AddItem(flp, "修改", () => ModifyEvent, evalStep, evalStepPack);
            AddItem(flp, "删除", () => DeleteEvent, evalStep, evalStepPack);
            AddItem(flp, "前移", () => ForwordEvent, evalStep, evalStepPack);
            AddItem(flp, "后移", () => BackEvent, evalStep, evalStepPack);
            Deactivate += (s, e) => Close();
        }

        private void AddItem(FlowLayoutPanel flp, string text, Func<Action<EvalStep, EvalStepPack>> handler, EvalStep evalStep, EvalStepPack evalStepPack)
        {
            var lbl = new Label { Text = text, AutoSize = true, Cursor = Cursors.Hand, Margin = new Padding(8, 5, 8, 0) };
            lbl.Click += (s, e) =>
            {
                Close();
                handler()?.Invoke(evalStep, evalStepPack);
            };
            flp.Controls.Add(lbl);
        }
    }
}
