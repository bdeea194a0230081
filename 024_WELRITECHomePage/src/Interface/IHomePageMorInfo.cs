namespace WELRITEC.HomePage.Interface
{
    /// <summary>
    /// A home page "more info" section that can be initialised and then refreshed.
    /// </summary>
    public interface IHomePageMorInfo
    {
        /// <summary>
        /// 初始化
        /// </summary>
        void Init();

        /// <summary>
        /// 刷新数据
        /// </summary>
        void RefreshData();
    }
}
