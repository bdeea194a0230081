using WELRITEC.Internationalized;

namespace WELRITEC.Membership.Common
{
    /// <summary>
    /// 常量
    /// </summary>
    public class Consts
    {
        private static LangHelper langHelper;

        /// <summary>
        /// 获取多语言帮助工具（资源名WELRITEC.Membership，创建一次后重用）
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.Membership");
            return langHelper;
        }
    }
}
