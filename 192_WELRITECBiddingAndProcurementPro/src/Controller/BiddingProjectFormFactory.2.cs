/*
 * Maps a bidding-project category to the navigation control that shows it. Only Recent produces a
 * control, a CtrlRecent. MyProject, OnProcess and Finish leave the switch and return null, so
 * callers must handle a null result. Any other enum value throws.
 */
using static WELRITEC.BiddingAndProcurementProject.Common.Consts;
using WELRITEC.BiddingAndProcurementProject.Views.Controls.BiddingProjectNavi;
using WELRITEC.BiddingProject.BLL.Interface;
using System;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    public class BiddingProjectFormFactory
    {
        public static IMainNavigate CreateDetailsForm(EnumBiddingProjectType enumBiddingProjectType)
        {
            switch (enumBiddingProjectType)
            {
                case EnumBiddingProjectType.Recent:
                    return new CtrlRecent();
                case EnumBiddingProjectType.MyProject:
                    break;
                case EnumBiddingProjectType.OnProcess:
                    break;
                case EnumBiddingProjectType.Finish:
                    break;
                default:
                    // Values outside the four named members, such as an integer cast to the enum,
                    // end here instead of returning null.
                    throw new ArgumentOutOfRangeException("enumBiddingProjectType", enumBiddingProjectType, null);
            }

            return null;
        }
    }
}
