/*
 * Wraps the message center's remote calls. A lazily created shared instance holds a service proxy,
 * and its methods build a request path from the configured message info URL plus a parameter
 * string carrying the current login account and access token. GetMailLists, GetMailDetails and
 * ChangeMessageStatus pass these to the proxy, and on any exception they log it and return null or
 * false. Two static Post overloads send an HTTP POST directly and return the response body as
 * text. The user name and token are read from membership on each call, so they follow the current
 * login.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.MessageCenterService.Models;
using Comm.Net.Base;

namespace WELRITEC.MessageCenterService.Controller
{
    public class MessageModelsServiceController
    {
        /// <summary>
        /// Lock object shared by every thread that creates the instance.
        /// </summary>
        private static readonly object _obj = new object();
        private static MessageModelsServiceController instance = null;
        /// <summary>
        /// Creates the controller on first access; later reads return the same object and with it
        /// the same proxy.
        /// </summary>
        public static MessageModelsServiceController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new MessageModelsServiceController();
                    }
                }
                return instance;
            }
        }
        ICommonServiceNormal commonServiceNormal = null;
        public MessageModelsServiceController()
        {
            // The proxy is obtained once per controller, and all three service methods use it.
            commonServiceNormal = ServiceProxyFactory.Create();
        }
     
        /// <summary>
        /// 获取用户
        /// </summary>
        /// <returns></returns>
        public static string GetUserName()
        {
            try
            {
                // A missing membership or login account makes this chain throw, so the caller gets
                // null, which string concatenation turns into an empty userName value in the
                // parameters.
                return Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("消息中心-获取用户名出错,", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取token
        /// </summary>
        /// <returns></returns>
        public static string GetToken()
        {
            try
            {
                return Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("消息中心-获取token出错,", ex);
                return null;

            }
        }

       
        #region 邮件信息服务接口

        /// <summary>
        /// POST
        /// </summary>
        /// <param name="data"></param>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string Post(string data, string uri)
        {
            // Sends data as a UTF-8 JSON body; ContentLength counts bytes, not characters, so two
            // Chinese characters give a length of 6.
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
            var bytes = Encoding.GetEncoding("UTF-8").GetBytes(data);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentLength = bytes.Length;
            httpWebRequest.ContentType = "application/json";
            // At most one redirect is followed; a longer chain makes GetResponse throw.
            httpWebRequest.MaximumAutomaticRedirections = 1;
            httpWebRequest.AllowAutoRedirect = true;
            var stream = httpWebRequest.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();
            // GetResponse throws WebException for error status codes, and nothing here catches it,
            // so it reaches the caller.
            var response = (HttpWebResponse)httpWebRequest.GetResponse();
            var reader = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8);
            string result = reader.ReadToEnd();
            reader.Close();
            response.Close();
            return result;
        }

        public static string Post(string url, Dictionary<string, object> dic)
        {
            string result = "";
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/json";


            #region 添加Post 参数
            // Joins entries as key=value pairs separated by &, each value in its plain string form
            // without encoding, so a=1 and b=x become a=1&b=x.
            StringBuilder builder = new StringBuilder();
            int i = 0;
            foreach (var item in dic)
            {
                if (i > 0)
                    builder.Append("&");
                builder.AppendFormat("{0}={1}", item.Key, item.Value);
                i++;
            }
            var data = Encoding.UTF8.GetBytes(builder.ToString());
            req.ContentLength = data.Length;
            using (var stream = req.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
                stream.Close();
            }
            #endregion

            var resp = (HttpWebResponse)req.GetResponse();
            var stream1 = resp.GetResponseStream();
            using (var reader = new System.IO.StreamReader(stream1, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }
            return result;
        }

        /// <summary>
        /// 获取邮件弹窗列表信息
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="viewStatus"></param>
        /// <param name="pageInfo"></param>
        /// <returns></returns>
        public List<OlvShowMessageInfo> GetMailLists(int pageNo,string viewStatus, ref PageInfo pageInfo,ref MessageInfo messageInfo)
        {
            try
            {
                string rsHeaderCn = "";
                // The method name is appended to the URL from system settings, and the page size
                // is fixed at 10.
                string mothod = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetMessageInfoUrl(), "getMailToastList");
                string Params = "";
                // A null viewStatus leaves out the viewState filter; any other value, even an
                // empty one, is sent as viewState.
                if (viewStatus == null)
                {
                    Params = "&userName=" + GetUserName() + "&accessToken=" + GetToken() + "&pageSize=10&pageNo=" + pageNo;
                }
                else
                {
                    Params = "&userName=" + GetUserName() + "&accessToken=" + GetToken() + "&pageSize=10&pageNo=" + pageNo + "&viewState=" +viewStatus;

                }
                // pageInfo and messageInfo are passed by ref so the proxy can fill them in
                // alongside the returned list.
                List<OlvShowMessageInfo> olvShowMessageInfos = commonServiceNormal.GetResult<List<OlvShowMessageInfo>>(mothod, Params, ref pageInfo, ref rsHeaderCn, ref messageInfo);                  
                return olvShowMessageInfos;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("消息中心-获取接口getMailToastList数据出错,", ex);
                return null;
            }

        }

        /// <summary>
        /// 获取消息详细内容
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SingleMessageInfo GetMailDetails(string id, ref MessageInfo messageInfo)
        {
            try
            {
                string rsHeaderCn = "";
                // The id goes into the method path as a query string, while user and token go in
                // the parameter string.
                string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetMessageInfoUrl(), "getMailToastInfoById?id=" + id);
                string param = "&userName=" + GetUserName() + "&accessToken=" + GetToken();
                SingleMessageInfo singleMessageInfo = commonServiceNormal.GetResultNoPage<SingleMessageInfo>(methodPath, param, ref rsHeaderCn, ref messageInfo);
                return singleMessageInfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("消息中心-获取接口getMailToastInfoById,", ex);
                return null;
            }
        }


        /// <summary>
        /// 点击左上角转换状态
        /// </summary>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool ChangeMessageStatus(ref MessageInfo messageInfo)
        {
            // Sends only user and token, with no message id, to modifyAllViewState; an exception
            // is logged and reported as false.
            try
            {
                string rsHeaderCn = "";
                string mothod = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetMessageInfoUrl(), "modifyAllViewState");
                string Params = "&userName=" + GetUserName() + "&accessToken=" + GetToken();
                var isChange = commonServiceNormal.GetResult(mothod, Params, ref rsHeaderCn, ref messageInfo);
                return commonServiceNormal.GetResult(mothod, Params, ref rsHeaderCn, ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("消息中心-获取modifyAllViewState接口数据出错,", ex);
                return false;
            }

        }
        #endregion
    }
}
