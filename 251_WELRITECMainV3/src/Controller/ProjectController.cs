/*
 * Provides a single ProjectController instance, created on first access under a lock, with no
 * members beyond the singleton itself.
 */
namespace WELRITEC.MainV3.Controller
{
    class ProjectController
    {



        #region Singleton
        //在第一次引用CSingleton类的任何成员时创建instance 喊懒汉 
        //instance属性是一个静态加锁只读属性
        private static readonly object _obj = new object();
        public static ProjectController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new ProjectController();
                    }
                }
                return instance;
            }
        }

        private static ProjectController instance = null;
        #endregion
        #region
        /// <summary>
        /// The private constructor leaves Instance as the only way to obtain the object.
        /// </summary>
        private ProjectController()
        {
             
        }
        #endregion
    }
}
