using System;
using Newtonsoft.Json.Linq;

namespace WELRITEC.JsonHelper
{
    /// <summary>
    /// 平台服务返回结果包：{"header":{"ret":"0","msg":"","size":"","code":""},"data":...}
    /// 没有header时，ret/msg/size/code从根对象读取（签章等服务的返回格式）。
    /// 无法解析的文本不抛异常：Ret、Msg、Size、Code为空串，Data为null。
    /// </summary>
    public class JsonResultPack
    {
        private JsonResultPack(string json)
        {
            JObject root = Parse(json);
            JObject header = root == null ? null : root["header"] as JObject;
            JObject head = header ?? root;
            Ret = ValueOf(head, "ret") ?? string.Empty;
            Msg = ValueOf(head, "msg") ?? string.Empty;
            Size = ValueOf(head, "size") ?? string.Empty;
            Code = ValueOf(head, "code") ?? string.Empty;
            DataToken = root == null ? null : root["data"];
            Data = ValueOf(root, "data");
        }

        /// <summary>
        /// 返回码，"0"为成功，"1000"为登录失效
        /// </summary>
        public string Ret { get; private set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string Msg { get; private set; }

        /// <summary>
        /// 数量（分页时为总数）
        /// </summary>
        public string Size { get; private set; }

        /// <summary>
        /// 状态码（签章服务："200"成功，"400"请求被拒绝）
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// data部分：对象或数组为JSON文本，字符串为其值，没有时为null
        /// </summary>
        public string Data { get; private set; }

        private JToken DataToken { get; set; }

        /// <summary>
        /// 解析平台返回的结果
        /// </summary>
        public static JsonResultPack GetInstance(string json)
        {
            return new JsonResultPack(json);
        }

        /// <summary>
        /// 解析签章服务返回的结果
        /// </summary>
        public static JsonResultPack GetSignInstance(string json)
        {
            return new JsonResultPack(json);
        }

        /// <summary>
        /// 请求是否成功（ret为"0"）
        /// </summary>
        public bool RetIsOk()
        {
            return Ret == "0";
        }

        /// <summary>
        /// 签章服务请求是否成功（code为"200"）
        /// </summary>
        public bool RetIsSucess()
        {
            return Code == "200";
        }

        /// <summary>
        /// 取data对象中某个键的值；data不是对象或没有该键时返回null
        /// </summary>
        public string GetDataKeyValue(string key)
        {
            return ValueOf(DataToken as JObject, key);
        }

        internal static JObject Parse(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            try
            {
                return JToken.Parse(json) as JObject;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 字符串取其值，null取null，其它取紧凑的JSON文本
        /// </summary>
        internal static string ValueOf(JObject obj, string key)
        {
            JToken token = obj == null ? null : obj[key];
            if (token == null || token.Type == JTokenType.Null)
            {
                return null;
            }
            if (token.Type == JTokenType.String)
            {
                return (string)token;
            }
            return token.ToString(Newtonsoft.Json.Formatting.None);
        }
    }
}
