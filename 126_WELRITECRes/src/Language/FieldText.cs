/*
 * Fixed Chinese labels for bid status fields, each returned by a static read-only property.
 */
namespace WELRITEC.Res.Language
{
    public class FieldText
    {
        public static string BidInfo =>"投标信息";
        public static string HasBid => "已投标";
        public static string Bid => "投标";
        public static string NotBid => "未投标";
        public static string DeadLine => "截止";
    }
}
