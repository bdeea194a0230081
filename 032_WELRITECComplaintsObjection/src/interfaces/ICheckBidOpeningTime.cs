using WELRITEC.ProjectService.Model;

namespace WELRITEC.ComplaintsObjection.interfaces
{
    /// <summary>
    /// 是否校验开标时间接口
    /// </summary>
    internal interface ICheckBidOpeningTime
    {
        /// <summary>
        /// 校验开标时间是否在截标时间之后
        /// </summary>
        /// <param name="packInfo"></param>
        /// <returns></returns>
        bool CheckIsAfterBidOpeningTime(PackInfo packInfo);      
    }
}
