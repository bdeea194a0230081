/*
 * Carries one payload object and a LoaderPool value between the worker handler and the UI-thread
 * handler of the parameterized Start.
 */
namespace Comm.Controls.Asynchronous
{
    /// <summary>
    /// 异步加载器传参用对象
    /// </summary>
    public class LoaderObject
    {
        /// <summary>
        /// Starts as a fresh object, so Obj is non-null until it is set.
        /// </summary>
        private object _obj = new object();
        /// <summary>
        /// 异步加载器传参用对象实体
        /// </summary>
        public object Obj
        {
            get { return _obj; }
            set { _obj = value; }
        }

        private LoaderPool _pool = LoaderPool.Pool0;
        /// <summary>
        /// 异步加载器传参用分组
        /// </summary>
        public LoaderPool Pool
        {
            get { return _pool; }
            set { _pool = value; }
        }
    }
}
