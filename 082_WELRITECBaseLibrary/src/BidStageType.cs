namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// 投标阶段类型
    /// </summary>
    public class BidStageType
    {
        /// <summary>
        /// 资格预审文件
        /// </summary>
        public const string PrequalificationStage = "00";

        /// <summary>
        /// 投标文件
        /// </summary>
        public const string BiddingStage = "01";
    }
}
