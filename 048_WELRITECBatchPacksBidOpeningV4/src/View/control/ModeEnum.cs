/*
 * Two display modes for a control: with an underline or without one.
 */
using System.Windows.Forms;
using Comm.Controls;
using WELRITEC.BatchPacksBidOpeningV4.Common;

namespace WELRITEC.BatchPacksBidOpeningV4.View.control
{
    public enum ModeEnum
    { 
        UnderLine,
        NoHaveLine
    };
}
