using WELRITEC.MessageCenterService.Model;
using System;
using System.Collections.Generic;

namespace WELRITEC.MessageCenterService
{
    /// <summary>
    /// Obtain instances through MessageCenterServiceFactory. Every method takes the user name and
    /// password on each call, and the implementation keeps no state between calls. The
    /// implementation sets lInfo whenever a request fails and on most successes, so only the return
    /// value tells the two apart: an empty list, a MessageInfo with null fields, a MessagePop with
    /// count 0, or false. GetMsgList sends the same request as GetLatestMsgList and adds the total
    /// and unread counts, which keep their passed-in values when the call fails.
    /// </summary>
    public interface IMessageCenterService
    {
        /// <summary>
        /// 消息总数（最近一次获取消息列表时服务器返回）
        /// </summary>
        int MessageTotalCount { get; set; }

        /// <summary>
        /// 未读消息总数（最近一次获取消息列表时服务器返回）
        /// </summary>
        int UnreadeMessageTotalCount { get; set; }

        /// <summary>
        /// 获取消息分类
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns></returns>
        List<MessageType> GetMessageType(string userName, string password, ref string lInfo);

        /// <summary>
        /// 获取最新消息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="accessToken">登录平台返回的Token字符串，如果Token不正确或者已经失效，平台将根据错误信息中的提示信息返还authentication not pass。</param>
        /// <param name="messageGenre">GPS单点登录系统1.4协议版本，消息类型ID</param>
        /// <param name="readStatus">0:全部； 1:已读；2:未读</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页显示的条目数</param>
        /// <param name="lInfo">返回信息</param> 
        /// <returns></returns>
        List<MessageInfo> GetLatestMsgList(string userName, string password, string accessToken, string messageGenre, string readStatus, int page, int pageSize, ref string lInfo);

        /// <summary>
        /// 获取消息详情
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="msgCode">消息编码</param>
        /// <param name="lInfo">返回信息</param> 
        /// <returns></returns>
        MessageInfo GetMsgInfo(string userName, string password, string msgCode, ref string lInfo);

        /// <summary>
        /// 客户端获取消息弹框提醒
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="lastRequestDate">客户端上一次请求时间</param>
        /// <param name="lInfo">返回信息</param> 
        /// <returns></returns>
        MessagePop GetMsgTip(string userName, string password, DateTime lastRequestDate, ref string lInfo);

        /// <summary>
        /// 将指定消息设置为已读
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="msgCode">服务器端记录唯一值</param>
        /// <param name="lInfo">返回信息</param> 
        /// <returns></returns>
        bool SetMsgReadStatus(string userName, string password, string msgCode, ref string lInfo);

        /// <summary>
        /// 删除指定消息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="msgCode">服务器端记录唯一值</param>
        /// <param name="lInfo">返回信息</param> 
        /// <returns></returns>
        bool RemoveMessage(string userName, string password, string msgCode, ref string lInfo);

        /// <summary>
        /// 获取消息列表
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="accessToken">登录平台返回的Token字符串，如果Token不正确或者已经失效，平台将根据错误信息中的提示信息返还authentication not pass。</param>
        /// <param name="messageGenre">GPS单点登录系统1.4协议版本，消息类型ID</param>
        /// <param name="readStatus">0:全部； 1:已读；2:未读</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页显示的条目数</param>
        /// <param name="lInfo">返回信息</param>
        /// <param name="totalCount">消息总数</param>
        /// <param name="unReadtotalCount">未读消息总数</param>
        /// <returns></returns>
        List<MessageInfo> GetMsgList(string userName, string password, string accessToken, string messageGenre, string readStatus, int page, int pageSize, ref string totalCount, ref string unReadtotalCount, ref string lInfo);
    }
}
