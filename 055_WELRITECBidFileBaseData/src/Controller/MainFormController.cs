/*
 * Lets other code grey out or re-enable the main form through a static delegate; nothing happens
 * until one is assigned.
 */
namespace WELRITEC.BidFileBaseData.Controller
{
    public class MainFormController
    {
        public static SetMainFormEnabledHandle SetMainFormEnabled;
       
        /// <param name="isShow">true表示要使主窗体为灰色(不可用)</param>
        public static void SetMainFormEnable(bool isShow)
        {
            if (SetMainFormEnabled != null)
            {
                SetMainFormEnabled(isShow);
            }
        }

    }
}
