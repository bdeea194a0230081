using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.EditorPlugins;
using WELRITEC.PluginHelper;
using Comm.Library.Log;

namespace WELRITEC.EditorHelper.BuildLib
{
    /// <summary>
    /// Builder whose name "MiniTemplate" must match EnName in config exactly, although the class
    /// name spells it differently.
    /// </summary>
    public class MinTemplateBuilder : EditorBuilderBase
    {
        public override string editorPluginName => "MiniTemplate" ;

        public override bool BindReveivePluginMsg(Action<BroadcastMsg> ReveivePluginMsg)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
                    this.reveivePluginMsg = ReveivePluginMsg;
                    // Each call adds another handler, so binding the same editor again repeats
                    // forwarded messages.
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
                    // The item list is not forwarded; null is passed.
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
