using Newtonsoft.Json.Linq;

namespace WELRITEC.JsonHelper
{
    /// <summary>
    /// ZZ平台接口返回结果包：{"success":true,"msg":"","data":...}
    /// </summary>
    public class JsonResultPackForZZHL
    {
        private JsonResultPackForZZHL(string json)
        {
            JObject root = JsonResultPack.Parse(json);
            JToken success = root == null ? null : root["success"];
            Success = success != null && success.Type == JTokenType.Boolean && (bool)success;
            Msg = JsonResultPack.ValueOf(root, "msg") ?? string.Empty;
            Data = JsonResultPack.ValueOf(root, "data");
        }

        private bool Success { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string Msg { get; private set; }

        /// <summary>
        /// data部分，规则同JsonResultPack.Data
        /// </summary>
        public string Data { get; private set; }

        public static JsonResultPackForZZHL GetInstance(string json)
        {
            return new JsonResultPackForZZHL(json);
        }

        /// <summary>
        /// success是否为true
        /// </summary>
        public bool SuccessIsTrue()
        {
            return Success;
        }
    }
}
