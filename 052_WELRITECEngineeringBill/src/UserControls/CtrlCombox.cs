/*
 * Wraps a drop-down list combo box in a bordered panel that fills the control, so the combo box
 * stretches with it; a left click on the control, the panel or the combo box is passed to
 * Click_Event subscribers with the control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.EngineeringBill.UserControls
{
    public partial class CtrlCombox : UserControl
    {
        public CtrlCombox()
        {
            InitializeComponent();
        }

        public CtrlCombox(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        //override base.
        protected override void OnPaint(PaintEventArgs pe)
        {
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            this.Refresh();
        }

        private void control_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Right and middle clicks are ignored.
            if (e.Button != MouseButtons.Left)
                return;
            if ((object)this.Click_Event != null)
                this.Click_Event(this, e);
        }

        public event MouseEventHandler Click_Event;



    }
}
