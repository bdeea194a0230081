/*
 * Sets up basic project info for this service variant: the display flags for bid budget and bid
 * bond are turned off, and a shared flag is loaded from application settings.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingService;
using SourceGrid;
using PDF.Interface;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace WELRITEC.BiddingFileMaker
{
    public class GDTNEWServiceProjectBasicInfo : IProjectBasicInfo
    {
        
        public GDTNEWServiceProjectBasicInfo()
        {
            _isShowBidBudget = false;
            _isShowBidBond = false;
            #region 是否显示"单封与多标段开标"参数
            // The flag is static, so each new instance resets it from settings.
            WELRITEC.BiddingFileMaker.Common.Consts.IsShowSingleAndMulBidOpening = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
            #endregion
        }
    }
}
