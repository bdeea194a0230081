/*
 * Abstract base holding boolean show/hide flags for bid-opening sections and templates, plus an
 * overridable hook for adding a priced sub-item table whose default body does nothing. Subclasses
 * set the protected fields; other code can only read them through the matching properties.
 */
using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.TableLibManager
{
    /// <summary>
    /// 开标一览表项目特征接口
    /// </summary>
    public abstract class IBidOpeningListInfo
    {
        /// <summary>
        /// Flags from here to _isShowLandListingTemplate start false, so these parts stay hidden
        /// unless a subclass turns them on.
        /// </summary>
        protected bool _isShowBidBudget = false;
        protected bool _isShowBidBond = false;
        protected bool _isShowTechnologyStandard = false;
        protected bool _isShowProjectBusinessRequires = false;
        protected bool _isShowLandListingTemplate = false;

        protected bool _isShowBusinessDoc = false;
        /// <summary>
        /// Only this flag and the next three start true; _isShowDefaultPriceTemplate and every flag
        /// after it start false.
        /// </summary>
        protected bool _isShowBidOpening = true;
        protected bool _isShowAssessment = true;
        protected bool _isShowUpload = true;
        protected bool _isShowBILL = true;
        protected bool _isShowDefaultPriceTemplate = false;
        protected bool _isShowDefaultIndicatorsTemplate = false;//隐藏纯配置类型的指标
        protected bool _isShowTenderStruct = false;
        protected bool _isShowTechnology = false;

        /// <summary>
        /// Each property only returns its field and has no setter, so a value cannot be changed
        /// from outside the class hierarchy.
        /// </summary>
        public bool IsShowBidBudget
        {
            get { return _isShowBidBudget; }
        }
        public bool IsShowBidBond
        {
            get { return _isShowBidBond; }
        }

        public bool IsShowTechnologyStandard
        {
            get { return _isShowTechnologyStandard; }
        }

        public bool IsShowProjectBusinessRequires
        {
            get { return _isShowProjectBusinessRequires; }
        }

        public bool IsShowLandListingTemplate
        {
            get { return _isShowLandListingTemplate; }
        }

        public bool IsShowBusinessDoc
        {
            get { return _isShowBusinessDoc; }
        }

        public bool IsShowBidOpening
        {
            get { return _isShowBidOpening; }
        }
        public bool IsShowAssessment
        {
            get { return _isShowAssessment; }
        }
        public bool IsShowUpload
        {
            get { return _isShowUpload; }
        }
        public bool IsShowBILL
        {
            get { return _isShowBILL; }
        }

        public bool IsShowDefaultPriceTemplate
        {
            get { return _isShowDefaultPriceTemplate; }
        }
        public bool IsShowDefaultIndicatorsTemplate
        {
            get { return _isShowDefaultIndicatorsTemplate; }
        }


        public bool IsShowTenderStruct
        {
            get { return _isShowTenderStruct; }
        }

        public bool IsShowTechnology
        {
            get { return _isShowTechnology; }
        }

        /// <summary>
        /// 添加新的报价清单的标段
        /// </summary>
        public virtual void AddNewSubjectItemPriceTableByPackInfo(BidPriceTableItemInfo bpti)
        { 
        }
    }

}
