/*
 * Holds the materials manager's constants and process-wide static state: bookmark names and
 * display texts for template tables, folder and XML file names, and absolute paths. The paths are
 * built once, during type initialization, from the application's buffer, template, startup-root
 * and work directories. Static fields in this file are initialized in their textual order, so each
 * path may rely on fields declared above it; the template paths, for example, rely on workDirTemp.
 * The mutable statics, such as the type and code fields, BufferPath, EditPath and PDFEditor, are
 * shared by every caller in the process, and TempPdfPath is derived from EditPath on each read.
 */
using System;
using WELRITEC.BaseLibrary;
using Comm.Library;
using System.IO;
using PDF.Interface;

namespace WELRITEC.MaterialsManager.Common
{
    /// <summary>
    /// 书签类型
    /// </summary>
    public enum BookMarkType
    {
        /// <summary>
        /// 数据类别的书签
        /// </summary>
        Data = 1,
        /// <summary>
        /// 空白类型的书签
        /// </summary>
        Blank = 2,
        /// <summary>
        /// 于表格标记的书签
        /// </summary>
        Table = 3,
    }

    /// <summary>
    /// 本地目录节点操作类型
    /// </summary>
    public enum OperType
    {
        /// <summary>
        /// 无操作
        /// </summary>
        None = 0,
        /// <summary>
        /// 删除
        /// </summary>
        Delete = 1,
        /// <summary>
        /// 重命名
        /// </summary>
        Rename = 2,
        /// <summary>
        /// 编辑
        /// </summary>
        Edit = 3
    }

    /// <summary>
    /// 全局静态常量类
    /// </summary>
    public partial class Consts
    {
        #region 表格
        //表格模板书签名
        /// <summary>
        /// 评标办法
        /// </summary>
        public const string BM_ACCORD_TABLE = "gxebd_accord_horizontal_1";
        /// <summary>
        /// 评分办法
        /// </summary>
        public const string BM_SCORE_TABLE = "gxebd_score_horizontal_1";
        /// <summary>
        /// 评审人员
        /// </summary>
        public const string BM_EVALUATION_TABLE = "gxebdItem_evaluationLocation";
        /// <summary>
        /// 开标一览表
        /// </summary>
        public const string BM_PRICE_START_LOCATION = "gxebdItem_price";

        /// <summary>
        /// 报价一览表
        /// </summary>
        public const string BidPriceLocation_Bookmark = "gxebdItem_bidPriceLocation";


        /// <summary>
        /// 报价
        /// </summary>
        public const string BM_BIDPRICE_START_LOCATION = "gxebdItem_bidPrice";
        /// <summary>
        /// 开标一览表(竖版)
        /// </summary>
        public const string BM_PRICE_VERTICAL = "gxebdItem_price_Vertical";
        /// <summary>
        /// 开标一览表(横版)
        /// </summary>
        public const string BM_PRICE_HORIZONTAL = "gxebdItem_price_Horizontal";
        //开标一览表中的小写价格
        /// <summary>
        /// 开标一览表中的小写价格
        /// </summary>
        public const string BM_PRICE_LOWERCASE = "gxebdprice_lowercase";
        //开标一览表中的大写价格
        /// <summary>
        /// 开标一览表中的大写价格
        /// </summary>
        public const string BM_PRICE_UPPERCASE = "gxebdprice_uppercase";
        //开标一览表中的可编辑列
        /// <summary>
        /// 开标一览表中的可编辑列
        /// </summary>
        public const string BM_PRICE_EDITABLE_PREFIX = "gxebdprice_editable_";
        /// <summary>
        /// 投标文件目录
        /// </summary>
        public const string BM_BIDFILE_STRUCT_START_LOCATION = "gxebdItem_submitDocStruct";
        /// <summary>
        /// 投标文件目录(表格位置)
        /// </summary>
        public const string BM_BIDFILE_STRUCT_TABLE = "gxebdItem_tenderStruct";
        /// <summary>
        /// 非密部分(条款和表格、)
        /// </summary>
        public const string BM_UNPROTECT_PREFIX = "gxebdItem_unprotect";
        /// <summary>
        /// 非密部分(合同文本)合同文件目录
        /// </summary>
        public const string BM_UNPROTECT_PREFIX_CONTRACT = "gxebdItem_contractfiledir";
        /// <summary>
        /// 商务条款条款/商务要求
        /// </summary> 
        public const string BusinessReuires_Bookmark = "gxebdItem_businessrequire";

        /// <summary>
        /// 技术标准要求
        /// </summary>
        public const string TechnologyStandard_Bookmark = "gxebdItem_technologystandard";

        /// <summary>
        /// 评审办法
        /// </summary>
        public const string EvaluationMethod_Bookmark = "gxebdItem_evalMethod";

        /// <summary>
        /// 评审结果汇总
        /// </summary>
        public const string EvaluationResultTable_Bookmark = "gxebdItem_evalResult";


        /// <summary>
        /// 评审人员表位置
        /// </summary>
        public const string EvaluationMemberTable_Bookmark = "gxebdItem_evalMember";
        #endregion

        #region 表格book位置常量文本
        /// <summary>
        /// 评审表位置常量
        /// </summary>
        public const string Text_ACCORD = "评审表位置";
        /// <summary>
        /// 详细审核表常量
        /// </summary>
        public const string Text_SCORE = "详细审计表";
        /// <summary>
        /// 开标一览表起始位置常量
        /// </summary>
        public const string Text_PRICE_START = "开标一览表起始位置";
        /// <summary>
        /// 开标一览表常量
        /// </summary>
        public const string Text_PRICE = "开标一览表";

        /// <summary>
        /// 报价开始位置
        /// </summary>
        public const string Text_BIDPRICE_START = "报价开始位置";



        /// <summary>
        /// 报价书签常量
        /// </summary>
        public const string Text_PRICE_BK = "报价书签";


        /// <summary>
        /// 报价大写书签常量
        /// </summary>
        public const string Text_CAPITAL_BK = "报价大写书签";


        /// <summary>
        /// 投标文件格式定位书签
        /// </summary>
        public const string Text_LOCATION_BK = "投标文件格式定位书签";
        /// <summary>
        /// 投标文档结构表
        /// </summary>
        public const string Text_BIDFORMAT = "投标文档结构表";
        #endregion


        #region 其它
        /// <summary>
        /// 消息提示框内容现
        /// </summary>
        public const string MESSAGE_DETECTION = "检测中……";


        /// <summary>
        /// 消息提示框内容--完成
        /// </summary>
        public const string MESSAGE_DETECTED = "检测通过";
        #endregion

        /// <summary>
        /// 模板类型
        /// </summary>
        public static string templateType = string.Empty;
        /// <summary>
        /// 模板类型编码
        /// </summary>
        public static string templateTypeCode = string.Empty;
        /// <summary>
        /// 行业类型
        /// </summary>
        public static string industryType = string.Empty;
        /// <summary>
        /// 行业类型编码
        /// </summary>
        public static string industryTypeCode = string.Empty;
        /// <summary>
        /// 专业类型
        /// </summary>
        public static string professionalType = string.Empty;
        /// <summary>
        /// 专业类型编码
        /// </summary>
        public static string professionalTypeCode = string.Empty;
        /// <summary>
        /// 文件ID
        /// </summary>
        public static string fileID = string.Empty;
        /// <summary>
        /// 文件名
        /// </summary>
        public static string fileName = string.Empty;
        /// <summary>
        /// Process-wide token string, empty until some caller assigns it; unlike the surrounding
        /// fields it has no description.
        /// </summary>
        public static string accessToken= string.Empty;
        #region 文件服务器连接账户密码
        /// <summary>
        /// 文件服务器登录账户
        /// </summary>
        public static string userName = "";
        /// <summary>
        /// 文件服务器登录密码
        /// </summary>
        public static string password = "";
        #endregion
        #region 文件目录名称拼接(分类节点不做概述)
        /// <summary>
        /// Literal backslash for joining folder names, distinct from the
        /// Path.DirectorySeparatorChar used by the path fields further down.
        /// </summary>
        public const string CONST_BACKSLASH = "\\";
        /// <summary>
        /// Name of the chapters subfolder.
        /// </summary>
        public const string CONST_CHAPTER_FOLDER = "Chapters";
        /// <summary>
        /// XML file name for the file navigation data.
        /// </summary>
        public const string CONST_NAVIGATION_XML = "FileNavigation.xml";
        /// <summary>
        /// This and the following five names are spelled exactly like the members of the
        /// MaterialTypeName enum, from BidAnnouncement to TenderDocument.
        /// </summary>
        public const string CONST_BIDANNOUNCEMENT="BidAnnouncement";
        public const string CONST_BIDDERSINSTRUCTIONS="BiddersInstructions";
        public const string CONST_BIDEVALUATION="BidEvaluation";
        public const string CONST_CONTRACT = "Contract";
        public const string CONST_TECHNICAlSTANDARDS="TechnicalStandards";
        public const string CONST_TENDERDOCUMENT="TenderDocument";
        //支持大类文件夹
        public const string CONST_BIDDINGFILE_MATERIAL = "biddingfile";
        /// <summary>
        /// Lower-case folder names for the supporting material categories, next to biddingfile
        /// above.
        /// </summary>
        public const string CONST_EVALUATIONINDEX_MATERIAL = "evaluationindex";
        public const string CONST_INVALIDCLAUSE_MATERIAL = "invalidclause";
        public const string CONST_TENDERDOCUMENT_MATERIAL = "tenderdocument";
        #endregion

        #region 使用模板仿写除标准评标办法中的，“交通费，住宿费等字段”保密部分不需要
        //评审表中搜索交通费,住宿费等字段
        public const string BM_NOTICE = "gxebdItem_notice";
        #endregion
        #region 工会会员证明
        /// <summary>
        /// Bookmark marking where the unit name goes in the union membership proof.
        /// </summary>
        public const string MembershipUnitName_Bookmark = "gxebdItem_unionstr";
        /// <summary>
        /// Bookmark marking where the member detail list goes in the union membership proof.
        /// </summary>
        public const string MembershipUnitDetail_Bookmark = "gxebdItem_unionlist";
        #endregion


        /// <summary>
        /// 单文件采购的时候区分从哪个方法打开的标识方式
        /// </summary>
        public const string SingleFileChoiceMethod = "SingleFileChoiceMethod";
        /// <summary>
        /// 说明本地目录中模板库的共享名称在AppSetting节点下的key值
        /// </summary>
        public const string LocalTemplateShareName = "LocalTemplateShareName";
        /// <summary>
        /// PDF接口实例-在程序运行时进行初始化
        /// </summary>
        public static IPdf PDFEditor = null;

        /// <summary>
        /// 预览的PDF图片临时存储路径
        /// /// </summary>
        public static string TempPdfPath { get { return editPath + "\\tempPdfFile"; } }
        #region 为了公共文件选择组件――每个应用需增加的字段 ――――对应公共文件选择组件(PublicChoiceComponent)

        /// <summary>
        /// XML file listing the material types read by the shared file choice component.
        /// </summary>
        public const string FileMaterialsTypeList_XmlFileName = "MaterialsTypeList.xml";
        /// <summary>
        /// XML file listing the materials themselves for the same component.
        /// </summary>
        public const string FileMaterialsList_XmlFileName = "MaterialsList.xml";
        /// <summary>
        /// 各个应用的ApplicationID，与数据库中的字典表对应（xml配置文件在 绝对路径  Application.GetZBGJStartupRootPath()\utils\welritec_scgl\Template\SCGL_TemplateConfig\MaterialsTypeList.xml
        /// 需要配置ApplicationID等于该属性的文件信息 ）
        /// </summary>
        public static string ApplicationID = "biddingFileMaker";

        #endregion

        #region 模板管理区
        /// <summary>
        /// 模板类型XML文件名称
        /// </summary>
        public const string TemplateManageTypeList_XmlFileName = "TemplateCategory.xml";
        /// <summary>
        /// 标记区域XML文件名称
        /// </summary>
        public const string CellTypeList_XmlFileName = "CellTypeList.xml";
        /// <summary>
        /// 模板管理区——配置文件管理区(合并的资料List文件名称)
        /// </summary>
        public const string TemplateManageMaterialsList_XmlFileName = "TemplateManageMaterialsList.xml";
        /// <summary>
        /// 模板管理区——配置文件管理区(模板大类ｘｍｌ)
        /// </summary>
        public const string TemplateCategoryItemsList_XmlFileName = "templateList.xml";
        /// <summary>
        /// 模板管理区——配置文件管理区(模板类型)
        /// </summary>
        public const string TemplateManageTemplateTypeList_XmlFileName = "TemplateCategory.xml";
        /// <summary>
        /// 模板管理区——配置文件管理区(行业类型)
        /// </summary>
        public const string TemplateManageIndustryTypeList_XmlFileName = "IndustryTypeList.xml";
        /// <summary>
        /// 模板管理区——配置文件管理区(专业类型)
        /// </summary>
        public const string TemplateManageProfessionalTypeList_XmlFileName = "ProfessionalTypeList.xml";
       
        #endregion


        /// <summary>
        /// 单文件采购相关的
        /// </summary>
        public const string SingleFileBaseInfo_XmlFileName = "SingleFileBaseInfo.xml";


        #region 模板管理区 路径属性
        /// <summary>
        /// 模板管理区——附件Buffer区（绝对路径Buffer）
        /// </summary>
        private static string bufferPath = 
            WELRITEC.BaseLibrary.Application.GetApplicationBufferPath()
            + Path.DirectorySeparatorChar;

        /// <summary>
        /// 模板管理区——附件Buffer区（绝对路径Buffer）
        /// </summary>
        public static string BufferPath
        {
            // Starts as the application buffer path with a trailing separator appended at type
            // initialization.
            get
            {
                return bufferPath;
            }
            // Replaces the path for the whole process; the setter adds no trailing separator, so a
            // caller assigning a value should supply one if later concatenation expects it.
            set
            {
                bufferPath = value;
            }
        }

        /// <summary>
        /// 模板管理区——附件BufferＥｄｉｔ区（绝对路径BufferEdit）
        /// </summary>
        private static string editPath;

        /// <summary>
        /// 模板管理区——附件BufferＥｄｉｔ区（绝对路径BufferEdit）
        /// </summary>
        public static string EditPath
        {
            // Null until assigned, because editPath has no initializer.
            get
            {
                return editPath;
            }
            // Should be set before TempPdfPath is read; with editPath still null, string
            // concatenation treats it as empty and TempPdfPath yields just "\tempPdfFile".
            set
            {
                editPath = value;
            }
        }

        /// <summary>
        /// 模板管理区——资料模版（绝对路径TemplatePath）
        /// </summary>
        private static string materialsTemplatePath = 
            Application.GetBiddingFileMakerTemplatePath()
            + Path.DirectorySeparatorChar + "Materials" 
            + Path.DirectorySeparatorChar
            + "TemplateManageConfig" + Path.DirectorySeparatorChar;
        /// <summary>
        /// 模板管理区——资料模版（绝对路径TemplatePath）
        /// </summary>
        public static string MaterialsTemplatePath
        {
            // Read-only; fixed at type initialization as the template path plus Materials and
            // TemplateManageConfig, ending with a separator.
            get
            {
                return Consts.materialsTemplatePath;
            }
        }

        /// <summary>
        /// 模板管理区——招标国家的资料模版（绝对路径ZBGJMaterialsTemplatePath）
        /// </summary>
        private static string zbgjMaterialsTemplatePath =
           Application.GetZBGJStartupRootPath()
            + Path.DirectorySeparatorChar
            + "utils\\welritec_scgl\\Template\\BiddingFileMaker\\Materials" 
            + Path.DirectorySeparatorChar;

        /// <summary>
        /// 模板管理区——招标国家的资料模版（绝对路径ZBGJMaterialsTemplatePath）
        /// </summary>
        public static string ZBGJMaterialsTemplatePath
        {
            // Read-only; the startup root followed by a fixed subpath that mixes literal
            // backslashes with Path.DirectorySeparatorChar, ending with a separator.
            get
            { 
                return zbgjMaterialsTemplatePath; 
            }
        }



        /// <summary>
        /// 配置文件
        /// </summary>
        private static string workDirTemp = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath();

        /// <summary>
        /// 获取模板库共享名称
        /// </summary>
        /// <returns></returns>
        public static string GetTemplateCategoryName() 
        {
            // Default share name, returned when the app setting is missing, empty, or the lookup
            // throws.
            string retvalue = "TemplateCategoryHN";
            try
            {
                // Looks up the app setting whose key is the text of LocalTemplateShareName; Trim
                // only affects that constant key, not the returned value.
                string templateShareNameValue = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsKeyValue(LocalTemplateShareName.Trim());
                // A null or empty setting keeps the default instead of producing a path ending in
                // a bare separator.
                if (!string.IsNullOrEmpty(templateShareNameValue))
                {
                    retvalue = templateShareNameValue;
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged, so callers still receive the default name rather
                // than an exception.
                LogHelper.WriteLog(ex.Message, ex);
            }
            // During type initialization this runs once for each of the two fields that call it,
            // so both see the setting as it was then; later changes to the config are not picked
            // up by those fields.
            return retvalue;
        }
        /// <summary>
        /// 模板管理区——模版路径（绝对路径）
        /// </summary>
        private static string templatemanage_templatepath =
            workDirTemp
            + Path.DirectorySeparatorChar
            + GetTemplateCategoryName();
        /// <summary>
        /// 模板管理区——模版路径（绝对路径）
        /// </summary>
        public static string TemplateManage_TemplatePath
        {
            // Computed once at type initialization from workDirTemp, which is declared above and
            // therefore already set, plus the share name; there is no trailing separator. Example:
            // with work path D:\work and no setting, the value is D:\work\TemplateCategoryHN.
            get
            {
                return templatemanage_templatepath;
            }
        }

        /// <summary>
        /// 模板管理区——配置文件路径（绝对路径）
        /// </summary>
        private static string templatemanage_templateconfigpath =
            workDirTemp
            + Path.DirectorySeparatorChar
            + "TemplateCategory\\SCGL_TemplateConfig\\TemplateManageConfig"
            + Path.DirectorySeparatorChar;

        /// <summary>
        /// 模板管理区——配置文件路径（绝对路径）
        /// </summary>
        public static string TemplateManage_TemplateConfigPath
        {
            // Uses the fixed folder TemplateCategory under the work path, not the configurable
            // share name, and ends with a separator.
            get
            {
                return templatemanage_templateconfigpath;
            }
        }

        /// <summary>
        /// 资料文件保存地址
        /// </summary>
        private static string materialsFile_SavePath = workDirTemp + Path.DirectorySeparatorChar + GetTemplateCategoryName()
            + Path.DirectorySeparatorChar;

        /// <summary>
        /// 资料文件保存地址
        /// </summary>
        public static string MaterialsFile_SavePath
        {
            // Same base as TemplateManage_TemplatePath but with a trailing separator; with the
            // example above it is D:\work\TemplateCategoryHN\.
            get { return materialsFile_SavePath; }
        }

        /// <summary>
        /// 配置文件路径(可更新)
        /// </summary>
        private static string templatemanage_canupdateconfigfilepath =
         WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath()
            + Path.DirectorySeparatorChar
            + "utils\\welritec_scgl\\Template\\SCGL_TemplateConfig" + Path.DirectorySeparatorChar;

        /// <summary>
        /// 配置文件路径(可更新)
        /// </summary>
        public static string TemplateManage_CanUpdateConfigFilePath
        {
            // Fixed at type initialization under the startup root, ending with a separator; the
            // config files placed here are the updatable ones.
            get { return templatemanage_canupdateconfigfilepath; }
        }

        /// <summary>
        /// 配置文件(不可更新)
        /// </summary>
        private static string templatemanage_gxtscglconfigpath =
          Application.GetZBGJStartupRootPath()
            + Path.DirectorySeparatorChar
            + "utils\\welritec_scgl\\res" + Path.DirectorySeparatorChar;

        /// <summary>
        /// 配置文件(不可更新)
        /// </summary>
        public static string TemplateManage_welritecScglConfigpath
        {
            // Also under the startup root, in the res folder, ending with a separator; the config
            // files here are the non-updatable ones.
            get { return templatemanage_gxtscglconfigpath; }
        }
        #endregion

        #region 表格相关路径
        /// <summary>
        /// 表格识别书签文件的存放目录（评标，评分，开标一览表）
        /// </summary>
        public static string TableBookmarkFolderPath =
            WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath()
            + Path.DirectorySeparatorChar
            + "utils" + "\\welritec_scgl\\Template\\BookmarkConfig";

        /// <summary>
        /// 表格识别书签文件的名称
        /// </summary>
        public static string TableBookmarkFileName = "TableBookmarks.xml";

        /// <summary>
        /// 位置识别书签的文件的名称
        /// </summary>
        public static string LocationBookmarksFileName = "LocationBookmarks.xml";       

        /// <summary>
        /// 投标文件格式数据文件的名称（WELRITEC.BiddingFileMaker.exe.Config中需要保持一致）
        /// </summary>
        public static string BaseDataItemsFileName = "BaseDataItems_WELRITEC.xml";   
        #endregion
    }
} 
