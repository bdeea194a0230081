/*
 * Builds the editor plugin named "BillProject". EditorBuildManager first loads the plugin into
 * editor, then calls InitData and then BindReveivePluginMsg. Each method forwards to the plugin
 * only when editor implements IPluginInterfaceBase, and returns true without action otherwise. Any
 * exception is logged and becomes false, stopping the build.
 */
using WELRITEC.BaseModel;
using WELRITEC.EditorPlugins;
using System;
using System.Collections.Generic;
using Comm.Library.Log;

namespace WELRITEC.EditorHelper.BuildLib
{
    public class BillProjectBuildder : EditorBuilderBase
    {
        /// <summary>
        /// EditorBuildController selects this builder only when a config item's EnName equals this
        /// string exactly.
        /// </summary>
        public override string editorPluginName => "BillProject";

        public override bool BindReveivePluginMsg(Action<BroadcastMsg> ReveivePluginMsg)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    // The callback is saved before the event subscription, so relayed messages
                    // always find it.
                    this.reveivePluginMsg = ReveivePluginMsg;
                    baseInterface.ReceiveMessage += PluginInterfaceBase_ReceiveMessage;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("根节点控件ReveivePluginMsg 事件绑定失败！", ex);
                return false;
            }
        }
        /// <summary>
        /// Null until BindReveivePluginMsg; messages arriving before then are dropped.
        /// </summary>
        private Action<BroadcastMsg> reveivePluginMsg;

        private void PluginInterfaceBase_ReceiveMessage(BroadcastMsg message)
        {
            reveivePluginMsg?.Invoke(message);
        }

        public override bool InitData(string editBufferPath, BidFileIndexItem bidFileIndexItem, Dictionary<string, string> dic, TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    // Passes null in place of the caller's list, so this plugin never receives it.
                    baseInterface.InitData(editBufferPath, bidFileIndexItem, dic, transferMessage, null);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("根节点控件ReveivePluginMsg 事件绑定失败！", ex);
                return false;
            }
        }
    }
}
