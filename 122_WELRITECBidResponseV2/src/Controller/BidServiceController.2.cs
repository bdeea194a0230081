/*
 * Holds one controller object, created on first use, that owns a common service client; the client
 * is built once in the private constructor and kept in commonServiceNormal for later requests.
 */
using Comm.Library;
using System;
using WELRITEC.CommonMessage;
using Comm.Library.Error;
using Comm.Library.Xml;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.BiddingDocumentChanged.BLL;
using WELRITEC.Membership;
using System.IO;
using WELRITEC.CountdownTime;
using Comm.Library.Helper;
using WELRITEC.GetProjectConfigFile;
using System.Windows.Forms;
using WELRITEC.FormBase;
using WELRITEC.DeliveryBidServiceV3;
using WELRITEC.FileTransferModels;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.TransferCenterContext;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BidResponseV2.Controller
{
    internal class BidServiceController
    {
        #region 单例模式
        private static readonly object _obj = new Object();
        private static BidServiceController instance = null;
        private BidServiceController()
        {
            // The client is created when Instance first builds the controller, so every later use
            // of Instance shares this one client.
            this.commonServiceNormal = ServiceProxyFactory.Create();
        }
        public static BidServiceController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new BidServiceController();
                    }
                }
                return instance;
            }
        }
        #endregion
        /// <summary>
        /// Assigned only in the constructor; the initializer's null is replaced as soon as the
        /// constructor body runs.
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;
    }
}
