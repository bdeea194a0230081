/*
 * Factory hands out one lazily created instance through Manager, creating it on the first read and
 * returning that same object afterwards, while PlatformName returns a static field that all
 * callers share.
 */
using System.Windows.Forms;

namespace WELRITEC.BidPriceLibrary
{
    public class Factory
    {
        static string _platformName;//平台标识
        private static Factory _instance;
        private Factory() { }
        public static Factory Manager
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Factory();
                }
                return _instance;
            }
        }
        public string PlatformName
        {
            get
            {
                return _platformName;
            }
        }
    }
}
