/*
 * Main window with no behaviour beyond building its designer-defined components.
 */
using System.Windows.Forms;

namespace WELRITEC.BidOpeningList
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
