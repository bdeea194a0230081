namespace WELRITEC.BiddingAndProcurementInfo.Interface
{
    /// <summary>
    /// 招采信息
    /// </summary>
    public interface IBiddingAndProcurementInfo
    {
        /// <summary>
        /// 初始化页面
        /// </summary>
        void Init();

        /// <summary>
        /// 刷新页面
        /// </summary>
        void RefreshData();
    }
}
