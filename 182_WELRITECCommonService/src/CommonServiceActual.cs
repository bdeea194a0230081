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
    /// 根据工厂生成的不同的实际请求接口的实现
    /// </summary>
    public class CommonServiceNormalFactory
    {
        /// <summary>
        /// 获取公用服务的实际类型
        /// </summary>
        /// <returns></returns>
        public static ICommonServiceNormal GetCommonService()
        {
            // The instance is created by full type name through reflection, so renaming or moving
            // CommonServiceNormal makes this return null rather than fail at compile time.
            return Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.CommonService.CommonServiceNormal") as ICommonServiceNormal;
        }

        /// <summary>
        /// 获取公用服务的实际类型
        /// </summary>
        /// <param name="platformType">平台类型：H5/PC</param>
        /// <returns></returns>
        public static ITraditionService GetCommonService(string platformType)
        {
            // The platformType argument is not read; every caller gets a TraditionService, and a
            // rename of that class likewise yields null.
            return Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.CommonService.TraditionService") as ITraditionService;
        }
    }

    /// <summary>
    /// 公共接口主体业务逻辑类
    /// </summary>
    public class CommonServiceNormal : MarshalByRefObject, ICommonServiceNormal
    {
        /// <summary>
        /// This field is not read or written by any method shown in this class.
        /// </summary>
        static int count = 0;

        #region 远程请求对象实体方法<公共业务接口类>
        /// <summary>
        /// 请求方法
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <param name="param">组装好的参数</param>
        /// <returns></returns>
        public T GetResult<T>(string url, string param, ref PageInfo pageInfo, ref string info,ref MessageInfo message)
        {
            LogHelper.WriteLog("请求URL:" + url);
            LogHelper.WriteLog("请求参数：" + param);
            string result = "";
            string descMsg = "";
            // RequestString reports transport success separately from the business result; a true
            // here only means a reply body arrived, and the "ret" code inside it still decides
            // success.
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
                    ret = JsonResultPack.GetInstance(result).Ret;
                    // Only the string "0" counts as success; any other code, including a missing
                    // one, goes to the failure branch.
                    if (ret=="0")
                    {
                       // The payload is looked up under "records", then "packInfo", then the whole
                       // data element, so endpoints that wrap lists differently can share this
                       // method. The order matters when a reply carries more than one of these
                       // keys.
                       string records=JsonResultPack.GetInstance(result).GetDataKeyValue("records");
                       if (string.IsNullOrEmpty(records))
                       {
                           records = JsonResultPack.GetInstance(result).GetDataKeyValue("packInfo");
                       }
                        if (string.IsNullOrEmpty(records))
                       {
                           records = JsonResultPack.GetInstance(result).Data;
                       }
                       // If deserialization throws, the catch below reports it as a service
                       // failure even though the request itself succeeded.
                       var obj = JsonResolveTool.Deserialize<T>(records);

                        ///返回消息提示
                        info = JsonResultPack.GetInstance(result).Msg;

                        ///返回页码信息
                        if (pageInfo != null)
                        {
                           // Paging fields are copied as raw strings without parsing, so an absent
                           // key leaves an empty or null value on pageInfo rather than zero.
                           string total = JsonResultPack.GetInstance(result).GetDataKeyValue("total");
                           // The server names page size "size" on some endpoints and "pageSize" on
                           // others; the first non-empty one wins.
                           string pageSize = JsonResultPack.GetInstance(result).GetDataKeyValue("size");
                           if (string.IsNullOrEmpty(pageSize))
                           {
                               pageSize = JsonResultPack.GetInstance(result).GetDataKeyValue("pageSize");
                           }
                           string current = JsonResultPack.GetInstance(result).GetDataKeyValue("current");
                           if (string.IsNullOrEmpty(current))
                           {
                               current = JsonResultPack.GetInstance(result).GetDataKeyValue("pageNo");
                           }

                           // When "pages" is absent, "allTotal" is used as the page count instead.
                           string pages=JsonResultPack.GetInstance(result).GetDataKeyValue("pages");
                           if (string.IsNullOrEmpty(pages))
                           {
                               pages = JsonResultPack.GetInstance(result).GetDataKeyValue("allTotal");
                           }
                            pageInfo.Total = total;
                            pageInfo.PageSize = pageSize;
                            pageInfo.CurrentPage = current;
                            pageInfo.Pages = pages;
                        }

                        // The returned object and the paging details are only filled on the
                        // success path; every failure path returns default(T), which is null for
                        // reference types.
                        return obj;
                    }
                    else
                    {
                        ////返回消息提示
                        info = RequestReturnFail(message, result, descMsg, ret);
                        // A null or default result alone cannot tell a failed call from an empty
                        // reply; callers must check info and message.
                        return default(T);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    // ret stays empty if reading the result pack itself threw, so the
                    // login-expired notice in RequestException only fires when the ret code was
                    // read before the failure.
                    RequestException(message,descMsg,ret,ex);
                    if (!string.IsNullOrEmpty(descMsg))
                    {
                        info = descMsg;
                    }
                    else
                    {
                        // Reading Msg again here can throw a second time if the reply was not
                        // valid JSON, and that exception escapes this method.
                        info = JsonResultPack.GetInstance(result).Msg;
                    }
                    return default(T);
                }
                #endregion
            }
            else
            {
                //返回结果，并解析生成对象，然后返回相应的结果
                RequestFail(message,descMsg);
                if (!string.IsNullOrEmpty(descMsg))
                {
                    info = descMsg;
                }
                else
                {
                    // On a transport failure result may be empty, so Msg is only used when the
                    // transport gave no description.
                    info=JsonResultPack.GetInstance(result).Msg;
                }
                    
                LogHelper.WriteLog("请求返回描述：" + descMsg);
                return default(T);
            }
        }


        /// <summary>
        /// 请求方法
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <param name="param">组装好的参数</param>
        /// <returns></returns>
        public T GetResult<T>(string url, string param,string key, ref PageInfo pageInfo, ref string info, ref MessageInfo message)
        {
            LogHelper.WriteLog("请求URL:" + url);
            LogHelper.WriteLog("请求参数：" + param);
            string result = "";
            string descMsg = "";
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
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        // Unlike the overload above, the caller names the data key, and the only
                        // fallback is the whole data element.
                        string records = JsonResultPack.GetInstance(result).GetDataKeyValue(key);
                        if (string.IsNullOrEmpty(records))
                        {
                            records = JsonResultPack.GetInstance(result).Data;
                        }
                        var obj = JsonResolveTool.Deserialize<T>(records);

                        ///返回消息提示
                        info = JsonResultPack.GetInstance(result).Msg;

                        ///返回页码信息
                        if (pageInfo != null)
                        {
                            string total = JsonResultPack.GetInstance(result).GetDataKeyValue("total");
                            string pageSize = JsonResultPack.GetInstance(result).GetDataKeyValue("size");
                            if (string.IsNullOrEmpty(pageSize))
                            {
                                pageSize = JsonResultPack.GetInstance(result).GetDataKeyValue("pageSize");
                            }
                            string current = JsonResultPack.GetInstance(result).GetDataKeyValue("current");
                            if (string.IsNullOrEmpty(current))
                            {
                                current = JsonResultPack.GetInstance(result).GetDataKeyValue("pageNo");
                            }

                            string pages = JsonResultPack.GetInstance(result).GetDataKeyValue("pages");
                            if (string.IsNullOrEmpty(pages))
                            {
                                pages = JsonResultPack.GetInstance(result).GetDataKeyValue("allTotal");
                            }
                            pageInfo.Total = total;
                            pageInfo.PageSize = pageSize;
                            pageInfo.CurrentPage = current;
                            pageInfo.Pages = pages;
                        }

                        return obj;
                    }
                    else
                    {
                        ////返回消息提示
                        info = RequestReturnFail(message, result, descMsg, ret);
                        return default(T);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    RequestException(message, descMsg, ret, ex);
                    if (!string.IsNullOrEmpty(descMsg))
                    {
                        info = descMsg;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(result).Msg;
                    }
                    return default(T);
                }
                #endregion
            }
            else
            {
                //返回结果，并解析生成对象，然后返回相应的结果
                RequestFail(message, descMsg);
                if (!string.IsNullOrEmpty(descMsg))
                {
                    info = descMsg;
                }
                else
                {
                    info = JsonResultPack.GetInstance(result).Msg;
                }

                LogHelper.WriteLog("请求返回描述：" + descMsg);
                return default(T);
            }
        }



        /// <summary>
        /// 请求方法
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <param name="param">组装好的参数</param>
        /// <returns></returns>
        public string GetResultString(string url, string param, string key, ref PageInfo pageInfo, ref string info, ref MessageInfo message)
        {
            LogHelper.WriteLog("请求URL:" + url);
            LogHelper.WriteLog("请求参数：" + param);
            string result = "";
            string descMsg = "";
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
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        // The payload is returned as a raw JSON string and is not deserialized;
                        // failures return an empty string rather than null.
                        string records = JsonResultPack.GetInstance(result).GetDataKeyValue(key);
                        if (string.IsNullOrEmpty(records))
                        {
                            records = JsonResultPack.GetInstance(result).Data;
                        }
                        return records;
                    }
                    else
                    {
                        ////返回消息提示
                        info = RequestReturnFail(message, result, descMsg, ret);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("请求成功后解析错误：", ex);
                    RequestException(message, descMsg, ret, ex);
                    if (!string.IsNullOrEmpty(descMsg))
                    {
                        info = descMsg;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(result).Msg;
                    }
                    return "";
                }
                #endregion
            }
            else
            {
                //返回结果，并解析生成对象，然后返回相应的结果
                RequestFail(message, descMsg);
                if (!string.IsNullOrEmpty(descMsg))
                {
                    info = descMsg;
                }
                else
                {
                    info = JsonResultPack.GetInstance(result).Msg;
                }

                LogHelper.WriteLog("请求返回描述：" + descMsg);
                return "";
            }
        }

        /// <summary>
        /// With a null pageInfo the paging block is skipped, and a fresh MessageInfo absorbs the
        /// error details, so the caller sees only info.
        /// </summary>
        public T GetResultNoPage<T>(string url, string param, ref string info)
        {
            MessageInfo message = new MessageInfo();
            PageInfo pageInfo = null;
            return GetResult<T>(url, param, ref pageInfo, ref info, ref message);
        }

        public T GetResultNoPage<T>(string url, string param, ref string info, ref MessageInfo message)
        {
            PageInfo pageInfo = null;
            return GetResult<T>(url, param, ref pageInfo, ref info, ref message);
        }

        /// <summary>
        /// 获取接口？？
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="info"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetResult(string url, string param, ref string info,ref MessageInfo message)
        {
            // A null biddingDocumentChangedInfo makes the full overload skip reading the
            // document-change fields.
            BiddingDocumentChangedInfo biddingDocumentChangedInfoTemp = null;
            string downUrl = "";
            return this.GetResult(url, param, ref info, ref downUrl, ref message, ref biddingDocumentChangedInfoTemp);
        }

        /// <summary>
        /// 请求方法
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <param name="param">组装好的参数</param>
        /// <returns></returns>
        public bool GetResult(string url, string param, ref string info, ref string downUrl, ref MessageInfo message)
        {
            BiddingDocumentChangedInfo biddingDocumentChangedInfoTemp = null;
            return GetResult(url, param, ref info, ref downUrl, ref message, ref biddingDocumentChangedInfoTemp);
        }

        public bool GetResult(string url, string param, ref string info, ref Dictionary<string, object> dictionary, ref MessageInfo message)
        {
            LogHelper.WriteLog("请求URL:" + url);
            LogHelper.WriteLog("请求参数：" + param);
            string result = "";
            string descMsg = "";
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
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        // The caller's dictionary is cleared before parsing, so if deserialization
                        // throws, the caller is left with an empty dictionary instead of its
                        // earlier contents.
                        dictionary.Clear();
                        var dictionaryTemp = JsonResolveTool.Deserialize<Dictionary<string, object>>(JsonResultPack.GetInstance(result).Data);
                        foreach (var dic in dictionaryTemp)
                        {
                            // Add throws on a duplicate key, which cannot occur here because the
                            // source is itself a dictionary.
                            dictionary.Add(dic.Key, dic.Value);
                        }
                        return true;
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
                    RequestException(message, descMsg, ret, ex);
                    // Unlike the generic overloads, a parse exception leaves info unchanged; only
                    // message carries the error.
                    return false;
                }
                #endregion
            }
            else
            {
                //返回结果，并解析生成对象，然后返回相应的结果
                RequestFail(message, descMsg);
                LogHelper.WriteLog("请求返回描述：" + descMsg);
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




        /// <summary>
        /// 请求方法
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <param name="param">组装好的参数</param>
        /// <param name="fileRelationId">文件关联ID或者下载URL</param>
        /// <returns></returns>
        public bool GetResult(string url, string param, ref string info, ref string fileRelationId, ref MessageInfo message, ref BiddingDocumentChangedInfo biddingDocumentChangedInfo)
        {
            LogHelper.WriteLog("请求URL:" + url);
            LogHelper.WriteLog("请求参数：" + param);
            string result = "";
            string descMsg = "";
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
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        // The reference is taken from "fileRelationId", then "downUrl", then
                        // "fileId", then the whole data element, so this one out value may hold
                        // either an id or a URL depending on the endpoint.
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
                        // On success message.MessageDesc is overwritten with the raw data, so
                        // callers should not read it as an error text after a true return.
                        message.MessageDesc = JsonResultPack.GetInstance(result).Data;
                        return true;
                    }
                    else
                    {
                        ////返回消息提示
                        info = RequestReturnFail(message, result, descMsg, ret);
                        if (biddingDocumentChangedInfo != null)
                        {
                            // Code 814001 carries the document-change details in its data. They
                            // are copied only when the caller passed an object to receive them.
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
                    ret = JsonResultPack.GetInstance(result).Ret;
                    if (ret == "0")
                    {
                        // The data is stored even when empty. An empty string gives false, so
                        // false can mean either a failure or an empty result; isQuery is not used.
                        dataContent.ContentText = JsonResultPack.GetInstance(result).Data;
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
        /// Transport failures whose description contains "commonweberror" count as client-side
        /// errors, and all others count as connection failures. descMsg must not be null, or
        /// Contains throws.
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
            // Code 1000 signals an expired login, and the main program window is told to handle
            // it.
            if (ret == "1000")
            {
                ApplicationConsts.SendMessage("welritec_main", "logininvalid", "主程序", "logininvalid");
            }
            message.MessageCode = MessageCodeStatus.ConnectServiceFail;
            message.MessageDesc = descMsg;
            LogHelper.WriteLog("异常", ex);
        }

        private static string RequestReturnFail(MessageInfo message, string result, string descMsg, string ret)
        {
            string info = "";
            ///返回消息提示
            if (ret == "1000")
            {
                ApplicationConsts.SendMessage("welritec_main", "logininvalid", "主程序", "logininvalid");
            }
            else
            {
                message.MessageCode = MessageCodeStatus.ConnectServiceFail;
                if (!string.IsNullOrEmpty(descMsg))
                {
                    message.MessageDesc = descMsg;
                }
                else
                {
                    message.MessageDesc = JsonResultPack.GetInstance(result).Msg;
                }
                // info always takes the server's Msg, while MessageDesc prefers the transport
                // description when one exists.
                info = JsonResultPack.GetInstance(result).Msg;
            }
            return info;
        }
        #endregion
    }

    #region 特性区域
    /// <summary>
    /// 字符类型的反射
    /// </summary>
    public class CustomAttribute : Attribute
    {
        /// <summary>
        /// The parameterless form leaves Name null.
        /// </summary>
        public CustomAttribute()
        {
        }

        public CustomAttribute(string name)
        {
            Name = name;
        }

        public string Name { set; get; }
    }
    #endregion
}
