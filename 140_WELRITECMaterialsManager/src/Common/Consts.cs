using System.IO;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using DevExpress.XtraEditors;

namespace WELRITEC.MaterialsManager.Common
{
    /// <summary>
    /// All paths below are computed once, when the type is first used, so later changes to the work
    /// path or startup root are not seen. If any path lookup throws, every member of Consts then
    /// throws TypeInitializationException.
    /// </summary>
    public class Consts
    {
        public const string FileMaterialsTypeList_XmlFileName = @"MaterialsTypeList.xml";
        public const string FileMaterialsList_XmlFileName = @"MaterialsList.xml";

		public const string TemplateManageTypeList_XmlFileName = @"TemplateCategory.xml";
		public const string TemplateManageMaterialsList_XmlFileName = @"TemplateManageMaterialsList.xml";
		public const string TemplateCategoryItemsList_XmlFileName = @"templateList.xml";

        /// <summary>
        /// Same file name as TemplateManageTypeList_XmlFileName; change both together so both refer
        /// to one file.
        /// </summary>
        public const string TemplateManageTemplateTypeList_XmlFileName = @"TemplateCategory.xml";
        public const string TemplateManageIndustryTypeList_XmlFileName = @"IndustryTypeList.xml";//行业类别List对应的实体文件名
        public const string TemplateManageProfessionalTypeList_XmlFileName = @"ProfessionalTypeList.xml";//专业类别List对应的实体文件名

        public const string SingleFileBaseInfo_XmlFileName = "SingleFileBaseInfo.xml";

        public static string ApplicationID = "biddingFileMaker";
        //表格编辑路径
        private static string editPath;
		private static string materialsTemplatePath  = BaseLibrary.Application.GetBiddingFileMakerTemplatePath()+ Path.DirectorySeparatorChar + "Materials" + Path.DirectorySeparatorChar + "TemplateManageConfig" + Path.DirectorySeparatorChar;//biddingFileMaker资料保存路径 
        private static string zbgjMaterialsTemplatePath = Application.GetApplicationStartupRootPath() + Path.DirectorySeparatorChar + @"utils\welritec_scgl\Template\BiddingFileMaker\Materials" + Path.DirectorySeparatorChar;//招标工具资料保存路径 

        /// <summary>
        /// Static initializers run in declaration order, so every field built from workDirTemp must
        /// stay below this line, or it reads null and the path loses its root.
        /// </summary>
        private static string workDirTemp = SettingConfig.SystemConfigManager().GetWorkPath();

		//保存缓存模板的磁盘收索文件路径
		private static string templatemanage_templatepath = workDirTemp + @"\TemplateCategory";
		//标准模板设置路径
		private static string templatemanage_templateconfigpath = workDirTemp + Path.DirectorySeparatorChar + @"TemplateCategory\SCGL_TemplateConfig\TemplateManageConfig" + Path.DirectorySeparatorChar;
		//资料文件保存路径
		private static string materialsFile_SavePath = workDirTemp + Path.DirectorySeparatorChar + @"TemplateCategory" + Path.DirectorySeparatorChar;
		//模板管理的过度文件
		private static string templatemanage_canupdateconfigfilepath = Application.GetApplicationStartupRootPath() + Path.DirectorySeparatorChar + @"utils\welritec_scgl\Template\SCGL_TemplateConfig" + Path.DirectorySeparatorChar;
		//配置文件路径
		private static string templatemanage_gxtscglconfigpath = Application.GetApplicationStartupRootPath() + Path.DirectorySeparatorChar + @"utils\welritec_scgl\res" + Path.DirectorySeparatorChar;

		/// <summary>
		/// Null until something assigns it; readers must handle that.
		/// </summary>
		public static string EditPath
        {
            get
            {
                return Consts.editPath;
            }
            set
            {
                Consts.editPath = value;
            }
        }

        public static string MaterialsTemplatePath
        {
            get
            {
                return Consts.materialsTemplatePath;
            }
        }

        /// <summary>
        /// 招标工具资料保存路径
        /// </summary>
        public static string ZBGJMaterialsTemplatePath
        {
            get { return Consts.zbgjMaterialsTemplatePath; }
        }

		public static string TemplateManage_TemplatePath
		{
			get { return Consts.templatemanage_templatepath; }
		}

		/// <summary>
		/// 标准模板设置路径
		/// </summary>
		public static string TemplateManage_TemplateConfigPath
		{
			get { return Consts.templatemanage_templateconfigpath; }
		}

		/// <summary>
		/// 资料文件保存路径
		/// </summary>
		public static string MaterialsFile_SavePath
		{
			get { return Consts.materialsFile_SavePath; }
        }

        /// <summary>
        /// 模板管理的过度文件
        /// </summary>
        public static string TemplateManage_CanUpdateConfigFilePath
        {
            get { return Consts.templatemanage_canupdateconfigfilepath; }
        }

        public static string TemplateManage_welritecScglConfigpath
        {
            get { return Consts.templatemanage_gxtscglconfigpath; }
        }

        #region 宿主

        /// <summary>
        /// 当前宿主应用程序(对象)。
        /// </summary>
        private static ISmartPluginContainer bi;
        /// <summary>
        /// 当前宿主应用程序(对象)。 注意：实际是宿主应用程序自动赋值，不需要手动修改。
        /// </summary>
        public static ISmartPluginContainer HostApp
        {
            // Null until the host assigns it at plugin load.
            set
            {
                bi = value;
            }
            get
            {
                return bi;
            }
        }
        #endregion 宿主

    }
}
