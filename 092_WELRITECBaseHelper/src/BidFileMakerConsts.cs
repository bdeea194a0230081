/*
 * Defines the string type names for bid file index items, each with matching system and attachment
 * names, and maps an item type to the type name of its system entry, falling back to a generic
 * system name.
 */
namespace WELRITEC.BaseHelper
{
    public class BidFileMakerConsts
    {
        public const string TechnologyTypeName = "Technology";
        public const string TechnologySystemTypeName = "TechnologySystem";
        public const string TechnologyAttachmentTypeName = "TechnologyAttachment";

        public const string BusinessTypeName = "Business";
        public const string BusinessSystemTypeName = "BusinessSystem";
        public const string BusinessAttachmentTypeName = "BusinessAttachment";
        public const string BTTypeName = "BusinessTechnology";
        public const string BTAttachmentTypeName = "BusinessTechnologyAttachment";
        public const string BTSystemTypeName = "BusinessTechnologySystem";

        public const string BTPTypeName = "BusinessTechnologyPrice";
        public const string BTPSystemTypeName = "BusinessTechnologyPriceSystem";
        public const string BidPriceSystemAttachment = "BidPriceSystemAttachment";
        public const string BTPAttachmentTypeName = "BusinessTechnologyBidPriceAttachment";

        public const string BidPriceTypeName = "BidPrice";
        public const string GoodsPriceTypeName = "ItemizedPriceTable";
        public const string BidPriceSystemTypeName = "BidPriceSystem";
        public const string BidPriceAttachmentTypeName = "BidPriceAttachment";

        public const string BillTypeName = "Bill";
        public const string BillAttachmentTypeName = "BillAttachment";
        public const string BillSystemAttachment = "BillSystemAttachment";

        public const string SystemTypeName = "system";

        /// <summary>
        /// Uses ordinal, case-sensitive string equality, so only the five exact names Business,
        /// Technology, BidPrice, BusinessTechnology and BusinessTechnologyPrice get their own
        /// system name. Any other input, including Bill, null or a lowercase spelling such as
        /// business, yields system.
        /// </summary>
        public static string GetBidFileIndexItemSystemType(string bidFileIndexItemType)
        {
            var result = SystemTypeName;

            if (bidFileIndexItemType == BusinessTypeName)
                result = BusinessSystemTypeName;
            else if (bidFileIndexItemType == TechnologyTypeName)
                result = TechnologySystemTypeName;
            else if (bidFileIndexItemType == BidPriceTypeName)
                result = BidPriceSystemTypeName;
            else if (bidFileIndexItemType == BTTypeName)
                result = BTSystemTypeName;
            else if (bidFileIndexItemType == BTPTypeName)
                result = BTPSystemTypeName;

            return result;
        }

        /// <summary>
        /// This is a static field rather than a const, so it can be reassigned at run time, and
        /// callers read its current value instead of a compiled-in copy.
        /// </summary>
        public static string DefaultTypeName = "SystemChapterType";
    }
}
