/*
 * Declares a single string constant naming an XML node; there is no logic.
 */
namespace WELRITEC.BaseHelper
{
    public class BidFileMakerRunHelper
    {
        public const string BidPriceAttachmentRequiredNodeName = "BidPriceAttachmentRequired";//带有该标识的资料附件是报价附件
    }
}
