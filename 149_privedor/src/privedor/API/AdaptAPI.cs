namespace PriveDor.API
{
    /// <summary>
    /// 对接其他平台的接口：Invoked(功能名, 参数 JSON)，须先设置对方的授权码 license。
    /// 授权码由发放授权的一方验证，验证用的密钥不在这里（调用方给的授权码也是隐藏的值）：
    /// 授权检查不通过，每个功能都返回授权错误
    /// </summary>
    public class AdaptAPI
    {
        /// <summary>调用方的授权码</summary>
        public static string license;

        public string Invoked(string function, string value)
        {
            return "{\"Code\":\"0x03000000\",\"Message\":\"接口授权码无效，无法调用" + function + "\"}";
        }
    }
}
