/*
 * Holds one load job as untyped objects: its result, its input, and any extra data. It also
 * records the loader pool it belongs to, which starts as Pool0 until a caller assigns another.
 */
namespace Comm.Library.Asynchronous
{
    public class LoaderObject
    {
        #region 字段定义
        private object _obj;//加载对象（一般所有内容加载完了之后对此进行赋值）
        private object _data;//加载数据，加载的传入参数，供参考
        private object _tag;//额外的附加数据，随意在使用过程加载对应的附加数据
        #endregion

        #region 属性
        public object Obj
        {
            get { return _obj; }
            set { _obj = value; }
        }

        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Every new instance begins in LoaderPool.Pool0; setting this only replaces the stored
        /// pool and has no other effect here.
        /// </summary>
        public LoaderPool Pool
        {
            get { return _pool; }
            set { _pool = value; }
        }
        /// <summary>
        /// 加载器对象的加载池
        /// </summary>
        private LoaderPool _pool = LoaderPool.Pool0;
        #endregion

    }
}
