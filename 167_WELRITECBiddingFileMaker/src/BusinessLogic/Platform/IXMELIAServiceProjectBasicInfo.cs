using System.Windows.Forms;
using WELRITEC.BaseLibrary.BaseModel.ProjectService;
using WELRITEC.BaseLibrary.BaseService.BaseService.ProjectService;
using WELRITEC.BaseLibrary.BaseService.ServiceFactory;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BaseModel.ProjectService;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.CommonLogic.Platform;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BiddingFileMaker.Service.Platform;
using WELRITEC.BiddingFileMaker.Views.Shared;
using Comm.Library;
using WELRITEC.BiddingFileMaker.CommonLogic.Project;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.Platform
{
    class IXMELIAServiceProjectBasicInfo : IProjectBasicInfo
    {
        /// <summary>
        /// Sets global state in Consts as well as this object. Budget, bid bond and evaluation
        /// points are hidden for this platform.
        /// </summary>
        public IXMELIAServiceProjectBasicInfo()
            : base()
        {
            Consts.PlatformFormType = Common.PlatformType.IXMELIA;
            this._isShowBidBudget = false;
            this._isShowBidBond = false;
            this._isShowEvalPoint = false;
            // Read from app settings each time this type is constructed.
            Consts.IsShowSingleAndMulBidOpening = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
        }
    }
}
