/*
 * Carries two settable strings: a bid section's name and its code.
 */
using System;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public class BidderInfo
    {
        public String BidSectionName { get; set; }
        public String BidSectionCode { get; set; }
    }
}
