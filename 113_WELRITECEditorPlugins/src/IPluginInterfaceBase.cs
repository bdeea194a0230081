/*
 * Defines the contract between a document editor plugin and its host: setup, saving, change and
 * fill checks, page navigation and closing, plus BroadcastMsg exchange through SendMessage and the
 * ReceiveMessage event.
 */
using System.Collections.Generic;
using WELRITEC.BaseModel;
namespace WELRITEC.EditorPlugins
{
    public interface IPluginInterfaceBase
    {
        /// <summary>
        /// The last argument defaults to null so callers may omit it, and transferMessage accepts
        /// any object, unlike the BroadcastMsg-typed ReceiveMessageHandle.
        /// </summary>
        bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dic, TransferMessageHandle transferMessage, object bidFileItemListObj = null);
        bool SaveData();
        bool IsChangeData();
        bool IsFillData();
        object ExtraEditForm();
        int GetCurrentPage();
        bool ShowPageNum(int pageNum);
        void CloseDoc();
        string PluginName { get; }
        void SendMessage(BroadcastMsg msg);
        event ReceiveMessageHandle ReceiveMessage;
        string ShowRightToolBarItem();
        bool CancelSaveData();
    }


    public delegate void ReceiveMessageHandle(BroadcastMsg message);
    public delegate void TransferMessageHandle(object message);
}
