/*
 * Defines the string names that classify bid file index items into chapter types, plus a lookup
 * that maps a base chapter type to its custom "System" counterpart.
 */
namespace WELRITEC.BaseHelper
{
    public class BidFileMakerConsts
    {
        /// <summary>
        /// Unlike the other names, this is a static field rather than a const, so it can be
        /// reassigned at run time and is not compiled into the code that uses it.
        /// </summary>
        public static string DefaultTypeName = "SystemChapterType";//编制文件
        public const string TechnologyTypeName = "Technology";//技术标，附件

        public const string TechnologySystemTypeName = "TechnologySystem";//技术标，自定义附件

        public const string TechnologyAttachmentTypeName = "TechnologyAttachment";//技术标，自定义附件

        public const string BusinessTypeName = "Business";//商务标商务版，附件

        public const string BusinessSystemTypeName = "BusinessSystem";//商务标商务版，自定义附件

        public const string BusinessAttachmentTypeName = "BusinessAttachment";//商务标商务版，自定义附件

        public const string BTTypeName = "BusinessTechnology";//技术标商务条款，附件

        public const string BTAttachmentTypeName = "BusinessTechnologyAttachment";//技术标商务条款，附件

        public const string BTSystemTypeName = "BusinessTechnologySystem";//技术标商务条款，附件

        public const string BTPTypeName = "BusinessTechnologyPrice";//商务标技术版，附件

        public const string BTPSystemTypeName = "BusinessTechnologyPriceSystem";//商务标技术版，自定义附件

        public const string BidPriceSystemAttachment = "BidPriceSystemAttachment";//投标报价，附件

        public const string BTPAttachmentTypeName = "BusinessTechnologyBidPriceAttachment";//商务标技术版，自定义附件

        public const string BidPriceTypeName = "BidPrice";//投标报价

        public const string GoodsPriceTypeName = "ItemizedPriceTable";//工程清单表

        public const string BidPriceSystemTypeName = "BidPriceSystem";//投标报价,自定义附件

        public const string BidPriceAttachmentTypeName = "BidPriceAttachment";//投标报价,附件

        public const string BillTypeName = "Bill";//工程量清单

        public const string BillAttachmentTypeName = "BillAttachment";//工程量清单，附件

        public const string BillSystemAttachment = "BillSystemAttachment";//工程量清单，自定义附件

        /// <summary>
        /// Fallback result of GetBidFileIndexItemSystemType for any type without a dedicated custom
        /// counterpart.
        /// </summary>
        public const string SystemTypeName = "system";//自建

        /// <summary>
        /// 获取子项的父节点类型--系统建
        /// </summary>
        /// <param name="bidFileIndexItemType"></param>
        /// <returns></returns>
        public static string GetBidFileIndexItemSystemType(string bidFileIndexItemType)
        {
            // Compares exactly and case-sensitively against five base types. "Business" gives
            // "BusinessSystem" and "BusinessTechnologyPrice" gives
            // "BusinessTechnologyPriceSystem". "Bill", any attachment type, an unknown string or
            // null all give "system".
            string systemTypeName = BidFileMakerConsts.SystemTypeName;
            if (bidFileIndexItemType == BidFileMakerConsts.BusinessTypeName)
            {
                systemTypeName = BidFileMakerConsts.BusinessSystemTypeName;
            }
            else if (bidFileIndexItemType == BidFileMakerConsts.TechnologyTypeName)
            {
                systemTypeName = BidFileMakerConsts.TechnologySystemTypeName;
            }
            else if (bidFileIndexItemType == BidFileMakerConsts.BidPriceTypeName)
            {
                systemTypeName = BidFileMakerConsts.BidPriceSystemTypeName;
            }
            else if (bidFileIndexItemType == BidFileMakerConsts.BTTypeName)
            {
                systemTypeName = BidFileMakerConsts.BTSystemTypeName;
            }
            else if (bidFileIndexItemType == BidFileMakerConsts.BTPTypeName)
            {
                systemTypeName = BidFileMakerConsts.BTPSystemTypeName;
            }
            return systemTypeName;
        }      
    }
}
