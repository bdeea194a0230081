/*
 * Exposes per-platform editing switches as read-only properties over protected fields. Each
 * subclass sets these fields in its constructor to differ from the base defaults: IsMultiEditable
 * off, IsCanEditBidPrice on, IsOnlyEditColumn off. Factory.CreateProjectBasicInfo picks the
 * subclass by name, so a subclass is found only if its name is the platform name followed by
 * ProjectBasicInfo.
 */
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.BidOpeningList
{
    /// <summary>
    /// 项目基本信息
    /// </summary>
    public abstract class IProjectBasicInfo
    {
        #region 公共信息
        /// <summary>
        /// 清标开启时，是否开启多人编辑
        /// </summary>
        public bool IsMultiEditable
        {
            get { return _isMultiEditable; }
        }
        /// <summary>
        /// 是否能编辑报价单
        /// </summary>
        public bool IsCanEditBidPrice
        {
            get { return _isCanEditBidPrice; }
        }
        /// <summary>
        /// 是否只拷贝单元格
        /// </summary>
        public bool IsOnlyEditColumn
        {
            get { return _isOnlyEditColumn; }
        }
        #endregion
        #region 隔离项
        /// <summary>
        /// 是否多人编辑
        /// </summary>
        protected bool _isMultiEditable = false;
        /// <summary>
        /// 是否能编辑报价单
        /// </summary>
        protected bool _isCanEditBidPrice = true;
        /// <summary>
        /// 是否只拷贝单元格
        /// </summary>
        protected bool _isOnlyEditColumn = false;
        #endregion
    }

    /// <summary>
    /// 默认类
    /// </summary>
    public class DefaultProjectBasicInfo : IProjectBasicInfo
    {
        /// <summary>
        /// Keeps all base defaults; Factory uses it when no platform class matches.
        /// </summary>
        public DefaultProjectBasicInfo()
        {

        }
    }

    public class NORRETRAServiceProjectBasicInfo : IProjectBasicInfo
    {
        public NORRETRAServiceProjectBasicInfo()
        {
            _isMultiEditable = true;
        }
    }

    public class SOLVORIOServiceProjectBasicInfo : IProjectBasicInfo
    {
        public SOLVORIOServiceProjectBasicInfo()
        {
            _isMultiEditable = true;
            // The only subclass here that turns on both multi-editing and IsOnlyEditColumn.
            _isOnlyEditColumn = true;
        }
    }

    public class GARRONIAServiceProjectBasicInfo : IProjectBasicInfo
    {
        public GARRONIAServiceProjectBasicInfo()
        {
            // Besides its flag, this constructor writes a global setting, so creating this object
            // changes Common.Consts.PlatformFormType for all code that reads it.
            Common.Consts.PlatformFormType = PlatformType.GARRONIA;
            _isCanEditBidPrice = false;
        }
    }
}
