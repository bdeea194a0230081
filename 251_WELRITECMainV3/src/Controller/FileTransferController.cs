/*
 * Passes messages to the file-transfer plugin and asks the transfer tool to show itself. Both
 * methods find their plugin in SmartPluginLoader.PluginList by AppId. FinishTransfer forwards a
 * broadcast to the plugin whose AppId equals PlatFormInfo.PlatFormTypeAppId. ShowTransferCenter
 * targets PlatFormInfo.TransferToolAppId: it mounts that plugin with the host API and current
 * membership, then sends it a "show" broadcast. The single instance from Instance keeps no state
 * of its own.
 */
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.MainV3.Common;
using System;

namespace WELRITEC.MainV3.Controller
{
    /// <summary>
    /// 文件传输控制器（临时）
    /// </summary>
    class FileTransferController
    {
        #region Singleton
        //在第一次引用CSingleton类的任何成员时创建instance 喊懒汉 
        //instance属性是一个静态加锁只读属性
        private static readonly object _obj = new object();
        public static FileTransferController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new FileTransferController();
                    }
                }
                return instance;
            }
        }

        private static FileTransferController instance = null;
        #endregion
        #region
        private FileTransferController()
        {
             
        }
        internal void FinishTransfer(BroadcastMsg broadacstMsg)
        {
            // If Find returns null or the plugin does not implement ISmartPlugin, receiver is null
            // and the ?. call drops the message without any log entry.
            var transferModle = SmartPluginLoader.PluginList.Find(x => x.AppId.Equals(PlatFormInfo.PlatFormTypeAppId));
            var receiver = (transferModle as ISmartPlugin);
            receiver?.ReceiveBroadcast(broadacstMsg);
        }
        #endregion

        /// <summary>
        /// 将传输工具展示到最前
        /// </summary>
        /// <returns></returns>
        internal bool ShowTransferCenter()
        {
            try
            {
                var transferModle = SmartPluginLoader.PluginList.Find(x => x.AppId == PlatFormInfo.TransferToolAppId);
                if (transferModle != null)
                {
                    BroadcastMsg message = new BroadcastMsg();
                    // Addressing the message to the plugin's own AppId makes it the accepter of
                    // the "show" action.
                    message.AccepterName = transferModle.AppId;
                    message.Action = "show";
                    // Mount comes before the broadcast so the plugin already has the host API and
                    // membership when it handles "show"; true is returned even when the cast fails
                    // and both calls are skipped.
                    try
                    {
                        (transferModle as ISmartPlugin)?.Mount(PluginHostContext.API, Consts.MembershipApp);
                        (transferModle as ISmartPlugin)?.ReceiveBroadcast(message);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("通过项目管理增加文件传输项目失败", ex);
                    }
                }
                else
                    LogHelper.WriteLog("通过项目管理增加文件传输项目失败，未找到模块"+ PlatFormInfo.TransferToolAppId);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("将传输工具展示到最前失败", ex);
            }
            // Reached after a logged exception or when no plugin has TransferToolAppId, so false
            // always means the tool was not shown.
            return false;
        }
    }
}
