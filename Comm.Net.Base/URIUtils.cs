namespace Comm.Net.Base
{
    /// <summary>
    /// 服务地址工具
    /// </summary>
    public static class URIUtils
    {
        /// <summary>
        /// 服务地址与方法路径以一个“/”连接，例如 ("http://h/base/", "/getTime") 得 "http://h/base/getTime"；
        /// 方法路径可带查询串，为空时返回服务地址
        /// </summary>
        public static string CombineUrlAndMethodPath(string url, string methodPath)
        {
            if (string.IsNullOrEmpty(methodPath))
            {
                return url;
            }
            if (string.IsNullOrEmpty(url))
            {
                return methodPath;
            }
            return url.TrimEnd('/') + "/" + methodPath.TrimStart('/');
        }
    }
}
