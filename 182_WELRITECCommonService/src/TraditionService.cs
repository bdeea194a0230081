/*
 * Sends a request through HttpWebRequestUtils.RequestString. When RetIsOk accepts the reply, it
 * copies data fields back into the caller's RequestInfo by reflection, matching each writable
 * property to a data key of the same name.
 */
using System;
using System.Reflection;
using WELRITEC.CommonService.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Comm.Library.Log;

namespace WELRITEC.CommonService
{
    /// <summary>
    /// 传统服务获取服务
    /// </summary>
    public class TraditionService : ITraditionService
    {
        public T GetData<T>(RequestInfo requestInfo)
        {
            return default(T);
        }

        /// <summary>
        /// 请求数据
        /// </summary>
        /// <param name="requestUrl">请求URL</param>
        /// <param name="parameterString">参数字符串</param>
        /// <param name="requestInfo">请求信息</param>
        /// <returns></returns>
        public bool RequestData(string requestUrl, string parameterString, RequestInfo requestInfo)
        {
            string result = "";
            string descMsg = "";
            // A failed request, a rejected return code and a reflection error all give false, and
            // only the last one is logged.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parameterString, out result, out descMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        // A null requestInfo still returns true, since success is decided by the
                        // reply alone.
                        if (requestInfo != null)
                        {
                            PropertyInfo[] propertyInfos = requestInfo.GetType().GetProperties();
                            foreach (PropertyInfo propertyInfo in propertyInfos)
                            {
                                if (propertyInfo.CanWrite)
                                {
                                    object value = propertyInfo.GetValue(requestInfo, null);
                                    // Only properties that already hold a non-null value are
                                    // refreshed, so a null FileId or DownUrl is never filled from
                                    // the reply.
                                    if (value != null)
                                    {
                                        // The data key is the C# property name, for example
                                        // FileId, not the fileId name from its JsonProperty
                                        // attribute; an empty value in the reply leaves the
                                        // property unchanged.
                                        if (!string.IsNullOrEmpty(JsonResultPack.GetInstance(result).GetDataKeyValue(propertyInfo.Name)))
                                        {
                                            // The value is set as a string, so each writable
                                            // property of RequestInfo must be a string, or
                                            // SetValue throws and the method returns false.
                                            propertyInfo.SetValue(requestInfo, JsonResultPack.GetInstance(result).GetDataKeyValue(propertyInfo.Name), null);
                                        }
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("传统接口获取指定属性值失败", ex);
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return false;
        }
    }
}
