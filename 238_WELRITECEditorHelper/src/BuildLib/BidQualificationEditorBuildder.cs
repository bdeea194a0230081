/*
 * Builds the editor plugin named "BidQualificationEditor". EditorBuildManager loads the plugin
 * into editor first, then calls InitData and BindReveivePluginMsg. Both methods work only through
 * IPluginInterfaceBase and return true, doing nothing, when editor is some other object. Besides
 * subscribing to the plugin's ReceiveMessage event, this builder also hands the same callback to
 * the plugin directly. Caught exceptions are logged and become false, ending the build.
 */
using WELRITEC.BaseModel;
using WELRITEC.EditorHelper.Model;
using WELRITEC.EditorPlugins;
using System;
using System.Collections.Generic;
using Comm.Library.Log;

namespace WELRITEC.EditorHelper.BuildLib
{
    /// <summary>
    /// 资格审查表编辑器插件
    /// </summary>
    public class BidQualificationEditorBuildder : EditorBuilderBase
    {
        /// <summary>
        /// Must match a config item's EnName exactly, because EditorBuildController finds builders
        /// by == on this value.
        /// </summary>
        public override string editorPluginName => "BidQualificationEditor";

        public override bool BindReveivePluginMsg(Action<BroadcastMsg> ReveivePluginMsg)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    this.reveivePluginMsg = ReveivePluginMsg;
                    baseInterface.ReceiveMessage += PluginInterfaceBase_ReceiveMessage;
                    // Hands the plugin the same callback that the event relay uses, so the plugin
                    // holds its own reference to it. How the plugin uses that reference is decided
                    // in the plugin's own code.
                    baseInterface.SetReceiveMessageAction(reveivePluginMsg);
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
        /// Null until bound; PluginInterfaceBase_ReceiveMessage invokes it only when it is set.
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
                    // Always passes null for the list argument, regardless of what the caller
                    // supplied.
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
