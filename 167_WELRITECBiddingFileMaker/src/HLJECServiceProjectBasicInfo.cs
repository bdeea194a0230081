/*
 * Sets up the application for the HLJEC platform when an instance is built: the global platform
 * type and bid-opening switch are set, and budget, bond and evaluation-point display are hidden
 * for this instance.
 */
using System.Windows;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingService;
using WELRITEC.BiddingService.Model;
using WELRITEC.Res;
using PDF.Helper;
using PDF.Interface;
using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// ECService的项目实体对象
    /// </summary>
    public class HLJECServiceProjectBasicInfo : IProjectBasicInfo
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public HLJECServiceProjectBasicInfo()
        {
            // Consts members are static, so whichever project type is built last decides these
            // global values.
            Consts.PlatformFormType = PlatformType.HLJEC;
            this._isShowBidBudget = false;
            this._isShowBidBond = false;
            this._isShowEvalPoint = false;

            // Read from the app settings each time an instance is built.
            Consts.IsShowSingleAndMulBidOpening = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
        }

        #endregion
    }
}
