/*
 * Posts a parameter string through HttpWebRequestUtils and, when the result pack reports OK,
 * copies matching data values into the caller's RequestInfo by reflection. GetData returns
 * default(T) for any T.
 */
using System;
using System.Reflection;
using Comm.Library.Log;
using WELRITEC.CommonService.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;

namespace WELRITEC.CommonService
{
    /// <summary>
    /// 投标截标
    /// </summary>
    public class TraditionService : ITraditionService
    {
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public T GetData<T>(RequestInfo requestInfo)
        {
            // For reference types this returns null, and for value types their zero value.
            return default(T);
        }

        /// <summary>
        /// 请求文件数据
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="parameterString"></param>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public bool RequestData(string requestUrl, string parameterString, RequestInfo requestInfo)
        {
            string result;
            string descMsg;
            // Each failed stage returns false with requestInfo unchanged: a failed transport, a
            // result pack that is not OK, or an exception while copying.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parameterString, out result, out descMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    try
                    {
                        if (requestInfo != null)
                        {
                            // This reflects over the public properties of the runtime type, such
                            // as FileId and DownUrl on RequestInfo.
                            var classPropertyInfos = requestInfo.GetType().GetProperties();
                            foreach (PropertyInfo p in classPropertyInfos)
                            {
                                if (p.CanWrite)
                                {
                                    var value = p.GetValue(requestInfo, null);
                                    // Only properties that already hold a value are overwritten.
                                    // For example, FileId set to "" beforehand is replaced by the
                                    // returned value, while a null DownUrl stays null.
                                    if (value != null)
                                    {
                                        // The lookup key is the C# property name, such as
                                        // "FileId", not the JsonProperty name. A missing or empty
                                        // value keeps the current one.
                                        if (!string.IsNullOrEmpty(JsonResultPack.GetInstance(result).GetDataKeyValue(p.Name)))
                                        {
                                            p.SetValue(requestInfo, JsonResultPack.GetInstance(result).GetDataKeyValue(p.Name), null);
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
                    // The call still counts as success when requestInfo is null or no property was
                    // updated.
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
