/*
 * Wraps HTTP calls to a JSON service whose replies carry a return code, a msg text and a data
 * payload, and turns each reply into a typed object, a raw string, a dictionary, a bool or a
 * stream. Apart from the stream download, each method sends through
 * HttpWebRequestV2.RequestString, logs the exchange and parses the body with JsonResultPack, where
 * only a ret of "0" counts as success. Failures go to three private helpers that fill the caller's
 * MessageInfo: RequestFail for a failed request, RequestReturnFail for a non-zero code, and
 * RequestException when parsing throws. The short overloads only supply empty or null defaults and
 * forward to the fuller ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.JsonHelper;
using WELRITEC.BiddingDocumentChangedModel;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.CommonService.Model;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using System.IO;
using Comm.Net.HttpWebRequestV2;

namespace WELRITEC.CommonService
{
    //0成功，1000登录失效
    public partial class CommonServiceNormal : MarshalByRefObject, ICommonServiceNormal
    {
        /// <summary>
        /// No page metadata, and the info text is thrown away, so only the return value and message
        /// tell the caller what happened.
        /// </summary>
        public T GetResult<T>(string url, string param, ref MessageInfo message)
        {
            string info = "";
            PageInfo obj = null;
            return GetResult<T>(url, param, ref obj, ref info, ref message);
        }

        /// <summary>
        /// Hands back the service's msg text through info; pageInfo stays null, so no paging fields
        /// are read.
        /// </summary>
        public T GetResult<T>(string url, string param, ref string info, ref MessageInfo message)
        {
            PageInfo obj = null;
            return GetResult<T>(url, param, ref obj, ref info, ref message);
        }

        /// <summary>
        /// Passes an empty key, so the payload is looked up as records, then packInfo, then the
        /// whole data. Pass a non-null pageInfo to have it filled.
        /// </summary>
        public T GetResult<T>(string url, string param, ref PageInfo pageInfo, ref MessageInfo message)
        {
            string info = "";
            return GetResult<T>(url, param, "", ref pageInfo, ref info, ref message);
        }

        public T GetResult<T>(string url, string param, ref PageInfo pageInfo, ref string info, ref MessageInfo message)
        {
            return GetResult<T>(url, param, "", ref pageInfo, ref info, ref message);
        }

        /// <summary>
        /// Full typed request. The key picks which field of data is deserialized into T; an empty
        /// key tries records, then packInfo, then data itself, so list and single-object replies
        /// share one path. On success info gets the service's msg, and a non-null pageInfo gets its
        /// four fields as strings. Every failure returns default(T) and writes the details into
        /// message, so message must be non-null.
        /// </summary>
        public T GetResult<T>(string url, string param, string key, ref PageInfo pageInfo, ref string info, ref MessageInfo message)
        {
            string result = "";
            string descMsg = "";
            // A false return means the HTTP request itself failed; descMsg then carries the
            // transport error, and result may still hold a body.
            if (HttpWebRequestV2.RequestString(url, param, out result, out descMsg))
            {
                LogHelper.WriteLog("请求URL2:" + url);
                LogHelper.WriteLog("请求参数2：" + param);
                LogHelper.WriteLog("请求结果:" + result);
                string ret = "";
                try
                {
                    ret = JsonResultPack.GetInstance(result).Ret;
                    // Only the literal string "0" is success; any other code, "1000" included,
                    // goes to RequestReturnFail.
                    if (ret == "0")
                    {
                        string data = "";
                        if (string.IsNullOrEmpty(key))
                        {
                            // Paged list replies keep their rows under records; packInfo covers a
                            // second reply shape before the whole data is used.
                            data = JsonResultPack.GetInstance(result).GetDataKeyValue("records");
                            if (string.IsNullOrEmpty(data))
                            {
                                data = JsonResultPack.GetInstance(result).GetDataKeyValue("packInfo");
                            }

                            if (string.IsNullOrEmpty(data))
                                data = JsonResultPack.GetInstance(result).Data;
                        }
                        else
                        {
                            data = JsonResultPack.GetInstance(result).GetDataKeyValue(key);
                            if (string.IsNullOrEmpty(data))
                                data = JsonResultPack.GetInstance(result).Data;
                        }

                        // An empty payload returns default(T) before info is set, so the caller's
                        // info keeps whatever it held before the call.
                        if (string.IsNullOrEmpty(data))
                        {
                            return default(T);
                        }

                        // If the payload doesn't fit T, the exception is caught below and reported
                        // through RequestException instead of reaching the caller.
                        T t = JsonResolveTool.Deserialize<T>(data);
                        info = JsonResultPack.GetInstance(result).Msg;
                        if (pageInfo != null)
                        {
                            // Each paging field but total has a second key: size then pageSize,
                            // current then pageNo, pages then allTotal. Whatever the lookup
                            // returns is stored, even if it is empty.
                            string Total = JsonResultPack.GetInstance(result).GetDataKeyValue("total");
                            string Size = JsonResultPack.GetInstance(result).GetDataKeyValue("size");
                            if (string.IsNullOrEmpty(Size))
                            {
                                Size = JsonResultPack.GetInstance(result).GetDataKeyValue("pageSize");
                            }

                            string Current = JsonResultPack.GetInstance(result).GetDataKeyValue("current");
                            if (string.IsNullOrEmpty(Current))
                            {
                                Current = JsonResultPack.GetInstance(result).GetDataKeyValue("pageNo");
                            }

                            string Pages = JsonResultPack.GetInstance(result).GetDataKeyValue("pages");
                            if (string.IsNullOrEmpty(Pages))
                            {
                                Pages = JsonResultPack.GetInstance(result).GetDataKeyValue("allTotal");
                            }

                            pageInfo.Total = Total;
                            pageInfo.PageSize = Size;
                            pageInfo.CurrentPage = Current;
                            pageInfo.Pages = Pages;
                        }
                        return t;
                    }
                    else
                    {
                        // For ret "1000" RequestReturnFail returns an empty string and leaves
                        // message as it was, so info ends up empty in that case.
                        info = RequestReturnFail(message, result, descMsg, ret);
                        return default(T);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    // ret is still empty if reading Ret itself threw, so the login-invalid
                    // broadcast in RequestException needs the code to have been read first.
                    RequestException(message, descMsg, ret, result, ex);

                    // Prefers the transport description and otherwise reuses the text
                    // RequestException just wrote into message.
                    if (!string.IsNullOrEmpty(descMsg))
                    {
                        info = descMsg;
                    }
                    else
                    {
                        info = message.MessageDesc;
                    }
                    return default(T);
                }
            }
            else
            {
                // RequestFail fills message; info then gets the same text, with descMsg first and
                // the msg parsed from the failure body second.
                RequestFail(message, descMsg, result);
                if (!string.IsNullOrEmpty(descMsg))
                {
                    info = descMsg;
                }
                else
                {
                    info = JsonResultPack.GetInstance(result).Msg;
                }
                LogHelper.WriteLog("请求返回描述：" + descMsg);
            }
            return default(T);
        }

        /// <summary>
        /// Same flow as the typed GetResult, but returns the raw JSON text: the value under key, or
        /// the whole data when that value is empty. Every failure path returns an empty string.
        /// </summary>
        public string GetResultString(string url, string param, string key, ref PageInfo pageInfo, ref string info, ref MessageInfo message)
        {
            string result = "";
            string descMsg = "";
            if (HttpWebRequestV2.RequestString(url, param, out result, out descMsg))
            {
                LogHelper.WriteLog("请求URL2:" + url);
                LogHelper.WriteLog("请求参数2：" + param);
                LogHelper.WriteLog("请求结果:" + result);
                string ret = "";
                try
                {
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        string data = JsonResultPack.GetInstance(result).GetDataKeyValue(key);
                        if (string.IsNullOrEmpty(data))
                        {
                            data = JsonResultPack.GetInstance(result).Data;
                        }

                        return data;
                    }
                    else
                    {
                        info = RequestReturnFail(message, result, descMsg, ret);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    RequestException(message, descMsg, ret, result, ex);

                    if (!string.IsNullOrEmpty(descMsg))
                    {
                        info = descMsg;
                    }
                    else
                    {
                        info = message.MessageDesc;
                    }
                    return "";
                }
            }
            else
            {
                RequestFail(message, descMsg, result);
                if (!string.IsNullOrEmpty(descMsg))
                {
                    info = descMsg;
                }
                else
                {
                    info = JsonResultPack.GetInstance(result).Msg;
                }
                LogHelper.WriteLog("请求返回描述：" + descMsg);
            }
            return "";
        }
        /// <summary>
        /// Returns the whole data payload as text with no key lookup; with no info parameter,
        /// failures show up only in message.
        /// </summary>
        public string GetResultString(string url, string param, ref MessageInfo message)
        {
            string result = "";
            string descMsg = "";
            if (HttpWebRequestV2.RequestString(url, param, out result, out descMsg))
            {
                LogHelper.WriteLog("请求URL2:" + url);
                LogHelper.WriteLog("请求参数2：" + param);
                LogHelper.WriteLog("请求结果:" + result);
                string ret = "";
                try
                {
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        return JsonResultPack.GetInstance(result).Data;
                    }
                    else
                    {
                        RequestReturnFail(message, result, descMsg, ret);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    RequestException(message, descMsg, ret, result, ex);
                    return "";
                }

            }
            else
            {
                RequestFail(message, descMsg, result);
                LogHelper.WriteLog("请求返回描述：" + descMsg);
            }
            return "";
        }
        /// <summary>
        /// 无分页泛型对象返回
        /// </summary>
        public T GetResultNoPage<T>(string url, string param, ref string info)
        {
            // Creates its own MessageInfo, so a caller of this overload sees errors only through
            // info and a default(T) result.
            MessageInfo message = new MessageInfo();
            PageInfo pageInfo = null;
            return GetResult<T>(url, param, ref pageInfo, ref info, ref message);
        }

        /// <summary>
        /// pageInfo is null, so the paging block in the full GetResult is skipped.
        /// </summary>
        public T GetResultNoPage<T>(string url, string param, ref string info, ref MessageInfo message)
        {
            PageInfo pageInfo = null;

            return GetResult<T>(url, param, ref pageInfo, ref info, ref message);
        }


        /// <summary>
        /// Success check only: the data of the reply is ignored, and the info text is dropped.
        /// </summary>
        public bool GetResult(string url, string param, ref MessageInfo message)
        {
            String info = "";
            return GetResult(url, param, ref info, ref message);
        }

        /// <summary>
        /// Returns true only for ret "0"; a non-zero code, a parse error or a failed request all
        /// return false, with the reason written into message.
        /// </summary>
        public bool GetResult(string url, string param, ref string info, ref MessageInfo message)
        {
            String result = "";
            String descMsg = "";
            if (HttpWebRequestV2.RequestString(url, param, out result, out descMsg))
            {
                LogHelper.WriteLog("请求URL2:" + url);
                LogHelper.WriteLog("请求参数2：" + param);
                LogHelper.WriteLog("请求结果:" + result);
                //解码并返回
                string ret = "";
                try
                {
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        return true;
                    }
                    else
                    {
                        // Doesn't return here; control falls through to the shared log line and
                        // the false return at the end.
                        RequestReturnFail(message, result, descMsg, ret);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    RequestException(message, descMsg, ret, result, ex);
                    return false;
                }
            }
            else
            {
                RequestFail(message, descMsg, result);
            }
            LogHelper.WriteLog("请求返回描述：" + descMsg);
            return false;
        }

        /// <summary>
        /// 成功后返回获取到的数据列表和辨认码（一般保存单文档是用）
        /// </summary>
        public bool GetResult(String url, String param, ref String info, ref Dictionary<String, Object> dictionary, ref MessageInfo message)
        {
            String result = "";
            String descMsg = "";
            if (HttpWebRequestV2.RequestString(url, param, out result, out descMsg))
            {
                LogHelper.WriteLog("请求URL2:" + url);
                LogHelper.WriteLog("请求参数2：" + param);
                LogHelper.WriteLog("请求结果:" + result);
                String ret = "";
                try
                {
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        dictionary.Clear();
                        Dictionary<String, Object> dict = JsonResolveTool.Deserialize<Dictionary<String, Object>>(JsonResultPack.GetInstance(result).Data);
                        // Entries are copied into the caller's existing instance instead of
                        // replacing the reference; Add can't meet a duplicate because the target
                        // was just cleared and the source keys are unique.
                        foreach (KeyValuePair<String, Object> pair in dict)
                        {
                            dictionary.Add(pair.Key, pair.Value);
                        }
                        return true;
                    }
                    else
                    {
                        info = RequestReturnFail(message, result, descMsg, ret);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    RequestException(message, descMsg, ret, result, ex);
                    return false;
                }
            }
            else
            {
                RequestFail(message, descMsg, result);

                LogHelper.WriteLog("请求返回描述：" + descMsg);
                // info prefers the transport description and falls back to the msg in the body.
                info = !string.IsNullOrEmpty(descMsg) ? descMsg : JsonResultPack.GetInstance(result).Msg;
                return false;
            }
        }

        /// <summary>
        /// 成功后返回获取到的数据列表和辨认码（一般保存单文档是用）
        /// </summary>
        public bool GetResult(string url, string param, ref string info, ref string fileRelationId, ref MessageInfo message, ref BiddingDocumentChangedInfo biddingDocumentChangedInfo)
        {
            string result = "";
            String descMsg = "";
            if (HttpWebRequestV2.RequestString(url, param, out result, out descMsg))
            {
                LogHelper.WriteLog("请求URL2:" + url);
                LogHelper.WriteLog("请求参数2：" + param);
                LogHelper.WriteLog("请求结果:" + result);
                string ret = "";
                try
                {
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        fileRelationId = JsonResultPack.GetInstance(result).GetDataKeyValue("fileRelationId");
                        if (string.IsNullOrEmpty(fileRelationId))
                        {
                            fileRelationId = JsonResultPack.GetInstance(result).GetDataKeyValue("downUrl");
                        }
                        if (string.IsNullOrEmpty(fileRelationId))
                        {
                            fileRelationId = JsonResultPack.GetInstance(result).GetDataKeyValue("fileId");
                        }
                        if (string.IsNullOrEmpty(fileRelationId))
                        {
                            fileRelationId = JsonResultPack.GetInstance(result).Data;
                        }
                        // On success MessageDesc carries the raw data text, not an error
                        // description, so callers can read the full payload from message.
                        message.MessageDesc = JsonResultPack.GetInstance(result).Data;
                        return true;
                    }
                    else
                    {
                        info = RequestReturnFail(message, result, descMsg, ret);
                        // Only for return code 814001, and only when the object is non-null, are
                        // hasChange and documentVersion copied from data into it as strings; other
                        // codes leave it untouched.
                        if (biddingDocumentChangedInfo != null)
                        {
                            if (ret == "814001")
                            {
                                biddingDocumentChangedInfo.DocumentHasChange = JsonResultPack.GetInstance(result).GetDataKeyValue("hasChange");
                                biddingDocumentChangedInfo.DocumentVersion = JsonResultPack.GetInstance(result).GetDataKeyValue("documentVersion");
                            }
                        }
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    RequestException(message, descMsg, ret, result, ex);
                    return false;
                }
            }
            else
            {
                RequestFail(message, descMsg, result);
                LogHelper.WriteLog("请求返回描述：" + descMsg);
                if (!string.IsNullOrEmpty(descMsg))
                {
                    info = descMsg;
                }
                else
                {
                    info = JsonResultPack.GetInstance(result).Msg;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns data.key when key is non-empty and the whole data otherwise; unlike the paged
        /// overload, an empty value under key is returned as it is, with no fallback to data.
        /// </summary>
        public String GetResultString(String url, String param, String key, ref String info, ref MessageInfo message)
        {
            string result = "";
            string descMsg = "";
            if (HttpWebRequestV2.RequestString(url, param, out result, out descMsg))
            {
                LogHelper.WriteLog("请求URL2:" + url);
                LogHelper.WriteLog("请求参数2：" + param);
                LogHelper.WriteLog("请求结果:" + result);

                string ret = "";
                try
                {
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            return JsonResultPack.GetInstance(result).GetDataKeyValue(key);
                        }
                        else
                        {
                            return JsonResultPack.GetInstance(result).Data;
                        }

                    }
                    else
                    {
                        RequestReturnFail(message, result, descMsg, ret);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    RequestException(message, descMsg, ret, result, ex);
                    return "";
                }
            }
            else
            {
                RequestFail(message, descMsg, result);
                LogHelper.WriteLog("请求返回描述：" + descMsg);
                return "";
            }
        }


        /// <summary>
        /// Drops the info text; results and errors are as in the overload above.
        /// </summary>
        public string GetResultString(string url, string param, string key, ref MessageInfo message)
        {
            string info = "";
            return GetResultString(url, param, key, ref info, ref message);
        }

        /// <summary>
        /// 获取文件流 GET请求
        /// </summary>
        public Stream GetResultStream(string url, string param)
        {
            Stream stream = HttpWebRequestV2.HttpWebRequestReqStream(url, param, 0, "GET");
            LogHelper.WriteLog("请求URL2:" + url);
            LogHelper.WriteLog("请求参数2：" + param);
            return stream;
        }

        /// <summary>
        /// Handles a failed HTTP request. A descMsg containing commonweberror gives UnknowError and
        /// anything else gives Error; Contains is called on descMsg, so it must be non-null. The
        /// description is descMsg, or else the msg parsed from the body.
        /// </summary>
        private static void RequestFail(MessageInfo message, string descMsg, string result)
        {
            if (descMsg.Contains("commonweberror"))
            {
                message.MessageCode = MessageCodeStatus.UnknowError;
            }
            else
            {
                message.MessageCode = MessageCodeStatus.Error;
            }

            if (!string.IsNullOrEmpty(descMsg))
            {
                message.MessageDesc = descMsg;
            }
            else
            {
                message.MessageDesc = JsonResultPack.GetInstance(result).Msg;
            }

        }

        /// <summary>
        /// Handles an exception thrown after a successful request. A failing login-invalid
        /// broadcast is only logged, so the error is still recorded. The description falls back
        /// from descMsg to the body's msg and, if the body can't be parsed either, to the
        /// exception's own message.
        /// </summary>
        private static void RequestException(MessageInfo message, string descMsg, string ret, string result, Exception ex)
        {
            if (ret == "1000")
            {
                string action = "logininvalid";
                string sendname = "welritec_main";
                string sendcaption = "主程序";
                string handleName = "logininvalid";

                try
                {
                    ApplicationConsts.SendMessage(sendname, action, sendcaption, handleName);
                }
                catch (Exception ex2)
                {
                    LogHelper.WriteLog("登录失效发送广播失败", ex2);
                }
            }
            message.MessageCode = MessageCodeStatus.Error;
            if (!string.IsNullOrEmpty(descMsg))
            {
                message.MessageDesc = descMsg;
            }
            else
            {
                // Parsing is guarded here because the exception being reported may have come from
                // this same body.
                try
                {
                    message.MessageDesc = JsonResultPack.GetInstance(result).Msg;
                }
                catch (Exception)
                {
                    message.MessageDesc = ex.Message;
                }
            }
            LogHelper.WriteLog("异常", ex);
        }

        /// <summary>
        /// Handles a non-zero service code and returns the msg text for the caller's info. For
        /// "1000" it only broadcasts login-invalid to the main program and returns an empty string,
        /// leaving message as it was. Any other code is stored in ReturnCode, with MessageCode set
        /// to Error.
        /// </summary>
        private static String RequestReturnFail(MessageInfo message, string result, String descMsg, string ret)
        {
            String info = "";
            if (ret == "1000")
            {
                string action = "logininvalid";
                string sendname = "welritec_main";
                string sendcaption = "主程序";
                string handleName = "logininvalid";
                // Unguarded here: each caller runs this inside its try block, so a throw from
                // SendMessage lands in that catch, and RequestException then runs with ret "1000".
                ApplicationConsts.SendMessage(sendname, action, sendcaption, handleName);
            }
            else
            {
                message.ReturnCode = ret;
                message.MessageCode = MessageCodeStatus.Error;
                if (!string.IsNullOrEmpty(descMsg))
                {
                    message.MessageDesc = descMsg;
                }
                else
                {
                    message.MessageDesc = JsonResultPack.GetInstance(result).Msg;
                }

                info = JsonResultPack.GetInstance(result).Msg;
            }
            return info;
        }
    }
}
