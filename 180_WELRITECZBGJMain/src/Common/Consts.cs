/*
 * Gathers the values the main program shares: fixed identifiers, navigation and menu command keys,
 * hover and link colours, and mutable static state such as the membership instance, login fields,
 * the offline flag and the top-right container panel. The static constructor fills in the image
 * resource path once, before the first use of a static member. Members not marked const or
 * readonly can be reassigned by any caller at any time. Nothing here guards concurrent access.
 */
using System;
using System.Drawing;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using System.IO;
using Comm.Controls.VCL;

namespace WELRITEC.ZBGJMain.Common
{
    /// <summary>
    /// 常量类，保存所有常量
    /// </summary>
    public class Consts
    {
        public const string ApplicationId = "WELRITEC.ZBGJMain";
        public const string BidMakerId = "WELRITEC.BidFileMaker";
        public const string DeliveryBidId = "WELRITEC.DeliveryBidFile";
        public static readonly string ImageResourcePath = "";
        /// <summary>
        /// Plain static fields, not const, so their values are read at run time and can be replaced
        /// by other code, unlike the const identifiers above.
        /// </summary>
        public static string ToolsFileName = "Tools.xml";
        public static string MessageCenterName = "welritec_xxzhx";
        public static bool isOffLine = false;

        public const string START = "start";
        public const string QUIT = "quit";
        /// <summary>
        /// Holds null until something assigns it; CtrlCloseActionSetting reads
        /// MembershipAccountInfo through it in its constructor, so it must be set before that
        /// control is created.
        /// </summary>
        public static IMemberShip MembershipApp
        {
            get;
            set;
        }

        /// <summary>
        /// 当前投标文件版本
        /// </summary>
        public const string Const_BiddingItems = "BiddingItems";

        /// <summary>
        /// 导航xml文件名
        /// </summary>
        public const string Const_Xml_Navigations = "Navigations.xml";

        /// <summary>
        /// 首页导航
        /// </summary>
        public const string Const_Navi_HomePage = "Navi_HomePage";
        /// <summary>
        /// 项目管理导航
        /// </summary>
        public const string Const_Navi_ProjectManage = "Navi_ProjectManage";
        /// <summary>
        /// 帮助中心
        /// </summary>
        public const string Const_Navi_HelpCenter = "Navi_Help";

        public static string LoginName = "";
        public static string LoginPassWord = "";
      
        public static string LoginAccessToken="";


        /// <summary>
        /// References to const members such as ApplicationId are compiled in as literals and do not
        /// trigger this constructor; only touching a static field or property does.
        /// </summary>
        static Consts()
        {
            // E.g. the images path combined with "WELRITEC.ZBGJMain".
            ImageResourcePath = Path.Combine(Application.GetApplicationImagesPath(), Consts.ApplicationId);
        }

        #region 界面样式相关 

        /// <summary>
        /// 列表项鼠标移动色
        /// </summary>
        public static readonly Color Const_Color_Item_MouseEnter = Color.FromArgb(233, 239, 247);

        /// <summary>
        /// 超级连接鼠标移动时的颜色
        /// </summary>
        public static readonly Color Const_Color_LinkLabel_MouseEnter =Color.FromArgb(128, 0, 128);

        /// <summary>
        /// 超级链接鼠标离开时的颜色
        /// </summary>
        public static readonly Color Const_Color_LinkLabel_MouseLeave = Color.FromArgb(8, 108, 220);

        /// <summary>
        /// 导航区域鼠标移动至一级菜单时的颜色
        /// </summary>
        public static readonly Color Const_Color_Navigation_MouseEnter = Color.FromArgb(0xFF, 0x00, 0x00,198);

        #endregion

        #region 顶部菜单点击相关常量
        /// <summary>
        /// 个人工作区
        /// </summary>
        public static readonly string CONST_WELRITEC_MATERIALSMANAGER = "welritec.materialsmanager";

        /// <summary>
        /// 个人工作区投标文件
        /// </summary>
        public static readonly string CONST_WELRITEC_MATERIALSMANAGER_FILE = "welritec.materialsmanagerfile";

        /// <summary>
        /// 标书制作器
        /// </summary>
        public static readonly string CONST_WELRITEC_BIDDINGFILEMAKER = "welritec.biddingfilemaker";

        /// <summary>
        /// 文件模板制作器
        /// </summary>
        public static readonly string CONST_WELRITEC_BIDDINGTEMPLATEMAKER = "welritec.biddingtemplatemaker";

        /// <summary>
        /// 文件制作器素材选择-多选
        /// </summary>
        public static readonly string CONST_WELRITEC_MATERIALSMANAGER_MULTI = "Multi";

        /// <summary>
        /// 文件制作器素材选择-单选
        /// </summary>
        public static readonly string CONST_WELRITEC_MATERIALSMANAGER_SINGLE = "Single";

        //文件制作器素材选择-企业资质
        public static readonly string CONST_WELRITEC_BIDDINGFILEMAKER_Qualification = "Qualification";
        #endregion
        //顶部右侧容器
        public static PanelEx PnlContainer = null;
    }
}
