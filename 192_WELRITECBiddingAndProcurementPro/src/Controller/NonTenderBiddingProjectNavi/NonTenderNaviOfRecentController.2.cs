/*
 * Opens a recent non-tender project. When someone is logged in, it publishes the selected project
 * in a shared static and broadcasts a request to the host to show the detail view. Instance uses
 * double-checked locking, so only one controller is ever built.
 */
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingAndProcurementProject.Common.Consts;
using WELRITEC.ProjectManager.NonTender.Context;
using WELRITEC.ProjectManager.NonTender.Models;
using System;

namespace WELRITEC.BiddingAndProcurementProject.Controller.NonTenderBiddingProjectNavi
{
    public class NonTenderNaviOfRecentController
    {
        private static NonTenderNaviOfRecentController instance = null;
        private static readonly object _obj = new object();
        public static NonTenderNaviOfRecentController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new NonTenderNaviOfRecentController();
                        }
                    }
                }
                return instance;
            }
        }

        private NonTenderNaviOfRecentController()
        {

        }

        /// <summary>
        /// Does nothing when no one is logged in. This is the same membership and account test used
        /// by InitController.IsLogin.
        /// </summary>
        internal void EnterProject(NonTenderTenderProjectPacks tenderProjectPacks)
        {
            if (Consts.MeberShip != null &&
                Consts.MeberShip.LoginAccount != null)
            {
                // Stored before the broadcast so that whoever handles "enterDetail" can read the
                // chosen project from TenderInfo.
                TenderInfo.TenderProjectInfo = tenderProjectPacks;
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_biddingandprocurementproject";
                // The data is the platform app id and a fixed label joined by '|', for example
                // "<appId>|项目管理".
                msg.Data = PlatFormInfo.PlatFormTypeAppId + "|项目管理";
                msg.Action = "enterDetail";
                Consts.Host.SendBroadcast(msg);
            }
        }
    }
}
