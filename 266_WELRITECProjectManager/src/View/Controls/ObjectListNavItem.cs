/*
 * Builds the navigation item's label and icons through the designer-generated InitializeComponent.
 */
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.View.Controls
{
    public partial class ObjectListNavItem : UserControl
    {
        public ObjectListNavItem()
        {
            InitializeComponent();
        }
    }
}
