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
    /// 物资报价表编辑器（GoodsPrice 插件，分项报价表章节）
    /// </summary>
    public class GoodsPriceEditorBuildder : EditorBuilderBase
    {
        public override string editorPluginName => "GoodsPrice";

        public override bool BindReveivePluginMsg(Action<BroadcastMsg> ReveivePluginMsg)
        {
            try
            {
                if (editor != null && editor is IPluginInterfaceBase baseInterface)
                {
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
                    baseInterface.InitData(editBufferPath, bidFileIndexItem, dic, transferMessage, null);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("物资报价表初始化失败！", ex);
                return false;
            }
        }
    }
}
