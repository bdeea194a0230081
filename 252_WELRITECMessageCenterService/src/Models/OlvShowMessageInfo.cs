using Comm.Controls;

namespace WELRITEC.MessageCenterService.Models
{
    /// <summary>
    /// 消息列表每条消息
    /// </summary>
    public class OlvShowMessageInfo : EachMessageListInfo
    {
        /// <summary>
        /// A parameterless constructor is required by XmlSerializer and Newtonsoft to create rows.
        /// Keep it if other constructors are added.
        /// </summary>
        public OlvShowMessageInfo() { }

        /// <summary>
        /// 编号列
        /// </summary>
        public string num { get; set; }

        /// <summary>
        /// 操作列
        /// </summary>
        public string operate { get; set; }

    }
}
