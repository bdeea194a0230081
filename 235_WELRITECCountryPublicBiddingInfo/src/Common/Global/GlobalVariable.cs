/*
 * Holds one shared, process-wide set of "current" bidding records so that different forms can hand
 * data to each other: notice, win candidate, win result, tender project, change, contract, and a
 * notice awaiting alteration. Callers reach it only through Manager, which creates the single
 * instance the first time it is read. Each record property except CurrentNeedtoAlterNoticeInfo
 * creates an empty object on its first read, so reads of those properties never yield null. The
 * notice awaiting alteration is a plain auto-property and stays null until it is assigned.
 */
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Common.Global
{
    public class GlobalVariable
    {
        #region 私有字段

        /// <summary>
        /// 当前国家公共资源交易中心的信息公告信息
        /// </summary>
        private CountryNoticeInfo _currentCountryNoticeInfo;


        /// <summary>
        /// 当前国家公共资源交易中心的中标候选人公示信息
        /// </summary>
        private CountryWinCandidateNoticeInfo _currentCountryWinCandidateNoticeInfo;

        /// <summary>
        /// 中标结果信息
        /// </summary>
        private CountryWinBidNoticeInfo _countryWinBidNoticeInfo;

        /// <summary>
        /// 当前国家公共资源交易中心的项目信息
        /// </summary>
        private CountryTenderProjectBidSections _currentCountryTenderProjectBidSections;

        /// <summary>
        /// 当前国家公共资源交易中心的变更信息
        /// </summary>
        private CountryChangeNoticeInfo _currentCountryChangeNoticeInfo;

        /// <summary>
        /// 合同备案信息
        /// </summary>
        private ContractNoticeInfo _currentContractNoticeInfo;
        #endregion

        #region 构造函数
        /// <summary>
        /// Private so that the only instance comes from Manager, and other code cannot construct a
        /// second copy with its own state.
        /// </summary>
        private GlobalVariable()
        {
        }
        #endregion

        #region 实例模式
        public static GlobalVariable Manager
        {
            get
            {
                // On the first read of Manager the instance is built, and every later read returns
                // that same object, so all state below is shared by every caller.
                if (_instance == null) _instance = new GlobalVariable();
                return _instance;
            }
        }

        /// <summary>
        /// Backing store for the single instance; it stays null until Manager is first read.
        /// </summary>
        private static GlobalVariable _instance { get; set; }

        #endregion

        #region 属性

        /// <summary>
        /// 当前国家公共资源交易中心的信息公告信息
        /// </summary>
        public CountryNoticeInfo CurrentCountryNoticeInfo
        {
            set
            {
                _currentCountryNoticeInfo = value;
            }
            get
            {
                // If nothing was set, or null was assigned, an empty CountryNoticeInfo is created
                // and kept. Assigning null therefore acts as a reset to a fresh empty record
                // rather than leaving the property null.
                if (_currentCountryNoticeInfo == null)
                {
                    _currentCountryNoticeInfo = new CountryNoticeInfo();
                    
                }
                return _currentCountryNoticeInfo;
            }

        }

        /// <summary>
        /// 当前国家公共资源交易中心的中标候选人公示信息
        /// </summary>
        public CountryWinCandidateNoticeInfo CurrentCountryWinCandidateNoticeInfo
        {
            set
            {
                _currentCountryWinCandidateNoticeInfo = value;
            }
            get
            {

                // Same lazy pattern: a null field is replaced by a new empty object, and later
                // reads keep returning it until a setter replaces it.
                if (_currentCountryWinCandidateNoticeInfo == null)
                {
                    _currentCountryWinCandidateNoticeInfo = new CountryWinCandidateNoticeInfo();
                   
                }
                return _currentCountryWinCandidateNoticeInfo;
            }
        }

        /// <summary>
        /// 中标结果信息
        /// </summary>
        public CountryWinBidNoticeInfo CountryWinBidNoticeInfo
        {
            set
            {
                _countryWinBidNoticeInfo = value;
            }
            get
            {
                if (_countryWinBidNoticeInfo == null)
                {
                    _countryWinBidNoticeInfo = new CountryWinBidNoticeInfo();
                    
                }
                return _countryWinBidNoticeInfo;
            }
        }

        /// <summary>
        /// 当前国家公共资源交易中心的项目信息
        /// </summary>
        public CountryTenderProjectBidSections CurrentCountryTenderProject
        {
            set
            {
                _currentCountryTenderProjectBidSections = value;
            }
            get
            {
                // The property name differs from the field and type, but it still holds a
                // CountryTenderProjectBidSections that is created empty on first read.
                if (_currentCountryTenderProjectBidSections == null)
                  {
                      _currentCountryTenderProjectBidSections = new CountryTenderProjectBidSections();
                  }
                return _currentCountryTenderProjectBidSections;
            }
        }


        /// <summary>
        /// 当前国家公共资源交易中心的待修改信息
        /// </summary>
        public CountryNotice CurrentNeedtoAlterNoticeInfo { set; get; }

        /// <summary>
        /// 当前国家公共资源交易中心的变更信息
        /// </summary>
        public CountryChangeNoticeInfo CurrentCountryChangeNoticeInfo
        {
            set
            {
                _currentCountryChangeNoticeInfo = value;
            }
            get
            {
                if (_currentCountryChangeNoticeInfo == null)
                {
                    _currentCountryChangeNoticeInfo = new CountryChangeNoticeInfo();

                }
                return _currentCountryChangeNoticeInfo;
            }
        }


        /// <summary>
        ///  合同备案信息
        /// </summary>
        public ContractNoticeInfo CurrentContractNoticeInfo
        {
            set
            {
                _currentContractNoticeInfo = value;
            }
            get
            {
                // The returned object is the stored instance itself, so callers that fill its
                // properties change the shared state directly.
                if (_currentContractNoticeInfo == null)
                {
                    _currentContractNoticeInfo = new ContractNoticeInfo();
                }
                return _currentContractNoticeInfo;
            }
        }

        #endregion

    }

}
