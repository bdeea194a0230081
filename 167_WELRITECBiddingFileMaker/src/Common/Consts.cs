/*
 * Holds the shared settings of the bidding-file tool as static members of one class: const strings
 * for Word bookmark names, data-item keys, file names and code values, plus mutable static fields
 * that carry startup arguments, mode flags and per-session state between forms. Template, buffer,
 * temp and resource directories are built from WELRITEC.BaseLibrary.Application and SettingConfig.
 * Most of them are computed once, when the type is first used. Several properties instead rebuild
 * their value on every read, among them IsQDForm, IsShowReSelTemplate, IsShowHelpDoc,
 * NeedBulletin, the online and offline temp paths and the bid-opening edit paths. Static
 * initializers run top to bottom, so fields that read other fields, such as billDBPath and
 * templatemanage_templatepath, rely on those fields being declared above them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using System.Drawing;
using WELRITEC.BidPriceLibrary;
using System.Windows.Forms;
using System.Xml.Serialization;

using Comm.Library;
using WELRITEC.BiddingService;
using WELRITEC.ProjectService;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.BiddingFileMaker.Model;
using PackInfo = WELRITEC.BiddingFileMaker.Model.PackInfo;
using Application = WELRITEC.BaseLibrary.Application;



namespace WELRITEC.BiddingFileMaker.Common
{
    /// <summary>
    /// 常量定义归类。
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 联网运行
        /// </summary>
        public const string Online = "OnLine";

        /// <summary>
        /// 脱机运行
        /// </summary>
        public const string Offline = "OffLine";

        /// <summary>
        /// 评标办法书签名
        /// </summary>
        public const string EvaluationTable_Bookmark = "gxebdItem_evaluationLocation";
        
        /// <summary>
        /// 招标文件结构表书签名
        /// </summary>
        public const string TenderStruct_Bookmark = "gxebdItem_tenderStruct";

        /// <summary>
        /// Second tender-structure bookmark. Its value differs from TenderStruct_Bookmark only by
        /// the trailing "2", so a lookup that matches bookmarks by prefix would find both.
        /// </summary>
        public const string Tenderstruct_Bookmark_2 = "gxebdItem_tenderStruct2";

        /// <summary>
        /// Bookmark for the submitted-document structure. It shares the gxebdItem_ prefix used by
        /// most bookmark names in this class.
        /// </summary>
        public const string SubmitdocStruct_Bookmark = "gxebdItem_SubmitDocStruct";

        /// <summary>
        /// 投标报价单（整表）书签名
        /// </summary>
        public const string Price_Bookmark = "gxebdItem_price";

        /// <summary>
        /// 投标报价单（横向）书签名
        /// </summary>
        public const string Price_Horizontal_Bookmark = "gxebdItem_price_Horizontal";

        /// <summary>
        /// 投标报价单（纵向）书签名
        /// </summary>
        public const string Price_Vertical_Bookmark = "gxebdItem_price_Vertical";
        
        /// <summary>
        /// 各标段（包）投标报价单
        /// </summary>
        public const string BidPriceLocation_Bookmark = "gxebdItem_bidPriceLocation";

        /// <summary>
        /// 投标报价单（整表）书签名
        /// </summary>
        public const string Mulprice_Bookmark = "gxebdItem_mulprice";

        /// <summary>
        /// 多标段投标报价须知
        /// </summary>
        public const string MulInstruction_Bookmark = "mulpriceinstruction";
        /// <summary>
        /// 多标段投标报价物资名称
        /// </summary>
        public const string MulName_Bookmark = "mulpricename";
        /// <summary>
        /// 多标段投标报价物资属性表头
        /// </summary>
        public const string MulTitle_Bookmark = "mulpricetitle";
        /// <summary>
        /// 多标段投标报价物资单位
        /// </summary>
        public const string MulUnit_Bookmark = "mulpriceunit";

        /// <summary>
        /// Bookmarks for the business requirements, technology standard and business file sections.
        /// The member names and the string values differ in spelling and case, so search for the
        /// string values, not the member names.
        /// </summary>
        public const string BusinessReuires_Bookmark = "gxebdItem_businessrequire";

        public const string TechnologyStandard_Bookmark = "gxebdItem_technologystandard";

        public const string BusinessFile_Bookmark = "gxebdItem_businessFile";



        /// <summary>
        /// 固定投标文件内容的书签名前缀。用于投标文件转换在文档中替换数据项
        /// </summary>
        public const string BM_UNPROTECT_PREFIX = "gxebdItem_unprotect";
        /// <summary>
        /// Although the name says PREFIX, this value does not start with gxebdItem_unprotect, so a
        /// prefix match against BM_UNPROTECT_PREFIX does not catch contract-directory bookmarks.
        /// They need their own check.
        /// </summary>
        public const string BM_UNPROTECT_PREFIX_CONTRACT = "gxebdItem_contractfiledir";
        /// <summary>
        /// The two price bookmarks use the gxebdprice_ prefix instead of gxebdItem_, so they fall
        /// outside any match on gxebdItem_.
        /// </summary>
        public const string BM_PRICE_LOWERCASE = "gxebdprice_lowercase";
        public const string BM_PRICE_UPPERCASE = "gxebdprice_uppercase";
        /// <summary>
        /// The trailing underscore means a full bookmark name is this string followed by a suffix,
        /// for example "gxebdprice_editable_" plus an item key.
        /// </summary>
        public const string BM_PRICE_EDITABLE_PREFIX = "gxebdprice_editable_";
        /// <summary>
        /// 标段（包）基本情况表, 将该表格的所有书签公开
        /// </summary>
        public const string PackInfoTable_Bookmark = "gxebdItem_packInfoTable";

        /// <summary>
        /// 标段（包）基本情况表, 将该表格的所有书签公开
        /// </summary>
        public const string ProjectInfoTable_Bookmark = "gxebdItem_projectInfoTable";

        /// <summary>
        /// Bookmark for the evaluation method section. It is separate from
        /// EvaluationTable_Bookmark, which has a different string value.
        /// </summary>
        public const string EvalMethod_Bookmark = "gxebdItem_evalMethod";

        #region  公共的数据项常量
        /// <summary>
        /// Keys for the common data items. Several values do not match their member names: Agency
        /// maps to "buyingCenter", Tender to "buyer", TenderProject to "tenderType", TenderTime to
        /// "createTime" and TenderType to "prjType". Always use the constants rather than deriving
        /// keys from the names.
        /// </summary>
        public const string Supplier_DataItem = "supplier";
        public const string Project_DataItem = "project";
        public const string Agency_DataItem = "buyingCenter";
        public const string Tender_DataItem = "buyer";
        public const string Pack_DataItem = "pack";
        public const string TenderName_DataItem = "tenderName";
        public const string TenderNo_DataItem = "tenderNo";
        public const string TenderProject_DataItem = "tenderType";
        public const string TenderTime_DataItem = "createTime";
        public const string TenderType_DataItem = "prjType";
       

        #endregion

        #region 数据和文件名称

        /// <summary>
        /// 客户端和服务端的文件名称（不包括后缀）
        /// </summary>
        public const string Bidding_FileName = "BiddingFile";
        /// <summary>
        /// BiddingNotice_htmName repeats this stem with ".htm" as a separate literal, so renaming
        /// one does not rename the other.
        /// </summary>
        public const string General_FileName = "NoticeFile";
        public const string BiddingNotice_htmName = "NoticeFile.htm";

        /// <summary>
        /// 客户端标识签名的字符串
        /// </summary>
        public static String Bidding_FileSignType = "";

        /// <summary>
        /// 客户单机项目基本信息名称
        /// </summary>
        public const string SingleFileBaseInfo_XmlFileName = "SingleFileBaseInfo.xml";

        /// <summary>
        /// 评标办法文件名
        /// </summary>
        public const string EvalFactors_XmlFileName = "EvaluationFactors.xml";

        /// <summary>
        /// XML file name for the evaluation index. It sits next to EvalFactors_XmlFileName but is a
        /// separate file.
        /// </summary>
        public const string EvaluationIndex_XmlFileName = "EvaluationIndex.xml";
        /// <summary>
        ///  评标办法Word文件名
        /// </summary>
        public const string EvalFactors_DocFileName = "EvaluationFactors.doc";
        
        /// <summary>
        /// 评标办法Html文件名
        /// </summary>
        public const string EvalFactors_HtmFileName = "EvaluationFactors.htm";

        /// <summary>
        /// 标段(包)情况Html文件名
        /// </summary>
        public const string PackInfo_HtmFileName = "PackInfo.htm";

        /// <summary>
        /// 项目情况Html文件名
        /// </summary>
        public const string ProjectInfo_HtmFileName = "ProjectInfo.htm";

        
        /// <summary>
        /// 分项报价索引文件
        /// </summary>
        public const string ItemBidPriceTableIndexFileName = "ItemizedPriceTableIndex.xml";

        /// <summary>
        /// 标段(包)情况和项目情况合并到一个Word文件
        /// </summary>
        public const string PackOrProjectTable_DocFileName = "PackOrProjectInfoTable.doc";

        /// <summary>
        /// 技术标准文件名
        /// </summary>
        public const string TechnologyStandard_DocFileName = "TechnologyStandard.doc";


        /// <summary>
        /// 商务要求文件名
        /// </summary>
        public const string BusinessRequires_DocFileName = "BusinessRequires.doc";

        /// <summary>
        /// 评标办法(数据模型)根目录的节点名称
        /// </summary>
        public const string EvalFactors_RootName = "PrjEvalFactors";

        /// <summary>
        /// 项目和标段(包)信息数据项名称
        /// </summary>
        public const string DocProps_FileName = "DocProps.xml";

        /// <summary>
        /// 项目启动参数名称
        /// </summary>
        public const string StartArgs_FileName = "StartArgs.xml";

        /// <summary>
        /// 数据项名称
        /// </summary>
        public const string DataItems_FileName = "DataItems.xml";

        /// <summary>
        /// 投标文件索引名称
        /// </summary>
        public const string BidFileIndex_FileName = "BidFileIndex.xml";

        /// <summary>
        /// 下载招标文件时需要下载招标文件的索引文件
        /// </summary>
        public const string BiddingFileIndex_FileName = "BiddingFileIndex.xml";

        /// <summary>
        /// 投标文件附件索引名称
        /// </summary>
        public const string BiddingAppendixIndex_XmlFileName = "BiddingAppendixIndex.xml";

        /// <summary>
        /// 标段(包)列表文件名称，
        /// 如果是单标段列表文件中只有一个标段记录
        /// </summary>
        public const string PackInfoList_FileName = "PackInfoList.xml";

        /// <summary>
        /// 系统指定输出信封文件名
        /// </summary>
        public const string BiddingEnvelop_FileName = "BiddingEnvelop.xml";

        /// <summary>
        /// 多标段投标报价附件Word文件名称
        /// </summary>
        public const string BidOpening_XmlFileName = "BidPrice.xml";
        /// <summary>
        /// The HTML, added-HTML, Word and blank-Word variants of the bid price file. All share the
        /// BidPrice stem, but each is written out as its own literal.
        /// </summary>
        public const string BidOpening_HtmlFileName = "BidPrice.htm";
        public const string BidOpeningAdd_HtmlFileName = "BidPriceAdd.htm";
        public const string BidOpening_DocFileName = "BidPrice.doc";
        public const string BidPriceBlank_DocFileName = "BidPriceBlank.doc";

        /// <summary>
        /// 多标段投标报价(数据模型)根目录的节点名称
        /// </summary>
        public const string BidOpening_RootName = "bidPriceList";

        /// <summary>
        /// 工程清单数据库名称，目前保存工程量清单的数据都统一放在该数据库；
        /// 在GXT.BiddingFileMaker处理的工程量清单（经审核后确认）的数据库
        /// 按约定的格式制作，
        /// 目前已经确定可以解决的问题是：
        /// 1，如何保存多块表（或者文档）额文档的工程量清单；
        /// 2，能否保存清单树形结构；
        /// 3，能否保存新签清单项目；
        /// 4，能否保存投标方签名信息；
        /// </summary>
        public const string BillDBFileName = "bill.mdb";


        /// <summary>
        /// 工具运行时相关文件的临时目录
        /// </summary>
        public const string TreeViewInfo = "TreeViewInfo.xml";
        /// <summary>
        /// Data file names for the bill tool. The trailing comments name the table each one holds.
        /// All are plain names with no directory part.
        /// </summary>
        public const string TreeViewInfoAddNode = "TreeViewInfoAddNode.xml";
        public const string ProjectInformation = "ProjectInformation.xml";
        public const string BillTable = "BillTable.xml"; //清单数据XML文件	
        public const string ExcelModel = "ExcelModel.xml";
        public const string Measure = "Measure.xml"; //措施项目
        public const string Material = "Material.xml"; //甲供材商估价表
        public const string OtherProject = "OtherProject.xml";  //其他项目
        public const string ProjectConstruct = "ProjectConstruct.xml"; //项目特征表
        public const string ProjectSummary = "ProjectSummary.xml";  //汇总表
        //新增
        public const string TotalMeasure = "TotalMeasure.xml";

        /// <summary>
        /// The only .txt name among these bill files. The others are .xml.
        /// </summary>
        public const string HBBillExModel = "HBBillExModel.txt";

        /// <summary>
        /// A folder name, not a file, so it has no extension.
        /// </summary>
        public const string BillExcelFileName = "BillExcel";  //清单模型文件目录

        public const string BillPDFFileName = "bill.pdf";  //清单PDF文件

        /// <summary>
        /// bill.xml sits beside bill.mdb (BillDBFileName) and bill.pdf. Each of the three is a
        /// separate constant.
        /// </summary>
        public const string BillXML = "bill.xml";

        /// <summary>
        /// 多标段报价登记表
        /// </summary>
        public const string MulPrice_XmlFileName = "MulPrice.xml";

        /// <summary>
        /// 多标段报价登记表 总价
        /// </summary>
        public const string MulTotalPrice_XmlFileName = "MulTotalPriceGrid.xml";

        /// <summary>
        /// 多标段投标报价数据项
        /// </summary>
        public const string MulPriceItem_XmlFileName = "MulPriceFileItem.xml";

        /// <summary>
        /// 多标段投标报价
        /// </summary>
        public const string MulPrice_HtmlFileName = "MulPrice.htm";
        /// <summary>
        /// Word and PDF forms of the multi-lot price file share the MulPrice stem.
        /// MulPriceGrid_DocFileName is a different document.
        /// </summary>
        public const string MulPrice_DocFileName = "MulPrice.doc";
        public const string MulPrice_PdfFileName = "MulPrice.pdf";
        public const string MulPriceGrid_DocFileName = "MulPriceGrid.doc";

        /// <summary>
        /// 竞买报价单Word文件名称
        /// </summary>
        public const string LandListing_HtmlName = "LandListingName.htm";

        #region 评标（16大类，35小类）专家评标办法库

        /// <summary>
        /// These method files use .docx, unlike the .doc names used elsewhere in this class.
        /// </summary>
        public const string ExtractFactorMethod_DocFileName = "ExtractFactorMethod.docx";

        public const string MinBidMethod_DocFileName = "MinBidMethod.docx";

        public const string ReasonableLowerPriceMethod_DocFileName = "ReasonableLowerPriceMethod.docx";

        /// <summary>
        /// The value "00" also serves as the initial value of TenderMethod, Mode, FocusType,
        /// isShowReSelTemplate and isShowHelpDoc. Changing it shifts all of those defaults, and
        /// IsPrequalification compares StageType against it.
        /// </summary>
        public const string StageTypeOfPrequalification = "00";                     //资格预审类型
        /// <summary>
        /// The initial value of TenderType. IsConstructionProject compares against it, so with no
        /// change at startup that check returns true.
        /// </summary>
        public const string TenderTypeOfConstructionProject = "04";                 //工程项目
        /// <summary>
        /// Display text for the building-works project type.
        /// </summary>
        public const string JzgcProject_TypeName = "建筑工程";                       //建筑工程项目



        #endregion

        #endregion

        #region 常量定义

        /// <summary>
        /// File-type tags as plain strings. Business_FileType has the value "BusinessFile", which
        /// is also the stem of BusinessFile_Bookmark's suffix, so string searches can hit both.
        /// </summary>
        public const string BidPrice_FileType = "BidPrice";
        public const string Appendix_FileType = "Appendix";
        public const string Business_FileType = "BusinessFile";
        public const string TechnologyAppend_FileType = "TechnologyAppend";
        public const string BusinessRequiresAppend_FileType = "BusinessRequiresAppend";
        public const string ListingTemplate_FileType = "ListingTemplate";


        /// <summary>
        /// 树节点根目录，“文件导航菜单”
        /// </summary>
        public const string tatQingDan = "bill";

        /// <summary>
        /// 清单配置表
        /// </summary>
        public const string QingDanConfig = "billConfig";

        /// <summary>
        /// 当前应用程序（即工具）的唯一标识.
        /// </summary>
        public const string ApplicationID = "WELRITEC.BiddingFileMaker";

        /// <summary>
        /// 投标文件（客户端索引文件）根元素名称
        /// </summary>
        public const string BidFileIndex_XmlRootName = "bidFileItemList";

        /// <summary>
        /// 投标文件附件（客户端文件）根元素（即项目根元素）名称
        /// </summary>
        public const string BiddingAppendix_XmlRootName = "fileItemList";

        /// <summary>
        /// Two resource key names for the lot name, one plain and one ending in "04".
        /// </summary>
        public const string PackNameRes = "PackName";

        public const string PackNameResJZGC = "PackName04";

        /// <summary>
        /// Static and not const, so this text can be replaced at run time.
        /// </summary>
        public static string PackNameConstValue = "标段(包)";

        /// <summary>
        /// Same RGB as Const_ForeColor_Unselected, but this one is not readonly and can be
        /// reassigned.
        /// </summary>
        public static Color Const_ForeColor_Common = Color.FromArgb(51, 51, 51);
        #endregion

        #region 启动变量

        /// <summary>
        /// 启动参数
        /// </summary>
        public static string StartArgs;

        /// <summary>
        /// 用户名
        /// </summary>
        public static string UserName = "";

        /// <summary>
        /// Empty until startup fills it, like UserName and Password.
        /// </summary>
        public static string AccessToken = "";

        /// <summary>
        /// 密码
        /// </summary>
        public static string Password = "";

        /// <summary>
        /// 标段（包）代码
        /// </summary>
        public static string PackCodes = "";

        /// <summary>
        /// 标段（包）ID
        /// </summary>
        public static string PackIds = "";

        /// <summary>
        /// 项目ID
        /// </summary>
        private static string tenderId = System.Guid.NewGuid().ToString("N");

        /// <summary>
        /// 项目编号
        /// </summary>
        public static string TenderNo = "";

        /// <summary>
        /// TenderId returns this field whenever it is non-empty. Writing it directly therefore
        /// changes TenderId without touching the GUID fallback.
        /// </summary>
        public static string TenderNoNumber = "";

        /// <summary>
        /// TenderId prefers the tender number and falls back to a per-process GUID.
        /// </summary>
        public static string TenderId
        {
           
            get
            {
                // Both null and "" count as unset, so either one falls through to the GUID.
                if (!string.IsNullOrEmpty(TenderNoNumber))
                {
                    return TenderNoNumber;
                }
                else
                {
                    // The fallback is a GUID created once, when the type initializes, in "N"
                    // format: 32 hex digits with no hyphens. It stays the same for the whole
                    // process until the setter runs.
                    return tenderId;
                }
            }
             // The setter writes both fields. Setting "" or null clears the number and also
             // replaces the GUID, so the next read returns that same ""/null instead of a GUID.
             set
            {
                TenderNoNumber = value;
                tenderId = value;
            }
        }

        

        /// <summary>
        /// 是否分标段（包）
        /// </summary>
        public static bool IsPack = false;

        /// <summary>
        /// 阶段类型 00为资格预审 01为开标
        /// </summary>
        public static string StageType = "01";

        /// <summary>
        /// 项目类型 
        /// 02货物 03服务 04工程
        /// </summary>
        public static string TenderType = TenderTypeOfConstructionProject;

        /// <summary>
        /// 招标方式 00为公开 01为邀请
        /// 资格预审时，代表当前的资格预审方式，公开或邀请
        /// 开标阶段时，代表当前项目的招标方式。
        /// 项目所有阶段所必须保持统一的招标方式作为约束
        /// </summary>
        public static string TenderMethod = StageTypeOfPrequalification;

        /// <summary>
        /// 阶段ID
        /// </summary>
        public static string StageIds = "";

        /// <summary>
        /// 模式
        /// 编写00
        /// 投标01
        /// 开标02
        /// </summary>
        public static string Mode = Consts.StageTypeOfPrequalification;

        /// <summary>
        /// The getter does not return the stored value. It recomputes the value on each read and
        /// writes it back to _isQDForm.
        /// </summary>
        public static bool IsQDForm
        {
            get
            {
                // Both conditions must hold. Because && short-circuits, CreateProjectBasicInfo is
                // not called when the config switch is off.
                _isQDForm = SettingConfig.SystemConfigManager().GetAppSettingsIsShowBill() && WELRITEC.BiddingFileMaker.Factory.Manager.CreateProjectBasicInfo().IsShowBILL;
                return _isQDForm;
            }
            // The assigned value stays only until the next get, which recomputes _isQDForm and
            // replaces it.
            set
            {
                _isQDForm = value;
            }
        }

        /// <summary>
        /// 是否为编写模式, 布尔值
        /// </summary>
        public static bool EditMode = true;

        /// <summary>
        /// 隐藏文本
        /// </summary>
        public static string FillBlack = "{C}";



        /// <summary>
        /// Windows系统代表的文件类型
        /// </summary>
        public static string GeneralFileType;


        /// <summary>
        ///文件关系ID
        /// </summary>
        public static string BizId;
        /// <summary>
        /// BizId starts as null, while FileRelationId and FileMD5 start as empty strings. Checks on
        /// them must allow for that difference.
        /// </summary>
        public static string FileRelationId = string.Empty;

        /// <summary>
        /// 文件的MD5值
        /// </summary>
        public static string FileMD5 = string.Empty;

        /// <summary>
        /// 资格预审工具中，当前所操作的是资格预审文件还是资格审查办法；
        /// 00：资格预审；01：资格审查办法
        /// </summary>
        public static string FocusType = Consts.StageTypeOfPrequalification;


        /// <summary>
        /// 目前操作的类型，可能是工程量清单工具、评标办法工具、投标工具、资格预审工具等
        /// </summary>
        public static string FileType = null;

        /// <summary>
        /// A const file-type value, separate from the mutable FileType field, which starts as null.
        /// </summary>
        public const string Const_FileType_CommonBiddingFile = "commonBiddingFile";


        /// <summary>
        /// 客户端从网站下载招标文件后赋值为true.
        /// </summary>
        public static bool IsHadDownloadBiddingFile = false;

        /// <summary>
        /// 客户端从网站下载评标办法后，该成员变量就赋值为true.
        /// </summary>
        public static bool IsHadDownloadEvalFile = false;

        /// <summary>
        /// 客户端从网站下载投标报价文件后，该成员变量就赋值为true.
        /// </summary>
        public static bool IsHadDownloadPriceFile = false;

        /// <summary>
        /// 数据项列表是否已更改？
        /// </summary>
        public static bool IsChangedDataItems = true;

        /// <summary>
        /// 报价是否有数据项是否已修改
        /// </summary>
        public static bool IsChangedMulPriceDataItems = false;

        /// <summary>
        /// 报价登记表是否已修改
        /// </summary>
        public static bool IsChangedMulPriceGrid = false;

        /// <summary>
        /// 报价总价表是否已修改
        /// </summary>
        public static bool IsChangedMulTotalPriceGrid = false;
        /// <summary>
        /// 是否包含需要和电子招标工具对接的投标报价书签区域（名称是固定的，都是"gxebdItem_bidPriceLocation"），
        /// 如果含有该书签区域，则客户端（投标工具）运行时可以导入电子清单和电子报价；
        /// 该开关开闭可以控制在客户端是否显示“导入电子报价”和“导入报价附件”菜单（作为一个过度方案，
        /// 某些招标文件模板不方便改动，可以把该开关关闭，然后可以直接插入Word报价表即可）
        /// </summary>
        public static bool IsHavePriceBookMark = false;

        /// <summary>
        /// 本次制作的投标文件是否包含报价:1)可以导入电子报价;2)可以导入报价附件;3)可以生成投标报价登记表（这三种功能都具备，则认为本次制作的投标文件含有投标报价）。
        /// 工具启动时会隐式导入参数IsHavePrice及其赋值，
        /// IsHavePrice参数的值是通过资格预审工具获取的,由资格预审工具设置是否为多标段。
        /// 本参数需与IsHavePriceBookMark参数一起使用，如果用于控制投标工具报价的展现，只需采用本参数即可。
        /// </summary>
        public static bool IsHavePrice = true;

        /// <summary>
        /// 是否为多标段报价
        /// </summary>
        public static bool IsMulPrice = false;

        /// <summary>
        /// 多标段报价是否已编辑
        /// </summary>
        public static bool IsMulPriceEdited = true;

        /// <summary>
        /// 是否创建多标段报价文件
        /// </summary>
        public static bool IsHaveMulPriceFile = false;

        /// <summary>
        /// 是否从网站下载招标文件结构表成功
        /// </summary>
        public static bool IsHaveTenderStruct = false;

        /// <summary>
        /// 是否可编辑制定文件内容标志
        /// </summary>
        public static bool IsEditBiddingFile = true;

        /// <summary>
        /// 是否锁定整个文档。如果为True，客户端只能锁定文档，只读；
        /// 如果为False,客户端可以在指定文件及工程量清单模块的报价单范围内进行编辑数据
        /// </summary>
        public static bool IsLockWholeDocument = false;

        /// <summary>
        /// 是否重新选择范本标志
        /// </summary>
        public static bool IsTemplateDocument = false;

        /// <summary>
        /// 项目或标段（包）是否已经更改了。如果为true，则客户端就不能保存了。
        /// ps：仅当客户端标识启动且不是联网启动的情况下才能更改项目或标段（包）。
        /// </summary>
        public static bool IsPrjOrPackChanged = true;

        /// <summary>
        /// Public backing field of IsQDForm. Every read of the property overwrites it.
        /// </summary>
        public static bool _isQDForm = true;

        /// <summary>
        /// Defaults to the WELRITEC platform type until startup changes it.
        /// </summary>
        public static PlatformType PlatformFormType = PlatformType.WELRITEC;
        /// <summary>
        /// 判断是否为多标段投标报价登记表和多标段投标报价附件的显示标记位（客户端）
        /// </summary>
        public static bool IsShowSingleAndMulBidOpening = true;

        /// <summary>
        /// 判断是否显示重新选择范本的标记位（客户端）
        /// </summary>
        public static string isShowReSelTemplate = Consts.StageTypeOfPrequalification;

        /// <summary>
        /// 判断是否为投标文件的帮助文档显示标记位（客户端）
        /// </summary>
        public static string isShowHelpDoc = Consts.StageTypeOfPrequalification;

        /// <summary>
        /// 是否显示重新选择范本，由配置项IsShowReSelTemplate决定
        /// </summary>
        public static bool IsShowReSelTemplate
        {
            get
            {
                string showReSelTemplate = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsShowReSelTemplate");
                // True only for the exact, case-sensitive string "01". Values such as "1", " 01"
                // or null give false. The lowercase isShowReSelTemplate field is not read here.
                return showReSelTemplate == "01";
            }
        }

        /// <summary>
        /// 是否显示帮助文档，由配置项IsShowHelpDoc决定
        /// </summary>
        public static bool IsShowHelpDoc
        {
            get
            {
                string showHelpDoc = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsShowHelpDoc");
                // Same rule as IsShowReSelTemplate: only "01" gives true. The isShowHelpDoc field
                // is not consulted.
                return showHelpDoc == "01";
            }
        }

        /// <summary>
        /// 判断招标控制价是否转换成功
        /// </summary>
        public static bool IsSuccessConvertBidPrice = true;

        /// <summary>
        /// 判断资格预审的专业类型 用于预览文件
        /// </summary>
        public static string SubjectType = "";

        /// <summary>
        /// Display and behaviour switches with their starting values. Nothing in this class reads
        /// them.
        /// </summary>
        public static bool IsSelectPriceTableType = false;

        public static bool IsShowSelectTemplate = true;

        public static bool IsShowExportTemplate = true;

        public static bool IsShowSelectFileType = true;

        public static bool IsAlwaysSaveGridData = false;

        public static bool IsShowEquipmentPrice = false;

        public static bool IsShowSubItemDetail = false;
        

        #endregion

        #region 只读属性

        /// <summary>
        /// 物料清单目录路径
        /// </summary>
        private static string editPath = "";
        /// <summary>
        /// Plain wrapper over editPath. BidOpeningEditPath and TempBidOpeningEditPath read editPath
        /// at call time, so they follow any change made here.
        /// </summary>
        public static string EditPath
        {
            get
            {
                return editPath;
            }
            set
            {
                editPath = value;
            }
        }

        /// <summary>
        /// Rebuilt on every read from the startup root path.
        /// </summary>
        public static string BidPriceVerifyPath
        {
            get
            {
                // Application here is the alias for WELRITEC.BaseLibrary.Application, not the
                // WinForms class. This path uses literal backslashes rather than
                // Path.DirectorySeparatorChar.
                return Application.GetZBGJStartupRootPath() + "\\welritec_bidpriceverifytool\\utils\\welritec_bidpriceverifytool\\WELRITEC.BidPriceVerifyTool.exe";
            }
        }

        /// <summary>
        /// 投标报价单编辑目录
        /// </summary>
        public static readonly string GeneralFilePath = Application.GetApplicationResTempPath() + "\\WELRITEC.BiddingFileMaker\\GeneralFilePath\\GeneralFile.egg";

        /// <summary>
        /// 是否更新招标公告数据项
        /// </summary>
        public static bool IsUpdateBidAnnouncementDataItem = true;

        /// <summary>
        /// 用户操作手册目录路径
        /// </summary>
        private static string userGuidePath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "HelpTemplate" + Path.DirectorySeparatorChar;

        /// <summary>
        /// 资源缓冲目录路径
        /// </summary>
        private static string bufferPath = Application.GetApplicationBufferPath() + Path.DirectorySeparatorChar;

        public static string UserGuidePath
        {
            get
            {
                return userGuidePath;
            }
            set
            {
                userGuidePath = value;
            }
        }
        /// <summary>
        /// Appends a fixed subfolder to the current editPath. For example, "D:\Work" gives
        /// "D:\Work\BidOpeningList", and the empty default gives "\BidOpeningList".
        /// </summary>
        public static string BidOpeningEditPath
        {
            get
            {
                return editPath + @"\BidOpeningList";
            }
        }

        /// <summary>
        /// Same pattern with the tempBidOpeningList subfolder. It also changes whenever EditPath
        /// changes.
        /// </summary>
        public static string TempBidOpeningEditPath
        {
            get
            {
                return editPath + @"\tempBidOpeningList";
            }
        }

        /// <summary>
        /// 导入ezb文件目录
        /// </summary>
        public static string ImportEzbFilePath { get; set; }

        /// <summary>
        /// 资源缓冲目录路径
        /// </summary>
        public static string BufferPath
        {
            get
            {
                return bufferPath;
            }
            set
            {
                bufferPath = value;
            }
        }

        /// <summary>
        /// Auto-property that is null until set, unlike BufferPath, which gets a value when the
        /// type initializes.
        /// </summary>
        public static string FilesBufferPath { get; set; }
        /// <summary>
        /// 投标报价单报价表模板目录路径
        /// </summary>
        private static string priceTableTemplatesPath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "PriceTableTemplates" + Path.DirectorySeparatorChar;
        public static string PriceTableTemplatesPath
        {
            get
            {
                return priceTableTemplatesPath;
            }
            set
            {
                priceTableTemplatesPath = value;
            }
        }
        /// <summary>
        /// 投标报价单标段（包）模板目录路径
        /// </summary>
        private static string packTableTemplatesPath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "PackTableTemplates" + Path.DirectorySeparatorChar;
        public static string PackTableTemplatesPath
        {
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
        /// 投标报价单项目表模板目录路径
        /// </summary>
        private static string projectTableTemplatesPath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "ProjectTableTemplates" + Path.DirectorySeparatorChar;
        public static string ProjectTableTemplatesPath
        {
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
        /// 评审办法模板目录路径
        /// </summary>
        private static string factorTemplatesPath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "FactorTemplates" + Path.DirectorySeparatorChar;
        public static string FactorTemplatesPath
        {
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
        /// 文档模板目录路径
        /// </summary>
        private static string templatePath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar;
        public static string TemplatePath
        {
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
        /// 网络模板目录路径
        /// </summary>
        private static string netTemplatePath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "NetDownTemplates" + Path.DirectorySeparatorChar;
        public static string NetTemplatePath
        {
            get
            {
                return netTemplatePath;
            }
            set
            {
                netTemplatePath = value;
            }
        }
        /// <summary>
        /// 造价控制模板目录路径
        /// </summary>
        private static string priceTemplatePath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "PriceTemplate" + Path.DirectorySeparatorChar;
        public static string PriceTemplatePath
        {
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
        /// 文档结构模板目录路径
        /// </summary>
        private static string tenderStructTemplates = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "TenderStructTemplates" + Path.DirectorySeparatorChar;
        public static string TenderStructTemplates
        {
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
        /// 多标段报价模板目录路径
        /// </summary>
        private static string mulpriceTemplatePath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "MulPriceTemplate" + Path.DirectorySeparatorChar;
        public static string MulPriceTemplatePath
        {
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
        /// Same pattern as MulPriceTemplatePath, but for the GoodsMulPriceTemplate folder, with a
        /// trailing separator.
        /// </summary>
        private static string goodsMulpriceTemplatePath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "GoodsMulPriceTemplate" + Path.DirectorySeparatorChar;
        public static string GoodsMulPriceTemplatePath
        {
            get
            {
                return goodsMulpriceTemplatePath;
            }
            set
            {
                goodsMulpriceTemplatePath = value;
            }
        }

        /// <summary>
        /// Unlike its neighbours, this path has no trailing separator, so callers must add one
        /// before appending a file name.
        /// </summary>
        private static string dataItemTemplatePath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "DataItemTemplates";
        public static string DataItemTemplatePath
        {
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
        /// 评标办法模板目录路径
        /// </summary>
        private static string evalMethodTemplatePath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "EvaluationMethodTemplate" + Path.DirectorySeparatorChar;

        public static string EvalMethodTemplatePath
        {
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
        /// 竞买报价单模板目录路径
        /// </summary>
        private static string landListingPath = Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "LandListingTemplate" + Path.DirectorySeparatorChar;

        public static string LandListingPath
        {
            get
            {
                return landListingPath;
            }
            set
            {
                landListingPath = value;
            }
        }

        /// <summary>
        /// Public field and public property share the same storage, so writing either one changes
        /// both.
        /// </summary>
        public static string landListingName = "国有建设用地使用权挂牌出让竞买报价单.docx";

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
        /// 主工具提供的公共资源文件目录路径
        /// </summary>
        private static string resPath = Application.GetApplicationStartupRootResPath();

        /// <summary>
        /// Resolved once, when the type initializes. A platform-type config change made later does
        /// not affect it.
        /// </summary>
        private static string platformResPath = System.IO.Path.Combine(resPath, SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());


        /// <summary>
        /// 主工具提供的公共资源文件目录路径
        /// </summary>
        public static string PlatformResPath
        {
            get
            {
                return platformResPath;
            }
        }
        /// <summary>
        /// Reads PlatformResPath while static fields are still initializing. This works only
        /// because platformResPath is declared above. If it moved below, it would still be null
        /// here and the result would become "\EngineeringBill\".
        /// </summary>
        private static string billDBPath = Consts.PlatformResPath + Path.DirectorySeparatorChar + "EngineeringBill" + Path.DirectorySeparatorChar;

        /// <summary>
        /// 清单模型库、清单项目特征及综合单价模板库路径
        /// </summary>
        public static string BillDBPath
        {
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
        /// 招标文件白板目录路径
        /// </summary>
        public static string BlankTemplatePath
        {
            get
            {
                // Path.Combine leaves no trailing separator. The value is rebuilt on each read.
                return Path.Combine(Application.GetBiddingFileMakerTemplatePath(), "BlankTemplate");
            }
        }

        /// <summary>
        /// 招标文件帮助模板目录路径
        /// </summary>
        public static string HelpTemplatePath
        {
            get
            {
                return Path.Combine(Application.GetBiddingFileMakerTemplatePath(), "HelpTemplate");
            }
        }

        /// <summary>
        /// 货物类落实政策文件库
        /// </summary>
        public static string GoodsTemplatePath
        {
            get
            {
                // Built from the templatePath field, so assigning TemplatePath also moves the
                // Goods, Engineering and Service folders. Path.Combine does not double the
                // trailing separator that templatePath already has.
                return Path.Combine(templatePath, "Goods");
            }
        }

        /// <summary>
        /// 工程类落实政策文件库
        /// </summary>
        public static string EngineeringTemplatePath
        {
            get
            {
                return Path.Combine(templatePath, "Engineering");
            }
        }

        /// <summary>
        /// 服務類落實政策文件庫
        /// </summary>
        public static string ServiceTemplatePath
        {
            get
            {
                return Path.Combine(templatePath, "Service");
            }
        }

        /// <summary>
        /// 工作目录
        /// </summary>
        private static string workDirTemp = SettingConfig.SystemConfigManager().GetWorkPath();

        /// <summary>
        /// 模板分类名称，默认TemplateCategoryHN，可由配置项LocalTemplateShareName指定
        /// </summary>
        public static string GetTemplateCategoryName()
        {
            // Default category folder, used when the config key is empty or missing.
            string categoryName = "TemplateCategoryHN";
            // Any exception from the config lookup is logged and the default is kept, so this
            // method does not throw.
            try
            {
                string shareName = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("LocalTemplateShareName");
                if (!string.IsNullOrEmpty(shareName))
                {
                    categoryName = shareName;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            return categoryName;
        }

        /// <summary>
        /// 单文件导入是否可见，配置项SingleFileVisible为false时不可见
        /// </summary>
        public static bool GetSingleFileImportVisisbleStatus()
        {
            bool visible = true;
            try
            {
                string singleFileVisible = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("SingleFileVisible");
                // Only the literal "false", ignoring case and surrounding spaces, hides
                // single-file import. For example, " FALSE " gives false, while "no" or "0" keep
                // it visible.
                if (!string.IsNullOrEmpty(singleFileVisible) && singleFileVisible.ToLower().Trim().Equals("false"))
                {
                    visible = false;
                }
            }
            catch (Exception ex)
            {
                // When the lookup throws, the error is logged and visible stays true.
                LogHelper.WriteLog(ex.Message, ex);
            }
            return visible;
        }

        /// <summary>
        /// Computed once, during static initialization, from workDirTemp (declared earlier) and the
        /// category name. It has no setter, so later config changes do not affect it.
        /// </summary>
        private static string templatemanage_templatepath = Consts.workDirTemp + Path.DirectorySeparatorChar + Consts.GetTemplateCategoryName();
        public static string TemplateManage_TemplatePath
        {
            get
            {
                return templatemanage_templatepath;
            }

        }

        /// <summary>
        /// Evaluated once when the type initializes. Reassigning it does not consult the config
        /// again.
        /// </summary>
        public static bool IsSingleFileImportVisisble = GetSingleFileImportVisisbleStatus();


        /// <summary>
        /// Uses the platform resource root, not the tool's template root used by the other template
        /// paths.
        /// </summary>
        private static string subjectItemPriceTableTemplatePath = Application.GetApplicationStartupRootResPlatformPath() + Path.DirectorySeparatorChar + "SubjectItemPriceTableTemplate" + Path.DirectorySeparatorChar;
        public static string SubjectItemPriceTableTemplatePath
        {
            get
            {
                return subjectItemPriceTableTemplatePath;
            }
            set
            {
                subjectItemPriceTableTemplatePath = value;
            }
        }

        /// <summary>
        /// 客户端供应商临时目录，用于保存下载的招标文件等临时文件；
        /// 向导、投标工具等使用；
        /// </summary>
        public static string OfflineTempPath
        {
            get
            {
                // Built on each read. For example, a temp root of C:\Tmp gives
                // C:\Tmp\WELRITEC.BiddingFileMaker\OffLineBidding\.
                return tempPath + "OffLineBidding" + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Online counterpart of OfflineTempPath. It is also rebuilt from tempPath on every read.
        /// </summary>
        public static string OnlineTempPath
        {
            get
            {
                return tempPath + "OnLineBidding" + Path.DirectorySeparatorChar;
            }
        }

        #endregion

        #region 工具启动时，以静态成员带过来的隐式参数。

        /// <summary>
        /// 时间戳（ Ticks）
        /// 可以解决同一个用户同一时刻启动多个客户端运行时，目录被覆盖的问题
        /// </summary>
        public static string TimeStamp
        {
            // Null until startup sets it.
            get;
            set;
        }
        /// <summary>
        /// Declared after the properties that use it. That is safe because those getters read it at
        /// call time, after all static initializers have run.
        /// </summary>
        private static string tempPath = Application.GetApplicationResTempPath() + Path.DirectorySeparatorChar + Consts.ApplicationID + Path.DirectorySeparatorChar;

        /// <summary>
        /// 启动类型:默认或传入联网Online，脱机Offline
        /// </summary>
        public static string StartupType = Consts.Online;

        /// <summary>
        /// 目前的操作工具是否是导入电子报价工具，其下的所有操作都针对的是该导入工具
        /// </summary>
        public static bool IsImprotEzbFile = false;

        /// <summary>
        /// 项目名称，在启动后赋值
        /// </summary>
        public static string TenderName = "";

        /// <summary>
        /// 供应商ID
        /// </summary>
        private static string _supplierID = "01";
        /// <summary>
        /// Starts as "01" until startup overrides it.
        /// </summary>
        public static string SupplierID
        {
            get
            {
                return _supplierID;
            }
            set
            {
                _supplierID = value;
            }
        }

        /// <summary>
        /// 行业类型
        /// </summary>
        public static string IndustryType
        {
            get;
            set;
        }

        /// <summary>
        /// 批次号
        /// </summary>
        public static string BatchNo
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// PDF editor handles are null until assigned, so callers must test them before use.
        /// </summary>
        public static PDF.Interface.IPdf PDFEditorForFinish = null;
        public static string CurrKeyPDFSignType = "";

        public static PDF.Interface.IPdf MulPricePDFEditorForView = null;

        /// <summary>
        /// 判断报名是否成功的标记位（客户端）
        /// </summary>
        public static bool IsSubmitSuccess = false;

        /// <summary>
        /// 工具启动后保存在注册表的名称
        /// </summary>
        public static string ApplicationName = "招标文件";

        /// <summary>
        /// Extensions include the leading dot. Being static and not const, they can be replaced at
        /// run time.
        /// </summary>
        public static string BiddingFileNameExt = ".ezb";

        public static string BiddingFileWordNameExt = ".doc";

        public static string RecentFileName = "RecentFiles.xml";

        public static string PurchasePDFFileNameExt = ".pdf";

        public static string BulletinFileExt = ".doc";

        /// <summary>
        /// 评标因素选中和未选中时的颜色
        /// </summary>
        public static Color EVALUATION_FACTORS_SELECT_FORECOLOR = Color.White;
        /// <summary>
        /// The two unselected colours are readonly, while the selected fore colour above can be
        /// reassigned.
        /// </summary>
        public static readonly Color EVALUATION_FACTORS_UNSELECT_BACKCOLOR = Color.WhiteSmoke;
        public static readonly Color EVALUATION_FACTORS_UNSELECT_FORECOLOR = Color.DimGray;

        /// <summary>
        /// 指示是否以资格预审公告的方式发布。
        /// </summary>
        /// <remarks>当以资格预审公告的方式发布时，资格文件的格式要求文件令牌字段为：空。
        /// <br>当以正式的招标文件方式发布时，资格文件的格式要求文件令牌字段为：资格预审。</br></remarks>
        public static Enums.NeedBulletinEnum needBulletin;
        public static Enums.NeedBulletinEnum NeedBulletin
        {
            get
            {                
                // The config key is read again on every get.
                string needBulletin1 = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("NeedBulletin");
                // Exact, case-sensitive comparison: only "01" gives need, and anything else,
                // including null, gives noNeed.
                if (string.Equals(needBulletin1, "01"))
                {
                    needBulletin = Enums.NeedBulletinEnum.need;
                }
                else
                {
                    needBulletin = Enums.NeedBulletinEnum.noNeed;
                }
                return needBulletin;
            }
            // A value set here lasts only until the next get, which recomputes needBulletin from
            // config.
            set
            {
                needBulletin = value;
            }
        }

        /// <summary>
        /// 资源数据服务端缺省的物料甲价维护样式。
        /// </summary>
        public static string MaterialPriceTableStyle
        {
            get;
            set;
        }

        /// <summary>
        /// 建设工程货物类物料附件是否显示工料机组成
        /// </summary>
        public static bool IsShowPriceComposition
        {
            get;
            set;
        }
        /// <summary>
        /// 数据项列表是否已更改？
        /// </summary>
        public static bool IsTenderStructChanged = true;

        /// <summary>
        /// 招标文件结构表（数据模型）文件名称
        /// </summary>
        public static string TenderStruct_XmlFileName = "TenderStruct.xml";

        /// <summary>
        /// 文件导航页面（数据模型）文件名称
        /// </summary>
        public static string FileNavigation_XmlFileName = "FileNavigation.xml";

        /// <summary>
        /// Tree背景色。左靛蓝: 5476BD 右粉蓝:D3E3FF
        /// </summary>
        public static System.Drawing.Color CONST_NAVIGATION_BACKCOLOR_LEFT = System.Drawing.Color.FromArgb(84, 118, 189);
        /// <summary>
        /// Right-hand end of the navigation background. Like the left colour, it is a mutable
        /// static.
        /// </summary>
        public static System.Drawing.Color CONST_NAVIGATION_BACKCOLOR_RIGHT = System.Drawing.Color.FromArgb(211, 227, 255);

        /// <summary>
        /// 可编辑状态取值，Y是、N否
        /// </summary>
        public static string CONST_NAVIGATION_CANEDIT = "Y";
        /// <summary>
        /// 模板列表文件名称
        /// </summary>
        public static string FileNavigation_TemplateListXmlFileName = "templateList.xml";

        /// <summary>
        /// Defaults to the Bidding project type.
        /// </summary>
        public static Enums.TenderProjectTypeEnum TenderProjectType = Enums.TenderProjectTypeEnum.Bidding;

        /// <summary>
        /// 假设当前是从平台传过来值启动，防止该时间出现窗体内存为空异常，目前草稿文件（仅在编辑状态）有用到
        /// 1、资格预审和资格预审评审办法，是由工程上传和政府上传触发，传ProcessType=01
        /// 2、WELRITEC.BiddingFileMaker的三个菜单打开和主工具打开是传ProcessType=02
        /// 2、WELRITEC.BiddingFileMaker1菜单打开传ProcessType=03
        /// 3、资格预审评审办法菜单打开传ProcessType=04
        /// 4、WELRITEC.ControlPriceMaker控制价一）传ProcessType=02  二)传ProcessType=03
        /// 5、电子清单导入菜单打开，传ProcessType=05
        /// 6、电子报价的两个菜单打开，传ProcessType=06
        /// 7、工程类清单GXT.EngineeringBill，传ProcessType=07
        /// 8、项目经理项目部配置及管理人员配置配置的菜单打开，传ProcessType=08
        /// 9、WELRITEC.EditorTender 传ProcessType=09
        /// </summary>
        public static bool IsStartFromPlatform = false;

        /// <summary>
        /// False until some other code sets it.
        /// </summary>
        public static bool HasEngineeringBill = false;

        #region 合同管理

        /// <summary>
        /// 工程合同文件的相对目录
        /// </summary>
        private static string editPathContractFileDir = "";

        /// <summary>
        /// Plain wrapper over an empty-by-default relative directory.
        /// </summary>
        public static string EditPathContractFileDir
        {
            get { return editPathContractFileDir; }
            set { editPathContractFileDir = value; }
        }

        /// <summary>
        /// 子目录变量名称
        /// </summary>
        public static readonly string CONST_CHAPTER_FOLDER = "Chapters";

        /// <summary>
        /// The C# literal "\\" is a single backslash character.
        /// </summary>
        public static readonly string CONST_BACKSLASH = "\\";

        /// <summary>
        /// ContractFileDir文件目录结构(数据模型)文件名称.
        /// </summary>
        public static string ContractFileDir_XmlFileName = "ContractFileDir.xml";

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public static TenderProjectP tenderProjectP;
        /// <summary>
        /// Starts as an empty list, so it is never null at first use. All callers share and change
        /// the same instance.
        /// </summary>
        public static List<PackInfo> packList = new List<PackInfo>();

        #endregion

    

        #region 缓存投标属性

        /// <summary>
        /// Folder names for the bidding cache and for imported files.
        /// </summary>
        public const string Const_FolderName_CacheBidding = "CacheBidding";
        public const string Const_FolderName_ImportFile = "ImportFile";
        /// <summary>
        /// Empty until a cached project is chosen.
        /// </summary>
        public static string CacheProjectId = "";

        /// <summary>
        /// String auto-property, null until set. The two flags below default to false.
        /// </summary>
        public static string BiddingFileChangedTime
        {
            get;
            set;
        }

        public static bool UpdateEvaluation
        {
            get;
            set;
        }

        public static bool UpdateBidPrice
        {
            get;
            set;
        }

        #endregion

        public static bool isSelectProject = false;

        /// <summary>
        /// Wraps a public field, so the field and the property can each be written and both show
        /// the same value.
        /// </summary>
        public static bool IsSelectProject
        {
            get
            {
                return isSelectProject;
            }
            set
            {
                isSelectProject = value;
            }
        }

        /// <summary>
        /// Selected text uses RGB(18,121,250). Unselected text uses the same grey as
        /// Const_ForeColor_Common.
        /// </summary>
        public static readonly Color Const_ForeColor_Selected = Color.FromArgb(18,121,250);
        public static readonly Color Const_ForeColor_Unselected = Color.FromArgb(51, 51, 51);

        /// <summary>
        /// Padding takes left, top, right and bottom in that order. Selected pads the left, top and
        /// right by 1, while unselected pads only the bottom by 1.
        /// </summary>
        public static readonly Padding Const_Padding_Selected = new Padding(1, 1, 1, 0);
        public static readonly Padding Const_Padding_Unselected = new Padding(0, 0, 0, 1);

        /// <summary>
        /// Empty until lot names are gathered.
        /// </summary>
        public static string PackNames = "";

        public static Point hintCommonPoint = new Point(-217, 23);

        /// <summary>
        /// 是否支持Office环境，否则不让设置
        /// </summary>
        public static bool? OfficeEnvir = null;

        /// <summary>
        /// WORD是否启动,主要是用启动打印
        /// </summary>
        public static bool IsWordOpen = false;

        /// <summary>
        /// Chapter name holders. The bill chapter starts empty and the tender document chapter
        /// starts as "TenderStructure".
        /// </summary>
        public static string EngineeringBillChapterName = "";

        public static string TenderDocumentXmlChapterName = "TenderStructure";

        /// <summary>
        /// Empty until a Word path is assigned.
        /// </summary>
        public static string WordPath = "";
        

        /// <summary>
        /// 判断是否为资格预审阶段
        /// </summary>
        /// <returns></returns>
        public static bool IsPrequalification()
        {
            // With the default StageType of "01" this returns false. It returns true only after
            // StageType is set to "00".
            return (StageType == StageTypeOfPrequalification);
        }

        /// <summary>
        /// 判断项目是否为工程项目
        /// </summary>
        /// <returns></returns>
        public static bool IsConstructionProject()
        {
            // TenderType starts as "04", so this returns true until TenderType is changed.
            return (TenderType == TenderTypeOfConstructionProject);
        }
    }
}
