using WELRITEC.BidBondPayService.Model;
using WELRITEC.AppFrame;

namespace WELRITEC.BidBond.interfaces
{
    /// <summary>
    /// 接收消息通知
    /// </summary>
    /// <param name="msg"></param>
    public delegate void ReceviceMessageHandle(BroadcastMsg msg);
    /// <summary>
    /// One way of paying a bid bond. The host calls Init with the deposit, then Submit or Cancel.
    /// Each returns whether it succeeded.
    /// </summary>
    public interface IBidBondType
    {
        /// <summary>
        /// 响应导航发送的消息
        /// </summary>
        event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// 初始化
        /// </summary>
        bool Init(BidCashDepositInfo bidCashDepositInfo);

        /// <summary>
        /// 提交
        /// </summary>
        bool Submit();

        /// <summary>
        /// 撤销
        /// </summary>
        /// <returns></returns>
        bool Cancel();

        string BondInfos
        {
            get;
            set;
        }
    }
}
