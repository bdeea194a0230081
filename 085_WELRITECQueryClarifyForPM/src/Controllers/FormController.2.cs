/*
 * Relays loading-prompt commands to whatever code has subscribed to SendMessage, through one
 * lazily created shared instance. ShowMessage sends a Show action carrying the prompt text, and
 * CloseMessage sends a Close action with no text. When nothing is subscribed, both methods do
 * nothing.
 */
using System;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.QueryClarifyForPM.Controllers
{
    public class FormController
    {
        private static readonly object _obj = new Object();
        private static FormController _instance = null;

        /// <summary>
        /// Subscribers receive each message synchronously on the thread that calls ShowMessage or
        /// CloseMessage.
        /// </summary>
        public delegate void SendMessageHandle(BroadcastMsgForPM msg);
        public event SendMessageHandle SendMessage;

        public static FormController Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_obj)
                    {
                        if (_instance == null)
                        {
                            _instance = new FormController();
                        }
                    }
                }
                return _instance;
            }
        }
        private FormController()
        { }

        /// <summary>
        /// 关闭加载提示
        /// </summary>
        internal void CloseMessage()
        {
            BroadcastMsgForPM msg = new BroadcastMsgForPM();
            msg.Action = BroadcastMsgForPM.BroadcaseActionType.Close;
            if (SendMessage != null)
            {
                SendMessage(msg);
            }
        }

        /// <summary>
        /// 显示加载提示
        /// </summary>
        internal void ShowMessage()
        {
            BroadcastMsgForPM msg = new BroadcastMsgForPM();
            msg.Action = BroadcastMsgForPM.BroadcaseActionType.Show;
            // The prompt text means "Loading..." and travels in Data for the subscriber to
            // display.
            msg.Data = "加载中...";
            if (SendMessage != null)
            {
                SendMessage(msg);
            }
        }
    }
}
