/*
 * Gathers the file names the bill program uses for its XML, Access database, text, PDF and Excel
 * files, together with static folder and file paths worked out once when the class is first used.
 * The static constructor builds the paths as a chain: startup resource folder, then platform
 * folder, then the EngineeringBill folder, and from that folder the Excel template and tree-node
 * XML paths. The two file paths are computed from BillDBPath only at that moment, so changing
 * BillDBPath later through its setter does not move them.
 */
using System.Drawing;

namespace WELRITEC.EngineeringBill.Common
{
    /// <summary>
    /// Every member used here is static, so no instance is ever needed.
    /// </summary>
    public class Consts
    {

        #region 常量字段

        #region 程序界面公共信息

        #region 文件名称
        /// <summary>XML文档属性文件名称
        /// </summary>
        public const string DocProps_FileName = "DocProps.xml";
        /// <summary>XML投标附件索引文件名称
        /// </summary>
        public const string BiddingAppendixIndex_XmlFileName = "BiddingAppendixIndex.xml";
        /// <summary>Access数据库文件名称
        /// </summary>
        public const string BillDBFileName = "bill.mdb";
        /// <summary>//ESC目录树形菜单结构文件名称
        /// </summary>
        public const string TreeViewInfo = "TreeViewInfo.xml";

        /// <summary>//ESC目录树形菜单结构文件名称
        /// </summary>
        public const string TreeViewInfoAddNode = "TreeViewInfoAddNode.xml";

        /// <summary>//项目信息
        /// </summary>
        public const string ProjectInformation = "ProjectInformation.xml";

        /// <summary>工程标书
        /// </summary>
        public const string BillTable = "BillTable.xml";

        /// <summary>Excel模板配置文件
        /// </summary>
        public const string ExcelModel = "ExcelModel.xml";

        /// <summary>措施费
        /// </summary>
        public const string Measure = "Measure.xml";

        /// <summary>材料检查费
        /// </summary>
        public const string Material = "Material.xml";

        /// <summary>其它项目费
        /// </summary>
        public const string OtherProject = "OtherProject.xml";

        /// <summary>工程建设其他费
        /// </summary>
        public const string ProjectConstruct = "ProjectConstruct.xml";

        /// <summary>工程总造价汇总表
        /// </summary>
        public const string ProjectSummary = "ProjectSummary.xml";

        /// <summary>单位工程造价计算表
        /// </summary>
        public const string TotalMeasure = "TotalMeasure.xml";

        /// <summary>HBProject 电子标书单位工程模型
        /// </summary>
        public const string HBBillExModel = "HBBillExModel.txt";


        #region 启动项

        /// <summary>Excel标书
        /// </summary>
        public const string BillExcelFileName = "BillExcel";

        /// <summary>PDF文件名称
        /// </summary>
        public const string BillPDFFileName = "bill.pdf";

        /// <summary>Xml投标标书名称
        /// </summary>
        public const string BillXML = "bill.xml";

        /// <summary>xml格式的清单
        /// </summary>
        public const string tatQingDan = "bill";

        /// <summary>清单配置文件
        /// </summary>
        public const string QingDanConfig = "billConfig";

        /// <summary>启动项
        /// </summary>
        public const string BiddingAppendix_XmlRootName = "fileItemList";

        #endregion


        #endregion


        #endregion



        #endregion

        #region 变量字段

        /// <summary>编辑文档存储路径
        /// </summary>
        private static string editPath;
        /// <summary>
        /// 资源路径变量
        /// </summary>
        private static string resPath;
        /// <summary>
        /// 平台资源文件路径
        /// </summary>
        private static string platformResPath;
        /// <summary>
        /// 数据库资源文件路径 
        /// </summary>
        private static string billDBPath;
        /// <summary>
        /// Excel模板配置文件
        /// </summary>
        private static string excelModelPath;

        /// <summary>
        /// 树形结构XML文件路径
        /// </summary>
        private static string treeViewInfoAddNodeXmlFilePath;

        /// <summary>
        /// 招标方名称
        /// </summary>
        public static string TenderName;

        /// <summary>
        /// 供应方编号，或许下载资料时记录
        /// </summary>
        private static string _supplierID;




        #endregion

        #region 属性

        /// <summary>
        /// Has no default value: the static constructor never sets it, so it stays null until a
        /// caller assigns it.
        /// </summary>
        public static string EditPath
        {
            set { editPath = value; }

            get { return editPath; }
        }



        /// <summary>
        /// Read-only, fixed by the static constructor as the startup resource folder combined with
        /// the platform type read from the app settings.
        /// </summary>
        public static string PlatformResPath
        {
            get { return platformResPath; }
        }


        /// <summary>
        /// Ends with a directory separator, so with resource root R and platform P it reads
        /// R/P/EngineeringBill/, and appending bill.mdb gives a file inside that folder.
        /// </summary>
        public static string BillDBPath
        {
            get { return billDBPath; }
            set { billDBPath = value; }
        }

        /// <summary>
        /// Defaults to ExcelModel.xml inside the BillDBPath folder; a new value here replaces only
        /// this path.
        /// </summary>
        public static string ExcelModelXmlFilePath
        {
            get { return excelModelPath; }
            set { excelModelPath = value; }
        }

        /// <summary>
        /// Defaults to TreeViewInfoAddNode.xml inside the BillDBPath folder and, like the Excel
        /// path, is computed only once.
        /// </summary>
        public static string TreeViewInfoAddNodeXmlFilePath
        {
            get { return treeViewInfoAddNodeXmlFilePath; }
            set { treeViewInfoAddNodeXmlFilePath = value; }
        }
        /// <summary>
        /// 供应方编号，或许下载资料时记录
        /// </summary>
        public static string SupplierID
        {
            // Holds "01" until a caller sets another number.
            get { return _supplierID; }
            set { _supplierID = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// Runs once, before the first use of any static member, so the paths are ready on first
        /// read.
        /// </summary>
        static Consts()
        {
            // Every other path is built from this root, so it is read first.
            resPath = BaseLibrary.Application.GetApplicationStartupRootResPath();
            //平台资源文件
            platformResPath = System.IO.Path.Combine(resPath, BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());
            //投标数据库
            billDBPath = PlatformResPath + System.IO.Path.DirectorySeparatorChar + "EngineeringBill" + System.IO.Path.DirectorySeparatorChar;
            //Excel模板配置文件
            excelModelPath = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, WELRITEC.EngineeringBill.Common.Consts.ExcelModel);
            // Order matters here: billDBPath reads the PlatformResPath getter, and this line and
            // the Excel path read BillDBPath, so each must follow the assignment it reads; run
            // earlier, Path.Combine would get null and throw.
            treeViewInfoAddNodeXmlFilePath = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, WELRITEC.EngineeringBill.Common.Consts.TreeViewInfoAddNode);

            // The tender name starts as an empty string rather than null.
            TenderName = "";
            //默认为01供应商
            _supplierID = "01";


        }

        /// <summary>
        /// 字体颜色白色
        /// </summary>
        public static Color EVALUATION_FACTORS_SELECT_FORECOLOR = Color.White;

        /// <summary>
        /// 标签背景色浅灰色
        /// </summary>
        public static readonly Color EVALUATION_FACTORS_UNSELECT_BACKCOLOR = Color.WhiteSmoke;

        /// <summary>
        /// 字体颜色暗灰色
        /// </summary>
        public static readonly Color EVALUATION_FACTORS_UNSELECT_FORECOLOR = Color.DimGray;

        #endregion
    }
}
