/*
 * Delegate type for handlers that take a WinForms UserControl and return nothing.
 */
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.TenderTurnNego.Controls
{
    public delegate void delRemoveCtrl(UserControl ctrl);
}
