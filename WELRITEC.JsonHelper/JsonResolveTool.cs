using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Comm.Library.Log;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WELRITEC.JsonHelper
{
    /// <summary>
    /// JSON序列化工具（Newtonsoft.Json）
    /// </summary>
    public static class JsonResolveTool
    {
        /// <summary>
        /// 对象转JSON文本
        /// </summary>
        public static string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// JSON文本转对象；空文本返回默认值，格式错误抛出异常
        /// </summary>
        public static T Deserialize<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// 取JSON对象中某个键的值；不是对象或没有该键时返回null
        /// </summary>
        public static string GetStringByKey(string json, string key)
        {
            return JsonResultPack.ValueOf(JsonResultPack.Parse(json), key);
        }

        /// <summary>
        /// JSON对象转字典，嵌套的对象和数组保持为JToken；不是对象时返回null
        /// </summary>
        public static Dictionary<string, object> ToDictionary(string json)
        {
            JObject obj = JsonResultPack.Parse(json);
            return obj == null ? null : obj.ToObject<Dictionary<string, object>>();
        }

        /// <summary>
        /// 对象以JSON写入文件
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="fileName">文件名</param>
        /// <param name="overwrite">文件已存在时是否覆盖</param>
        /// <returns>是否写入成功</returns>
        public static bool SerializeToFile(object obj, string fileName, bool overwrite)
        {
            try
            {
                if (File.Exists(fileName) && !overwrite)
                {
                    return false;
                }
                File.WriteAllText(fileName, Serialize(obj), Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("写入JSON文件失败：" + fileName, ex);
                return false;
            }
        }

        /// <summary>
        /// 从JSON文件读取对象
        /// </summary>
        public static T DeserializeFromFile<T>(string fileName)
        {
            return Deserialize<T>(File.ReadAllText(fileName, Encoding.UTF8));
        }
    }
}
