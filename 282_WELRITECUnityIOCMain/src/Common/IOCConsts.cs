namespace WELRITEC.UnityIOC.Main.Common
{
    /// <summary>
    /// Holds the lifetime options that choose how PluginsContainer.Resolve returns a plugin:
    /// shared, newly built, or built once then cached.
    /// </summary>
    public class IOCConsts
    {
        /// <summary>
        /// IOC生命周期
        /// </summary>
        public enum LifeType
        {
            /// <summary>
            /// 单例
            /// </summary>
            Singleton,

            /// <summary>
            /// 每次创建新对象
            /// </summary>
            NewInstance,

            /// <summary>
            /// 延迟创建(从指定程序集加载指定对象后，缓存该对象，以供后续使用)
            /// </summary>
            LazyInstance,
        }
    }
}
