/*
 * Holds process-wide constants and shared mutable state for the bidding-file tools. It covers file
 * and XML root names for the bidding package, template folder paths, and session values and flags
 * that other code reads and writes. The template paths are built from the application's template
 * root while the type initializes, on first use of Consts; their setters can replace them later.
 * Every member is static and unsynchronized, so a write from any caller is seen by all others.
 * IsPrequalification and IsConstructionProject compare the current StageType and TenderType
 * against the two code constants declared here.
 */
using System;
using System.IO;
using System.Reflection;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.InvalidClause.Common.Enums;
using WELRITEC.AppFrame;
using WELRITEC.ProjectService;

namespace WELRITEC.InvalidClause.Common
{
    /// <summary>
    /// Every member is static, so one copy of each value is shared across the process; nothing here
    /// is per-instance.
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Because this is a const, its value is compiled into every assembly that reads it, so
        /// changing it means rebuilding those callers too.
        /// </summary>
        public const string ApplicationID = "WELRITEC.BiddingFileMakerV2";

        public const string Bidding_FileName = "BiddingFile";
        public const string BiddingFileIndex_FileName = "BiddingFileIndex.xml";
        /// <summary>
        /// XML root element names for the bid file index and appendix lists, used together with the
        /// index file names around them.
        /// </summary>
        public const string BidFileIndex_XmlRootName = "bidFileItemList";
        public const string BiddingAppendix_XmlRootName = "fileItemList";
        public const string EvalFactors_XmlFileName = "EvaluationFactors.xml";
        public const string EvalFactors_RootName = "PrjEvalFactors";
        public const string EvalFactors_HtmFileName = "EvaluationFactors.htm";
        public const string EvalFactors_DocFileName = "EvaluationFactors.doc";

        public const string PackInfo_HtmFileName = "PackInfo.htm";

        public const string PackInfoList_FileName = "PackInfoList.xml";

        public const string ProjectInfo_HtmFileName = "ProjectInfo.htm";

        public const string PackOrProjectTable_DocFileName = "PackOrProjectInfoTable.doc";

        public const string BidPriceBlank_DocFileName = "BidPriceBlank.doc";

        public const string BidOpening_XmlFileName = "BidPrice.xml";
        public const string BidOpening_HtmlFileName = "BidPrice.htm";

        public const string BidOpeningAdd_HtmlFileName = "BidPriceAdd.htm";
        public const string BidOpening_DocFileName = "BidPrice.doc";
        public const string BidOpening_RootName = "bidPriceList";

        public const string MulPrice_XmlFileName = "MulPrice.xml";
        public const string MulPriceItem_XmlFileName = "MulPriceFileItem.xml";
        public const string MulPrice_HtmlFileName = "MulPrice.htm";

        public const string MulPrice_DocFileName = "MulPrice.doc";

        public const string MulPrice_PdfFileName = "MulPrice.pdf";

        public const string MulPriceGrid_DocFileName = "MulPriceGrid.doc";

        /// <summary>
        /// InvalidClause_XmlFileName is also exposed as CONST_INVALIDCLAUSE_XML further down, so
        /// both names resolve to the same string.
        /// </summary>
        public const string InvalidClause_XmlFileName = "InvalidClause.xml";
        public const string FileNavigation_XmlFileName = "FileNavigation.xml";
        public const string FileNavigation_TenderStructName = "TenderDocument";
        /// <summary>
        /// FileNavigation_ChapterName and FileNavigation_DiretoryName hold the same text but are
        /// separate constants, so changing one does not change the other.
        /// </summary>
        public const string FileNavigation_ChapterName = "chapter";
        public const string TenderStruct_XmlFileName = "TenderStruct.xml";
        public const string FileMaterialsTypeList_XmlFileName = "MaterialsTypeList.xml";
        public const string FileMaterialsList_XmlFileName = "MaterialsList.xml";
        public const string FileNavigation_DiretoryName = "chapter";
        public const string DocProps_FileName = "DocProps.xml";
        public const string StartArgs_FileName = "StartArgs.xml";
        public const string DataItems_FileName = "DataItems.xml";
        public const string BidFileIndex_FileName = "BidFileIndex.xml";
        public const string BiddingAppendixIndex_XmlFileName = "BiddingAppendixIndex.xml";
        public const string BillDBFileName = "bill.mdb";
        public const string BillPDFFileName = "bill.pdf";

        public const string TechnologyStandard_DocFileName = "TechnologyStandard.doc";
        public const string BusinessRequires_DocFileName = "BusinessRequires.doc";
        public const string BiddingEnvelop_FileName = "BiddingEnvelop.xml";
        public const string LandListing_HtmlName = "LandListingName.htm";

        //以下用于资格预审
        public const string StageTypeOfPrequalification = "00"; //资格预审
        public const string BidPrice_FileType = "BidPrice";
        public const string Appendix_FileType = "Appendix";
        public const string tatQingDan = "bill";
        public const string TechnologyAppend_FileType = "TechnologyAppend";
        public const string BusinessRequiresAppend_FileType = "BusinessRequiresAppend";
        public const string ListingTemplate_FileType = "ListingTemplate";
        //以下用于建设工程类合同估价文件编制
        public const string TenderTypeOfConstructionProject = "04"; //建设工程类标识

        /// <summary>
        /// Keys for data items, grouped here so every lookup uses identical spelling.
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

        public const string PackNameRes = "PackName";
        /// <summary>
        /// The suffix of this resource key matches TenderTypeOfConstructionProject, while
        /// PackNameRes carries no suffix.
        /// </summary>
        public const string PackNameResJZGC = "PackName04";

        /// <summary>
        /// Declared static rather than const, so these names and extensions can be reassigned at
        /// run time and callers read the current value.
        /// </summary>
        public static string ApplicationName = "招标文件";
        public static string BiddingFileNameExt = ".zip";
        public static string BiddingFilePDFExt = ".pdf";
        public static string RecentFileName = "RecentFiles.xml";
        public static string LandListingName = "国有建设用地使用权挂牌出让竞买报价单.docx";

        /// <summary>
        /// A literal backslash, unlike the template paths below, which use
        /// Path.DirectorySeparatorChar.
        /// </summary>
        public static string CONST_BACKSLASH = @"\";
        public static string CONST_TEMPORARY_FOLDER = @"TemporaryFolder";
        public static string CONST_CHAPTER_FOLDER = @"Chapters";
        public static string CONST_BIDEVALUATION_WORD = "评标办法.doc";
        public static string CONST_EVALUATIONINDEX_XML = "EvaluationIndex.xml";
        /// <summary>
        /// Copied from the const while the type initializes; reassigning this field later does not
        /// affect InvalidClause_XmlFileName.
        /// </summary>
        public static string CONST_INVALIDCLAUSE_XML = Consts.InvalidClause_XmlFileName;

        /// <summary>
        /// Reads the version of the assembly that contains Consts on every call, formatted by
        /// Version.ToString.
        /// </summary>
        public static string AssemblyVersion
        {
            get
            {
                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                return assembly.GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Has no initializer, so EditPath is null until some caller assigns it.
        /// </summary>
        private static string editPath;
        public static string EditPath
        {
            get { return editPath; }
            set { editPath = value; }
        }

        /// <summary>
        /// The trailing separator lets callers append a file name directly, e.g. BufferPath +
        /// DocProps_FileName; if the base-path call throws here, any use of Consts fails with a
        /// TypeInitializationException.
        /// </summary>
        private static string bufferPath = WELRITEC.BaseLibrary.Application.GetApplicationBufferPath() + Path.DirectorySeparatorChar;
        public static string BufferPath
        {
            get { return bufferPath; }
            set { bufferPath = value; }
        }

        /// <summary>
        /// Each template path below is the template root, a fixed folder name and a trailing
        /// separator, e.g. root "T" gives "T\PriceTableTemplates\" on Windows.
        /// </summary>
        private static string priceTableTemplatesPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "PriceTableTemplates" + Path.DirectorySeparatorChar;
        public static string PriceTableTemplatesPath
        {
            get { return priceTableTemplatesPath; }
            set { priceTableTemplatesPath = value; }
        }

        private static string packTableTemplatesPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "PackTableTemplates" + Path.DirectorySeparatorChar;
        public static string PackTableTemplatesPath
        {
            get { return packTableTemplatesPath; }
            set { packTableTemplatesPath = value; }
        }

        private static string projectTableTemplatesPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "ProjectTableTemplates" + Path.DirectorySeparatorChar;
        public static string ProjectTableTemplatesPath
        {
            get { return projectTableTemplatesPath; }
            set { projectTableTemplatesPath = value; }
        }

        private static string factorTemplatesPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "FactorTemplates" + Path.DirectorySeparatorChar;
        public static string FactorTemplatesPath
        {
            get { return factorTemplatesPath; }
            set { factorTemplatesPath = value; }
        }

        /// <summary>
        /// BlankTemplatePath and the three properties after it are derived from this field.
        /// </summary>
        private static string templatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar;
        public static string TemplatePath
        {
            get { return templatePath; }
            set { templatePath = value; }
        }

        /// <summary>
        /// Combined from the current templatePath on every read, so setting TemplatePath redirects
        /// these subfolders as well. A root "T\Templates\" gives "T\Templates\Blank" with no
        /// trailing separator.
        /// </summary>
        public static string BlankTemplatePath
        {
            get { return System.IO.Path.Combine(templatePath, "Blank"); }
        }

        public static string GoodsTemplatePath
        {
            get { return System.IO.Path.Combine(templatePath, "Goods"); }
        }

        public static string EngineeringTemplatePath
        {
            get { return System.IO.Path.Combine(templatePath, "Engineering"); }
        }

        public static string ServiceTemplatePath
        {
            get { return System.IO.Path.Combine(templatePath, "Service"); }
        }

        private static string materialsTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "Materials" + Path.DirectorySeparatorChar;
        /// <summary>
        /// Has no setter, so this folder can only change through the template root at type
        /// initialization.
        /// </summary>
        public static string MaterialsTemplatePath
        {
            get { return materialsTemplatePath; }
        }

        private static string priceTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "PriceTemplate" + Path.DirectorySeparatorChar;
        public static string PriceTemplatePath
        {
            get { return priceTemplatePath; }
            set { priceTemplatePath = value; }
        }

        
        private static string mulpriceTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "MulPriceTemplate" + Path.DirectorySeparatorChar;
        public static string MulPriceTemplatePath
        {
            get { return mulpriceTemplatePath; }
            set { mulpriceTemplatePath = value; }
        }

        /// <summary>
        /// Unlike its siblings, this path gets no trailing separator, so callers must add one or
        /// use Path.Combine.
        /// </summary>
        private static string dataItemTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "DataItemTemplates";
        public static string DataItemTemplatePath
        {
            get { return dataItemTemplatePath; }
            set { dataItemTemplatePath = value; }
        }

        /// <summary>
        /// The folder used for bill templates; BillDBFileName and BillPDFFileName are the file
        /// names kept separately above.
        /// </summary>
        private static string billDBPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "BillTemplate" + Path.DirectorySeparatorChar;

        public static string BillDBPath
        {
            get { return billDBPath; }
            set { billDBPath = value; }
        }


        private static string landListingPath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + Path.DirectorySeparatorChar + "LandListingTemplate" + Path.DirectorySeparatorChar;

        public static string LandListingPath
        {
            get { return landListingPath; }
            set { landListingPath = value; }
        }


        /// <summary>
        /// Session values start empty or false and are filled in by other code once a user or
        /// tender is known.
        /// </summary>
        public static string Bidding_FileSignType = "";
        /// <summary>
        /// Has no initializer, so StartArgs is null rather than empty until assigned.
        /// </summary>
        public static string StartArgs;

        public static string UserName = "";
        public static string AccessToken = "";
        public static string Password = "";
        public static string PackCodes = "";
        public static string TenderNo = "";
        public static string TenderNoNumber = "";
        public static bool IsPack = false;

        /// <summary>
        /// These codes start as "01"; with that StageType, IsPrequalification returns false until
        /// the stage is set to "00".
        /// </summary>
        public static string StageType = "01";
        public static string TenderType = "01";
        public static string TenderMethod = "13";
        public static string StageIds = "";

        /// <summary>
        /// Initialized from the const, so Mode starts as "00" no matter what StageType holds.
        /// </summary>
        public static string Mode = StageTypeOfPrequalification; //默认,预审(资格预审)
        public static bool EditMode = true;
        public static string FillBlack = "{C}";

        public static string TenderName = "";
        public static string PackNameConstValue = "标段(包)";
        /// <summary>
        /// Online is declared after this field, but as a const it is available during static
        /// initialization, so StartupType starts as "OnLine".
        /// </summary>
        public static string StartupType = Consts.Online;
        public const string Online = "OnLine";
        public const string Offline = "OffLine";

        /// <summary>
        /// Uses ordinal string equality against the current StageType, not Mode, so changing Mode
        /// alone does not change the result.
        /// </summary>
        public static bool IsPrequalification()
        {
            return StageType == StageTypeOfPrequalification;
        }

        /// <summary>
        /// Returns true only when TenderType is exactly "04"; with the default "01" it returns
        /// false.
        /// </summary>
        public static bool IsConstructionProject()
        {
            return TenderType == TenderTypeOfConstructionProject;
        }

        public static bool IsImprotEzbFile = false;

        /// <summary>
        /// Flags that other code toggles to track document and download state; some start true, so
        /// the first check treats the item as changed or editable.
        /// </summary>
        public static bool IsDocFileMenuChanged = true;
        public static bool IsHadDownloadBiddingFile = false;

        public static bool IsHadDownloadEvalFile = false;
        public static bool IsHadDownloadPriceFile = false;

        public static bool IsChangedDataItems = true;

        public static bool IsChangedMulPriceDataItems = false;
        public static bool IsChangedMulPriceGrid = false;

        public static bool IsHavePriceBookMark = false;
        public static bool IsHavePrice = true;

        public static bool IsMulPrice = false;
        public static bool IsMulPriceEdited = true;
        public static bool IsHaveMulPriceFile = false;

        public static bool IsHaveTenderStruct = false;
        public static bool IsTenderStructChanged = true;

        public static bool IsEditBiddingFile = true;

        public static bool IsLockWholeDocument = true;

        public static bool IsTemplateDocument = false;

        public static bool IsQDForm = true;

        public static bool IsShowSingleAndMulBidOpening = false;

        /// <summary>
        /// Defaults to the enum's zero value; HostApp and the path properties stay null until
        /// assigned.
        /// </summary>
        public static EditStatus CurrentEditStatus { get; set; }
        public static ISmartPluginContainer HostApp { get; set; }
        public static string BiddingPath { get; set; }
        public static string CurrKeyPDFSignType;

        public static string ImportEzbFilePath { get; set; }
        public static string FilesBufferPath { get; set; }

        /// <summary>
        /// This field and the ones below are plain backing fields whose properties add no checks or
        /// notifications.
        /// </summary>
        private static bool _isBatchUpdateDataItem = false; //是否批量更新数据项
        public static bool IsBatchUpdateDataItem
        {
            get { return _isBatchUpdateDataItem; }
            set { _isBatchUpdateDataItem = value; }
        }

        private static bool _isDoUpdateDataItemValue = false; //是否执行更新数据项方法中DocumentSelection的插入操作
        public static bool IsDoUpdateDataItemValue
        {
            get { return _isDoUpdateDataItemValue; }
            set { _isDoUpdateDataItemValue = value; }
        }

        private static bool _isGetSelectionEditorLeft = false; //是否获取选中编辑框的Left值
        public static bool IsGetSelectionEditorLeft
        {
            get { return _isGetSelectionEditorLeft; }
            set { _isGetSelectionEditorLeft = value; }
        }

        private static bool _isHasEditorAtPostion = false; //当前光标点击位置是否有编辑框
        public static bool IsHasEditorAtPostion
        {
            get { return _isHasEditorAtPostion; }
            set { _isHasEditorAtPostion = value; }
        }

        /// <summary>
        /// Starts true, so the document counts as changed until some caller clears the flag.
        /// </summary>
        private static bool _isDocFileChanged = true; //文档是否已经被更改
        public static bool IsDocFileChanged
        {
            get { return _isDocFileChanged; }
            set { _isDocFileChanged = value; }
        }

        private static bool _isNeedToEdited = true; //设置当前编辑文件是否已经被编辑过, 用于判断是否提示恢复编辑信息
        public static bool IsNeedToEdited
        {
            get { return _isNeedToEdited; }
            set { _isNeedToEdited = value; }
        }

    }
}
