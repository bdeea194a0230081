using Comm.Library.Security;
using WELRITEC.DeliveryBidFileV3.Common;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    /// <summary>
    /// 招标项目信息控制器
    /// </summary>
    class TenderInfoController
    {
        private static readonly object _obj = new object();
        private static TenderInfoController instance = null;

        public static TenderInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new TenderInfoController();
                        }
                    }
                }
                return instance;
            }
        }

        TenderInfoController() { }

        /// <summary>
        /// 包件编号的MD5（加密投标文件名：&lt;MD5&gt;.etb）
        /// </summary>
        internal string PackCodeToMD5()
        {
            return StringCryptography.StringTo32MD5(Consts.StartParaInfo.PackCode ?? "");
        }
    }
}
