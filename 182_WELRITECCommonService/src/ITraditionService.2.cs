using WELRITEC.CommonService.Model;

namespace WELRITEC.CommonService
{
    /// <summary>
    /// 投标截标
    /// </summary>
    public interface ITraditionService
    {
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        T GetData<T>(RequestInfo requestInfo);

        /// <summary>
        /// 请求文件数据
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="parameterString"></param>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        bool RequestData(string requestUrl, string parameterString, RequestInfo requestInfo);
    }
}
