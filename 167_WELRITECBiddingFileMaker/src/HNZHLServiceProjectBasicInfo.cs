/*
 * Sets the global platform type and application name for the HNZHL platform on construction, and
 * hides bill and evaluation-point display for this instance.
 */
using WELRITEC.BiddingFileMaker.Common;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 华能智链的项目实体对象
    /// </summary>
    public class HNZHLServiceProjectBasicInfo : IProjectBasicInfo
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public HNZHLServiceProjectBasicInfo()
        {
            Consts.PlatformFormType = PlatformType.HNZHL;
            Consts.ApplicationName = "华能智链招标文件";

            this._isShowBILL = false;
            this._isShowEvalPoint = false;
        }

        #endregion
    }
}
