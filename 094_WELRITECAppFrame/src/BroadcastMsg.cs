/*
 * A plain message record with public string fields for sender, accepter, action, data, extras and
 * flags, plus an object payload.
 */
using System;

namespace WELRITEC.AppFrame
{
    public class BroadcastMsg
    {
        public string SenderName;
        public string AccepterName;//指明广播被谁接受

        public string Action;//具体操作请求
        public string Data;//内容
        public string Extras;
        public string Flags;//广播标记

        public object ObjectData; //附加数据
    }
}
