using System;
using System.Collections.Generic;
using System.Drawing;
using WELRITEC.BaseModel.User;

namespace WELRITEC.AppFrame
{
    /// <summary>
    /// Host side of the contract, which plugins receive through Mount; it exposes login state,
    /// account, theme colour, shared values and broadcasts.
    /// </summary>
    public interface ISmartPluginContainer
    {
        /// <summary>
        /// 竞标列表
        /// </summary>
        List<ISmartPlugin> BiddingMakerList { get; }

        /// <summary>
        /// 竞价列表
        /// </summary>
        List<ISmartPlugin> BidMakerList { get; }

        /// <summary>
        /// 转发列表
        /// </summary>
        List<ISmartPlugin> ApplyList { get; }

        /// <summary>
        /// SmartPlugin全局登录状态
        /// </summary>
        SmartPluginLoginStatus AccountStatus { get; }

        /// <summary>
        /// 当前登录帐号信息，如果未登录，则为null
        /// </summary>
        UserInfo MasterAccountInfo { get; }

        /// <summary>
        /// SmartPlugin Container 主色调
        /// </summary>
        Color PrimaryColor { get; set; }

        //扩展参数
        bool ContainsKey(string key);
        /// <summary>
        /// Shared values are keyed by string and stored as object, so callers of GetItem must cast
        /// to the type that was added.
        /// </summary>
        bool Add(string key, Object item);
        Object GetItem(string key);
        String GetString(string key);
        bool Remove(string key);

        /// <summary>
        /// 发送广播
        /// </summary>
        /// <param name="msg"></param>
        void SendBroadcast(BroadcastMsg msg);

        /// <summary>
        /// LoggedOn and LoggedOff report account changes to plugins; MasterAccountInfo is
        /// documented as null while no account is logged on.
        /// </summary>
        event EventHandler LoggedOn;

        event EventHandler LoggedOff;

        event EventHandler SkinChange;

        event EventHandler LoginStatusChange;
    }

    
}
