/*
 * Declares, within the apply form class, a delegate type taking one string and returning nothing.
 */
using System.Windows.Forms;
using WELRITEC.ExpertLibrary.Model;
using WELRITEC.BaseLibrary;

namespace ExpertLib.Views
{
    public partial class FrmCreateExpertApply : Form
    {
        public delegate void DelapplyOver(string str);
    }
}
