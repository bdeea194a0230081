/*
 * Hands out IBidOpeningService objects by creating, through reflection, the class named
 * WELRITEC.BidOpeningService.BidOpeningService in the executing assembly; both accessors use that
 * one lookup.
 */
using System.Reflection;

namespace WELRITEC.BidOpeningService
{
    public class BidOpeningServiceFactory
    {
        public static IBidOpeningService GetBidOpeningInfoService()
        {
            return (IBidOpeningService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.BidOpeningService.BidOpeningService");
        }

        /// <summary>
        /// 供应商开标服务（与开标信息服务同一个类）
        /// </summary>
        public static IBidOpeningService GetBidOpeningService()
        {
            return GetBidOpeningInfoService();
        }
    }
}
