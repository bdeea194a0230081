using System;
using System.Windows.Forms;
using System.Drawing;

namespace WELRITEC.MessageCenter.Common
{
    /// <summary>
    /// Maps EnumReadStatus to the bool, colour, id and icon used by message items.
    /// </summary>
    public class ReadStatusOperating
    {

        /// <summary>
        /// 根据阅读状态返回阅读状态对应bool类型的值
        /// </summary>
        /// <param name="readStatus">阅读状态</param>
        public static bool IsRead(EnumReadStatus readStatus)
        {
            // Only HasRead counts as read. All and any unlisted value are treated as unread.
            switch (readStatus)
            {
                case EnumReadStatus.All:
                    return false;
                case EnumReadStatus.HasRead:
                    return true;
                case EnumReadStatus.UnRead:
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 根据阅读状态返回阅读状态前置颜色
        /// </summary>
        /// <param name="readStatus">阅读状态</param>
        public static Color GetFoceColor(EnumReadStatus readStatus)
        {
            // Only HasRead is drawn grey. Every other value gets the unread colour.
            switch (readStatus)
            {
                case EnumReadStatus.All:
                    return Consts.UNREADMESSAGE_FORECOLOR;
                case EnumReadStatus.HasRead:
                    return Consts.READMESSAGE_FORECOLOR;
                case EnumReadStatus.UnRead:
                    return Consts.UNREADMESSAGE_FORECOLOR;
                default:
                    return Consts.UNREADMESSAGE_FORECOLOR;
            }
        }

        /// <summary>
        /// 根据阅读状态返回枚举类型的值
        /// </summary>
        /// <param name="isRead">阅读状态</param>
        public static EnumReadStatus GetEnumReadStatus(Boolean isRead)
        {
            if (isRead)
                return EnumReadStatus.HasRead;
            else
                return EnumReadStatus.UnRead;
        }
        /// <summary>
        /// 根据阅读状态返回阅读状态Id
        /// </summary>
        /// <param name="readStatus">阅读状态</param>
        /// <returns></returns>
        public static string GetReadStatusId(EnumReadStatus readStatus)
        {
            // The underlying value is zero-padded to two digits, so 1 gives "01". Values of 100 or
            // more give three digits.
            return ((int)readStatus).ToString("00");
        }
        /// <summary>
        /// 根据阅读状态获取阅读状态图片
        /// </summary>
        /// <param name="readStatus">阅读状态</param>
        /// <returns></returns>
        public static Bitmap GetReadStatusImage(EnumReadStatus readStatus)
        {
            // All and unlisted values return null, which leaves a PictureBox showing no image.
            switch (readStatus)
            {
                case EnumReadStatus.All:
                    return null;
                case EnumReadStatus.HasRead:
                    return WELRITEC.MessageCenter.Properties.Resources.hasread;
                case EnumReadStatus.UnRead:
                    return WELRITEC.MessageCenter.Properties.Resources.unread;
                default:
                    return null;
            }
        }
    }
}
