/*
 * Holds one lazily created shared instance that builds a service proxy from ServiceProxyFactory on
 * first access. The double-checked lock keeps concurrent first calls from building two proxies.
 * The proxy is kept in a private field, and the class offers nothing beyond the Instance property.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonService;
using WELRITEC.FileTransferModels;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;
using WELRITEC.UserService;
namespace WELRITEC.BidResponseV2.Controller
{
    internal class BidServiceController
    {
        private static readonly object _obj = new object();
        private static BidServiceController instance = null;
        public static BidServiceController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new BidServiceController();
                    }
                }
                return instance;
            }
        }
        private ICommonServiceNormal commonServiceNormal = null;

        private BidServiceController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }
    }
}
