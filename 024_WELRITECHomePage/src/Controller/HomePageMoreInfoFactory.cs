/*
 * Maps a more-info category to an IHomePageMorInfo. Tender and BiddingDocument leave the switch
 * and reach the shared return of null. Any other value throws ArgumentOutOfRangeException naming
 * the parameter.
 */
using System;
using WELRITEC.HomePage.Common;
using WELRITEC.HomePage.Interface;
using WELRITEC.ProjectManagerCommonInfo.Controller;

namespace WELRITEC.HomePage.Controller
{
    public class HomePageMoreInfoFactory
    {
        public static IHomePageMorInfo CreateMoreInfo(Consts.EnumMoreInfo moreInfo)
        {
            switch (moreInfo)
            {
                case Consts.EnumMoreInfo.Tender:
                    break;
                case Consts.EnumMoreInfo.BiddingDocument:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("moreInfo", moreInfo, null);
            }
            return null;
        }
    }
}
