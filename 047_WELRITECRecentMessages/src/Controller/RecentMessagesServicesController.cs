/*
 * Calls the message service for the recent-messages feature, reading the current user's login
 * account and access token from Membership and adding them to each query string. It asks the
 * service proxy for either the first page of messages or one message's details. A shared instance
 * is reached through Instance, and its constructor creates the proxy that both fetch methods use.
 * Each method logs any exception and returns null, while the service's status comes back through
 * the ref MessageInfo argument.
 */
using System;
using System.Collections.Generic;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.Membership;
using WELRITEC.MessageCenterService.Models;
using WELRITEC.ServiceProxy;
using System.Windows;
using Comm.Library.Log;

namespace WELRITEC.RecentMessages.Controller
{
    public class RecentMessagesServicesController
    {
        #region 单例设计
        private static readonly object _obj = new object();
        private static RecentMessagesServicesController instance = null;
        /// <summary>
        /// Creates the controller on the first access, while instance is null, and returns the
        /// stored object after that.
        /// </summary>
        public static RecentMessagesServicesController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new RecentMessagesServicesController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Created once per controller in the constructor and used by every request that controller
        /// makes.
        /// </summary>
        ICommonServiceNormal commonServiceNormal = null;

        public RecentMessagesServicesController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        } 
        #endregion

        /// <summary>
        /// 获取用户登录账号
        /// </summary>
        /// <returns></returns>
        public static string GetUserName()
        {
            //用于获取用户信息
            try
            {
                // Any exception here, such as one from having no logged-in account, is logged and
                // null is returned. Null joins a string as empty text, so the query then carries
                // an empty userName.
                return Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("最近消息-获取用户名出错,", exp);
                return null;
            }
        }

        /// <summary>
        /// 获取用户访问令牌
        /// </summary>
        /// <returns></returns>
        public static string GetToken()
        {
            //用于获取用户信息
            try
            {
                // Handled the same way as GetUserName, so a failure leaves accessToken empty in
                // the query.
                return Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("最近消息-获取token出错,", exp);
                return null;
            }
        }

        public List<OlvShowMessageInfo> GetRecentMessagesList(int pageSize, string viewStatus, ref MessageInfo messageInfo)
        {
            try
            {
                string erroinfomation = "";
                string urlname = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetMessageInfoUrl(), "getMailToastList");

                string content = "";
                // Always asks for page 1. With pageSize 10 and viewStatus "0" the content is
                // &userName=u&accessToken=t&pageSize=10&pageNo=1&viewState=0, and a null
                // viewStatus leaves out the viewState parameter. Values are joined as they are.
                if (viewStatus == null)
                {
                    content = "&userName=" + GetUserName() + "&accessToken=" + GetToken() + "&pageSize=" + pageSize + "&pageNo=1";
                }
                else
                {
                    content = "&userName=" + GetUserName() + "&accessToken=" + GetToken() + "&pageSize=" + pageSize + "&pageNo=1" + "&viewState=" + viewStatus;
                }
                // The proxy's list is returned directly, so a null from the service and a caught
                // exception look the same to the caller.
                return commonServiceNormal.GetResultNoPage<List<OlvShowMessageInfo>>(urlname, content, ref erroinfomation, ref messageInfo);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("最近消息-获取接口getMailToastList数据出错,", e);
                return null;
            }
        }

        public SingleMessageInfo GetRecentMessageDetails(string id, ref MessageInfo messageInfo)
        {
            try
            {
                string erroinfomation = "";
                // Unlike the list call, the id goes into the method path as a query string, while
                // the user name and token travel in the content.
                string urlname = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetMessageInfoUrl(), "getMailToastInfoById?id=" + id);
                string content = "&userName=" + GetUserName() + "&accessToken=" + GetToken();

                SingleMessageInfo tradeObject = commonServiceNormal.GetResultNoPage<SingleMessageInfo>(urlname, content, ref erroinfomation, ref messageInfo);
                if (tradeObject == null)
                {
                    return null;
                }
                else
                {
                    return tradeObject;
                }
            }
            catch (Exception e)
            {
                // Any exception, from the configured URL, the membership lookup or the proxy, is
                // logged and null is returned.
                LogHelper.WriteLog("最近消息-获取接口getMailToastInfoById,", e);
                return null;
            }
        }  
    }
}
