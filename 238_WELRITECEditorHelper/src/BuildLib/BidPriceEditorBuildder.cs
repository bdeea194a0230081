/*
 * Builds the editor plugin named "BidPrice". EditorBuildManager first loads the plugin into
 * editor, then calls InitData and BindReveivePluginMsg. Both methods act only when editor
 * implements IPluginInterfaceBase, and otherwise return true without doing anything. Unlike most
 * builders, InitData forwards the caller's bidFileItemListObj to the plugin. Exceptions are logged
 * and returned as false, and that false ends the build in EditorBuildManager.
 */
using WELRITEC.BaseModel;
using WELRITEC.EditorPlugins;
using System;
using System.Collections.Generic;
using Comm.Library.Log;

namespace WELRITEC.EditorHelper.BuildLib
{
    /// <summary>
    /// 投标报价编辑器
    /// </summary>
    public class BidPriceEditorBuildder : EditorBuilderBase
    {
        /// <summary>
        /// Must equal the EnName of a config item exactly (case-sensitive ==), or
        /// EditorBuildController never selects this builder.
        /// </summary>
        public override string editorPluginName => "BidPrice";

        public override bool BindReveivePluginMsg(Action<BroadcastMsg> ReveivePluginMsg)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    this.reveivePluginMsg = ReveivePluginMsg;
                    // Every ReceiveMessage event the plugin raises is relayed through
                    // PluginInterfaceBase_ReceiveMessage to the stored callback.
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
        /// Set by BindReveivePluginMsg; while it is null, relayed messages are dropped.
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
                    // Forwards bidFileItemListObj unchanged. EditorBuildManager fills it with its
                    // bidFileIndexItems list, which may be null.
                    baseInterface.InitData(editBufferPath, bidFileIndexItem, dic, transferMessage, bidFileItemListObj);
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
