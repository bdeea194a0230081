/*
 * Creates the handler for a chapter. A single lazily created Factory uses reflection to build the
 * IChapter subclass named after the context's chapter name, and falls back to ChapterDefault when
 * no such class is found. Each call replaces the stored handler, so the instance keeps only the
 * latest one.
 */
using System;
using System.Reflection;

namespace WELRITEC.TenderStructure
{
    public class Factory
    {
        /// <summary>
        /// 项目信息工厂静态初始化
        /// </summary>
        private static Factory _instance;
        
        /// <summary>
        /// 获取项目信息工厂的唯一实例
        /// </summary>
        public static Factory Manager
        {
            get
            {
                // The instance is created on first access and reused afterwards.
                if (_instance == null)
                    _instance = new Factory();
                return _instance;
            }
        }

        private IChapter _chapterControl = null;

        /// <summary>
        /// 获取章节类的实例。
        /// </summary>
        private IChapter ChapterControlInstance
        {
            get
            {
                // Logs and throws instead of returning null.
                if (this._chapterControl == null)
                {
                    string msg = "项目基本信息类初始化失败";
                    Comm.Library.LogHelper.WriteLog(msg);
                    throw new NullReferenceException(msg);
                }
                return this._chapterControl;
            }
        }

        #region 构造函数
        private Factory()
        {

        }
        #endregion

        #region 工厂
        /// <summary>
        /// 获取章节类的实例。
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public IChapter CreateChapterInfo(TenderStructureControl context)
        {

            // The assembly is loaded by the simple name of Factory's own assembly, so chapter
            // classes must live in that assembly.
            string nameSpace = typeof(Factory).Assembly.GetName().Name;
            // For example, chapterName "Cover" gives "WELRITEC.TenderStructure.ChapterCover",
            // loaded case-sensitively from Factory's assembly. That class needs a public
            // constructor taking TenderStructureControl.
            string className = string.Format("{0}.Chapter{1}", typeof(IChapter).Namespace,
                context.chapterName);
            object[] constructorArgs = new object[] { context };

            // CreateInstance returns null when the class name is not found, which selects the
            // default handler below; a constructor that throws is not caught here.
            this._chapterControl =
                    (IChapter)Assembly.Load(nameSpace).CreateInstance(className,
                    false, BindingFlags.Default, null, constructorArgs, null, null);

            if (this._chapterControl == null)
            {
                //获取默认章节信息处理类实例，防止异常和错误
                this._chapterControl = new ChapterDefault(context);
            }

            return ChapterControlInstance;
        }
        #endregion
    }
}
