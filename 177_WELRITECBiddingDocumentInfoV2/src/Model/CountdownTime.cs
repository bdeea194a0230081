namespace WELRITEC.BiddingDocumentInfoV2.Model
{
    /// <summary>
    /// 倒计时
    /// </summary>
    public class CountdownTime
    {
        /// <summary>
        /// 计费项
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string DeadTime { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Desc { get; set; }
    }
}
