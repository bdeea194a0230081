/*
 * Shows one pack's code and name as a clickable row and keeps the pack's factors in Tag. Left
 * clicks on the panel or either label are re-raised as PackMouseClick, with this control as
 * sender.
 */
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;
using Comm.Controls;

namespace WELRITEC.StructuralIndicators.Controls
{
    public partial class CtrChangePack : UserControl
    {
        public CtrChangePack(PackEvalFactors packEvalFactors)
        {
            InitializeComponent();
            Tag = packEvalFactors;
            lblPackName.Text = packEvalFactors.PackCodeAndPackName;
        }

        public event MouseEventHandler PackMouseClick;

        private void OnPackMouseClick(object sender, MouseEventArgs e)
        {
            if (PackMouseClick != null)
                PackMouseClick(this, e);
        }

        private void Pack_MouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are dropped.
            if (e.Button == MouseButtons.Left)
                OnPackMouseClick(this, e);
        }
    }
}
