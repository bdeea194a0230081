/*
 * A pack selector: the PackEvalFactors object is kept in Tag and its code and name label the inner
 * checkbox. Clicks on that checkbox are raised again as CheckedChanged, with this control as the
 * sender.
 */
using WELRITEC.BaseModel.EvaluationFactors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators.Controls
{
    public partial class CtrPack : UserControl
    {
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return cbPack.Checked; }
            set { cbPack.Checked = value; }
        }

        public CtrPack(PackEvalFactors packEvalFactors)
        {
            InitializeComponent();
            this.Tag = packEvalFactors;
            cbPack.Text = packEvalFactors.PackCodeAndPackName;
        }

        public void SetBackColor(Color backColor)
        {
            cbPack.BackColor = backColor;
        }
        public void SetFontColor(Color fontColor)
        {
            cbPack.ForeColor = fontColor;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }

        /// <summary>
        /// The event is raised on Click rather than on the checkbox's own CheckedChanged, so
        /// setting Checked in code does not fire it.
        /// </summary>
        private void cbPack_Click(object sender, EventArgs e)
        {
            OnCheckedChanged(this, e);
        }
    }
}
