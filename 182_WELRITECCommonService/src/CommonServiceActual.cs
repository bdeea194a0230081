/*
 * Sends a parameter string to a URL through HttpWebRequestV2, parses the reply as a JSON result
 * pack, and reports the outcome as a bool plus the ref info text and MessageInfo. GetResultData
 * copies the pack's Data into dataContent.ContentText when Ret is "0". Otherwise one of
 * RequestReturnFail, RequestException or RequestFail fills the caller's MessageInfo. The static
 * helpers only set fields on the MessageInfo passed to them and return nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BiddingDocumentChangedModel;
using WELRITEC.CommonMessage;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManager.NonTender.Models;
using Comm.Library.Log;
using Comm.Net.HttpWebRequestV2;

namespace WELRITEC.CommonService
{
    /// <summary>
    /// 公共接口主体业务逻辑类
    /// </summary>
    public partial class CommonServiceNormal : MarshalByRefObject, ICommonServiceNormal
    {
        static int count = 0;

        #region 远程请求对象实体方法<公共业务接口类>
        /// <summary>
        /// 请求方法
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <param name="param">组装好的参数</param>
        /// <returns></returns>
        public bool GetResult(string url, string param, ref string info, ref string downUrl, ref MessageInfo message)
        {
            BiddingDocumentChangedInfo biddingDocumentChangedInfoTemp = null;
            // A local null BiddingDocumentChangedInfo is passed by ref so that callers of this
            // overload need not supply one; whatever the other overload writes to it is discarded.
            return GetResult(url, param, ref info, ref downUrl, ref message, ref biddingDocumentChangedInfoTemp);
        }

        /// <summary>
        /// 获取长文本数据
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="info"></param>
        /// <param name="dataContent"></param>
        /// <param name="message"></param>
        /// <param name="isQuery"></param>
        /// <returns></returns>
        public bool GetResultData(string url, string param, ref string info, ref NonTenderBulletinInfo dataContent, ref MessageInfo message, bool isQuery=true)
        {
            LogHelper.WriteLog("请求URL:" + url);
            LogHelper.WriteLog("请求参数：" + param);
            string result = "";
            string descMsg = "";
            // A true return means the transport succeeded, and result holds the reply body;
            // descMsg carries the transport's description either way.
            if (HttpWebRequestV2.RequestString(url, param, out result, out descMsg))
            {
                //返回结果，并解析生成对象，然后返回相应的结果
                LogHelper.WriteLog("请求URL2:" + url);
                LogHelper.WriteLog("请求参数2：" + param);
                LogHelper.WriteLog("请求结果:" + result);
                string ret = "";
                #region 解析结果数据记录到对象
                try
                {
                    // Ret "0" is the only value treated as success; every other value goes to
                    // RequestReturnFail.
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        dataContent.ContentText = JsonResultPack.GetInstance(result).Data;
                        // Ret "0" with empty Data still returns false, and info and message are
                        // left untouched in that case.
                        if (dataContent.ContentText != "")
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        ////返回消息提示
                        info = RequestReturnFail(message, result, descMsg, ret);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    // ret keeps the last value assigned before the throw, so a parse failure
                    // inside GetInstance leaves it "", and the login check in RequestException is
                    // skipped.
                    RequestException(message, descMsg, ret, ex);
                    return false;
                }
                #endregion
            }
            else
            {
                //返回结果，并解析生成对象，然后返回相应的结果
                RequestFail(message, descMsg);
                LogHelper.WriteLog("请求返回描述：" + descMsg);
                // The transport description wins, for example a connection error text; only when
                // it is empty does info fall back to the Msg field parsed from result.
                if (!string.IsNullOrEmpty(descMsg))
                {
                    info = descMsg;
                }
                else
                {
                    info = JsonResultPack.GetInstance(result).Msg;
                }
                return false;
            }
        }
        #endregion

        #region 方法区域
        /// <summary>
        /// descMsg is copied in both cases; only the presence of "commonweberror" decides
        /// BaseClientError over ConnectServiceFail.
        /// </summary>
        private static void RequestFail(MessageInfo message, string descMsg)
        {
            ///客戶端错误
            if (descMsg.Contains("commonweberror"))
            {
                message.MessageCode = MessageCodeStatus.BaseClientError;
                message.MessageDesc = descMsg;
            }
            else
            {
                message.MessageCode = MessageCodeStatus.ConnectServiceFail;
                message.MessageDesc = descMsg;
            }
        }

        private static void RequestException(MessageInfo message,string descMsg, string ret, Exception ex)
        {
            // Ret "1000" sends "logininvalid" to the main program before the message is filled.
            if (ret == "1000")
            {
                ApplicationConsts.SendMessage("welritec_main", "logininvalid", "主程序", "logininvalid");
            }
            message.MessageCode = MessageCodeStatus.ConnectServiceFail;
            message.MessageDesc = descMsg;
            LogHelper.WriteLog("异常", ex);
        }
        #endregion
    }
}
