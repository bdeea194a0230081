/*
 * Keeps seal parameters in System.Web.HttpRuntime.Cache with an absolute expiry. Set stores a
 * value under a key and the Get overloads read it back. GetSealParam reads a PRIDEVIOSealParam
 * stored under a key id, so it finds only what Set stored under that same string.
 */
using System;

namespace Pridevio.Entities
{
    /// <summary>
    /// 印章参数
    /// </summary>
    public class PRIDEVIOSealParam
    {
        /// <summary>
        ///  钥匙密码
        /// </summary>
        public string KeyPin
        {
            get; set;
        }
        /// <summary>
        /// 印章二进制信息
        /// </summary>
        public string SealData
        {
            get; set;
        }
        /// <summary>
        /// 获取印章图片
        /// </summary>
        public bool IsGetSeal
        {
            get; set;
        }
    }

    /// <summary>
    /// 缓存操作类
    /// </summary>
    public class UTCache
    {

        #region 获取数据缓存
        public static object Get(string CacheKey)
        {
            try
            {
                // Any error returns null, the same result as a missing or expired key.
                return System.Web.HttpRuntime.Cache.Get(CacheKey);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion

        #region 获取数据缓存
        /// <summary>
        /// 获取数据缓存
        /// </summary>
        /// <typeparam name="T">范型缓存类</typeparam>
        /// <param name="CacheKey">键</param>
        public static T Get<T>(string CacheKey)
        {
            try
            {
                // A stored value of the wrong type throws InvalidCastException, which is caught
                // here, so the result is default(T): null for classes.
                return (T)System.Web.HttpRuntime.Cache.Get(CacheKey);
            }
            catch (Exception ex)
            {
                return default(T);
            }
        }
        #endregion

        #region 设置数据缓存
        /// <summary>
        /// 设置数据缓存
        /// </summary>
        public static void Set(string CacheKey, object Data, TimeSpan Timeout)
        {
            DateTime time = DateTime.Now.Add(Timeout);
            // Example: a 5-minute Timeout removes the entry 5 minutes after Set, whether or not it
            // is read. TimeSpan.Zero means no sliding expiry, and Insert replaces any entry under
            // the same key.
            System.Web.HttpRuntime.Cache.Insert(CacheKey, Data, null, time, TimeSpan.Zero);
        }
        #endregion
    }

    public class PRIDEVIOSealPro
    {

        public PRIDEVIOSealParam GetSealParam(string keyid)
        {
            PRIDEVIOSealParam param = UTCache.Get<PRIDEVIOSealParam>(keyid);
            return param;
        }

    }
}
