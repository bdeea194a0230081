using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 从评标步骤模板创建步骤：列出模板（StepHelper），确定后 SelectedEvalStep 为所选模板的步骤。
    /// </summary>
    public class FrmSelectTemplate : FrmTemplate
    {
        public List<EvalStep> SelectedEvalStep { get; private set; }

        public FrmSelectTemplate()
        {
            Text = "选择评标步骤模板";
            ClientSize = new Size(700, 420);
            lblTips.Text = "请选择评标步骤模板，所选模板的步骤将替换当前步骤。";
            var templates = StepHelper.GetTemplates();
            var lstTemplates = new ListBox { Dock = DockStyle.Fill };
            foreach (var template in templates)
            {
                lstTemplates.Items.Add(string.Join(" → ", template.Select(x => x.StepName)));
            }
            panelEx3.Controls.Add(lstTemplates);
            btnSave.Text = "确定";
            btnSave.Click += (s, e) =>
            {
                if (lstTemplates.SelectedIndex < 0)
                {
                    return;
                }
                SelectedEvalStep = templates[lstTemplates.SelectedIndex];
                DialogResult = DialogResult.OK;
            };
            btnClose.Click += (s, e) => DialogResult = DialogResult.Cancel;
        }
    }
}
