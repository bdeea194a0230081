/*
 * User control that holds only its designer-built bordered panel.
 */
using WELRITEC.FileViewer.Controller;
using System.Windows.Forms;
namespace WELRITEC.FileViewer
{
    public partial class CtrlFileViewer : UserControl
    {
        public CtrlFileViewer()
        {
            InitializeComponent();
        }
    }
}
