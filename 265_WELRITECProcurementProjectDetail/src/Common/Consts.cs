namespace WELRITEC.ProcurementProjectDetail.Common
{
    public class Consts
    {
        /// <summary>
        /// 公告标题页签的默认宽度
        /// </summary>
        public const int BiddingInfoTitleDefaultWidth = 243;
    }
}
