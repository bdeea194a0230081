/*
 * Static holder for the settings and session state shared across the bid opening list code. Const
 * members give Word bookmark names, data item keys, XML root names and bare file names. Static
 * fields and properties carry state that any caller can read and overwrite, such as user and
 * tender identifiers, change flags and paths. Template directories are built once, during type
 * initialization, from Application.GetBiddingFileMakerTemplatePath, and most end with a trailing
 * separator. Static initializers run in textual order, so a field that reads another must be
 * declared after it, and an exception in any of these calls makes the whole type fail to
 * initialize.
 */
using System;
using System.Drawing;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPriceLibrary.Enums;
using System.IO;

namespace WELRITEC.BidOpeningList.Common
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class Consts
    {
        //启动菜单类型
        public const string Online = "OnLine";
        /// <summary>
        /// Stored as "OnLine" and "OffLine" with mixed case; == and string.Equals compare
        /// ordinally, so values checked against these must match the case exactly.
        /// </summary>
        public const string Offline = "OffLine";

        /// <summary>
        /// 评标办法书签
        /// </summary>
        public const string EvaluationTable_Bookmark = "gxebdItem_evaluationLocation";

        /// <summary>
        /// 招标文件目录结构书签
        /// </summary>
        public const string TenderStruct_Bookmark = "gxebdItem_tenderStruct";

        /// <summary>
        /// A second tender structure bookmark; it shares the "gxebdItem_" prefix with most
        /// bookmarks here, but its "tenderStruct" is spelled differently from
        /// TenderStruct_Bookmark.
        /// </summary>
        public const string Tenderstruct_Bookmark_2 = "gxebdItem_tenderStruct2";
        /// <summary>
        /// Submitted document structure bookmark, in the same "gxebdItem_" family as the tender
        /// structure bookmarks above.
        /// </summary>
        public const string SubmitdocStruct_Bookmark = "gxebdItem_SubmitDocStruct";

        /// <summary>
        /// 投标报价书签
        /// </summary>
        public const string Price_Bookmark = "gxebdItem_price";

        /// <summary>
        /// Horizontal-layout price bookmark; it extends Price_Bookmark's text with a "_Horizontal"
        /// suffix, so a prefix match on Price_Bookmark also matches this name.
        /// </summary>
        public const string Price_Horizontal_Bookmark = "gxebdItem_price_Horizontal"; //横版报价标
        /// <summary>
        /// Vertical-layout counterpart of Price_Horizontal_Bookmark; the two differ only in their
        /// suffix.
        /// </summary>
        public const string Price_Vertical_Bookmark = "gxebdItem_price_Vertical"; //竖版报价标
        /// <summary>
        /// 投标报价位置书签，投标报价表添加到word 模板中的标签
        /// </summary>
        public const string BidPriceLocation_Bookmark = "gxebdItem_bidPriceLocation";

        /// <summary>
        /// 多标段报价书签
        /// </summary>
        public const string Mulprice_Bookmark = "gxebdItem_mulprice";

        /// <summary>
        /// Unlike most bookmarks in this class, this one and the next three have no "gxebdItem_"
        /// prefix, so a search on that prefix would not find them.
        /// </summary>
        public const string MulInstruction_Bookmark = "mulpriceinstruction";
        /// <summary>
        /// Name bookmark for the multi-section price document, in the same "mulprice" group as the
        /// lines around it.
        /// </summary>
        public const string MulName_Bookmark = "mulpricename";
        /// <summary>
        /// Title bookmark for the multi-section price document.
        /// </summary>
        public const string MulTitle_Bookmark = "mulpricetitle";
        /// <summary>
        /// Unit bookmark for the multi-section price document.
        /// </summary>
        public const string MulUnit_Bookmark = "mulpriceunit";
        /// <summary>
        /// 业务需求表书签
        /// </summary>
        public const string BusinessReuires_Bookmark = "gxebdItem_businessrequire";

        /// <summary>
        /// 技术规格书签
        /// </summary>
        public const string TechnologyStandard_Bookmark = "gxebdItem_technologystandard";

        /// <summary>
        /// 编辑招标文件书签
        /// </summary>
        public const string BusinessFile_Bookmark = "gxebdItem_businessFile";

        /// <summary>
        /// 不保护区域书签前缀
        /// </summary>
        public const string BM_UNPROTECT_PREFIX = "gxebdItem_unprotect";

        /// <summary>
        /// 报价小写书签
        /// </summary>
        public const string BM_PRICE_LOWERCASE = "gxebdprice_lowercase";

        /// <summary>
        /// 报价大写书签
        /// </summary>
        public const string BM_PRICE_UPPERCASE = "gxebdprice_uppercase";

        /// <summary>
        /// 报价可编辑书签前缀
        /// </summary>
        public const string BM_PRICE_EDITABLE_PREFIX = "gxebdprice_editable_";

        /// <summary>
        /// 标段划分要求表书签
        /// </summary>
        public const string PackInfoTable_Bookmark = "gxebdItem_packInfoTable";

        /// <summary>
        /// 项目划分要求表书签
        /// </summary>
        public const string ProjectInfoTable_Bookmark = "gxebdItem_projectInfoTable";

        /// <summary>
        /// 评标办法模板书签
        /// </summary>
        public const string EvalMethod_Bookmark = "gxebdItem_evalMethod";

        /// <summary>
        /// 供应商数据项
        /// </summary>
        public const string Supplier_DataItem = "supplier";

        /// <summary>
        /// 招标项目数据项
        /// </summary>
        public const string Project_DataItem = "project";

        /// <summary>
        /// 招采机构数据项
        /// </summary>
        public const string Agency_DataItem = "buyingCenter";

        /// <summary>
        /// 招标人数据项
        /// </summary>
        public const string Tender_DataItem = "buyer";

        /// <summary>
        /// 标段划分数据项
        /// </summary>
        public const string Pack_DataItem = "pack";

        /// <summary>
        /// 招标名称数据项
        /// </summary>
        public const string TenderName_DataItem = "tenderName";

        /// <summary>
        /// 招标编号数据项
        /// </summary>
        public const string TenderNo_DataItem = "tenderNo";

        /// <summary>
        /// 招标项目数据项
        /// </summary>
        public const string TenderProject_DataItem = "tenderType";

        /// <summary>
        /// 招标时间数据项
        /// </summary>
        public const string TenderTime_DataItem = "createTime";

        /// <summary>
        /// 招标类型数据项
        /// </summary>
        public const string TenderType_DataItem = "prjType";

        /// <summary>
        /// A mutable static field, not a const, so its empty default can be replaced at run time
        /// and the new value is seen by every reader.
        /// </summary>
        public static string Bidding_FileSignType = "";

        //投标文件下载类型
        public const string Bidding_FileName = "BiddingFile";

        //评标办法下载类型
        public const string EvalFactors_XmlFileName = "EvaluationFactors.xml";

        //评标办法word文件名
        public const string EvalFactors_DocFileName = "EvaluationFactors.doc";

        //评标办法HTML文件名
        public const string EvalFactors_HtmFileName = "EvaluationFactors.htm";

        //标段HTML文件名
        public const string PackInfo_HtmFileName = "PackInfo.htm";

        //项目HTML文件名
        public const string ProjectInfo_HtmFileName = "ProjectInfo.htm";

        //标段和项目word文件名
        public const string PackOrProjectTable_DocFileName = "PackOrProjectInfoTable.doc";

        //技术规格World 文件
        public const string TechnologyStandard_DocFileName = "TechnologyStandard.doc";

        //业务规格World 文件
        public const string BusinessRequires_DocFileName = "BusinessRequires.doc";

        //投标报价XML文件名
        public const string BidOpening_XmlFileName = "BidPrice.xml";

        //投标报价HTML文件名
        public const string BidOpening_HtmlFileName = "BidPrice.htm";

        /// <summary>
        /// Second price HTML name; it differs from BidOpening_HtmlFileName only by "Add" before the
        /// extension.
        /// </summary>
        public const string BidOpeningAdd_HtmlFileName = "BidPriceAdd.htm";

        //投标报价word文件名
        public const string BidOpening_DocFileName = "BidPrice.doc";

        //投标报价需补充word文件
        public const string BidPriceBlank_DocFileName = "BidPriceBlank.doc";

        //投标报价需补充XML文件名
        public const string PriceItem_XmlFileName = "BidPriceFileItem.xml";

        //评标办法XML文件根节点名称
        public const string EvalFactors_RootName = "PrjEvalFactors";

        //文档属性XML文件名
        public const string DocProps_FileName = "DocProps.xml";

        //启动参数XML文件名
        public const string StartArgs_FileName = "StartArgs.xml";

        //文档数据项XML文件名
        public const string DataItems_FileName = "DataItems.xml";

        //投标文件索引XML文件名
        public const string BidFileIndex_FileName = "BidFileIndex.xml";

        //招标文件索引XML文件名
        public const string BiddingFileIndex_FileName = "BiddingFileIndex.xml";

        //附件索引XML文件名
        public const string BiddingAppendixIndex_XmlFileName = "BiddingAppendixIndex.xml";

        //标段划分列表XML文件名
        public const string PackInfoList_FileName = "PackInfoList.xml";

        //招标文件下载包中加密数据XML文件名
        public const string BiddingEnvelop_FileName = "BiddingEnvelop.xml";

        //投标报价根节点名称
        public const string BidOpening_RootName = "bidPriceList";

        //清单数据库文件名
        public const string BillDBFileName = "bill.mdb";

        /// <summary>
        /// Holds a bare file name with no directory; callers must join it to one of the path
        /// properties below. The next line uses the same comment but names a different file.
        /// </summary>
        public const string TreeViewInfo = "TreeViewInfo.xml";//偏差表中的分支表格xml文件

        /// <summary>
        /// Differs from TreeViewInfo only by the "AddNode" suffix; both files are kept under their
        /// own names.
        /// </summary>
        public const string TreeViewInfoAddNode = "TreeViewInfoAddNode.xml";//偏差表中的分支表格xml文件

        /// <summary>
        /// The names from here down to BillXML are bare file names with a ".xml", ".txt" or ".pdf"
        /// extension, except BillExcelFileName.
        /// </summary>
        public const string ProjectInformation = "ProjectInformation.xml";//工程概况

        /// <summary>
        /// Bill quotation table data file.
        /// </summary>
        public const string BillTable = "BillTable.xml";//清单报价表

        /// <summary>
        /// XML that describes the Excel template for the bill quotation table.
        /// </summary>
        public const string ExcelModel = "ExcelModel.xml";//清单报价表 excel模板

        /// <summary>
        /// Measure items data file.
        /// </summary>
        public const string Measure = "Measure.xml";//措施项目

        /// <summary>
        /// Provisional material price data file.
        /// </summary>
        public const string Material = "Material.xml";//材料暂估价

        /// <summary>
        /// Other items data file.
        /// </summary>
        public const string OtherProject = "OtherProject.xml";//其他项目

        /// <summary>
        /// Single project data file.
        /// </summary>
        public const string ProjectConstruct = "ProjectConstruct.xml";//单项工程

        /// <summary>
        /// Unit project data file.
        /// </summary>
        public const string ProjectSummary = "ProjectSummary.xml";//单位工程

        /// <summary>
        /// Data file for the project's total measures list.
        /// </summary>
        public const string TotalMeasure = "TotalMeasure.xml";//项目总措施清单

        /// <summary>
        /// Text file, not XML, giving the path and file name used to generate the Excel template.
        /// </summary>
        public const string HBBillExModel = "HBBillExModel.txt";//026湖北清单  生成Excel模板的路径及文件名

        /// <summary>
        /// Has no extension, unlike the names around it; code that builds the Excel file name must
        /// add one.
        /// </summary>
        public const string BillExcelFileName = "BillExcel"; //投标报价Excel文件名

        /// <summary>
        /// Shares the base name "bill" with BillDBFileName, BillXML and tatQingDan, so the same
        /// directory holds "bill.mdb", "bill.pdf" and "bill.xml".
        /// </summary>
        public const string BillPDFFileName = "bill.pdf";

        /// <summary>
        /// XML counterpart of the bill database and PDF files.
        /// </summary>
        public const string BillXML = "bill.xml";

        //多标段报价XML文件名
        public const string MulPrice_XmlFileName = "MulPrice.xml";

        //多标段总价XML文件名
        public const string MulTotalPrice_XmlFileName = "MulTotalPriceGrid.xml";

        //多标段报价需补充XML文件名
        public const string MulPriceItem_XmlFileName = "MulPriceFileItem.xml";

        //多标段报价文件HTML文件名
        public const string MulPrice_HtmlFileName = "MulPrice.htm";

        //多标段报价文件word文件名
        public const string MulPrice_DocFileName = "MulPrice.doc";

        //多标段报价文件PDF文件名
        public const string MulPrice_PdfFileName = "MulPrice.pdf";

        //多标段报价及总价word文件名
        public const string MulPriceGrid_DocFileName = "MulPriceGrid.doc";

        //招标采购-国有土地使用权挂牌报价单HTML文件名
        public const string LandListing_HtmlName = "LandListingName.htm";

        /// <summary>
        /// Ends in ".docx", like the two evaluation method documents that follow, while the other
        /// Word names here and WordExtension use ".doc".
        /// </summary>
        public const string ExtractFactorMethod_DocFileName = "ExtractFactorMethod.docx";

        //最低价评标办法word文件名
        public const string MinBidMethod_DocFileName = "MinBidMethod.docx";

        //基准价评标办法
        public const string ReasonableLowerPriceMethod_DocFileName = "ReasonableLowerPriceMethod.docx";

        //资格预审类型
        public const string StageTypeOfPrequalification = "00";

        /// <summary>
        /// 工程项目
        /// </summary>
        public const string TenderTypeOfConstructionProject = "04";
        /// <summary>
        /// A display name, not a code; IsConstructionProject compares TenderType with the code
        /// "04", not with this text.
        /// </summary>
        public const string JzgcProject_TypeName = "建筑工程";
        /// <summary>
        /// 投标报价类型
        /// </summary>
        public const string BidPrice_FileType = "BidPrice";

        /// <summary>
        /// 投标文件
        /// </summary>
        public const string Appendix_FileType = "Appendix";

        /// <summary>
        /// 公共附件
        /// </summary>
        public const string Business_FileType = "BusinessFile";

        /// <summary>
        /// 技术附件
        /// </summary>
        public const string TechnologyAppend_FileType = "TechnologyAppend";

        /// <summary>
        /// 业务附件
        /// </summary>
        public const string BusinessRequiresAppend_FileType = "BusinessRequiresAppend";

        /// <summary>
        /// 清单表模板
        /// </summary>
        public const string ListingTemplate_FileType = "ListingTemplate";

        /// <summary>
        /// Same text as the base of BillDBFileName; kept as the plain key "bill", without an
        /// extension.
        /// </summary>
        public const string tatQingDan = "bill";

        /// <summary>
        /// Key for the bill configuration; it shares the "bill" stem with tatQingDan.
        /// </summary>
        public const string QingDanConfig = "billConfig";

        //是否已下载招标文件
        public static bool IsHadDownloadBiddingFile = false;

        //评标办法是否需要下载
        public static bool IsHadDownloadEvalFile = false;

        //投标报价是否需要下载
        public static bool IsHadDownloadPriceFile = false;

        /// <summary>
        /// Fixed identifier for the application; unlike the mutable fields below, it cannot be
        /// reassigned.
        /// </summary>
        public const string ApplicationID = "WELRITEC.BiddingFileMaker";

        //招标标识符
        public static string StartArgs;

        //用户名称
        public static string UserName = "";
        /// <summary>
        /// Empty until set at run time; it is held in this static field for the rest of the process
        /// and can be read from any code.
        /// </summary>
        public static string AccessToken = "";
        /// <summary>
        /// Held like AccessToken in a plain static string for the session.
        /// </summary>
        public static string Password = "";
        //标段(包)编号
        public static string PackCodes = "";

        //招标编号
        public static string TenderNo = "";
       

        /// <summary>
        /// Kept apart from TenderNo; both start empty and each is set on its own.
        /// </summary>
        public static string TenderNoNumber = "";

        //是否划分为多标段
        public static bool IsPack = false;

        //项目类型 01-资格预审  02-招标项目
        //资格预审-01，非资格预审-02\07\08 02:普通招标控制价，07:普通招标基准价，08：普通招标无控制价
        public static string StageType = "01";

        //项目类型 04-工程项目 -- 电子招投标平台定义的项目类型
        //01-建设工程、02-政府采购、03-国有产权
        public static string TenderType = Consts.TenderTypeOfConstructionProject;

        //招标方式  "00"  预审

        public static string TenderMethod = StageTypeOfPrequalification;

        //招标平台项目表ID
        public static string StageIds = "";

        //招标模式

        public static string Mode = StageTypeOfPrequalification;

        //招标编辑模式
        public static bool EditMode = true;

        //隐藏的文档开始书签
        public static string FillBlack = "{C}";

        //数据项是否已修改
        public static bool IsChangedDataItems = true;

        //多标段报价数据项是否已修改
        public static bool IsChangedMulPriceDataItems = false;

        //多标段报价表格是否已修改
        public static bool IsChangedMulPriceGrid = false;

        //多标段总价表格是否已修改
        public static bool IsChangedMulTotalPriceGrid = false;

        //是否有报价书签
        public static bool IsHavePriceBookMark = false;

        //是否有报价
        public static bool IsHavePrice = true;

        //投标报价是否为多标段
        public static bool IsMulPrice = false;

        /// <summary>
        /// Defaults to true, unlike the other multi-section flags nearby, which start false.
        /// </summary>
        public static bool IsMulPriceEdited = true;

        //是否已经导入了其他标段的清单工程，默认没有导入
        public static bool IsHaveMulPriceFile = false;

        //是否有招标文件目录结构
        public static bool IsHaveTenderStruct = false;

        //是否编辑招标文件
        public static bool IsEditBiddingFile = true;

        //是否锁定整个文档
        public static bool IsLockWholeDocument = true;

        //是否是模板文档
        public static bool IsTemplateDocument = false;

        /// <summary>
        /// 招标文件编辑路径
        /// </summary>
        private static string editPath = null;

        /// <summary>
        /// 招标文件编辑根目录
        /// </summary>
        public static string EditPath
        {
            // Returns null until a caller assigns EditPath, because the backing field has no
            // default.
            get
            {
                // BidOpeningEditPath and TempBidOpeningEditPath read this same field, so they
                // follow any change.
                return editPath;
            }
            // The value is stored as given, with no trimming or check, so it must not end in a
            // separator: "C:\edit\" would give "C:\edit\\BidOpeningList" below.
            set
            {
                // Null is accepted and restores the unset state.
                editPath = value;
            }
        }

        /// <summary>
        /// 投标报价编辑路径
        /// </summary>
        public static string BidOpeningEditPath
        {
            // Built again on every read, so it always reflects the current EditPath.
            get
            {
                // Uses a literal backslash, not Path.DirectorySeparatorChar; with EditPath
                // "C:\edit" this gives "C:\edit\BidOpeningList", and with EditPath null the
                // concatenation treats null as empty and gives "\BidOpeningList".
                return editPath + "\\BidOpeningList";
            }
        }

        /// <summary>
        /// 临时投标报价编辑路径
        /// </summary>
        public static string TempBidOpeningEditPath
        {
            // Built on each read, like BidOpeningEditPath, from the same editPath field.
            get
            {
                // Sibling folder of BidOpeningList under the edit root; "C:\edit" gives
                // "C:\edit\tempBidOpeningList".
                return editPath + "\\tempBidOpeningList";
            }
        }

        /// <summary>
        /// 导入Ezb文件路径
        /// </summary>
        public static string ImportEzbFilePath { get; set; }

        /// <summary>
        /// 招标文件缓存目录
        /// </summary>
        private static string bufferPath = Application.GetApplicationBufferPath()
                                           + Path.DirectorySeparatorChar;

        /// <summary>
        /// 招标文件缓存目录
        /// </summary>
        public static string BufferPath
        {
            // Returns the application buffer path with a trailing separator added at type
            // initialization, so a file name can be appended directly.
            get { return bufferPath; }
            // A value set here replaces the default as given; no separator is added.
            set { bufferPath = value; }
        }

        /// <summary>
        /// 附件保存路径
        /// </summary>
        public static string FilesBufferPath { get; set; }

        /// <summary>
        /// 投标报价表格模板目录
        /// </summary>
        private static string priceTableTemplatesPath = Application.GetBiddingFileMakerTemplatePath()
                                                        + Path.DirectorySeparatorChar + "PriceTableTemplates"
                                                        + Path.DirectorySeparatorChar;

        /// <summary>
        /// 投标报价表格模板目录
        /// </summary>
        public static string PriceTableTemplatesPath
        {
            // Returns the default built at type initialization, which ends with a separator,
            // unless a caller has replaced it.
            get
            {
                // File names are appended to this value directly, which relies on its trailing
                // separator.
                return priceTableTemplatesPath;
            }
            // Overrides the computed default for every later reader in the process.
            set
            {
                // Stored without normalization; a value lacking a trailing separator would glue
                // file names onto the folder name.
                priceTableTemplatesPath = value;
            }
        }

        /// <summary>
        /// 标段划分表格模板目录
        /// </summary>
        private static string packTableTemplatesPath = Application.GetBiddingFileMakerTemplatePath()
                                                       + Path.DirectorySeparatorChar + "PackTableTemplates"
                                                       + Path.DirectorySeparatorChar;

        /// <summary>
        /// 标段划分表格模板目录
        /// </summary>
        public static string PackTableTemplatesPath
        {
            // Same pattern as PriceTableTemplatesPath, using the "PackTableTemplates" subfolder.
            get
            {
                // Default value ends with Path.DirectorySeparatorChar.
                return packTableTemplatesPath;
            }
            // Replaces the default for all callers.
            set
            {
                // Stored as given, without adding a separator.
                packTableTemplatesPath = value;
            }
        }

        /// <summary>
        /// 项目划分表格模板目录
        /// </summary>
        private static string projectTableTemplatesPath = Application.GetBiddingFileMakerTemplatePath()
                                                          + Path.DirectorySeparatorChar + "ProjectTableTemplates"
                                                          + Path.DirectorySeparatorChar;

        /// <summary>
        /// 项目划分表格模板目录
        /// </summary>
        public static string ProjectTableTemplatesPath
        {
            // Same pattern, using the "ProjectTableTemplates" subfolder.
            get
            {
                // Default value ends with a separator.
                return projectTableTemplatesPath;
            }
            // Replaces the default for all callers.
            set
            {
                // Stored as given.
                projectTableTemplatesPath = value;
            }
        }

        /// <summary>
        /// 评标办法模板目录
        /// </summary>
        private static string factorTemplatesPath = Application.GetBiddingFileMakerTemplatePath()
                                                    + Path.DirectorySeparatorChar + "FactorTemplates"
                                                    + Path.DirectorySeparatorChar;

        /// <summary>
        /// 评标办法模板目录
        /// </summary>
        public static string FactorTemplatesPath
        {
            // Evaluation factor templates, in the "FactorTemplates" subfolder;
            // EvalMethodTemplatePath points to a different folder.
            get
            {
                // Default value ends with a separator.
                return factorTemplatesPath;
            }
            // Replaces the default for all callers.
            set
            {
                // Stored as given.
                factorTemplatesPath = value;
            }
        }

        /// <summary>
        /// 招标文件典型模板目录
        /// </summary>
        private static string templatePath = Application.GetBiddingFileMakerTemplatePath()
                                             + Path.DirectorySeparatorChar + "Templates"
                                             + Path.DirectorySeparatorChar;

        /// <summary>
        /// 招标文件典型模板目录
        /// </summary>
        public static string TemplatePath
        {
            // Typical tender document templates, in the "Templates" subfolder.
            get
            {
                // Default value ends with a separator.
                return templatePath;
            }
            // Replaces the default for all callers.
            set
            {
                // Stored as given.
                templatePath = value;
            }
        }

        /// <summary>
        /// 投标报价典型模板目录
        /// </summary>
        private static string priceTemplatePath = Application.GetBiddingFileMakerTemplatePath()
                                                  + Path.DirectorySeparatorChar + "PriceTemplate"
                                                  + Path.DirectorySeparatorChar;

        /// <summary>
        /// Price templates folder "PriceTemplate"; it is distinct from PriceTableTemplatesPath,
        /// which points to "PriceTableTemplates".
        /// </summary>
        public static string PriceTemplatePath
        {
            // Same get/set pattern as the template paths above.
            get
            {
                // Default value ends with a separator.
                return priceTemplatePath;
            }
            // Replaces the default for all callers.
            set
            {
                // Stored as given.
                priceTemplatePath = value;
            }
        }

        /// <summary>
        /// 招标文件目录结构模板
        /// </summary>
        private static string tenderStructTemplates = Application.GetBiddingFileMakerTemplatePath()
                                                      + Path.DirectorySeparatorChar + "TenderStructTemplates"
                                                      + Path.DirectorySeparatorChar;

        /// <summary>
        /// Tender structure template folder; TenderStruct_XmlFileName near the end of the class is
        /// a file name, not a folder.
        /// </summary>
        public static string TenderStructTemplates
        {
            // Default value ends with a separator.
            get { return tenderStructTemplates; }
            // Stored as given, with no separator added.
            set { tenderStructTemplates = value; }
        }

        /// <summary>
        /// 多标段报价模板目录
        /// </summary>
        private static string mulpriceTemplatePath = Application.GetBiddingFileMakerTemplatePath()
                                                     + Path.DirectorySeparatorChar + "MulPriceTemplate"
                                                     + Path.DirectorySeparatorChar;

        /// <summary>
        /// Multi-section price template folder under the template root.
        /// </summary>
        public static string MulPriceTemplatePath
        {
            // Default value ends with a separator.
            get { return mulpriceTemplatePath; }
            // Stored as given.
            set { mulpriceTemplatePath = value; }
        }

        /// <summary>
        /// 多标段划分模板目录
        /// </summary>
        private static string masterDetailsTemplatePath = Application.GetBiddingFileMakerTemplatePath()
                                                          + Path.DirectorySeparatorChar + "MasterDetailsTemplate"
                                                          + Path.DirectorySeparatorChar;

        /// <summary>
        /// Lives under the template root, while MasterDetailsPath below uses the same folder name
        /// under the platform resource root; the two are separate values.
        /// </summary>
        public static string MasterDetailsTemplatePath
        {
            // Default value ends with a separator.
            get { return masterDetailsTemplatePath; }
            // Stored as given.
            set { masterDetailsTemplatePath = value; }
        }

        /// <summary>
        /// 数据项模板目录
        /// </summary>
        private static string dataItemTemplatePath = Application.GetBiddingFileMakerTemplatePath()
                                                     + Path.DirectorySeparatorChar + "DataItemTemplates";

        /// <summary>
        /// Unlike the other template folders, the default has no trailing separator, so callers
        /// must add one (or use Path.Combine) before a file name.
        /// </summary>
        public static string DataItemTemplatePath
        {
            // Returns the folder without a trailing separator unless a caller has set one.
            get { return dataItemTemplatePath; }
            // Stored as given.
            set { dataItemTemplatePath = value; }
        }

        /// <summary>
        /// 清单数据库模板目录
        /// </summary>
        private static string billDBPath = Application.GetBiddingFileMakerTemplatePath()
                                           + Path.DirectorySeparatorChar + "BillTemplate"
                                           + Path.DirectorySeparatorChar;

        /// <summary>
        /// Bill database template folder; BillDBFileName is expected to be joined to it.
        /// </summary>
        public static string BillDBPath
        {
            // Default value ends with a separator.
            get { return billDBPath; }
            // Stored as given.
            set { billDBPath = value; }
        }

        /// <summary>
        /// 评标办法模板目录
        /// </summary>
        private static string evalMethodTemplatePath = Application.GetBiddingFileMakerTemplatePath()
                                                       + Path.DirectorySeparatorChar + "EvaluationMethodTemplate"
                                                       + Path.DirectorySeparatorChar;

        /// <summary>
        /// Folder under "EvaluationMethodTemplate", apart from FactorTemplatesPath.
        /// </summary>
        public static string EvalMethodTemplatePath
        {
            // Default value ends with a separator.
            get { return evalMethodTemplatePath; }
            // Stored as given.
            set { evalMethodTemplatePath = value; }
        }

        /// <summary>
        /// This text is both a table name and, on the path below, a folder name under the template
        /// root.
        /// </summary>
        public const string BusinessDeviationTable_TableName = "BusinessDeviationTable";

        /// <summary>
        /// Its value, "TechnicalDeviationTable", does not match the field name's
        /// "TechnologyDeviationTable"; lookups use the value.
        /// </summary>
        public const string TechnologyDeviationTable_TableName = "TechnicalDeviationTable";

        /// <summary>
        /// Reading the const here does not depend on declaration order, since consts are fixed at
        /// compile time; only the Application call runs at type initialization.
        /// </summary>
        private static string businessDeviationTemplatePath = Application.GetBiddingFileMakerTemplatePath()
                                                              + Path.DirectorySeparatorChar + Consts.BusinessDeviationTable_TableName
                                                              + Path.DirectorySeparatorChar;

        /// <summary>
        /// Business deviation table template folder, ending with a separator by default.
        /// </summary>
        public static string BusinessDeviationTemplatePath
        {
            // Returns the current folder.
            get { return businessDeviationTemplatePath; }
            // Stored as given.
            set { businessDeviationTemplatePath = value; }
        }

        /// <summary>
        /// Bare file name, used like the other ".xml" names.
        /// </summary>
        public const string FileItem_XmlFileName = "FileItem.xml";
        /// <summary>
        /// Extensions include the leading dot, so they are appended directly to a base name.
        /// </summary>
        public const string XmlExtension = ".xml";
        /// <summary>
        /// "BidPrice" + HtmExtension gives "BidPrice.htm", the same as BidOpening_HtmlFileName.
        /// </summary>
        public const string HtmExtension = ".htm";
        /// <summary>
        /// ".doc" only; names built with it will not match the ".docx" files.
        /// </summary>
        public const string WordExtension = ".doc";

        //对应bill.mdb.tables.config表中的配置
        /// <summary>
        /// 控制表格类型
        /// </summary>       
        public static string tableType;

        /// <summary>
        /// 当前word cell影射tableName
        /// </summary>
        public static string tableName;

        //网格型偏差表
        public const string grid = "Grid";

        #region 粘贴样式


        /// <summary>
        /// 居中
        /// </summary>
        public const string alignmentCenter = "alignmentCenter";

        /// <summary>
        /// 居左
        /// </summary>
        public const string alignmentLeft = "alignmentLeft";

        /// <summary>
        /// 居右
        /// </summary>
        public const string alignmentRight = "alignmentRight";

        #endregion

        /// <summary>
        /// Defaults to false, so the combined single and multi-section view starts hidden.
        /// </summary>
        public static bool IsShowSingleAndMulBidOpening = false;    //设置是否显示合并单双标段
        /// <summary>
        /// Defaults to true, so the multi-section view starts shown.
        /// </summary>
        public static bool IsShowMasterDetailsBidOpening = true;    //设置是否显示多标段
        /// <summary>
        /// Starts true and stays so until some code sets it false.
        /// </summary>
        public static bool IsSuccessConvertBidPrice = true;         //设置是否转换投标文件中的报价

        /// <summary>
        /// 项目类型
        /// </summary>
        public static string ProjectType;

        /// <summary>
        /// 判断是否资格预审
        /// </summary>
        /// <returns></returns>
        public static bool IsPrequalification()
        {
            // Exact string compare; with the default StageType "01" this returns false until
            // StageType is set to "00".
            return StageType == StageTypeOfPrequalification;
        }

        /// <summary>
        /// 判断是否工程项目
        /// </summary>
        /// <returns></returns>
        public static bool IsConstructionProject()
        {
            // With the default TenderType, which is initialized from the same constant, this
            // returns true until TenderType is reassigned.
            return TenderType == TenderTypeOfConstructionProject;
        }

        /// <summary>
        /// 是否是采购项目
        /// </summary>
        public static bool IsPurchase
        {
            // ProjectType has no initializer, so this is false until ProjectType is assigned.
            get
            {
                // Catches both null and empty strings before Equals is called on ProjectType.
                if (string.IsNullOrEmpty(ProjectType))
                {
                    // A null or empty ProjectType counts as not a purchase.
                    return false;
                }
                // Ordinal, case-sensitive match; "02" gives true, while "2" or " 02" give false.
                if (ProjectType.Equals("02"))
                {
                    // Only the exact value "02" reaches this return.
                    return true;
                }
                // Any other non-empty value, such as "01" or "04", ends here.
                return false;
            }
        }

        /// <summary>
        /// 国有土地使用权挂牌出让报价单模板目录
        /// </summary>
        private static string landListingPath = Application.GetBiddingFileMakerTemplatePath()
                                               + Path.DirectorySeparatorChar + "LandListingTemplate"
                                               + Path.DirectorySeparatorChar;

        /// <summary>
        /// 国有土地使用权挂牌出让报价单模板名
        /// </summary>
        public static string landListingName = "国有建设用地使用权挂牌出让竞买报价单.docx";

        /// <summary>
        /// 国有土地使用权挂牌出让报价单模板目录
        /// </summary>
        public static string LandListingPath
        {
            // landListingPath and landListingName are fields, so they are set before this property
            // is first read.
            get
            {
                // Default value ends with a separator, so LandListingName can be appended
                // directly.
                return landListingPath;
            }
            // Replaces the default for all callers.
            set
            {
                // Stored as given.
                landListingPath = value;
            }
        }

        /// <summary>
        /// Wraps the public landListingName field, so the name can be changed through either this
        /// property or the field, and both see the same value.
        /// </summary>
        public static string LandListingName
        {
            // Returns the current template file name, a ".docx".
            get
            {
                // Same storage as the public field.
                return landListingName;
            }
            // A change made through this setter is also seen by code that reads the field
            // directly.
            set
            {
                // Stored as given.
                landListingName = value;
            }
        }

        /// <summary>
        /// Must stay above platformResPath, because static initializers run in textual order and
        /// that field reads this one.
        /// </summary>
        private static string resPath = Application.GetApplicationStartupRootResPath();

        /// <summary>
        /// Path.Combine inserts a separator between the root and the platform type from the app
        /// settings; this runs during type initialization.
        /// </summary>
        private static string platformResPath = Path.Combine(resPath, SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());

        /// <summary>
        /// Read-only; it is fixed once the type is initialized.
        /// </summary>
        public static string PlatformResPath
        {
            // Returns the value cached at type initialization.
            get { return platformResPath; }
        }

        /// <summary>
        /// 多标段划分 模板路径
        /// </summary>
        private static string masterDetailsPath = PlatformResPath + Path.DirectorySeparatorChar + "MasterDetailsTemplate"
                                                  + Path.DirectorySeparatorChar;

        /// <summary>
        /// Read-only and fixed at type initialization, because masterDetailsPath is built from
        /// PlatformResPath, whose field is declared and set earlier.
        /// </summary>
        public static string MasterDetailsPath
        {
            // Ends with a separator, added when the field was built.
            get { return masterDetailsPath; }
        }

        /// <summary>
        /// Auto-property with no default, so it is null until set.
        /// </summary>
        public static string TimeStamp { get; set; }

        //supplierID供应商ID
        private static string _supplierID = "01";

        /// <summary>
        /// Defaults to "01" rather than empty.
        /// </summary>
        public static string SupplierID
        {
            // Returns "01" until a caller sets another ID.
            get { return _supplierID; }
            // Stored as given; null is accepted.
            set { _supplierID = value; }
        }

        /// <summary>
        /// Auto-property, null until assigned.
        /// </summary>
        public static string IndustryType { get; set; } //行业类型


        /// <summary>
        /// 招标文件打开的方式
        /// </summary>
        public static PlatformType PlatformFormType { get; set; }

        /// <summary>
        /// Initialized from Online, so the type starts in online mode until a caller assigns
        /// Offline.
        /// </summary>
        public static string StartupType = Online;


        /// <summary>
        /// Starts false; the name is used as it stands.
        /// </summary>
        public static bool IsImprotEzbFile = false;//设置是否是导入报价生成
        /// <summary>
        /// 招标名称
        /// </summary>
        public static string TenderName = "";

        /// <summary>
        /// Null until assigned, since the field has no initializer.
        /// </summary>
        public static string CurrKeyPDFSignType;//当前密钥PDF的类型

        /// <summary>
        /// Starts false and is meant to be set once the compressed package is produced.
        /// </summary>
        public static bool IsSubmitSuccess = false;//设置是否生成了压缩包

        /// <summary>
        /// 采购多标段报价模板目录
        /// </summary>
        private static string purchaseMulPriceTemplatePath = Application.GetBiddingFileMakerTemplatePath()
                                                             + Path.DirectorySeparatorChar + "PurchaseMulPriceTemplate"
                                                             + Path.DirectorySeparatorChar;

        /// <summary>
        /// Defaults to false, so the default price template starts hidden.
        /// </summary>
        public static bool IsShowDefaultPriceTemplate = false; //是否显示默认的报价模板

        /// <summary>
        /// 采购多标段报价模板路径
        /// </summary>
        public static string PurchaseMulPriceTemplatePath
        {
            // Default folder ends with a separator.
            get { return purchaseMulPriceTemplatePath; }
            // Stored as given.
            set { purchaseMulPriceTemplatePath = value; }
        }

        /// <summary>
        /// Mutable display text; a new value is seen by every later reader.
        /// </summary>
        public static string ApplicationName = "招标文件";

        /// <summary>
        /// Includes the leading dot; it is ".docx", while WordExtension is ".doc".
        /// </summary>
        public static string BiddingFileNameExt = ".docx";//在指定路径下生成招标文件后缀

        /// <summary>
        /// Bare file name; the folder it lives in is chosen elsewhere.
        /// </summary>
        public static string RecentFileName = "RecentFiles.xml";

        /// <summary>
        /// Includes the leading dot, like the other extension values.
        /// </summary>
        public static string PurchasePDFFileNameExt = ".pdf";//采购PDF的后缀

        /// <summary>
        /// Key used for local storage of the section name.
        /// </summary>
        public const string PackNameRes = "PackName";       //本地存储名称

        /// <summary>
        /// Same as PackNameRes with "04" added, the same text as TenderTypeOfConstructionProject.
        /// </summary>
        public const string PackNameResJZGC = "PackName04";  //本地存储标段名称

        /// <summary>
        /// Mutable static default for the section label; it is a field, not a const, so it can be
        /// replaced at run time.
        /// </summary>
        public static string PackNameConstValue = "标段(包)";        //标段(包)
        /// <summary>
        /// 评选的前景色(选中)
        /// </summary>
        public static System.Drawing.Color EVALUATION_FACTORS_SELECT_FORECOLOR = System.Drawing.Color.White;
        /// <summary>
        /// 评选的背景色(未选中)
        /// </summary>
        public readonly static System.Drawing.Color EVALUATION_FACTORS_UNSELECT_BACKCOLOR = System.Drawing.Color.WhiteSmoke;
        /// <summary>
        /// 评选的前景色(未选中)
        /// </summary>
        public readonly static System.Drawing.Color EVALUATION_FACTORS_UNSELECT_FORECOLOR = System.Drawing.Color.DimGray;



        /// <summary>
        /// Starts true, so the tender structure counts as changed until code clears the flag.
        /// </summary>
        public static bool IsTenderStructChanged = true;

        /// <summary>
        /// Root element name for the bid file index XML named by BidFileIndex_FileName.
        /// </summary>
        public const string BidFileIndex_XmlRootName = "bidFileItemList";   //根节点名称

        /// <summary>
        /// Root element name for the appendix index XML named by BiddingAppendixIndex_XmlFileName.
        /// </summary>
        public const string BiddingAppendix_XmlRootName = "fileItemList";   //附件根节点名称

        /// <summary>
        /// 招标文件目录结构模板
        /// </summary>
        public static string TenderStruct_XmlFileName = "TenderStruct.xml";

        /// <summary>
        /// 投标报价表格模板格式
        /// </summary>
        public static string MaterialPriceTableStyle = "";

        /// <summary>
        /// Starts false, so the sub-item prices are hidden by default.
        /// </summary>
        public static bool IsShowPriceComposition = false;          //标识是否显示组份的子科目投标报价
    }

}
