/*
 * Defines two enums with explicit integer values: categories for listing projects and bid-opening
 * stage types.
 */
namespace WELRITEC.BiddingAndProcurementProject.Common
{
    public class EnumHelper
    {
        #region 类型 对应最近、今天、在线、进行中

        /// <summary>
        /// The values are explicit, so reordering the members keeps stored integers unchanged.
        /// </summary>
        public enum Category
        {
            Recent = 0,
            Today = 1,
            Online = 2,
            OnProcess = 3,
            Finish = 4,
            User = 5,
            MyProject = 6
        }
        #endregion
        public enum OpeningStageType
        {
            OneStep = 0,   //一阶段
            BTStep = 1,  //标
            PriceStep = 2 //价
        }

    }
}
