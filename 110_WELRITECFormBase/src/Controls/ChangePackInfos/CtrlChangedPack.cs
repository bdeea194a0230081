/*
 * Shows one pack as a single label line that fills the control; the text stays empty until Init is
 * called.
 */
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.ChangePackInfos
{
    public partial class CtrlChangedPack : UserControl
    {
        public CtrlChangedPack()
        {
            InitializeComponent();
        }

        internal void Init(WELRITEC.ProjectService.Model.PackInfo packInfo)
        {
            // For example, PackNo 12 and PackName Base give "[12]Base".
            lblPackName.Text = "["+packInfo.PackNo+"]" + packInfo.PackName;
        }
    }
}
