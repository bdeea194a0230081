/*
 * Hosts one borderless, fully docked panel, pnlMain, that subclasses can reach; the virtual Init
 * does nothing here.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.ListEx
{
    public partial class CtrlListEx : UserControl
    {
        private List<Control> controls = null;

        public CtrlListEx()
        {
            InitializeComponent();
        }

        public virtual void Init()
        {
        }
    }
}
