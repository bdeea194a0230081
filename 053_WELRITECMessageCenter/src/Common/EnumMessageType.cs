using System.ComponentModel;

namespace WELRITEC.MessageCenter.Common
{
     /// <summary>消息类别
    /// </summary>
    public enum EnumMessageType
    {
        /// <summary>
        /// 全部
        /// </summary>
        [Description("全部")]
        All=0,
        /// <summary>
        /// 通知
        /// </summary>
        [Description("通知")]
        Notice=1,
        /// <summary>
        /// 问答
        /// </summary>
        [Description("问答")]
        QA=2,
        /// <summary>
        /// 变更
        /// </summary>
        [Description("变更")]
        Change=3,
        /// <summary>
        /// 邀请
        /// </summary>
        [Description("邀请")]
        Invite=4,
        /// <summary>
        /// 系统
        /// </summary>
        [Description("系统")]
        System = 5,
    }

     /// <summary>
     /// 阅读状态
     /// </summary>
     public enum EnumReadStatus
     {
         /// <summary>
         /// 全部
         /// </summary>
         [Description("全部")]
         All=0,
         /// <summary>
         /// 未读
         /// </summary>
         [Description("未读")]
         UnRead=1,
         /// <summary>
         /// 已读
         /// </summary>
         [Description("已读")]
         HasRead=2,
     }
}
