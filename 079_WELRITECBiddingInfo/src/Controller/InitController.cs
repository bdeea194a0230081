/*
 * Provides a single shared initialization controller, created on first access, whose one check
 * compares a stage type against the current project context. Callers reach it only through
 * Instance, since the constructor is private.
 */
namespace WELRITEC.BiddingInfo.Controller
{
    /// <summary>
    /// 初始化业务控制类
    /// </summary>
    internal class InitController
    {
        /// <summary>
        /// 锁用的静态对象
        /// </summary>
        private static readonly object _obj = new object();

        /// <summary>
        /// 实例化对象
        /// </summary>
        private static InitController instance = null;

        /// <summary>
        /// 初始化 实例
        /// </summary>
        public static InitController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // Once created, the same instance is returned on every later access.
                        instance = new InitController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 实例化对象
        /// </summary>
        private InitController()
        {
        }

        /// <summary>
        /// 判断传入项目阶段消息类型值和项目详情中的阶段值是否相同
        /// </summary>
        /// <param name="currentStageType"></param>
        /// <returns></returns>
        internal bool IsSameStageType(string currentStageType)
        {
            // String == compares ordinally and is case-sensitive, and a null argument matches only
            // when the context's StageType is also null.
            return currentStageType == ProjectManagerCommonInfo.ProjectContext.StageType;
        }
    }
}
