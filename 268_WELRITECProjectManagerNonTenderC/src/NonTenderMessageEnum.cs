/*
 * Defines the message kinds that SendMessagePlugin accepts: signup success with value 0 and signup
 * failure with value 1.
 */
namespace WELRITEC.ProjectManager.NonTender.Context 
{
    public class NonTenderMessageEnum
    {
        #region 非招标插件消息变量
        public enum MessageType
        {
            /// <summary>
            /// 报名成功
            /// </summary>
            SignupSuccess=0,
            /// <summary>
            /// 报名失败
            /// </summary>
            SignupFail=1
        }
        #endregion
    }
}
