using System;
using WELRITEC.CommonService.Model;

namespace WELRITEC.CommonService
{
    /// <summary>
    /// requestInfo may be null; then RequestData reports only whether the request and envelope
    /// succeeded.
    /// </summary>
    public interface ITraditionService
    {
        /// <summary>
        /// 获取泛型数据
        /// </summary>
        /// <typeparam name="T">泛型</typeparam>
        /// <param name="requestInfo">请求</param>
        /// <returns>返回泛型数据</returns>
        T GetData<T>(RequestInfo requestInfo);

        /// <summary>
        /// 存储数据
        /// </summary>
        /// <param name="requestUrl">请求URL</param>
        /// <param name="parameterString">参数字符串</param>
        /// <param name="requestInfo">请求信息</param>
        /// <returns>返回true，false</returns>
        bool RequestData(String requestUrl, String parameterString, RequestInfo requestInfo);
    }
}
