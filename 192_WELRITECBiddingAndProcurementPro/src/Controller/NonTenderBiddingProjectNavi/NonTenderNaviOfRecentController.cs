/*
 * Opens a non-tender project for the logged-in user. The chosen project is stored in the shared
 * TenderInfo context, and a broadcast through the host carries an enterDetail action to the
 * non-tender project manager plugin. The controller is a lazily created singleton.
 */
using System;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.AppFrame;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.ProjectManager.NonTender.Context;

namespace WELRITEC.BiddingAndProcurementProject.Controller.NonTenderBiddingProjectNavi
{
    public class NonTenderNaviOfRecentController
    {
        #region 实例
        private NonTenderNaviOfRecentController()
        {
        }
        static NonTenderNaviOfRecentController instance = null;
        static readonly object _obj = new object();
        /// <summary>
        /// 单例
        /// </summary>
        /// <returns></returns>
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
        #endregion

        /// <summary>
        /// Does nothing when no account is logged in. Otherwise the project is stored in TenderInfo
        /// before the broadcast is sent.
        /// </summary>
        internal void EnterProject(NonTenderTenderProjectPacks tenderProjectPacks)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                TenderInfo.TenderProjectInfo = tenderProjectPacks;
                //发送同步最近打开的非招标项目
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_biddingandprocurementproject";
                // 主程序按接收者（AccepterName）把 enterDetail 交给非招标项目管理插件
                msg.AccepterName = "welritec_projectmanager_nontender";
                // Data is the platform app id followed by a '|' and a fixed label.
                msg.Data = PlatFormInfo.PlatFormTypeAppId + "|项目管理";
                msg.Action = "enterDetail";
                // The display text is the tender number in brackets followed by the name, e.g.
                // number T01 and name Road give "[T01]Road".
                msg.ObjectData = "[" + tenderProjectPacks.TenderNo + "]" + tenderProjectPacks.TenderName;
                Consts.Host.SendBroadcast(msg);
            }
        }
    }
}
