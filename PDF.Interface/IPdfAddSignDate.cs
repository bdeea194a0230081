namespace PDF.Interface
{
    /// <summary>
    /// 签章时在印章上加盖日期的控件接口
    /// </summary>
    public interface IPdfAddSignDate
    {
        /// <summary>
        /// 是否在印章上显示签章时间
        /// </summary>
        /// <param name="isShowDateTime"></param>
        void SetIsShowDateTime(bool isShowDateTime);
        /// <summary>
        /// 设置印章上的时间字符串
        /// </summary>
        /// <param name="datetimeStr"></param>
        void SetDateTimeStr(string datetimeStr);
    }
}
