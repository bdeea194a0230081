using WELRITEC.BaseModel;
using WELRITEC.AppFrame;
using System.Drawing;

namespace WELRITEC.MessageCenter.Common
{
    /// <summary>
    /// Process-wide settings and shared services for the plug-in. The fields are mutable statics
    /// rather than constants, so any assignment affects every message item created after it.
    /// </summary>
    public class Consts
    {
        #region 字段
        /// <summary>
        /// 控件离线标志
        /// </summary>
        public static bool IsOffLine = false;
        /// <summary>
        /// 插件名称
        /// </summary>
        public static string PluginName = "消息中心";
        /// <summary>
        /// 消息体之间分隔符
        /// </summary>
        public static char MessageCodeSeparator = ',';
        /// <summary>
        /// 失去焦点时背景色
        /// </summary>
        public static Color UNFOCUS_BACKCOLOR = Color.White;
        /// <summary>
        /// 失去焦点时字体颜色
        /// </summary>
        public static Color UNFOCUS_FONTCOLOR = System.Drawing.Color.FromArgb(51, 51, 51);
        /// <summary>
        /// 获得焦点时字体颜色
        /// </summary>
        public static Color FOCUS_FONTCOLOR = System.Drawing.Color.White;
        /// <summary>
        /// 已读消息字体颜色
        /// </summary>
        public static Color READMESSAGE_FORECOLOR = System.Drawing.Color.FromArgb(153, 153, 153);
        /// <summary>
        /// 未读消息字体颜色
        /// </summary>
        public static Color UNREADMESSAGE_FORECOLOR = System.Drawing.Color.Black;
        /// <summary>
        /// 获得焦点时按钮背景色
        /// </summary>
        public static Color BUTTON_FOCUSCOLOR = System.Drawing.Color.FromArgb(216, 216, 216);
        /// <summary>
        /// 失去焦点是按钮背景色
        /// </summary>
        public static Color BUTTON_UNFOCUSCOLOR = System.Drawing.Color.FromArgb(241, 241, 241);
        #endregion

        #region 属性

        /// <summary>
        /// 智能框架的容器
        /// </summary>
        private static ISmartPluginContainer _hostApp;
        /// <summary>
        /// Holds whatever container was last assigned. It is null until something sets it, and the
        /// value is shared by all users of this class.
        /// </summary>
        public static ISmartPluginContainer HostApp
        {
            set
            {
                _hostApp = value;
            }
            get
            {
                return _hostApp;
            }
        }
        /// <summary>
        /// 权限管理
        /// </summary>
        private static WELRITEC.Membership.IMemberShip _membershipapp;
        /// <summary>
        /// Holds the last assigned membership service, shared statically. It is null until set.
        /// </summary>
        public static WELRITEC.Membership.IMemberShip MembershipApp
        {
            set
            {
                _membershipapp = value;
            }
            get
            {
                return _membershipapp;
            }
        }
        #endregion
    }
}
