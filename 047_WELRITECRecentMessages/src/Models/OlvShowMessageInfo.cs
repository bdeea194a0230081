/*
 * Row type for the message list, adding num and operate to EachMessageListInfo.
 */
namespace WELRITEC.RecentMessages.Models
{
    public class OlvShowMessageInfo:EachMessageListInfo
    {
        public string num { get; set; }
        public string operate { get; set; }
    }
}
