/*
 * Maps a display style to its control: NoStatus gives a new CtrlNoneStatus, and HasStatus or any
 * other value gives null.
 */
using WELRITEC.RemoteBidOpening.Common;
using WELRITEC.RemoteBidOpening.interfaces;
using WELRITEC.RemoteBidOpening.Views.Controls;

namespace WELRITEC.RemoteBidOpening.Controller
{
    public class ShowPackinfoStyleFactory
    {
        public static IShowPackinfoStyle ShowPackinfoStyle(EnumShowStyle showStyle)
        {
            switch (showStyle)
            {
                case EnumShowStyle.NoStatus:
                    return new CtrlNoneStatus();
                default:
                    return null;
            }
        }
    }
}
