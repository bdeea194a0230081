using System;
using WELRITEC.BidOpeningServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV4
{
    /// <summary>
    /// 开标状态处理程序,这个接口是用来业务层通知界面操作的
    /// </summary>    
    public interface IBidOpeningHandler
    {
        /// <summary>
        /// 包信封状态
        /// </summary>
        PackChildStatus PackChildStatusInfo { get; }

        /// <summary>
        /// 开始开标,相当于启动BidOpeningManager
        /// </summary>
        void StartBidOpening();

        /// <summary>
        /// 开标出现异常
        /// </summary>
        void BidOpeningException(Exception ex);

        /// <summary>
        /// 开标阶段状态改变回调
        /// </summary>
        void BidOpeningStatusChange(BidOpeningStatusChangeEventArgs e);

        /// <summary>
        /// 开标结束回调
        /// </summary>
        void BidOpeningDone();

    }
}
