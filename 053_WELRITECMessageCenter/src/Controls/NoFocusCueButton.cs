/*
 * A Button whose ShowFocusCues always returns false, so no focus rectangle is drawn.
 */
using System.Windows.Forms;

namespace WELRITEC.MessageCenter.Controls
{
    public class NoFocusCueButton : Button
    {
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

    }
}
