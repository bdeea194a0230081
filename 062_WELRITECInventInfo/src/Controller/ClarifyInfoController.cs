/*
 * Passes a request to open the clarification view on to the host. JumpToClarify wraps the given
 * change record in a BroadcastMsgForPM and hands it to the message callback the caller supplies.
 * The shared instance also holds a service proxy made on first access.
 */
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;

namespace WELRITEC.InventInfo.Controller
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

        internal void JumpToClarify(WELRITEC.InventService.Model.ChangeInfo changeInfo, WELRITEC.ProjectDetailsPlugin.ReceviceMessageHandle receviceMessage)
        {
            // With no callback, nothing is sent and no error is raised.
            if (receviceMessage != null)
            {
                WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM broadcastMsg = new WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM();
                // Data names the action and AccepterName picks the receiver; the change record
                // itself travels unchanged in ObjectData.
                broadcastMsg.Data = "enterClarify";
                broadcastMsg.AccepterName = "QueryClarifyForPM";
                broadcastMsg.ObjectData = changeInfo;
                receviceMessage(broadcastMsg);
            }
        }
    }
}
