using System;
using System.Collections.Generic;

using WELRITEC.BaseModel;

namespace WELRITEC.EditorPlugins
{
    /// <summary>
    /// 插件接口类
    /// </summary>
    public interface IPluginInterfaceBase
    {
        /// <summary>
        /// 所有的编辑器，用于互相通讯
        /// </summary>
        List<IPluginInterfaceBase> editorList { get; set; }

        /// <summary>
        /// 初始化数据到界面，启动外部DLL后，自动调用此方法。
        /// </summary>
        /// <param name="editBufferPath">打开文件的位置</param>
        /// <param name="docStru">打开文件结构体</param>
        /// <param name="dic">自定义参数，需要序列化</param>
        /// <param name="transferMessage">反向传值，可以获得当前文件的ProjectId</param>
        /// <returns></returns>

        bool InitData(string editBufferPath, BidFileIndexItem docStru
            , Dictionary<string, string> dic, TransferMessageHandle transferMessage, object bidFileItemListObj = null);

        /// <summary>
        /// 保存数据到文件，保存文件后应当等待此方法处理完成再继续
        /// </summary>
        /// <returns></returns>
        /// 
        bool SaveData();

        /// <summary>
        /// 加载需要显示的控件，InitData之后自动调用。
        /// </summary>
        bool LoadControl();

        /// <summary>
        /// Reports whether the loaded data was changed, unlike IsFillData, which checks whether
        /// suppliers were selected.
        /// </summary>
        bool IsChangeData();

        /// <summary>
        /// 单独的投标报价表，判定是否选择了所有供应商
        /// </summary>
        /// <returns></returns>
        bool IsFillData();

        /// <summary>
        /// Typed as object, so callers must cast it to the concrete type the plugin returns; this
        /// contract fixes no type.
        /// </summary>
        object ExtraEditForm();

        /// <summary>
        /// 项目卡，返回当前页的folio
        /// </summary>
        /// <returns></returns>
        int GetCurrentPage();

        /// <summary>
        /// 供应商查看页面，目前在投标报价表编辑器中，该接口实现了跳转页面功能
        /// </summary>
        /// <param name="pageNum">need to jump pageNum</param>
        /// <returns>true表示当前页上有页数为PageNum的页，并成功跳转；false表示当前页不存在pageNum的页</returns>
        /// 
        bool ShowPageNum(int pageNum);


        /// <summary>
        /// 关闭当前接口对应DLL，并且释放当前所有内存资源
        /// </summary>
        /// 
        void CloseDoc();

        /// <summary>
        /// 本插件的名称
        /// </summary>
        string PluginName { get; }

        /// <summary>
        /// 广播消息
        /// 从指定类型的插件接收消息
        /// </summary>
        /// <param name="msg">传递的消息</param>
        void SendMessage(BroadcastMsg msg);

        /// <summary>
        /// 接收到数据发生地事件
        /// </summary>
        event ReceiveMessageHandle ReceiveMessage;

        /// <summary>
        /// Returns a string, not controls; its format is set by each implementation, not by this
        /// contract.
        /// </summary>
        string ShowRightToolBarItem();

        /// <summary>
        /// 放弃保存文档
        /// </summary>
        /// <returns></returns>
        bool CancelSaveData();

        /// <summary>
        /// Takes a callback with the same shape as ReceiveMessageHandle, so a receiver can be set
        /// without subscribing to ReceiveMessage.
        /// </summary>
        void SetReceiveMessageAction(Action<BroadcastMsg> receiveMessage);
    }

    /// <summary>
    /// 定义了委托事件
    /// </summary>
    /// <param name="message"></param>
    public delegate void ReceiveMessageHandle(BroadcastMsg message);

    /// <summary>
    /// Values are explicit; keep them fixed, as enum constants are compiled into every assembly
    /// that uses them.
    /// </summary>
    public enum SynchrodataType
    {
        /// <summary>
        /// 投标报价同步
        /// </summary>
        SynchroBidPrice = 0,

        /// <summary>
        /// 投标保证金到投标保证金收取单的同步
        /// </summary>
        SynchroDeposit = 1,
        /// <summary>
        /// 同步藏标字段标志
        /// </summary>
        SynchroField = 2
    }
}
