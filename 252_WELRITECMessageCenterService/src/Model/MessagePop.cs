/*
 * Holds GetMsgTip's result: the non-empty popup titles and their count; the content stays null
 * when none arrive.
 */
using System.Collections.Generic;

namespace WELRITEC.MessageCenterService.Model
{
    public class MessagePop
    { 
        /// <summary>
        /// 消息弹框的条数
        /// </summary>
        public int MessagePopCount { get; set; }
        /// <summary>
        /// 消息弹框的标题
        /// </summary>
        public List<string> MessageContent { get; set; }
    }
}
