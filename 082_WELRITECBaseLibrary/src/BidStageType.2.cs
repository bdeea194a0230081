namespace WELRITEC.BaseLibrary
{
	/// <summary>
	/// 投标阶段类型
	/// </summary>
    public class BidStageType
    {
	    /// <summary>
	    /// 标书类型资格预审标书
	    /// </summary>
	    public const string PrequalificationStage = "00";

	    /// <summary>
	    /// 标书类型投标标书
	    /// </summary>
	    public const string BiddingStage = "01";
    }
}
