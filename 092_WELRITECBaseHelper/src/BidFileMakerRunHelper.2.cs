/*
 * Provides a single string constant naming a node; because it is a const, its value is compiled
 * into the code that uses it.
 */
namespace WELRITEC.BaseHelper
{
    /// <summary>
    /// 投标文件制作工具流程辅助类
    /// </summary>
    public class BidFileMakerRunHelper
    {
        public const string BidPriceAttachmentRequiredNodeName = "BidPriceAttachmentRequired";        
    }
}
