/*
 * Builds the editor plugin named "BidQualificationBaseEditor". EditorBuildManager loads the plugin
 * into editor first, then calls InitData and BindReveivePluginMsg. Each of these methods forwards
 * to the plugin only when editor implements IPluginInterfaceBase; otherwise it returns true and
 * does nothing. Any exception is logged and reported as false, which aborts the build sequence.
 */
using WELRITEC.BaseModel;
using WELRITEC.EditorPlugins;
using System;
using System.Collections.Generic;
using Comm.Library.Log;

namespace WELRITEC.EditorHelper.BuildLib
{
    /// <summary>
    /// 资格性检查表插件
    /// </summary>
    public class BidQualificationBaseBuildder : EditorBuilderBase
    {
        /// <summary>
        /// Matched exactly and case-sensitively against the EnName of a config item when
        /// EditorBuildController picks a builder.
        /// </summary>
        public override string editorPluginName => "BidQualificationBaseEditor";

        public override bool BindReveivePluginMsg(Action<BroadcastMsg> ReveivePluginMsg)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    // Stored first so that messages raised through the event subscribed next
                    // always have a target.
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
        /// Null until BindReveivePluginMsg runs, and until then messages from the plugin are
        /// discarded.
        /// </summary>
        private Action<BroadcastMsg> reveivePluginMsg;

        private void PluginInterfaceBase_ReceiveMessage(BroadcastMsg message)
        {
            reveivePluginMsg?.Invoke(message);
        }

        public override bool InitData(string editBufferPath,BidFileIndexItem bidFileIndexItem, Dictionary<string, string> dic, TransferMessageHandle transferMessage,object bidFileItemListObj =null)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    // The optional list argument is replaced by null, so this plugin always gets
                    // null there, whatever the caller passed.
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
