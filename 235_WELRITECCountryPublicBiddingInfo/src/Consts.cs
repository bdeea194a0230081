namespace WELRITEC.CountryPublicBiddingInfo
{
    /// <summary>
    /// Process-wide shared state: fixed file names, working folders, publishing platform details
    /// and signing flags, all held in static members that every form reads and writes.
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Created once when the type is first used and shared by every caller, so any change made
        /// through it is seen everywhere.
        /// </summary>
        public static WELRITEC.PublicBiddingInfoService.Model.TenderProjectInfo TenderProjectInfoList = new WELRITEC.PublicBiddingInfoService.Model.TenderProjectInfo();
        public static WELRITEC.PublicBiddingInfoService.Model.BulletinInfoP BulletinInfoUsedToPublish = new WELRITEC.PublicBiddingInfoService.Model.BulletinInfoP();

        public static WELRITEC.Membership.IMemberShip MembershipApp
        {
            get;
            set;
        }

        /// <summary>
        /// 项目缓存文件名
        /// </summary>
        public const string ProjectFileName = "project.xml";

        public const string DocProps_FileName = "DocProps.xml";

        /// <summary>
        /// 项目缓存文件夹
        /// </summary>
        private static string projectEditPath = null;
        /// <summary>
        /// 项目缓存文件夹
        /// </summary>
        public static string ProjectEditPath
        {
            get { return projectEditPath; }
            set { projectEditPath = value; }
        }

        /// <summary>
        /// 是否演示模式，如演示UI时需设为true
        /// </summary>
        private static bool isDemonstration = false;

        /// <summary>
        /// 是否演示模式，如演示UI时需设为true
        /// </summary>
        public static bool IsDemonstration
        {
            // Read-only and always false here, because no code assigns the backing field.
            get { return Consts.isDemonstration; }
        }

        public static string CurrKeyPDFSignType;

        public static string Bidding_FileSignType="";
       
        /// <summary>
        /// 模板文件夹
        /// </summary>
        private static string templatePath = WELRITEC.BaseLibrary.Application.GetApplicationStarupPath() + System.IO.Path.DirectorySeparatorChar + "Template";

        /// <summary>
        /// 模板文件夹
        /// </summary>
        public static string TemplatePath
        {
            get { return templatePath; }
            set { templatePath = value; }
        }

        /// <summary>
        /// Source bulletin folder, kept apart from BulletinEditPath, which is the bulletin cache
        /// folder.
        /// </summary>
        public static string BulletinEditPath2//源公告文件夹
        {
            get;
            set;
        }

        /// <summary>
        /// 公告缓存文件夹
        /// </summary>
        private static string bulletinEditPath = null;
        /// <summary>
        /// 公告缓存文件夹
        /// </summary>
        public static string BulletinEditPath
        {
            get { return bulletinEditPath; }
            set { bulletinEditPath = value; }
        }

        /// <summary>
        /// 公告编辑文件夹
        /// </summary>
        public static string EditPath
        {
            get;
            set;
        }

        public static bool ClientIsRead//客户端是否已读取
        {
            get;
            set;
        }

        /// <summary>
        /// 公告文档文件名
        /// </summary>
        public const string BulletinDocFileName = "bulletin";

        /// <summary>
        /// 公告文档文件扩展名
        /// </summary>
        public static string BulletinDocFileExtName = ".docx";

        /// <summary>
        /// 公告PDF文件名
        /// </summary>
        public static string BulletinPDFSignedFile = "BulletinPDFSignedFile.pdf";

        /// <summary>
        /// 生成swf时的资源文件名
        /// </summary>
        public static string BulletinSWFSignedFile = "BulletinSWFSignedFile.swf";

        /// <summary>
        /// 公告PDF文件名
        /// </summary>
        public static string BulletinPDFFile = "BulletinPDFFile.pdf";

        /// <summary>
        /// 当前方案配置文件选择的模板文件路径
        /// </summary>
        public static string CurrentTemplateFilePath { get; set; }

        /// <summary>
        /// 当前方案配置文件选择的模板html文件路径
        /// </summary>
        public static string CurrentBulletinPDFFile { get; set; }

        /// <summary>
        /// 当前方案配置文件选择的模板html文件路径
        /// </summary>
        public static string CurrentBulletinPDFSignedFile { get; set; }

        /// <summary>
        /// 公告PDF文件扩展名
        /// </summary>
        public static string BulletinPDFFileExtName = ".pdf";

        /// <summary>
        /// 下载到缓存中的文件夹
        /// </summary>
        public static string DownLoadEditPath
        {
            get;
            set;
        }

        /// <summary>
        /// 采购文件扩展名
        /// </summary>
        public static string PurchaseHTMFileNameExt = ".html";

        /// <summary>
        /// 邀请采购文件扩展名
        /// </summary>
        public static string PurchasePDFFileNameExt = ".pdf";

        /// <summary>
        /// word附件文件名
        /// </summary>
        public static string WordAttachmentFile = "WordAttachment";

        /// <summary>
        /// 招标项目信息文件名
        /// </summary>
        public const string TenderProjectInfoFileName = "tenderProjectInfo.xml";

        /// <summary>
        /// 招标项目信息文件索引文件名
        /// </summary>
        public const string TenderProjectInfoFileIndexFileName = "tenderProjectInfoFileIndex.xml";

        /// <summary>
        /// 公告信息文件名
        /// </summary>
        public static string BulletinInfoFileName = "bulletinInfo.xml";

        /// <summary>
        /// 公告信息文件索引文件名
        /// </summary>
        public static string BulletinInfoFileIndexFileName = "bulletinInfoFileIndex.xml";

        /// <summary>
        /// 已使用的模板扩展名
        /// </summary>
        public static string TemplateFileExtention = ".docx";

        /// <summary>
        /// 帮助文档路径
        /// </summary>
        private static string helpDocPath = WELRITEC.BaseLibrary.Application.GetApplicationStarupPath() + System.IO.Path.DirectorySeparatorChar + "help.docx";

        /// <summary>
        /// 帮助文档路径
        /// </summary>
        public static string HelpDocPath
        {
            get { return helpDocPath; }
            set { helpDocPath = value; }
        }

        /// <summary>
        /// 招标类型分割标记
        /// </summary>
        public static string BidMethodSplit = "&%#!";

        /// <summary>
        /// swftools程序路径
        /// </summary>
        public static string SwfToolsPath = WELRITEC.BaseLibrary.Application.GetApplicationStarupPath() + System.IO.Path.DirectorySeparatorChar + "pdf2swf.exe";

        /// <summary>
        /// 已选择的服务器名称
        /// </summary>
        public static string SelectedServerName = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceName();

        /// <summary>
        /// 国标文件审查状态
        /// </summary>
        public static string NoticeAuditStatus = string.Empty;

        /// <summary>
        /// 江苏标书所弹出的提示信息
        /// </summary>
        public static string JiangSuMsg = "本招标项目所属地区为“江苏省”，请“切换”发布媒介至“江苏招标投标公共服务平台”后进行发布。若无操作账号，请联系管理员至“http://bulletin.jszbtb.com/service/“ 分配账号。";

        /// <summary>
        /// Must match the appnode attribute in the configuration file, or the matching settings
        /// section will not be found.
        /// </summary>
        public static string ApplicationID = "CountryPublicPlatform"; //配置文件信息中的 appnode属性

        private static string platfromName = "中国招标投标公共服务平台";

        public static string PlatfromName
        {
            get { return platfromName; }
            set { platfromName = value; }
        }

        /// <summary>
        /// 海峡电子印章的hash值
        /// </summary>
        public static string SealHashCode = "";

        /// <summary>
        /// 海峡电子印章的签名值
        /// </summary>
        public static string SignatureValue = "";

        /// <summary>
        /// 是否更改附件
        /// </summary>
        public static bool IsChangedAttachment = false;

        /// <summary>
        /// 是否否已经点击添加二维码
        /// </summary>
        public static bool IsSelectedQRCode = false;

        /// <summary>
        /// 是否已经生成pdf
        /// </summary>
        public static bool IsCreatedPdf = false;

        /// <summary>
        /// 是否已经修改标题
        /// </summary>
        public static string UpdateOrDownLoadPdf = "00";

        /// <summary>
        /// 是否已经保存修改
        /// </summary>
        public static bool IsSavedChanges = false;

        /// <summary>
        /// 二维码签章是否成功
        /// </summary>
        public static bool QRSignatureSucceed = false;

        /// <summary>
        /// 重新生成pdf的提示（需要量重签章的地方）
        /// </summary>
        public static string ReCreatePdfHint = "修改信息后会重新生成pdf，需要重新签章，是否继续？";

        /// <summary>
        /// 是否已经打开了签章系统
        /// </summary>
        public static bool IsOpenedSignature = false;

        /// <summary>
        /// 证书序列号
        /// </summary>
        public static string PlatformCode = FrmMainControl.Manager.GetPlatformCode();

        /// <summary>
        /// 临时签章的路径
        /// </summary>
        // The seal picture is read back by GDI+, which gets the path as it is (no backslash path on Mono).
        public static readonly string TempSealPath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResTempPath().Replace('\\', System.IO.Path.DirectorySeparatorChar), "seal");

        /// <summary>
        /// 证书查询返回的证书数据
        /// </summary>
        public static WELRITEC.QRCodeService.Model.CertificateInfo CertificateInfo = null;

        /// <summary>
        /// 公告编辑的PDF控件（FrmEdit创建）
        /// </summary>
        public static PDF.Interface.IPdf PDFEditor;

        /// <summary>
        /// 付款协议
        /// </summary>
        public static readonly string PayAgreementFilePath = WELRITEC.BaseLibrary.Application.GetApplicationStarupPath() + System.IO.Path.DirectorySeparatorChar + "payAgreement.rtf";

        /// <summary>
        /// 二维码付款协议
        /// </summary>
        public static readonly string QrCodeAgreementFilePath = WELRITEC.BaseLibrary.Application.GetApplicationStarupPath() + System.IO.Path.DirectorySeparatorChar + "qrCodeAgreement.rtf";

        /// <summary>
        /// 二维码帮助
        /// </summary>
        public static readonly string QrCodeHelpDoc = WELRITEC.BaseLibrary.Application.GetApplicationStarupPath() + System.IO.Path.DirectorySeparatorChar + "qrCodeHelp" + System.IO.Path.DirectorySeparatorChar + "index.html";

        /// <summary>
        /// 是否为.net3.5的平台
        /// </summary>
        public static bool IsNet35
        {
            // Reads the configuration on every access instead of caching the result, so a change
            // to the setting is seen straight away.
            get { return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetIsNet35(); }
        }

        /// <summary>
        /// 二维码下载app的地址
        /// </summary>
        public static string AppDownloadUrlQrCode = "http://bulletin.cebpubservice.com/downapp.html";

        /// <summary>
        /// 安卓的下载地址
        /// </summary>
        public static string AppDownloadUrlAndroid = "http://bulletin.cebpubservice.com/tools.html";

        /// <summary>
        /// 苹果的下载地址
        /// </summary>
        public static string AppDownloadUrlApple = "http://bulletin.cebpubservice.com/tools.html";

    }
}
