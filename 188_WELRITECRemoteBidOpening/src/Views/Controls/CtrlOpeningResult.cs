/*
 * An empty UserControl that only creates its component container and uses font-based auto-scaling;
 * it has no child controls or logic.
 */
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.interfaces;
using System.ComponentModel;
using System.Windows.Forms;

namespace WELRITEC.RemoteBidOpening.Views.Controls
{
    public class CtrlOpeningResult : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public CtrlOpeningResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The component container is created in InitializeComponent, so it is normally present and
        /// gets disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
