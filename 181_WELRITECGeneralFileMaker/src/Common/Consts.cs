/*
 * Holds the process-wide state of the file maker as static members: startup arguments, user and
 * tender identifiers, document flags, working paths, file names and bookmark names.
 * Functions.ParseStartArgs and the file-type classes write these values, and every caller shares
 * them without locking. The order of the writes therefore decides what later code sees. Three
 * helpers derive values from GeneralFileType and StageType: a document group code, the
 * supplier-info switch and the prequalification test.
 */
using System;
using System.Windows.Forms;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.GeneralFileMaker.Model;
using WELRITEC.ProjectService;
using WELRITEC.GeneralFileMaker.BusinessLogic.FileType;
using PDF.Interface;

namespace WELRITEC.GeneralFileMaker.Common
{
    public class Consts
    {
        //启动方式
        public static string StartupType = OnLine;
        //在线启动
        public const string OnLine = "OnLine";
        //离线启动
        public const string OffLine = "OffLine";

        //是否是导入EZB文件
        public static bool IsImprotEzbFile = false;
        /// <summary>
        /// 项目名称
        /// </summary>
        public static string TenderName = "";

        //控制页面切换，加载PDF控件防止粉碎
        public static IPdf PDFEditorForFinish = null;
        //当前PDF文件签章类型
        public static string CurrKeyPDFSignType;
        //电子标书，的key文件的签章类型
        public static string Bidding_FileSignType = "";
        /// <summary>
        /// 启动参数  
        /// 参数类型：1省平台(XTYBUID);2市平台(XTHNYBUID);3市平台(ZBGGJQUID)
        /// 登录方式：papam1*papam2*papam3*papam4*papam5*paramStageType*packId*tenderNo*welritecXTYBProjectCode*callBackUrl
        /// </summary>
        public static string StartArgs;

        /// <summary>
        /// These are the defaults for the values that Functions.ParseStartArgs overwrites when the
        /// matching key is present. A missing key leaves the default; for example, StageType stays
        /// "01".
        /// </summary>
        public static string UserName = "";
        public static string AccessToken = "";
        public static string Password = "";
        public static string PackCodes = "";
        public static string TenderNo = "";
        public static string TenderNoNumber = "";
        /// <summary>
        /// Parsed from the isPack key: "00" or "0" give false, and any other value gives true.
        /// </summary>
        public static bool IsPack = false;
        /// <summary>
        /// StageType "01" is not prequalification, because IsPrequalification is true only when
        /// StageType equals "00". Mode, further down, defaults to "00" and is a separate value that
        /// IsPrequalification does not read.
        /// </summary>
        public static string StageType = "01";
        /// <summary>
        /// 标书编制阶段：
        /// 00、资格预审预备阶段 
        /// 01、标书编制
        /// </summary>
        public const string StageTypeOfPrequalification = "00";

        /// <summary>
        /// 文件类型编码
        /// </summary>
        public static string GeneralFileType = "";
        /// <summary>
        /// 文件关联工程类型
        /// </summary>
        public static string TenderProjectType = "01";

        /// <summary>
        /// Stays empty until a timeStamp key arrives in the startup arguments.
        /// </summary>
        public static string TimeStamp = string.Empty;
        /// <summary>
        /// 文件打开时的编辑模式（可编辑；只读；进制打印；禁止拷贝）
        /// </summary>
        public static bool EditMode = true;

        //文件关联的数据ID,竞价修改时获取的消息通知ID
        public static string RelationID = "";
        //公告类型
        public static string BulletinType = "01";
        //上传到招标公告系统的文件ID
        public static string BulletinId = "";
        //选择阶段类型{资格预审（00），资格后审（01）}
        public static string StageIds = "";
        /// <summary>
        /// 模式（资格预审，资格后审）
        /// </summary>
        public static string Mode = StageTypeOfPrequalification;
        /// <summary>
        /// 是否制作框架协议
        /// </summary>
        public static bool IsAnnualAgreement = false;

        /// <summary>
        /// Both objects are created at type initialisation, so they are never null unless a caller
        /// assigns null.
        /// </summary>
        public static BulletinItemList BulletinItemList = new BulletinItemList();
        //编辑的文件属性信息
        public static FileProps FileProps = new FileProps();
        public static bool IsHadDownloadBiddingFile = false;          //电子标书文件是否已Copy到端上

        public static bool IsChangedDataItems = true;
        public static bool IsEditBiddingFile = true;
        public static bool IsLockWholeDocument = true;          //是否锁定整个文档

        public const string SupplierDataItem = "supplier";
        public const string ProjectDataItem = "project";
        public const string AgencyDataItem = "buyingCenter";
        public const string TendereeDataItem = "buyer";
        public const string PackDataItem = "pack";

        public const string TenderNameId = "tenderName";
        public const string TenderCodeId = "tenderNo";
        public const string TenderTimeId = "createTime";
        public const string TenderTypeId = "prjType";
        public const string JZGCProjectTypeName = "建筑工程";

        /// <summary>
        /// Has no initialiser and stays null until EditPath is assigned. Functions.SaveStartArgs
        /// and FileTypContractFile build paths from it, so it must be set before either runs.
        /// </summary>
        private static string editPath;

        /// <summary>
        /// Computed once, when Consts is first used. The trailing separator lets file names be
        /// appended directly.
        /// </summary>
        private static string bufferPath = WELRITEC.BaseLibrary.Application.GetApplicationBufferPath() + System.IO.Path.DirectorySeparatorChar;

        public static bool IsSubmitSuccess = false;

        public const string ApplicationId = "WELRITEC.GeneralFileMaker";
        /// <summary>
        /// This default label is replaced by each file type's InitialDataByFileType; for example,
        /// FileTypContractFile sets it to 合同文件.
        /// </summary>
        public static string ApplicationName = "公告文件";

        //电子标书文件名称（不带后缀）
        public const string BiddingFileName = "GeneralFile";
        //电子标书文件后缀名
        public static string BiddingFileNameExt = ".docx";
        public static string BiddingFileHtmlNameExt = ".htm";

        //公告附件文件名称（不带后缀）
        public const string BiddingNotice_DocName = "NoticeFile";
        /// <summary>
        /// These file and bookmark names are const, so their values are compiled into every
        /// assembly that uses them. Changing one means rebuilding those callers too.
        /// </summary>
        public const string BiddingNotice_PdfName = "NoticeFile.pdf";
        public const string BiddingNotice_htmName = "NoticeFile.htm";
        public const string BiddingNotice_Bookmark = "gxebdItem_notice";
        //补充文件文件名称（不带后缀）
        public const string BiddingAttachment_DocName = "NoticeAttachmentFile";
        public const string BiddingAttachment_PdfName = "NoticeAttachmentFile.pdf";
        public const string BiddingAttachment_Bookmark = "gxebdItem_noticeAttachment";
        public const string BiddingPacketDivide_XmlName = "BiddingPacketDivide.xml";
        public const string BiddingMatetialDemand_XmlName = "BiddingMatetialDemand.xml";
        public const string BiddingPacketDivide_Bookmark = "gxebdItem_matetialList";
        public const string BiddingPacketDivideNotice_Bookmark = "gxebdItem_noticeMatetialList";
        public const string BiddingPacketDivide_DocName = "BiddingPacketDivide.doc";
        public const string BiddingMatetialDemand_Bookmark = "gxebdItem_matetialDemandList";
        public const string BiddingMatetialDemand_DocName = "BiddingMatetialDemand.doc";
        public const string BiddingPriceDetail_DocName = "BiddingPriceDetail.doc";
        public const string BiddingPriceDetail_Bookmark = "gxebdItem_priceDetail";
        /// <summary>
        /// Because these are const false, any condition that tests them is a compile-time constant
        /// and always takes the false path.
        /// </summary>
        public const bool Mulprice_Imported = false;
        public const bool IsShowBidOpening = false;


        public const string BiddingDeleteFirst = "gxebdItem_delete01";

        public const string BiddingDeleteSecond = "gxebdItem_delete02";

        public const string BiddingDeleteThird = "gxebdItem_delete03";


        /// <summary>
        /// Unlike the const file names around it, this is a static field, so it can be reassigned
        /// at run time.
        /// </summary>
        public static string RecentFileName = "RecentFiles.xml";
        //电子标书文档属性文件名称
        public const string DocPropsFileName = "DocProps.xml";
        //数据项导入后Xml文件名称
        public const string DataItems_FileName = "BaseDataItems_WELRITEC.xml";
        //文件打开启动文件
        public const string StartArgsFileName = "StartArgs.xml";
        //数据项构建Xml文件模板名称
        public const string DataItemFileName = "BaseDataItems_WELRITEC.xml";
        //录入文件的索引信息
        public const string BidFileIndexFileName = "BidFileIndex.xml";
        //录入文件的索引信息，XML的根节点名
        public const string BidFileIndexXmlRootName = "bidFileItemList";
        //获取到不录入文件的索引信息模板名称
        public const string BiddingFileIndexFileName = "BiddingFileIndex.xml";
        //标书附件的索引信息，
        public const string BiddingAppendixXmlFileName = "BiddingAppendixIndex.xml";
        //标包信息列表文件名称
        public const string PackInfoListFileName = "PackInfoList.xml";
        //标书附件的索引信息，XML的根节点名
        public const string BiddingAppendixXmlRootName = "fileItemList";
        //解密信封临时文件Xml
        public const string BiddingEnvelopFileName = "BiddingEnvelop.xml";
        //pdf文件名
        public static string PurchasePDFFileNameExt = ".pdf";
        public static string PurchaseHTMFileNameExt = ".htm";
        //一般通用文件文件名称（带后缀）
        public const string GeneralInfoFileName = "generalFileInfo.xml";
        //一般通用文件文件辅助信息名称（带后缀）
        public const string GeneralInfoFileIndexFileName = "generalFileInfoFileIndex.xml";
        //（一般通用文件附件信息类型）XML的根节点名
        public const string GeneralInfoFileIndexXmlRootName = "generalFileList";
        //一般通用类型的文件
        public const string GeneralInfoFileType = "general";
        //一般通用类型的文件附件
        public const string AppendixFileType = "generalAttachment";

        //一般通用项目附件和资料信息的扩展数据项XML的配置名称
        public const string Template_XmlFileName = "TemplateItems.xml";

        //结果公示文件文件目录名称
        public static string BidAnnouncement_ResultPublicity_FolderName = "ResultPublicity";
        //搜索文件文件目录名称
        public static string BidAnnouncement_SearchFile_FolderName = "SearchFile";
        //变更通知书文件目录名称
        public static string BidAnnouncement_ChangeBulletin_FolderName = "ChangeBulletin";
        //澄清文件文件目录名称
        public static string BidAnnouncement_ClarificationFile_FolderName = "ClarificationFile";
        //中标结果通知书文件文件目录名称
        public static string BidAnnouncement_BidWinningNotice_FolderName = "BidWinningNotice";

        /// <summary>
        /// These folder and bookmark names are static fields rather than const.
        /// EvaluationTable_Bookmark, further down, is the bookmark that FileTypContractFile checks
        /// for and fills with its equipment table.
        /// </summary>
        public static string TemplateCategory_FolderName = "TemplateCategory";

        //发布前公告文件类型目录名称
        public static string BidAnnouncement_InitiationOfPublicity_FolderName = "InitiationOfPublicity";

        // 评标标准和方法附件书签名称
        public static string EvaluationTable_Bookmark = "gxebdItem_evaluationLocation";

        // 中标候选人书签名称
        public static string CandidateInfo_Bookmark = "gxebdItem_candidateInfoLocation";

        //项目负责人签章
        public static string ProjectLeade_Bookmark = "gxebdItem_projectLeaderLocation";

        //资格条件书签名称
        public static string Prerequisites_Bookmark = "gxebdItem_prerequisitesLocation";

        /// <summary>
        /// Has no initialiser, so it is null until assigned.
        /// </summary>
        public static string filemd5;
        //文件在业务系统关联的ID
        public static string FileRelationId = string.Empty;
        /// <summary>
        /// 作为平台打开tab标记
        /// </summary>
        public static bool IsRemoveEditPage = false;

        /// <summary>
        /// 平台类型
        /// </summary>
        public static PlatformType PlatformFormType = PlatformType.WELRITEC;

        /// <summary>
        /// 编辑路径
        /// </summary>
        /// <returns></returns>
        public static string EditPath
        {
            get { return Consts.editPath; }
            set { Consts.editPath = value; }
        }
        //导入文件存放地址
        public static string ImportEzbFilePath
        {get;set;}
        /// <summary>
        /// 缓存路径
        /// </summary>
        public static string BufferPath
        {
            get { return Consts.bufferPath; }
            set { Consts.bufferPath = value; }
        }
        /// <summary>
        /// 端上保存路径
        /// </summary>
        /// <returns></returns>
        public static string FilesBufferPath
        { get; set; }

        /// <summary>
        /// Built once at type initialisation: the template root, then Templates, ending with a
        /// separator. Assigning TemplatePath replaces this value for the rest of the process.
        /// </summary>
        private static string templatePath = WELRITEC.BaseLibrary.Application.GetGeneralFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar + "Templates" + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// 程序模板路径(\Templates)
        /// </summary>
        public static string TemplatePath
        {
            get { return templatePath; }
            set { Consts.templatePath = value; }
        }

        /// <summary>
        /// 数据项模板文件目录(Data)
        /// </summary>
        public static string DataItemTemplatePath
        {
            get { return dataItemTemplatePath; }
            set { Consts.dataItemTemplatePath = value; }
        }

        /// <summary>
        /// Declared after its property, which works because static initialisers run in textual
        /// order and this one depends on no other field.
        /// </summary>
        private static string dataItemTemplatePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetZBGJTemplatePath(), "Data");

        //是否已获取电子标书文档相关信息（电子标书文档是否存在）
        public static bool IsExistNoticeDoc { get; set; }

        /// <summary>
        /// These date and id strings are plain auto-properties with no parsing and no default, so
        /// each is null until set.
        /// </summary>
        public static string BatchNo
        { get; set; }

        public static string SignUpStartDate
        { get; set; }

        public static string SignUpEndDate
        { get; set; }

        public static string SubmitEndDate
        { get; set; }

        public static string PublicityStartTime
        { get; set; }

        public static string PublicityEndTime
        { get; set; }

        public static string WinBidBulletinStartDate
        { get; set; }

        public static string WinBidBulletinEndDate
        { get; set; }

        public static string SupplierId
        { get; set; }

        public static string RelDate
        { get; set; }

        /// <summary>
        /// 通过文档类型获取当前应该显示的tabpage集合
        /// </summary>
        public static string GetGeneralFileTypeGroupType()
        {
            // Returns "02" for codes 05, 06, 09 and 49, and "03" for codes 43, 48, 47 and 50. Any
            // other code gets an empty string, including the contract file's "60". ToString on
            // these const strings returns the same string. For example, a GeneralFileType of "48"
            // gives "03".
            if (GeneralFileType == GeneralFileTypeEnum.gftCandidateBulletin.ToString() || GeneralFileType == GeneralFileTypeEnum.gftResultBulletin.ToString()
                 || GeneralFileType == GeneralFileTypeEnum.gftReviewReport.ToString() || GeneralFileType == GeneralFileTypeEnum.gftQualifiedReport.ToString())
            {
                return "02";
            }
            else if (GeneralFileType == GeneralFileTypeEnum.gftBidNotice.ToString() || GeneralFileType == GeneralFileTypeEnum.gftContractNotice.ToString()
                || GeneralFileType == GeneralFileTypeEnum.gftServiceFeeNotice.ToString() || GeneralFileType == GeneralFileTypeEnum.gftNoBidNotice.ToString())
            {
                return "03";
            }

            return "";
        }

        /// <summary>
        /// 判断是不是需要展现供应商信息
        /// </summary>
        /// <returns></returns>
        public static bool GetIsShowSupplierInfo()
        {
            // True only for group "02": "05" gives true, while "48" or an empty type gives false.
            return GetGeneralFileTypeGroupType() == "02";
        }
        
        /// <summary>
        /// 是否是资格预审
        /// </summary>
        /// <returns></returns>
        public static bool IsPrequalification()
        {
            // Tests StageType, not Mode. With the default StageType of "01" this is false until
            // the startup arguments set stageType to "00".
            return StageType == StageTypeOfPrequalification;
        }
    }
}
