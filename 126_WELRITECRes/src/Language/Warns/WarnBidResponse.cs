/*
 * Fixed Chinese warnings, one for before bidding and one for after a successful bid.
 */
namespace WELRITEC.Res.Language.Warns
{
    public class WarnBidResponse
    {
        public static string BeforeBidCheck => "请完成投标文件的制作并将其加密后再进行投标!";
        public static string ReDoTip => "您已投标成功.\n如需重新修改标书内容，请务必撤标后重新投标。";
    }
}
