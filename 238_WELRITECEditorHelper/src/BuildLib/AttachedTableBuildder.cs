/*
 * Builds the editor plugin named "AttachmentTable". EditorBuildManager loads the plugin object
 * into the inherited editor property first, then calls InitData, and later calls
 * BindReveivePluginMsg. Both methods act only when that object implements IPluginInterfaceBase;
 * otherwise they do nothing and still return true. A caught exception is logged and turned into
 * false, which stops the build.
 */
using WELRITEC.BaseModel;
using WELRITEC.EditorPlugins;
using System;
using System.Collections.Generic;
using Comm.Library.Log;

namespace WELRITEC.EditorHelper.BuildLib
{
    public class AttachedTableBuildder : EditorBuilderBase
    {
        /// <summary>
        /// EditorBuildController compares this with a config item's EnName using ==, so the enName
        /// attribute must match exactly, including letter case.
        /// </summary>
        public override string editorPluginName => "AttachmentTable";

        public override bool BindReveivePluginMsg(Action<BroadcastMsg> ReveivePluginMsg)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    // The callback is stored before the subscription, so the first message raised
                    // after subscribing already finds it.
                    this.reveivePluginMsg = ReveivePluginMsg;
                    baseInterface.ReceiveMessage += PluginInterfaceBase_ReceiveMessage;
                }
                return true;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("根节点控件ReveivePluginMsg 事件绑定失败！", ex);
                return false;
            }
        }
        /// <summary>
        /// Stays null until BindReveivePluginMsg runs, and while it is null the handler drops
        /// incoming messages.
        /// </summary>
        private Action<BroadcastMsg> reveivePluginMsg;

        private void PluginInterfaceBase_ReceiveMessage(BroadcastMsg message)
        {
            reveivePluginMsg?.Invoke(message);
        }

        public override bool InitData(string editBufferPath,BidFileIndexItem bidFileIndexItem, Dictionary<string, string> dic, TransferMessageHandle transferMessage,object bidFileItemListObj = null)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    // Passes null as the last argument, so the list given by the caller never
                    // reaches this plugin.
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
