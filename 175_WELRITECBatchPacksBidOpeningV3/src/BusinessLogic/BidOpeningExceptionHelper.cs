/*
 * Defines two-character error-type codes and attaches one to a plain exception under a data key,
 * so a catcher can read the code back and branch on it, for example to tell a file decrypt failure
 * from a network failure.
 */
using System;

namespace WELRITEC.BatchPacksBidOpeningV3.BusinessLogic
{
    public class BidOpeningExceptionHelper
    {
        /// <summary>
        /// CA初始化失败
        /// </summary>
        public const string CAInitFailed = "12";
        /// <summary>
        /// 取消CA导致初始化失败
        /// </summary>
        public const string CAInitUserCancel = "11";
        public const string DecryptFailedException = "03";
        public const string NetRequestException = "01";
        //服务端预留错误类型大于20
        public const string AppDecryptFailed = "20";
        public const string UseKeyDecrypt = "21";
        /// <summary>
        /// 服务器时间不允许开始开标
        /// </summary>
        public const string ServerUnAllowOpenBid = "00";
        /// <summary>
        /// 客户端验签失败
        /// </summary>
        public const string ClientEnvelopeFailed = "02";
        /// <summary>
        /// 服务端验签失败
        /// </summary>
        public const string ServerEnvelopeFailed = "04";
        /// <summary>
        /// 证书不匹配
        /// </summary>
        public const string CANotMatchFailed = "05";

        /// <summary>
        /// Reads the value stored under the key "errorType". An exception created without that
        /// entry has no value there, so the ToString call fails instead of returning a code.
        /// </summary>
        public static string GetErrorType(Exception ex)
        {
            return ex.Data["errorType"].ToString();
        }

        /// <summary>
        /// Compares the stored code with "03" by ordinary string equality.
        /// </summary>
        public static bool IsFileDecryptFailed(Exception ex)
        {
            string errorType = GetErrorType(ex);
            return errorType == DecryptFailedException;
        }

        /// <summary>
        /// Exception.Data.Add rejects a null key or a key that is already present. GetErrorType and
        /// IsFileDecryptFailed only work when dataKey is "errorType".
        /// </summary>
        public static Exception CreateException(string msg,string dataKey,object dataObj)
        {
            Exception e = new Exception(msg);
            e.Data.Add(dataKey, dataObj);
            return e;
        }
    }
}
