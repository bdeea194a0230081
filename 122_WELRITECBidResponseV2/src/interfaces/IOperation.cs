using WELRITEC.ProjectService.Model;

namespace WELRITEC.BidResponseV2.interfaces
{
    /// <summary>
    /// 投标相关业务操作接口
    /// </summary>
    public interface IOperation
    {
        /// <summary>
        /// 初始化。
        /// </summary>
        void Init(PackInfo packInfo, WELRITEC.BidResponseV2.Model.Chapter chapter);

        /// <summary>
        /// 执行操作
        /// </summary>
        bool Opera();

        
    }
}
