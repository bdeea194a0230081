/*
 * Relays tip messages to a static handler assigned elsewhere; calls are dropped until a handler is
 * set.
 */
namespace WELRITEC.BidFileBaseData.Controller
{
    public class TipController
    {
        public static SetTipHandle SetTipInfo;

        public static void SetOperTip(string mes, bool isShow)
        {
            if (SetTipInfo != null)
            {
                SetTipInfo(mes, isShow);
            }
        }
    }
}
