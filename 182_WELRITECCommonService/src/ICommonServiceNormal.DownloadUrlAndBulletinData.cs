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
    public partial interface ICommonServiceNormal
    {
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
    }
}
