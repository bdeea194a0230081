namespace WELRITEC.CountryPublicBiddingInfo.Model
{
    /// <summary>
    /// Implemented by notice editors so that unsaved changes can be detected and validated before
    /// saving.
    /// </summary>
    public interface ICheckAndSaveNoticeInfo
    {
        /// <summary>
        /// 查看是否发生改变
        /// </summary>
        /// <returns></returns>
        bool CheckIsChanged();
        /// <summary>
        ///检查数据的合法性，并保存数据
        /// </summary>
        /// <returns></returns>
        bool CheckAndSaveData();
    }
}
