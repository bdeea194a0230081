using System;

namespace WELRITEC.BatchPacksBidOpeningV4.BusinessLogic
{
    /// <summary>
    /// 开标异常帮助类，指定开标异常的类型
    /// </summary>
    public class BidOpeningExceptionHelper
    {
        /// <summary>
        /// CA初始化失败
        /// </summary>
        public const string CAInitFailed = "12";

        /// <summary>
        /// 用户取消CA正版或CA证书密码
        /// </summary>
        public const string CAInitUserCancel = "11";

        /// <summary>
        /// 文件解密失败
        /// </summary>
        public const string DecryptFailedException = "03";


        /// <summary>
        /// 网络请求异常
        /// </summary>
        public const string NetRequestException = "01";

        /// <summary>
        /// 解密失败，模板应用
        /// </summary>
        public const string AppDecryptFailed = "20";


        /// <summary>
        /// 使用密钥解密
        /// </summary>
        public const string UseKeyDecrypt = "21";

        /// <summary>
        /// 服务器拒绝开标
        /// </summary>
        public const string ServerUnAllowOpenBid = "00";

        /// <summary>
        /// 客户端解密信封失败
        /// </summary>
        public const string ClientEnvelopeFailed = "02";

        /// <summary>
        /// 服务器解密信封失败
        /// </summary>
        public const string ServerEnvelopeFailed = "04";

        /// <summary>
        /// CA不匹配
        /// </summary>
        public const string CANotMatchFailed = "05";

        /// <summary>
        /// 获取错误签型信息
        /// </summary>
        /// <param name="ex"></param>
        public static string GetErrorType(Exception ex)
        {
            // Requires an "errorType" entry in Data, as set by CreateException with that key.
            // Without it the indexer gives null and ToString throws.
            return ex.Data["errorType"].ToString();
        }
        /// <summary>
        /// 当前异常是否是文件解密失败
        /// </summary>
        /// <param name="ex"></param>
        public static bool IsFileDecryptFailed(Exception ex)
        {
            // Compares the stored error code with DecryptFailedException ("03"). Other codes, such
            // as CA or envelope failures, return false.
            string errType = GetErrorType(ex);
            return errType == DecryptFailedException;
        }

        /// <summary>
        /// 创建一个带有自定义的错误类型的异常
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="dataKey"></param>
        /// <param name="dataObj"></param>
        public static Exception CreateException(string msg, string dataKey, object dataObj)
        {
            // Pass "errorType" as dataKey so GetErrorType and IsFileDecryptFailed can read the
            // code back.
            Exception ex = new Exception(msg);
            // Exception.Data accepts only serializable values or null, so dataObj must be one of
            // these.
            ex.Data.Add(dataKey, dataObj);
            return ex;
        }

    }
}
