/*
 * Holds only a bulletin type name in one settable string property.
 */
namespace WELRITEC.BiddingAndProcurementInfo.Common
{
    /// <summary>
    /// 公告类型
    /// </summary>
    public class NoticeType
    {
        public string Name { get; set; }
    }
}
