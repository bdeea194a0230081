/*
 * Holds the shared settings of the tender-document maker in one place. Constant strings name Word
 * bookmarks, editable data items, cached file names and XML root nodes. Mutable static fields
 * carry what startup passes in: user, pack codes, tender number, stage, mode. Boolean flags record
 * which parts have been downloaded, edited or changed. Template and buffer folders are built once,
 * when the type initializes, from the BaseLibrary application paths, and setters can replace them.
 * The two stage checks at the end only give meaningful answers after startup has assigned
 * StageType and TenderType.
 */
namespace WELRITEC.TableLibManager.Common   
{
    #region using

    using System;
    using WELRITEC.TableLibManager.Enums;

    using System.Drawing;

    #endregion

    /// <summary>
    /// Every member is const or static, so one process holds a single copy that all callers read
    /// and write. Const strings are copied into each calling assembly when it compiles, so changing
    /// one only takes effect after those callers are rebuilt. The non-const statics start when the
    /// type first initializes, and their initializers run top to bottom. Reading a const alone does
    /// not start them. If a BaseLibrary path call fails during that step, the first access to any
    /// non-const member throws TypeInitializationException.
    /// </summary>
    public class Consts
    {
        #region 标书制作模式
        /// <summary>
        /// 标书制作在线模式
        /// </summary>
        public const string Online = "OnLine";

        /// <summary>
        /// 标书制作离线模式
        /// </summary>
        public const string Offline = "OffLine";
        #endregion

        #region 书签名

        /// <summary>
        /// 评标办法或评审因素（详见附件）： 位置书签
        /// </summary>
        public const string EvaluationTable_Bookmark = "gxebdItem_evaluationLocation";

        /// <summary>
        /// 投标文件格式 位置书签
        /// </summary>
        public const string TenderStruct_Bookmark = "gxebdItem_tenderStruct";

        /// <summary>
        /// 投标文件格式（1.1.2） 位置书签
        /// </summary>
        public const string Tenderstruct_Bookmark_2 = "gxebdItem_tenderStruct2";

        /// <summary>
        /// 投标（响应）文件封面格式 位置书签
        /// </summary>
        public const string SubmitdocStruct_Bookmark = "gxebdItem_SubmitDocStruct";

        /// <summary>
        /// 开标一览表（报价表） 位置书签
        /// </summary>
        public const string Price_Bookmark = "gxebdItem_price";

        /// <summary>
        /// 开标一览表（报价表）横向 位置书签
        /// </summary>
        public const string Price_Horizontal_Bookmark = "gxebdItem_price_Horizontal";

        /// <summary>
        /// 开标一览表（报价表）纵向 位置书签
        /// </summary>
        public const string Price_Vertical_Bookmark = "gxebdItem_price_Vertical";

        /// <summary>
        /// 采购需求一览表书签
        /// </summary>
        public const string BidPriceLocation_Bookmark = "gxebdItem_bidPriceLocation";

        /// <summary>
        /// 开标一览表（报价表）多控件样式 位置书签
        /// </summary>
        public const string Mulprice_Bookmark = "gxebdItem_mulprice";

        /// <summary>
        /// 多控件标头中的编辑度说明
        /// </summary>
        public const string MulInstruction_Bookmark = "mulpriceinstruction";

        /// <summary>
        /// 多控件标头中的名称
        /// </summary>
        public const string MulName_Bookmark = "mulpricename";

        /// <summary>
        /// 多控件标头中的标题
        /// </summary>
        public const string MulTitle_Bookmark = "mulpricetitle";

        /// <summary>
        /// 多控件标头中的单位
        /// </summary>
        public const string MulUnit_Bookmark = "mulpriceunit";

        /// <summary>
        /// 服务需求
        /// </summary>
        public const string BusinessReuires_Bookmark = "gxebdItem_businessrequire";

        /// <summary>
        /// 技术标准和要求
        /// </summary>
        public const string TechnologyStandard_Bookmark = "gxebdItem_technologystandard";

        /// <summary>
        /// 商务文件 书签
        /// 2011-6-14
        /// </summary>
        public const string BusinessFile_Bookmark = "gxebdItem_businessFile";

        /// <summary>
        /// 非保护区域书签前缀
        /// </summary>
        public const string BM_UNPROTECT_PREFIX = "gxebdItem_unprotect";
        /// <summary>
        /// 小写金额对应的书签名称
        /// </summary>
        public const string BM_PRICE_LOWERCASE = "gxebdprice_lowercase";
        /// <summary>
        /// 大写金额对应的书签名称
        /// </summary>
        public const string BM_PRICE_UPPERCASE = "gxebdprice_uppercase";
        /// <summary>
        /// 编辑框书签名称前缀
        /// </summary>
        public const string BM_PRICE_EDITABLE_PREFIX = "gxebdprice_editable_";
        /// <summary>
        /// 包信息表格书签
        /// 2011-09-03
        /// </summary>
        public const string PackInfoTable_Bookmark = "gxebdItem_packInfoTable";

        /// <summary>
        /// 项目信息表格书签
        /// </summary>
        public const string ProjectInfoTable_Bookmark = "gxebdItem_projectInfoTable";
        /// <summary>
        /// 评标办法书签
        /// </summary>
        public const string EvalMethod_Bookmark = "gxebdItem_evalMethod";

        #endregion

        #region 可编辑的数据项名称

        /// <summary>
        /// 投标单位名称
        /// </summary>
        public const string Supplier_DataItem = "supplier";

        /// <summary>
        /// 项目名称
        /// </summary>
        public const string Project_DataItem = "project";

        /// <summary>
        /// 集中采购机构名称
        /// </summary>
        public const string Agency_DataItem = "buyingCenter";

        /// <summary>
        /// 采购人
        /// </summary>
        public const string Tender_DataItem = "buyer";

        /// <summary>
        /// 包名称
        /// </summary>
        public const string Pack_DataItem = "pack";

        /// <summary>
        /// 公告名称
        /// </summary>
        public const string TenderName_DataItem = "tenderName";

        /// <summary>
        /// 公告编号
        /// </summary>
        public const string TenderNo_DataItem = "tenderNo";

        /// <summary>
        /// 项目性质 项目类型
        /// </summary>
        public const string TenderProject_DataItem = "tenderType";

        /// <summary>
        /// 公告发布时间
        /// </summary>
        public const string TenderTime_DataItem = "createTime";

        /// <summary>
        /// 公告，阶段类型
        /// </summary>
        public const string TenderType_DataItem = "prjType";

        #endregion

        #region 文件名

        /// <summary>
        /// 招标文件文件名
        /// </summary>
        public const string Bidding_FileName = "BiddingFile";

        /// <summary>
        /// Unlike the const names around it, this is a mutable static. It starts as an empty string
        /// and holds whatever was assigned last. Any part of the program can replace it.
        /// </summary>
        public static String Bidding_FileSignType = "";

        /// <summary>
        /// 评审要素, 文件名
        /// </summary>
        public const string EvalFactors_XmlFileName = "EvaluationFactors.xml";

        /// <summary>
        /// 评审要素, word文件名
        /// </summary>
        public const string EvalFactors_DocFileName = "EvaluationFactors.doc";

        /// <summary>
        /// 评审要素，Html文件名
        /// </summary>
        public const string EvalFactors_HtmFileName = "EvaluationFactors.htm";

        /// <summary>
        /// 包信息表格
        /// </summary>
        public const string PackInfo_HtmFileName = "PackInfo.htm";

        /// <summary>
        /// 项目信息表格
        /// 2011-09-03
        /// </summary>
        public const string ProjectInfo_HtmFileName = "ProjectInfo.htm";

        /// <summary>
        /// 包名，项目信息表格，word文件名
        /// 2012-07-04
        /// </summary>
        public const string PackOrProjectTable_DocFileName = "PackOrProjectInfoTable.doc";

        /// <summary>
        /// A bare .doc file name with no folder part. Whoever reads or writes the file supplies the
        /// directory.
        /// </summary>
        public const string TechnologyStandard_DocFileName = "TechnologyStandard.doc";

        /// <summary>
        /// Same form as the technology-standard name above: a bare .doc name that a caller joins to
        /// a folder.
        /// </summary>
        public const string BusinessRequires_DocFileName = "BusinessRequires.doc";

        /// <summary>
        /// 评审要素，根节点名
        /// </summary>
        public const string EvalFactors_RootName = "PrjEvalFactors";

        /// <summary>
        /// 招标文件属性文件名
        /// </summary>
        public const string DocProps_FileName = "DocProps.xml";

        /// <summary>
        /// 启动参数文件名
        /// </summary>
        public const string StartArgs_FileName = "StartArgs.xml";

        /// <summary>
        /// 可编辑数据项文件名
        /// </summary>
        public const string DataItems_FileName = "DataItems.xml";

        /// <summary>
        /// 投标查看索引文件名
        /// </summary>
        public const string BidFileIndex_FileName = "BidFileIndex.xml";

        /// <summary>
        /// 招标查看索引文件名
        /// </summary>
        public const string BiddingFileIndex_FileName = "BiddingFileIndex.xml";

        /// <summary>
        /// 招标文件附件，文件索引文件名
        /// </summary>
        public const string BiddingAppendixIndex_XmlFileName = "BiddingAppendixIndex.xml";

        /// <summary>
        /// 包信息列表文件名
        /// </summary>
        public const string PackInfoList_FileName = "PackInfoList.xml";

        /// <summary>
        /// 分包信密封包标签分配信息文件
        /// </summary>
        public const string BiddingEnvelop_FileName = "BiddingEnvelop.xml";

        #endregion

        #region 开标一览表（报价表）

        /// <summary>
        /// 开标一览表（xml文件名）
        /// </summary>
        public const string BidOpening_XmlFileName = "BidPrice.xml";

        /// <summary>
        /// 开标一览表（html文件名）
        /// </summary>
        public const string BidOpening_HtmlFileName = "BidPrice.htm";

        /// <summary>
        /// 开标一览表（html文件名）附加
        /// </summary>
        public const string BidOpeningAdd_HtmlFileName = "BidPriceAdd.htm";

        /// <summary>
        /// 开标一览表（word文件名）
        /// </summary>
        public const string BidOpening_DocFileName = "BidPrice.doc";

        /// <summary>
        /// 开标空白一览表（word文件名）
        /// </summary>
        public const string BidPriceBlank_DocFileName = "BidPriceBlank.doc";

        /// <summary>
        /// 一览表项（xml文件名）
        /// </summary>
        public const string PriceItem_XmlFileName = "BidPriceFileItem.xml";

      

        /// <summary>
        /// 开标一览表，根节点名
        /// </summary>
        public const string BidOpening_RootName = "bidPriceList";
        #endregion

        #region 工程量清单
        /// <summary>
        /// 工程量清单文件名(加密之前)
        /// </summary>
        public const string BillDBFileName = "bill.mdb";
        
        
        /// <summary>
        /// This name and the ten after it, through TotalMeasure, are bare .xml file names with no
        /// folder. Callers join them to a directory before any file access.
        /// </summary>
        public const string TreeViewInfo = "TreeViewInfo.xml";
        /// <summary>
        /// Differs from TreeViewInfo only by the AddNode suffix, so the two names point to separate
        /// files.
        /// </summary>
        public const string TreeViewInfoAddNode = "TreeViewInfoAddNode.xml";
        public const string ProjectInformation = "ProjectInformation.xml";
        public const string BillTable = "BillTable.xml";
        public const string ExcelModel = "ExcelModel.xml";
        public const string Measure = "Measure.xml";
        public const string Material = "Material.xml";
        public const string OtherProject = "OtherProject.xml";
        public const string ProjectConstruct = "ProjectConstruct.xml";
        public const string ProjectSummary = "ProjectSummary.xml";
        public const string TotalMeasure = "TotalMeasure.xml";
        /// <summary>
        /// The only name in this group with a .txt extension rather than .xml.
        /// </summary>
        public const string HBBillExModel = "HBBillExModel.txt";
       
        /// <summary>
        /// Has no extension, unlike bill.pdf and bill.xml below. A caller must add one before using
        /// it as a complete file name.
        /// </summary>
        public const string BillExcelFileName = "BillExcel";
        /// <summary>
        /// Shares the base name "bill" with BillDBFileName ("bill.mdb") and BillXML ("bill.xml").
        /// The three differ only by extension, so writing them into one folder keeps them distinct.
        /// </summary>
        public const string BillPDFFileName = "bill.pdf";
        /// <summary>
        /// Bare XML name. It does not use the XmlExtension constant further down, so changing that
        /// constant leaves this value as it is.
        /// </summary>
        public const string BillXML = "bill.xml";


        #endregion

        #region 报价表多样式

        /// <summary>
        /// 报价表多控件样式（XML文件名）
        /// </summary>
        public const string MulPrice_XmlFileName = "MulPrice.xml";

        /// <summary>
        /// 报价表多控件样式（XML总价表文件）
        /// </summary>
        public const string MulTotalPrice_XmlFileName = "MulTotalPriceGrid.xml";

        /// <summary>
        /// 报价表多控件样式项（XML文件名）
        /// </summary>
        public const string MulPriceItem_XmlFileName = "MulPriceFileItem.xml";

        /// <summary>
        /// 报价表多控件样式（html文件名）
        /// </summary>
        public const string MulPrice_HtmlFileName = "MulPrice.htm";

        /// <summary>
        /// 报价表多控件样式（word文件名）
        /// </summary>
        public const string MulPrice_DocFileName = "MulPrice.doc";

        /// <summary>
        /// 开标多控件样式（PDF文件名）
        /// </summary>
        public const string MulPrice_PdfFileName = "MulPrice.pdf";

        /// <summary>
        /// 报价多样式一览表（word文件名）
        /// </summary>
        public const string MulPriceGrid_DocFileName = "MulPriceGrid.doc";
       


        #endregion

        /// <summary>
        /// Sits outside any region. It is a bare .htm name with no folder; the .docx name in
        /// landListingName below is a separate value.
        /// </summary>
        public const string LandListing_HtmlName = "LandListingName.htm";

        #region 评审因素推荐方法文件

        /// <summary>
        /// 提取评审因素推荐方法（文档名）
        /// </summary>
        public const string ExtractFactorMethod_DocFileName = "ExtractFactorMethod.docx";

        /// <summary>
        /// 最低报价法推荐方法（文档名）
        /// </summary>
        public const string MinBidMethod_DocFileName = "MinBidMethod.docx";

        /// <summary>
        /// 合理低价法推荐方法（文档名）
        /// </summary>
        public const string ReasonableLowerPriceMethod_DocFileName = "ReasonableLowerPriceMethod.docx";

        #endregion

        #region 项目阶段类型
        /// <summary>
        /// 资格预审阶段类型(项目阶段类型，00表示资格预审（预审公告），01表示采购，02表示资审结果中标通知书投标函，03表示资审结果中标结果)
        /// </summary>
        public const string StageTypeOfPrequalification = "00";

        /// <summary>
        /// 建设工程项目 码值
        /// </summary>
        public const string TenderTypeOfConstructionProject = "04";

        /// <summary>
        /// 建设工程项目 类型名称
        /// </summary>
        public const string JzgcProject_TypeName = "建筑工程";
        #endregion

        #region 上传的招标文件附件
        /// <summary>
        /// 开标一览表
        /// </summary>
        public const string BidPrice_FileType = "BidPrice";

        /// <summary>
        /// 多样式报价表
        /// </summary>
        public const string Appendix_FileType = "Appendix";

        /// <summary>
        /// 商务文件
        /// 2011-06-14
        /// </summary>
        public const string Business_FileType = "BusinessFile";

        /// <summary>
        /// 技术文件附表（技术文件附件）
        /// 2011-09-19
        /// </summary>
        public const string TechnologyAppend_FileType = "TechnologyAppend";

        /// <summary>
        /// 商务文件附件
        /// </summary>
        public const string BusinessRequiresAppend_FileType = "BusinessRequiresAppend";
        #endregion

        /// <summary>
        /// 清单报价单模板
        /// </summary>
        public const string ListingTemplate_FileType = "ListingTemplate";

        #region 常量定义

        /// <summary>
        /// 全局字符串
        /// </summary>
        public const String tatQingDan = "bill";

        /// <summary>
        /// 配置参数
        /// </summary>
        public const String QingDanConfig = "billConfig";

        /// <summary>
        /// 程序名
        /// </summary>
        public const String ApplicationID = "WELRITEC.BiddingFileMaker";

        #endregion

        /// <summary>
        /// 投标查看索引（根节点名）
        /// </summary>
        public const string BidFileIndex_XmlRootName = "bidFileItemList";

        /// <summary>
        /// 招标文件附件文件索引（根节点名）
        /// </summary>
        public const string BiddingAppendix_XmlRootName = "fileItemList";

        /// <summary>
        /// 分包或标段资源名
        /// 物贸系统中默认为“标段(包)”
        /// 2013.6.22
        /// </summary>
        public const string PackNameRes = "PackName";

        /// <summary>
        /// 分包或标段资源名
        /// 建设工程中默认为“分包”
        /// 2013.6.22
        /// </summary>
        public const string PackNameResJZGC = "PackName04";

        /// <summary>
        /// 分包或标段资源值
        /// 物贸系统中默认为“标段(包)”
        /// 建设工程中默认为“分包”
        /// 2013.6.25
        /// </summary>
        public static string PackNameConstValue = "标段(包)";

        #region 启动传入的参数

        /// <summary>
        /// 启动传入的参数，以逗号分隔，引用GXT.Comm.IO.Startup.FileIO对象解析, 已经解析过的参数， 这里明文保存
        /// 例如
        /// 模式 模式参数，值：Mode_Dev（编辑），Mode_Opr（制作）
        /// 用户名 用户名，以Base64加密
        /// 标段编号，以12345678表示
        /// 在编辑固定文件时模式参数可以传Mode_Dev， 但是项目标段编号，用户名必须要传
        /// </summary>
        public static string StartArgs;

        /// <summary>
        /// 启动传入的用户名
        /// </summary>
        public static string UserName = "";

        /// <summary>
        /// Starts as an empty string and changes only by assignment. As a public static string it
        /// can be read and overwritten by any code in the process.
        /// </summary>
        public static string AccessToken = "";

        /// <summary>
        /// 启动传入的密码
        /// </summary>
        public static string Password = "";

        /// <summary>
        /// 启动传入的标包号
        /// </summary>
        public static string PackCodes = "";

        /// <summary>
        /// 启动传入的项目编号
        /// </summary>
        public static string TenderNo = "";

        /// <summary>
        /// A field separate from TenderNo. Both start empty, and nothing in this class copies one
        /// into the other or keeps them in step.
        /// </summary>
        public static string TenderNoNumber = "";
        
        /// <summary>
        /// 当前项目是分包的情况
        /// </summary>
        public static bool IsPack = false;

        /// <summary>
        /// 启动传入的项目阶段状态，01表示资格预审（预审公告）， 02表示采购，03表示资审结果中标通知书，04表示资审结果中标结果
        /// </summary>
        public static string StageType = "01";

        /// <summary>
        /// Starts at TenderTypeOfConstructionProject ("04"), so IsConstructionProject returns true
        /// until something assigns another code. For example, after TenderType = "01" the same
        /// check returns false.
        /// </summary>
        public static string TenderType = TenderTypeOfConstructionProject;

        /// <summary>
        /// 启动传入的文件编制方法类型，-1不区分项目类型，0表示资格预审（预审公告）， 1表示建设工程采购项目
        /// </summary>
        public static string TenderMethod = "00";


        /// <summary>
        /// 启动传入的项目阶段  RedisStages集合，存在于redis中的数据   预审和商务技术文件编制
        /// </summary>
        public static string StageIds = "";

        /// <summary>
        /// 启动传入的模式参数，绑定标段  编辑模式编辑招标文件， 发布模式查看招标文件
        /// </summary>
        public static string Mode = "00";

        /// <summary>
        /// 标书制作系统启动的模式，用于判断是编辑模式还是发布模式
        /// </summary>
        public static bool EditMode = true;

        #endregion

        #region FillBlack的开始
        /// <summary>
        /// 自动填充
        /// </summary>
        public static string FillBlack = "{C}";
        #endregion

        #region IsHadDownloadBiddingFile的开始
        /// <summary>
        /// 是否已下载过招标文件，是否在线取了招标文件，如没有在线取过，则需要先在线取，再加密保存，这样才是可编辑的
        /// </summary>
        public static bool IsHadDownloadBiddingFile = false;
        #endregion

        #region IsHadDownloadEvalFile的开始
        /// <summary>
        /// 是否已下载过评审要素文件
        /// </summary>
        public static bool IsHadDownloadEvalFile = false;
        #endregion

        #region IsHadDownloadPriceFile的开始
        /// <summary>
        /// 是否下载过开标一览表文件
        /// </summary>
        public static bool IsHadDownloadPriceFile = false;
        #endregion

        #region IsChangedDataItems的开始
        /// <summary>
        /// 数据项是否即将被同步，如果true，则将从招标文档中重新提取数据项，更新已有的数据项
        /// </summary>
        public static bool IsChangedDataItems = true;

        /// <summary>
        /// 多样式报价表数据项是否即将被同步，如果true，则将从多样式报价表Word中重新提取数据项，更新已有的数据项
        /// </summary>
        public static bool IsChangedMulPriceDataItems = false;
        #endregion

        #region 多样式报价表编辑ActiveControl的开始
        /// <summary>
        /// 多样式报价模式下的一览表是否改变
        /// </summary>
        public static bool IsChangedMulPriceGrid = false;

        /// <summary>
        /// 多样式报价模式下的总价是否改变
        /// </summary>
        public static bool IsChangedMulTotalPriceGrid = false;

        /// <summary>
        ///  检测开标一览表是否有对应的书签
        /// </summary>
        public static bool IsHavePriceBookMark = false;

        /// <summary>
        /// 检测是否有开标一览表附件文件
        /// </summary>
        public static bool IsHavePrice = true;

        /// <summary>
        /// 检测是否是多样式报价表附件文件
        /// </summary>
        public static bool IsMulPrice = false;


        /// <summary>
        /// 多样式报价表是否已编辑过
        /// </summary>
        public static bool IsMulPriceEdited = true;

        /// <summary>
        /// 多样式报价表附件文件已下载过
        /// </summary>
        public static bool IsHaveMulPriceFile = false;

        #endregion

        #region IsHaveTenderStruct的开始
        /// <summary>
        /// 是否有招标文件格式文件附件
        /// </summary>
        public static bool IsHaveTenderStruct = false;
        #endregion

        #region IsEditBiddingFile的开始
        /// <summary>
        /// 是否允许编辑招标文件
        /// </summary>
        public static bool IsEditBiddingFile = true;
        /// <summary>
        /// 是否锁定了整个文档
        /// </summary>
        public static bool IsLockWholeDocument = true;
        /// <summary>
        /// 是否是模板文档
        /// </summary>
        public static bool IsTemplateDocument = false;
        #endregion

        #region IsShowSingleAndMulBidOpening的开始
        /// <summary>
        /// 是否显示单样式报价表或多样式报价表，默认为否
        /// </summary>
        public static bool IsShowSingleAndMulBidOpening = false;
        #endregion

        /// <summary>
        /// 是否成功解析开标一览表成功
        /// </summary>
        public static bool IsSuccessConvertBidPrice = true;

        #region 标书制作系统使用的路径
        /// <summary>
        /// 标书加密文件存储位置
        /// </summary>
        private static string editPath;

        /// <summary>
        /// 缓存文件的路径
        /// 例如
        /// C:\ProgramData\WELRITEC.B2B\data\WELRITEC.BiddingFileMaker\005\标段编号 目录下已经解密过的数据文件缓存位置
        /// </summary>
        private static string bufferPath = WELRITEC.BaseLibrary.Application.GetApplicationBufferPath() + System.IO.Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// 标书加密文件存储位置
        /// </summary>
        public static string EditPath
        {
            // Returns null until the setter has run, because editPath has no initializer, unlike
            // bufferPath.
            get
            {
                return editPath;
            }
            // Stores the value exactly as given. A null, a relative path or a path without a
            // trailing separator is accepted without any check.
            set
            {
                editPath = value;
            }
        }

        /// <summary>
        /// 从文件导入招标公告下的ezb文件路径
        /// </summary>
        public static string ImportEzbFilePath { get; set; }

        /// <summary>
        /// 缓存文件的路径
        /// </summary>
        public static string BufferPath
        {
            // Until the setter runs, returns GetApplicationBufferPath() followed by one
            // DirectorySeparatorChar. The trailing separator lets a bare file name such as
            // DocProps_FileName be appended directly.
            get
            {
                return bufferPath;
            }
            // Overwrites the initial value outright. The computed buffer path is not kept anywhere
            // else, so later reads see only the new string.
            set
            {
                bufferPath = value;
            }
        }

        /// <summary>
        /// 缓存文件所在位置, 改为缓存文件夹 2011-9-2
        /// 例如
        /// C:\ProgramData\WELRITEC.B2B\data\WELRITEC.BiddingFileMaker\005\标段编号 目录下已经解密过的数据文件缓存位置
        /// </summary>
        public static string FilesBufferPath { get; set; }

        /// <summary>
        /// 一览表模板文件存放的路径
        /// </summary>
        private static string priceTableTemplatesPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "PriceTableTemplates" + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 包表模板文件存放的路径
        /// </summary>
        private static string packTableTemplatesPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "PackTableTemplates" + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 项目信息表格模板文件存放的路径
        /// </summary>
        private static string projectTableTemplatesPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "ProjectTableTemplates" + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 评审因素模板文件存放的路径
        /// </summary>
        private static string factorTemplatesPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "FactorTemplates" + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 评审因素，技术标准和要求，服务需求模板文件存放的路径
        /// </summary>
        private static string templatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "Templates" + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 报价单模板文件存放的路径
        /// </summary>
        private static string priceTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "PriceTemplate" + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 投标文件格式 模板存放路径 2013-12-12
        /// </summary>
        private static string tenderStructTemplates = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "TenderStructTemplates" + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 多样式报价表模板文件存放的路径
        /// </summary>
        private static string mulpriceTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "MulPriceTemplate" + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 数据项模板文件存放的路径
        /// </summary>
        private static string dataItemTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "DataItemTemplates";
        /// <summary>
        /// 工程量清单模板存放的路径
        /// </summary>
        private static string billDBPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "BillTemplate" + System.IO.Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// 评标办法模板存放的路径
        /// </summary>
        private static string evalMethodTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "EvaluationMethodTemplate" + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 挂牌文件模板位置
        /// </summary>
        private static string landListingPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "LandListingTemplate" + System.IO.Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// A public field that also backs the LandListingName property. Writing either one changes
        /// what both return, because they share this storage.
        /// </summary>
        public static string landListingName = "国有建设用地使用权挂牌出让竞买报价单.docx";
        /// <summary>
        /// Until reassigned, holds the template root plus a separator, "LandListingTemplate" and
        /// another separator. On Windows that has the shape &lt;root&gt;\LandListingTemplate\.
        /// </summary>
        public static string LandListingPath
        {
            get
            {
                // Returns the value computed at type initialization, or the latest setter value.
                return landListingPath;
            }
            set
            {
                landListingPath = value;
            }
        }

        /// <summary>
        /// A plain wrapper over landListingName. Its default file name ends in .docx, unlike the
        /// .doc names held in constants elsewhere in this class.
        /// </summary>
        public static string LandListingName
        {
            get
            {
                return landListingName;
            }
            set
            {
                landListingName = value;
            }
        }
        /// <summary>
        /// 资源路径
        /// </summary>
        private static string resPath = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootResPath();
        /// <summary>
        /// 平台资源路径
        /// </summary>
        private static string platformResPath = System.IO.Path.Combine(resPath,WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());

        /// <summary>
        /// 工程量清单土建专业模板存放的路径
        /// </summary>
        private static string materialsTemplatePath = System.IO.Path.Combine(resPath, WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());

        /// <summary>
        /// 一览表模板文件存放的路径
        /// </summary>
        public static string PriceTableTemplatesPath
        {
            // The initial value is the template root, a separator, "PriceTableTemplates" and
            // another separator. On Windows that gives <root>\PriceTableTemplates\, so a file name
            // can be concatenated directly.
            get
            {
                return priceTableTemplatesPath;
            }
            // The setter performs no normalisation. If a caller assigns a folder without a
            // trailing separator, later plain concatenation runs the folder and the file name
            // together.
            set
            {
                priceTableTemplatesPath = value;
            }
        }
        /// <summary>
        /// 包表模板文件存放的路径
        /// </summary>
        public static string PackTableTemplatesPath
        {
            // Returns the template root with "PackTableTemplates" between two separators, unless
            // the setter replaced it.
            get
            {
                return packTableTemplatesPath;
            }
            set
            {
                packTableTemplatesPath = value;
            }
        }
        /// <summary>
        /// 项目信息表格模板文件存放的路径
        /// </summary>
        public static string ProjectTableTemplatesPath
        {
            // Returns the template root with "ProjectTableTemplates" between two separators,
            // unless the setter replaced it.
            get
            {
                return projectTableTemplatesPath;
            }
            set
            {
                projectTableTemplatesPath = value;
            }
        }
        /// <summary>
        /// 评审因素模板文件存放的路径
        /// </summary>
        public static string FactorTemplatesPath
        {
            // Returns the template root with "FactorTemplates" between two separators, unless the
            // setter replaced it.
            get
            {
                return factorTemplatesPath;
            }
            set
            {
                factorTemplatesPath = value;
            }
        }
        /// <summary>
        /// 评审因素，实施细则， 技术标准和要求，服务需求模板文件存放的路径
        /// </summary>
        public static string TemplatePath
        {
            // Its folder segment is the generic "Templates". That is a different directory from
            // the specific template folders around it.
            get
            {
                return templatePath;
            }
            set
            {
                templatePath = value;
            }
        }

        /// <summary>
        /// 清单报价单模板存放的路径
        /// </summary>
        public static string PriceTemplatePath
        {
            // The initial value uses the folder "PriceTemplate", singular. That is a different
            // directory from PriceTableTemplatesPath's "PriceTableTemplates".
            get
            {
                return priceTemplatePath;
            }
            set
            {
                priceTemplatePath = value;
            }
        }

        /// <summary>
        /// 投标文件格式 模板文件路径 2013-12-12
        /// </summary>
        public static string TenderStructTemplates
        {
            // The initial value ends in "TenderStructTemplates" plus a separator.
            get
            {
                return tenderStructTemplates;
            }
            set
            {
                tenderStructTemplates = value;
            }
        }

        /// <summary>
        /// 多样式报价表模板文件存放的路径
        /// </summary>
        public static string MulPriceTemplatePath
        {
            // The initial value ends in "MulPriceTemplate" plus a separator.
            get
            {
                return mulpriceTemplatePath;
            }
            set
            {
                mulpriceTemplatePath = value;
            }
        }
        /// <summary>
        /// 数据项模板文件存放的路径
        /// </summary>
        public static string DataItemTemplatePath
        {
            // Unlike the other template folders, the initial value ends at "DataItemTemplates"
            // with no trailing separator. Appending a file name therefore needs Path.Combine or an
            // explicit separator.
            get
            {
                return dataItemTemplatePath;
            }
            set
            {
                dataItemTemplatePath = value;
            }
        }
        /// <summary>
        /// 工程量清单模板存放的路径
        /// </summary>
        public static string BillDBPath
        {
            // The initial value ends in "BillTemplate" plus a separator. It is a folder only;
            // BillDBFileName and the other bill names carry no directory.
            get
            {
                return billDBPath;
            }
            set
            {
                billDBPath = value;
            }
        }
       
        /// <summary>
        /// 评标办法模板存放的路径
        /// </summary>
        public static string EvalMethodTemplatePath
        {
            // The initial value ends in "EvaluationMethodTemplate" plus a separator.
            get
            {
                return evalMethodTemplatePath;
            }
            set
            {
                evalMethodTemplatePath = value;
            }
        }

        /// <summary>
        /// 平台资源存放路径
        /// </summary>
        public static string PlatformResPath
        {
            // Has no setter, so the value fixed at type initialization lasts for the life of the
            // process. It is Path.Combine of resPath and the platform type string from the system
            // config. It works only because resPath is declared above it: static initializers run
            // in order, and a null resPath would make Path.Combine throw.
            get
            {
                return platformResPath;
            }
        }

        /// <summary>
        /// 工程量清单模板存放路径土建专业
        /// </summary>
         public static string MaterialsTemplatePath
        {
            // Built by the same Path.Combine expression as PlatformResPath, but evaluated
            // separately. The two match as long as GetAppSettingsPlatformType returns the same
            // text on both calls.
            get
            {
                return materialsTemplatePath;
            }
        }


        /// <summary>
        /// 投标时间戳
        /// 第一次全流程回标，当SubmitTimes为0时，方便存档，服务器在保存围标文档、二进制文件时，把该字段写入表 BID_DOCBINFILES_为了区分一个供应商报名后重复投标
        /// </summary>
        public static string TimeStamp { get; set; }
        /// <summary>
        /// 供应商编号 “01”建筑企业 “02”咨询企业  “04”招标代理 “05”招标投标交易场所 2013.11.20
        /// </summary>
        private static string _supplierID = "01";
        /// <summary>
        /// 供应商编号 “01”建筑企业 “02”咨询企业  “04”招标代理 “05”招标投标交易场所  2013.11.20
        /// </summary>
        public static string SupplierID
        {
            // Starts at "01", the first code listed for this field.
            get
            {
                return _supplierID;
            }
            // Stores any string, including codes outside the listed set, without checking it.
            set
            {
                _supplierID = value;
            }
        }
        /// <summary>
        /// 行业类型
        /// </summary>
        public static String IndustryType { get; set; }

        /// <summary>
        /// Auto-property with no initializer, so it reads as PlatformType.WELRITEC (value 0) until
        /// assigned.
        /// </summary>
        public static WELRITEC.TableLibManager.Enums.PlatformType PlatformFormType { get; set; }
  
        #endregion

        #region 启动上下文

        /// <summary>
        /// 启动方式
        /// </summary>
        public static string StartupType = Consts.Online;

        /// <summary>
        /// 是否导入ezb标书文件
        /// </summary>
        public static bool IsImprotEzbFile = false;

        #endregion

        #region 签名

        /// <summary>
        /// 项目名称
        /// </summary>
        public static string TenderName = "";

        /// <summary>
        /// 当前签名类型
        /// </summary>
        public static string CurrKeyPDFSignType;

        /// <summary>
        /// 提交状态
        /// </summary>
        public static bool IsSubmitSuccess = false;
        #endregion

        #region 文件名
        /// <summary>
        /// 程序名
        /// </summary>
        public static string ApplicationName = "招标文件";
        /// <summary>
        /// 招标文件文件后缀名
        /// </summary>
        public static string BiddingFileNameExt = ".docx";

        /// <summary>
        /// 最近操作文件类
        /// </summary>
        public static string RecentFileName = "RecentFiles.xml";

        /// <summary>
        /// PDF文件扩展名
        /// </summary>
        public static string PurchasePDFFileNameExt = ".pdf";

        #endregion

        #region Colors

        /// <summary>
        /// 被选中的评审要素字体颜色
        /// </summary>
        public static Color EVALUATION_FACTORS_SELECT_FORECOLOR = Color.White;

        /// <summary>
        /// 未被选中的评审要素Panel背景颜色
        /// </summary>
        public static readonly Color EVALUATION_FACTORS_UNSELECT_BACKCOLOR = Color.WhiteSmoke;

        /// <summary>
        /// 未被选中的评审要素字体颜色
        /// </summary>
        public static readonly Color EVALUATION_FACTORS_UNSELECT_FORECOLOR = Color.DimGray;

        #endregion
        #region 投标文件格式
        /// <summary>
        /// 投标文件格式标志
        /// 如果是最新下载则为false，如果没有下载过则为true
        /// 因为投标文件格式不能见评审要素每次都需要重新下载。所以做周一个标志位记录
        /// </summary>
        public static bool IsTenderStructChanged = true;
        /// <summary>
        /// 投标文件格式文件
        /// </summary>
        public static string TenderStruct_XmlFileName = "TenderStruct.xml";

        /// <summary>
        /// 工程量清单中材料表项格式
        /// </summary>
        public static string MaterialPriceTableStyle = "";

        /// <summary>
        /// 是否显示材料表中的价格组成部分
        /// </summary>
        public static bool IsShowPriceComposition = false;

        /// <summary>
        /// These extensions include the leading dot, so they append straight onto a base name. For
        /// example, "BidPrice" + XmlExtension gives "BidPrice.xml", equal to
        /// BidOpening_XmlFileName.
        /// </summary>
        public const string XmlExtension = ".xml";
        public const string HtmExtension = ".htm";
        /// <summary>
        /// Holds ".doc", while BiddingFileNameExt holds ".docx". They are separate values, and one
        /// cannot stand in for the other when building file names.
        /// </summary>
        public const string WordExtension = ".doc";

        #endregion

        #region 偏离表
        /// <summary>
        /// 商务项偏离表名
        /// </summary>
        public const string BusinessDeviationTable_TableName = "BusinessDeviationTable";

        /// <summary>
        /// 技术项偏离表名
        /// </summary>
        public const string TechnologyDeviationTable_TableName = "TechnicalDeviationTable";

        /// <summary>
        ///偏 离表模板文件存放的路径
        /// </summary>
        private static string businessDeviationTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar.ToString() + BusinessDeviationTable_TableName + System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 偏离表文件存放的路径
        /// </summary>
        public static string BusinessDeviationTemplatePath
        {
            // The folder segment is BusinessDeviationTable_TableName itself, so the initial value
            // ends in "BusinessDeviationTable" plus a separator. Changing that table-name constant
            // changes this folder too.
            get
            {
                return businessDeviationTemplatePath;
            }
            // The setter replaces the path as given, without a separator check.
            set
            {
                businessDeviationTemplatePath = value;
            }
        }

        #endregion

        #region 评审要素转换xml中的设定

        /// <summary>
        /// 招标文件属性文件名
        /// </summary>
        public const string FileItem_XmlFileName = "FileItem.xml";
        /// <summary>
        /// Const string "Grid". Any == or ordinal comparison against it is case-sensitive.
        /// </summary>
        public const string grid = "Grid";
        /// <summary>
        /// These three strings equal the member names of AlignmentEnum. So
        /// AlignmentEnum.alignmentCenter.ToString() returns the same text as this constant.
        /// Enum.Parse on one of them yields the matching member: alignmentLeft is 0,
        /// alignmentCenter is 1 and alignmentRight is 2.
        /// </summary>
        public const string alignmentCenter = "alignmentCenter";
        public const string alignmentLeft = "alignmentLeft";
        public const string alignmentRight = "alignmentRight";
        /// <summary>
        /// Mutable statics with no initializer, so both read null until assigned. Because they are
        /// shared, every reader sees whatever value was written last.
        /// </summary>
        public static string tableType;
        public static string tableName;
        
        #endregion

        #region 项目阶段
        /// <summary>
        /// Compares StageType with "00" using string ==, which is an ordinal, case-sensitive value
        /// comparison. With StageType still at its initial "01" it returns false, and a null
        /// StageType also gives false.
        /// </summary>
        public static bool IsPrequalification()
        {
            return Consts.StageType == Consts.StageTypeOfPrequalification;
        }

        /// <summary>
        /// Follows the same pattern with TenderType and "04". Because TenderType starts as that
        /// constant, the result is true from startup until TenderType is reassigned.
        /// </summary>
        public static bool IsConstructionProject()
        {
            return Consts.TenderType == Consts.TenderTypeOfConstructionProject;
        }
        #endregion
    }
}
