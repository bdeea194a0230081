/*
 * Decides from a pack's price text whether a bidding document pack is free. The rule depends on
 * the freeDocumentHN value held by BiddingDocumentController, and callers reach one shared object
 * through Instance.
 */
using WELRITEC.BiddingDocumentsService;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.UserService;
using WELRITEC.ShoppingCarAndOrderService;
using System.Security.Cryptography.X509Certificates;
using WELRITEC.Membership;

namespace WELRITEC.BiddingDocumentInfoV2.Controller
{
    class BiddingDocumentPriceController
    {
        #region 构造方法
        private static readonly object _obj = new object();
        private static BiddingDocumentPriceController instance = null;

        /// <summary>
        /// Creates the object on first access, inside the lock, and returns the same object on
        /// every later access.
        /// </summary>
        public static BiddingDocumentPriceController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new BiddingDocumentPriceController();
                    }
                }
                return instance;
            }
        }

        private BiddingDocumentPriceController()
        {
        }

        #endregion
        /// <summary>
        /// With freeDocumentHN equal to "01", only a null or empty price counts as free. Otherwise
        /// "0" and "0.0" also count. The match is on exact text, so "0.00" or " 0" return false
        /// under either setting.
        /// </summary>
        internal bool IsFree(string packPrice)
        {
            if (BiddingDocumentController.Instance.freeDocumentHN == "01")
            {
                if (string.IsNullOrEmpty(packPrice))
                {
                    return true;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(packPrice) || packPrice == "0" || packPrice == "0.0")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
