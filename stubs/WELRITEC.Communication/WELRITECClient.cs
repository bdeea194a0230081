// Stand-in for the client of the local video-meeting service (a service of its own that is not in
// the tree): there is no service to connect to here, so StartClient reports a failed connection and
// a message is not sent. Only the members that the parts call.
using System;

namespace WELRITEC.Communication
{
    public static class WELRITECClient
    {
        /// <summary>
        /// 连接会议服务的结果（true 为已连接）
        /// </summary>
        public static event Action<bool> OpenResult;

        /// <summary>
        /// 会议服务下发的消息（JSON）
        /// </summary>
        public static event Action<string> ReceviceData;

        /// <summary>
        /// 与会议服务的连接已断开
        /// </summary>
        public static event Action Closed;

        public static void StartClient()
        {
            if (OpenResult != null)
                OpenResult(false);
        }

        /// <summary>
        /// 向会议服务发送消息；未连接时不发送（返回 false）
        /// </summary>
        public static bool SendSMessage(string message)
        {
            return false;
        }
    }
}
