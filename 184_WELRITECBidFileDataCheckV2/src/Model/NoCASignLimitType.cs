namespace WELRITEC.BidFileDataCheckV2.Model
{
  
        /// <summary>
        /// 无盖章限制选项
        /// </summary>
        public enum NoCASignLimitType
        {
            /// <summary>
            /// 不提示，不限制
            /// </summary>
            NoRemindAndNoLimit = 0,
            /// <summary>
            /// 有提示，有限制
            /// </summary>
            RemindAndLimit = 1,
            /// <summary>
            /// 提示，不限制
            /// </summary>
            RemindAndNoLimit = 2,
            /// <summary>
            /// 默认以CheckMode为准
            /// </summary>
            Normal =3,
            /// <summary>
            /// 不提示，不限制（CtrlBidFile的叫法）
            /// </summary>
            None = NoRemindAndNoLimit
        }
    
}
