using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.BiddingDocumentChangedModel;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManager.NonTender.Models;

namespace WELRITEC.CommonService
{
    /// <summary>
    /// Implemented by CommonServiceNormal. Failures are reported through the ref info and message
    /// parameters rather than by exceptions, so callers must check them after a default, false or
    /// empty return.
    /// </summary>
    public interface ICommonServiceNormal
    {
        /// <summary>
        /// “分页”types of resources 
        /// </summary>
        T GetResult<T>(string url, string param, ref PageInfo obj, ref string info,ref MessageInfo message);


        /// <summary>
        /// “分页”types of resources 
        /// </summary>
        T GetResult<T>(string url, string param, string key, ref PageInfo pageInfo, ref string info, ref MessageInfo message);


        /// <summary>
        /// 无分页对象的返回类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        T GetResultNoPage<T>(string url, string param, ref string info);


        /// <summary>
        /// Works like the overload above, but the caller receives the MessageInfo error code and
        /// description.
        /// </summary>
        T GetResultNoPage<T>(string url, string param, ref string info, ref MessageInfo messageInfo);

        /// <summary>
        /// “非分页”共用的返回类型接口
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="info"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        bool GetResult(string url, string param, ref string info,ref MessageInfo message);

        /// <summary>
        /// 获取结果包带下载url
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="info"></param>
        /// <param name="downUrl"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        bool GetResult(string url, string param, ref string info, ref string downUrl, ref MessageInfo message);


        /// <summary>
        /// 获取key-value对象
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="info"></param>
        /// <param name="message"></param>
        /// <param name="dictionary"></param>
        /// <returns></returns>
        bool GetResult(string url, string param, ref string info, ref Dictionary<string, object> dictionary, ref MessageInfo message);

        /// <summary>
        /// 获取结果但是加入文件Id
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="downUrl"></param>
        /// <returns></returns>
        bool GetResult(string url, string param, ref string info, ref string downUrl, ref MessageInfo message, ref BiddingDocumentChangedInfo biddingDocumentChangedInfo);

        /// <summary>
        /// 从长文本数据中获取长文本的结论性或过程性文本
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="info"></param>
        /// <param name="dataContent"></param>
        /// <param name="message"></param>
        /// <param name="isQuery"></param>
        /// <returns></returns>
        bool GetResultData(string url, string param, ref string info, ref NonTenderBulletinInfo dataContent, ref MessageInfo message, bool isQuery);


        /// <summary>
        /// “分页”types of resources 
        /// </summary>
        string GetResultString(string url, string param, string key, ref PageInfo pageInfo, ref string info, ref MessageInfo message);
    }
}
