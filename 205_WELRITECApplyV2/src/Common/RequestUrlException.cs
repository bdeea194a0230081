using System;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 请求地址返回的错误（带平台的结果码），报名附件上传失败时按结果码提示
    /// </summary>
    public class RequestUrlException : Exception
    {
        public int ResultCode { get; private set; }

        public RequestUrlException(int resultCode, string message) : base(message)
        {
            ResultCode = resultCode;
        }
    }
}
