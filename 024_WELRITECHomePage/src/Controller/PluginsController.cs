/*
 * Sends navigation requests from the home page to other host modules as broadcast messages, and
 * loads platform plugins from DLL files by reflection. Each send method builds a BroadcastMsg with
 * the home page sender name, an action and a target, then passes it to Consts.Host.SendBroadcast.
 * Nothing is sent unless an account is logged in. The project-entry sends also write the bulletin
 * type and stage to the shared ProjectContext before sending. Plugin loading logs any failure and
 * returns null.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.FormBase;
using WELRITEC.HomePage.Common;
using System.Reflection;
using WELRITEC.PlatFormPlugin;
using WELRITEC.UnityIOC.Main.Controller;
using WELRITEC.ProjectDetailsPlugin;
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.HomePage.Controller
{
    internal class PluginsController
    {
        private static readonly object _obj = new object();

        private static PluginsController instance = null;

        public static PluginsController Instance
        {
            get
            {
                // The null check is repeated inside the lock, so only one instance is built.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new PluginsController();
                        }
                    }
                }
                return instance;
            }
        }

        private PluginsController()
        {

        }

        /// <summary>
        /// 进如项目管理
        /// </summary>
        /// <param name="bulletinType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="quali">项目阶段，供应商的为资审：0301，其他窗口的为投标：0400</param>
        internal void SendMessageToMain(string tenderNoNumber, string bulletinType, string quali)
        {
            // Without a logged-in account the call does nothing.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_homepage";
                // Data joins the platform app id and a module label with a pipe. Example: app id X
                // gives "X|" followed by the label.
                msg.Data = PlatFormInfo.PlatFormTypeAppId + "|项目管理";
                msg.Extras = tenderNoNumber;
                msg.Flags = bulletinType;
                // Unlike the overload below, the payload is always the current project label from
                // Consts.Instance.
                msg.ObjectData = Consts.Instance.ProjectlblName;

                //给项目管理赋值类型
                WELRITEC.ProjectManagerCommonInfo.ProjectContext.BulletinType = bulletinType;
                WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType = quali;

                // The enterDetail action and the explicit AccepterName set these project-entry
                // messages apart from the jump messages below, which leave AccepterName unset.
                msg.Action = "enterDetail";
                msg.AccepterName = "welritec_projectmanager";
                Consts.Host.SendBroadcast(msg);
            }
        }

        /// <summary>
        /// 发送消息到项目管理
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="bulletinType"></param>
        /// <param name="quali"></param>
        /// <param name="obj"></param>
        internal void SendMessageToMain(string tenderNoNumber, string bulletinType, string quali, object obj)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_homepage";
                msg.Data = PlatFormInfo.PlatFormTypeAppId + "|项目管理";
                msg.Extras = tenderNoNumber;
                msg.Flags = bulletinType;
                // The caller supplies the payload here instead of the project label.
                msg.ObjectData = obj;
                //给项目管理赋值类型
                WELRITEC.ProjectManagerCommonInfo.ProjectContext.BulletinType = bulletinType;
                WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType = quali;
                msg.Action = "enterDetail";
                msg.AccepterName = "welritec_projectmanager";
                Consts.Host.SendBroadcast(msg);
            }
        }
        /// <summary>
        /// 进入在线客服
        /// </summary>
        internal void EnterOnlineService()
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_homepage";
                // Jump messages name the target module in Data and set no accepter name.
                msg.Data = "welritec_zxkf1";
                msg.Action = "jump";
                Consts.Host.SendBroadcast(msg);
            }
        }
        /// <summary>
        /// 发送广播进入更多界面
        /// </summary>
        /// <param name="type"></param>
        public void EnterMoreInfo(string type)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_homepage";
                msg.Data = "welritec_biddingandprocurementinfo";
                // Extras passes the caller's category string to the target module unchanged.
                msg.Extras = type;
                msg.Action = "jump";
                Consts.Host.SendBroadcast(msg);
            }
        }
        /// <summary>
        /// 进入我的项目
        /// </summary>
        internal void EnterBiddingAndProcurementInfo(string type)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_homepage";
                msg.Data = "welritec_biddingandprocurementproject";
                msg.Extras = type;
                msg.Action = "jump";
                Consts.Host.SendBroadcast(msg);
            }
        }

        internal void EnterHelpInfo(string strType)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_homepage";
                msg.Data = "welritec_help";
                msg.Extras = strType;
                msg.Action = "jump";
                Consts.Host.SendBroadcast(msg);
            }
        }

        public IPlatFormPlugin GetPlugin(ProjectDetailInfoNavi projectDetailInfoNavi)
        {
            try
            {
                // The DLL is looked for first under the application start-up folder, then under
                // Consts.StartUp. The second path is used even if absent, and the resulting load
                // exception is caught below.
                string dllPath = System.IO.Path.Combine(Application.StartupPath, projectDetailInfoNavi.Path);
                if (System.IO.File.Exists(dllPath) == false)
                {
                    dllPath = System.IO.Path.Combine(Consts.StartUp, projectDetailInfoNavi.Path);
                }
                // Assembly.LoadFile loads the file by absolute path. CreateInstance gives null
                // when the type name is not found. The as-cast gives null when the type does not
                // implement IPlatFormPlugin.
                var @object = Assembly.LoadFile(dllPath).CreateInstance(projectDetailInfoNavi.ClassType);
                return @object as IPlatFormPlugin;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file or a null projectDetailInfoNavi, is logged
                // here and becomes a null result.
                LogHelper.WriteLog("获取首页招采信息分类失败", ex);
            }
            return null;
        }
        /// <summary>
        /// 进入我的项目详情界面
        /// </summary>
        /// <param name="categoryType">项目状态</param>
        /// <param name="tenderProjectId">项目ID</param>
        internal void EnterBiddingAndProcurementProject(string categoryType, string tenderProjectId)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_homepage";
                msg.Data = "welritec_biddingandprocurementproject";
                msg.Extras = categoryType;
                // Flags carries the project id here, whereas the project-entry sends use it for
                // the bulletin type.
                msg.Flags = tenderProjectId;
                msg.Action = "jump";
                Consts.Host.SendBroadcast(msg);
            }
        }
        /// <summary>
        /// 在线客服使用
        /// </summary>
        /// <param name="msg"></param>
        internal void SendMessageToMain(BroadcastMsgForPM msg)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg sendMsg = new BroadcastMsg();
                sendMsg.AccepterName = msg.AccepterName;
                sendMsg.SenderName = "welritec_homepage";
                sendMsg.Extras = msg.Extras;
                // The incoming Data value becomes the outgoing Action key. The outgoing Data stays
                // unset.
                sendMsg.Action = msg.Data;//Key值

                Consts.Host.SendBroadcast(sendMsg);
            }
        }

        internal IPlatFormPlugin GetPluginOnly(ProjectDetailInfoNavi projectDetailInfoNavi)
        {
            try
            {
                // Looks only under Consts.StartUp, without the start-up-folder attempt that
                // GetPlugin makes first.
                string dllPath = System.IO.Path.Combine(Consts.StartUp, projectDetailInfoNavi.Path);
                var @object = Assembly.LoadFile(dllPath).CreateInstance(projectDetailInfoNavi.ClassType);
                return @object as IPlatFormPlugin;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取首页招采信息分类失败", ex);
            }
            return null;
        }
        /// <summary>
        /// 进入系统消息
        /// </summary>
        internal void EnterMessageInfo()
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_homepage";
                msg.Data = "welritec_messagecenter";
                msg.Action = "jump";
                // The current project label travels as the payload, as in the first project-entry
                // send.
                msg.ObjectData = Consts.Instance.ProjectlblName;
                Consts.Host.SendBroadcast(msg);
            }
        }
    }
}
