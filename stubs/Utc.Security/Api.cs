// Stand-in for the crypto SDK's licensed API (Utc.Security.Api: CryptApi, SigApi, SgccApi), whose
// functions TalreRex's listener calls by name with its licence key for the SDK. That key is a hidden
// value (a placeholder stands in its place) and the maker's keys cannot be verified here: the licence
// check stays in force, and every call is refused with the SDK's licence error.
namespace Utc.Security.Api
{
    /// <summary>
    /// 带授权码的接口：Invoked(功能名, 参数 JSON) 返回 {"Code":..,"Result":..,"Message":..}
    /// </summary>
    public abstract class LicensedApi
    {
        protected LicensedApi(string license)
        {
            License = license;
        }

        /// <summary>调用方的授权码</summary>
        public string License { get; private set; }

        /// <summary>授权码无法验证：每个功能都返回授权错误</summary>
        public string Invoked(string function, string value)
        {
            return "{\"Code\":\"0x03000000\",\"Message\":\"接口授权码无效，无法调用" + function + "\"}";
        }
    }

    /// <summary>数字信封（加密、解密）</summary>
    public class CryptApi : LicensedApi
    {
        public CryptApi(string license) : base(license)
        {
        }
    }

    /// <summary>签名、验签</summary>
    public class SigApi : LicensedApi
    {
        public SigApi(string license) : base(license)
        {
        }
    }

    /// <summary>文件类型检查</summary>
    public class SgccApi : LicensedApi
    {
        public SgccApi(string license) : base(license)
        {
        }
    }
}
