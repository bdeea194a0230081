using WELRITEC.BaseModel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.EditorPlugins;
using WELRITEC.PluginHelper;
using Comm.Library.Log;

namespace WELRITEC.EditorHelper.BuildLib
{
    /// <summary>
    /// Builder for the "UnStructuredEditor" plug-in. It forwards messages to the stored callback
    /// and passes null for the item list.
    /// </summary>
    public class UnStructuredEditorBuilder : EditorBuilderBase
    {
        public override string editorPluginName => "UnStructuredEditor";         

        public override bool BindReveivePluginMsg(Action<BroadcastMsg> ReveivePluginMsg)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    this.reveivePluginMsg = ReveivePluginMsg;
                    // Each call adds another handler, so rebinding the same editor forwards
                    // messages more than once.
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
                    // Any item list from the caller is replaced with null.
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
