/*
 * Maps a bidding-project type to the control that shows it. Only Recent produces a control, a new
 * CtrlRecent each call. MyProject, OnProcess and Finish give null, and a value outside the enum
 * throws ArgumentOutOfRangeException.
 */
using System;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BiddingAndProcurementProject.Views.Controls.BiddingProjectNavi;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    public class BiddingProjectFormFactory
    {
        //根据类型创建具体的form
        public static IMainNavigate CreateDetailsForm(Consts.EnumBiddingProjectType enumBiddingProjectType)
        {
            switch (enumBiddingProjectType)
            {
                //近期招标入口
                case Consts.EnumBiddingProjectType.Recent:
                    return new CtrlRecent();
                //我的项目
                case Consts.EnumBiddingProjectType.MyProject:
                    break;

                case Consts.EnumBiddingProjectType.OnProcess:
                    break;

                case Consts.EnumBiddingProjectType.Finish:
                    break;

                default:
                    throw new ArgumentOutOfRangeException("enumBiddingProjectType", enumBiddingProjectType, null);
            }
            // MyProject, OnProcess and Finish reach this line, so callers must expect null.
            return null;
        }
    }
}
