/*
 * Lets code in this module ask a listener to show or close a loading message by raising one event
 * from a lazily created singleton. Each call builds a fresh broadcast message with the matching
 * action, and ShowMessage also sets its text. Nothing is sent when no handler is attached.
 */
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.QueryClarifyForPM.Controllers
{
    public class FormController
    {
        public delegate void SendMessageHandle(BroadcastMsgForPM msg);

        public event SendMessageHandle SendMessage;

        #region Singleton

        private static readonly object _obj = new object();
        private static FormController _instance = null;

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
        {
        }
        #endregion

        internal void CloseMessage()
        {
            BroadcastMsgForPM msg = new BroadcastMsgForPM();
            msg.Action = BroadcastMsgForPM.BroadcaseActionType.CloseMessage;

            // The null check skips the raise when nobody has subscribed, since invoking a null
            // delegate would throw.
            if (SendMessage != null)
            {
                SendMessage(msg);
            }
        }

        internal void ShowMessage()
        {
            BroadcastMsgForPM msg = new BroadcastMsgForPM();
            msg.Action = BroadcastMsgForPM.BroadcaseActionType.ShowMessage;
            msg.Data = "加载中...";

            if (SendMessage != null)
            {
                SendMessage(msg);
            }
        }
    }
}
