using System;
using System.ComponentModel;
using System.Drawing;

namespace WELRITEC.MessageCenter.Common
{
    /// <summary>
    /// Maps EnumMessageType to the type id the service and MessageCenter.xml use, its name and
    /// its icon, as ReadStatusOperating does for the read status.
    /// </summary>
    public class MessageTypeOperating
    {
        /// <summary>
        /// 根据消息类型返回消息类型Id（两位数字，全部为"00"）
        /// </summary>
        /// <param name="messageType">消息类型</param>
        public static string GetMessageTypeId(EnumMessageType messageType)
        {
            return ((int)messageType).ToString("00");
        }

        /// <summary>
        /// 根据消息类型Id返回消息类型，不能识别的Id为全部
        /// </summary>
        /// <param name="messageTypeId">消息类型Id</param>
        public static EnumMessageType GetEnumMessageType(string messageTypeId)
        {
            int id;
            if (int.TryParse(messageTypeId, out id) && Enum.IsDefined(typeof(EnumMessageType), id))
                return (EnumMessageType)id;
            return EnumMessageType.All;
        }

        /// <summary>
        /// 根据消息类型返回消息类型名称（枚举的描述）
        /// </summary>
        /// <param name="messageType">消息类型</param>
        public static string GetMessageTypeName(EnumMessageType messageType)
        {
            DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(
                typeof(EnumMessageType).GetField(messageType.ToString()), typeof(DescriptionAttribute));
            return description == null ? messageType.ToString() : description.Description;
        }

        /// <summary>
        /// 根据消息类型获取消息类型图片（获得焦点时为白色图标）
        /// </summary>
        /// <param name="messageType">消息类型</param>
        /// <param name="isFocus">是否获得焦点</param>
        public static Bitmap GetMessageTypeImage(EnumMessageType messageType, bool isFocus)
        {
            string name = messageType.ToString().ToLower() + (isFocus ? "_focus" : "");
            return (Bitmap)WELRITEC.MessageCenter.Properties.Resources.ResourceManager.GetObject(name);
        }
    }
}
