/*
 * Hosts a Form or other control inside a container so that it fills the container. Two of the
 * methods clear the container first and the third adds alongside any existing children.
 */
using WELRITEC.BaseLibrary;
using System.Windows.Forms;

namespace WELRITEC.InvalidClause.Common
{
    sealed class EmbedOperation
    {
        public static void PanelAddForm(Panel p, Form f)
        {
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection; otherwise Windows Forms throws.
            f.TopLevel = false;
            f.Visible = true;
            f.Dock = DockStyle.Fill;
            f.FormBorderStyle = FormBorderStyle.None;
            // Clear removes existing children without disposing them.
            p.Controls.Clear();
            p.Controls.Add(f);
        }

        public static void EmbedControl(Control control, Control parentControl)
        {
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                // Kept hidden while it is reparented and docked, then shown once it sits in the
                // parent.
                control.Visible = false;
            }

            parentControl.Controls.Clear();
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }

        public static void EmbedControlNoClear(Control control, Control parentControl)
        {
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }

            // Existing children stay; with all of them docked to fill, z-order decides which one
            // is visible.
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }
    }
}
