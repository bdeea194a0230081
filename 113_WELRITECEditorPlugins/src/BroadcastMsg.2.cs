/*
 * Carries one message between plugins: names of both ends, an action code, string payloads and an
 * untyped object.
 */
namespace WELRITEC.EditorPlugins
{
    public class BroadcastMsg
    {
        public string SenderName;//消息发送者名称
        public string AccepterName;//消息接收者名称
        public ActionTypeEnum Action;
        public string Data;
        public string Extras;
        public string Flags;
        public object ObjectData;
    }
}
