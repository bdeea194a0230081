/*
 * Empty form whose designer places the ActiveX PDF viewer on it.
 */
using System.Windows.Forms;

namespace PDF.JalvaLin
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
