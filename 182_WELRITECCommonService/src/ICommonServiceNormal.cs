/*
 * Contract for the request helpers that CommonServiceNormal implements. Its methods return a
 * deserialized object, a bool, a raw JSON string or a stream, and report failures through the ref
 * MessageInfo and, where the overload has one, the ref info text.
 */
using System;
using System.Collections.Generic;
using System.CodeDom;
using System.IO;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.BiddingDocumentChangedModel;

namespace WELRITEC.CommonService
{
    /// <summary>
    /// 一些基本接口常用服务
    /// </summary>
    public partial interface ICommonServiceNormal
    {
        T GetResult<T>(String url, String param, ref MessageInfo message);
        T GetResult<T>(String url, String param, ref String info, ref MessageInfo message);
        T GetResult<T>(String url, String param, ref PageInfo obj, ref MessageInfo message);
        T GetResult<T>(String url, String param, ref PageInfo obj, ref String info, ref MessageInfo message);
        /// <summary>
        /// Most general typed form: key names the data field to deserialize, and a non-null
        /// pageInfo receives the paging values.
        /// </summary>
        T GetResult<T>(String url, String param, String key, ref PageInfo pageInfo, ref String info, ref MessageInfo message);
        T GetResultNoPage<T>(String url, String param, ref String info);
        T GetResultNoPage<T>(String url, String param, ref String info, ref MessageInfo messageInfo);

        /// <summary>
        /// The bool forms report only whether the service answered with code "0".
        /// </summary>
        Boolean GetResult(String url, String param, ref MessageInfo message);
        Boolean GetResult(String url, String param, ref String info, ref MessageInfo message);
        Boolean GetResult(String url, String param, ref String info, ref Dictionary<String, Object> dictionary, ref MessageInfo message);

        /// <summary>
        /// Returns a file reference through fileRelationId, plus change details for one specific
        /// failure code.
        /// </summary>
        Boolean GetResult(String url, String param, ref String info, ref String fileRelationId, ref MessageInfo message, ref BiddingDocumentChangedInfo biddingDocumentChangedInfo);

        /// <summary>
        /// The string forms return an empty string on failure and the raw JSON text on success.
        /// </summary>
        String GetResultString(String url, String param, String key, ref PageInfo pageInfo, ref String info, ref MessageInfo message);
        String GetResultString(String url, String param, String key, ref String info, ref MessageInfo message);
        String GetResultString(String url, String param, String key, ref MessageInfo message);
        String GetResultString(String url, String param, ref MessageInfo message);

        /// <summary>
        /// 获取文件流 get请求
        /// </summary>
        Stream GetResultStream(String url, String param);
    }
}
