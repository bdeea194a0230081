namespace WELRITEC.BidResponseV2.Model
{
    /// <summary>
    /// 投标响应子项容器
    /// </summary>
    public class ResponseItemContainer
    {
        /// <summary>
        /// 投标响应子项容器
        /// </summary>
        public ResponseItemContainer()
        {
        }
    }
}
