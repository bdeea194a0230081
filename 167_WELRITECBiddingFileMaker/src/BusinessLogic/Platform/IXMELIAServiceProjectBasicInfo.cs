/*
 * When constructed, sets shared settings for the IXMELIA platform: it records the platform type
 * globally, hides the budget, bond and evaluation-point fields, and reads from configuration
 * whether single and multiple bid-opening choices are shown.
 */
using System.Windows.Forms;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BiddingFileMaker.Views.Shared;
using Comm.Library;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.Platform
{
    class IXMELIAServiceProjectBasicInfo : IProjectBasicInfo
    {
        public IXMELIAServiceProjectBasicInfo()
            : base()
        {
            Consts.PlatformFormType = Common.PlatformType.IXMELIA;
            this._isShowBidBudget = false;
            this._isShowBidBond = false;
            this._isShowEvalPoint = false;
            // This writes into the static Consts, so constructing the object changes this flag for
            // the whole application.
            Consts.IsShowSingleAndMulBidOpening = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
        }
    }
}
