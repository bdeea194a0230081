/*
 * Forwards a request to open a clarification view: it wraps the given ChangeInfo in a
 * BroadcastMsgForPM addressed to QueryClarifyForPM with the command "enterClarify" and passes it
 * to the supplied message handler. Nothing happens when no handler is given. The controller is a
 * single instance created on first use of Instance.
 */
using Comm.Net.Base;
using WELRITEC.CommonMessage;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonService;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.BiddingInfo.Common;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.BaseLibrary;


namespace WELRITEC.BiddingInfo.Controller
{
    class ClarifyInfoController
    {
        private static readonly object _obj = new object();
        private static ClarifyInfoController instance = null;

        private readonly ICommonServiceNormal commonServiceNormal;

        public static ClarifyInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new ClarifyInfoController();
                    }
                }
                return instance;
            }
        }

        private ClarifyInfoController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        internal void JumpToClarify(ChangeInfo changeInfo,ReceviceMessageHandle receviceMessage)
        {
            if (receviceMessage != null)
            {
                BroadcastMsgForPM msg = new BroadcastMsgForPM();
                msg.Data = "enterClarify";
                msg.AccepterName = "QueryClarifyForPM";
                // The ChangeInfo travels as ObjectData for the receiver to read.
                msg.ObjectData = changeInfo;
                receviceMessage(msg);
            }
        }
    }
}
