namespace WELRITEC.MessageCenterService.Model
{
    public class MessageType
    {        
        /// <summary>
        /// 消息类型编码
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 消息类型名称
        /// </summary>
        public string Name { get; set; }
    }
}
