using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 选择定档规则的指标：确定后 SelectedFactor 为所选指标。
    /// </summary>
    public class FrmSelectFactor : FrmTemplate
    {
        public Factor SelectedFactor { get; private set; }

        public FrmSelectFactor(List<Factor> factors, string selectedFactorId)
        {
            Text = "选择指标";
            ClientSize = new Size(600, 420);
            lblTips.Text = "请选择定档规则的指标。";
            factors = factors ?? new List<Factor>();
            var lstFactors = new ListBox { Dock = DockStyle.Fill };
            foreach (var factor in factors)
            {
                lstFactors.Items.Add(factor.Name);
            }
            lstFactors.SelectedIndex = factors.FindIndex(x => x.Id == selectedFactorId);
            panelEx3.Controls.Add(lstFactors);
            btnSave.Text = "确定";
            btnSave.Click += (s, e) =>
            {
                if (lstFactors.SelectedIndex < 0)
                {
                    return;
                }
                SelectedFactor = factors[lstFactors.SelectedIndex];
                DialogResult = DialogResult.OK;
            };
            btnClose.Click += (s, e) => DialogResult = DialogResult.Cancel;
        }
    }
}
