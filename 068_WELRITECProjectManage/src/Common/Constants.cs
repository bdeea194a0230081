using System;
using System.Collections.Generic;
using System.Drawing;
using Comm.Controls.VCL;
using PDF.Interface;
using WELRITEC.Membership;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Common
{
    /// <summary>
    /// 项目管理的公共状态与常量：当前账户、当前项目及其招标公告、邀请书、澄清的编号，各页共用的容器、
    /// 颜色与路径。项目管理的各页在打开项目、公告时设下，彼此读取。
    /// </summary>
    public static class Constants
    {
        #region 当前账户与项目
        /// <summary>
        /// 当前登录的账户（招标管家登录后交给项目管理主窗体）
        /// </summary>
        public static IMemberShip MembershipApp;

        /// <summary>
        /// 当前项目
        /// </summary>
        public static TenderProjectInfo tenderProjectInfo;
        public static string tenderId = string.Empty;
        public static string bulletinId = string.Empty;
        public static string invitationId = string.Empty;
        public static string clarificationId = string.Empty;
        public static string changeBulletinId = string.Empty;

        /// <summary>
        /// 公告、邀请书、通用文件的类型与阶段类型
        /// </summary>
        public static string BulletinType = string.Empty;
        public static string InvitationType = string.Empty;
        public static string GeneralFileType = string.Empty;
        public static string StageType = string.Empty;

        /// <summary>
        /// 是否资格预审阶段
        /// </summary>
        public static bool IsPrequalificationStage;

        /// <summary>
        /// 项目管理主窗体的打开方式：从首页进入项目管理、直接显示我的待办
        /// </summary>
        public static bool IsEnterFromHomePage;
        public static bool IsDisplayMyTodoListForm;

        /// <summary>
        /// 当前项目的标段（包）、当前标段（包）、标的清单
        /// </summary>
        public static List<PackageInfo> packageInfoList;
        public static PackageInfo packInfo;
        public static List<TenderMaterielInfo> tenderMaterielInfoList;

        /// <summary>
        /// 公告的数据项（变更公告、澄清由模板生成时替换其 ItemList）
        /// </summary>
        public static DataItemList DataItemList = new DataItemList();

        /// <summary>
        /// 项目登记的字典（行业、采购级别、项目性质、分类、币种、采购内容分类）
        /// </summary>
        public static ProjectIndustry ProjectIndustry;
        public static PurchaseLevel PurchaseLevel;
        public static ProjectNature ProjectNature;
        public static ProjectClassification ProjectClassification;
        public static Currencies Currencies;
        public static PurchaseContentClass PurchaseContentClass;

        /// <summary>
        /// 公告中填写的时间：获取招标文件起止、投标截止
        /// </summary>
        public static DateTime TenderDocumentReceiveStartTime;
        public static DateTime TenderDocumentReceiveEndTime;
        public static DateTime BidSubmitEndTime;
        #endregion

        #region 容器
        /// <summary>
        /// 项目管理主窗体的内容容器，菜单导航的内容容器
        /// </summary>
        public static PanelEx panelEx;
        public static PanelEx pnlContent;

        /// <summary>
        /// 公告预览与签章的PDF控件
        /// </summary>
        public static IPdf PdfContainerBulletin;
        #endregion

        #region 路径
        /// <summary>
        /// 招标管家的模板目录（公告模板在其下 BulletinMaker\Bulletin）、通用文件模板目录（以分隔符结尾）
        /// </summary>
        public static string templatePath = WELRITEC.BaseLibrary.Application.GetZBGJTemplatePath();
        public static string GeneralFileTemplatePath = WELRITEC.BaseLibrary.Application.GetZBGJTemplatePath() + "\\";

        /// <summary>
        /// 临时目录（附件下载）、编辑目录（公告文件）
        /// </summary>
        public static string tempPath = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath();
        public static string EditPath = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath();

        static Constants()
        {
            // 模板复制、公告生成都写在临时目录中：先建好
            System.IO.Directory.CreateDirectory(tempPath);
        }
        #endregion

        #region 界面样式
        public static readonly Color Const_Color_Blue = Color.FromArgb(0x1E, 0x88, 0xE5);
        public static readonly Color Const_BackColor_StepSelected = Color.FromArgb(0x1E, 0x88, 0xE5);
        public static readonly Color Const_ForeColor_General = Color.FromArgb(0x33, 0x33, 0x33);
        public static readonly Color Const_BorderColor_Gray = Color.FromArgb(0xDD, 0xDD, 0xDD);
        #endregion
    }
}

namespace WELRITEC.ProjectManage.Common
{
    /// <summary>
    /// 异常处理的类型：变更公告、变更采购方式、重新招标、终止招标
    /// </summary>
    public enum ExceptHandleTypeEnum
    {
        ChangeNotice,
        ChangeBuyMethod,
        ReBidding,
        biddingEnd
    }

    /// <summary>
    /// 列表操作列的操作（FlagRendererEx 的键，可按位组合，如 Enter | Preview）：进入、编辑、删除、预览、查看等；
    /// 无操作的行为 None（NoAction、Empty、Invalid）
    /// </summary>
    [Flags]
    public enum OperateTypeEnum
    {
        None = 0,
        NoAction = None,
        Empty = None,
        Invalid = None,
        Enter = 1,
        Edit = 2,
        Delete = 4,
        Preview = 8,
        View = 16,
        New = 32,
        Project = 64
    }
}
