/*
 * Holds one process-wide, settable reference to a Windows Forms form, which stays null until
 * something assigns it.
 */
using System.Windows.Forms;

namespace WELRITEC.BaseHelper
{
    public class BidFileMakerHelper
    {
        public static Form BidFileMakerMainForm { get; set; }
    }
}
