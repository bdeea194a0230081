/*
 * Wraps a message-centre web endpoint. Each method that sends a request appends an action query to
 * the base address from SettingConfig, form-encodes its arguments into a post body and sends it
 * with RequestString. It then reads the JSON reply through JsonResultPack. Those methods share a
 * two-stage failure path: if the transport fails, lInfo gets the request utility's info; if the
 * reply's status is not ok, the raw reply is logged and lInfo gets the server message. In both
 * cases an empty default result is returned. The only state kept between calls is the two count
 * properties, which GetLatestMsgList updates.
 */
using WELRITEC.MessageCenterService.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using Comm.Library;

namespace WELRITEC.MessageCenterService
{
    public class MessageCenterService : IMessageCenterService
    {
        /// <summary>
        /// Makes a value usable inside the form body. Null becomes an empty field, and any other
        /// value is percent-encoded by Uri.EscapeDataString. For example, "a&amp;b" is sent as
        /// "a%26b", so a value containing '&amp;' or '=' cannot split into an extra field.
        /// </summary>
        private static string FormValue(string value)
        {
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// 消息总数（最近一次获取消息列表时服务器返回）
        /// </summary>
        public int MessageTotalCount { get; set; }

        /// <summary>
        /// 未读消息总数（最近一次获取消息列表时服务器返回）
        /// </summary>
        public int UnreadeMessageTotalCount { get; set; }

        /// <summary>
        /// 获取消息分类
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns></returns>
        public List<MessageType> GetMessageType(string userName, string password, ref string lInfo)
        {
            List<MessageType> messageTypeList = new List<MessageType>();
            return messageTypeList;
        }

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
        public List<MessageInfo> GetLatestMsgList(string userName, string password, string accessToken, string messageGenre, string readStatus, int page, int pageSize, ref string lInfo)
        {
            // The action is chosen by the query text after '?'. All parameters travel in the post
            // body, not in the URL.
            string strUrl = SettingConfig.SystemConfigManager().GetMessageCenterConfigInfoUrl() + "?getLatestMsgList";
            // The body starts with '&' and lists every field. The page numbers are inserted
            // unescaped because an int formats to digits only. messageGenre is sent under the
            // field name messageType.
            string strPostData = string.Format("&userName={0}&password={1}&accessToken={2}&page={3}&pageSize={4}&messageType={5}&readStatus={6}", FormValue(userName), FormValue(password), FormValue(accessToken), page, pageSize, FormValue(messageGenre), FormValue(readStatus));
            string strResult = string.Empty;
            string strInfo = string.Empty;

            // On transport failure an empty list is returned, so callers can iterate without a
            // null check. The count properties keep whatever earlier calls stored.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strPostData, out strResult, out strInfo) == false)
            {
                lInfo = strInfo;
                return new List<MessageInfo>();
            }

            // The reply arrived but the server reported an error. The full reply is written to the
            // log, and the server's message is passed back through lInfo.
            if (JsonResultPack.GetInstance(strResult).RetIsOk() == false)
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(strResult);
                lInfo = JsonResultPack.GetInstance(strResult).Msg;
                return new List<MessageInfo>();
            }            
            // The messages sit under the "messageList" key of the reply's data and are
            // deserialized as a list of MessageInfo.
            string strdata = JsonResultPack.GetInstance(strResult).GetDataKeyValue("messageList");
            List<MessageInfo> messageList = JsonResolveTool.Deserialize<List<MessageInfo>>(strdata);
            // The reply also carries the counts GetMsgList reads; the message centre shows them.
            int count;
            // A count is stored only if it parses. For example, "12" sets MessageTotalCount to 12,
            // while a missing or non-numeric value leaves the previous count in place, because
            // TryParse returns false and the assignment is skipped.
            if (int.TryParse(JsonResultPack.GetInstance(strResult).GetDataKeyValue("totalCount"), out count))
                MessageTotalCount = count;
            if (int.TryParse(JsonResultPack.GetInstance(strResult).GetDataKeyValue("unReadTotalCount"), out count))
                UnreadeMessageTotalCount = count;
            // lInfo also carries the server message on success, so a non-empty lInfo alone does
            // not signal failure.
            lInfo = JsonResultPack.GetInstance(strResult).Msg;
            return messageList;
        }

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
        public List<MessageInfo> GetMsgList(string userName, string password, string accessToken, string messageGenre, string readStatus, int page, int pageSize,ref string totalCount,ref string unReadtotalCount, ref string lInfo)
        {
            // Sends the same action and body as GetLatestMsgList. It differs in returning the two
            // counts as raw strings through ref parameters, and it leaves the count properties
            // unchanged.
            string strUrl = SettingConfig.SystemConfigManager().GetMessageCenterConfigInfoUrl() + "?getLatestMsgList";
            string strPostData = string.Format("&userName={0}&password={1}&accessToken={2}&page={3}&pageSize={4}&messageType={5}&readStatus={6}", FormValue(userName), FormValue(password), FormValue(accessToken), page, pageSize, FormValue(messageGenre), FormValue(readStatus));
            string strResult = string.Empty;
            string strInfo = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strPostData, out strResult, out strInfo) == false)
            {
                lInfo = strInfo;
                return new List<MessageInfo>();
            }

            if (JsonResultPack.GetInstance(strResult).RetIsOk() == false)
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(strResult);
                lInfo = JsonResultPack.GetInstance(strResult).Msg;
                return new List<MessageInfo>();
            }
            // The counts are copied as text without parsing. On either failure path, totalCount
            // and unReadtotalCount keep the values the caller passed in.
            totalCount = JsonResultPack.GetInstance(strResult).GetDataKeyValue("totalCount");
            unReadtotalCount = JsonResultPack.GetInstance(strResult).GetDataKeyValue("unReadTotalCount");
            string strdata = JsonResultPack.GetInstance(strResult).GetDataKeyValue("messageList");
            List<MessageInfo> messageList = JsonResolveTool.Deserialize<List<MessageInfo>>(strdata);
            lInfo = JsonResultPack.GetInstance(strResult).Msg;
            return messageList;
        }

        /// <summary>
        /// 获取消息详情
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="msgCode">消息编码</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns></returns>
        public MessageInfo GetMsgInfo(string userName, string password, string msgCode, ref string lInfo)
        {
            // Requests a single message by msgCode.
            string strUrl = SettingConfig.SystemConfigManager().GetMessageCenterConfigInfoUrl() + "?getMsgInfo";
            string strPostData = string.Format("&userName={0}&password={1}&msgCode={2}", FormValue(userName), FormValue(password), FormValue(msgCode));
            string strResult = string.Empty;
            string strInfo = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strPostData, out strResult, out strInfo) == false)
            {
                lInfo = strInfo;
                // Failure returns a new MessageInfo whose string properties are all null and whose
                // HasRead is false, not a null reference.
                return new MessageInfo();
            }

            if (JsonResultPack.GetInstance(strResult).RetIsOk() == false)
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(strResult);
                lInfo = JsonResultPack.GetInstance(strResult).Msg;
                return new MessageInfo();
            }
            // Here the whole data payload, not a keyed entry, is deserialized as one message.
            string strdata = JsonResultPack.GetInstance(strResult).Data;
            MessageInfo messageInfo = JsonResolveTool.Deserialize<MessageInfo>(strdata);
            lInfo = JsonResultPack.GetInstance(strResult).Msg;
            return messageInfo;
        }

        /// <summary>
        /// 客户端获取消息弹框提醒
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="lastRequestDate">客户端上一次请求时间</param>
        /// <param name="lInfo">返回信息</param> 
        /// <returns></returns>
        public MessagePop GetMsgTip(string userName, string password,DateTime lastRequestDate, ref string lInfo)
        {
            // Created first so every early return hands back the same default, with count 0 and
            // MessageContent null.
            MessagePop messagePop = new MessagePop();
            string strUrl = SettingConfig.SystemConfigManager().GetMessageCenterConfigInfoUrl() + "?getMsgTip";
            // Uses a 24-hour timestamp. FormValue then percent-encodes its space and colons before
            // posting.
            string sTime = lastRequestDate.ToString("yyyy-MM-dd HH:mm:ss");
            string strPostData = string.Format("&userName={0}&password={1}&lastRequestDate={2}", FormValue(userName), FormValue(password), FormValue(sTime));
            string strResult = string.Empty;
            string strInfo = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strPostData, out strResult, out strInfo) == false)
            {
                lInfo = strInfo;
                return messagePop;
            }

            if (JsonResultPack.GetInstance(strResult).RetIsOk() == false)
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(strResult);
                lInfo = JsonResultPack.GetInstance(strResult).Msg;
                return messagePop;
            }
            // The server sends the popup titles as one comma-separated string under
            // "messageTitle". When it is missing or empty, the default popup is returned.
            string strdata = JsonResultPack.GetInstance(strResult).GetDataKeyValue("messageTitle");
            if (string.IsNullOrEmpty(strdata))
            {
                return messagePop;
            }
            // For example, "A,,B," splits into "A", "", "B", "". The loop drops the empty pieces,
            // leaving two titles.
            string[] messageTitle =strdata.Split(',');
            List<string> messageContentList = new List<string>();
            foreach (string temp in messageTitle)
            {
                if (string.IsNullOrEmpty(temp))
                {
                    continue;
                }
                messageContentList.Add(temp);
            }
            // If every piece was empty, the default popup with count 0 is returned.
            if (messageContentList.Count <= 0)
            {
                return messagePop;
            }
            // The count is taken from the filtered list, so it always equals the number of titles
            // in MessageContent.
            messagePop.MessagePopCount = messageContentList.Count;
            messagePop.MessageContent = messageContentList;
             lInfo = JsonResultPack.GetInstance(strResult).Msg;
             return messagePop;
        }

        /// <summary>
        /// 将指定消息设置为已读
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="msgCode">服务器端记录唯一值</param>
        /// <param name="lInfo">返回信息</param> 
        /// <returns></returns>
        public bool SetMsgReadStatus(string userName, string password, string msgCode, ref string lInfo)
        {
            string strUrl = SettingConfig.SystemConfigManager().GetMessageCenterConfigInfoUrl() + "?setMsgReadStatus";
            // The single msgCode is sent in the field named messagesCodes.
            string strPostData = string.Format("&userName={0}&password={1}&messagesCodes={2}", FormValue(userName), FormValue(password), FormValue(msgCode));
            string strResult = string.Empty;
            string strInfo = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strPostData, out strResult, out strInfo) == false)
            {
                lInfo = strInfo;
                return false;
            }            

            if (JsonResultPack.GetInstance(strResult).RetIsOk() == false)
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(strResult);
                lInfo = JsonResultPack.GetInstance(strResult).Msg;
                return false;
            }
            // true means both the transport and the server status succeeded. lInfo holds the
            // server's message in that case too.
            lInfo = JsonResultPack.GetInstance(strResult).Msg;
            return true;
        }

        /// <summary>
        /// 删除指定消息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="msgCode">服务器端记录唯一值</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns></returns>
        public bool RemoveMessage(string userName, string password, string msgCode, ref string lInfo)
        {            
            // Uses the deleteMessage action. The body and the failure handling match
            // SetMsgReadStatus; only the action differs.
            string strUrl = SettingConfig.SystemConfigManager().GetMessageCenterConfigInfoUrl() + "?deleteMessage";
            string strPostData = string.Format("&userName={0}&password={1}&messagesCodes={2}", FormValue(userName), FormValue(password), FormValue(msgCode));
            string strResult = string.Empty;
            string strInfo = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strPostData, out strResult, out strInfo) == false)
            {
                lInfo = strInfo;
                return false;
            }

            if (JsonResultPack.GetInstance(strResult).RetIsOk() == false)
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(strResult);
                lInfo = JsonResultPack.GetInstance(strResult).Msg;
                return false;
            }
            lInfo = JsonResultPack.GetInstance(strResult).Msg;
            return true;
        }
    }
}
