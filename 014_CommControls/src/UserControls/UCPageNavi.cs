/*
 * Builds a pager strip of right-docked labels whose creation, layout and event wiring all happen
 * in InitializeComponent, called from the constructor.
 */
using System;
using System.Windows.Forms;

namespace Comm.Controls.UserControls
{
    public partial class UCPageNavi : UserControl
    {
        public UCPageNavi()
        {
            InitializeComponent();
        }

        private void lblPageInfoTotal_Click(object sender, EventArgs e)
        {

        }

        private void UCPageNavi_Load(object sender, EventArgs e)
        {

        }
    }
}
