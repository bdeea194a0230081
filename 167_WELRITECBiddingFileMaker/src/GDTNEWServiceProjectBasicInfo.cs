using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.FileUpLoad;
using WELRITEC.BiddingFileMaker;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Common.Config;
using WELRITEC.BiddingFileMaker.Common.Helper;
using WELRITEC.BiddingService;
using ProjectLibrary.Config;
using SourceGrid;
using PDF.Interface;
using ProjectLibrary.AEProjFrame;
using BaseLib.CachedGlobals;
using ProjectLibrary.Common;
using ProjectLibrary.Helper;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Comm.Library.MongoDB;
using WELRITEC.ProjectXMLTemplate;

namespace WELRITEC.BiddingFileMaker
{
    public class GDTNEWServiceProjectBasicInfo : IProjectBasicInfo
    {
        
        /// <summary>
        /// Budget and bond are hidden for this project type. The single/multi-section bid-opening
        /// setting is written into the global Consts each time an instance is constructed.
        /// </summary>
        public GDTNEWServiceProjectBasicInfo()
        {
            _isShowBidBudget = false;
            _isShowBidBond = false;
            #region 是否显示"单封与多标段开标"参数
            WELRITEC.BiddingFileMaker.Common.Consts.IsShowSingleAndMulBidOpening = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
            #endregion
        }
    }
}
